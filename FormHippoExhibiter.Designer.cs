namespace Hippo
{
    partial class FormHippoExhibiter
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
            this.picExhibit = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picExhibit)).BeginInit();
            this.SuspendLayout();
            // 
            // picExhibit
            // 
            this.picExhibit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picExhibit.Location = new System.Drawing.Point(0, 0);
            this.picExhibit.Name = "picExhibit";
            this.picExhibit.Size = new System.Drawing.Size(484, 361);
            this.picExhibit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picExhibit.TabIndex = 0;
            this.picExhibit.TabStop = false;
            // 
            // FormHippoExhibiter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.picExhibit);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormHippoExhibiter";
            this.ShowInTaskbar = false;
            this.Text = "参考資料 | Hippo System";
            ((System.ComponentModel.ISupportInitialize)(this.picExhibit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picExhibit;
    }
}
