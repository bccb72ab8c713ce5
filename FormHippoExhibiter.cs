/*
 * Shows a reference image in a zoomed picture box, from encoded image bytes given through the
 * write-only Exhibit property.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Hippo
{
    public partial class FormHippoExhibiter : Form
    {
        /// <summary>
        /// 参考資料の表示ウィンドウです
        /// </summary>
        public FormHippoExhibiter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 参考資料（画像のバイト配列）を受け取って表示します
        /// </summary>
        public byte[] Exhibit
        {
            set
            {
                // The stream stays open because an image made by Image.FromStream needs its stream
                // for its whole life; bytes that are not an image make FromStream throw
                // ArgumentException.
                this.picExhibit.Image = Image.FromStream(new MemoryStream(value));
            }
        }
    }
}
