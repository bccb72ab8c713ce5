namespace Hippo
{
    partial class FormHippoReviewer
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHippoReviewer));
            this.btnScore = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.reviewerAnswer = new System.Windows.Forms.DataGridView();
            this.chkLater = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtSeqQues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtYearHeld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtStatement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCorrectHide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAnswer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCorrect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtErrata = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.reviewerAnswer)).BeginInit();
            this.SuspendLayout();
            // 
            // btnScore
            // 
            this.btnScore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScore.Location = new System.Drawing.Point(591, 361);
            this.btnScore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnScore.Name = "btnScore";
            this.btnScore.Size = new System.Drawing.Size(96, 32);
            this.btnScore.TabIndex = 0;
            this.btnScore.Text = "採点";
            this.btnScore.UseVisualStyleBackColor = true;
            this.btnScore.Click += new System.EventHandler(this.btnScore_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.Location = new System.Drawing.Point(12, 361);
            this.btnBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(96, 32);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "戻る";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // reviewerAnswer
            // 
            this.reviewerAnswer.AllowUserToAddRows = false;
            this.reviewerAnswer.AllowUserToDeleteRows = false;
            this.reviewerAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reviewerAnswer.ColumnHeadersHeight = 28;
            this.reviewerAnswer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.reviewerAnswer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkLater,
            this.txtSeqQues,
            this.txtYearHeld,
            this.txtStatement,
            this.txtCorrectHide,
            this.txtAnswer,
            this.txtCorrect,
            this.txtErrata});
            this.reviewerAnswer.Location = new System.Drawing.Point(12, 13);
            this.reviewerAnswer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reviewerAnswer.MultiSelect = false;
            this.reviewerAnswer.Name = "reviewerAnswer";
            this.reviewerAnswer.RowHeadersVisible = false;
            this.reviewerAnswer.RowHeadersWidth = 40;
            this.reviewerAnswer.RowTemplate.Height = 21;
            this.reviewerAnswer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.reviewerAnswer.Size = new System.Drawing.Size(675, 318);
            this.reviewerAnswer.TabIndex = 2;
            this.reviewerAnswer.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.reviewerAnswer_CellDoubleClick);
            // 
            // chkLater
            // 
            this.chkLater.HeaderText = "";
            this.chkLater.Name = "chkLater";
            this.chkLater.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.chkLater.Width = 30;
            // 
            // txtSeqQues
            // 
            this.txtSeqQues.HeaderText = "No.";
            this.txtSeqQues.Name = "txtSeqQues";
            this.txtSeqQues.ReadOnly = true;
            this.txtSeqQues.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtSeqQues.Width = 30;
            // 
            // txtYearHeld
            // 
            this.txtYearHeld.HeaderText = "年度 問題番号";
            this.txtYearHeld.Name = "txtYearHeld";
            this.txtYearHeld.ReadOnly = true;
            this.txtYearHeld.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtYearHeld.Width = 160;
            // 
            // txtStatement
            // 
            this.txtStatement.HeaderText = "問題文";
            this.txtStatement.Name = "txtStatement";
            this.txtStatement.ReadOnly = true;
            this.txtStatement.Width = 300;
            // 
            // txtCorrectHide
            // 
            this.txtCorrectHide.HeaderText = "";
            this.txtCorrectHide.Name = "txtCorrectHide";
            this.txtCorrectHide.Visible = false;
            // 
            // txtAnswer
            // 
            this.txtAnswer.HeaderText = "解答";
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.ReadOnly = true;
            this.txtAnswer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtAnswer.Width = 40;
            // 
            // txtCorrect
            // 
            this.txtCorrect.HeaderText = "正解";
            this.txtCorrect.Name = "txtCorrect";
            this.txtCorrect.ReadOnly = true;
            this.txtCorrect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtCorrect.Width = 40;
            // 
            // txtErrata
            // 
            this.txtErrata.HeaderText = "正誤";
            this.txtErrata.Name = "txtErrata";
            this.txtErrata.ReadOnly = true;
            this.txtErrata.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtErrata.Width = 40;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 335);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(312, 15);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "任意の問題に戻りたい場合は、その行をダブルクリックしてください。";
            // 
            // FormHippoReviewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 406);
            this.Controls.Add(this.reviewerAnswer);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnScore);
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(244, 92);
            this.Name = "FormHippoReviewer";
            this.Text = "解答確認・採点 | Hippo System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHippoReviewer_FormClosing);
            this.Load += new System.EventHandler(this.FormHippoReview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.reviewerAnswer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnScore;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.DataGridView reviewerAnswer;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkLater;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtSeqQues;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtYearHeld;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtStatement;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtCorrectHide;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtAnswer;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtCorrect;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtErrata;
    }
}
