/*
 * Builds the spreadsheet and print layouts for the data shown in the client view, and opens the
 * oscillogram, harmonic and plot charts for the selected meter or element. createColumnExcell
 * turns the visible grid columns and every test found in the loaded rows into columns of an empty
 * table. PrintSelectData asks for a title, then passes buildCurrentDataTableView's output to the
 * print preview. That builder flattens the data file into a single text column, with a RowType
 * code for each row. The chart methods read the tree selection, the grid's current row and
 * _owner.plikDanych, and show a message or return early when the selection does not fit.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Meters;
using DaslFetcher.Structures.Base;
using Newtonsoft.Json;
using PopupControl;
using Reader5.DataMapRowsStructure;
using Reader5.DostawcaDanych;
using Reader5.OdczytZMiernika;
using Reader5.PrzegladanieDanych.LOGGER;
using Reader5.PrzegladanieDanych.Tests;
using Reader5.Wydruki;
using Reader5.XMLHandler;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    partial class dataViewFromClientControl : UserControl
    {
        #region Excel columns

        /// <summary>
        /// Returns an empty table whose columns match the grid's visible columns, then a Path
        /// column, then one column per test found in the rows. Elvalix tests that carry numeric
        /// states also get a unit column beside them.
        /// </summary>
        private DataTable createColumnExcell()
        {
            DataTable table = new DataTable();
            List<string> tests;
            DataMeterVAL5Class.TreeMeter treeMeter;
            for (int i = 0; i < dataGridViewTests.Columns.Count; i++)
            {
                if (dataGridViewTests.Columns[i].Visible)
                {
                    // Header text is made one-line and bracket-free: "U\n[V]!" becomes "U (V)".
                    string columnName = dataGridViewTests.Columns[i].HeaderText.Replace("\n", " ").Replace("[", "(").Replace("]", ")").Replace("!", "");
                    // DataTable column names must be unique, so each duplicate header gets
                    // trailing spaces until it is free: a third "U" becomes "U  ".
                    // "UN" and "fN" always get one extra trailing space, so a later test column
                    // with the same translated name does not collide with them.
                    if (columnName == "UN" || columnName == "fN")
                        columnName += " ";
                    while (table.Columns.Contains(columnName))
                        columnName += " ";
                    table.Columns.Add(columnName);
                }
            }
            // The Path column sits after the grid columns and before any test column.
            table.Columns.Add(_lang.ReadString("PAT815Tests", "Path", "Path"), typeof(string));

            tests = new List<string>();
            // Needs a selected tree node whose Tag is a TreeMeter, or the cast or member access
            // throws.
            treeMeter = (DataMeterVAL5Class.TreeMeter)treeView.SelectedNode.Tag;
            if (treeMeter.IsElvalix)
            {
                for (int k = 0; k < dataGridViewTests.Rows.Count; k++)
                {
                    for (int m = 0; m < dataGridViewTests.Columns.Count; m++)
                    {
                        // Each grid row's result key comes from the "id" column, or from
                        // "tree_object_id" when the grid has no "id" column.
                        string id = string.Empty;
                        if (dataGridViewTests.Columns.Contains("id"))
                            id = dataGridViewTests["id", k].Value.ToString();
                        else
                            id = dataGridViewTests["tree_object_id", k].Value.ToString();

                        // Every stored result for that row is scanned, so the test list is the
                        // union over all rows, in first-seen order.
                        DataTable results = _owner.plikDanych.GetResults(id);
                        for (int r = 0; r < results.Rows.Count; r++)
                        {
                            string json = results.Rows[r]["measures_json"].ToString();
                            if (results.Rows[r]["type"].ToString() == "VisualTest")
                            {
                                // A visual test nests a second JSON document. The first text
                                // state's Text is itself a JSON array of measures, and each
                                // measure's Description names a test.
                                ElvalixJsonResultModel.VisualTestMeasuresList visualList = JsonConvert.DeserializeObject<ElvalixJsonResultModel.VisualTestMeasuresList>(json);
                                foreach (ElvalixJsonResultModel.VisualTestMeasure measure in JsonConvert.DeserializeObject<List<ElvalixJsonResultModel.VisualTestMeasure>>(visualList.UserDefinedMeasureParameters.TextStates[0].Text))
                                {
                                    if (!tests.Contains(measure.Description))
                                        tests.Add(measure.Description);
                                }
                            }
                            else
                            {
                                // Numeric results are stored with a "+" prefix, which tells the
                                // column loop below to add a unit column too. A state with an
                                // empty name is skipped.
                                foreach (ElvalixJsonResultModel.DecimalUnitStates state in JsonConvert.DeserializeObject<ElvalixJsonResultModel.MeasuresList>(json).DecimalUnitStates)
                                {
                                    if (!string.IsNullOrEmpty(state.Name) && !tests.Contains("+" + state.Name))
                                        tests.Add("+" + state.Name);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                for (int k = 0; k < dataGridViewTests.Rows.Count; k++)
                {
                    // TES_TestList holds test names split by ';'. Rows "RISO;ZS" and "ZS;RCD" give
                    // the list RISO, ZS, RCD, each kept once in first-seen order.
                    string[] testList = dataGridViewTests["TES_TestList", k].Value.ToString().Split(';');
                    for (int t = 0; t < testList.Length; t++)
                    {
                        if (!tests.Contains(testList[t]))
                            tests.Add(testList[t]);
                    }
                }
            }

            for (int j = 0; j < tests.Count; j++)
            {
                bool withUnitColumn = false;
                // The "+" mark is stripped here, so the translation lookup below sees the plain
                // name.
                if (tests[j].StartsWith("+"))
                {
                    withUnitColumn = true;
                    tests[j] = tests[j].TrimStart('+');
                }
                // Elvalix names are translated from their own section, and <sub> tags are
                // stripped so they do not show as text in the header.
                string columnName = treeMeter.IsElvalix
                    ? _lang.ReadString("ElvalixTests", tests[j], tests[j]).Replace("<sub>", null).Replace("</sub>", null)
                    : _lang.ReadString("PAT815Tests", tests[j], tests[j]);
                // Two tests whose translations match share one column. Only the first one can add
                // the unit column.
                if (!table.Columns.Contains(columnName))
                {
                    // Rows that have no value for this test show "---". The unit column, named
                    // like "(ZS)", defaults to an empty string.
                    table.Columns.Add(columnName).DefaultValue = "---";
                    if (withUnitColumn)
                        table.Columns.Add("(" + columnName + ")").DefaultValue = "";
                }
            }
            return table;
        }

        #endregion

        #region Print

        /// <summary>
        /// Opens the title dialog and, on OK, builds the print parameters and shows the preview.
        /// Cancelling the dialog prints nothing.
        /// </summary>
        internal void PrintSelectData()
        {
            frmPrintTitle print = new frmPrintTitle(_kryptonManager, _lang);
            DataMeterVAL5Class.TreeMeter parent = GetCurrentMeter();
            print.Title = _lang.ReadString("frmPrintTitle", "defaultTitle", "defaultTitle");
            // The object name is three lines: name, address, then postal code and city.
            if (parent != null)
                print.ObiectName = parent.name + "\n" + parent.adres + "\n" + parent.zipCode + " " + parent.city;
            print.Wykonawca = "";

            if (print.ShowDialog(FindForm()) == DialogResult.OK)
            {
                // Without an installed printer there is nothing to preview. The title dialog is
                // disposed before the early return, because the final Dispose below is skipped.
                if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
                {
                    KryptonMessageBox.Show(this, _lang.ReadString("frmPrintPrewiew", "NoFoundPrinter", "NoFoundPrinter"), Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    print.Dispose();
                    return;
                }

                parametryWydruku_PrintSelectData parameters = new parametryWydruku_PrintSelectData();
                parameters.title = print.Title;
                parameters.obiectName = print.ObiectName;
                parameters.wykonawca = print.Wykonawca;
                // false asks for the full layout with every measurement, not only the header row.
                parameters.dataGridviewtoPrint = buildCurrentDataTableView(false);
                // The client view prints no charts, but the document still walks the image list.
                parameters.image = new List<System.Drawing.Image>();
                MeterNameXmlHandler meterNameHandler = new MeterNameXmlHandler();
                // parent is checked for null here, as for ObiectName above.
                if (parent != null)
                    parameters.meterName = meterNameHandler.GetMeterName(parent.model.ToString());
                // When filePath is null through the base reference, it is read through a
                // DataMeterVAL6Class cast instead, so this branch expects the data file to be of
                // that type.
                if (_owner.plikDanych.filePath == null)
                    parameters.fileName = ((DataMeterVAL6Class)_owner.plikDanych).filePath;
                else
                    parameters.fileName = _owner.plikDanych.filePath;
                if (parent != null)
                    parameters.data = parent.readData;

                // The print classes read the language and the table style from static fields, so
                // both are set before the preview is created.
                BraroRa.Wydruki.PrintInstruction.printLang = _lang;
                parameters.ustawieniaDrukarki = new System.Drawing.Printing.PrinterSettings();
                // Page settings start from the default printer's defaults. The preview's page and
                // printer buttons let the user change them.
                parameters.ustawieniaStrony = parameters.ustawieniaDrukarki.DefaultPageSettings;
                BraroRa.Wydruki.PrintInstruction.staticTableStyle = new BraroRa.Wydruki.classTableStyle();

                BraroRa.Wydruki.frmPrintPrewiew view = new BraroRa.Wydruki.frmPrintPrewiew(parameters, _lang, _kryptonManager)
                {
                    PageSettinButtonVisible = true,
                    SelectPrinterButtonVisible = true,
                    ButtonBackAndChangePreferensVisible = false
                };
                view.ShowDialog(this);
                view.Dispose();
            }
            print.Dispose();
        }

        /// <summary>
        /// Flattens the current data into a two-column table. RowType 0 is the tree path, 1 is a
        /// test point label, 2 is a function name and 3 is that function's results as "name =
        /// value;" pairs. With selectedRows true only the path row is produced.
        /// </summary>
        private DataTable buildCurrentDataTableView(bool selectedRows)
        {
            DataTable printTable = new DataTable();
            printTable.Columns.Add("RowType", typeof(int));
            printTable.Columns.Add("Col0", typeof(string));

            DataMeterVAL5Class.TreeMeter parent = GetCurrentElement();
            GetCurrentMeter();

            DataRow row1 = printTable.NewRow();
            row1["RowType"] = 0;
            if (treeView.SelectedNode != null)
                row1["Col0"] = treeView.SelectedNode.FullPath;
            else
                row1["Col0"] = "---";
            printTable.Rows.Add(row1);

            if (!selectedRows)
            {
                if (_owner.plikDanych.GetType() == typeof(DataMeterVAL6Class))
                {
                    // Results are grouped by MIE_Lp, so all functions measured at the same point
                    // end up under one point label. Rows without MIE_Lp all use key -1 and form
                    // one group.
                    Dictionary<int, List<PrintVAL6Struct>> parametryDrukowania = new Dictionary<int, List<PrintVAL6Struct>>();
                    for (int functionIndex = 0; functionIndex < currentFunctions.Length; functionIndex++)
                    {
                        // For each function, PrintSequence gives the comma-separated column list.
                        // That list both selects the data and sets the order of the printed
                        // values.
                        PrintSequence printSequence = new PrintSequence(_kryptonManager, _lang, _owner);
                        string headerColumn = printSequence.SortFunctionColumn(parent, currentFunctions[functionIndex]);
                        DataTable data3 = _owner.plikDanych.GetDataForPrintVAL6(parent, headerColumn, currentFunctions[functionIndex]);
                        // The trailing comma is trimmed before splitting, so "A,B," gives
                        // ["A","B"] and no empty column name.
                        string[] printColumn = headerColumn.Trim().TrimEnd(',').Split(',');

                        for (int i = 0; i < data3.Rows.Count; i++)
                        {
                            string mieIsoLine = null;
                            if (data3.Columns.Contains("MIE_RISO_CABLE"))
                                mieIsoLine = data3.Rows[i]["MIE_RISO_CABLE"].ToString();
                            // The column list can change per row with the row's MIE_RISO_CABLE
                            // value. The returned list replaces printColumn and is the input for
                            // the next row.
                            printColumn = printSequence.GeneratePrintstringAUTOISO(printColumn, currentFunctions[functionIndex], parent, mieIsoLine);

                            PrintVAL6Struct printVAL6 = new PrintVAL6Struct();
                            int key = -1;
                            if (data3.Columns.Contains("MIE_Lp"))
                                key = Convert.ToInt32(data3.Rows[i]["MIE_Lp"]);

                            // The point label uses the first of these that exists: description,
                            // bank with cell (filled into the %1% and %2% placeholders), cell
                            // alone, then test number.
                            if (data3.Columns.Contains("MIE_Description"))
                                printVAL6.INFO = _lang.ReadString("print", "testPoint", "testPoint") + data3.Rows[i]["MIE_Description"].ToString();
                            else if (data3.Columns.Contains("MIE_Bank") && data3.Columns.Contains("MIE_Cell"))
                                printVAL6.INFO = _lang.ReadString("print", "BankCell", "BankCell").Replace("%1%", data3.Rows[i]["MIE_Bank"].ToString()).Replace("%2%", data3.Rows[i]["MIE_Cell"].ToString());
                            else if (data3.Columns.Contains("MIE_Cell"))
                                printVAL6.INFO = _lang.ReadString("print", "Cell", "Cell") + data3.Rows[i]["MIE_Cell"].ToString();
                            else if (data3.Columns.Contains("POM_NR_BADANIA"))
                                printVAL6.INFO = _lang.ReadString("print", "testNr", "testNr") + data3.Rows[i]["POM_NR_BADANIA"].ToString();

                            string printString = null;
                            for (int c_i = 0; c_i < printColumn.Length; c_i++)
                            {
                                // The translation key is the header text with '!', <sub> tags and
                                // spaces removed, '+' turned to "_plus" and brackets to '_', all
                                // lowercased. "U+ (V)" gives "u_plus_v_". If no key is found, the
                                // raw header text is printed. Empty values are left out, so
                                // printString stays null when a row has none.
                                if (data3.Columns.Contains(printColumn[c_i]) && data3.Rows[i][printColumn[c_i]].ToString() != "")
                                    printString += _lang.ReadString("columnName", _owner.plikDanych.getColumnHeaderText(printColumn[c_i]).Replace("!", null).Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null).Replace("+", "_plus").Replace("(", "_").Replace(")", "_").ToLower(), _owner.plikDanych.getColumnHeaderText(printColumn[c_i])) + " = " + ParsingText(data3.Rows[i][printColumn[c_i]].ToString()) + ";";
                            }

                            printVAL6.Wyniki = printSequence.GeneratePrintString(printString, currentFunctions[functionIndex], parent);
                            // The function title is an optional print prefix, which defaults to
                            // empty, followed by the translated function name.
                            printVAL6.FunctionName = _lang.ReadString("printFunctionTranslate", currentFunctions[functionIndex], "") + _lang.ReadString("functionTranslate", currentFunctions[functionIndex], currentFunctions[functionIndex]);

                            if (!parametryDrukowania.ContainsKey(key))
                            {
                                List<PrintVAL6Struct> parametry = new List<PrintVAL6Struct>();
                                parametry.Add(printVAL6);
                                parametryDrukowania.Add(key, parametry);
                            }
                            else
                            {
                                parametryDrukowania[key].Add(printVAL6);
                            }
                        }
                    }

                    foreach (KeyValuePair<int, List<PrintVAL6Struct>> printVAL6Column in parametryDrukowania)
                    {
                        row1 = printTable.NewRow();
                        row1["RowType"] = 1;
                        // A group's label is taken from its first entry, and every function in the
                        // group is listed under it as a name row and a results row.
                        row1["Col0"] = printVAL6Column.Value[0].INFO;
                        printTable.Rows.Add(row1);

                        for (int l = 0; l < printVAL6Column.Value.Count; l++)
                        {
                            row1 = printTable.NewRow();
                            row1["RowType"] = 2;
                            row1["Col0"] = printVAL6Column.Value[l].FunctionName;
                            printTable.Rows.Add(row1);

                            row1 = printTable.NewRow();
                            row1["RowType"] = 3;
                            row1["Col0"] = printVAL6Column.Value[l].Wyniki;
                            printTable.Rows.Add(row1);
                        }
                    }
                }
                else
                {
                    // The non-VAL6 data is loaded in one query for all current functions, and each
                    // function's own columns are then printed from it.
                    DataTable data2 = _owner.plikDanych.GetData(parent, currentFunctions);
                    Dictionary<string, string> fun = new Dictionary<string, string>();
                    // fun maps each function code to its comma-separated columns. With no current
                    // functions, every loaded column is printed under one entry keyed "N14".
                    if (currentFunctions != null)
                    {
                        for (int i = 0; i < currentFunctions.Length; i++)
                            fun.Add(currentFunctions[i], _owner.plikDanych.getFunctionColumn(parent.ID, currentFunctions[i]));
                    }
                    else
                    {
                        string s = "";
                        for (int c = 0; c < data2.Columns.Count; c++)
                            s += data2.Columns[c].ColumnName + ",";
                        fun.Add("N14", s);
                    }

                    // data2 rows are read with the grid's row index, so data2 must hold at least
                    // as many rows as the grid, in the same order.
                    for (int i = 0; i < dataGridViewTests.Rows.Count; i++)
                    {
                        // The point label uses the first column present, in the same order as the
                        // VAL6 branch, with MIE_Lp as an extra fallback before the test number.
                        if (data2.Columns.Contains("MIE_Description"))
                        {
                            row1 = printTable.NewRow();
                            row1["RowType"] = 1;
                            row1["Col0"] = _lang.ReadString("print", "testPoint", "testPoint") + data2.Rows[i]["MIE_Description"].ToString();
                            printTable.Rows.Add(row1);
                        }
                        else if (data2.Columns.Contains("MIE_Bank") && data2.Columns.Contains("MIE_Cell"))
                        {
                            row1 = printTable.NewRow();
                            row1["RowType"] = 1;
                            row1["Col0"] = _lang.ReadString("print", "BankCell", "BankCell").Replace("%1%", data2.Rows[i]["MIE_Bank"].ToString()).Replace("%2%", data2.Rows[i]["MIE_Cell"].ToString());
                            printTable.Rows.Add(row1);
                        }
                        else if (data2.Columns.Contains("MIE_Cell"))
                        {
                            row1 = printTable.NewRow();
                            row1["RowType"] = 1;
                            row1["Col0"] = _lang.ReadString("print", "Cell", "Cell") + data2.Rows[i]["MIE_Cell"].ToString();
                            printTable.Rows.Add(row1);
                        }
                        else if (data2.Columns.Contains("MIE_Lp"))
                        {
                            row1 = printTable.NewRow();
                            row1["RowType"] = 1;
                            row1["Col0"] = _lang.ReadString("print", "testLp", "testLp") + data2.Rows[i]["MIE_Lp"].ToString();
                            printTable.Rows.Add(row1);
                        }
                        else if (data2.Columns.Contains("POM_NR_BADANIA"))
                        {
                            row1 = printTable.NewRow();
                            row1["RowType"] = 1;
                            row1["Col0"] = _lang.ReadString("print", "testNr", "testNr") + data2.Rows[i]["POM_NR_BADANIA"].ToString();
                            printTable.Rows.Add(row1);
                        }

                        foreach (KeyValuePair<string, string> f in fun)
                        {
                            string[] sp = f.Value.Trim().TrimEnd(',').Split(',');
                            List<string> values = new List<string>();
                            for (int j = 0; j < sp.Length; j++)
                            {
                                // Missing or empty values are still listed, as the untranslated
                                // header text followed by "= ---", so every column of the function
                                // shows up in the results row.
                                if (data2.Columns.Contains(sp[j]) && data2.Rows[i][sp[j]] != null && data2.Rows[i][sp[j]].ToString().Length > 0)
                                    values.Add(_lang.ReadString("columnName", _owner.plikDanych.getColumnHeaderText(sp[j]).Replace("!", null).Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null).Replace("+", "_plus").Replace("(", "_").Replace(")", "_").ToLower(), _owner.plikDanych.getColumnHeaderText(sp[j])) + " = " + ParsingText(data2.Rows[i][sp[j]].ToString()));
                                else
                                    values.Add(_owner.plikDanych.getColumnHeaderText(sp[j]) + " = ---");
                            }

                            if (values.Count > 0)
                            {
                                // RCD and EMPTY results are printed with no function name row
                                // above them.
                                if (f.Key != "RCD" && f.Key != "EMPTY")
                                {
                                    DataRow nameRow = printTable.NewRow();
                                    nameRow["RowType"] = 2;
                                    nameRow["Col0"] = _lang.ReadString("functionTranslate", f.Key, f.Key);
                                    printTable.Rows.Add(nameRow);
                                }

                                DataRow resultsRow = printTable.NewRow();
                                resultsRow["RowType"] = 3;
                                // Each value is followed by ';', which gives the same "name =
                                // value;" format as the VAL6 branch.
                                StringBuilder r = new StringBuilder();
                                for (int v = 0; v < values.Count; v++)
                                    r.Append(values[v] + ";");
                                resultsRow["Col0"] = r.ToString();
                                printTable.Rows.Add(resultsRow);
                            }
                        }
                    }
                }
            }
            GC.Collect();
            return printTable;
        }

        #endregion

        /// <summary>
        /// Draws the voltage and current oscillograms stored for the grid's current row. It works
        /// only on logger memory of the MIC_1_10000 and MIC_20_144 models.
        /// </summary>
        internal void ShowOscylogram()
        {
            DataMeterVAL5Class.TreeMeter treeMeter = GetCurrentElement();
            // A missing current row, a non-logger memory type or any other model all lead to the
            // same "no data" message.
            if (dataGridViewTests.CurrentRow == null
                || (treeMeter.memoryTyp != MemoryStructure.MemoryType.LOGGER_TYPE && treeMeter.memoryTyp != MemoryStructure.MemoryType.ELVALIX_LOGGER_TYPE)
                || (treeMeter.model != Meter.MeterModel.MIC_1_10000 && treeMeter.model != Meter.MeterModel.MIC_20_144))
            {
                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<String> rows = new List<String>();
            if (treeMeter.model == Meter.MeterModel.MIC_1_10000 || treeMeter.model == Meter.MeterModel.MIC_20_144)
            {
                if (treeMeter.memoryTyp == MemoryStructure.MemoryType.LOGGER_TYPE)
                {
                    // The column order is time sample, then voltage, then current waveform.
                    // Elvalix loggers use their own enum for the same three columns.
                    rows.Add(MRSRow.LScolumnEnum.MIE_ShowAlways_TimeSample.ToString());
                    rows.Add(MRSRow.LScolumnEnum.MIE_HideAlways_UOSC.ToString());
                    rows.Add(MRSRow.LScolumnEnum.MIE_HideAlways_IOSC.ToString());
                }
                else if (treeMeter.memoryTyp == MemoryStructure.MemoryType.ELVALIX_LOGGER_TYPE)
                {
                    rows.Add(MRSRowELVALIX.ESONELcolumnEnum.MIE_ShowAlways_TIME_SAMPLE.ToString());
                    rows.Add(MRSRowELVALIX.ESONELcolumnEnum.MIE_HideAlways_UOSC.ToString());
                    rows.Add(MRSRowELVALIX.ESONELcolumnEnum.MIE_HideAlways_IOSC.ToString());
                }
                else
                    return;
            }

            // The record id must be a boxed long. Any other value, such as a database null, ends
            // the method without a message.
            if (!(dataGridViewTests.CurrentRow.Cells[MRSRow.headerActionEnum.METk_1_ID.ToString()].Value is Int64))
                return;

            String timeSample = "";
            // The time sample is taken out of the list, so the remaining names line up with the
            // returned arrays, rows[i] naming oscylogramData[i].
            if (dataGridViewTests.Columns.Contains(rows[0]))
            {
                timeSample = dataGridViewTests.CurrentRow.Cells[rows[0]].Value.ToString();
                rows.RemoveAt(0);
            }

            long selection = (long)dataGridViewTests.CurrentRow.Cells[MRSRow.headerActionEnum.METk_1_ID.ToString()].Value;

            List<frmChart.chartSeries> chartSeries = new List<frmChart.chartSeries>();

            // dataTable lists table names separated by commas. The oscillogram is read from the
            // first one.
            string[] tables = treeMeter.dataTable.Split(',');
            List<double[]> oscylogramData = _owner.plikDanych.getOscylogramData(tables[0], selection, rows);

            // A null result returns silently, while an empty result falls through to the "no
            // oscillogram data" message.
            if (oscylogramData == null)
                return;
            for (int i = 0; i < oscylogramData.Count; i++)
            {
                frmChart.chartSeries serie = new frmChart.chartSeries();
                serie.name = rows[i];
                serie.text = _owner.plikDanych.getColumnHeaderText(rows[i]);
                serie.dataY = oscylogramData[i];
                chartSeries.Add(serie);
            }

            if (chartSeries.Count == 0)
            {
                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noOscilogramDataToDraw", "noOscilogramDataToDraw"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            frmChart.ShowOscylogram( FindForm(), chartSeries, _lang, GetCurrentMeter().Text,timeSample );
            
        }


        /// <summary>
        /// Draws a bar chart of harmonics 1 to 40 for voltage and current for the current logger
        /// row. Only VAL6 data files are handled.
        /// </summary>
        internal void ShowHarmonicBar()
        {
            DataMeterVAL5Class.TreeMeter treeMeter = GetCurrentElement();
            if (dataGridViewTests.CurrentRow == null
                || (treeMeter.memoryTyp != MemoryStructure.MemoryType.LOGGER_TYPE && treeMeter.memoryTyp != MemoryStructure.MemoryType.ELVALIX_LOGGER_TYPE)
                || (treeMeter.model != Meter.MeterModel.MIC_1_10000 && treeMeter.model != Meter.MeterModel.MIC_20_144))
            {
                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (_owner.plikDanych.GetType() != typeof(DataMeterVAL6Class))
                return;

            List<string[]> voltageRows = new List<string[]>();
            List<string[]> currentRows = new List<string[]>();
            List<string> list = new List<string>();
            // Each set is one array of 40 column names, such as MIE_LOGGERUHARM_UHARM1 up to
            // UHARM40, so every call asks for a single series.
            for (int i = 1; i <= 40; i++)
                list.Add("MIE_LOGGERUHARM_UHARM" + i);
            voltageRows.Add(list.ToArray());
            list.Clear();
            for (int i = 1; i <= 40; i++)
                list.Add("MIE_LOGGERIHARM_IHARM" + i);
            currentRows.Add(list.ToArray());
            list.Clear();

            if (!(dataGridViewTests.CurrentRow.Cells[MRSRow.headerActionEnum.METk_1_ID.ToString()].Value is Int64))
                return;

            long selection = (long)dataGridViewTests.CurrentRow.Cells[MRSRow.headerActionEnum.METk_1_ID.ToString()].Value;

            String timeSampleColumn = null;
            if (treeMeter.memoryTyp == MemoryStructure.MemoryType.LOGGER_TYPE)
                timeSampleColumn = MRSRow.LScolumnEnum.MIE_ShowAlways_TimeSample.ToString();
            else if (treeMeter.memoryTyp == MemoryStructure.MemoryType.ELVALIX_LOGGER_TYPE)
                timeSampleColumn = MRSRowELVALIX.ESONELcolumnEnum.MIE_ShowAlways_TIME_SAMPLE.ToString();

            string[] tables = treeMeter.dataTable.Split(',');
            String timeSample = null;
            // Voltage is read from the first and second tables listed in dataTable, and current
            // from the first and third, so the list needs at least three entries. timeSample ends
            // up holding the value from the current call.
            List<double[]> harmonicsData = _owner.plikDanych.getHarmonicData(tables[0] + "," + tables[1], selection, timeSampleColumn, voltageRows, out timeSample);
            harmonicsData.AddRange(_owner.plikDanych.getHarmonicData(tables[0] + "," + tables[2], selection, timeSampleColumn, currentRows, out timeSample));

            List<frmChart.chartSeries> chartSeries = new List<frmChart.chartSeries>();
            // The code reads index 0 as voltage and index 1 as current, the order of the two
            // calls. A null entry leaves that series off the chart.
            if (harmonicsData[0] != null)
            {
                frmChart.chartSeries voltageSerie = new frmChart.chartSeries();
                voltageSerie.name = "V";
                voltageSerie.text = "U [V]";
                voltageSerie.dataY = harmonicsData[0];
                chartSeries.Add(voltageSerie);
            }
            if (harmonicsData[1] != null)
            {
                frmChart.chartSeries currentSerie = new frmChart.chartSeries();
                currentSerie.name = "A";
                currentSerie.text = "I [A]";
                currentSerie.dataY = harmonicsData[1];
                chartSeries.Add(currentSerie);
            }

            if (chartSeries.Count == 0)
            {
                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noHarmonicDataToDraw", "noHarmonicDataToDraw"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            frmChart.ShowHarmonicBar(FindForm(), chartSeries, _lang, GetCurrentMeter().Text, timeSample);
        }

        /// <summary>
        /// Chooses the plot for the selected element from its model, memory type and the function
        /// passed in. Some combinations draw nothing at all.
        /// </summary>
        internal void ShowPlotChart(string function)
        {
            DataMeterVAL5Class.TreeMeter parent = GetCurrentElement();
            // For LXQ_SUR4 a plot is drawn only when RISOCHAR is among the current functions. The
            // function argument is passed on but does not choose the branch.
            if (parent.model == Meter.MeterModel.LXQ_SUR4)
            {
                if (currentFunctions.Contains("RISOCHAR"))
                {
                    PlotRISOCHAR(function);
                }
            }
            else
            {
                if (parent.model == Meter.MeterModel.MIC_PLUS_10000 || parent.model == Meter.MeterModel.elvalixMIC10000
                    || parent.model == Meter.MeterModel.MIC_20 || parent.model == Meter.MeterModel.elvalixMIC20)
                {
                    // For these MIC models a non-null function picks the AUTOISO or the plain
                    // plot, and returning skips the checks below. A null function falls through to
                    // the PQ and logger checks.
                    if (function != null)
                    {
                        if (function.Contains("AUTOISO"))
                        {
                            PlotMIC10k1Auto(function);
                        }
                        else
                        {
                            PlotMIC10k1(function);
                        }
                        return;
                    }
                }
                // The PQ models take the function-specific plot. The logger plot is chosen by
                // memory type or by the element being a Logger node, without using the function.
                if (parent.model == Meter.MeterModel.PM8_Q || parent.model == Meter.MeterModel.elvalixPQ910)
                {
                    PlotLXP(parent, function);
                }
                else if (parent.memoryTyp == MemoryStructure.MemoryType.LOGGER_TYPE || parent.memoryTyp == MemoryStructure.MemoryType.ELVALIX_LOGGER_TYPE || parent.typ == DataMeterVAL5Class.treeTypElement.Logger)
                {
                    PlotLogger();
                }
            }
        }
    }
}
