// Stand-in for the Krypton UI toolkit (ComponentFactory.Krypton.Toolkit): enums, the global palette
// (a small colour table per palette mode), KryptonManager, KryptonMessageBox and the state/value
// objects that the designer code sets. Written from how the program calls them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum ButtonEnabled { Container, True, False }
    public enum ButtonOrientation { Auto, FixedTop, FixedBottom, FixedLeft, FixedRight }
    public enum ButtonStyle { Standalone, Alternate, LowProfile, ButtonSpec, Command, Form, Custom1 }
    public enum DataGridViewStyle { List, Sheet, Custom1, Mixed }
    public enum GridStyle { List, Sheet, Custom1 }
    public enum InheritBool { Inherit, True, False }
    public enum InputControlStyle { Standalone, Ribbon, Custom1 }
    public enum LabelStyle { NormalControl, BoldControl, ItalicControl, TitleControl, NormalPanel, BoldPanel, ItalicPanel, TitlePanel, GroupBoxCaption, ToolTip, SuperTip, KeyTip, Custom1 }
    public enum PaletteBackStyle
    {
        ButtonStandalone, ButtonAlternate, ButtonCommand, ControlClient, ControlAlternate, ControlRibbon, ControlStrip, ControlToolTip,
        FormMain, FormDockedInactive, GridBackgroundList, GridBackgroundCustom3, GridDataCellList, InputControlPanel, InputControlStandalone,
        PanelClient, PanelAlternate, TabCustom2
    }
    public enum PaletteBorderStyle { ButtonStandalone, ButtonForm, ControlClient, ControlGroupBox, ControlRibbon, GroupBoxNone, HeaderPrimary, HeaderSecondary, SeparatorPrimary }
    public enum PaletteButtonSpecStyle { Generic, Close, Context, FormClose, FormMin, FormMax, FormRestore, PendantClose, PendantMin, PendantRestore }
    public enum PaletteButtonStyle { Inherit, Standalone, Alternate, LowProfile, ButtonSpec, Form, Custom1 }
    public enum PaletteContentStyle { ButtonStandalone, ButtonForm, ButtonListItem, LabelNormalControl, LabelNormalPanel, SeparatorNormal }
    [Flags] public enum PaletteDrawBorders { Inherit = 16, None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15 }
    public enum PaletteModeManager { ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2007Black, Office2010Blue, Office2010Silver, Office2010Black, Office2010White, Custom }
    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }
    public enum PaletteState { Normal, Disabled, Tracking, Pressed, CheckedNormal, CheckedTracking, CheckedPressed }
    public enum PaletteTextTrim { Inherit, Hide, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum TabStyle { HighProfile, StandardProfile, LowProfile, OneNote, Dock }
    public enum VisualOrientation { Top, Bottom, Left, Right }

    /// <summary>Colours and fonts of the current palette mode.</summary>
    public interface IPalette
    {
        Color GetBackColor1(PaletteBackStyle style, PaletteState state);
        Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state);
        Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state);
    }

    internal class StandInPalette : IPalette
    {
        static readonly Font normalFont = new Font("Segoe UI", 9f), boldFont = new Font("Segoe UI", 9f, FontStyle.Bold);

        // client, alternate, strip/ribbon, grid background, text
        static Color[] Table(PaletteModeManager mode)
        {
            switch (mode)
            {
                case PaletteModeManager.ProfessionalSystem: return new[] { SystemColors.Control, SystemColors.ControlLight, SystemColors.Control, SystemColors.AppWorkspace, SystemColors.ControlText };
                case PaletteModeManager.ProfessionalOffice2003: return new[] { Color.FromArgb(221, 236, 254), Color.FromArgb(196, 218, 250), Color.FromArgb(158, 190, 245), Color.FromArgb(203, 225, 252), Color.Black };
                case PaletteModeManager.Office2007Silver: return new[] { Color.FromArgb(234, 235, 239), Color.FromArgb(208, 212, 221), Color.FromArgb(221, 224, 230), Color.FromArgb(200, 204, 213), Color.FromArgb(59, 59, 59) };
                case PaletteModeManager.Office2007Black: return new[] { Color.FromArgb(220, 220, 220), Color.FromArgb(191, 191, 191), Color.FromArgb(83, 83, 83), Color.FromArgb(160, 160, 160), Color.Black };
                case PaletteModeManager.Office2010Silver: return new[] { Color.FromArgb(237, 239, 242), Color.FromArgb(219, 223, 230), Color.FromArgb(226, 230, 235), Color.FromArgb(210, 214, 220), Color.FromArgb(59, 59, 59) };
                case PaletteModeManager.Office2010Black: return new[] { Color.FromArgb(212, 212, 212), Color.FromArgb(188, 188, 188), Color.FromArgb(110, 110, 110), Color.FromArgb(150, 150, 150), Color.Black };
                case PaletteModeManager.Office2010White: return new[] { Color.White, Color.FromArgb(241, 241, 241), Color.FromArgb(250, 250, 250), Color.FromArgb(230, 230, 230), Color.FromArgb(38, 38, 38) };
                default: return new[] { Color.FromArgb(214, 228, 246), Color.FromArgb(191, 211, 238), Color.FromArgb(223, 233, 245), Color.FromArgb(187, 206, 230), Color.FromArgb(30, 57, 91) };
            }
        }

        static Color Blend(Color a, Color b, float f) =>
            Color.FromArgb((int)(a.R + (b.R - a.R) * f), (int)(a.G + (b.G - a.G) * f), (int)(a.B + (b.B - a.B) * f));

        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            Color[] t = Table(KryptonManager.mode);
            Color c;
            switch (style)
            {
                case PaletteBackStyle.PanelAlternate: case PaletteBackStyle.ControlAlternate: case PaletteBackStyle.ButtonAlternate: c = t[1]; break;
                case PaletteBackStyle.ControlRibbon: case PaletteBackStyle.ControlStrip: case PaletteBackStyle.ButtonCommand: case PaletteBackStyle.TabCustom2: c = t[2]; break;
                case PaletteBackStyle.GridBackgroundList: case PaletteBackStyle.GridBackgroundCustom3: c = t[3]; break;
                case PaletteBackStyle.GridDataCellList: case PaletteBackStyle.InputControlPanel: case PaletteBackStyle.InputControlStandalone: c = Color.White; break;
                case PaletteBackStyle.ControlToolTip: c = Color.FromArgb(255, 255, 225); break;
                default: c = t[0]; break;
            }
            switch (state)
            {
                case PaletteState.Disabled: return Blend(c, Color.FromArgb(200, 200, 200), 0.5f);
                case PaletteState.Tracking: return Blend(c, Color.FromArgb(255, 231, 162), 0.5f);
                case PaletteState.Pressed: return Blend(c, Color.FromArgb(251, 186, 80), 0.5f);
                default: return c;
            }
        }

        public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state) =>
            state == PaletteState.Disabled ? Color.FromArgb(141, 141, 141) : Table(KryptonManager.mode)[4];

        public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state) =>
            style == PaletteContentStyle.SeparatorNormal ? boldFont : normalFont;
    }

    public class KryptonManager : Component
    {
        internal static PaletteModeManager mode = PaletteModeManager.Office2007Blue;
        static readonly IPalette palette = new StandInPalette();

        public KryptonManager() { }
        public KryptonManager(IContainer container) { container.Add(this); }

        public PaletteModeManager GlobalPaletteMode { get => mode; set => mode = value; }
        public IPalette GlobalPalette => palette;
        public static IPalette CurrentGlobalPalette => palette;
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => MessageBox.Show(text, caption, buttons, icon, def);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => MessageBox.Show(owner, text, caption, buttons, icon, def);
    }

    /// <summary>List used for every Krypton collection; Changed lets the owner refresh its shown controls.</summary>
    public class KryptonCollection<T> : Collection<T>
    {
        internal Action Changed;
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
        public int IndexOf(object item) => item is T t ? base.IndexOf(t) : -1;
        internal System.Collections.Generic.List<TOut> ConvertAll<TOut>(Func<T, TOut> convert) => new System.Collections.Generic.List<T>(this).ConvertAll(i => convert(i));
        protected override void InsertItem(int index, T item)
        {
            if (item is KryptonContextMenuItemBase menuItem) menuItem.Owner = this;
            base.InsertItem(index, item); Changed?.Invoke();
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class ColorEventArgs : EventArgs
    {
        public ColorEventArgs(Color color) { Color = color; }
        public Color Color { get; }
    }

    // ---- state objects (stores; a few apply to the owning control through Changed) ----

    public class PaletteBack
    {
        internal Action Changed;
        Color c1 = Color.Empty;
        public Color Color1 { get => c1; set { c1 = value; Changed?.Invoke(); } }
        public Color Color2 { get; set; }
        public InheritBool Draw { get; set; }
    }

    public class PaletteBorder
    {
        internal Action Changed;
        Color c1 = Color.Empty;
        PaletteDrawBorders borders = PaletteDrawBorders.Inherit;
        int width = -1;
        public Color Color1 { get => c1; set { c1 = value; Changed?.Invoke(); } }
        public InheritBool Draw { get; set; }
        public PaletteDrawBorders DrawBorders { get => borders; set { borders = value; Changed?.Invoke(); } }
        public int Width { get => width; set { width = value; Changed?.Invoke(); } }
    }

    public class PaletteContentText
    {
        internal Action<Font> FontChanged;
        Font font;
        public Font Font { get => font; set { font = value; if (value != null) FontChanged?.Invoke(value); } }
        public InheritBool MultiLine { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public PaletteTextTrim Trim { get; set; }
    }

    public class PaletteContentImage
    {
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
    }

    public class PaletteContent
    {
        readonly Control owner;
        internal PaletteContent(Control owner)
        {
            this.owner = owner;
            if (owner != null) ShortText.FontChanged = f => owner.Font = f;
        }
        public PaletteContentText ShortText { get; } = new PaletteContentText();
        public PaletteContentText LongText { get; } = new PaletteContentText();
        public PaletteContentImage Image { get; } = new PaletteContentImage();
        public Font GetContentShortTextFont(PaletteState state) => ShortText.Font ?? owner?.Font ?? KryptonManager.CurrentGlobalPalette.GetContentShortTextFont(PaletteContentStyle.ButtonStandalone, state);
    }

    public class PaletteTriple
    {
        internal PaletteTriple(Control owner) { Content = new PaletteContent(owner); }
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteContent Content { get; }
    }

    public class PaletteTreeState
    {
        internal PaletteTreeState(Control owner) { Node = new PaletteTriple(owner); }
        public PaletteTriple Node { get; }
    }

    public class PaletteFormState
    {
        public PaletteTriple Header { get; } = new PaletteTriple(null);
    }

    public class ButtonImageStates
    {
        internal Action<Image> NormalChanged;
        Image normal;
        public Image ImageNormal { get => normal; set { normal = value; NormalChanged?.Invoke(value); } }
        public Image ImageDisabled { get; set; }
        public Image ImagePressed { get; set; }
        public Image ImageTracking { get; set; }
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>Values of a label/button: Text is the control's Text and Image the control's Image.</summary>
    public class ContentValues
    {
        readonly Control owner;
        readonly Func<Image> getImage;
        readonly Action<Image> setImage;
        internal ContentValues(Control owner, Func<Image> getImage, Action<Image> setImage)
        {
            this.owner = owner; this.getImage = getImage; this.setImage = setImage;
            ImageStates.NormalChanged = img => { if (getImage() == null) setImage(img); };
        }
        public string Text { get => owner.Text; set => owner.Text = value; }
        public string ExtraText { get; set; } = "";
        public Image Image { get => getImage(); set => setImage(value); }
        public ButtonImageStates ImageStates { get; } = new ButtonImageStates();
    }

    public class DataGridViewStyles
    {
        readonly DataGridView owner;
        PaletteBackStyle background = PaletteBackStyle.GridBackgroundList;
        internal DataGridViewStyles(DataGridView owner) { this.owner = owner; }
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground
        {
            get => background;
            set { background = value; owner.BackgroundColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(value, PaletteState.Normal); }
        }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }
}
