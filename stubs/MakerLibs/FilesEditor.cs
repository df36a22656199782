// Shared part of the stand-ins for the maker's configuration editors (PAT8xx and MMR): a plain editor for
// the meter's configuration files that were copied to local paths. It lists the files, shows each file's
// description in a PropertyGrid and its text in a TextBox (binary files as a read-only hex dump), and
// writes changed text back to the local file on Save.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;

namespace MakerLibs
{
    internal class FilesEditor : UserControl
    {
        class Item
        {
            public FilesStructure File; public string Text; public Encoding Encoding; public bool Binary, Lf, Changed;
            public override string ToString() => File.FileInformation?.Description ?? Path.GetFileName(File.FileInformation?.Path ?? "") ?? "";
        }

        readonly ListBox _list = new ListBox { Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
        readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Top, Height = 160, ToolbarVisible = false, HelpVisible = false, Enabled = false };
        readonly TextBox _text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9f) };
        Item _shown;

        static FilesEditor() => TypeDescriptor.AddAttributes(typeof(FileParameters), new TypeConverterAttribute(typeof(ExpandableObjectConverter)));

        public FilesEditor(IEnumerable<FilesStructure> files, bool showDetails)
        {
            var save = new Button { Dock = DockStyle.Bottom, Text = "Save changes to the files" };
            save.Click += (s, e) => Save();
            _grid.Visible = showDetails;
            var right = new Panel { Dock = DockStyle.Fill };
            right.Controls.Add(_text);
            right.Controls.Add(_grid);
            right.Controls.Add(save);
            Controls.Add(right);
            Controls.Add(_list);
            foreach (var f in files ?? Enumerable.Empty<FilesStructure>()) _list.Items.Add(new Item { File = f });
            _list.SelectedIndexChanged += (s, e) => ShowItem(_list.SelectedItem as Item);
            if (_list.Items.Count > 0) _list.SelectedIndex = 0;
        }

        /// <summary>The file descriptions (destination, overwrite, delete...) can be edited only when this is set.</summary>
        public bool ServiceMode { get => _grid.Enabled; set => _grid.Enabled = value; }

        public List<FilesStructure> Files => _list.Items.Cast<Item>().Select(i => i.File).ToList();

        public static FilesStructure[] FromPaths(string[] paths) => (paths ?? new string[0]).Select(p => new FilesStructure
        {
            Overwrite = true,
            FileInformation = new FileParameters
            {
                Path = p,
                Description = Path.GetFileName(p),
                Type = Enum.TryParse(Path.GetFileNameWithoutExtension(p), true, out FileParameters.FileType t) ? t : default,
            },
        }).ToArray();

        void ShowItem(Item item)
        {
            Keep();
            _shown = item;
            _grid.SelectedObject = item?.File;
            if (item != null && item.Text == null) LoadText(item);
            _text.ReadOnly = item == null || item.Binary;
            _text.Text = item?.Text ?? "";
        }

        void Keep()
        {
            if (_shown == null || _shown.Binary || _text.Text == _shown.Text) return;
            _shown.Text = _text.Text;
            _shown.Changed = true;
        }

        static void LoadText(Item item)
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(item.File.FileInformation.Path);
                item.Binary = Array.IndexOf(bytes, (byte)0) >= 0;
                if (item.Binary)
                {
                    item.Text = "Binary file, " + bytes.Length + " bytes (read only):\r\n" + BitConverter.ToString(bytes, 0, Math.Min(bytes.Length, 4096)).Replace('-', ' ');
                    return;
                }
                using (var r = new StreamReader(new MemoryStream(bytes), new UTF8Encoding(false), true))
                {
                    string text = r.ReadToEnd();
                    item.Encoding = r.CurrentEncoding;
                    item.Lf = !text.Contains("\r\n");
                    item.Text = item.Lf ? text.Replace("\n", "\r\n") : text;
                }
            }
            catch (Exception ex)
            {
                item.Binary = true;
                item.Text = ex.Message;
            }
        }

        /// <summary>Writes every changed text back to its local file.</summary>
        public void Save()
        {
            Keep();
            foreach (Item i in _list.Items)
            {
                if (!i.Changed) continue;
                try
                {
                    File.WriteAllText(i.File.FileInformation.Path, i.Lf ? i.Text.Replace("\r\n", "\n") : i.Text, i.Encoding);
                    i.Changed = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, i + ": " + ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
