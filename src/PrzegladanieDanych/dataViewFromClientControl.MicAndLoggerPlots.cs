/*
 * Adds charting, status-text translation, an image viewer and row-selection handling to the data
 * view control. All of it works from the row currently selected in dataGridViewTests. The MIC
 * oscillogram path fetches series from _owner.plikDanych and passes each Y series through
 * RangePlotMIC, which rescales the values in place and puts an SI prefix into the axis title
 * before frmChart draws them. The RISOCHAR path instead parses up to 40 measurement triples
 * straight from the grid cells, and the logger path hands the checked columns to frmChart.
 * LoadLANGTranslation fills the lang* fields that ParsingText later returns, so it has to run
 * before any status text is translated.
 */
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Structures.Base;
using Reader5.DostawcaDanych;
using Reader5.PrzegladanieDanych.LOGGER;
using Reader5.PrzegladanieDanych.Tests;
using Reader5;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromClientControl : UserControl
    {
        /// <summary>
        /// Builds a resistance and current chart against time for one MIC insulation measurement.
        /// The value of function picks three column names, which are passed with the row's
        /// identifiers to getOscylogramDataMIC10k1. A function name not listed in the switch leaves
        /// resuts null, and the user sees the no-data message.
        /// </summary>
        private void PlotMIC10k1(string function)
        {
            // The text fields are the starting axis titles; RangePlotMIC may return them with a
            // unit prefix inserted.
            LOGGER.frmChart.chartSeries riso_ = new LOGGER.frmChart.chartSeries { name = "Ω", text = "Riso[Ω]" };
            LOGGER.frmChart.chartSeries il_ = new LOGGER.frmChart.chartSeries { name = "A", text = "I[A]" };
            LOGGER.frmChart.chartSeries time_ = new LOGGER.frmChart.chartSeries { name = "time", text = "t[s]" };

            List<double[]> resuts = null;

            var currentElement = GetCurrentElement();

            List<string> headers = new List<string>();

            // The current row must hold long values in these three columns. The casts run before
            // the try below.
            long id = (long)dataGridViewTests.CurrentRow.Cells["METk_1_ID"].Value;
            long lp = (long)dataGridViewTests.CurrentRow.Cells["MIE_Lp"].Value;
            long typeFrom = (long)dataGridViewTests.CurrentRow.Cells["TRE_ID"].Value;


            switch (function)
            {
                case "RISO":
                    headers.Add("MIE_OSCYLO_RISO");
                    headers.Add("MIE_OSCYLO_IL");
                    headers.Add("MIE_RISO_TMEAS");
                    resuts = _owner.plikDanych.getOscylogramDataMIC10k1(function, id, headers, lp, typeFrom);
                    break;

                case "SV1RISO":
                case "SV2RISO":
                case "SV3RISO":
                case "SV4RISO":
                case "SV5RISO":
                case "SVRISO":
                    // Every SV variant is read and titled as SV5RISO, because the rewritten
                    // function is passed both to the data call and to the chart.
                    function = "SV5RISO";
                    headers.Add("MIE_SVOSCYLO_RISO");
                    headers.Add("MIE_SVOSCYLO_IL");
                    headers.Add("MIE_SV5RISO_TMEAS");
                    resuts = _owner.plikDanych.getOscylogramDataMIC10k1(function, id, headers, lp, typeFrom);
                    break;

                case "DDRISO":
                case "RISO_DD":
                    headers.Add("MIE_DDOSCYLO_RISO");
                    headers.Add("MIE_DDOSCYLO_IL");
                    headers.Add("MIE_DDRISO_TMEAS");
                    resuts = _owner.plikDanych.getOscylogramDataMIC10k1(function, id, headers, lp, typeFrom);
                    break;

                case "BURNRISO":
                    headers.Add("MIE_BURNOSCYLO_RISO");
                    headers.Add("MIE_BURNOSCYLO_IL");
                    headers.Add("MIE_BURNRISO_TMEAS");
                    resuts = _owner.plikDanych.getOscylogramDataMIC10k1(function, id, headers, lp, typeFrom);
                    break;
            }
            if (resuts != null)
            {
                // Any exception in this block ends with the no-data message. That includes a
                // result list shorter than three arrays and the exception RangePlotMIC throws on a
                // NaN sample.
                try
                {
                    // The out argument overwrites the series title, so the chart shows the
                    // prefixed unit, for example Riso[kΩ].
                    riso_.dataY = RangePlotMIC(resuts[0], riso_.text, out riso_.text);
                    il_.dataY = RangePlotMIC(resuts[1], il_.text, out il_.text);
                    // Time is passed through unscaled and serves as the X series for both Y
                    // series.
                    time_.dataY = resuts[2];

                    List<LOGGER.frmChart.chartSeries> series = new List<LOGGER.frmChart.chartSeries>();
                    series.Add(riso_);
                    series.Add(il_);

                    LOGGER.frmChart.ShowSerierChar(FindForm(), series, time_, _lang, function);
                }
                catch
                {
                    KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"),
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Chooses one unit prefix for a whole series and rescales the array in place, returning
        /// the same array. The caller's data is changed as well. Each sample falls into a band by
        /// magnitude and may replace the prefix chosen so far. The comparisons against the enum's
        /// numeric values decide which band wins when samples differ, and the p and T bands always
        /// overwrite. Samples below 1E-14 (zero and all negatives) and samples at or above 1E+15
        /// leave the prefix unchanged.
        /// </summary>
        private double[] RangePlotMIC(double[] dane, string NazwaSeri, out string nazwa)
        {
            nazwa = NazwaSeri;
            PrzedrostkiJednostek przedrostek = PrzedrostkiJednostek.empty;
            for (int i = 0; i < dane.Length; i++)
            {
                // A single NaN aborts the whole series; PlotMIC10k1 catches this and shows its
                // no-data message.
                if (double.IsNaN(dane[i])) { throw new Exception(); }
                if (dane[i] < 1)
                {
                    if (dane[i] >= 1E-2)
                    {
                        // The first sample (index 0) never selects the unprefixed unit, so it
                        // alone cannot stop a smaller prefix chosen later.
                        if (i != 0 && dane[i] != 0)
                        {
                            if (przedrostek == PrzedrostkiJednostek.empty)
                                przedrostek = PrzedrostkiJednostek.bez;
                            else if ((int)przedrostek < 4)
                                przedrostek = PrzedrostkiJednostek.bez;
                        }
                    }
                    else if (dane[i] >= 1E-5)
                    {
                        if (przedrostek == PrzedrostkiJednostek.empty)
                            przedrostek = PrzedrostkiJednostek.m;
                        else if ((int)przedrostek < 3)
                            przedrostek = PrzedrostkiJednostek.m;
                    }
                    else if (dane[i] >= 1E-8)
                    {
                        if (przedrostek == PrzedrostkiJednostek.empty)
                            przedrostek = PrzedrostkiJednostek.µ;
                        else if ((int)przedrostek < 2)
                            przedrostek = PrzedrostkiJednostek.µ;
                    }
                    else if (dane[i] >= 1E-11)
                    {
                        if (przedrostek == PrzedrostkiJednostek.empty)
                            przedrostek = PrzedrostkiJednostek.n;
                        else if ((int)przedrostek < 1)
                            przedrostek = PrzedrostkiJednostek.n;
                    }
                    else if (dane[i] >= 1E-14)
                    {
                        if (przedrostek == PrzedrostkiJednostek.empty)
                            przedrostek = PrzedrostkiJednostek.p;
                        else
                            przedrostek = PrzedrostkiJednostek.p;
                    }
                }
                else if (dane[i] < 1E+3)
                {
                    if (i != 0 && dane[i] != 0)
                    {
                        if (przedrostek == PrzedrostkiJednostek.empty)
                            przedrostek = PrzedrostkiJednostek.bez;
                        else if ((int)przedrostek > 4)
                            przedrostek = PrzedrostkiJednostek.bez;
                    }
                }
                else if (dane[i] < 1E+6)
                {
                    if (przedrostek == PrzedrostkiJednostek.empty)
                        przedrostek = PrzedrostkiJednostek.k;
                    else if ((int)przedrostek > 5)
                        przedrostek = PrzedrostkiJednostek.k;
                }
                else if (dane[i] < 1E+9)
                {
                    if (przedrostek == PrzedrostkiJednostek.empty)
                        przedrostek = PrzedrostkiJednostek.M;
                    else if ((int)przedrostek > 6)
                        przedrostek = PrzedrostkiJednostek.M;
                }
                else if (dane[i] < 1E+12)
                {
                    if (przedrostek == PrzedrostkiJednostek.empty)
                        przedrostek = PrzedrostkiJednostek.G;
                    else if ((int)przedrostek > 7)
                        przedrostek = PrzedrostkiJednostek.G;
                }
                else if (dane[i] < 1E+15)
                {
                    if (przedrostek == PrzedrostkiJednostek.empty)
                        przedrostek = PrzedrostkiJednostek.T;
                    else
                        przedrostek = PrzedrostkiJednostek.T;
                }
            }
            // The axis title is changed only for a real prefix; empty and bez leave NazwaSeri as
            // it was.
            if (przedrostek != PrzedrostkiJednostek.empty)
                if (przedrostek != PrzedrostkiJednostek.bez)
                    nazwa = GenerateYAxisTitle(nazwa.ToCharArray(), przedrostek);
            // Worked example: for the samples 0, 0.004 and 0.007, index 0 sets nothing and both
            // others fall in the m band. The case below therefore multiplies them to 0, 4 and 7,
            // and the title Riso[Ω] becomes Riso[mΩ]. The empty and bez prefixes match no case, so
            // the data stay as they are.
            switch (przedrostek)
            {
                case PrzedrostkiJednostek.m:
                    for (int i = 0; i < dane.Length; i++)
                        if (dane[i] != 0)
                            dane[i] = dane[i] * 1000;
                    break;

                case PrzedrostkiJednostek.µ:
                    for (int i = 0; i < dane.Length; i++)
                        if (dane[i] != 0)
                            dane[i] = dane[i] * 1000000;
                    break;

                case PrzedrostkiJednostek.n:
                    for (int i = 0; i < dane.Length; i++)
                        if (dane[i] != 0)
                            dane[i] = dane[i] * 1000000000;
                    break;

                case PrzedrostkiJednostek.p:
                    for (int i = 0; i < dane.Length; i++)
                        if (dane[i] != 0)
                            dane[i] = dane[i] * 1000000000000;
                    break;

                case PrzedrostkiJednostek.k:
                    for (int i = 0; i < dane.Length; i++)
                        if (dane[i] != 0)
                            dane[i] = dane[i] / 1000;
                    break;

                case PrzedrostkiJednostek.M:
                    for (int i = 0; i < dane.Length; i++)
                        if (dane[i] != 0)
                            dane[i] = dane[i] / 1000000;
                    break;

                case PrzedrostkiJednostek.G:
                    for (int i = 0; i < dane.Length; i++)
                        if (dane[i] != 0)
                            dane[i] = dane[i] / 1000000000;
                    break;

                case PrzedrostkiJednostek.T:
                    for (int i = 0; i < dane.Length; i++)
                        if (dane[i] != 0)
                            dane[i] = dane[i] / 1000000000000;
                    break;
            }

            return dane;
        }

        /// <summary>
        /// Inserts the prefix letter before the last two characters, so the unit symbol and closing
        /// bracket stay at the end. Riso[Ω] gives Riso[kΩ] and I[A] gives I[mA]. The title needs at
        /// least two characters. Convert.ToChar needs the enum name to be exactly one character,
        /// which holds for every prefix that can reach this method.
        /// </summary>
        private string GenerateYAxisTitle(char[] title, PrzedrostkiJednostek Przedrostek)
        {
            List<char> nazwa = new List<char>(title);
            nazwa.Insert(nazwa.Count - 2, Convert.ToChar(Przedrostek.ToString()));
            return new string(nazwa.ToArray());
        }

        /// <summary>
        /// Plots the grid columns that the user has ticked through their header tags, against a
        /// time column chosen by the memory type of the current tree element.
        /// </summary>
        private void PlotLogger()
        {
            List<int> columns = new List<int>();
            // Only columns whose header tag is a HeaderDataClass with check set are plotted; their
            // indexes are passed on, not their names.
            for (int i = 0; i < dataGridViewTests.Columns.Count; i++)
            {
                if (dataGridViewTests.Columns[i].HeaderCell.Tag is HeaderDataClass)
                    if (((HeaderDataClass)dataGridViewTests.Columns[i].HeaderCell.Tag).check)
                        columns.Add(i);
            }
            var currentElement = GetCurrentElement();
            string indexColumnName = null;

            // EV and E memory use fixed time columns; S memory gets one only when the element is a
            // Logger. Any other combination leaves indexColumnName null and ends in the message
            // below.
            if (currentElement.memoryTyp == MemoryStructure.MemoryType.EV)
                indexColumnName = "MIE_ShowAlways_TimeSample";
            else if (currentElement.memoryTyp == MemoryStructure.MemoryType.E)
                indexColumnName = "MIE_23225";
            else if (currentElement.typ == DataMeterVAL5Class.treeTypElement.Logger && currentElement.memoryTyp == MemoryStructure.MemoryType.S)
                indexColumnName = "MIE_ShowAlways_TIME_SAMPLE";
            // Nothing is plotted when no column is ticked, no time column applies, or the grid
            // lacks the chosen time column.
            if (columns.Count == 0 || string.IsNullOrEmpty(indexColumnName) || !dataGridViewTests.Columns.Contains(indexColumnName))
            {
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            LOGGER.frmChart.ShowPlotChar(FindForm(), dataGridViewTests, columns, indexColumnName, _lang, currentElement.Text);
        }

        /// <summary>
        /// Builds the same resistance and current chart as PlotMIC10k1, but from up to 40 points
        /// stored as separate columns of the current row rather than from an oscillogram query.
        /// </summary>
        private void PlotRISOCHAR(string function)
        {
            LOGGER.frmChart.chartSeries riso_ = new LOGGER.frmChart.chartSeries { name = "Ω", text = "Riso[Ω]" };
            LOGGER.frmChart.chartSeries il_ = new LOGGER.frmChart.chartSeries { name = "A", text = "I[A]" };
            LOGGER.frmChart.chartSeries time_ = new LOGGER.frmChart.chartSeries { name = "time", text = "t[s]" };

            var resRiso = new List<double>();
            var resIl = new List<double>();
            var resTime = new List<double>();
            // A point is taken only when all three of its columns exist, so the three lists always
            // stay the same length and index i of each belongs to the same point. Indexes without
            // a full set are skipped, not filled.
            for (int i = 1; i <= 40; i++)
            {
                if (dataGridViewTests.Columns.Contains("MIE_RISOCHAR_RISO_t" + i.ToString()) &&
                    dataGridViewTests.Columns.Contains("MIE_RISOCHAR_IL_t" + i.ToString()) &&
                    dataGridViewTests.Columns.Contains("MIE_RISOCHAR_TIME_t" + i.ToString()))
                {
                    double resRisoParse, resIlParse, resTimeParse;
                    // Each cell's text is converted to a number in the default unit. The parse
                    // result is not checked, so the out value is used as the method leaves it.
                    BraroraUnit.ParseToDefaultUnit(dataGridViewTests.CurrentRow.Cells["MIE_RISOCHAR_RISO_t" + i.ToString()].Value.ToString(), out resRisoParse);
                    resRiso.Add(resRisoParse);
                    BraroraUnit.ParseToDefaultUnit(dataGridViewTests.CurrentRow.Cells["MIE_RISOCHAR_IL_t" + i.ToString()].Value.ToString(), out resIlParse);
                    resIl.Add(resIlParse);
                    BraroraUnit.ParseToDefaultUnit(dataGridViewTests.CurrentRow.Cells["MIE_RISOCHAR_TIME_t" + i.ToString()].Value.ToString(), out resTimeParse);
                    resTime.Add(resTimeParse);
                }
            }
            // Unlike PlotMIC10k1, these values get no RangePlotMIC rescaling and the axis titles
            // keep the plain units.
            riso_.dataY = resRiso.ToArray();
            il_.dataY = resIl.ToArray();
            time_.dataY = resTime.ToArray();

            List<LOGGER.frmChart.chartSeries> series = new List<LOGGER.frmChart.chartSeries>();
            series.Add(riso_);
            series.Add(il_);

            LOGGER.frmChart.ShowSerierChar(FindForm(), series, time_, _lang, function);
        }

        /// <summary>
        /// Loads the context-menu texts and the four words that ParsingText returns. Models whose
        /// name starts with MIC get their own OK and BAD wording.
        /// </summary>
        private void LoadLANGTranslation()
        {
            _lang.ReadKryptonContextMenu(contextMenuHeader);
            langTAK = _lang.ReadString("dataViewFromMeterControl", "langTAK", "langTAK");
            langNIE = _lang.ReadString("dataViewFromMeterControl", "langNIE", "langNIE");
            if (GetCurrentElement().model.ToString().StartsWith("MIC"))
            {
                langBLAD = _lang.ReadString("dataViewFromMeterControl", "langBLAD_MIC", "langBLAD_MIC");
                langOK = _lang.ReadString("dataViewFromMeterControl", "langOK_MIC", "langOK_MIC");
            }
            else
            {
                langBLAD = _lang.ReadString("dataViewFromMeterControl", "langBLAD", "langBLAD");
                langOK = _lang.ReadString("dataViewFromMeterControl", "langOK", "langOK");
            }
        }

        /// <summary>
        /// Maps status codes from the data to display words using the fields set by
        /// LoadLANGTranslation. NOAUTO is shown as the "no" word. Any text not listed is returned
        /// unchanged.
        /// </summary>
        private string ParsingText(string text)
        {
            if (text == "GOOD")
                return langOK;
            else if (text == "YES")
                return langTAK;
            else if (text == "NO")
                return langNIE;
            else if (text == "BAD")
                return langBLAD;
            else if (text == "NOAUTO")
                return langNIE;
            else if (text == true.ToString())
                return langTAK;
            else if (text == false.ToString())
                return langNIE;
            else if (text == "N14")
                return "Telbetor PAT";
            return text;
        }

        private void AnalizeHasImages()
        {
            // The images button is shown only when an image table exists and has at least one row.
            buttonImages.Visible = _images == null ? false : (_images.Rows.Count <= 0 ? false : true);
        }

        private void buttonImages_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so Dispose runs only after the user closes it.
            ImagesView p = new ImagesView(_images);
            p.ShowDialog();
            p.Dispose();
        }

        /// <summary>
        /// Reloads the lower data only when the selection moves to a different row than the one
        /// stored in row. Each other path, including an empty grid and any exception, reports (0,
        /// 0) to onSelectRowChange instead of (-1, -1).
        /// </summary>
        private void dataGridViewTests_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewTests.RowCount > 0)
                {
                    // Comparing with the stored row index stops reloads when the user only moves
                    // between cells of the same row.
                    if (dataGridViewTests.SelectedCells.Count > 0 && row != dataGridViewTests.SelectedCells[0].RowIndex)
                    {
                        // Esonel data are looked up from the file by the row's identifier; other
                        // meters carry their test list in the TES_TestList cell.
                        if (((DataMeterVAL5Class.TreeMeter)treeView.SelectedNode.Tag).IsEsonel == true)
                        {
                            row = dataGridViewTests.SelectedCells[0].RowIndex;
                            DataTable subTable;
                            // The identifier comes from the id column when the grid has one,
                            // otherwise from tree_object_id.
                            if (dataGridViewTests.Columns.Contains("id"))
                                subTable = _owner.plikDanych.GetResults(this.dataGridViewTests["id", this.row].Value.ToString());
                            else
                                subTable = _owner.plikDanych.GetResults(this.dataGridViewTests["tree_object_id", this.row].Value.ToString());
                            // The row's name, in upper case, becomes the only current function for
                            // the loaded results.
                            currentFunctions = new string[] { this.dataGridViewTests["name", this.row].Value.ToString().ToUpperInvariant() };
                            LoadDataForSQLITE(subTable);
                            if (onSelectRowChange != null)
                                onSelectRowChange(-1, -1);
                        }
                        else
                        {
                            row = dataGridViewTests.SelectedCells[0].RowIndex;
                            // The semicolon-separated list is reduced to distinct entries in
                            // first-seen order, so "A;B;A" loads functions A and B once each.
                            var splitting = this.dataGridViewTests["TES_TestList", this.row].Value.ToString().Split(';');
                            List<string> test = new List<string>();
                            foreach (var item in splitting)
                            {
                                if (!test.Contains(item))
                                    test.Add(item);
                            }
                            LoadDataForFunction(test);
                            if (onSelectRowChange != null)
                                onSelectRowChange(-1, -1);
                        }
                    }
                    else
                    {
                        if (onSelectRowChange != null)
                            onSelectRowChange(0, 0);
                    }
                }
                else
                {
                    if (onSelectRowChange != null)
                        onSelectRowChange(0, 0);
                }
            }
            catch (Exception)
            {
                if (onSelectRowChange != null)
                    onSelectRowChange(0, 0);
            }
        }

        /// <summary>
        /// Disposes the designer-created components before the base control is released; when
        /// disposing is false only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
