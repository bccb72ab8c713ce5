namespace Hippo
{
    partial class FormHippoExaminer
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblYears = new System.Windows.Forms.Label();
            this.lstYears = new System.Windows.Forms.ListBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lstCategory = new System.Windows.Forms.ListBox();
            this.lblTotalQues = new System.Windows.Forms.Label();
            this.numTotalQues = new System.Windows.Forms.NumericUpDown();
            this.chkRandomQues = new System.Windows.Forms.CheckBox();
            this.chkRandomChoice = new System.Windows.Forms.CheckBox();
            this.btnChronicl = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalQues)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCaption.Location = new System.Drawing.Point(12, 13);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(436, 28);
            this.lblCaption.TabIndex = 0;
            // 
            // lblYears
            // 
            this.lblYears.AutoSize = true;
            this.lblYears.Location = new System.Drawing.Point(12, 48);
            this.lblYears.Name = "lblYears";
            this.lblYears.Size = new System.Drawing.Size(31, 15);
            this.lblYears.TabIndex = 1;
            this.lblYears.Text = "年度";
            // 
            // lstYears
            // 
            this.lstYears.FormattingEnabled = true;
            this.lstYears.ItemHeight = 15;
            this.lstYears.Location = new System.Drawing.Point(12, 68);
            this.lstYears.Name = "lstYears";
            this.lstYears.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstYears.Size = new System.Drawing.Size(210, 184);
            this.lstYears.TabIndex = 2;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(238, 48);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(31, 15);
            this.lblCategory.TabIndex = 3;
            this.lblCategory.Text = "分類";
            // 
            // lstCategory
            // 
            this.lstCategory.FormattingEnabled = true;
            this.lstCategory.ItemHeight = 15;
            this.lstCategory.Location = new System.Drawing.Point(238, 68);
            this.lstCategory.Name = "lstCategory";
            this.lstCategory.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstCategory.Size = new System.Drawing.Size(210, 184);
            this.lstCategory.TabIndex = 4;
            // 
            // lblTotalQues
            // 
            this.lblTotalQues.AutoSize = true;
            this.lblTotalQues.Location = new System.Drawing.Point(12, 268);
            this.lblTotalQues.Name = "lblTotalQues";
            this.lblTotalQues.Size = new System.Drawing.Size(43, 15);
            this.lblTotalQues.TabIndex = 5;
            this.lblTotalQues.Text = "問題数";
            // 
            // numTotalQues
            // 
            this.numTotalQues.Location = new System.Drawing.Point(70, 265);
            this.numTotalQues.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numTotalQues.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTotalQues.Name = "numTotalQues";
            this.numTotalQues.Size = new System.Drawing.Size(70, 23);
            this.numTotalQues.TabIndex = 6;
            this.numTotalQues.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkRandomQues
            // 
            this.chkRandomQues.AutoSize = true;
            this.chkRandomQues.Location = new System.Drawing.Point(12, 300);
            this.chkRandomQues.Name = "chkRandomQues";
            this.chkRandomQues.Size = new System.Drawing.Size(140, 19);
            this.chkRandomQues.TabIndex = 7;
            this.chkRandomQues.Text = "出題順はランダムです。";
            this.chkRandomQues.UseVisualStyleBackColor = true;
            // 
            // chkRandomChoice
            // 
            this.chkRandomChoice.AutoSize = true;
            this.chkRandomChoice.Location = new System.Drawing.Point(12, 326);
            this.chkRandomChoice.Name = "chkRandomChoice";
            this.chkRandomChoice.Size = new System.Drawing.Size(140, 19);
            this.chkRandomChoice.TabIndex = 8;
            this.chkRandomChoice.Text = "選択肢はランダムです。";
            this.chkRandomChoice.UseVisualStyleBackColor = true;
            // 
            // btnChronicl
            // 
            this.btnChronicl.Location = new System.Drawing.Point(12, 356);
            this.btnChronicl.Name = "btnChronicl";
            this.btnChronicl.Size = new System.Drawing.Size(96, 32);
            this.btnChronicl.TabIndex = 10;
            this.btnChronicl.Text = "結果履歴";
            this.btnChronicl.UseVisualStyleBackColor = true;
            this.btnChronicl.Click += new System.EventHandler(this.btnChronicl_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(352, 356);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(96, 32);
            this.btnStart.TabIndex = 9;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // FormHippoExaminer
            // 
            this.AcceptButton = this.btnStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 400);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lblYears);
            this.Controls.Add(this.lstYears);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lstCategory);
            this.Controls.Add(this.lblTotalQues);
            this.Controls.Add(this.numTotalQues);
            this.Controls.Add(this.chkRandomQues);
            this.Controls.Add(this.chkRandomChoice);
            this.Controls.Add(this.btnChronicl);
            this.Controls.Add(this.btnStart);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormHippoExaminer";
            this.Text = "試験選択 | Hippo System";
            this.Load += new System.EventHandler(this.FormHippoExaminer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numTotalQues)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblYears;
        private System.Windows.Forms.ListBox lstYears;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ListBox lstCategory;
        private System.Windows.Forms.Label lblTotalQues;
        private System.Windows.Forms.NumericUpDown numTotalQues;
        private System.Windows.Forms.CheckBox chkRandomQues;
        private System.Windows.Forms.CheckBox chkRandomChoice;
        private System.Windows.Forms.Button btnChronicl;
        private System.Windows.Forms.Button btnStart;
    }
}
