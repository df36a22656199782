/*
 * Label that draws text found between <sub> and </sub> tags in a smaller font, lowered below the
 * baseline. Setting Text, Font or ScriptSpacing only marks the layout as stale. GetPreferredSize,
 * or OnPaint when nothing has been measured yet, then runs RecalculateBounds. That method splits
 * the text into tagged ranges, measures each one with TextRenderer and resizes the control to fit.
 * OnPaint walks the stored ranges from left to right, placing each after the accumulated widths of
 * those before it. The label keeps its own clone of the assigned font, plus a derived subscript
 * font.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    public class LabelWithSubOrSuperscript : KryptonLabel
    {
        /// <summary>
        /// Label's own copy of the assigned font; the Font getter returns this field, not the base
        /// label's font.
        /// </summary>
        private Font font;
        private Font subscriptFont;
        #region LayoutProperties
        private enum TextType
        {
            Baseline,
            Superscript,
            Subscript,
        }
        /// <summary>
        /// Vertical shift applied to subscript pieces: one third of the tallest baseline
        /// measurement.
        /// </summary>
        private float ySubOffset;
        /// <summary>
        /// Starts true so that the first GetPreferredSize call measures the text.
        /// </summary>
        private bool needRecalculateBounds = true;
        private bool alignToRight;
        private bool alignToTop;
        private bool alignToVCenter;
        private bool alignToHCenter;
        /// <summary>
        /// One entry per text piece, in order: its kind, its text, and its width plus any
        /// ScriptSpacing that follows it. It is rebuilt by each RecalculateBounds and read by
        /// OnPaint.
        /// </summary>
        private List<(TextType, string, float)> textRanges = new List<(TextType, string, float)>();
        private float scriptSpacing = 1f;
        #endregion
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Requests a composited window, as the table panel does, to reduce flicker.
        /// </summary>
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
        /// Specifies the alignment of the Text within the label. Multiline and 
        /// AutoSize properties should not be used in conjunction with this.
        /// </summary>
        public ContentAlignment TextAlignment
        {
            // Write-only; it turns the alignment into flags that OnPaint reads. For example,
            // BottomLeft, set by the constructor, leaves all four flags false, so the text starts
            // at the top-left corner.
            set
            {
                alignToRight = value is ContentAlignment.TopRight or ContentAlignment.MiddleRight or ContentAlignment.BottomRight;
                alignToTop = value is ContentAlignment.TopCenter or ContentAlignment.TopLeft or ContentAlignment.TopRight;
                alignToHCenter = value is ContentAlignment.TopCenter or ContentAlignment.MiddleCenter or ContentAlignment.BottomCenter;
                alignToVCenter = value is ContentAlignment.MiddleLeft or ContentAlignment.MiddleRight or ContentAlignment.MiddleCenter;
            }
        }
        public override Font Font
        {
            set
            {
                // Assigning the same Font instance does nothing, and null is ignored, so the
                // current fonts stay in place.
                if (value != font)
                {
                    if (value == null)
                        return;

                    // The old font is the label's own copy, so disposing it here leaves any Font
                    // assigned to this property untouched.
                    font?.Dispose();
                    subscriptFont?.Dispose();
                    subscriptFont = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    font = (Font)value.Clone();
                    // The subscript font uses the same family at 80% of the main size; for
                    // example, 10 pt gives 8 pt.
                    subscriptFont = new Font(font.FontFamily, font.Size * 0.8f);

                    needRecalculateBounds = true;
                }
            }
            get => font;
        }
        public override string Text
        {
            get => base.Text;
            set
            {
                // Only a real change marks the layout as stale, so repeated identical assignments
                // do not trigger remeasuring.
                if (value != Text)
                {
                    base.Text = value;
                    needRecalculateBounds = true;
                }
            }
        }
        public float ScriptSpacing
        {
            get => scriptSpacing;
            set
            {
                // Spacing is added after each piece except the last split element, so changing it
                // alters the recorded widths.
                if (value != scriptSpacing)
                {
                    scriptSpacing = value;
                    needRecalculateBounds = true;
                }
            }
        }
        public LabelWithSubOrSuperscript()
        {
            // Sets the base text directly, bypassing the override's change check.
            base.Text = "";
            InitializeComponent();

            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetLabelStyle(LabelStyle.BoldControl);
            TextAlignment = ContentAlignment.BottomLeft;
            // Built from base.Font because the overridden Font getter would return the still-null
            // field at this point.
            font = new Font(base.Font.FontFamily, base.Font.Size);
            subscriptFont = new Font(font.FontFamily, font.Size * 0.8f);
        }
        /// <summary>
        /// Returns the size in pixels that is the optimum required to display this label.
        /// This function works the same as AutoSize property.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            // proposedSize is ignored; the result comes from the measured text, and as a side
            // effect the control is resized whenever the layout is stale.
            if (needRecalculateBounds)
                Size = RecalculateBounds();

            return Size;
        }
        private Size RecalculateBounds()
        {
            textRanges.Clear();
            // Because the tags are captured, they stay in the result: "H<sub>2</sub>O" splits into
            // "H", "<sub>", "2", "</sub>", "O". Tags must match exactly, including case.
            string[] ranges = Regex.Split(Text, "(<sub>|</sub>)");

            TextType currType = TextType.Baseline;
            // Cleared before measuring so that later calls reuse the current Size until the next
            // change.
            needRecalculateBounds = false;
            SizeF widthBaseline = SizeF.Empty;
            SizeF widthSubscript = SizeF.Empty;
            using (Graphics g = CreateGraphics())
            {
                for (int i = 0; i < ranges.Length; i++)
                {
                    string s = ranges[i];
                    // A repeated <sub> stays in subscript mode and an unmatched </sub> simply
                    // returns to baseline; tags do not nest.
                    if (s == "<sub>")
                    {
                        currType = TextType.Subscript;
                    }
                    else if (s == "</sub>")
                    {
                        currType = TextType.Baseline;
                    }
                    else
                    {
                        float width = 0;
                        if (currType == TextType.Baseline)
                        {
                            var tmpWidthBaseline = TextRenderer.MeasureText(g, s, Font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding);
                            width = tmpWidthBaseline.Width;
                            // The widths of all baseline pieces add up, while the height keeps the
                            // tallest one; the subscript branch below does the same with its own
                            // totals.
                            if (tmpWidthBaseline.Height > widthBaseline.Height)
                                widthBaseline = new SizeF(widthBaseline.Width + width, tmpWidthBaseline.Height);
                            else
                                widthBaseline = new SizeF(widthBaseline.Width + width, widthBaseline.Height);
                        }
                        else if (currType == TextType.Subscript)
                        {
                            var tmpWidthSubscript = TextRenderer.MeasureText(g, s, subscriptFont, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding);
                            width = tmpWidthSubscript.Width;
                            if (tmpWidthSubscript.Height > widthSubscript.Height)
                                widthSubscript = new SizeF(widthSubscript.Width + width, tmpWidthSubscript.Height);
                            else
                                widthSubscript = new SizeF(widthSubscript.Width + width, widthSubscript.Height);
                        }
                        // Only the final split element gets no spacing. For "x<sub>2</sub>" the
                        // split ends with an empty piece, so "2" still gets the spacing.
                        if (i < ranges.Length - 1)
                            width += ScriptSpacing;

                        // Empty pieces are recorded as well, so any spacing they carry still
                        // advances the drawing position in OnPaint.
                        textRanges.Add((currType, s, width));
                    }
                }
            }
            // Example: a baseline height of 15 gives an offset of 5; with a subscript height of
            // 12, the content height is max(5 + 12, 15) = 17, plus the vertical margin.
            ySubOffset = widthBaseline.Height / 3f;
            return Size.Ceiling(new SizeF(widthBaseline.Width + widthSubscript.Width + Margin.Horizontal, Math.Max(ySubOffset + widthSubscript.Height, widthBaseline.Height) + Margin.Vertical));
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Handles a paint that happens before any layout call has measured the text.
            if (!string.IsNullOrEmpty(Text) && textRanges.Count == 0)
                Size = RecalculateBounds();
            float startX = 0;
            float startY = 0;

            // Right alignment shifts the text by the whole horizontal margin and centring by half
            // of it, which fits when the size is the content plus margins from RecalculateBounds.
            if (alignToRight || alignToHCenter)
                startX = Margin.Horizontal;
            if (alignToHCenter)
                startX /= 2;

            // Only vertical centring moves the text down; the other vertical alignments start at
            // the top.
            if (alignToVCenter)
                startY = Margin.Vertical / 2f;

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            float xOffset = 0;

            for (int i = 0; i < textRanges.Count; i++)
            {
                var rangeTuple = textRanges[i];
                // Each piece starts after the summed widths, spacing included, of all earlier
                // pieces, including empty ones.
                if (i > 0)
                    xOffset += textRanges[i - 1].Item3;
                if (string.IsNullOrEmpty(rangeTuple.Item2))
                    continue;
                if (rangeTuple.Item1 == TextType.Baseline)
                {
                    // Positions are relative to the client area, so a partial repaint draws at the
                    // same place as a full one.
                    TextRenderer.DrawText(e.Graphics, rangeTuple.Item2, Font,
                        new Point((int)(startX + xOffset), (int)(startY)), ForeColor, TextFormatFlags.NoPadding);
                }
                else if (rangeTuple.Item1 == TextType.Subscript)
                {
                    // Subscript pieces are drawn ySubOffset lower than baseline pieces.
                    TextRenderer.DrawText(e.Graphics, rangeTuple.Item2, subscriptFont,
                        new Point((int)(startX + xOffset), (int)(ySubOffset + startY)), ForeColor, TextFormatFlags.NoPadding);
                }
            }
            e.Graphics.Flush();
        }
        /// <summary>
        /// Releases the designer components container, then lets the base label clean up.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
        }
    }
}
