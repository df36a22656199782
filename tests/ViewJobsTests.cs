using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ClosedXML.Excel;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Reader5.DostawcaDanych;
using Reader5.PrzegladanieDanych;
using Reader5.PrzegladanieDanych.LOGGER;
using Reader5.Wydruki;
using Xunit;
using ZedGraph;
using static Reader5.Tests.MainWindowTests;

namespace Reader5.Tests
{
    /// <summary>
    /// Export, print and charts of the data shown in the main window (issue 7), started from the
    /// ribbon and menu as the user does.
    /// </summary>
    public class ViewJobsTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

        /// <summary>Selects a row and clicks its first visible cell as the user does.</summary>
        static void Click(DataGridView grid, int row)
        {
            grid.ClearSelection();
            int col = grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
            grid.CurrentCell = grid.Rows[row].Cells[col];
            grid.Rows[row].Selected = true;
            typeof(DataGridView).GetMethod("OnCellMouseClick", Any)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        }

        /// <summary>Answers a save dialog with the given path.</summary>
        static void SaveAs(Form f, string path)
        {
            Support.All<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Support.All<Button>(f).First(b => b.Text == "Save").PerformClick();
        }

        static List<string> SavingTo(string path, Action action) =>
            Support.WithDialogs(action, f => { if (f.Text == "Save As") SaveAs(f, path); else f.Close(); });

        static Control Show(ReaderForm form, string file, string node)
        {
            form.OpenFile_Action(file);
            Control view = View(form);
            KryptonTreeView tree = Get<KryptonTreeView>(view, "treeView");
            tree.SelectedNode = tree.Nodes.Find(node, true).Single();
            Application.DoEvents();
            // The client view loads its first test by itself; the meter view needs a click in the grid.
            if (view is dataViewFromMeterControl && Get<KryptonDataGridView>(view, "dataGridView1").Rows.Count > 0)
                Click(Get<KryptonDataGridView>(view, "dataGridView1"), 0);
            return view;
        }

        static string Mmr() => DataFileTests.MakeDb(Support.TempDir(), "a.mmr", "mmr.sql");
        static string Val6(string extraSql = "") => DataFileTests.MakeDb(Support.TempDir(), "a.val6", "val6.sql", extraSql);
        static KryptonRibbonGroupButton Button(ReaderForm form, string name) => Get<KryptonRibbonGroupButton>(form, name);

        static List<string> VisibleHeaders(DataGridView grid) =>
            grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToList();

        [Fact]
        public void Text_export_from_ribbon_and_menu_writes_path_and_translated_table()
        {
            string dir = Support.TempDir();
            Window(form =>
            {
                Control view = Show(form, Mmr(), "4");
                Lang lang = Get<Lang>(form, "_lang");
                string ribbon = Path.Combine(dir, "ribbon.txt"), menu = Path.Combine(dir, "menu.txt");
                List<string> seen = SavingTo(ribbon, () => Button(form, "buttonTxt").PerformClick());
                Assert.Contains(seen, s => s.Contains(lang.ReadString("frmExport", "saveEndOK", "?").Replace("%1%", ribbon)));
                SavingTo(menu, () => Get<KryptonContextMenuItem>(form, "menuExportToTxt").PerformClick());

                string[] lines = File.ReadAllLines(ribbon);
                Assert.Equal(Get<KryptonTreeView>(view, "treeView").SelectedNode.FullPath, lines[0]);
                Assert.Equal("----------------------------------", lines[1]);
                List<string> headers = VisibleHeaders(Get<KryptonDataGridView>(view, "dataGridView1"));
                Assert.Equal(lang.ReadString("MMRColumnName", "RER_R", "RER_R"), headers[0]);
                Assert.Equal(string.Join("\t", headers), lines[3]);
                Assert.Equal("12.1 mΩ", lines[4].Split('\t')[0]);
                Assert.Equal("12.3 mΩ", lines[5].Split('\t')[0]);
                Assert.Equal(File.ReadAllText(ribbon), File.ReadAllText(menu));

                // A .val6 logger node writes its header settings as key=value lines.
                Show(form, Val6(), "1");
                string val6 = Path.Combine(dir, "val6.txt");
                SavingTo(val6, () => Button(form, "buttonTxt").PerformClick());
                Assert.Equal(new[] { "Interval=1 s", "Network=3-phase", "" }, File.ReadAllLines(val6).Skip(2).Take(3));
            });
        }

        [Fact]
        public void Excel_export_of_meter_view_from_ribbon_and_menu_and_of_client_view()
        {
            string dir = Support.TempDir();
            string client = DataFileTests.MakeDb(dir, "a.client", "client.sql");
            Window(form =>
            {
                Control view = Show(form, Mmr(), "4");
                Lang lang = Get<Lang>(form, "_lang");
                List<string> headers = VisibleHeaders(Get<KryptonDataGridView>(view, "dataGridView1"));
                string ribbon = Path.Combine(dir, "ribbon.xlsx"), menu = Path.Combine(dir, "menu.xlsx");
                SavingTo(ribbon, () => Button(form, "buttonExcel").PerformClick());
                SavingTo(menu, () => Get<KryptonContextMenuItem>(form, "menuExportToExcel").PerformClick());
                foreach (string file in new[] { ribbon, menu })
                    using (XLWorkbook book = new XLWorkbook(file))
                    {
                        IXLWorksheet sheet = book.Worksheets.First();
                        Assert.Equal(Get<KryptonTreeView>(view, "treeView").SelectedNode.FullPath, sheet.Cell(1, 1).GetString());
                        Assert.Equal(headers, Enumerable.Range(1, headers.Count).Select(c => sheet.Cell(3, c).GetString()).ToList());
                        Assert.Equal("12.1 mΩ", sheet.Cell(4, 1).GetString());
                        Assert.Equal("12.3 mΩ", sheet.Cell(5, 1).GetString());
                        Assert.Equal(5d, sheet.Cell(4, headers.IndexOf(lang.ReadString("MMRColumnName", "Interval", "?")) + 1).GetDouble());
                    }

                Control clientView = Show(form, client, "3");
                string clientFile = Path.Combine(dir, "client.xlsx");
                SavingTo(clientFile, () => Button(form, "buttonExcel").PerformClick());
                using (XLWorkbook book = new XLWorkbook(clientFile))
                {
                    IXLWorksheet sheet = book.Worksheets.First();
                    List<string> row1 = sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                    List<string> row2 = sheet.Row(2).Cells(1, row1.Count).Select(c => c.GetString()).ToList();
                    Assert.Equal(new[] { "Path", "ValueRPE", "ValueRISO" }.Select(k => lang.ReadString("PAT815Tests", k, "?")), row1.Skip(row1.Count - 3));
                    Assert.Contains(Get<KryptonTreeView>(clientView, "treeView").SelectedNode.FullPath, row2);
                    Assert.Contains(row2, s => s.Contains("0.05 Ω"));
                    Assert.Contains(row2, s => s.Contains("500 V"));
                }
            });
        }

        /// <summary>PDFs the PDF printer (cups-pdf) has written so far.</summary>
        internal static string[] PrintedPdfs() =>
            new[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), "/var/spool/cups-pdf/ANONYMOUS" }
                .Where(Directory.Exists).SelectMany(d => Directory.GetFiles(d, "*.pdf")).ToArray();

        /// <summary>
        /// Answers the title dialog, then in the preview (once its pages are rendered) runs inPreview
        /// and closes it. The preview is handled after the dialog timer's tick, so the dialogs it
        /// opens itself are answered too. Returns the page count shown and the first page's image.
        /// </summary>
        internal static (int pages, Bitmap page, List<string> seen) Preview(Action action, Action<BraroRa.Wydruki.frmPrintPrewiew> inPreview = null, Action<Form> other = null)
        {
            int pages = -1;
            Bitmap page = null;
            Exception failure = null;
            List<string> seen = Support.WithDialogs(action, f =>
            {
                if (f is frmPrintTitle)
                    Get<KryptonButton>(f, "buttonPrint").PerformClick();
                else if (f is BraroRa.Wydruki.frmPrintPrewiew preview)
                    f.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            PrintPreviewControl control = Get<PrintPreviewControl>(f, "printPreviewControl1");
                            Assert.True(Support.WaitFor(() => int.TryParse(Get<KryptonLabel>(f, "label2").Text.Trim('/'), out pages)), "the preview rendered no pages");
                            var infos = (System.Drawing.Printing.PreviewPageInfo[])typeof(PrintPreviewControl).GetFields(Any).First(x => x.FieldType == typeof(System.Drawing.Printing.PreviewPageInfo[])).GetValue(control);
                            page = new Bitmap(infos[0].Image);
                            inPreview?.Invoke(preview);
                        }
                        catch (Exception e) { failure = e; }
                        f.Close();
                    }));
                else if (other != null) other(f);
                else f.Close();
            });
            if (failure != null) throw new Exception("in the preview: " + string.Join(" / ", seen), failure);
            return (pages, page, seen);
        }

        /// <summary>
        /// Waits for the PDF printed since before and checks its first page against the preview's:
        /// it holds each word of texts, and each of its words (pdftotext -bbox, in points) lies where
        /// the preview page, in hundredths of an inch, has ink. Returns the PDF.
        /// </summary>
        internal static string PrintedAsPreviewed(string[] before, Bitmap preview, params string[] texts)
        {
            Assert.True(System.Threading.SpinWait.SpinUntil(() => PrintedPdfs().Except(before).Any(), 60000), "no PDF printed");
            string pdf = PrintedPdfs().Except(before).Single();
            Assert.True(System.Threading.SpinWait.SpinUntil(() => File.ReadAllText(pdf, System.Text.Encoding.GetEncoding(28591)).Contains("%%EOF"), 10000));
            var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-bbox -f 1 -l 1 \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            var words = System.Text.RegularExpressions.Regex.Matches(pdftotext.StandardOutput.ReadToEnd(), "<word xMin=\"(.+?)\" yMin=\"(.+?)\" xMax=\"(.+?)\" yMax=\"(.+?)\">(.*?)</word>")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => (text: System.Net.WebUtility.HtmlDecode(m.Groups[5].Value),
                    box: Rectangle.FromLTRB(At(m, 1), At(m, 2), At(m, 3), At(m, 4)))).ToList();
            foreach (string text in texts.SelectMany(t => t.Split(' ')))
                Assert.True(words.Any(w => w.text.Contains(text)), "\"" + text + "\" not printed");
            foreach (var w in words.Where(w => new Rectangle(Point.Empty, preview.Size).Contains(w.box)))
                Assert.True(Enumerable.Range(w.box.X, w.box.Width).Any(x => Enumerable.Range(w.box.Y, w.box.Height).Any(y => preview.GetPixel(x, y).GetBrightness() < 0.9f)),
                    "\"" + w.text + "\" printed at " + w.box + " where the preview has nothing");
            return pdf;
        }

        static int At(System.Text.RegularExpressions.Match m, int i) => (int)(double.Parse(m.Groups[i].Value, System.Globalization.CultureInfo.InvariantCulture) * 100 / 72);

        /// <summary>Answers the print dialog with the printer it offers and returns that printer's name.</summary>
        internal static string PrintWith(Form dialog)
        {
            string printer = Support.All<ComboBox>(dialog).FirstOrDefault()?.Text;
            Button ok = Support.All<Button>(dialog).FirstOrDefault(x => x.Text == "OK");
            if (ok != null) ok.PerformClick(); else dialog.Close();
            return printer;
        }

        internal static bool Blank(Bitmap b)
        {
            for (int x = 0; x < b.Width; x += 2)
                for (int y = 0; y < b.Height; y += 2)
                    if (b.GetPixel(x, y).GetBrightness() < 0.5f) return false;
            return true;
        }

        [Fact]
        public void Print_previews_the_pages_zooms_and_turns_them_then_prints_to_the_printer()
        {
            // Enough logger rows for several pages.
            string mmr = DataFileTests.MakeDb(Support.TempDir(), "a.mmr", "mmr.sql",
                "WITH RECURSIVE n(i) AS (SELECT 3 UNION ALL SELECT i + 1 FROM n WHERE i < 200) INSERT INTO REGISTRATION_RESULTS SELECT i, 4, '12.2 mΩ', '0' FROM n;");
            string client = DataFileTests.MakeDb(Support.TempDir(), "a.client", "client.sql");
            string[] before = PrintedPdfs();
            int pages = 0;
            Bitmap firstPage = null;
            string title = null;
            Window(form =>
            {
                Show(form, mmr, "4");
                double zoomed = 0, unzoomed = 0;
                int next = -1, previous = -1;
                string printer = null;
                var meter = Preview(() => Button(form, "buttonPrint").PerformClick(), f =>
                {
                    PrintPreviewControl control = Get<PrintPreviewControl>(f, "printPreviewControl1");
                    Get<KryptonRibbonGroupButton>(f, "buttonZoom100").PerformClick();
                    Get<KryptonRibbonGroupButton>(f, "buttonZoomIn").PerformClick();
                    zoomed = control.Zoom;
                    Get<KryptonRibbonGroupButton>(f, "buttonZoomOut").PerformClick();
                    Get<KryptonRibbonGroupButton>(f, "buttonZoomOut").PerformClick();
                    unzoomed = control.Zoom;
                    Get<KryptonRibbonGroupButton>(f, "buttonGoToNext").PerformClick();
                    next = control.StartPage;
                    Get<KryptonRibbonGroupButton>(f, "buttonGoToPrevious").PerformClick();
                    previous = control.StartPage;
                    Get<KryptonRibbonGroupButton>(f, "buttonPrint").PerformClick();
                }, d => printer = PrintWith(d));
                title = Get<Lang>(form, "_lang").ReadString("frmPrintTitle", "defaultTitle", "defaultTitle");
                Assert.Contains(meter.seen, s => s.Contains(title));
                pages = meter.pages;
                firstPage = meter.page;
                Assert.True(pages > 1, pages + " pages");
                Assert.False(Blank(meter.page));
                Assert.True(zoomed > 1 && unzoomed < 1, zoomed + " then " + unzoomed);
                Assert.Equal(new[] { 1, 0 }, new[] { next, previous });
                Assert.Equal("PDF", printer);

                Show(form, client, "3");
                var fromClient = Preview(() => ((dataViewFromClientControl)View(form)).PrintSelectData());
                Assert.Equal(1, fromClient.pages);
                Assert.False(Blank(fromClient.page));
            });
            // The printer got the whole document: a PDF of the previewed pages, the first one with
            // the title, the logger's bar and its first rows' values where the preview has them.
            string pdf = PrintedAsPreviewed(before, firstPage, title, "Logger 1", "12.1 mΩ", "12.3 mΩ");
            Assert.Equal(pages, System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(pdf, System.Text.Encoding.GetEncoding(28591)), @"/Type\s*/Page\b(?!s)").Count);
            // The header with the title stands on the first page only.
            var secondPage = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-f 2 -l 2 \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.DoesNotContain(title, secondPage.StandardOutput.ReadToEnd());
        }

        /// <summary>What the chart window showed: the points of each curve by label.</summary>
        class Chart
        {
            internal string Title;
            internal Dictionary<string, double[][]> Curves = new Dictionary<string, double[][]>();
        }

        static Chart Read(Form f)
        {
            ZedGraphControl zed = Get<ZedGraphControl>(f, "zedGraphControl1");
            Chart c = new Chart { Title = f.Text };
            foreach (CurveItem curve in zed.GraphPane.CurveList)
                c.Curves[curve.Label.Text] = new[] { Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].X).ToArray(), Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].Y).ToArray() };
            return c;
        }

        /// <summary>
        /// Runs the action and reads each chart window it opens. In the first one inChart runs
        /// once the window is up; a save dialog it opens is answered with savePath.
        /// </summary>
        static List<Chart> Charts(Action action, Action<frmChart> inChart = null, string savePath = null, Action<Form> other = null)
        {
            List<Chart> charts = new List<Chart>();
            Exception failure = null;
            List<string> seen = Support.WithDialogs(action, f =>
            {
                if (f.Text == "Save As")
                    SaveAs(f, savePath);
                else if (f is frmChart chart)
                {
                    Support.WaitFor(() => Get<ZedGraphControl>(f, "zedGraphControl1").GraphPane.CurveList.Count > 0, 3000);
                    charts.Add(Read(f));
                    Action<frmChart> job = inChart;
                    inChart = null;
                    if (job == null) f.Close();
                    else f.BeginInvoke((Action)(() => { try { job(chart); } catch (Exception e) { failure = e; } f.Close(); }));
                }
                else if (other != null) other(f);
                else f.Close();
            });
            if (failure != null) throw new Exception("in the chart window", failure);
            Assert.True(charts.Count > 0, "no chart opened: " + string.Join(" / ", seen));
            return charts;
        }

        [Fact]
        public void Mmr_logger_plot_shows_the_file_values_and_the_chart_window_saves_copies_and_restores_zoom()
        {
            string png = Path.Combine(Support.TempDir(), "chart.png");
            Window(form =>
            {
                Show(form, Mmr(), "4");
                ZedGraphControl zed = null;
                double zoomedMax = 0, restoredMax = 0;
                Chart chart = Charts(() => Button(form, "buttonPlot").PerformClick(), f =>
                {
                    zed = Get<ZedGraphControl>(f, "zedGraphControl1");
                    Get<KryptonRibbonGroupButton>(f, "buttonSave").PerformClick();
                    Get<KryptonRibbonGroupButton>(f, "copyToClipboard").PerformClick();
                    zed.ZoomPane(zed.GraphPane, 0.25, new PointF(zed.GraphPane.Chart.Rect.Left + 1, zed.GraphPane.Chart.Rect.Top + 1), false);
                    zoomedMax = zed.GraphPane.XAxis.Scale.Max;
                    Get<KryptonRibbonGroupButton>(f, "buttonAutoZoomCenter").PerformClick();
                    restoredMax = zed.GraphPane.XAxis.Scale.Max;
                }, png).Single();
                double[][] r = chart.Curves.Values.Single();
                Assert.Equal(new[] { 0.0121, 0.0123 }, r[1].Select(v => Math.Round(v, 6)));
                Assert.True(zoomedMax < restoredMax, zoomedMax + " after zooming in, " + restoredMax + " after restoring");
            });
            byte[] bytes = File.ReadAllBytes(png);
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, bytes.Take(4).ToArray());
        }

        [Fact]
        public void Mic_insulation_plot_scales_by_unit_prefix_and_series_toggle_off_and_on()
        {
            Window(form =>
            {
                Show(form, Val6(), "2");
                int onlyOne = 0, both = 0;
                Chart chart = Charts(() => Button(form, "buttonPlot").PerformClick(), f =>
                {
                    KryptonRibbonGroupLines gallery = Get<KryptonRibbonGroupLines>(f, "groupChartElementsGallery");
                    KryptonRibbonGroupButton first = gallery.Items.OfType<KryptonRibbonGroupButton>().First();
                    first.PerformClick();
                    onlyOne = Get<ZedGraphControl>(f, "zedGraphControl1").GraphPane.CurveList.Count;
                    first.PerformClick();
                    both = Get<ZedGraphControl>(f, "zedGraphControl1").GraphPane.CurveList.Count;
                }).Single();
                double[][] riso = chart.Curves.Single(c => c.Key.StartsWith("Riso")).Value;
                Assert.Equal(new double[] { 0, 1, 2 }, riso[0]);
                Assert.Equal(new double[] { 5, 2, 3000 }, riso[1]);
                Assert.Equal(new double[] { 1, 2, 3 }, chart.Curves.Single(c => c.Key.StartsWith("I")).Value[1].Select(v => Math.Round(v, 6)).ToArray());
                Assert.Equal(1, onlyOne);
                Assert.Equal(2, both);
            });
        }

        [Fact]
        public void Characteristic_irradiance_mic15k1_and_logger_plots_show_the_file_values_and_the_chart_prints()
        {
            string file = Val6(
                "INSERT INTO Nodes VALUES(3,NULL,2,'Piccolo','P','','','','S3','Piccolo','Inne','2024-01-01 10:00:00','MEM_PIC'),(4,NULL,2,'Cobra','C','','','','S4','Cobra','TimeSeries','2024-01-01 10:00:00','MEM_IRM')," +
                " (5,NULL,2,'MIC-15k1','K','','','','S5','MIC_15k1','Inne','2024-01-01 10:00:00','MEM_M15'),(6,NULL,3,'Logger','L','','','','S6','MPI_530','LoggerZSamplem','2024-01-01 10:00:00','MEM_LOG');" +
                "INSERT INTO Columns(COL_Table,COL_Function,COL_Name) VALUES('MEM_PIC','RISOCHAR','MIE_RISOCHAR_RISO_t1'),('MEM_PIC','RISOCHAR','MIE_RISOCHAR_IL_t1'),('MEM_PIC','RISOCHAR','MIE_RISOCHAR_TIME_t1')," +
                " ('MEM_PIC','RISOCHAR','MIE_RISOCHAR_RISO_t2'),('MEM_PIC','RISOCHAR','MIE_RISOCHAR_IL_t2'),('MEM_PIC','RISOCHAR','MIE_RISOCHAR_TIME_t2'),('MEM_IRM','IRM','MIE_IRM_MEASUREMENT_RECORDING_NUMBER'),('MEM_IRM','IRM','MIE_IRM_IRRADIANCE')," +
                " ('MEM_IRM','IRM','MIE_IRM_TEMP_PV'),('MEM_IRM','IRM','MIE_IRM_ALTITUDE_ANGLE'),('MEM_IRM','IRM','MIE_IRM_AZIMUTH'),('MEM_IRM','IRM','MIE_IRM_TIME'),('MEM_IRM','IRM','MIE_IRM_TEMP_AMBIENT')," +
                " ('MEM_M15','RISO','MIE_RISO_RISO'),('MEM_LOG','LOGGER','MIE_ShowAlways_TimeSample'),('MEM_LOG','LOGGER','MIE_LOGGER_U');" +
                "CREATE TABLE MEM_PIC(METk_1_ID INTEGER PRIMARY KEY, TRE_ID INTEGER, MIE_Lp INTEGER, MIE_Function TEXT, MIE_RISOCHAR_RISO_t1 TEXT, MIE_RISOCHAR_IL_t1 TEXT, MIE_RISOCHAR_TIME_t1 TEXT, MIE_RISOCHAR_RISO_t2 TEXT, MIE_RISOCHAR_IL_t2 TEXT, MIE_RISOCHAR_TIME_t2 TEXT);" +
                "INSERT INTO MEM_PIC VALUES(30,3,1,'RISOCHAR','1.5 MΩ','2 mA','15 s','2.5 MΩ','1 mA','30 s');" +
                "CREATE TABLE MEM_IRM(METk_1_ID INTEGER PRIMARY KEY, TRE_ID INTEGER, MIE_Lp INTEGER, MIE_Cell INTEGER, MIE_Function TEXT, MIE_IRM_MEASUREMENT_RECORDING_NUMBER TEXT, MIE_IRM_IRRADIANCE TEXT, MIE_IRM_TEMP_PV TEXT, MIE_IRM_ALTITUDE_ANGLE TEXT, MIE_IRM_AZIMUTH TEXT, MIE_IRM_TIME TEXT, MIE_IRM_TEMP_AMBIENT TEXT);" +
                "INSERT INTO MEM_IRM VALUES(40,4,1,1,'IRM','1','850 W/m²','45.5 °C','30 °','180 °','2024-01-01 10:00:00','20 °C'),(41,4,2,2,'IRM','1','900 W/m²','47 °C','31 °','181 °','2024-01-01 10:01:00','21 °C'),(42,4,3,3,'IRM','2','1 W/m²','1 °C','1 °','1 °','2024-01-02 10:00:00','1 °C');" +
                "CREATE TABLE MEM_M15(METk_1_ID INTEGER PRIMARY KEY, TRE_ID INTEGER, MIE_Lp INTEGER, MIE_Function TEXT, MIE_RISO_RISO TEXT, MIE_LOGGER_CURRENT TEXT, MIE_LOGGER_VOLTAGE TEXT, MIE_LOGGER_TIME_SAMPLING TEXT, MIE_LOGGER_TIME_BEFORE_DIS TEXT, MIE_LOGGER_TIME_AFTER_DIS TEXT);" +
                "INSERT INTO MEM_M15 VALUES(50,5,1,'RISO','500 MΩ','0.000001;0.000002;0.000004','500;1000;1000','0.5','0.5','1');" +
                "CREATE TABLE MEM_LOG(METk_1_ID INTEGER PRIMARY KEY, TRE_ID INTEGER, MIE_Lp INTEGER, MIE_Function TEXT, MIE_ShowAlways_TimeSample TEXT, MIE_LOGGER_U TEXT);" +
                "INSERT INTO MEM_LOG VALUES(60,6,1,'LOGGER','2024-01-01 10:00:00','230.5 V'),(61,6,2,'LOGGER','2024-01-01 10:00:01','229 V');");
            Window(form =>
            {
                Chart Plot(string node, Action<frmChart> inChart = null, Action<Form> other = null)
                {
                    Show(form, file, node);
                    return Charts(() => Button(form, "buttonPlot").PerformClick(), inChart, null, other).Single();
                }
                double[] Y(Chart c, string label) => c.Curves.Single(x => x.Key.StartsWith(label)).Value[1].Select(v => Math.Round(v, 9)).ToArray();

                // Piccolo insulation characteristic: Riso and I over the sample times; the chart prints.
                Bitmap page = null;
                string printer = null;
                Chart pic = Plot("3", f =>
                {
                    Get<KryptonRibbonGroupButton>(f, "buttonPrint").PerformClick();
                    PrintPreviewDialog preview = Application.OpenForms.OfType<PrintPreviewDialog>().Single();
                    PrintPreviewControl control = Support.All<PrintPreviewControl>(preview).Single();
                    System.Drawing.Printing.PreviewPageInfo[] infos = null;
                    Assert.True(Support.WaitFor(() => (infos = (System.Drawing.Printing.PreviewPageInfo[])typeof(PrintPreviewControl).GetFields(Any).First(x => x.FieldType == typeof(System.Drawing.Printing.PreviewPageInfo[])).GetValue(control)) != null), "the preview rendered no page");
                    page = new Bitmap(infos[0].Image);
                    Assert.Equal("PDF", preview.Document.PrinterSettings.PrinterName);
                    preview.Close();
                }, d => printer = PrintWith(d));
                Assert.Equal(new double[] { 15, 30 }, pic.Curves.Single(x => x.Key.StartsWith("Riso")).Value[0]);
                Assert.Equal(new[] { 1.5e6, 2.5e6 }, Y(pic, "Riso"));
                Assert.Equal(new[] { 0.002, 0.001 }, Y(pic, "I"));
                Assert.Equal("PDF", printer);
                Assert.False(Blank(page));

                // Cobra irradiance: the rows of the current row's recording over their times.
                Chart irm = Plot("4");
                Assert.Equal(new[] { new DateTime(2024, 1, 1, 10, 0, 0).ToOADate(), new DateTime(2024, 1, 1, 10, 1, 0).ToOADate() }, irm.Curves.First().Value[0]);
                Assert.Equal(new double[] { 850, 900 }, irm.Curves.First().Value[1]);

                // MIC-15k1: Riso = U / I of the logged samples, over the sampling period, with the discharge markers.
                Chart mic = Plot("5");
                Assert.Equal(new[] { 0, 0.5, 1 }, mic.Curves.Single(x => x.Key.StartsWith("Riso")).Value[0]);
                Assert.Equal(new double[] { 500, 500, 250 }, Y(mic, "Riso[M"));
                Assert.Equal(new double[] { 1, 2, 4 }, Y(mic, "I[µ"));
                Lang lang = Get<Lang>(form, "_lang");
                Assert.Equal(new[] { 0.5, 0.5 }, mic.Curves[lang.ReadString("frmChart", "beforeDis", "beforeDis")][0]);
                Assert.Equal(new[] { 1.0, 1.0 }, mic.Curves[lang.ReadString("frmChart", "afterDis", "afterDis")][0]);

                // Logger memory: the checked value columns over the time column.
                Chart log = Plot("6");
                double[][] u = log.Curves.Single(x => x.Key.Contains("LOGGER_U")).Value;
                Assert.Equal(new[] { new ZedGraph.XDate(2024, 1, 1, 10, 0, 0).XLDate, new ZedGraph.XDate(2024, 1, 1, 10, 0, 1).XLDate }, u[0]);
                Assert.Equal(new[] { 230.5, 229 }, u[1]);
            });
        }

        [Fact]
        public void Oscillogram_and_harmonics_of_an_mpi530_record_show_the_file_series()
        {
            Window(form =>
            {
                Show(form, Val6(), "1");
                Chart osc = Charts(() => Button(form, "buttonOscilogram").PerformClick()).Single();
                Assert.Equal(new double[] { 230, 115, 0, -115 }, osc.Curves.Single(c => c.Key.StartsWith("U")).Value[1]);
                Assert.Equal(new double[] { 1.5, 0.5, -0.5, -1.5 }, osc.Curves.Single(c => c.Key.StartsWith("I")).Value[1]);

                Chart harm = Charts(() => Button(form, "buttonHarmonicChart").PerformClick()).Single();
                Assert.Equal(new[] { 229.5, 1.25, 3.5 }, harm.Curves.Single(c => c.Key.StartsWith("U")).Value[1].Take(3));
                Assert.Equal(new[] { 4.5, 0.75 }, harm.Curves.Single(c => c.Key.StartsWith("I")).Value[1].Take(2));
            });
        }

        [Fact]
        public void Client_view_shows_the_pictures_of_a_test()
        {
            byte[] png;
            using (Bitmap bmp = new Bitmap(4, 3))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                png = ms.ToArray();
            }
            string file = DataFileTests.MakeDb(Support.TempDir(), "a.client", "client.sql",
                "INSERT INTO Tests VALUES(2,3,'2024-01-02 10:00:00',1,'JK','ValueRPE','second test');" +
                "CREATE TABLE Pictures(PICk_1_ID INTEGER PRIMARY KEY, TES_ID INTEGER, PIC_Name TEXT, PIC_Data BLOB); INSERT INTO Pictures VALUES(1,2,'front',X'" + BitConverter.ToString(png).Replace("-", "") + "'),(2,2,'back',X'" + BitConverter.ToString(png).Replace("-", "") + "');");
            Window(form =>
            {
                Control view = Show(form, file, "3");
                KryptonButton pictures = Get<KryptonButton>(view, "buttonImages");
                Assert.False(pictures.Visible);
                DataGridView tests = Get<KryptonDataGridView>(view, "dataGridViewTests");
                // The list is wide enough to show each of its columns as wide as its longest value.
                foreach (DataGridViewColumn c in tests.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible))
                {
                    Rectangle r = tests.GetColumnDisplayRectangle(c.Index, false);
                    Assert.True(Math.Min(r.Right, tests.ClientSize.Width) - r.X >= Longest(tests, c), c.Name + " " + r + " in " + tests.ClientSize);
                }
                tests.CurrentCell = tests.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Assert.True(pictures.Visible);
                List<Size> shown = null;
                Support.WithDialogs(() => pictures.PerformClick(), f =>
                {
                    shown = Support.All<PictureBox>(f).Select(p => p.Image.Size).ToList();
                    f.Close();
                });
                Assert.Equal(new[] { new Size(4, 3), new Size(4, 3) }, shown);
            });
        }

        [Fact]
        public void Esonel_result_blocks_show_and_their_plot_comes_from_the_plot_store()
        {
            string dir = Support.TempDir();
            string Esonel(string name, string function, string device, params string[] plotsAndJson) => DataFileTests.MakeEsonel(dir, name,
                "UPDATE results SET measures_json = replace(measures_json, '\"Metadata\":\"Riso\",', '\"Metadata\":\"" + function + "\",\"TextStates\":[{\"Name\":\"DeviceName\",\"Text\":\"" + device + "\"}],');", plotsAndJson);
            string Points(params double[] v) => string.Join(",", v.Select(x => "{\"originalValue\":" + x.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"originalUnitPrefix\":\"PFX\",\"flawedResult\":\"No\"}"));
            string file = Esonel("a", "Riso", "MIC-10k1", "TimeProgress,RisoOnePair,RisoU,RisoI",
                "[{\"resultName\":\"TimeProgress\",\"unit\":\"s\",\"measureValues\":[" + Points(0, 15, 30).Replace("PFX", "") + "]}," +
                "{\"resultName\":\"RisoOnePair\",\"unit\":\"Ohm\",\"measureValues\":[" + Points(1.5, 2.5, 3.5).Replace("PFX", "giga") + "]}]");
            // An I-V curve of that meter family, in the newer plot format: its first two series share one unit.
            string Measure(string name, string unit, params int[] v) => "{\"name\":\"" + name + "\",\"unit\":\"" + unit + "\",\"valueFormatterInfo\":{\"styleThresholdList\":[]},\"flawedValues\":[" + string.Join(",", v.Select(x => "{\"value\":" + x + "}")) + "]}";
            string Plot(string x, string y, params int[] v) => "{\"dbVersion\":\"2\",\"measurementData\":[{\"Submeasure\":[" + Measure(x, "Volt", 0, 10, 20) + "]},{\"Submeasure\":[" + Measure(y, "Ampere", v) + "]}]}";
            string shared = Esonel("b", "IvCurve", "MIC_10k1", "U,PowerP,Isc,I", Plot("U", "Isc", 100, 200, 500), "USTC,PowerSTC,IscSTC,ISTC", Plot("USTC", "IscSTC", -50, 0, 50));
            Window(form =>
            {
                PictureBox PlotIcon(string esonel)
                {
                    var block = Support.All<Reader5.PrzegladanieDanych.Tests.EsonelMeasure>(Show(form, esonel, "3")).Single();
                    return Support.All<PictureBox>(block).Single(p => p != Get<PictureBox>(block, "pictureBox1"));
                }
                void ClickPlot(PictureBox plot) => typeof(Control).GetMethod("OnClick", Any).Invoke(plot, new object[] { EventArgs.Empty });
                PictureBox icon = PlotIcon(file);
                Chart chart = Charts(() => ClickPlot(icon)).Single();
                double[][] riso = chart.Curves.Values.Single();
                Assert.Equal(new double[] { 0, 15, 30 }, riso[0]);
                Assert.Equal(new[] { 1.5e9, 2.5e9, 3.5e9 }, riso[1]);

                // Both Y axes get one scale that holds both series.
                icon = PlotIcon(shared);
                double[] scales = null;
                Charts(() => ClickPlot(icon), f =>
                {
                    GraphPane pane = Get<ZedGraphControl>(f, "zedGraphControl1").GraphPane;
                    scales = new[] { pane.YAxis.Scale.Min, pane.YAxis.Scale.Max, pane.Y2Axis.Scale.Min, pane.Y2Axis.Scale.Max };
                });
                Assert.Equal(new[] { -55.0, 550, -55, 550 }, scales.Select(v => Math.Round(v, 6)));
            });
        }

        /// <summary>A language with the keys the header rules must produce.</summary>
        static Lang WithColumnNames(params (string key, string text)[] names)
        {
            XmlDocument doc = Zasoby.loadXML("Reader5.Lang.lang_en.xml");
            XmlElement section = doc.CreateElement("columnName");
            foreach (var (key, text) in names)
            {
                XmlElement e = doc.CreateElement(key);
                e.SetAttribute("Text", text);
                section.AppendChild(e);
            }
            doc.DocumentElement.AppendChild(section);
            return new Lang(doc);
        }

        [Fact]
        public void Column_headers_are_translated_by_their_key_rule()
        {
            Window(form =>
            {
                typeof(ReaderForm).GetField("_lang", Any).SetValue(form, WithColumnNames(("riso", "Insulation"), ("il__plus_", "Leakage"), ("riso_tmeas", "Duration")));
                Control view = Show(form, Val6(), "2");
                DataGridView grid = Get<KryptonDataGridView>(view, "dataGridView1");
                Assert.Equal("Insulation", grid.Columns["MIE_RISO_RISO"].HeaderText);
                Assert.Equal("Leakage", grid.Columns["MIE_OSCYLO_IL"].HeaderText);
                Assert.Equal("Duration", grid.Columns["MIE_RISO_TMEAS"].HeaderText);
            });
        }

        [Fact]
        public void Unit_prefix_scaling_and_verdict_texts_of_the_meter_view()
        {
            Window(form =>
            {
                Control view = Show(form, Mmr(), "4");
                // The prefix nearest to none wins; the first sample does not count below 1000.
                string Range(params double[] v)
                {
                    object[] args = { v, "I[A]", null };
                    double[] r = (double[])view.GetType().GetMethod("RangePlotMIC", Any).Invoke(view, args);
                    return string.Join(" ", r.Select(x => Math.Round(x, 6).ToString(System.Globalization.CultureInfo.InvariantCulture))) + " " + args[2];
                }
                Assert.Equal("500 2 0.003 I[mA]", Range(0.5, 0.002, 3e-6));
                Assert.Equal("0 2 4 I[nA]", Range(0, 2e-9, 4e-9));
                Assert.Equal("0.5 700 I[A]", Range(0.5, 700));
                Assert.Equal("2 3 I[kA]", Range(2000, 3000, double.NaN));
                Assert.ThrowsAny<Exception>(() => Range(1, double.NaN, 2));

                string Verdict(int value, bool evaluate) => (string)view.GetType().GetMethod("ParsingValue", Any).Invoke(view, new object[] { value, evaluate });
                Assert.Equal(new[] { "BAD", "---", "GOOD", "---", "NO", "YES" },
                    new[] { Verdict(-1, true), Verdict(0, true), Verdict(1, true), Verdict(7, true), Verdict(0, false), Verdict(3, false) });
            });
        }

        [Fact]
        public void Val5_oscillogram_and_harmonic_readers_follow_the_requested_columns()
        {
            DataMeterVAL6Class reader = new DataMeterVAL6Class(Val6(), Support.English);
            Assert.True(reader.Open(false));
            List<double[]> osc = reader.getOscylogramData("MEM_OSCILLOGRAM", 1, new List<string> { "MIE_HideAlways_IOSC", "MIE_NoSuchColumn", "MIE_HideAlways_UOSC" });
            Assert.Equal(new double[] { 1.5, 0.5, -0.5, -1.5 }, osc[0]);
            Assert.Empty(osc[1]);
            Assert.Equal(new double[] { 230, 115, 0, -115 }, osc[2]);
            Assert.Null(reader.getOscylogramData("MEM_OSCILLOGRAM", 99, new List<string> { "MIE_HideAlways_UOSC" }));

            List<double[]> harm = reader.getHarmonicData("MEM_OSCILLOGRAM,MEM_UHARM", 1, "MIE_ShowAlways_TIME_SAMPLE",
                new List<string[]> { new[] { "MIE_LOGGERUHARM_UHARM2", "MIE_LOGGERUHARM_UHARM40", "MIE_LOGGERUHARM_UHARM1" }, new[] { "MIE_LOGGERIHARM_IHARM1" } }, out string time);
            Assert.Equal(new[] { 1.25, double.NaN, 229.5 }, harm[0]);
            Assert.Null(harm[1]);
            Assert.Equal("2024-01-01 10:00:00", time);
            reader.Close();
        }
    }
}
