// Stand-in for the Krypton UI toolkit (ComponentFactory.Krypton.Toolkit): context menu items.
// They are shown through a WinForms ContextMenuStrip that is built each time a menu opens.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public abstract class KryptonContextMenuItemBase : Component
    {
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        /// <summary>The collection the item was added to; its radio buttons form one group.</summary>
        internal System.Collections.IList Owner;
        internal abstract IEnumerable<ToolStripItem> CreateItems();

        internal static ContextMenuStrip CreateStrip(IEnumerable<KryptonContextMenuItemBase> items)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (KryptonContextMenuItemBase item in items)
                if (item.Visible) strip.Items.AddRange(new List<ToolStripItem>(item.CreateItems()).ToArray());
            return strip;
        }
    }

    public class KryptonContextMenu : Component
    {
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
        public void Show(Control control, Point location) => KryptonContextMenuItemBase.CreateStrip(Items).Show(control, location);
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public event EventHandler Click;
        public string Text { get; set; } = "";
        public string ExtraText { get; set; } = "";
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonCollection<KryptonContextMenuItemBase>();

        public void PerformClick() { if (Enabled) Click?.Invoke(this, EventArgs.Empty); }

        internal override IEnumerable<ToolStripItem> CreateItems()
        {
            ToolStripMenuItem mi = new ToolStripMenuItem(Text, Image) { Enabled = Enabled, Checked = Checked };
            foreach (KryptonContextMenuItemBase sub in Items)
                if (sub.Visible) foreach (ToolStripItem t in sub.CreateItems()) mi.DropDownItems.Add(t);
            if (Items.Count == 0) mi.Click += (s, e) => PerformClick();
            yield return mi;
        }
    }

    public class KryptonContextMenuRadioButton : KryptonContextMenuItemBase
    {
        public event EventHandler Click;
        public string Text { get; set; } = "";
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public bool AutoClose { get; set; } = true;

        public void PerformClick()
        {
            if (!Enabled) return;
            if (Owner != null) foreach (object o in Owner) if (o is KryptonContextMenuRadioButton r) r.Checked = false;
            Checked = true;
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override IEnumerable<ToolStripItem> CreateItems()
        {
            ToolStripMenuItem mi = new ToolStripMenuItem(Text, Image) { Enabled = Enabled, Checked = Checked };
            mi.Click += (s, e) => PerformClick();
            yield return mi;
        }
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public string Text { get; set; } = "";
        public string ExtraText { get; set; } = "";
        internal override IEnumerable<ToolStripItem> CreateItems()
        {
            yield return new ToolStripLabel(Text) { Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        internal override IEnumerable<ToolStripItem> CreateItems() { yield return new ToolStripSeparator(); }
    }

    /// <summary>A block of items shown inline.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
        internal override IEnumerable<ToolStripItem> CreateItems()
        {
            foreach (KryptonContextMenuItemBase item in Items)
                if (item.Visible) foreach (ToolStripItem t in item.CreateItems()) yield return t;
        }
    }
}
