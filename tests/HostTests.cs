using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.DataProviders;
using Reader5.PrzegladanieDanych;
using Reader5.SendStructure;
using Xunit;
using static Reader5.Tests.MainWindowTests;

namespace Reader5.Tests
{
    /// <summary>
    /// Hosted use: ReaderForm owned by a host window (as examples/ExampleHost joins it), SenderForm
    /// and the tree-map print.
    /// </summary>
    public class HostTests
    {
        /// <summary>Runs the job on a ReaderForm owned by a host window, with the host's handlers subscribed first.</summary>
        static void Hosted(Action<ReaderForm> subscribe, Action<ReaderForm> job, ReaderForm.CallbackDelegate pin = null)
        {
            Support.Ui(() =>
            {
                KryptonManager manager = new KryptonManager();
                KryptonForm owner = new KryptonForm { Text = "Host" };
                owner.Show();
                ReaderForm rf = new ReaderForm(owner, manager, "en", pin ?? (s => ""), new ReaderSettings(), "");
                subscribe?.Invoke(rf);
                rf.Show();
                Application.DoEvents();
                try { job(rf); }
                finally { rf.Close(); rf.Dispose(); owner.Close(); owner.Dispose(); }
            });
        }

        static KryptonRibbonGroupButton Button(ReaderForm rf, string name) => Get<KryptonRibbonGroupButton>(rf, name);

        static T Find<T>(Control c, string name) where T : Control => Support.All<T>(c).First(x => x.Name == name);

        static string Meter(string dir, string model, string pin, string supports)
        {
            string path = Path.Combine(dir, model + ".xml");
            File.WriteAllText(path, "<Meter Model=\"" + model + "\" Name=\"" + model + "\" Serial=\"SN-" + model + "\" Pin=\"" + pin + "\"><Supports>" + supports
                + "</Supports><Banks><Bank><Cell><R Id=\"Text\">12.5</R></Cell><Cell><R Id=\"Text\">7.25</R></Cell></Bank></Banks></Meter>");
            return path;
        }

        [Fact]
        public void Hosted_window_shows_protocol_and_send_groups_and_shrinks_to_a_strip_and_back()
        {
            string file = DataFileTests.MakeDb(Support.TempDir(), "a.mmr", "mmr.sql");
            Hosted(null, rf =>
            {
                rf.OpenFile_Action(file);
                Assert.True(Button(rf, "buttonExportToProtocol").Visible);
                Assert.True(Get<KryptonRibbonGroup>(rf, "groupSendData").Visible);
                Assert.True(Get<KryptonRibbonGroup>(rf, "groupSendFaza").Visible);
                ButtonSpecAny minimise = Get<ButtonSpecAny>(rf, "buttonMinimise");
                Assert.True(minimise.Visible);
                rf.WindowState = FormWindowState.Normal;
                rf.Bounds = new Rectangle(100, 100, 1000, 600);
                minimise.PerformClick();
                Assert.Equal(new[] { 750, 350 }, new[] { rf.Left, rf.Width });
                Assert.True(rf.Height < 600);
                minimise.PerformClick();
                Assert.Equal(new[] { 100, 1000, 600 }, new[] { rf.Left, rf.Width, rf.Height });
            });
            Window(form =>
            {
                form.OpenFile_Action(file);
                Assert.False(Button(form, "buttonExportToProtocol").Visible);
                Assert.False(Get<KryptonRibbonGroup>(form, "groupSendData").Visible);
                Assert.False(Get<KryptonRibbonGroup>(form, "groupSendFaza").Visible);
                Assert.False(Get<ButtonSpecAny>(form, "buttonMinimise").Visible);
            });
        }

        [Fact]
        public void Export_to_protocol_hands_the_picked_clients_to_the_host_from_both_views()
        {
            string dir = Support.TempDir();
            var files = new[] { (DataFileTests.MakeEsonel(dir), "Client A"), (DataFileTests.MakeDb(dir, "b.client", "mpi540.sql"), "Client") };
            List<EventArgDaneZmiernika> got = new List<EventArgDaneZmiernika>();
            Hosted(rf => rf.buildProtocol += e => got.Add(e), rf =>
            {
                foreach (var (file, client) in files)
                {
                    got.Clear();
                    rf.OpenFile_Action(file);
                    KryptonRibbonGroupButton export = Button(rf, "buttonExportToProtocol");
                    Assert.True(export.Enabled);
                    List<string> seen = Support.WithDialogs(() => export.PerformClick(), f =>
                    {
                        CheckedListBox list = Get<CheckedListBox>(f, "checkedListKlient");
                        list.SetItemChecked(0, true);
                        Get<KryptonButton>(f, "buttonOK").PerformClick();
                    });
                    Assert.Single(seen);
                    EventArgDaneZmiernika e = Assert.Single(got);
                    Assert.Equal(DataTypeEvenArgDaneZMiernika.klient, e.typDanych);
                    Assert.StartsWith(client, Assert.Single(e.dane)["Name"]);
                    Assert.IsType<TreeNode>(((List<TreeNode>)e.extendDane).Single());
                }
            });
        }

        [Fact]
        public void Send_buttons_follow_the_host_answers_and_deliver_the_selected_rows()
        {
            string dir = Support.TempDir();
            // One RISO result: an insulation function takes the phase checks too.
            string mpi = DataFileTests.MakeDb(dir, "m.client", "mpi540.sql", "DELETE FROM MeasurementValue; UPDATE Measurement SET typeMeasurement='RISO'; INSERT INTO MeasurementValue VALUES(1,'R.formattedWithUnit','500 MΩ');");
            string esonel = DataFileTests.MakeEsonel(dir);
            bool allow = true;
            var got = new List<(string, EventArgDaneZmiernika)>();
            Hosted(rf =>
            {
                rf.CzyMoznaWyslacDane += () => allow;
                rf.CzyMoznaWyslacDaneFazowe += (out int perPhase, out int threePhase, out bool autoIso) => { perPhase = 1; threePhase = 3; autoIso = false; };
                rf.DodajPomiarClick += e => got.Add(("append", e));
                rf.WstawPomiarClick += e => got.Add(("insert", e));
                rf.NadpiszPomiarClick += e => got.Add(("overwrite", e));
                rf.CellCopyClick += e => got.Add(("cells", e));
                rf.Faza1PomiarClick += e => got.Add(("L1", e));
                rf.Faza2PomiarClick += e => got.Add(("L2", e));
                rf.Faza3PomiarClick += e => got.Add(("L3", e));
                rf.Pomiar3FazowyClick += e => got.Add(("3F", e));
            }, rf =>
            {
                rf.OpenFile_Action(mpi);
                Control view = View(rf);
                KryptonTreeView tree = Get<KryptonTreeView>(view, "treeView");
                tree.SelectedNode = tree.Nodes.Find("3", true).Single();
                Application.DoEvents();
                // A result cell is selected (under Mono the view selects none itself after a load)
                // and the host asks for the buttons to be updated.
                DataGridView grid = Get<KryptonDataGridView>(view, "dataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible && c.Value?.ToString() == "500 MΩ");
                rf.UpdateCanSendData();
                foreach (string name in new[] { "buttonSendToEnd", "buttonSendAsInsert", "buttonSendOverride", "buttonSendCell" })
                {
                    Assert.True(Button(rf, name).Enabled, name);
                    Button(rf, name).PerformClick();
                }
                Assert.Equal(new[] { "append", "insert", "overwrite", "cells" }, got.Select(g => g.Item1));
                foreach (var (_, e) in got)
                {
                    Assert.Equal("RISO;", e.functionOnTest);
                    Assert.Contains(e.dane.Single().Values, v => v == "500 MΩ");
                }

                allow = false;
                rf.UpdateCanSendData();
                Assert.False(Button(rf, "buttonSendToEnd").Enabled);
                Assert.False(Button(rf, "buttonSendCell").Enabled);

                got.Clear();
                allow = true;
                rf.OpenFile_Action(esonel);
                view = View(rf);
                tree = Get<KryptonTreeView>(view, "treeView");
                tree.SelectedNode = tree.Nodes.Find("3", true).Single();
                grid = Get<KryptonDataGridView>(view, "dataGridViewTests");
                grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                rf.UpdateCanSendData();
                foreach (string name in new[] { "buttonF1", "buttonF2", "buttonF3" })
                {
                    Assert.True(Button(rf, name).Enabled, name);
                    Button(rf, name).PerformClick();
                }
                Assert.Equal(new[] { "L1", "L2", "L3" }, got.Select(g => g.Item1));
                Assert.All(got, g => Assert.Equal("RISO", g.Item2.dane.Single()["MIE_Function"]));
            });
        }

        [Fact]
        public void Reading_a_meter_in_hosted_mode_takes_the_pin_from_the_host()
        {
            string meters = Support.TempDir();
            Meter(meters, "PAT806", "4321", "Flash");
            string saved = Path.Combine(Support.TempDir(), "read.val6");
            List<string> asked = new List<string>();
            Environment.SetEnvironmentVariable(Fetcher.MetersDirVariable, meters);
            try
            {
                Hosted(null, rf =>
                {
                    Lang lang = Get<Lang>(rf, "_lang");
                    Timer steps = null;
                    Support.WithDialogs(() =>
                    {
                        rf.BeginInvoke(new MethodInvoker(() => Button(rf, "buttonReadFromMeter").PerformClick()));
                        Assert.True(Support.WaitFor(() => rf.plikDanych != null, 60000));
                    }, f =>
                    {
                        if (f is OdczytZMiernika.frmReadFromMeter)
                        {
                            Find<KryptonButton>(f, "buttonStartSearch").PerformClick();
                            // The read runs from a timer of its own, so the save dialog it ends with
                            // is answered by WithDialogs (whose timer does not fire inside its own tick).
                            steps = new Timer { Interval = 100 };
                            steps.Tick += (s, e) =>
                            {
                                KryptonButton read = Support.All<KryptonButton>(f).FirstOrDefault(b => b.Text == lang.ReadString("frmReadFromMeter", "buttonReadData", "buttonReadData"));
                                if (read == null) return;
                                steps.Stop();
                                read.PerformClick();
                            };
                            steps.Start();
                        }
                        else
                        {
                            Support.All<ComboBox>(f).First(c => c.Text.StartsWith("PAT806_")).Text = saved;
                            Support.All<Button>(f).First(b => b.Text.Contains("Save")).PerformClick();
                        }
                    });
                    steps?.Dispose();
                    Assert.Equal(saved, rf.plikDanych.filePath);
                }, serial => { asked.Add(serial); return "4321"; });
            }
            finally { Environment.SetEnvironmentVariable(Fetcher.MetersDirVariable, null); }
            Assert.Equal(new[] { "SN-PAT806" }, asked);
        }

        [Fact]
        public void Tree_map_print_asks_for_the_printer_previews_the_client_tree_and_prints_it()
        {
            Klient klient = new Klient("1", "Tree client", "Client", "Main St 1", "Town", "00-001");
            StructureElement building = new StructureElement(null, "B1", "Building", "Building", "BLD") { children = new List<StructureElement>() };
            foreach (string room in new[] { "R1", "R2" })
                building.children.Add(new StructureElement(building, room, "Room " + room, "Room " + room, room) { children = new List<StructureElement>() });
            klient.elementy.Add(building);
            List<string> asked = new List<string>();
            string printer = null;
            string[] before = ViewJobsTests.PrintedPdfs();
            Bitmap page = null;
            Support.Ui(() =>
            {
                KryptonManager manager = new KryptonManager();
                KryptonForm owner = new KryptonForm { Text = "Host" };
                owner.Show();
                try
                {
                    var shown = ViewJobsTests.Preview(() => Reader5.Wydruki.classTreeMapPrinter.Print(owner, klient, key => { asked.Add(key); return new List<string> { key + " point" }; }, "en", manager),
                        f => Get<KryptonRibbonGroupButton>(f, "buttonPrint").PerformClick(), d => printer = ViewJobsTests.PrintWith(d));
                    Assert.Equal(1, shown.pages);
                    Assert.False(ViewJobsTests.Blank(shown.page));
                    page = shown.page;
                }
                finally { owner.Close(); owner.Dispose(); }
            });
            Assert.Equal("PDF", printer);
            Assert.Contains("R2", asked);
            // Printed from the preview: the map's client, boxes and point counts where the preview has them.
            ViewJobsTests.PrintedAsPreviewed(before, page, klient.Name, "Building", "Room R1", "Room R2", "x 1");
        }

        /// <summary>The meter file's element once the stand-in has saved it, else null.</summary>
        static XElement Sent(string meter, string element)
        {
            // Shared read, so the stand-in can still save the file meanwhile.
            try { using (FileStream f = new FileStream(meter, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) return XDocument.Load(f).Root.Element(element); }
            catch (System.Xml.XmlException) { return null; }
            catch (IOException) { return null; }
        }

        static void SendWith(SenderForm sender, string meterName)
        {
            sender.Show();
            Application.DoEvents();
            Control search = Support.All<Control>(sender).First(c => c.Name == "controlSearchMeter");
            Get<KryptonButton>(search, "buttonStartSearch").PerformClick();
            FlowLayoutPanel found = Get<FlowLayoutPanel>(search, "foundListPanel");
            Assert.True(Support.WaitFor(() => found.Controls.OfType<KryptonCheckButton>().Any(b => b.Text == meterName)));
            found.Controls.OfType<KryptonCheckButton>().First(b => b.Text == meterName).Checked = true;
            Application.DoEvents();
        }

        [Fact]
        public void Sender_sends_files_and_a_client_tree_to_meters()
        {
            string meters = Support.TempDir();
            string pat = Meter(meters, "PAT806", "1111", "File_Flasher");
            string nm = Meter(meters, "NM_2024", "", "Sysidx");
            string file = Path.Combine(Support.TempDir(), "job.txt");
            File.WriteAllText(file, "hello meter");
            List<string> asked = new List<string>();
            Environment.SetEnvironmentVariable(Fetcher.MetersDirVariable, meters);
            try
            {
                Support.Ui(() =>
                {
                    KryptonManager manager = new KryptonManager();
                    SenderForm files = new SenderForm(manager, "en", new Dictionary<string, string> { { file, "Job file" } }, new ReaderSettings())
                    { GetPinDelegate = s => { asked.Add(s); return "1111"; } };
                    SendWith(files, "PAT806");
                    Get<KryptonButton>(Support.All<Control>(files).First(c => c.Name == "controlSearchMeter"), "sendButton").PerformClick();
                    Assert.True(Support.WaitFor(() => Sent(pat, "Files") != null));
                    XElement sent = Sent(pat, "Files").Element("File");
                    Assert.Equal("job.txt", (string)sent.Attribute("Path"));
                    Assert.Equal("hello meter", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(sent.Value)));
                    files.Close();

                    Klient klient = new Klient("1", "Tree client", "Client", "Main St 1", "Town", "00-001");
                    StructureElement building = new StructureElement(null, "B1", "Building", "Building", "BLD") { children = new List<StructureElement>() };
                    building.children.Add(new StructureElement(building, "R1", "Room 1", "Room 1", "R1") { children = new List<StructureElement>() });
                    klient.elementy.Add(building);
                    SenderForm tree = new SenderForm(manager, "en", klient, key => new List<string> { key + " point" }, new ReaderSettings());
                    SendWith(tree, "NM_2024");
                    Assert.True(Support.WaitFor(() => Support.All<controlSelecClientItem>(tree).Any()));
                    Get<KryptonButton>(Support.All<controlSelecClientItem>(tree).Single(), "sendButton").PerformClick();
                    Assert.True(Support.WaitFor(() => Sent(nm, "Tree") != null));
                    string done = Support.English.ReadStringFromValue("controlSendClientItem", "sendEndOK", "Text", "sendEndOK");
                    KryptonLabel state = Get<KryptonLabel>(Support.All<OdczytZMiernika.progressControlClass>(tree).Single(), "labelSearching");
                    Assert.True(Support.WaitFor(() => state.Values.ExtraText == done));
                    tree.Close();
                });
            }
            finally { Environment.SetEnvironmentVariable(Fetcher.MetersDirVariable, null); }
            Assert.Equal(new[] { "SN-PAT806" }, asked);
            List<XElement> nodes = Sent(nm, "Tree").Elements("Node").ToList();
            Assert.Equal(new[] { "Tree_cli", "Building", "Room 1" }, nodes.Select(n => (string)n.Attribute("Name")));
            Assert.Equal(new[] { "0", "1", "2" }, nodes.Select(n => (string)n.Attribute("IDparent")));
            Assert.Equal("R1 point", (string)nodes[2].Element("D"));
        }
    }
}
