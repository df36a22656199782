/*
 * A Krypton label that draws its Text as HTML rather than plain text. The constructor switches on
 * user painting with double buffering, and OnPaint wraps Text in a div styled with the control's
 * font, then passes it to HtmlRenderer at a vertically centred point.
 */
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Html;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    public class HTMLLabel : KryptonLabel
    {
        private IContainer components;

        public HTMLLabel()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // UserPaint is what makes OnPaint below draw the label.
            SetStyle(ControlStyles.UserPaint, true);
            SetLabelStyle(LabelStyle.NormalPanel);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            float x = ClientRectangle.Left + 2;
            // Centres one line of text in the client area, using the height of "A" in this font; a
            // taller control pushes the text further down.
            float y = ClientRectangle.Top + (ClientRectangle.Height - e.Graphics.MeasureString("A", Font).Height) / 2;
            // The invariant culture keeps the point size in dotted form, e.g. 8.25pt rather than
            // 8,25pt under a Polish culture. Text goes in unescaped, so any markup in it is
            // rendered.
            string html = string.Format(CultureInfo.InvariantCulture, "<div style=\"margin-top: 'auto';font-family:{0}; font-size:{1}pt;\">{2}</div>"
              , Font.FontFamily.Name, Font.SizeInPoints, Text);
            // Width limits how wide the rendered HTML may be laid out.
            HtmlRenderer.Render(e.Graphics, html, new PointF(x, y), Width);
            e.Graphics.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
