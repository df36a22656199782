// Stand-in for the Krypton ribbon (ComponentFactory.Krypton.Ribbon). The ribbon is a Control docked
// at the top: a strip with the application button and one button per tab, and below it the groups
// of the selected tab. Every ribbon item owns a real WinForms control (Button, ComboBox, CheckBox,
// FlowLayoutPanel...), so property changes show at once and a click raises the item's Click with
// the item as sender. Written from how the program calls it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum GroupButtonType { Push, Check, DropDown, Split }
    public enum GroupItemSize { Small, Medium, Large }
    public enum QATLocation { Above, Below, Hidden }

    public class RibbonShortcuts
    {
        public Keys ToggleKeyboardAccess1 { get; set; }
        public Keys ToggleKeyboardAccess2 { get; set; }
        public Keys ToggleMinimizeMode { get; set; }
    }

    public class ButtonSpecAppMenu : ButtonSpecAny { }

    public class KryptonRibbonRecentDoc : Component
    {
        public event EventHandler Click;
        public string Text { get; set; } = "";
        public string ExtraText { get; set; } = "";
        public Image Image { get; set; }
        public object Tag { get; set; }
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The application button and its menu (menu items, recent documents, bottom buttons).</summary>
    public class RibbonAppButton
    {
        readonly KryptonRibbon owner;
        bool visible = true;
        string text = "";
        Image image;

        internal RibbonAppButton(KryptonRibbon owner) { this.owner = owner; }
        public Color AppButtonBaseColorDark { get; set; }
        public Color AppButtonBaseColorLight { get; set; }
        public Image AppButtonImage { get => image; set { image = value; owner.UpdateAppButton(); } }
        public string AppButtonText { get => text; set { text = value ?? ""; owner.UpdateAppButton(); } }
        public bool AppButtonVisible { get => visible; set { visible = value; owner.UpdateAppButton(); } }
        public KryptonCollection<KryptonContextMenuItemBase> AppButtonMenuItems { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
        public KryptonCollection<ButtonSpecAppMenu> AppButtonSpecs { get; } = new KryptonCollection<ButtonSpecAppMenu>();
        public KryptonCollection<KryptonRibbonRecentDoc> AppButtonRecentDocs { get; } = new KryptonCollection<KryptonRibbonRecentDoc>();

        /// <summary>Builds the application menu as it is now.</summary>
        internal ContextMenuStrip CreateMenu()
        {
            ContextMenuStrip strip = KryptonContextMenuItemBase.CreateStrip(AppButtonMenuItems);
            if (AppButtonRecentDocs.Count > 0)
            {
                strip.Items.Add(new ToolStripSeparator());
                foreach (KryptonRibbonRecentDoc doc in AppButtonRecentDocs)
                {
                    KryptonRibbonRecentDoc d = doc;
                    strip.Items.Add(new ToolStripMenuItem(d.Text, d.Image, (s, e) => d.PerformClick()));
                }
            }
            if (AppButtonSpecs.Count > 0) strip.Items.Add(new ToolStripSeparator());
            foreach (ButtonSpecAppMenu spec in AppButtonSpecs)
            {
                ButtonSpecAppMenu sp = spec;
                if (sp.Visible) strip.Items.Add(new ToolStripMenuItem(sp.Text, sp.Image, (s, e) => sp.PerformClick()) { Enabled = sp.Enabled != ButtonEnabled.False });
            }
            return strip;
        }
    }

    public class KryptonRibbon : Control, ISupportInitialize
    {
        readonly Panel strip = new Panel { Dock = DockStyle.Top, Height = 28 };
        readonly FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Padding = new Padding(0) };
        readonly FlowLayoutPanel formSpecs = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false };
        readonly Panel body = new Panel { Dock = DockStyle.Fill };
        readonly Button appButton = new Button { AutoSize = true, Height = 24, FlatStyle = FlatStyle.Flat, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, Margin = new Padding(2, 2, 6, 0) };
        KryptonRibbonTab selected;

        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            Height = 130;
            RibbonAppButton = new RibbonAppButton(this);
            appButton.Click += (s, e) => ShowAppMenu();
            strip.Controls.Add(header);
            strip.Controls.Add(formSpecs);
            Controls.Add(body);
            Controls.Add(strip);
            RibbonTabs.Changed = UpdateTabs;
            UpdateAppButton();
        }

        public KryptonCollection<KryptonRibbonTab> RibbonTabs { get; } = new KryptonCollection<KryptonRibbonTab>();
        public RibbonAppButton RibbonAppButton { get; }
        public RibbonShortcuts RibbonShortcuts { get; } = new RibbonShortcuts();
        public bool AllowFormIntegrate { get; set; }
        public bool InDesignHelperMode { get; set; }
        public QATLocation QATLocation { get; set; }
        public bool QATUserChange { get; set; }
        public bool ShowMinimizeButton { get; set; }
        public string SelectedContext { get; set; }
        public event EventHandler SelectedTabChanged;

        public KryptonRibbonTab SelectedTab
        {
            get => selected;
            set
            {
                if (value != null && (!RibbonTabs.Contains(value) || !value.Visible)) return;
                if (selected == value) return;
                selected = value;
                KryptonRibbonGroupItem.Sync(body, value == null ? new Control[0] : new Control[] { value.Body });
                foreach (KryptonRibbonTab tab in RibbonTabs) tab.Header.FlatAppearance.BorderSize = tab == value ? 1 : 0;
                SelectedTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Opens the application menu under the application button.</summary>
        internal void ShowAppMenu() => RibbonAppButton.CreateMenu().Show(appButton, new Point(0, appButton.Height));

        internal void UpdateAppButton()
        {
            Image img = RibbonAppButton.AppButtonImage;
            appButton.Image = img != null && img.Height > 20 ? new Bitmap(img, 20 * img.Width / img.Height, 20) : img;
            appButton.Text = RibbonAppButton.AppButtonText;
            appButton.Visible = RibbonAppButton.AppButtonVisible;
        }

        /// <summary>Shows the header buttons of the visible tabs and keeps a visible tab selected.</summary>
        internal void UpdateTabs()
        {
            List<Control> shown = new List<Control> { appButton };
            foreach (KryptonRibbonTab tab in RibbonTabs)
            {
                tab.Owner = this;
                tab.Header.Visible = tab.Visible;
                shown.Add(tab.Header);
            }
            KryptonRibbonGroupItem.Sync(header, shown);
            if (selected == null || !selected.Visible || !RibbonTabs.Contains(selected))
            {
                KryptonRibbonTab first = null;
                foreach (KryptonRibbonTab tab in RibbonTabs) if (tab.Visible) { first = tab; break; }
                selected = null;
                KryptonRibbonGroupItem.Sync(body, new Control[0]);
                SelectedTab = first;
            }
        }

        /// <summary>The Krypton form shows its button specs in the caption; here they sit at the right of the tab strip.</summary>
        protected override void OnCreateControl()
        {
            BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);
            base.OnCreateControl();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            formSpecs.Controls.Clear();
            if (Parent is KryptonForm form)
                foreach (ButtonSpecAny spec in form.ButtonSpecs) formSpecs.Controls.Add(spec.CreateButton());
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonRibbonTab : Component
    {
        bool visible = true;
        internal KryptonRibbon Owner;
        internal readonly Button Header = new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Height = 24, FlatStyle = FlatStyle.Flat, Margin = new Padding(2, 2, 2, 0) };
        internal readonly FlowLayoutPanel Body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        public event PropertyChangedEventHandler PropertyChanged;

        public KryptonRibbonTab()
        {
            Header.FlatAppearance.BorderSize = 0;
            Header.Click += (s, e) => { if (Owner != null) Owner.SelectedTab = this; };
            Groups.Changed = () => KryptonRibbonGroupItem.Sync(Body, Groups.ConvertAll(g => (Control)g.View));
        }

        public KryptonCollection<KryptonRibbonGroup> Groups { get; } = new KryptonCollection<KryptonRibbonGroup>();
        public string Text { get => Header.Text; set => Header.Text = value; }
        public object Tag { get; set; }
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                Owner?.UpdateTabs();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Visible"));
            }
        }
    }

    /// <summary>A group: its containers side by side with the group caption below.</summary>
    public class KryptonRibbonGroup : Component
    {
        bool visible = true;
        internal readonly FlowLayoutPanel View = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(2) };
        readonly FlowLayoutPanel itemsPanel = new FlowLayoutPanel { WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(0) };
        readonly Label caption = new Label { AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Right, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };

        public KryptonRibbonGroup()
        {
            View.Controls.Add(itemsPanel);
            View.Controls.Add(caption);
            Items.Changed = () => KryptonRibbonGroupItem.Sync(itemsPanel, Items.ConvertAll(i => i.View));
        }

        public KryptonCollection<KryptonRibbonGroupContainer> Items { get; } = new KryptonCollection<KryptonRibbonGroupContainer>();
        public string TextLine1 { get => caption.Text; set => caption.Text = value; }
        public string TextLine2 { get; set; } = "";
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool AllowCollapsed { get; set; } = true;
        public bool DialogBoxLauncher { get; set; } = true;
        public bool Visible { get => visible; set { visible = value; View.Visible = value; } }
    }

    /// <summary>Base of everything placed in a group; View is the control that shows it.</summary>
    public abstract class KryptonRibbonGroupItem : Component
    {
        bool visible = true;
        internal abstract Control View { get; }
        public object Tag { get; set; }
        public virtual bool Visible { get => visible; set { visible = value; View.Visible = value; } }
        internal virtual void SetSize(GroupItemSize size) { }

        /// <summary>Makes host show exactly these controls in this order, moving only what changed.</summary>
        internal static void Sync(Control host, IList<Control> want)
        {
            host.SuspendLayout();
            for (int i = host.Controls.Count - 1; i >= 0; i--)
                if (!want.Contains(host.Controls[i])) host.Controls.RemoveAt(i);
            for (int i = 0; i < want.Count; i++)
            {
                if (want[i].Parent != host) host.Controls.Add(want[i]);
                host.Controls.SetChildIndex(want[i], i);
            }
            host.ResumeLayout();
        }
    }

    public abstract class KryptonRibbonGroupContainer : KryptonRibbonGroupItem { }

    /// <summary>Up to three items: large ones side by side, medium/small ones stacked.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        readonly FlowLayoutPanel view = new FlowLayoutPanel { WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(0) };
        GroupItemSize max = GroupItemSize.Large;

        public KryptonRibbonGroupTriple() { Items.Changed = Layout; }
        internal override Control View => view;
        public KryptonCollection<KryptonRibbonGroupItem> Items { get; } = new KryptonCollection<KryptonRibbonGroupItem>();
        public GroupItemSize MinimumSize { get; set; } = GroupItemSize.Small;
        public GroupItemSize MaximumSize { get => max; set { max = value; Layout(); } }

        void Layout()
        {
            view.FlowDirection = max == GroupItemSize.Large ? FlowDirection.LeftToRight : FlowDirection.TopDown;
            foreach (KryptonRibbonGroupItem item in Items) item.SetSize(max);
            Sync(view, Items.ConvertAll(i => i.View));
        }
    }

    /// <summary>Items in columns of up to three medium-size lines.</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
    {
        readonly FlowLayoutPanel view = new FlowLayoutPanel { WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(0) };
        readonly List<Control> columns = new List<Control>();

        public KryptonRibbonGroupLines()
        {
            Items.Changed = () =>
            {
                int count = (Items.Count + 2) / 3;
                while (columns.Count < count)
                    columns.Add(new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(0) });
                for (int c = 0; c < count; c++)
                {
                    List<Control> lines = new List<Control>();
                    for (int i = c * 3; i < Items.Count && i < c * 3 + 3; i++) { Items[i].SetSize(GroupItemSize.Medium); lines.Add(Items[i].View); }
                    Sync(columns[c], lines);
                }
                Sync(view, columns.GetRange(0, count));
            };
        }
        internal override Control View => view;
        public KryptonCollection<KryptonRibbonGroupItem> Items { get; } = new KryptonCollection<KryptonRibbonGroupItem>();
        public GroupItemSize MinimumSize { get; set; } = GroupItemSize.Small;
        public GroupItemSize MaximumSize { get; set; } = GroupItemSize.Large;
    }

    /// <summary>Small image-only buttons in a row.</summary>
    public class KryptonRibbonGroupCluster : KryptonRibbonGroupContainer
    {
        readonly FlowLayoutPanel view = new FlowLayoutPanel { WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(0) };
        public KryptonRibbonGroupCluster()
        {
            Items.Changed = () => { foreach (KryptonRibbonGroupItem item in Items) item.SetSize(GroupItemSize.Small); Sync(view, Items.ConvertAll(i => i.View)); };
        }
        internal override Control View => view;
        public KryptonCollection<KryptonRibbonGroupItem> Items { get; } = new KryptonCollection<KryptonRibbonGroupItem>();
    }

    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
    {
        readonly Label view = new Label { AutoSize = false, Width = 2, Height = 80, BorderStyle = BorderStyle.Fixed3D, Margin = new Padding(3, 2, 3, 2) };
        internal override Control View => view;
    }

    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        readonly Button view = new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlatStyle = FlatStyle.Flat, Margin = new Padding(1), UseVisualStyleBackColor = false, BackColor = Color.Transparent };
        string line1 = "", line2 = "";
        Image large, small;
        bool isChecked, enabled = true;
        GroupItemSize size = GroupItemSize.Large;
        public event EventHandler Click;

        public KryptonRibbonGroupButton()
        {
            view.FlatAppearance.BorderSize = 0;
            view.Click += (s, e) => PerformClick();
            UpdateView();
        }
        internal override Control View => view;
        public string TextLine1 { get => line1; set { line1 = value ?? ""; UpdateView(); } }
        public string TextLine2 { get => line2; set { line2 = value ?? ""; UpdateView(); } }
        public Image ImageLarge { get => large; set { large = value; UpdateView(); } }
        public Image ImageSmall { get => small; set { small = value; UpdateView(); } }
        public GroupButtonType ButtonType { get; set; } = GroupButtonType.Push;
        public string KeyTip { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; view.Enabled = value; } }
        public bool Checked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                view.FlatAppearance.BorderSize = value ? 1 : 0;
                view.BackColor = value ? KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonStandalone, PaletteState.Pressed) : Color.Transparent;
            }
        }

        /// <summary>Acts as a click on the shown button: a check button toggles, then Click is raised.</summary>
        public void PerformClick()
        {
            if (!enabled) return;
            if (ButtonType == GroupButtonType.Check) Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override void SetSize(GroupItemSize value) { size = value; UpdateView(); }

        void UpdateView()
        {
            string text = line2 == "" ? line1 : line1 + (size == GroupItemSize.Large ? "\n" : " ") + line2;
            view.Text = size == GroupItemSize.Small && small != null ? "" : text;
            view.Image = size == GroupItemSize.Large ? large ?? small : small ?? large;
            view.TextImageRelation = size == GroupItemSize.Large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            view.MinimumSize = size == GroupItemSize.Large ? new Size(48, 66) : Size.Empty;
            view.TextAlign = size == GroupItemSize.Large ? ContentAlignment.BottomCenter : ContentAlignment.MiddleLeft;
            view.ImageAlign = size == GroupItemSize.Large ? ContentAlignment.TopCenter : ContentAlignment.MiddleLeft;
        }
    }

    public class KryptonRibbonGroupClusterButton : KryptonRibbonGroupButton
    {
        public KryptonRibbonGroupClusterButton() { SetSize(GroupItemSize.Small); }
    }

    public class KryptonRibbonGroupCheckBox : KryptonRibbonGroupItem
    {
        readonly CheckBox view = new CheckBox { AutoSize = true, Margin = new Padding(3, 2, 3, 2) };
        public event EventHandler CheckedChanged;
        public KryptonRibbonGroupCheckBox() { view.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e); }
        internal override Control View => view;
        public string TextLine1 { get => view.Text; set => view.Text = value; }
        public bool Checked { get => view.Checked; set => view.Checked = value; }
        public CheckState CheckState { get => view.CheckState; set => view.CheckState = value; }
        public bool Enabled { get => view.Enabled; set => view.Enabled = value; }
    }

    public class KryptonRibbonGroupComboBox : KryptonRibbonGroupItem
    {
        readonly ComboBox view = new ComboBox { Width = 121, Margin = new Padding(3, 2, 3, 2) };
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public KryptonRibbonGroupComboBox()
        {
            view.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            view.SelectedValueChanged += (s, e) => SelectedValueChanged?.Invoke(this, e);
        }
        internal override Control View => view;
        public ComboBox.ObjectCollection Items => view.Items;
        public object DataSource { get => view.DataSource; set => view.DataSource = value; }
        public string DisplayMember { get => view.DisplayMember; set => view.DisplayMember = value; }
        public string ValueMember { get => view.ValueMember; set => view.ValueMember = value; }
        public int SelectedIndex { get => view.SelectedIndex; set => view.SelectedIndex = value; }
        public object SelectedItem { get => view.SelectedItem; set => view.SelectedItem = value; }
        public object SelectedValue { get => view.SelectedValue; set => view.SelectedValue = value; }
        public string Text { get => view.Text; set => view.Text = value; }
        public ComboBoxStyle DropDownStyle { get => view.DropDownStyle; set => view.DropDownStyle = value; }
        public int DropDownWidth { get => view.DropDownWidth; set => view.DropDownWidth = value; }
        public int ItemHeight { get => view.ItemHeight; set => view.ItemHeight = value; }
        public bool FormattingEnabled { get => view.FormattingEnabled; set => view.FormattingEnabled = value; }
        public bool Enabled { get => view.Enabled; set => view.Enabled = value; }
    }

    /// <summary>Button with a colour swatch; a click opens the colour dialog.</summary>
    public class KryptonRibbonGroupColorButton : KryptonRibbonGroupItem
    {
        readonly Button view = new Button { AutoSize = true, FlatStyle = FlatStyle.Flat, TextImageRelation = TextImageRelation.ImageBeforeText, ImageAlign = ContentAlignment.MiddleLeft, Margin = new Padding(1) };
        Color color;
        public event EventHandler<ColorEventArgs> SelectedColorChanged;

        public KryptonRibbonGroupColorButton()
        {
            view.FlatAppearance.BorderSize = 0;
            view.Click += (s, e) =>
            {
                using (ColorDialog dlg = new ColorDialog { Color = color })
                    if (dlg.ShowDialog(view.FindForm()) == DialogResult.OK) SelectedColor = dlg.Color;
            };
        }
        internal override Control View => view;
        public string TextLine1 { get => view.Text; set => view.Text = value; }
        public Rectangle SelectedRectSmall { get; set; }
        public Color SelectedColor
        {
            get => color;
            set
            {
                bool changed = color != value;
                color = value;
                Bitmap swatch = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(swatch)) { g.Clear(value); g.DrawRectangle(Pens.Gray, 0, 0, 15, 15); }
                view.Image = swatch;
                if (changed) SelectedColorChanged?.Invoke(this, new ColorEventArgs(value));
            }
        }
    }

    /// <summary>Hosts any control inside a group.</summary>
    public class KryptonRibbonGroupCustomControl : KryptonRibbonGroupItem
    {
        // A flow panel places the hosted control itself, so its designer Location does not matter.
        readonly FlowLayoutPanel view = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(1) };
        Control control;
        internal override Control View => view;
        public Control CustomControl
        {
            get => control;
            set { view.Controls.Clear(); control = value; if (value != null) view.Controls.Add(value); }
        }
        public void Show() => Visible = true;
        public void Hide() => Visible = false;
    }
}
