using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Reader5.OdczytZMiernika;
using Reader5.PrzegladanieDanych;
using Xunit;
using static Reader5.Tests.MainWindowTests;

namespace Reader5.Tests
{
    /// <summary>
    /// The meter dialog as ReaderForm opens it, against stand-in meter files in a temporary
    /// READER5_METERS_DIR: search, PIN, read into a new .val6, import of a meter file, and the
    /// configuration, update and send pages reached from the dialog's meter list.
    /// </summary>
    public class MeterDialogTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Writes the meter files into a new folder set as READER5_METERS_DIR, runs the job, then removes both.</summary>
        static void WithMeters(Action<string> job, params (string name, string xml)[] meters)
        {
            string dir = Support.TempDir();
            foreach (var m in meters) File.WriteAllText(Path.Combine(dir, m.name), m.xml);
            Environment.SetEnvironmentVariable("READER5_METERS_DIR", dir);
            try { job(dir); }
            finally
            {
                Environment.SetEnvironmentVariable("READER5_METERS_DIR", null);
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        static string Meter(string model, string pin, string body, string serial = "S1") =>
            "<Meter Model=\"" + model + "\" Name=\"" + model + "\" Serial=\"" + serial + "\" Pin=\"" + pin + "\">" + body + "</Meter>";

        /// <summary>
        /// Answers the modal dialogs of a job: the meter dialog gets the script, a PIN dialog the next
        /// PIN (cancelled when none is left), a save dialog the next path; message boxes are closed
        /// (their answer is Yes where they ask).
        /// </summary>
        class Answers
        {
            public Queue<string> Pins = new Queue<string>();
            public Queue<string> SavePaths = new Queue<string>();
            public Action<frmReadFromMeter> Script;
            public List<string> PinsAsked = new List<string>();
            public Exception Error;
            /// <summary>Message boxes that ask are answered No instead of Yes.</summary>
            public bool No;

            public List<string> Seen = new List<string>();

            /// <summary>
            /// Runs an action that may open dialogs and answers them (a timer does not fire again
            /// inside its own tick, so each level of dialogs gets its own).
            /// </summary>
            public void Do(Action action) => Seen.AddRange(Support.WithDialogs(action, Answer));

            /// <summary>Clicks the button that opens the meter dialog and answers what it opens.</summary>
            public void Run(Action click)
            {
                Do(click);
                if (Error != null) throw new Exception("meter dialog script failed", Error);
            }

            /// <summary>Clicks a page button of a listed meter.</summary>
            public void Click(FlowLayoutPanel list, string meterName, string buttonKey, Lang lang)
            {
                Control row = list.Controls.Cast<Control>().Single(r => r.Controls[0].Text.StartsWith(meterName + " "));
                string text = lang.ReadString("frmReadFromMeter", buttonKey, buttonKey);
                Do(() => row.Controls.OfType<KryptonButton>().Single(b => b.Text == text).PerformClick());
            }

            public void Answer(Form f)
            {
                if (f is frmReadFromMeter dialog)
                {
                    try { Script?.Invoke(dialog); }
                    catch (Exception e) { Error = e; }
                    if (!dialog.IsDisposed && dialog.DialogResult == DialogResult.None) dialog.Close();
                }
                else if (f is frmPinCode pin)
                {
                    PinsAsked.Add(f.Text);
                    if (Pins.Count == 0) { f.DialogResult = DialogResult.Cancel; return; }
                    Get<KryptonTextBox>(pin, "textBoxPin").Text = Pins.Dequeue();
                    Get<KryptonButton>(pin, "buttonOK").PerformClick();
                }
                else if (f.GetType().Name == "DialogForm")
                {
                    FileDialog owner = (FileDialog)f.GetType().GetField("owner", Any).GetValue(f);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(owner)).Text = SavePaths.Dequeue();
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(owner)).PerformClick();
                }
                else
                {
                    Button yes = Support.All<Button>(f).FirstOrDefault(b => b.Text.Replace("&", "") == (No ? "No" : "Yes") || b.Text.Replace("&", "") == "OK");
                    if (yes != null) yes.PerformClick(); else f.Close();
                }
            }
        }

        /// <summary>The search page of the dialog: starts the search and waits for the listed meters.</summary>
        static FlowLayoutPanel Search(frmReadFromMeter dialog, int expected)
        {
            Control page = dialog.Controls.Cast<Control>().Single(c => c.Name == "controlSearchMeter");
            Get<KryptonButton>(page, "buttonStartSearch").PerformClick();
            FlowLayoutPanel list = Get<FlowLayoutPanel>(page, "foundListPanel");
            Assert.True(Support.WaitFor(() => Get<KryptonButton>(page, "buttonStartSearch").Enabled && list.Controls.Count >= expected));
            Assert.Equal(expected, list.Controls.Count);
            return list;
        }

        /// <summary>Caption and extra text of each status box on the page.</summary>
        static string Status(Control page) => string.Join("|", Support.All<progressControlClass>(page)
            .Select(p => Get<KryptonLabel>(p, "labelSearching").Values).Select(v => v.Text + "|" + v.ExtraText));

        static T Page<T>(frmReadFromMeter dialog) where T : Control => dialog.Controls.OfType<T>().FirstOrDefault();

        static List<string> GridValues(Control view)
        {
            KryptonTreeView tree = Get<KryptonTreeView>(view, "treeView");
            List<TreeNode> all = new List<TreeNode>();
            void Walk(TreeNodeCollection nodes) { foreach (TreeNode n in nodes) { all.Add(n); Walk(n.Nodes); } }
            Walk(tree.Nodes);
            List<string> values = new List<string>();
            DataGridView grid = Get<KryptonDataGridView>(view, "dataGridView1");
            foreach (TreeNode n in all)
            {
                tree.SelectedNode = n;
                Application.DoEvents();
                values.AddRange(grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString())));
            }
            return values;
        }

        const string Banks = "<Supports>Flash</Supports><Banks><Bank><Cell><R Id=\"Text\">12.5</R></Cell><Cell><R Id=\"Text\">7.25</R></Cell></Bank></Banks>";

        [Fact]
        public void Read_from_meter_searches_by_group_asks_the_pin_saves_the_val6_and_opens_it()
        {
            WithMeters(dir =>
            {
                string saved = Path.Combine(Support.TempDir(), "read.val6");
                Window(form =>
                {
                    ReaderSettings settings = Get<ReaderSettings>(form, "_readerSettings");
                    settings.SearchType = ReaderSettings.DetectionType.Group;
                    settings.SearchGroup = new List<ReaderSettings.MeterGroup> { ReaderSettings.MeterGroup.MRU };
                    Lang lang = Get<Lang>(form, "_lang");
                    Answers answers = new Answers();
                    answers.Pins.Enqueue("1234");
                    answers.SavePaths.Enqueue(saved);
                    answers.Script = dialog => answers.Click(Search(dialog, 1), "MRU_200", "buttonReadData", lang);
                    answers.Run(() => Get<KryptonRibbonGroupButton>(form, "buttonReadFromMeter").PerformClick());
                    Assert.Single(answers.PinsAsked);
                    Assert.True(File.Exists(saved));
                    Control view = View(form);
                    Assert.IsType<dataViewFromMeterControl>(view);
                    Assert.Equal(saved, form.plikDanych.filePath);
                    List<string> values = GridValues(view);
                    Assert.Contains("12.5", values);
                    Assert.Contains("7.25", values);
                });
            }, ("a.xml", Meter("MRU_200", "1234", Banks)), ("b.xml", Meter("PAT806", "", Banks)));
        }

        [Fact]
        public void A_wrong_pin_is_refused_and_the_next_read_asks_again()
        {
            WithMeters(dir =>
            {
                Window(form =>
                {
                    Lang lang = Get<Lang>(form, "_lang");
                    Answers answers = new Answers();
                    answers.Pins.Enqueue("0000");
                    answers.Script = dialog =>
                    {
                        FlowLayoutPanel list = Search(dialog, 1);
                        answers.Click(list, "MRU_200", "buttonReadData", lang);
                        controlReadData page = Page<controlReadData>(dialog);
                        Assert.Contains(lang.ReadString("SendMemoryStructuresControl", "pinInvalidError", "pinInvalidError"), Status(page));
                        Get<KryptonButton>(dialog, "buttonBack").PerformClick();
                        answers.Click(list, "MRU_200", "buttonReadData", lang);
                    };
                    answers.Run(() => Get<KryptonRibbonGroupButton>(form, "buttonReadFromMeter").PerformClick());
                    Assert.Equal(2, answers.PinsAsked.Count);
                    Assert.Null(View(form));
                });
            }, ("a.xml", Meter("MRU_200", "1234", Banks)));
        }
    
        [Fact]
        public void Import_of_a_meter_file_saves_and_opens_the_val6_and_a_bad_file_gives_its_message()
        {
            string dir = Support.TempDir();
            string good = DataFileTests.MeterFile(dir, "memory.pat", "MPI_530", "<Bank><Cell><R Id=\"Text\">12.5</R></Cell><Cell><R Id=\"Text\">7.25</R></Cell></Bank>");
            string bad = Path.Combine(dir, "broken.bin");
            File.WriteAllText(bad, "<Other/>");
            string saved = Path.Combine(dir, "imported.val6");
            Window(form =>
            {
                Lang lang = Get<Lang>(form, "_lang");
                Answers answers = new Answers();
                answers.SavePaths.Enqueue(saved);
                string status = null, unknown = lang.ReadString("ProgressControl", "Unknown_Format", "Unknown_Format");
                answers.Script = dialog => answers.Do(() => Support.WaitFor(() => !dialog.Visible || (status = Status(Page<ProgressControl>(dialog))).Contains(unknown)));
                answers.Run(() => form.OpenFile_Action(good));
                Assert.True(File.Exists(saved));
                Assert.Equal(saved, form.plikDanych.filePath);
                Assert.Contains("7.25", GridValues(View(form)));

                form.CloseFile();
                answers.Run(() => form.OpenFile_Action(bad));
                Assert.Contains(unknown, status);
                Assert.Null(View(form));
            });
        }

        [Fact]
        public void ParseFile_raises_ParseError_for_a_file_it_cannot_read()
        {
            string dir = Support.TempDir();
            string bad = Path.Combine(dir, "broken.xml");
            File.WriteAllText(bad, "not xml at all");
            List<ParseFile.ErrorEnum> errors = new List<ParseFile.ErrorEnum>();
            ParseFile parse = new ParseFile(bad, "en", dir + Path.DirectorySeparatorChar);
            parse.ParseError += errors.Add;
            parse.Val6FilePath += p => Assert.Fail("no .val6 expected");
            parse.StartParse();
            Assert.Equal(ParseFile.ErrorEnum.Unknown_Format, Assert.Single(errors));
        }
    
        static string MeterFileText(string meterXml, string path) =>
            System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(XDocument.Load(meterXml).Root.Element("Files").Elements("File").Single(f => (string)f.Attribute("Path") == path).Value));

        static string Files(params (string type, string path, string text)[] files) => "<Files>" + string.Concat(files.Select(f =>
            "<File Type=\"" + f.type + "\" Path=\"" + f.path + "\">" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(f.text)) + "</File>")) + "</Files>";

        [Fact]
        public void Mmr_configuration_edits_a_file_and_sends_it_back_after_the_overwrite_question()
        {
            WithMeters(dir =>
            {
                Window(form =>
                {
                    Lang lang = Get<Lang>(form, "_lang");
                    Answers answers = new Answers();
                    answers.Pins.Enqueue("1234");
                    answers.Script = dialog =>
                    {
                        answers.Click(Search(dialog, 1), "MMR_540", "buttonConfiguration", lang);
                        Reader5.Konfiguracja.MMRConfigurationControl page = Page<Reader5.Konfiguracja.MMRConfigurationControl>(dialog);
                        Assert.True(Support.WaitFor(() => Support.All<TextBox>(page).Any(t => t.Text.Contains("limit=1"))));
                        TextBox text = Support.All<TextBox>(page).Single(t => t.Text.Contains("limit=1"));
                        text.Text = "limit=2\r\n";
                        Support.All<Button>(page).Single(b => b.Text.StartsWith("Save")).PerformClick();
                        answers.Do(() =>
                        {
                            Get<KryptonButton>(page, "uploadButton").PerformClick();
                            Assert.True(Support.WaitFor(() => !dialog.Visible));
                        });
                    };
                    answers.Run(() => Get<KryptonRibbonGroupButton>(form, "buttonReadFromMeter").PerformClick());
                    // The overwrite question was answered Yes.
                    string question = lang.ReadString("SendMemoryStructuresControl", "overwriteQuestion", "?").Split('{')[0];
                    Assert.Contains(answers.Seen, s => s.Contains(question) && s.Contains("|Yes|No"));
                    Assert.Equal("limit=2\n", MeterFileText(Path.Combine(dir, "mmr.xml"), "settings.cfg"));
                });
            }, ("mmr.xml", Meter("MMR_540", "1234", "<Supports>mt_EM</Supports>" + Files(("Setting", "settings.cfg", "limit=1\n"), ("LoggerSnapshot", "log.bin", "x")))));
        }

        /// <summary>
        /// Opens the page under the button of the one listed meter (PIN 1234, output folder a new
        /// temporary one), waits until it shows what it read, then lets send change and send it
        /// and waits for the dialog to close; returns the texts of the dialogs it opened.
        /// </summary>
        static List<string> OnPage<T>(string meterName, string button, Func<T, bool> shown, Action<T> send) where T : Control
        {
            List<string> seen = null;
            Window(form =>
            {
                Lang lang = Get<Lang>(form, "_lang");
                Get<ReaderSettings>(form, "_readerSettings").DefaultOutputDirectory = Support.TempDir();
                Answers answers = new Answers();
                answers.Pins.Enqueue("1234");
                answers.Script = dialog =>
                {
                    answers.Click(Search(dialog, 1), meterName, button, lang);
                    T page = Page<T>(dialog);
                    Assert.True(Support.WaitFor(() => shown == null || shown(page)), "the page did not show what it read");
                    answers.Do(() =>
                    {
                        send?.Invoke(page);
                        Assert.True(Support.WaitFor(() => !dialog.Visible), "the dialog did not close after sending");
                    });
                };
                answers.Run(() => Get<KryptonRibbonGroupButton>(form, "buttonReadFromMeter").PerformClick());
                seen = answers.Seen;
            });
            return seen;
        }

        static List<string> Setting(string meterXml, string key) =>
            XDocument.Load(meterXml).Root.Element("Settings").Elements("Set").Single(e => (string)e.Attribute("Key") == key).Elements("R").Select(r => r.Value).ToList();

        /// <summary>Edits the text of the file shown in the files editor and saves it.</summary>
        static void EditFile(Control page, string from, string to)
        {
            Support.All<TextBox>(page).Single(t => t.Text.Contains(from)).Text = to;
            Support.All<Button>(page).Single(b => b.Text.StartsWith("Save")).PerformClick();
        }

        [Fact]
        public void Pat806_settings_page_sends_the_changed_printout_header_back()
        {
            WithMeters(dir =>
            {
                OnPage<ControlPat806>("PAT806", "buttonConfiguration", page => Get<KryptonTextBox>(page, "Printer_CompanyName1").Text == "Firma", page =>
                {
                    Get<KryptonTextBox>(page, "Printer_CompanyName1").Text = "Nowa";
                    Get<KryptonButton>(page, "uploadButton").PerformClick();
                });
                string meter = Path.Combine(dir, "pat.xml");
                Assert.Equal(new[] { "Nowa", "Dział", "123", "PL" }, Setting(meter, "Printer"));
                Assert.Equal(new[] { "true", "false", "250", "IEC 60601" }, Setting(meter, "Config"));
            }, ("pat.xml", Meter("PAT806", "1234", "<Settings><Set Key=\"Time\"><R>2024-01-02 00:00:00</R></Set>"
                + "<Set Key=\"Config\"><R Id=\"BARCODE\">true</R><R Id=\"BARCODE_PRINTER\">false</R><R Id=\"Setting_Napięcie\">250</R><R Id=\"Setting_IEC\">IEC 60601</R></Set>"
                + "<Set Key=\"Printer\"><R>Firma</R><R>Dział</R><R>123</R><R>PL</R></Set></Settings>")));
        }

        [Fact]
        public void Pat10_settings_page_sends_the_changed_printer_back()
        {
            WithMeters(dir =>
            {
                OnPage<Reader5.Konfiguracja.PAT10ConfigurationControll>("PATio820", "buttonConfiguration",
                    page => Get<PATConfigurator.PAT10.pat10Configurator>(page, "_pat")?.Settings.meterSetting.uiPrinterSN == "SN1", page =>
                    {
                        Get<PATConfigurator.PAT10.pat10Configurator>(page, "_pat").Settings.meterSetting.uiPrinterSN = "SN2";
                        Get<KryptonButton>(page, "uploadButton").PerformClick();
                    });
                // The flags left unedited go back as the meter sent them.
                Assert.Equal(new[] { "SN2", "True", "False" }, Setting(Path.Combine(dir, "pat10.xml"), "MeterSettings"));
            }, ("pat10.xml", Meter("PATio820", "1234", "<Settings><Set Key=\"MeterSettings\"><R Id=\"SETUP_PRINTER\">SN1</R>"
                + "<R Id=\"SETUP_PRINT_FULL_LIST_OFF\">True</R><R Id=\"SETUP_TYPE_MAINS_IT_ON\">False</R></Set></Settings>")));
        }

        [Fact]
        public void Pat81x_files_page_hands_the_edited_file_to_the_send_page_which_asks_before_overwriting()
        {
            WithMeters(dir =>
            {
                List<string> seen = OnPage<Reader5.Konfiguracja.PAT815SeriesConfigurationControl>("PAT815", "buttonConfiguration",
                    page => Support.All<TextBox>(page).Any(t => t.Text.Contains("limit=1")), page =>
                    {
                        EditFile(page, "limit=1", "limit=2\r\n");
                        // Ctrl+P and the service code open the file's details: overwriting is switched off.
                        typeof(Control).GetMethod("OnKeyDown", Any).Invoke(page.Parent, new object[] { new KeyEventArgs(Keys.Control | Keys.P) });
                        Get<KryptonTextBox>(page, "serviceCodeTextBox").Text = "12344321";
                        Get<KryptonButton>(page, "serviceModeButton").PerformClick();
                        PropertyGrid details = Support.All<PropertyGrid>(page).Single();
                        Assert.True(details.Enabled);
                        ((DaslFetcher.Structures.FilesStructure)details.SelectedObject).Overwrite = false;
                        Get<KryptonButton>(page, "uploadButton").PerformClick();
                    });
                string question = string.Format(Support.English.ReadString("SendMemoryStructuresControl", "overwriteQuestion", ""), "\"Protocol_Processing\"");
                Assert.Contains(seen, s => question.Contains("Protocol_Processing") && s.Contains("|Yes|No|" + question));
                Assert.Equal("limit=2\n", MeterFileText(Path.Combine(dir, "pat815.xml"), "/proc/proto.cfg"));
            }, ("pat815.xml", Meter("PAT815", "1234", "<Supports>PAT81x_FILES</Supports>" + Files(("Protocol_Processing", "/proc/proto.cfg", "limit=1\n"), ("Setting", "/proc/other.cfg", "x")))));
        }

        [Fact]
        public void Pat8xx_linux_files_page_sends_the_edited_file_back()
        {
            WithMeters(dir =>
            {
                OnPage<Reader5.Konfiguracja.PAT8xxLinuxConfigControl>("PAT_850", "buttonConfiguration",
                    page => Support.All<TextBox>(page).Any(t => t.Text.Contains("interval=1")), page =>
                    {
                        EditFile(page, "interval=1", "interval=5\r\n");
                        Get<KryptonButton>(page, "uploadButton").PerformClick();
                    });
                Assert.Equal("interval=5\n", MeterFileText(Path.Combine(dir, "linux.xml"), "LoggerConfiguration.cfg"));
            }, ("linux.xml", Meter("PAT_850", "1234", "<Supports>PAT_Linux_2X_plus</Supports>" + Files(("LoggerConfiguration", "LoggerConfiguration.cfg", "interval=1\n")))));
        }

        [Fact]
        public void Mpi530_page_sends_the_changed_object_names_back()
        {
            WithMeters(dir =>
            {
                OnPage<Reader5.Konfiguracja.controlConfigurationMPI530>("MPI_530", "buttonConfiguration",
                    page => Get<KryptonDataGridView>(page, "dataGridViewObiects").Rows.Cast<DataGridViewRow>().Any(r => "Hall".Equals(r.Cells[0].Value)), page =>
                    {
                        Get<KryptonDataGridView>(page, "dataGridViewObiects")[0, 0].Value = "Lab";
                        Get<KryptonButton>(page, "buttonSend").PerformClick();
                    });
                string meter = Path.Combine(dir, "mpi.xml");
                Assert.Equal(new[] { "Lab", "Office" }, Setting(meter, "OBJECT"));
                Assert.Equal(new[] { "Socket 1" }, Setting(meter, "POINT"));
            }, ("mpi.xml", Meter("MPI_530", "", "<Settings><Set Key=\"OBJECT\"><R>Hall</R><R>Office</R></Set><Set Key=\"POINT\"><R>Socket 1</R></Set></Settings>")));
        }

        [Fact]
        public void Update_page_downloads_the_package_and_sends_its_files_to_the_meter_after_a_first_update_was_declined()
        {
            int port;
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            MemoryStream zip = new MemoryStream();
            using (var archive = new System.IO.Compression.ZipArchive(zip, System.IO.Compression.ZipArchiveMode.Create, true))
            using (StreamWriter w = new StreamWriter(archive.CreateEntry("fw.bin").Open()))
                w.Write("firmware");
            System.Net.HttpListener server = new System.Net.HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            List<string> asked = new List<string>();
            new System.Threading.Thread(() =>
            {
                try
                {
                    while (server.IsListening)
                    {
                        var context = server.GetContext();
                        asked.Add(context.Request.Url.Query);
                        byte[] body = context.Request.QueryString["version"] == "true" ? System.Text.Encoding.UTF8.GetBytes("2.0") : zip.ToArray();
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            Environment.SetEnvironmentVariable("READER5_UPDATE_URL", "http://127.0.0.1:" + port + "/download.php?grupa=PAT_8xx_Software");
            try
            {
                WithMeters(dir =>
                {
                    Window(form =>
                    {
                        Lang lang = Get<Lang>(form, "_lang");
                        Get<ReaderSettings>(form, "_readerSettings").DefaultOutputDirectory = Support.TempDir();
                        Answers answers = new Answers();
                        answers.Pins.Enqueue("1234");
                        answers.Pins.Enqueue("1234");
                        answers.Script = dialog =>
                        {
                            FlowLayoutPanel list = Search(dialog, 2);
                            // The meter's software is newer than the server's: the question is answered No, back to the list.
                            answers.No = true;
                            answers.Click(list, "Newer", "buttonUpdate", lang);
                            answers.Do(() => Assert.True(Support.WaitFor(() => Page<Reader5.SendStructure.UpdateMeterControl>(dialog) == null), "the declined update did not go back"));
                            answers.No = false;
                            answers.Click(list, "PAT_850", "buttonUpdate", lang);
                            answers.Do(() => Assert.True(Support.WaitFor(() => !dialog.Visible), "the dialog did not close after sending"));
                        };
                        answers.Run(() => Get<KryptonRibbonGroupButton>(form, "buttonReadFromMeter").PerformClick());
                    });
                    Assert.Equal(new[] { "?grupa=PAT_8xx_Software&version=true", "?grupa=PAT_8xx_Software&version=true", "?grupa=PAT_8xx_Software" }, asked);
                    Assert.Equal("firmware", MeterFileText(Path.Combine(dir, "upd.xml"), "/update\\fw.bin"));
                }, ("upd.xml", Meter("PAT_850", "1234", "<Supports>ConfigOfFiles</Supports>" + Files(("UPTR", "/update", ""))).Replace("<Meter ", "<Meter Software=\"1.0\" ")),
                   ("newer.xml", Meter("PAT_850", "1234", "<Supports>ConfigOfFiles</Supports>" + Files(("UPTR", "/update", "")), "S2").Replace("Name=\"PAT_850\"", "Name=\"Newer\" Software=\"3.0\"")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("READER5_UPDATE_URL", null);
                server.Close();
            }
        }
    }
}
