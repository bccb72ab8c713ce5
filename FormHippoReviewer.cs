/*
 * Lists the questions returned by HippoExam.SalvageQuesFavorited() for review and scores them on
 * request. ArrangeReviewer fills the fixed columns, then the Load handler fills each row's
 * checkbox and answer and selects the row whose number equals SeqQues. A caller must therefore set
 * SeqQues after ArrangeReviewer and before showing the form. Scoring compares each answer with the
 * hidden comma-joined correct answers, reveals those answers, and appends a history record that
 * FormHippoChronicler parses. Both closing paths, the back button and a row double-click, copy the
 * checkboxes back to the questions, and callers read Scored and SeqQues afterwards.
 */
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
        /// <summary>
        /// Obtained from HippoExam.Instance(); each grid row maps to one of its questions by No.
        /// minus one.
        /// </summary>
        private HippoExam exam_;
        /// <summary>
        /// True only when every row had a nonzero answer at the last Load; it chooses the wording
        /// of the confirmation in btnScore_Click.
        /// </summary>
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

            this.reviewerAnswer.Columns[Columns.SeqQues].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.reviewerAnswer.Columns[Columns.Answer].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.reviewerAnswer.Columns[Columns.Correct].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.reviewerAnswer.Columns[Columns.Errata].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 表示されている情報を復元します
        /// </summary>
        public void ArrangeReviewer()
        {
            try
            {
                // These resets stop an earlier scoring or selection from carrying into a new
                // review; SeqQues must be set again after this call for Load to preselect a row.
                this.Scored = false;
                this.SeqQues = 0;

                string statement;
                int seqQues = 0;

                this.reviewerAnswer.Rows.Clear();

                foreach (HippoQues ques in this.exam_.SalvageQuesFavorited())
                {
                    // Statements are cut to their first 30 characters for the grid; shorter ones
                    // are shown whole.
                    if (ques.Statement.Length > 30)
                        statement = ques.Statement.Substring(0, 30);
                    else
                        statement = ques.Statement;

                    // Only the first five columns get values here: the checkbox as false, No.
                    // counting up from 1, the year and number label, the statement, and the
                    // correct answers joined by commas into the hidden column. Answer, correct and
                    // errata stay empty until Load and scoring fill them.
                    this.reviewerAnswer.Rows.Add(new object[] { false, seqQues += 1, 
                        HippoFunctions.BuildYearHeld(ques.Year, ques.NumQues),
                        statement, string.Join(",", ques.CorrectShuffled) });
                }
            }
            catch (System.Exception eException)
            {
                // A failure is shown as message and stack trace; any rows added before it stay in
                // the grid.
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

            // Starts true and is cleared by any row whose question has no answer.
            this.answered_ = true;

            HippoQues ques;
            int seqQues;
            string answer;

            foreach (DataGridViewRow row in this.reviewerAnswer.Rows)
            {
                seqQues = (int)row.Cells[Columns.SeqQues].Value;

                // No. is 1-based and the question list 0-based, so No. 3 reads the question at
                // index 2.
                ques = this.exam_.SalvageQuesFavorited(seqQues - 1);
                if (seqQues == this.SeqQues)
                {
                    row.Selected = true;
                    try
                    {
                        // A failure to scroll is ignored, and the row stays selected.
                        this.reviewerAnswer.FirstDisplayedScrollingRowIndex = row.Index;
                    }
                    catch (Exception)
                    {
                    }
                }
                row.Cells[Columns.Later].Value = ques.Later;
                // An answer of 0 means unanswered; it is shown as Values.Hiding, which scoring
                // then treats as not answered.
                if (ques.Answer == 0)
                {
                    answer = Values.Hiding;
                    this.answered_ = false;
                }
                else
                {
                    answer = ques.Answer.ToString();
                }
                row.Cells[Columns.Answer].Value = answer;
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

        private void btnBack_Click(object sender, EventArgs e)
        {
            int seqQues;
            bool later;

            foreach (DataGridViewRow row in this.reviewerAnswer.Rows)
            {
                seqQues = (int)row.Cells[Columns.SeqQues].Value;

                // Checkbox values are written back so the marks made here outlive the window; the
                // cast relies on Load having put a bool into every row.
                later = (bool)row.Cells[Columns.Later].Value;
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
            // Scoring runs at most once per ArrangeReviewer; later clicks do nothing.
            if (this.Scored)
                return;

            StringBuilder sb = new StringBuilder();
            if (this.answered_)
            {
                sb.AppendLine(Messages.ConfirmScoringAllAnswered1);
                sb.AppendLine();
                sb.AppendLine(Messages.ConfirmScoringAllAnswered2);
                sb.AppendLine(Messages.ConfirmScoringAllAnswered3);
            }
            else // 未解答の問題があるとき
            {
                sb.AppendLine(Messages.ConfirmScoringInAnswer1);
                sb.AppendLine();
                sb.AppendLine(Messages.ConfirmScoringInAnswer2);
                sb.AppendLine(Messages.ConfirmScoringInAnswer3);
            }
            DialogResult confirm = MessageBox.Show(sb.ToString(), Messages.TitleScoring,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (confirm == DialogResult.Cancel)
                return;

            // 採点開始
            this.Scored = true;
            // After scoring, the caller gets No. 1 as the selected question.
            this.SeqQues = 1;

            string answer, correct, errata;
            int numAnswer = 0, numCorrect = 0;
            foreach (DataGridViewRow row in this.reviewerAnswer.Rows)
            {
                answer = row.Cells[Columns.Answer].Value.ToString();
                correct = row.Cells[Columns.CorrectHide].Value.ToString();

                // An unanswered row gets Values.Hiding as its verdict and counts toward neither
                // numAnswer nor numCorrect.
                if (answer == Values.Hiding)
                {
                    errata = Values.Hiding;
                }
                else
                {
                    numAnswer++;
                    // An answer is right when it equals any entry in the comma-separated correct
                    // list; for example, answer 4 against 2,4 is right.
                    if (correct.Split(',').Contains(answer))
                    {
                        numCorrect++;
                        errata = Values.Right;
                    }
                    else
                        errata = Values.Wrong;
                }

                row.Cells[Columns.Correct].Value = correct;
                row.Cells[Columns.Errata].Value = errata;
            }

            // 履歴に記録する
            this.exam_.SinkChronicl(string.Format("{0},{1},{2},{3}",
                DateTime.Now.ToBinary(), this.reviewerAnswer.RowCount, numAnswer, numCorrect));

            // The record written just above holds the binary date, row count, answered count and
            // correct count, in the order BuildViewerChronicle reads them. The rate shown here is
            // correct over all questions, not over answered ones: 20 questions with 15 correct
            // gives 0.75.
            double rateCorrect;
            if (this.reviewerAnswer.RowCount != 0)
                rateCorrect = (double)numCorrect / this.reviewerAnswer.RowCount;
            else
                rateCorrect = 0.0;

            sb.Clear();
            sb.AppendLine(string.Format(Messages.ConfirmScored1,
                this.reviewerAnswer.RowCount, numCorrect, rateCorrect));
            sb.AppendLine();
            sb.AppendLine(Messages.ConfirmScoredFollowing1);
            sb.AppendLine(Messages.ConfirmScoredFollowing2);

            string rateCited;
            // The first threshold the rate reaches picks the dialog title. A rate of 0.85 gives
            // TitleEvaluation80, exactly 0.95 gives TitleEvaluation95, and anything under 0.3
            // gives TitleEvaluation00.
            if (rateCorrect >= 0.95)
                rateCited = Messages.TitleEvaluation95;
            else if (rateCorrect >= 0.9)
                rateCited = Messages.TitleEvaluation90;
            else if (rateCorrect >= 0.8)
                rateCited = Messages.TitleEvaluation80;
            else if (rateCorrect >= 0.7)
                rateCited = Messages.TitleEvaluation70;
            else if (rateCorrect >= 0.6)
                rateCited = Messages.TitleEvaluation60;
            else if (rateCorrect >= 0.5)
                rateCited = Messages.TitleEvaluation50;
            else if (rateCorrect >= 0.4)
                rateCited = Messages.TitleEvaluation40;
            else if (rateCorrect >= 0.3)
                rateCited = Messages.TitleEvaluation30;
            else
                rateCited = Messages.TitleEvaluation00;

            DialogResult resultDlg = MessageBox.Show(sb.ToString(), rateCited,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            // OK goes through btnBack, which saves the checkboxes and closes. Cancel leaves the
            // scored results on screen, and Scored blocks a second run.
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
                // Saves RestoreBounds when the window is not in the normal state, so the next
                // DiagnoseBoundsForm restores a normal-size window plus the saved state.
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
            // A double-click on the column header gives row index -1 and is ignored.
            if (e.RowIndex < 0)
                return;

            // The caller reads SeqQues after the form closes to go to that question; going through
            // btnBack also saves the checkboxes.
            this.SeqQues = (int)this.reviewerAnswer[Columns.SeqQues, e.RowIndex].Value;
            this.btnBack.PerformClick();
        }
    }
}
