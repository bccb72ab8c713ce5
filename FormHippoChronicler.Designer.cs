namespace Hippo
{
    partial class FormHippoChronicler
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHippoChronicler));
            this.viewerChronicl = new System.Windows.Forms.DataGridView();
            this.txtNumChronicl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDateExamed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTotalQues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNumAnswer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNumCorrect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtRateCorrect1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtRateCorrect2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.viewerChronicl)).BeginInit();
            this.SuspendLayout();
            // 
            // viewerChronicl
            // 
            this.viewerChronicl.AllowUserToAddRows = false;
            this.viewerChronicl.AllowUserToDeleteRows = false;
            this.viewerChronicl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewerChronicl.ColumnHeadersHeight = 28;
            this.viewerChronicl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.viewerChronicl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtNumChronicl,
            this.txtDateExamed,
            this.txtTotalQues,
            this.txtNumAnswer,
            this.txtNumCorrect,
            this.txtRateCorrect1,
            this.txtRateCorrect2});
            this.viewerChronicl.Location = new System.Drawing.Point(12, 13);
            this.viewerChronicl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.viewerChronicl.Name = "viewerChronicl";
            this.viewerChronicl.ReadOnly = true;
            this.viewerChronicl.RowHeadersVisible = false;
            this.viewerChronicl.RowTemplate.Height = 21;
            this.viewerChronicl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.viewerChronicl.Size = new System.Drawing.Size(675, 335);
            this.viewerChronicl.TabIndex = 0;
            // 
            // txtNumChronicl
            // 
            this.txtNumChronicl.HeaderText = "No.";
            this.txtNumChronicl.Name = "txtNumChronicl";
            this.txtNumChronicl.ReadOnly = true;
            this.txtNumChronicl.Width = 40;
            // 
            // txtDateExamed
            // 
            this.txtDateExamed.HeaderText = "実施日時";
            this.txtDateExamed.Name = "txtDateExamed";
            this.txtDateExamed.ReadOnly = true;
            this.txtDateExamed.Width = 140;
            // 
            // txtTotalQues
            // 
            this.txtTotalQues.HeaderText = "問題数(a)";
            this.txtTotalQues.Name = "txtTotalQues";
            this.txtTotalQues.ReadOnly = true;
            this.txtTotalQues.Width = 90;
            // 
            // txtNumAnswer
            // 
            this.txtNumAnswer.HeaderText = "解答数(b)";
            this.txtNumAnswer.Name = "txtNumAnswer";
            this.txtNumAnswer.ReadOnly = true;
            this.txtNumAnswer.Width = 90;
            // 
            // txtNumCorrect
            // 
            this.txtNumCorrect.HeaderText = "正解数(c)";
            this.txtNumCorrect.Name = "txtNumCorrect";
            this.txtNumCorrect.ReadOnly = true;
            this.txtNumCorrect.Width = 90;
            // 
            // txtRateCorrect1
            // 
            this.txtRateCorrect1.HeaderText = "正解率1(c/a)";
            this.txtRateCorrect1.Name = "txtRateCorrect1";
            this.txtRateCorrect1.ReadOnly = true;
            this.txtRateCorrect1.Width = 110;
            // 
            // txtRateCorrect2
            // 
            this.txtRateCorrect2.HeaderText = "正解率2(c/b)";
            this.txtRateCorrect2.Name = "txtRateCorrect2";
            this.txtRateCorrect2.ReadOnly = true;
            this.txtRateCorrect2.Width = 110;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(12, 361);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 32);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormHippoChronicler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 406);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.viewerChronicl);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(136, 92);
            this.Name = "FormHippoChronicler";
            this.Text = "結果履歴 | Hippo System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHippoChronicler_FormClosing);
            this.Load += new System.EventHandler(this.FormHippoChronicler_Load);
            ((System.ComponentModel.ISupportInitialize)(this.viewerChronicl)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView viewerChronicl;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNumChronicl;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDateExamed;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtTotalQues;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNumAnswer;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNumCorrect;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtRateCorrect1;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtRateCorrect2;
    }
}
