/*
 * A DataGridView text cell that translates its value through lang and paints it with a
 * LabelWithSubOrSuperscript instead of plain text. SetValue and GetValue both refresh the label's
 * text, GetPreferredSize measures the label, and Paint renders the label into a bitmap the size of
 * the cell. That bitmap is reused until the bounds, the text or the selection change.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader5;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using static Reader5.ReaderForm;

namespace Reader5.PrzegladanieDanych
{
    class HTMLCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Set after the first GetPreferredSize call, so later calls skip re-reading and
        /// re-translating the value.
        /// </summary>
        private bool translated = false;
        /// <summary>
        /// The last rendered image, together with the bounds, state and text it was drawn for;
        /// Paint compares against these to decide whether to redraw.
        /// </summary>
        private Bitmap cachedBitmap = null;
        private Rectangle lastBounds;
        private DataGridViewElementStates lastCellState;
        private string lastText;
        private LabelWithSubOrSuperscript htmlRenderer = new LabelWithSubOrSuperscript()
        {
            TextAlign = ContentAlignment.MiddleLeft,
            BackColor = System.Drawing.Color.White
        };

        /// <summary>
        /// Shared by every cell and used on each value read or write, so it must be assigned before
        /// any cell gets a value. The value's text is both the lookup key in the EsonelTests
        /// section and the fallback.
        /// </summary>
        internal static Lang lang;

        public HTMLCell()
        {
            Pe6Compatible();
        }

        /// <summary>
        /// When running as the product named by TelbetorPE6Name, the text takes the Krypton
        /// palette's disabled form-button colour.
        /// </summary>
        private void Pe6Compatible()
        {
            if (Application.ProductName == TelbetorPE6Name)
            {
                htmlRenderer.ForeColor = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonForm, PaletteState.Disabled);
            }
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            htmlRenderer.Text = lang.ReadString("EsonelTests", value.ToString(), value.ToString());
            return base.SetValue(rowIndex, value);
        }

        protected override object GetValue(int rowIndex)
        {
            var value = base.GetValue(rowIndex);
            htmlRenderer.Text = value == null ? string.Empty : lang.ReadString("EsonelTests", value.ToString(), value.ToString());
            return value;
        }

        protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
        {
            htmlRenderer.Font = cellStyle.Font;
            if (!translated)
            {
                object value = GetValue(rowIndex);
                htmlRenderer.Text = value == null ? string.Empty : lang.ReadString("EsonelTests", value.ToString(), value.ToString());
                translated = true;
            }
            var size = htmlRenderer.GetPreferredSize(constraintSize);
            return new Size(size.Width + cellStyle.Padding.Left + cellStyle.Padding.Right,
                            size.Height + cellStyle.Padding.Top + cellStyle.Padding.Bottom);
        }


        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                           DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
                           DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
                           DataGridViewPaintParts paintParts)
        {

            // With empty text nothing is drawn, not even the background.
            if (string.IsNullOrEmpty(htmlRenderer.Text)) { return; }
            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            // The bitmap is rebuilt when the bounds move, the selection state flips or the text
            // changes. Other state changes reuse the cached image.
            if (!lastBounds.Equals(cellBounds) || htmlRenderer.Text != lastText ||
                (cellState != lastCellState && (cellState.HasFlag(DataGridViewElementStates.Selected) || lastCellState.HasFlag(DataGridViewElementStates.Selected))))
            {
                // free resources
                cachedBitmap?.Dispose();
                cachedBitmap = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // obtain size
                if (htmlRenderer.Width == 0 || htmlRenderer.Height == 0)
                {
                    // Called for its side effects: it sets the label font from the cell style and,
                    // on first use, the translated text. The returned size is not used.
                    GetPreferredSize(graphics, cellStyle, rowIndex, clipBounds.Size);
                }

                // render to bitmap
                var cb = cellBounds;
                var bitmap = new Bitmap(cb.Width, cb.Height);
                lastBounds = cb;
                // The label is drawn on the selection or the normal background so the cached image
                // matches the highlighted state.
                htmlRenderer.BackColor = cellState.HasFlag(DataGridViewElementStates.Selected) ? cellStyle.SelectionBackColor : cellStyle.BackColor;
                htmlRenderer.DrawToBitmap(bitmap, new Rectangle(0, 0, cb.Width, cb.Height));

                // store cache
                lastCellState = cellState;
                lastText = htmlRenderer.Text;
                cachedBitmap = bitmap;
                cb.Y += (cb.Height - bitmap.Height) / 2;
            }

            graphics.DrawImage(cachedBitmap, lastBounds.X, lastBounds.Y);
            graphics.Flush();
        }
    }
}
