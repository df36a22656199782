// Stand-in for the outside ribbon colour library (namespace mRibbon): only a stored colour scheme.
namespace mRibbon
{
    public enum ColorScheme { Dark, Light }

    public static class RibbonControl
    {
        public static ColorScheme ColorScheme { get; set; } = ColorScheme.Light;
    }
}
