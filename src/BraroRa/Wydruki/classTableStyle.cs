using System.Drawing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Look of the tables PrintInstruction draws: a grey header with bold centred text over black
    /// text on white cells.
    /// </summary>
    internal class classTableStyle
    {
        internal Font tableFont = new Font("Arial", 8, FontStyle.Regular);
        internal Font tableHeaderFont = new Font("Arial", 8, FontStyle.Bold);
        internal Color tableBackground = Color.White;
        internal Color tableBorderColor = Color.Black;
        internal Color tableFontColor = Color.Black;
        internal Color tableHeaderBackground = Color.LightGray;
        internal Color tableHeaderFontColor = Color.Black;
        internal Color tableHederBorderColor = Color.Black;
        internal StringFormat tableHeaderFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
    }
}
