namespace Hippo
{
    partial class FormHippoLicenser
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
            this.lblPromoteLicense = new System.Windows.Forms.Label();
            this.txtKeyLicense = new System.Windows.Forms.TextBox();
            this.btnLicense = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPromoteLicense
            // 
            this.lblPromoteLicense.ForeColor = System.Drawing.Color.White;
            this.lblPromoteLicense.Location = new System.Drawing.Point(0, 0);
            this.lblPromoteLicense.Name = "lblPromoteLicense";
            this.lblPromoteLicense.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.lblPromoteLicense.Size = new System.Drawing.Size(424, 56);
            this.lblPromoteLicense.TabIndex = 0;
            this.lblPromoteLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKeyLicense
            // 
            this.txtKeyLicense.Location = new System.Drawing.Point(12, 72);
            this.txtKeyLicense.Name = "txtKeyLicense";
            this.txtKeyLicense.Size = new System.Drawing.Size(298, 23);
            this.txtKeyLicense.TabIndex = 1;
            // 
            // btnLicense
            // 
            this.btnLicense.Location = new System.Drawing.Point(316, 68);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size(96, 32);
            this.btnLicense.TabIndex = 2;
            this.btnLicense.Text = "登録";
            this.btnLicense.UseVisualStyleBackColor = true;
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            // 
            // FormHippoLicenser
            // 
            this.AcceptButton = this.btnLicense;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 112);
            this.Controls.Add(this.lblPromoteLicense);
            this.Controls.Add(this.txtKeyLicense);
            this.Controls.Add(this.btnLicense);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHippoLicenser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ライセンスの登録 | Hippo System";
            this.Load += new System.EventHandler(this.FormHippoLicenser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPromoteLicense;
        private System.Windows.Forms.TextBox txtKeyLicense;
        private System.Windows.Forms.Button btnLicense;
    }
}
