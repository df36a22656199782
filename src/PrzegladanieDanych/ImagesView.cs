using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    /// <summary>
    /// Shows the pictures of one test (the GetPictures table) side by side in a scrolling panel.
    /// Every cell that holds an image is shown: binary data, base64 text or the path of an image
    /// file.
    /// </summary>
    internal class ImagesView : Form
    {
        private FlowLayoutPanel flowLayoutPanel1;

        internal ImagesView(DataTable images)
        {
            InitializeComponent();
            if (images == null)
                return;
            foreach (DataRow row in images.Rows)
            {
                foreach (DataColumn column in images.Columns)
                {
                    Image image = ReadImage(row[column]);
                    if (image == null)
                        continue;
                    PictureBox pictureBox = new PictureBox();
                    pictureBox.Image = image;
                    pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                    pictureBox.Size = new Size(320, 240);
                    pictureBox.BorderStyle = BorderStyle.FixedSingle;
                    flowLayoutPanel1.Controls.Add(pictureBox);
                }
            }
        }

        /// <summary>
        /// Anything that is not an image (ids, names, dates) gives null.
        /// </summary>
        private static Image ReadImage(object value)
        {
            try
            {
                byte[] data = value as byte[];
                string text = value as string;
                if (data == null && text != null)
                {
                    if (text.Length < 260 && File.Exists(text))
                        return Image.FromStream(new MemoryStream(File.ReadAllBytes(text)));
                    if (text.Length > 100)
                        data = Convert.FromBase64String(text);
                }
                if (data == null || data.Length == 0)
                    return null;
                return Image.FromStream(new MemoryStream(data));
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control control in flowLayoutPanel1.Controls)
                    if (control is PictureBox && ((PictureBox)control).Image != null)
                        ((PictureBox)control).Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            flowLayoutPanel1 = new FlowLayoutPanel();
            SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(684, 511);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // ImagesView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(684, 511);
            Controls.Add(flowLayoutPanel1);
            Name = "ImagesView";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Images";
            ResumeLayout(false);
        }
    }
}
