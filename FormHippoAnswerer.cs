/*
 * Steps through the selected exam questions one at a time, tracking the shown question by its
 * zero-based position and the loaded question object. Every move between questions goes through
 * the sync button's click handler, which writes the radio and checkbox state back into the current
 * question, loads the question at the combo's index, and then recolours the correct-answer labels.
 * The reviewer dialog is created once, and its Scored flag later freezes the answer buttons and
 * the view-correct toggle. Closing is cancelled unless the quit button set the close flag, and a
 * permitted close writes the window bounds and state to settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hippo
{
    public partial class FormHippoAnswerer : Form
    {
        private HippoExam exams_;
        /// <summary>
        /// Zero-based index of the displayed question; it can differ from cboSeqQues.SelectedIndex
        /// while the user has picked a new entry but not yet synced.
        /// </summary>
        private int posSeqQues_;
        private FormHippoReviewer reviewer_;
        private FormHippoExhibiter exhibiter_;
        /// <summary>
        /// Null until the first sync, which lets SinkQues skip saving on the initial load.
        /// </summary>
        private HippoQues quesAnswering_;
        private bool viewingCorrect_;
        /// <summary>
        /// Set only in btnQuit_Click; without it FormClosing cancels every close request, including
        /// the window's close box.
        /// </summary>
        private bool closeOffensive_;

        #region Load/Close

        public FormHippoAnswerer()
        {
            InitializeComponent();
            exams_ = HippoExam.Instance();
            // Built once here, so its Scored state carries over between review sessions.
            reviewer_ = new FormHippoReviewer();
        }

        private void FormHippoAnswerer_Load(object sender, EventArgs e)
        {
            DiagnoseFormBounds();
            reviewer_.ArrangeReviewer();
            Int32 count = exams_.CountSelectedQues();
            // Combo entries are the one-based numbers 1..count, so index i shows i+1; with count 3
            // the items are 1, 2, 3.
            cboSeqQues.Items.AddRange(Enumerable.Range(1, count).Cast<object>().ToArray());
            lblTotalQues.Text = string.Format(Formats.TotalQues, count);
            viewingCorrect_ = false;
            pnlQues.ColumnStyles[1].Width = Columns.WidthHideCorrect;
            btnViewCorrect.Text = Messages.TextButtonViewingCorrect;
            cboSeqQues.SelectedIndex = 0;
            // Items must be filled and index 0 selected before this synthetic click, which loads
            // the first question through the normal sync path.
            btnSyncSeqQues.PerformClick();
        }

        private void DiagnoseFormBounds()
        {
            // An empty rectangle means no bounds were saved yet, so the designer size and position
            // stay.
            if (Properties.Settings.Default.BoundsAnswerer == Rectangle.Empty) return;
            Bounds = Properties.Settings.Default.BoundsAnswerer;
            WindowState = Properties.Settings.Default.StatusWindowAnswerer;
        }
        
        /// <summary>
        /// The bounds are written only when the quit flag allows the close.
        /// </summary>
        private void FormHippoAnswerer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!closeOffensive_)
            {
                e.Cancel = true;
                return;
            }
            try
            {
                switch (WindowState)
                {
                    case FormWindowState.Normal:
                        Properties.Settings.Default.BoundsAnswerer = Bounds;
                        break;
                    default:
                        // When maximized or minimized, RestoreBounds is stored so the window
                        // reopens at its normal size rather than the screen-filling or minimized
                        // one.
                        Properties.Settings.Default.BoundsAnswerer = RestoreBounds;
                        break;
                }
                Properties.Settings.Default.StatusWindowAnswerer = WindowState;
            }
            catch (Exception) { }
        }

        #endregion

        #region Controls click

        /// <summary>
        /// Order matters: SinkQues must run while quesAnswering_ still refers to the old question,
        /// before posSeqQues_ changes and SalvageQues replaces it. The exhibit window is closed
        /// because it belongs to the old question.
        /// </summary>
        private void btnSyncSeqQues_Click(object sender, EventArgs e)
        {
            VanishExhibit();
            SinkQues();
            posSeqQues_ = cboSeqQues.SelectedIndex;
            SalvageQues();
            ModifyColor();
            btnNext.Focus();
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            // On the last question Next opens the review instead; with three questions, position 2
            // triggers the review.
            if (posSeqQues_ == cboSeqQues.Items.Count - 1)
            {
                btnReview.PerformClick();
                return;
            }
            cboSeqQues.SelectedIndex = posSeqQues_ + 1;
            btnSyncSeqQues.PerformClick();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (posSeqQues_ == 0)
            {
                MessageBox.Show(Messages.NoticeBeginningQues, Messages.TitleSorry,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            cboSeqQues.SelectedIndex = posSeqQues_ - 1;
            btnSyncSeqQues.PerformClick();
        }

        /// <summary>
        /// Only one exhibit window exists at a time; any previous one is closed first, even when
        /// the notice is shown.
        /// </summary>
        private void btnExhibit_Click(object sender, EventArgs e)
        {
            VanishExhibit();
            if (quesAnswering_ == null || quesAnswering_.Exhibit.Length == 0)
            {
                MessageBox.Show(Messages.NoticeNoExhibits, Messages.TitleSorry,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            exhibiter_ = new FormHippoExhibiter();
            exhibiter_.Exhibit = quesAnswering_.Exhibit;
            exhibiter_.Show();
        }

        private void btnReview_Click(object sender, EventArgs e)
        {
            // Re-selecting the current position discards an uncommitted combo pick, so the sync
            // only saves the present answer.
            cboSeqQues.SelectedIndex = posSeqQues_;
            btnSyncSeqQues.PerformClick();
            // The reviewer works with one-based numbers; on return, a SeqQues of 5 selects index
            // 4, which the final sync then loads.
            reviewer_.SeqQues = posSeqQues_ + 1;
            reviewer_.ShowDialog();
            cboSeqQues.SelectedIndex = reviewer_.SeqQues - 1;
            if (reviewer_.Scored)
            {
                // Once scored, correct answers are forced into view and the toggle is disabled so
                // they cannot be hidden again.
                if (!viewingCorrect_) btnViewCorrect.PerformClick();
                btnViewCorrect.Enabled = false;
            }
            btnSyncSeqQues.PerformClick();
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            if (reviewer_.Scored)
            {
                closeOffensive_ = true;
                Close();
                return;
            }
            // An unscored quit asks for confirmation; Cancel leaves the flag false and the form
            // open.
            var sb = new StringBuilder();
            sb.AppendLine(Messages.ConfirmFinishingNoScoring1);
            sb.AppendLine();
            sb.AppendLine(Messages.ConfirmFinishingNoScoring2);
            sb.AppendLine(Messages.ConfirmFinishingNoScoring3);
            if (MessageBox.Show(sb.ToString(), Messages.TitleFinishing,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                closeOffensive_ = true;
                Close();
            }
        }

        private void SalvageQues()
        {
            // The result is used without a null check, so the exam must return a question for
            // every index in the combo.
            quesAnswering_ = exams_.SalvageQuesFavorited(posSeqQues_);
            chkLater.Checked = quesAnswering_.Later;
            lblCategory.Text = exams_.CategoryAt(quesAnswering_.CodeCategory);
            cboSeqQues.SelectedIndex = posSeqQues_;
            lblYearHeld.Text = HippoFunctions.BuildYearHeld(
                quesAnswering_.Year, quesAnswering_.NumQues);
            txtStatement.Text = quesAnswering_.Statement;
            lblCorrect1.Text = string.Empty;
            lblCorrect2.Text = string.Empty;
            lblCorrect3.Text = string.Empty;
            lblCorrect4.Text = string.Empty;
            // Each position is tested separately, so more than one choice can carry the correct
            // mark.
            if (quesAnswering_.CorrectShuffled.Contains(1)) lblCorrect1.Text = Values.Correct;
            if (quesAnswering_.CorrectShuffled.Contains(2)) lblCorrect2.Text = Values.Correct;
            if (quesAnswering_.CorrectShuffled.Contains(3)) lblCorrect3.Text = Values.Correct;
            if (quesAnswering_.CorrectShuffled.Contains(4)) lblCorrect4.Text = Values.Correct;
            answer1.Checked = false;
            answer2.Checked = false;
            answer3.Checked = false;
            answer4.Checked = false;
            // Only answers 1 to 4 check a button; 0, which SinkQues stores for no selection,
            // leaves all four unchecked.
            switch (quesAnswering_.Answer)
            {
                case 1:
                    answer1.Checked = true;
                    break;
                case 2:
                    answer2.Checked = true;
                    break;
                case 3:
                    answer3.Checked = true;
                    break;
                case 4:
                    answer4.Checked = true;
                    break;
            }
            // Choice boxes show the choices in shuffled order, indexed by display position 1 to 4.
            txtChoice1.Text = quesAnswering_.ChoiceShuffled(1);
            txtChoice2.Text = quesAnswering_.ChoiceShuffled(2);
            txtChoice3.Text = quesAnswering_.ChoiceShuffled(3);
            txtChoice4.Text = quesAnswering_.ChoiceShuffled(4);
        }

        private void SinkQues()
        {
            if (quesAnswering_ == null) return;
            // Stays 0 when no radio button is checked, recording the question as unanswered along
            // with its later flag.
            Int32 answer = 0;
            if (answer1.Checked) answer = 1;
            else if (answer2.Checked) answer = 2;
            else if (answer3.Checked) answer = 3;
            else if (answer4.Checked) answer = 4;
            quesAnswering_.Marking(answer, chkLater.Checked);
        }

        private void VanishExhibit()
        {
            // Close, Dispose and null together, so repeated calls are no-ops.
            if (exhibiter_ == null) return;
            exhibiter_.Close();
            exhibiter_.Dispose();
            exhibiter_ = null;
        }

        #endregion

        #region Answer

        private void answer1_Click(object sender, EventArgs e)
        {
            // AutoCheck is off for these buttons, so the handlers keep the four mutually exclusive
            // themselves; after scoring every click is ignored and the answers stay frozen.
            if (reviewer_.Scored) return;
            answer1.Checked = true;
            answer2.Checked = false;
            answer3.Checked = false;
            answer4.Checked = false;
        }

        private void answer2_Click(object sender, EventArgs e)
        {
            if (reviewer_.Scored) return;
            answer1.Checked = false;
            answer2.Checked = true;
            answer3.Checked = false;
            answer4.Checked = false;
        }

        private void answer3_Click(object sender, EventArgs e)
        {
            if (reviewer_.Scored) return;
            answer1.Checked = false;
            answer2.Checked = false;
            answer3.Checked = true;
            answer4.Checked = false;
        }

        private void answer4_Click(object sender, EventArgs e)
        {
            if (reviewer_.Scored) return;
            answer1.Checked = false;
            answer2.Checked = false;
            answer3.Checked = false;
            answer4.Checked = true;
        }

        #endregion

        #region View Correct

        private void chkLater_CheckedChanged(object sender, EventArgs e)
        {
            var chk = (CheckBox)sender;
            // A checked box is drawn with highlight colours so a question marked for later stands
            // out.
            if (chk.Checked)
            {
                chk.ForeColor = SystemColors.HighlightText;
                chk.BackColor = SystemColors.Highlight;
                return;
            }
            chk.ForeColor = SystemColors.WindowText;
            chk.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Widening or narrowing column 1 reveals or hides the correct-answer labels; the layout
        /// itself is not otherwise changed.
        /// </summary>
        private void btnViewCorrect_Click(object sender, EventArgs e)
        {
            if (viewingCorrect_)
            {
                viewingCorrect_ = false;
                btnViewCorrect.Text = Messages.TextButtonViewingCorrect;
                pnlQues.ColumnStyles[1].Width = Columns.WidthHideCorrect;
            }
            else
            {
                viewingCorrect_ = true;
                btnViewCorrect.Text = Messages.TextButtonHidingCorrect;
                pnlQues.ColumnStyles[1].Width = Columns.WidthViewCorrect;
            }
            ModifyColor();
        }

        private void ModifyColor()
        {
            Color color;
            if (viewingCorrect_) color = ColorTranslator.FromOle(Values.ColorLabelBack);
            else color = SystemColors.Control;
            // Every label is reset first, so only correct positions get the highlight, and only
            // while viewing; otherwise they match the background.
            lblCorrect1.BackColor = SystemColors.Control;
            lblCorrect2.BackColor = SystemColors.Control;
            lblCorrect3.BackColor = SystemColors.Control;
            lblCorrect4.BackColor = SystemColors.Control;
            if (quesAnswering_.CorrectShuffled.Contains(1)) lblCorrect1.BackColor = color;
            if (quesAnswering_.CorrectShuffled.Contains(2)) lblCorrect2.BackColor = color;
            if (quesAnswering_.CorrectShuffled.Contains(3)) lblCorrect3.BackColor = color;
            if (quesAnswering_.CorrectShuffled.Contains(4)) lblCorrect4.BackColor = color;
            // Clears the highlight that cboSeqQues_SelectionChangeCommitted applies to the sync
            // button when the picked entry differs.
            btnSyncSeqQues.BackColor = SystemColors.Control;
            // Refresh forces pnlQues_CellPaint to run again with the new viewing state.
            pnlQues.Refresh();
        }

        private void pnlQues_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (!viewingCorrect_) return;
            if (e.Column != 2) return;
            // Row 0 holds the statement and rows 1 to 4 the choices, so the row number equals the
            // choice position; column 2 is the choice text.
            if (!quesAnswering_.CorrectShuffled.Contains(e.Row)) return;
            // Correct choice 2 gets DimGray and choice 3 gets SlateGray.
            if (e.Row % 2 == 0)
            {
                e.Graphics.FillRectangle(Brushes.DimGray, e.CellBounds);
                return;
            }
            e.Graphics.FillRectangle(Brushes.SlateGray, e.CellBounds);
        }

        #endregion

        #region Controls Change

        private void txtChoice1_Click(object sender, EventArgs e)
        {
            // Clicking the choice text acts like clicking its radio button, including the Scored
            // guard.
            answer1.PerformClick();
        }

        private void txtChoice2_Click(object sender, EventArgs e)
        {
            answer2.PerformClick();
        }

        private void txtChoice3_Click(object sender, EventArgs e)
        {
            answer3.PerformClick();
        }

        private void txtChoice4_Click(object sender, EventArgs e)
        {
            answer4.PerformClick();
        }

        /// <summary>
        /// Only marks the sync button when the picked entry differs from the shown question;
        /// nothing is loaded until the sync button is clicked.
        /// </summary>
        private void cboSeqQues_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (posSeqQues_ == cboSeqQues.SelectedIndex)
            {
                btnSyncSeqQues.BackColor = SystemColors.Control;
                return;
            }
            btnSyncSeqQues.BackColor = SystemColors.Highlight;
        }

        #endregion
    }
}
