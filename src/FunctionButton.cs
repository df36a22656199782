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
