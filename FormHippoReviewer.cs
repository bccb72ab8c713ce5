using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hippo.Properties;

namespace Hippo
{
    public partial class FormHippoReviewer : Form
    {
        private HippoExam exam_;
        private bool answered_;

        /// <summary>
        /// 採点されたかどうか返します
        /// </summary>
        public bool Scored { get; private set; }

        /// <summary>
        /// 選択された問題番号
        /// </summary>
        public int SeqQues { get; set; }

        /// <summary>
        /// 解答の見直しウィンドウです
        /// </summary>
        public FormHippoReviewer()
        {
            InitializeComponent();

            this.exam_ = HippoExam.Instance();

            this.reviewerAnswer.Columns["txtSeqQues"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.reviewerAnswer.Columns["txtAnswer"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.reviewerAnswer.Columns["txtCorrect"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.reviewerAnswer.Columns["txtErrata"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 表示されている情報を復元します
        /// </summary>
        public void ArrangeReviewer()
        {
            try
            {
                // Each rebuild resets scoring and the selected question, so a new attempt can be
                // scored again.
                this.Scored = false;
                this.SeqQues = 0;

                string statement;
                int seqQues = 0;

                this.reviewerAnswer.Rows.Clear();

                foreach (HippoQues ques in this.exam_.SalvageQuesFavorited())
                {
                    // Question text is cut to its first 30 characters to fit the statement column.
                    if (ques.Statement.Length > 30)
                        statement = ques.Statement.Substring(0, 30);
                    else
                        statement = ques.Statement;

                    // No. starts at 1 and follows the order of SalvageQuesFavorited. Load and Back
                    // use No. minus 1 as the index back into that list, so the two must stay in
                    // the same order. The joined correct answers go into the hidden txtCorrectHide
                    // column.
                    this.reviewerAnswer.Rows.Add(new object[] { false, seqQues += 1, 
                        HippoFunctions.BuildYearHeld(ques.Year, ques.NumQues),
                        statement, string.Join(",", ques.CorrectShuffled) });
                }
            }
            catch (System.Exception eException)
            {
                StringBuilder sbErr = new StringBuilder();
                sbErr.Append(eException.Message);
                sbErr.Append(Environment.NewLine);
                sbErr.Append(eException.StackTrace);
                MessageBox.Show(sbErr.ToString());
            }
        }

        /// <summary>
        /// 解答の見直しが開始した時に発火します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormHippoReview_Load(object sender, EventArgs e)
        {
            this.DiagnoseBoundsForm();

            // Starts true and becomes false as soon as any question has answer 0. This choice
            // controls which confirmation text scoring shows.
            this.answered_ = true;

            HippoQues ques;
            int seqQues;
            string answer;

            foreach (DataGridViewRow row in this.reviewerAnswer.Rows)
            {
                seqQues = (int)row.Cells["txtSeqQues"].Value;

                // No. is 1-based, and the favorited list is indexed from 0.
                ques = this.exam_.SalvageQuesFavorited(seqQues - 1);
                if (seqQues == this.SeqQues)
                {
                    row.Selected = true;
                    // Failures while scrolling to the chosen row are ignored, so the rest of the
                    // rows still get filled in.
                    try
                    {
                        this.reviewerAnswer.FirstDisplayedScrollingRowIndex = row.Index;
                    }
                    catch (Exception)
                    {
                    }
                }
                row.Cells["chkLater"].Value = ques.Later;
                // Answer 0 means unanswered. It is shown as "-", and scoring relies on that exact
                // text to skip the row.
                if (ques.Answer == 0)
                {
                    answer = "-";
                    this.answered_ = false;
                }
                else
                {
                    answer = ques.Answer.ToString();
                }
                row.Cells["txtAnswer"].Value = answer;
                row.Resizable = DataGridViewTriState.False; // 行のリサイズ停止
            }
        }

        private void DiagnoseBoundsForm()
        {
            if (Settings.Default.BoundsReviewer == Rectangle.Empty)
                return;
            this.Bounds = Settings.Default.BoundsReviewer;
            this.WindowState = Settings.Default.StatusWindowReviewer;
        }

        /// <summary>
        /// Writes each row's check-later box back to its question before closing. Scoring and
        /// double-click both leave through here, so the marks are never lost.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            int seqQues;
            bool later;

            foreach (DataGridViewRow row in this.reviewerAnswer.Rows)
            {
                seqQues = (int)row.Cells["txtSeqQues"].Value;

                // A direct bool cast, so every row must hold a bool in chkLater; Load sets it from
                // ques.Later.
                later = (bool)row.Cells["chkLater"].Value;
                this.exam_.SalvageQuesFavorited(seqQues - 1).Later = later;
            }

            this.Close();
        }

        /// <summary>
        /// [採点]ボタンのクリックイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScore_Click(object sender, EventArgs e)
        {
            // Scoring only once per ArrangeReviewer stops the same attempt from being written to
            // the history twice.
            if (this.Scored)
                return;

            StringBuilder sb = new StringBuilder();
            if (this.answered_)
            {
                sb.AppendLine("解答の見直しはもうお済みでしょうか?");
                sb.AppendLine();
                sb.AppendLine("解答を確定して採点する場合は[OK]を選択してください。");
                sb.AppendLine("まだお済みでない場合は[キャンセル]を選択してください。");
            }
            else // 未解答の問題があるとき
            {
                sb.AppendLine("まだ解答していない問題があるようです。");
                sb.AppendLine();
                sb.AppendLine("このまま採点する場合は[OK]を選択してください。");
                sb.AppendLine("解答を続ける場合は[キャンセル]を選択してください。");
            }
            DialogResult confirm = MessageBox.Show(sb.ToString(), "採点開始の確認",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (confirm == DialogResult.Cancel)
                return;

            // 採点開始
            this.Scored = true;
            // After scoring, a return to the answer screen starts at question 1.
            this.SeqQues = 1;

            string answer, correct, errata;
            int numAnswer = 0, numCorrect = 0;
            foreach (DataGridViewRow row in this.reviewerAnswer.Rows)
            {
                answer = row.Cells["txtAnswer"].Value.ToString();
                correct = row.Cells["txtCorrectHide"].Value.ToString();

                if (answer == "-")
                {
                    errata = "-";
                }
                else
                {
                    numAnswer++;
                    // The correct field may list several comma-separated answers, and matching any
                    // one counts as correct. An answer of "2" against "1,2" is correct.
                    if (correct.Split(',').Contains(answer))
                    {
                        numCorrect++;
                        errata = "○";
                    }
                    else
                        errata = "×";
                }

                row.Cells["txtCorrect"].Value = correct;
                row.Cells["txtErrata"].Value = errata;
            }

            // 履歴に記録する
            this.exam_.SinkChronicl(string.Format("{0},{1},{2},{3}",
                DateTime.Now.ToBinary(), this.reviewerAnswer.RowCount, numAnswer, numCorrect));

            double rateCorrect;
            // The rate here is correct over all questions (c/a), not over answered ones, so
            // unanswered questions lower it. For 8 correct of 10 it is 0.80, shown as 80.00%. An
            // empty list gives 0.
            if (this.reviewerAnswer.RowCount != 0)
                rateCorrect = (double)numCorrect / (double)(this.reviewerAnswer.RowCount);
            else
                rateCorrect = 0.0;

            sb.Clear();
            sb.AppendLine(string.Format("問題数:{0}問、正解数:{1}問、正解率:{2:P2}でした。",
                this.reviewerAnswer.RowCount, numCorrect, rateCorrect));
            sb.AppendLine();
            sb.AppendLine("解答画面に戻る場合は[OK]を選択してください。");
            sb.AppendLine("採点画面のままにする場合は[キャンセル]を選択してください。");

            string rateCited;
            // Thresholds are checked from the top down, so each band takes rates from its value up
            // to the next one, e.g. 0.85 falls in the 0.8 band.
            if (rateCorrect >= 0.95)
                rateCited = "すばらしい!!もう何も言うことはありません。";
            else if (rateCorrect >= 0.9)
                rateCited = "完璧に近い仕上がりです。さすがです。";
            else if (rateCorrect >= 0.8)
                rateCited = "十分な出来です。確実にいきましょう。";
            else if (rateCorrect >= 0.7)
                rateCited = "なかなかよいです。年度によってはいけます。";
            else if (rateCorrect >= 0.6)
                rateCited = "もう一皮剥ければ確実にいけます。";
            else if (rateCorrect >= 0.5)
                rateCited = "ひらめけばいける可能性があります。";
            else if (rateCorrect >= 0.4)
                rateCited = "好みを見つけてみましょう。";
            else if (rateCorrect >= 0.3)
                rateCited = "確率論的に忠実な感じです。";
            else
                rateCited = "まだまだこれからです。";

            DialogResult resultDlg = MessageBox.Show(sb.ToString(), rateCited,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            // OK goes back through btnBack, which also saves the later marks. Cancel keeps the
            // scored grid open.
            if (resultDlg == DialogResult.OK)
                this.btnBack.PerformClick();
        }

        /// <summary>
        /// ウィンドウが閉じられる前に呼び出されるイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormHippoReviewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.WindowState == FormWindowState.Normal)
                    Settings.Default.BoundsReviewer = this.Bounds;
                else
                    Settings.Default.BoundsReviewer = this.RestoreBounds;
                Settings.Default.StatusWindowReviewer = this.WindowState;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// ダブルクリックされたときに呼び出されるイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reviewerAnswer_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row, which has no question.
            if (e.RowIndex < 0)
                return;

            // The chosen question number is passed to the caller through SeqQues, and Back then
            // closes the window.
            this.SeqQues = (int)this.reviewerAnswer["txtSeqQues", e.RowIndex].Value;
            this.btnBack.PerformClick();
        }
    }
}
