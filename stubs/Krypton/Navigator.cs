// Stand-in for the Krypton navigator (ComponentFactory.Krypton.Navigator): a WinForms TabControl
// with TabPage pages. Written from how the program calls it.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum BarItemSizing { Individual, SameHeight, SameWidth, SameWidthAndHeight }
    public enum ButtonDisplay { Hide, ShowDisabled, ShowEnabled, Logic }
    public enum ButtonDisplayLogic { None, Context, NextPrevious, ContextNextPrevious }
    public enum CloseButtonAction { None, RemovePage, RemovePageAndDispose, HidePage }
    public enum NavigatorMode { BarTabGroup, BarTabOnly, BarRibbonTabGroup, BarCheckButtonGroupInside, BarCheckButtonGroupOutside, BarCheckButtonOnly, Panel }

    public class NavigatorBar
    {
        public VisualOrientation BarOrientation { get; set; }
        public ButtonOrientation ItemOrientation { get; set; }
        public BarItemSizing ItemSizing { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public class NavigatorButton
    {
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public CloseButtonAction CloseButtonAction { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
    }

    public class NavigatorPanel
    {
        readonly Control owner;
        PaletteBackStyle style;
        internal NavigatorPanel(Control owner) { this.owner = owner; }
        public PaletteBackStyle PanelBackStyle
        {
            get => style;
            set { style = value; foreach (Control page in owner.Controls) page.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(value, PaletteState.Normal); }
        }
    }

    public class KryptonNavigator : TabControl, ISupportInitialize
    {
        public KryptonNavigator() { Panel = new NavigatorPanel(this); }
        public NavigatorBar Bar { get; } = new NavigatorBar();
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorPanel Panel { get; }
        public NavigatorMode NavigatorMode { get; set; }
        public TabPageCollection Pages => TabPages;
        protected override void OnCreateControl() { Panel.PanelBackStyle = Panel.PanelBackStyle; base.OnCreateControl(); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonPage : TabPage, ISupportInitialize
    {
        public Size AutoHiddenSlideSize { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
