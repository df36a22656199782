// Stand-in for the maker's helper library (Reader4Helper.Helper): the current language, a style sheet,
// two short HTML help texts and blank placeholder help images.
using System.Drawing;

namespace Reader4Helper
{
    public static class Helper
    {
        public static string currentLang { get; set; } = "en";

        public static string StyleSheet { get; } = "body, div, p { font-family: Segoe UI; font-size: 9pt; }";

        public static string GroupFunctionInstruction { get; } =
            "<div style=\"font-family: Segoe UI; font-size: 9pt\">" +
            "<p><b>Choosing functions</b></p>" +
            "<ul><li><b>Left click</b> a function in the gallery to show only that function.</li>" +
            "<li><b>Right click</b> a function to add it to the shown functions, or to remove it.</li>" +
            "<li>Click the only shown function again to clear the choice.</li></ul></div>";

        public static string ChartNavigationHelp { get; } =
            "<div style=\"font-family: Segoe UI; font-size: 9pt\">" +
            "<p><b>Moving around the chart</b></p>" +
            "<ul><li><b>Zoom in:</b> drag a rectangle with the left mouse button, or turn the mouse wheel.</li>" +
            "<li><b>Pan:</b> drag the chart with the right or the middle mouse button.</li>" +
            "<li><b>Restore:</b> use the automatic zoom button on the toolbar to show the whole chart again.</li></ul></div>";

        public static Image Chart1Help => Blank(32, 32);
        public static Image Chart2Help => Blank(32, 32);
        public static Image Chart3Help => Blank(32, 32);
        public static Image Chart4Help => Blank(32, 32);
        public static Image LeftMouseClick => Blank(16, 16);
        public static Image RightMouseClick => Blank(16, 16);

        static Image Blank(int w, int h) => new Bitmap(w, h);
    }
}
