/*
 * Table layout panel that cuts flicker by painting through an off-screen buffer and asking Windows
 * to composite the window together with its child controls.
 */
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Turns on double buffering, with all painting done during WM_PAINT by the control itself.
        /// </summary>
        public DoubleBufferedTableLayoutPanel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
        }
    }
}
