using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Hippo
{
    public partial class FormHippoLicenser : Form
    {
        /// <summary>
        /// ライセンスキーが確認できたかどうか返します
        /// </summary>
        public bool Licensed { get; private set; }

        /// <summary>
        /// ライセンスの登録ウィンドウです
        /// </summary>
        public FormHippoLicenser()
        {
            InitializeComponent();
        }

        private void FormHippoLicenser_Load(object sender, EventArgs e)
        {
            this.BackColor = ColorTranslator.FromOle(Values.ColorLabelBack);
            this.lblPromoteLicense.Text = Messages.PromoteLicense1
                + Environment.NewLine + Messages.PromoteLicense2;
            HippoFunctions.DrawJonathan(this.lblPromoteLicense);
        }

        /// <summary>
        /// [登録]ボタンのクリックイベントです
        /// </summary>
        private void btnLicense_Click(object sender, EventArgs e)
        {
            // The executing assembly must carry an AssemblyCopyrightAttribute; GetCustomAttribute
            // returns null without one.
            string copyright = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(
                Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute))).Copyright;

            this.Licensed = HippoFunctions.DiagnoseLicense(
                HippoFunctions.BuildGemLicense(this.txtKeyLicense.Text, copyright),
                HippoExam.Instance().Stone);

            // On failure the dialog stays open for another try; closing it without success leaves
            // Licensed at its default of false.
            if (!this.Licensed)
            {
                MessageBox.Show(Messages.NoticeLicenseFailed1 + Environment.NewLine + Messages.NoticeLicenseFailed2,
                    Messages.TitleSorry, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            MessageBox.Show(Messages.NoticeLicenseSucceeded1 + Environment.NewLine + Messages.NoticeLicenseSucceeded2,
                Messages.TitleWonderful, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
    }
}
