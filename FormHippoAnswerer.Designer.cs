namespace Hippo
{
    partial class FormHippoAnswerer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHippoAnswerer));
            this.lblTotalQues = new System.Windows.Forms.Label();
            this.lblYearHeld = new System.Windows.Forms.Label();
            this.answer1 = new System.Windows.Forms.RadioButton();
            this.answer2 = new System.Windows.Forms.RadioButton();
            this.answer3 = new System.Windows.Forms.RadioButton();
            this.answer4 = new System.Windows.Forms.RadioButton();
            this.pnlQues = new System.Windows.Forms.TableLayoutPanel();
            this.lblCorrect4 = new System.Windows.Forms.Label();
            this.lblCorrect3 = new System.Windows.Forms.Label();
            this.lblCorrect2 = new System.Windows.Forms.Label();
            this.txtStatement = new System.Windows.Forms.TextBox();
            this.txtChoice4 = new System.Windows.Forms.TextBox();
            this.txtChoice3 = new System.Windows.Forms.TextBox();
            this.txtChoice2 = new System.Windows.Forms.TextBox();
            this.txtChoice1 = new System.Windows.Forms.TextBox();
            this.lblCorrect1 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnQuit = new System.Windows.Forms.Button();
            this.btnExhibit = new System.Windows.Forms.Button();
            this.chkLater = new System.Windows.Forms.CheckBox();
            this.btnSyncSeqQues = new System.Windows.Forms.Button();
            this.cboSeqQues = new System.Windows.Forms.ComboBox();
            this.btnReview = new System.Windows.Forms.Button();
            this.btnViewCorrect = new System.Windows.Forms.Button();
            this.lblSeqQues = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.pnlQues.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTotalQues
            // 
            this.lblTotalQues.Location = new System.Drawing.Point(174, 16);
            this.lblTotalQues.Name = "lblTotalQues";
            this.lblTotalQues.Size = new System.Drawing.Size(42, 15);
            this.lblTotalQues.TabIndex = 8;
            this.lblTotalQues.Text = "/ 999";
            this.lblTotalQues.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYearHeld
            // 
            this.lblYearHeld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblYearHeld.Location = new System.Drawing.Point(704, 16);
            this.lblYearHeld.Name = "lblYearHeld";
            this.lblYearHeld.Size = new System.Drawing.Size(175, 15);
            this.lblYearHeld.TabIndex = 10;
            this.lblYearHeld.Text = "2014(平成26)年度 問題 1";
            this.lblYearHeld.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // answer1
            // 
            this.answer1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.answer1.AutoCheck = false;
            this.answer1.Location = new System.Drawing.Point(3, 133);
            this.answer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.answer1.Name = "answer1";
            this.answer1.Size = new System.Drawing.Size(38, 50);
            this.answer1.TabIndex = 1;
            this.answer1.Text = "1.";
            this.answer1.UseVisualStyleBackColor = true;
            this.answer1.Click += new System.EventHandler(this.answer1_Click);
            // 
            // answer2
            // 
            this.answer2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.answer2.AutoCheck = false;
            this.answer2.Location = new System.Drawing.Point(3, 208);
            this.answer2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.answer2.Name = "answer2";
            this.answer2.Size = new System.Drawing.Size(38, 50);
            this.answer2.TabIndex = 2;
            this.answer2.Text = "2.";
            this.answer2.UseVisualStyleBackColor = true;
            this.answer2.Click += new System.EventHandler(this.answer2_Click);
            // 
            // answer3
            // 
            this.answer3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.answer3.AutoCheck = false;
            this.answer3.Location = new System.Drawing.Point(3, 283);
            this.answer3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.answer3.Name = "answer3";
            this.answer3.Size = new System.Drawing.Size(38, 50);
            this.answer3.TabIndex = 3;
            this.answer3.Text = "3.";
            this.answer3.UseVisualStyleBackColor = true;
            this.answer3.Click += new System.EventHandler(this.answer3_Click);
            // 
            // answer4
            // 
            this.answer4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.answer4.AutoCheck = false;
            this.answer4.Location = new System.Drawing.Point(3, 358);
            this.answer4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.answer4.Name = "answer4";
            this.answer4.Size = new System.Drawing.Size(38, 52);
            this.answer4.TabIndex = 4;
            this.answer4.Text = "4.";
            this.answer4.UseVisualStyleBackColor = true;
            this.answer4.Click += new System.EventHandler(this.answer4_Click);
            // 
            // pnlQues
            // 
            this.pnlQues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlQues.ColumnCount = 3;
            this.pnlQues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.pnlQues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.pnlQues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlQues.Controls.Add(this.lblCorrect4, 1, 4);
            this.pnlQues.Controls.Add(this.lblCorrect3, 1, 3);
            this.pnlQues.Controls.Add(this.lblCorrect2, 1, 2);
            this.pnlQues.Controls.Add(this.answer4, 0, 4);
            this.pnlQues.Controls.Add(this.answer2, 0, 2);
            this.pnlQues.Controls.Add(this.answer1, 0, 1);
            this.pnlQues.Controls.Add(this.txtStatement, 0, 0);
            this.pnlQues.Controls.Add(this.answer3, 0, 3);
            this.pnlQues.Controls.Add(this.txtChoice4, 2, 4);
            this.pnlQues.Controls.Add(this.txtChoice3, 2, 3);
            this.pnlQues.Controls.Add(this.txtChoice2, 2, 2);
            this.pnlQues.Controls.Add(this.txtChoice1, 2, 1);
            this.pnlQues.Controls.Add(this.lblCorrect1, 1, 1);
            this.pnlQues.Location = new System.Drawing.Point(12, 45);
            this.pnlQues.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQues.MinimumSize = new System.Drawing.Size(0, 75);
            this.pnlQues.Name = "pnlQues";
            this.pnlQues.RowCount = 5;
            this.pnlQues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.76439F));
            this.pnlQues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.8089F));
            this.pnlQues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.8089F));
            this.pnlQues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.8089F));
            this.pnlQues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.8089F));
            this.pnlQues.Size = new System.Drawing.Size(867, 423);
            this.pnlQues.TabIndex = 0;
            this.pnlQues.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.pnlQues_CellPaint);
            // 
            // lblCorrect4
            // 
            this.lblCorrect4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCorrect4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCorrect4.Location = new System.Drawing.Point(47, 350);
            this.lblCorrect4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCorrect4.Name = "lblCorrect4";
            this.lblCorrect4.Size = new System.Drawing.Size(22, 69);
            this.lblCorrect4.TabIndex = 14;
            this.lblCorrect4.Text = "正解";
            this.lblCorrect4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCorrect3
            // 
            this.lblCorrect3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCorrect3.Location = new System.Drawing.Point(47, 275);
            this.lblCorrect3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCorrect3.Name = "lblCorrect3";
            this.lblCorrect3.Size = new System.Drawing.Size(22, 67);
            this.lblCorrect3.TabIndex = 13;
            this.lblCorrect3.Text = "正解";
            this.lblCorrect3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCorrect2
            // 
            this.lblCorrect2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCorrect2.Location = new System.Drawing.Point(47, 200);
            this.lblCorrect2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCorrect2.Name = "lblCorrect2";
            this.lblCorrect2.Size = new System.Drawing.Size(22, 67);
            this.lblCorrect2.TabIndex = 12;
            this.lblCorrect2.Text = "正解";
            this.lblCorrect2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStatement
            // 
            this.txtStatement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQues.SetColumnSpan(this.txtStatement, 3);
            this.txtStatement.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtStatement.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtStatement.Location = new System.Drawing.Point(2, 2);
            this.txtStatement.Margin = new System.Windows.Forms.Padding(2);
            this.txtStatement.Multiline = true;
            this.txtStatement.Name = "txtStatement";
            this.txtStatement.ReadOnly = true;
            this.txtStatement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatement.Size = new System.Drawing.Size(863, 117);
            this.txtStatement.TabIndex = 9;
            this.txtStatement.TabStop = false;
            // 
            // txtChoice4
            // 
            this.txtChoice4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChoice4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChoice4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtChoice4.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtChoice4.Location = new System.Drawing.Point(74, 348);
            this.txtChoice4.Margin = new System.Windows.Forms.Padding(2);
            this.txtChoice4.Multiline = true;
            this.txtChoice4.Name = "txtChoice4";
            this.txtChoice4.ReadOnly = true;
            this.txtChoice4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtChoice4.Size = new System.Drawing.Size(791, 73);
            this.txtChoice4.TabIndex = 10;
            this.txtChoice4.TabStop = false;
            this.txtChoice4.Click += new System.EventHandler(this.txtChoice4_Click);
            // 
            // txtChoice3
            // 
            this.txtChoice3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChoice3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChoice3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtChoice3.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtChoice3.Location = new System.Drawing.Point(74, 273);
            this.txtChoice3.Margin = new System.Windows.Forms.Padding(2);
            this.txtChoice3.Multiline = true;
            this.txtChoice3.Name = "txtChoice3";
            this.txtChoice3.ReadOnly = true;
            this.txtChoice3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtChoice3.Size = new System.Drawing.Size(791, 71);
            this.txtChoice3.TabIndex = 10;
            this.txtChoice3.TabStop = false;
            this.txtChoice3.Click += new System.EventHandler(this.txtChoice3_Click);
            // 
            // txtChoice2
            // 
            this.txtChoice2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChoice2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChoice2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtChoice2.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtChoice2.Location = new System.Drawing.Point(74, 198);
            this.txtChoice2.Margin = new System.Windows.Forms.Padding(2);
            this.txtChoice2.Multiline = true;
            this.txtChoice2.Name = "txtChoice2";
            this.txtChoice2.ReadOnly = true;
            this.txtChoice2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtChoice2.Size = new System.Drawing.Size(791, 71);
            this.txtChoice2.TabIndex = 10;
            this.txtChoice2.TabStop = false;
            this.txtChoice2.Click += new System.EventHandler(this.txtChoice2_Click);
            // 
            // txtChoice1
            // 
            this.txtChoice1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChoice1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChoice1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtChoice1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtChoice1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtChoice1.Location = new System.Drawing.Point(74, 123);
            this.txtChoice1.Margin = new System.Windows.Forms.Padding(2);
            this.txtChoice1.Multiline = true;
            this.txtChoice1.Name = "txtChoice1";
            this.txtChoice1.ReadOnly = true;
            this.txtChoice1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtChoice1.Size = new System.Drawing.Size(791, 71);
            this.txtChoice1.TabIndex = 10;
            this.txtChoice1.TabStop = false;
            this.txtChoice1.Text = "テキスト";
            this.txtChoice1.Click += new System.EventHandler(this.txtChoice1_Click);
            // 
            // lblCorrect1
            // 
            this.lblCorrect1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCorrect1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCorrect1.Location = new System.Drawing.Point(47, 125);
            this.lblCorrect1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCorrect1.Name = "lblCorrect1";
            this.lblCorrect1.Size = new System.Drawing.Size(22, 67);
            this.lblCorrect1.TabIndex = 11;
            this.lblCorrect1.Text = "正解";
            this.lblCorrect1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(783, 481);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 32);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "次の問題";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.Location = new System.Drawing.Point(681, 481);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 32);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "前の問題";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnQuit.Location = new System.Drawing.Point(12, 481);
            this.btnQuit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(96, 32);
            this.btnQuit.TabIndex = 4;
            this.btnQuit.Text = "終了";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // btnExhibit
            // 
            this.btnExhibit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExhibit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExhibit.Location = new System.Drawing.Point(579, 481);
            this.btnExhibit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExhibit.Name = "btnExhibit";
            this.btnExhibit.Size = new System.Drawing.Size(96, 32);
            this.btnExhibit.TabIndex = 2;
            this.btnExhibit.Text = "参考資料";
            this.btnExhibit.UseVisualStyleBackColor = true;
            this.btnExhibit.Click += new System.EventHandler(this.btnExhibit_Click);
            // 
            // chkLater
            // 
            this.chkLater.AutoSize = true;
            this.chkLater.Location = new System.Drawing.Point(12, 15);
            this.chkLater.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkLater.Name = "chkLater";
            this.chkLater.Size = new System.Drawing.Size(57, 19);
            this.chkLater.TabIndex = 5;
            this.chkLater.Text = "チェック";
            this.chkLater.UseVisualStyleBackColor = true;
            this.chkLater.CheckedChanged += new System.EventHandler(this.chkLater_CheckedChanged);
            // 
            // btnSyncSeqQues
            // 
            this.btnSyncSeqQues.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSyncSeqQues.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncSeqQues.Image")));
            this.btnSyncSeqQues.Location = new System.Drawing.Point(222, 13);
            this.btnSyncSeqQues.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSyncSeqQues.Name = "btnSyncSeqQues";
            this.btnSyncSeqQues.Size = new System.Drawing.Size(23, 23);
            this.btnSyncSeqQues.TabIndex = 9;
            this.btnSyncSeqQues.UseVisualStyleBackColor = true;
            this.btnSyncSeqQues.Click += new System.EventHandler(this.btnSyncSeqQues_Click);
            // 
            // cboSeqQues
            // 
            this.cboSeqQues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeqQues.FormattingEnabled = true;
            this.cboSeqQues.Location = new System.Drawing.Point(120, 13);
            this.cboSeqQues.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboSeqQues.Name = "cboSeqQues";
            this.cboSeqQues.Size = new System.Drawing.Size(48, 23);
            this.cboSeqQues.TabIndex = 6;
            this.cboSeqQues.SelectionChangeCommitted += new System.EventHandler(this.cboSeqQues_SelectionChangeCommitted);
            // 
            // btnReview
            // 
            this.btnReview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReview.Location = new System.Drawing.Point(114, 481);
            this.btnReview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReview.Name = "btnReview";
            this.btnReview.Size = new System.Drawing.Size(96, 32);
            this.btnReview.TabIndex = 3;
            this.btnReview.Text = "確認・採点";
            this.btnReview.UseVisualStyleBackColor = true;
            this.btnReview.Click += new System.EventHandler(this.btnReview_Click);
            // 
            // btnViewCorrect
            // 
            this.btnViewCorrect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewCorrect.Location = new System.Drawing.Point(477, 481);
            this.btnViewCorrect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnViewCorrect.Name = "btnViewCorrect";
            this.btnViewCorrect.Size = new System.Drawing.Size(96, 32);
            this.btnViewCorrect.TabIndex = 11;
            this.btnViewCorrect.Text = "正解を見る";
            this.btnViewCorrect.UseVisualStyleBackColor = true;
            this.btnViewCorrect.Click += new System.EventHandler(this.btnViewCorrect_Click);
            // 
            // lblSeqQues
            // 
            this.lblSeqQues.Location = new System.Drawing.Point(86, 16);
            this.lblSeqQues.Name = "lblSeqQues";
            this.lblSeqQues.Size = new System.Drawing.Size(28, 15);
            this.lblSeqQues.TabIndex = 12;
            this.lblSeqQues.Text = "No.";
            this.lblSeqQues.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCategory.Location = new System.Drawing.Point(362, 16);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(336, 15);
            this.lblCategory.TabIndex = 13;
            this.lblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormHippoAnswerer
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 526);
            this.Controls.Add(this.lblSeqQues);
            this.Controls.Add(this.btnViewCorrect);
            this.Controls.Add(this.btnReview);
            this.Controls.Add(this.btnSyncSeqQues);
            this.Controls.Add(this.cboSeqQues);
            this.Controls.Add(this.chkLater);
            this.Controls.Add(this.btnExhibit);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pnlQues);
            this.Controls.Add(this.lblYearHeld);
            this.Controls.Add(this.lblTotalQues);
            this.Controls.Add(this.lblCategory);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(513, 311);
            this.Name = "FormHippoAnswerer";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "試験問題解答 | Hippo System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHippoAnswerer_FormClosing);
            this.Load += new System.EventHandler(this.FormHippoAnswerer_Load);
            this.pnlQues.ResumeLayout(false);
            this.pnlQues.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTotalQues;
        private System.Windows.Forms.Label lblYearHeld;
        private System.Windows.Forms.RadioButton answer1;
        private System.Windows.Forms.RadioButton answer2;
        private System.Windows.Forms.RadioButton answer3;
        private System.Windows.Forms.RadioButton answer4;
        private System.Windows.Forms.TableLayoutPanel pnlQues;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.TextBox txtStatement;
        private System.Windows.Forms.TextBox txtChoice4;
        private System.Windows.Forms.TextBox txtChoice3;
        private System.Windows.Forms.TextBox txtChoice2;
        private System.Windows.Forms.TextBox txtChoice1;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Button btnExhibit;
        private System.Windows.Forms.CheckBox chkLater;
        private System.Windows.Forms.Button btnSyncSeqQues;
        private System.Windows.Forms.ComboBox cboSeqQues;
        private System.Windows.Forms.Label lblCorrect4;
        private System.Windows.Forms.Label lblCorrect3;
        private System.Windows.Forms.Label lblCorrect2;
        private System.Windows.Forms.Label lblCorrect1;
        private System.Windows.Forms.Button btnReview;
        private System.Windows.Forms.Button btnViewCorrect;
        private System.Windows.Forms.Label lblSeqQues;
        private System.Windows.Forms.Label lblCategory;
    }
}
