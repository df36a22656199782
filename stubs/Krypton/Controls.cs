// Stand-in for the Krypton UI toolkit (ComponentFactory.Krypton.Toolkit): the Krypton controls,
// each built on the WinForms control it resembles. Written from how the program calls them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        bool userBack;
        public KryptonForm() { ApplyPalette(); }
        public override Color BackColor { get => base.BackColor; set { userBack = true; base.BackColor = value; } }
        // The palette mode is often chosen after InitializeComponent, so the colour is taken again when the form is created.
        void ApplyPalette() { if (!userBack) base.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal); }
        protected override void OnCreateControl() { ApplyPalette(); base.OnCreateControl(); }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        public string TextExtra { get; set; } = "";
        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; } = new KryptonCollection<ButtonSpecAny>();
        public PaletteFormState StateCommon { get; } = new PaletteFormState();
        public void SuspendPaint() { }
        public void ResumePaint() { }
        public void RecalcNonClient() { }
        public void RedrawNonClient() { }
        public void PerformNeedPaint(bool needLayout) { Invalidate(); }
    }

    public class KryptonLabel : Label
    {
        LabelStyle style = LabelStyle.NormalControl;

        public KryptonLabel()
        {
            Values = new ContentValues(this, () => Image, i => Image = i);
            StateCommon = new PaletteContent(this);
            // Krypton labels size themselves; subclasses (which measure and paint on their own) keep the WinForms default.
            if (GetType() == typeof(KryptonLabel)) AutoSize = true;
        }
        public ContentValues Values { get; }
        public PaletteContent StateCommon { get; }
        public LabelStyle LabelStyle { get => style; set => SetLabelStyle(value); }

        protected void SetLabelStyle(LabelStyle value)
        {
            style = value;
            FontStyle fs = value == LabelStyle.BoldControl || value == LabelStyle.BoldPanel || value == LabelStyle.TitleControl || value == LabelStyle.TitlePanel ? FontStyle.Bold : FontStyle.Regular;
            float size = value == LabelStyle.TitleControl || value == LabelStyle.TitlePanel ? base.Font.Size * 1.3f : base.Font.Size;
            // base.Font: the subclasses override Font and have not set up their own fonts yet.
            base.Font = new Font(base.Font.FontFamily, size, fs);
        }
    }

    public class KryptonWrapLabel : Label
    {
        public KryptonWrapLabel() { AutoSize = true; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this, () => Image, i => Image = i);
            StateCommon = new PaletteTriple(this);
            StateTracking = new PaletteTriple(this);
        }
        public ContentValues Values { get; }
        public PaletteTriple StateCommon { get; }
        public PaletteTriple StateTracking { get; }
        public ButtonStyle ButtonStyle { get; set; }
    }

    public class KryptonCheckButton : KryptonButton
    {
        bool isChecked;
        internal KryptonCheckSet CheckSet;
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                BackColor = value ? KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonStandalone, PaletteState.Pressed) : SystemColors.Control;
                UseVisualStyleBackColor = !value;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Inside a check set a click only checks; alone it toggles.
            Checked = CheckSet != null || !Checked;
            base.OnClick(e);
        }
    }

    /// <summary>Keeps one of its check buttons checked.</summary>
    public class KryptonCheckSet : Component, ISupportInitialize
    {
        KryptonCheckButton checkedButton;
        public event EventHandler CheckedButtonChanged;

        public KryptonCheckSet() { CheckButtons.Changed = Sync; }
        public KryptonCheckSet(IContainer container) : this() { container?.Add(this); }

        public KryptonCollection<KryptonCheckButton> CheckButtons { get; } = new KryptonCollection<KryptonCheckButton>();

        public KryptonCheckButton CheckedButton
        {
            get => checkedButton;
            set
            {
                if (checkedButton == value) return;
                checkedButton = value;
                foreach (KryptonCheckButton b in CheckButtons) b.Checked = b == value;
                CheckedButtonChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void Sync()
        {
            foreach (KryptonCheckButton b in CheckButtons)
            {
                if (b.CheckSet == this) continue;
                b.CheckSet = this;
                b.CheckedChanged += (s, e) => { if (b.Checked && CheckButtons.Contains(b)) CheckedButton = b; };
            }
            if (checkedButton != null && !CheckButtons.Contains(checkedButton)) CheckedButton = null;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new ContentValues(this, () => Image, i => Image = i); AutoSize = true; }
        public ContentValues Values { get; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton() { Values = new ContentValues(this, () => Image, i => Image = i); AutoSize = true; }
        public ContentValues Values { get; }
    }

    public class KryptonTextBox : TextBox
    {
        public InputControlStyle InputControlStyle { get; set; }
    }

    public class KryptonComboBox : ComboBox { }
    public class KryptonNumericUpDown : NumericUpDown { }
    public class KryptonDateTimePicker : DateTimePicker { }
    public class KryptonTrackBar : TrackBar { }

    public class KryptonColorButton : Button { }

    public class KryptonTreeView : TreeView
    {
        public KryptonTreeView() { StateCommon = new PaletteTreeState(this); }
        public PaletteTreeState StateCommon { get; }
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            GridStyles = new DataGridViewStyles(this);
            BackgroundColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.GridBackgroundList, PaletteState.Normal);
        }
        public DataGridViewStyles GridStyles { get; }
        protected override void OnCreateControl() { GridStyles.StyleBackground = GridStyles.StyleBackground; base.OnCreateControl(); }
        public bool HideOuterBorders { get => BorderStyle == BorderStyle.None; set => BorderStyle = value ? BorderStyle.None : BorderStyle.FixedSingle; }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        PaletteBackStyle backStyle;
        bool userBack;
        public KryptonPanel() { PanelBackStyle = PaletteBackStyle.PanelClient; }
        public PaletteBackStyle PanelBackStyle { get => backStyle; set { backStyle = value; ApplyPalette(); } }
        public override Color BackColor { get => base.BackColor; set { userBack = true; base.BackColor = value; } }
        void ApplyPalette() { if (!userBack) base.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(backStyle, PaletteState.Normal); }
        protected override void OnCreateControl() { ApplyPalette(); base.OnCreateControl(); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonGroupPanel : KryptonPanel { }

    /// <summary>Bordered panel: the outer control draws the border (its padding), the docked Panel holds the content.</summary>
    public class KryptonGroup : Panel, ISupportInitialize
    {
        PaletteBackStyle backStyle = PaletteBackStyle.ControlClient;

        public KryptonGroup()
        {
            Panel = new KryptonGroupPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            StateCommon = new PaletteTriple(this);
            StateCommon.Back.Changed = ApplyState;
            StateCommon.Border.Changed = ApplyState;
            ApplyState();
        }
        public KryptonGroupPanel Panel { get; }
        public PaletteTriple StateCommon { get; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        public PaletteBackStyle GroupBackStyle { get => backStyle; set { backStyle = value; ApplyState(); } }

        void ApplyState()
        {
            PaletteBorder b = StateCommon.Border;
            int w = b.Width < 0 ? 1 : b.Width;
            PaletteDrawBorders d = b.DrawBorders == PaletteDrawBorders.Inherit ? PaletteDrawBorders.All : b.DrawBorders;
            Padding = new Padding((d & PaletteDrawBorders.Left) != 0 ? w : 0, (d & PaletteDrawBorders.Top) != 0 ? w : 0,
                                  (d & PaletteDrawBorders.Right) != 0 ? w : 0, (d & PaletteDrawBorders.Bottom) != 0 ? w : 0);
            BackColor = b.Color1.IsEmpty ? Color.DarkGray : b.Color1;
            Panel.PanelBackStyle = backStyle;
            if (!StateCommon.Back.Color1.IsEmpty) Panel.BackColor = StateCommon.Back.Color1;
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class HeaderGroupValues
    {
        readonly Label label;
        internal HeaderGroupValues(Label label) { this.label = label; }
        public string Heading { get => label.Text; set => label.Text = value; }
        public string Description { get; set; }
        public Image Image { get => label.Image; set => label.Image = value; }
    }

    /// <summary>Panel with a heading strip (heading text and button specs) above the docked Panel.</summary>
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        readonly FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = false };
        readonly Label heading = new Label { AutoSize = true, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Control.DefaultFont, FontStyle.Bold) };

        public KryptonHeaderGroup()
        {
            Panel = new KryptonGroupPanel { Dock = DockStyle.Fill };
            ValuesPrimary = new HeaderGroupValues(heading);
            header.Controls.Add(heading);
            Controls.Add(Panel);
            Controls.Add(header);
            ButtonSpecs.Changed = () =>
            {
                while (header.Controls.Count > 1) header.Controls.RemoveAt(1);
                foreach (ButtonSpecAny spec in ButtonSpecs) header.Controls.Add(spec.CreateButton());
            };
        }
        public KryptonGroupPanel Panel { get; }
        public HeaderGroupValues ValuesPrimary { get; }
        protected override void OnCreateControl() { header.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal); base.OnCreateControl(); }
        public KryptonCollection<ButtonSpecHeaderGroup> ButtonSpecs { get; } = new KryptonCollection<ButtonSpecHeaderGroup>();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class GroupBoxValues
    {
        readonly Control owner;
        internal GroupBoxValues(Control owner) { this.owner = owner; }
        public string Heading { get => owner.Text; set => owner.Text = value; }
    }

    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Panel = new KryptonGroupPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            Values = new GroupBoxValues(this);
        }
        public KryptonGroupPanel Panel { get; }
        public GroupBoxValues Values { get; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonSplitContainer : SplitContainer { }

    /// <summary>Where a button spec is shown.</summary>
    public class ViewBase
    {
        internal ViewBase(Point location, int height) { ClientLocation = location; ClientHeight = height; }
        public Point ClientLocation { get; }
        public int ClientHeight { get; }
    }

    /// <summary>Extra button of a form/header. Form specs are kept (no caption bar is drawn); header specs are shown.</summary>
    public class ButtonSpecAny : Component
    {
        Button shown;
        bool visible = true;
        ButtonEnabled enabled = ButtonEnabled.Container;
        public event EventHandler Click;

        PaletteButtonSpecStyle type;
        public PaletteButtonSpecStyle Type { get => type; set { type = value; if (shown != null) shown.Text = Caption(); } }
        public PaletteButtonStyle Style { get; set; }
        public string UniqueName { get; set; }
        public string Text { get; set; } = "";
        public Image Image { get; set; }
        public object Tag { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public bool Visible { get => visible; set { visible = value; if (shown != null) shown.Visible = value; } }
        public ButtonEnabled Enabled { get => enabled; set { enabled = value; if (shown != null) shown.Enabled = value != ButtonEnabled.False; } }

        public ViewBase GetView() =>
            shown != null && shown.IsHandleCreated ? new ViewBase(shown.FindForm()?.PointToClient(shown.PointToScreen(Point.Empty)) ?? shown.Location, shown.Height) : new ViewBase(Point.Empty, 0);

        public void PerformClick()
        {
            if (enabled == ButtonEnabled.False) return;
            Click?.Invoke(this, EventArgs.Empty);
            if (KryptonContextMenu != null && shown != null) KryptonContextMenu.Show(shown, new Point(0, shown.Height));
        }

        internal Button CreateButton()
        {
            shown = new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Text = Caption(), Image = Image, Visible = visible, Enabled = enabled != ButtonEnabled.False, FlatStyle = FlatStyle.Flat };
            shown.FlatAppearance.BorderSize = 0;
            shown.Click += (s, e) => PerformClick();
            return shown;
        }

        string Caption()
        {
            if (Image != null) return "";
            switch (type)
            {
                case PaletteButtonSpecStyle.FormMin: case PaletteButtonSpecStyle.PendantMin: return "_";
                case PaletteButtonSpecStyle.FormMax: return "\u25A1";
                case PaletteButtonSpecStyle.FormClose: case PaletteButtonSpecStyle.PendantClose: case PaletteButtonSpecStyle.Close: return "\u00D7";
                case PaletteButtonSpecStyle.Context: return "\u25BE";
                default: return Text;
            }
        }
    }

    public class ButtonSpecHeaderGroup : ButtonSpecAny { }
}
