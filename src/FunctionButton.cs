using System.Drawing;
using System.Windows.Forms;

namespace Reader5
{
    /// <summary>
    /// Toggle button of the function gallery. ReaderForm paints it (FunctionButtonPaint) and
    /// toggles Checked on MouseDown, so the button itself only repaints when Checked changes.
    /// </summary>
    internal class FunctionButton : Control
    {
        private bool _checked;

        public FunctionButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // Sized from its text like a button, so the gallery's AutoSize columns give it room.
            AutoSize = true;
        }

        /// <summary>The painted text (without its sub tags) with a button's margin round it.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return TextRenderer.MeasureText(Text.Replace("<sub>", null).Replace("</sub>", null), Font) + new Size(10, 10);
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    Invalidate();
                }
            }
        }
    }
}
