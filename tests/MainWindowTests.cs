using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Reader5.PrzegladanieDanych;
using Xunit;

namespace Reader5.Tests
{
    /// <summary>
    /// The main window as Main starts it (standalone), driven through its ribbon and menu items.
    /// </summary>
    public class MainWindowTests
    {
        internal static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        internal static void Window(Action<ReaderForm> job)
        {
            Support.Ui(() =>
            {
                ReaderForm form = new ReaderForm(null, null, "", null, new ReaderSettings(), "");
                form.Show();
                Application.DoEvents();
                try { job(form); }
                finally { form.Close(); form.Dispose(); }
            });
        }

        internal static Control View(ReaderForm form) => Get<Panel>(form, "kontener").Controls.Cast<Control>().SingleOrDefault();

        internal static List<string> TreeTexts(Control view)
        {
            List<string> texts = new List<string>();
            void Walk(TreeNodeCollection nodes) { foreach (TreeNode n in nodes) { texts.Add(n.Text); Walk(n.Nodes); } }
            Walk(Get<KryptonTreeView>(view, "treeView").Nodes);
            return texts;
        }

        /// <summary>Width of the column's longest value as the grid's font draws it.</summary>
        internal static int Longest(DataGridView grid, DataGridViewColumn c) =>
            grid.Rows.Cast<DataGridViewRow>().Max(r => TextRenderer.MeasureText(Convert.ToString(r.Cells[c.Index].FormattedValue), grid.Font).Width);

        [Fact]
        public void Each_file_type_opens_in_its_view_with_its_tree()
        {
            string dir = Support.TempDir();
            var files = new List<(string file, Type view, string node)>
            {
                (DataFileTests.MakeDb(dir, "a.client", "client.sql"), typeof(dataViewFromClientControl), "Client A"),
                (DataFileTests.MakeDb(dir, "b.client", "mmr.sql", "CREATE TABLE Setting(SET_Key TEXT, SET_Value TEXT); INSERT INTO Setting VALUES('FileModel','MMR');"), typeof(dataViewFromMeterControl), "Joint 1"),
                (DataFileTests.MakeDb(dir, "c.client", "mpi540.sql"), typeof(dataViewFromMeterControl), "Socket 1"),
                (DataFileTests.MakeDb(dir, "d.mmr", "mmr.sql"), typeof(dataViewFromMeterControl), "Logger 1"),
                (DataFileTests.MakeEsonel(dir), typeof(dataViewFromClientControl), "Point 1"),
                (DataFileTests.MakeDb(dir, "e.val6", "val6.sql"), typeof(dataViewFromMeterControl), "MIC-10k1"),
            };
            Window(form =>
            {
                foreach (var f in files)
                {
                    form.OpenFile_Action(f.file);
                    Control view = View(form);
                    Assert.IsType(f.view, view);
                    Assert.Contains(TreeTexts(view), t => t.Contains(f.node));
                }
            });
        }

        [Fact]
        public void Unknown_and_damaged_files_give_their_messages_and_open_nothing()
        {
            string dir = Support.TempDir();
            string unknown = Path.Combine(dir, "notes.abc");
            File.WriteAllText(unknown, "x");
            string damaged = Path.Combine(dir, "broken.client");
            File.WriteAllBytes(damaged, Enumerable.Repeat((byte)0x33, 4096).ToArray());
            Window(form =>
            {
                Lang lang = Get<Lang>(form, "_lang");
                List<string> seen = Support.WithDialogs(() => form.OpenFile_Action(unknown));
                Assert.Contains(seen, s => s.Contains(lang.ReadString("ReaderForm", "notSupportedFileType", "?").Replace("%1%", ".abc")));
                seen = Support.WithDialogs(() => form.OpenFile_Action(damaged));
                Assert.Contains(seen, s => s.Contains(lang.ReadString("ReaderForm", "fileIsDamage", "?").Replace("%1%", damaged)));
                Assert.Null(View(form));
            });
        }

        [Fact]
        public void Gallery_shows_the_node_functions_and_show_all_loads_every_function()
        {
            string file = DataFileTests.MakeDb(Support.TempDir(), "a.mmr", "mmr.sql");
            Window(form =>
            {
                form.OpenFile_Action(file);
                Control view = View(form);
                KryptonTreeView tree = Get<KryptonTreeView>(view, "treeView");
                TreeNode logger = tree.Nodes.Find("4", true).Single();
                tree.SelectedNode = logger;
                Application.DoEvents();
                TableLayoutPanel gallery = Get<TableLayoutPanel>(form, "panelGallery");
                FunctionButton first = gallery.Controls.OfType<FunctionButton>().Single();
                Assert.Equal("LOGGER", first.Tag);
                Assert.True(first.Checked);
                // The button shows its whole name inside the gallery, so a user can see and click it.
                Assert.True(first.Width >= TextRenderer.MeasureText(first.Text, first.Font).Width && first.Height > 0, first.Bounds.ToString());
                Assert.True(gallery.ClientRectangle.Contains(first.Bounds), gallery.ClientRectangle + " " + first.Bounds);
                DataGridView grid = Get<KryptonDataGridView>(view, "dataGridView1");
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // Each shown column is as wide as its longest value.
                foreach (DataGridViewColumn c in grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible))
                    Assert.True(c.Width >= Longest(grid, c), c.Name + " " + c.Width);

                KryptonRibbonGroupButton showAll = Get<KryptonRibbonGroupButton>(form, "buttonShowAllFunction");
                showAll.PerformClick();
                Assert.True(showAll.Checked);
                Assert.False(first.Enabled);
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            });
        }

        [Fact]
        public void Recent_files_reopen_and_a_deleted_one_gives_its_message_then_close_empties_the_window()
        {
            string dir = Support.TempDir();
            string file = DataFileTests.MakeDb(dir, "recent.mmr", "mmr.sql");
            string gone = DataFileTests.MakeDb(dir, "gone.mmr", "mmr.sql");
            Window(form =>
            {
                form.OpenFile_Action(gone);
                form.OpenFile_Action(file);
                KryptonRibbon ribbon = Get<KryptonRibbon>(form, "kryptonRibbon1");
                KryptonRibbonRecentDoc[] docs = ribbon.RibbonAppButton.AppButtonRecentDocs.Cast<KryptonRibbonRecentDoc>().ToArray();
                Assert.Equal(file, docs[0].Text);
                Assert.Equal(gone, docs[1].Text);

                Get<KryptonRibbonGroupButton>(form, "buttonClose").PerformClick();
                Assert.Null(View(form));
                Assert.Null(form.plikDanych);

                docs[0].PerformClick();
                Assert.IsType<dataViewFromMeterControl>(View(form));
                Assert.Equal(file, form.plikDanych.filePath);

                File.Delete(gone);
                Lang lang = Get<Lang>(form, "_lang");
                List<string> seen = Support.WithDialogs(() => docs[1].PerformClick());
                Assert.Contains(seen, s => s.Contains(lang.ReadString("ReaderForm", "fileNotExist", "?").Replace("%1%", gone)));
            });
        }

        [Fact]
        public void Language_switch_reopens_the_file_in_the_new_language_and_is_kept()
        {
            string file = DataFileTests.MakeDb(Support.TempDir(), "a.mmr", "mmr.sql");
            new ClassSetting().AddValue("currentLanguage", "en", true);
            Window(form =>
            {
                form.OpenFile_Action(file);
                KryptonContextMenuItem menuLanguage = Get<KryptonContextMenuItem>(form, "menuLanguage");
                KryptonContextMenuRadioButton polish = menuLanguage.Items.OfType<KryptonContextMenuRadioButton>().Single(i => (string)i.Tag == "Reader5.Lang.lang_pl.xml");
                Control before = View(form);
                polish.PerformClick();
                Assert.Equal(new[] { "Reader5.Lang.lang_pl.xml" }, menuLanguage.Items.OfType<KryptonContextMenuRadioButton>().Where(i => i.Checked).Select(i => (string)i.Tag));
                Assert.Equal("pl", Get<Lang>(form, "_lang").WczytajJezyk());
                Assert.NotSame(before, View(form));
                Assert.Equal(file, form.plikDanych.filePath);
                Lang pl = new Lang(Zasoby.loadXML("Reader5.Lang.lang_pl.xml"));
                Assert.Equal(pl.ReadString("ReaderForm", "buttonOpen", "?"), Get<KryptonRibbonGroupButton>(form, "buttonOpen").TextLine1);
                Assert.Equal("pl", new ClassSetting().GetValue("currentLanguage", ""));
            });
            new ClassSetting().AddValue("currentLanguage", "en", true);
        }

        [Fact]
        public void About_opens_its_window_update_offers_only_a_newer_version_and_exit_closes_the_main_window()
        {
            string feed = Path.Combine(Support.TempDir(), "feed.txt");
            Window(form =>
            {
                Get<KryptonContextMenuItem>(form, "MenuAbout").PerformClick();
                Form about = Application.OpenForms.OfType<AboutForm>().Single();
                Assert.Contains(typeof(ReaderForm).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, string.Join(" ", Support.AllTexts(about)));
                about.Close();
                Environment.SetEnvironmentVariable("READER5_UPDATE_FEED", feed);
                try
                {
                    File.WriteAllText(feed, "<version>9.2.0</version>");
                    Assert.Contains(Support.WithDialogs(() => Get<KryptonContextMenuItem>(form, "menuUpdate").PerformClick()), s => s.Contains("\nA newer version is available."));
                    File.WriteAllText(feed, "0.9");
                    Assert.Contains(Support.WithDialogs(() => Get<KryptonContextMenuItem>(form, "menuUpdate").PerformClick()), s => s.Contains("No newer version is available."));
                }
                finally { Environment.SetEnvironmentVariable("READER5_UPDATE_FEED", null); }
                bool closed = false;
                form.FormClosed += (s, e) => closed = true;
                ButtonSpecAppMenu exit = Get<ButtonSpecAppMenu>(form, "buttonMenuCloseApplication");
                Assert.Equal(Get<Lang>(form, "_lang").ReadString("ReaderForm", "buttonMenuCloseApplication", "?"), exit.Text);
                exit.PerformClick();
                Assert.True(closed);
            });
        }
    }
}
