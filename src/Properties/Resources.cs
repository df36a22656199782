using System.Drawing;

namespace Reader5.Properties
{
    /// <summary>
    /// The program's bitmaps. The pictures are not part of the sources, so each is a blank
    /// placeholder of the size its name gives (16 px unless named otherwise).
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        internal static Bitmap add_16 { get { return Blank(16); } }
        internal static Bitmap add_32 { get { return Blank(32); } }
        internal static Bitmap bad_result { get { return Blank(16); } }
        internal static Bitmap Chart_Series { get { return Blank(16); } }
        internal static Bitmap delete_16 { get { return Blank(16); } }
        internal static Bitmap edit_16 { get { return Blank(16); } }
        internal static Bitmap good_result { get { return Blank(16); } }
        internal static Bitmap indefinable { get { return Blank(16); } }
        internal static Bitmap not_applicable { get { return Blank(16); } }
        internal static Bitmap not_executed { get { return Blank(16); } }
        internal static Bitmap omitted { get { return Blank(16); } }
        internal static Bitmap Warning_Message_red_32 { get { return Blank(32); } }
    }
}
