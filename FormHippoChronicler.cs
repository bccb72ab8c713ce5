/*
 * Shows the scoring history as a read-only grid. Records come from HippoExam in one of two ways:
 * through TakeChronicl when the form loads, or through SalvageChronicl for a file named after an
 * exam file. Both ways go through BuildViewerChronicle, which numbers new rows after the current
 * highest No., drops rows past Values.LimitChronicl and renumbers if it dropped any. Building runs
 * between SinkOrderSort and SalvageOrderSort, which share columnSorting_ and direction_. Rows are
 * therefore inserted while the grid is in descending No. order, and the user's own sort is
 * reapplied afterwards. Window bounds and state are saved to and restored from application
 * settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hippo.Properties;

namespace Hippo
{
    public partial class FormHippoChronicler : Form
    {
        /// <summary>
        /// Obtained from HippoExam.Instance(); it is the only source of history records for this
        /// form.
        /// </summary>
        private HippoExam exams_;
        /// <summary>
        /// Sort column and direction the user had chosen, captured by SinkOrderSort and reapplied
        /// by SalvageOrderSort; columnSorting_ is null when no column showed a sort glyph at
        /// capture time.
        /// </summary>
        private ListSortDirection direction_;
        private DataGridViewColumn columnSorting_;

        public FormHippoChronicler()
        {
            InitializeComponent();

            this.exams_ = HippoExam.Instance();

            // テキストボックスの「右寄せ」設定
            this.viewerChronicl.Columns[Columns.NumChronicl].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.TotalQues].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.NumAnswer].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.NumCorrect].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.RateCorrect1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.RateCorrect2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.NumChronicl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.TotalQues].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.NumAnswer].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.NumCorrect].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.RateCorrect1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.viewerChronicl.Columns[Columns.RateCorrect2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // 表示形式を整える
            this.viewerChronicl.Columns[Columns.RateCorrect1].DefaultCellStyle.Format = "P2";
            // P2 multiplies the stored fraction by 100 and shows two decimals, so a cell holding
            // 0.75 is displayed as 75.00 with a percent sign; the cells keep the raw double
            // computed in BuildViewerChronicle.
            this.viewerChronicl.Columns[Columns.RateCorrect2].DefaultCellStyle.Format = "P2";
        }

        public void ArrangeChronicler(string pathfileExam)
        {
            try
            {
                // The history file has the same directory and base name as the exam file, with
                // Contents.ExtensionChronicl as its extension; Path.Combine with a single argument
                // returns that path unchanged.
                string pathfileChronicl = Path.ChangeExtension(pathfileExam, Contents.ExtensionChronicl);
                string[] poolChronicl = this.exams_.SalvageChronicl(Path.Combine(pathfileChronicl));
                // A null or empty result leaves the grid untouched and selects nothing.
                if ((poolChronicl != null) && (poolChronicl.Length > 0))
                {
                    this.BuildViewerChronicle(ref poolChronicl);
                    // Every selection is cleared first so that only row 0 ends up selected.
                    this.viewerChronicl.Rows.Cast<DataGridViewRow>().ToList().ForEach(delegate(DataGridViewRow row)
                    {
                        row.Selected = false;
                    });
                    this.viewerChronicl.Rows[0].Selected = true;
                }
            }
            catch (System.Exception eException)
            {
                // Any failure while reading or building, such as a date field that long.Parse
                // rejects, is shown with its message and stack trace instead of propagating.
                StringBuilder sbviewer = new StringBuilder();
                sbviewer.Append(eException.Message);
                sbviewer.Append(Environment.NewLine);
                sbviewer.Append(eException.StackTrace);
                MessageBox.Show(sbviewer.ToString(), Messages.TitleSorry,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each record is one comma-separated line: a DateTime.ToBinary value, the question count,
        /// the answered count and the correct count, the same order FormHippoReviewer writes when
        /// scoring. A record whose three counts do not all parse as int is skipped without using up
        /// a No.; a bad date field throws to the caller.
        /// </summary>
        private void BuildViewerChronicle(ref string[] poolChronicl)
        {
            string[] parts;
            int numQues = 0, numCorrect = 0, numAnswer = 0;
            double rateCorrect1, rateCorrect2;

            // Sorts by No. descending and returns the highest No. present, or 0 for an empty grid,
            // so that new rows continue the existing numbering.
            int order = this.SinkOrderSort();

            foreach (string chronicl in poolChronicl)
            {
                parts = chronicl.Split(',');
                if (int.TryParse(parts[1], out numQues)
                    && int.TryParse(parts[2], out numAnswer)
                    && int.TryParse(parts[3], out numCorrect))
                {
                    // Rate 1 is correct over questions (c/a) and rate 2 is correct over answered
                    // (c/b), each 0.0 when its divisor is zero. For example, 10 questions, 8
                    // answered and 6 correct give 0.6 and 0.75.
                    if (numQues != 0)
                    {
                        rateCorrect1 = (double)numCorrect / numQues;
                    }
                    else
                    {
                        rateCorrect1 = 0.0;
                    }

                    if (numAnswer != 0)
                    {
                        rateCorrect2 = (double)numCorrect / numAnswer;
                    }
                    else
                    {
                        rateCorrect2 = 0.0;
                    }

                    // Each row is inserted at index 0 and order is incremented before use, so
                    // later records land above earlier ones. With rows 1 to 3 present and two new
                    // records, the new rows get No. 4 and 5, and No. 5 ends up on top.
                    this.viewerChronicl.Rows.Insert(0, new object[] { 
                            order += 1,
                            DateTime.FromBinary(long.Parse(parts[0])),
                            numQues, numAnswer, numCorrect, rateCorrect1, rateCorrect2 });
                    this.viewerChronicl.Rows[0].Resizable = DataGridViewTriState.False;
                }
            }

            // Rows beyond the limit are removed from the bottom; under the descending No. order
            // these are the oldest.
            bool trimmed = (this.viewerChronicl.RowCount > Values.LimitChronicl);
            while (this.viewerChronicl.RowCount > Values.LimitChronicl)
            {
                this.viewerChronicl.Rows.RemoveAt(Values.LimitChronicl);
            }
            if (trimmed) // 並び順を昇順に直して振り直す
            {
                // Renumbering keeps No. contiguous after the oldest rows were removed: the top row
                // gets RowCount and each row below it one less, down to 1 at the bottom.
                order = this.viewerChronicl.RowCount;
                foreach (DataGridViewRow row in this.viewerChronicl.Rows)
                {
                    row.Cells[Columns.NumChronicl].Value = order--;
                }
            }

            // This runs only after trimming, so the limit always removes the oldest rows whatever
            // sort the user had chosen.
            this.SalvageOrderSort();
        }

        /// <summary>
        /// [閉じる]ボタンのクリックイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 結果履歴が読み込まれる時に発火するイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormHippoChronicler_Load(object sender, EventArgs e)
        {
            try
            {
                this.DiagnoseBoundsForm();

                // Takes the history held by HippoExam itself rather than reading a file path as
                // ArrangeChronicler does.
                string[] poolChronicl = this.exams_.TakeChronicl();
                if ((poolChronicl != null) && (poolChronicl.Length > 0))
                {
                    this.BuildViewerChronicle(ref poolChronicl);
                    this.viewerChronicl.Rows[0].Selected = true;
                }

                // Scrolls so the selected row is the first visible one; with no rows there is no
                // selected row, so the indexer throws into the catch below.
                int index = this.viewerChronicl.SelectedRows[0].Index;
                this.viewerChronicl.FirstDisplayedScrollingRowIndex = index;
            }
            catch (System.Exception eException)
            {
                StringBuilder sbError = new StringBuilder();
                sbError.AppendLine(eException.Message);
                sbError.AppendLine(eException.StackTrace);
                sbError.AppendLine(eException.Source);
            }
        }

        private void DiagnoseBoundsForm()
        {
            // Rectangle.Empty means no bounds have been saved yet, so the designer's size and
            // position are kept.
            if (Settings.Default.BoundsChronicler == Rectangle.Empty)
                return;
            this.Bounds = Settings.Default.BoundsChronicler;
            this.WindowState = Settings.Default.StatusWindowChronicler;
        }

        /// <summary>
        /// ウィンドウが閉じられる前に呼び出されるイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormHippoChronicler_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When the window is maximized or minimized, Bounds is not its normal size, so
                // RestoreBounds is saved instead; the state is stored separately so
                // DiagnoseBoundsForm can reapply both.
                if (this.WindowState == FormWindowState.Normal)
                    Settings.Default.BoundsChronicler = this.Bounds;
                else
                    Settings.Default.BoundsChronicler = this.RestoreBounds;
                Settings.Default.StatusWindowChronicler = this.WindowState;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 仮にビューワの並び順を降順にする
        /// </summary>
        /// <returns>No.の最大値</returns>
        private int SinkOrderSort()
        {
            // 仮に降順に並び替える前に並び順を見る
            if (this.viewerChronicl.RowCount == 0)
                return 0;

            // 並び順を確認する
            this.columnSorting_ = null;
            // The grid records a header-click sort in the column's glyph, so the glyph is read
            // here. If more than one column carries a glyph, the last one scanned wins.
            foreach (DataGridViewColumn col in this.viewerChronicl.Columns)
            {
                if (col.HeaderCell.SortGlyphDirection != SortOrder.None)
                {
                    this.columnSorting_ = col;
                    if (col.HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                        this.direction_ = ListSortDirection.Ascending;
                    else
                        this.direction_ = ListSortDirection.Descending;
                }
            }

            // 降順に並び替える
            this.viewerChronicl.Sort(this.viewerChronicl.Columns[Columns.NumChronicl], ListSortDirection.Descending);

            // After the descending sort, row 0 holds the highest No., which is parsed back from
            // its string form.
            return int.Parse(this.viewerChronicl[Columns.NumChronicl, 0].Value.ToString());
        }

        /// <summary>
        /// ビューワの並び順を回収する
        /// </summary>
        private void SalvageOrderSort()
        {
            // With no remembered column, the grid stays sorted by No. descending, newest record
            // first.
            if (this.columnSorting_ == null)
                return;

            this.viewerChronicl.Sort(this.columnSorting_, this.direction_);
        }
        /// <summary>
        /// 結果履歴ウィンドウのリサイズイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormHippoChronicler_Resize(object sender, EventArgs e)
        {
            // Only writes the current width and height to debug output; nothing on the form
            // changes.
            System.Diagnostics.Debug.WriteLine(string.Format("{0},{1}", this.Width, this.Height));
        }
    }
}
