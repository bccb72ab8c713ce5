/*
 * Sets up the exam selection window. On load it decrypts the exam file into the shared HippoExam
 * instance, fills the year and category lists from it, and asks whether to register a license,
 * narrowing the controls for trial use if not. Start passes the chosen years, categories, count
 * and shuffle options to HippoExam.HandOutExams, and opens the answer window modally only when at
 * least one question was handed out. The chronicler window is built once in the constructor, bound
 * to the exam file's path on load, and reopened on each history click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hippo.Properties;

namespace Hippo
{
    public partial class FormHippoExaminer : Form
    {
        /// <summary>
        /// FormHippoAnswerer is built with no arguments right after HandOutExams, so the handed-out
        /// questions reach it only through this shared instance.
        /// </summary>
        private HippoExam exams_;
        private FormHippoChronicler chronicler_;
        /// <summary>
        /// Raw year values in the same order as the lstYears items, which show the formatted text
        /// from BuildYearHeld; a selected index maps back through this list.
        /// </summary>
        private List<string> poolYear_;
        private bool licensed_;

        /// <summary>
        /// 試験の選択ウィンドウです
        /// </summary>
        public FormHippoExaminer()
        {
            InitializeComponent();

            this.exams_ = HippoExam.Instance();
            this.chronicler_ = new FormHippoChronicler();
        }

        /// <summary>
        /// 試験ファイルを読み込み、ライセンスを確認してから試験の選択肢を並べます
        /// </summary>
        private void FormHippoExaminer_Load(object sender, EventArgs e)
        {
            string pathfileExams = Settings.Default.PathFileExams;

            // Any failure, including an undecryptable file or one with no questions, closes the
            // window before the lists are filled; the return stops the rest of Load from running
            // on an empty exam.
            if (!this.SalvageExams(pathfileExams))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(Messages.NoticeNotBeContinued1);
                sb.AppendLine(Messages.NoticeNotBeContinued2);
                sb.AppendLine(Messages.NoticeNotBeContinued3);
                MessageBox.Show(sb.ToString(), Messages.TitleSorry,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            // 試験ファイルの横にある履歴ファイルを読み込み、採点結果の書き込み先にする
            this.chronicler_.ArrangeChronicler(pathfileExams);

            this.lblCaption.Text = this.exams_.Caption;
            this.poolYear_ = this.exams_.Years();
            this.poolYear_.ForEach(year => this.lstYears.Items.Add(HippoFunctions.BuildYearHeld(year)));
            this.lstCategory.Items.AddRange(this.exams_.Category().ToArray());
            // Values.TotalQues must fall within the designer's range of 1 to 9999, otherwise
            // NumericUpDown throws.
            this.numTotalQues.Value = Values.TotalQues;

            // This must run after SalvageExams, because the licenser checks the key against
            // HippoExam.Instance().Stone.
            this.licensed_ = this.ConfirmLicensing();
            if (this.licensed_)
            {
                this.btnStart.Text = Values.StartLicensed;
            }
            else
            {
                // 試用では１年度のみ選択でき、分類と問題数は選べない
                this.btnStart.Text = Values.StartTrial;
                this.lstYears.SelectionMode = SelectionMode.One;
                this.lstCategory.Enabled = false;
                this.numTotalQues.Enabled = false;
            }
        }

        /// <summary>
        /// 試験ファイルを復号して試験に取り込みます。
        /// </summary>
        /// <returns>試験問題を１問以上取り込めた場合はtrue</returns>
        private bool SalvageExams(string pathfileExams)
        {
            try
            {
                byte[] valueExams = HippoFunctions.SalvageExamsFile(pathfileExams);

                // A null result covers a file that cannot be read back, such as one without the
                // expected header; a null result and zero imported questions both count as
                // failure.
                return (valueExams != null) && (this.exams_.SalvageExams(valueExams) > 0);
            }
            catch (Exception)
            {
                // Exceptions are swallowed so that Load shows one notice for every kind of
                // failure.
                return false;
            }
        }

        /// <summary>
        /// ライセンス登録をお勧めし、登録できたかどうかを返します
        /// </summary>
        private bool ConfirmLicensing()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Messages.ConfirmLicensingPromotion1);
            sb.AppendLine(Messages.ConfirmLicensingPromotion2);
            sb.AppendLine();
            sb.AppendLine(Messages.ConfirmLicensingPromotion3);
            sb.AppendLine(Messages.ConfirmLicensingPromotion4);
            // Answering No skips the licenser and leaves the window in trial mode.
            if (MessageBox.Show(sb.ToString(), Messages.TitleLicensing,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;

            using (FormHippoLicenser licenser = new FormHippoLicenser())
            {
                licenser.ShowDialog();
                // Licensed is read inside the using block, before the dialog is disposed.
                return licenser.Licensed;
            }
        }

        /// <summary>
        /// [開始]ボタンのクリックイベントです
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Example: with poolYear_ as {"2015","2014","2013"} and items 0 and 2 selected,
            // poolYear becomes {"2015","2013"}.
            List<string> poolYear = this.lstYears.SelectedIndices.Cast<int>()
                .Select(index => this.poolYear_[index]).ToList();

            // Category positions in lstCategory are passed as ints; they follow the order
            // Category() returned on load.
            if (this.licensed_)
            {
                this.exams_.HandOutExams((int)this.numTotalQues.Value, poolYear,
                    this.lstCategory.SelectedIndices.Cast<int>().ToList(),
                    this.chkRandomQues.Checked, this.chkRandomChoice.Checked);
            }
            else
            {
                // Trial mode passes a single year; FirstOrDefault gives null when no year is
                // selected.
                this.exams_.HandOutExams(poolYear.FirstOrDefault(),
                    this.chkRandomQues.Checked, this.chkRandomChoice.Checked);
            }

            // 解答ウィンドウは１問以上の出題を前提にしている
            if (this.exams_.CountSelectedQues() == 0)
                return;

            // ShowDialog blocks this window until the answer window closes, and using disposes the
            // answer window afterwards, so each start creates a fresh one.
            using (FormHippoAnswerer answerer = new FormHippoAnswerer())
            {
                answerer.ShowDialog(this);
            }
        }

        /// <summary>
        /// [結果履歴]ボタンのクリックイベントです
        /// </summary>
        private void btnChronicl_Click(object sender, EventArgs e)
        {
            // The same chronicler instance is reused, since a form shown with ShowDialog is
            // hidden, not disposed, when it closes.
            this.chronicler_.ShowDialog(this);
        }
    }
}
