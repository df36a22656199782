/*
 * Builds a flat table of tagged text rows that lists the measurement results of the selected tree
 * node, and opens oscillogram and harmonic bar charts for the grid's current row.
 * buildCurrentDataTableView gets the node and its functions from GetCurrentElement and
 * currentFunctions. It queries _owner.plikDanych in a way that depends on the provider's concrete
 * type, and turns each data row into "name = value;" text through PrintSequence, ParsingText and
 * ParsingValue. ShowOscylogram and ShowHarmonicBar act only for MPI530 models in OSCILLOGRAM or
 * LOGGER2 memory. They take the measurement id from the METk_1_ID cell of
 * dataGridView1.CurrentRow, fetch arrays from plikDanych and pass the usable series to frmChart.
 */
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Meters;
using DaslFetcher.Structures.Base;
using Ionic.Zip;
using Reader5.DostawcaDanych;
using Reader5.PrzegladanieDanych.LOGGER;
using Reader5.Wydruki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromMeterControl : UserControl
    {
        /// <summary>
        /// Returns a two-column table whose RowType tags each Col0 text: 0 for the tree path, 1 for
        /// a group header, 2 for a function name and 3 for the joined "name = value;" results that
        /// follow that function row.
        /// </summary>
        private DataTable buildCurrentDataTableView(bool selectedRows)
        {
            DataTable dataTablePrint = new DataTable();

            // RowType is an int and Col0 a string, so every row of every kind holds exactly one
            // text value.
            dataTablePrint.Columns.Add(new DataColumn("RowType", typeof(System.Int32)));
            dataTablePrint.Columns.Add(new DataColumn("Col0", typeof(string)));

            DataMeterVAL5Class.TreeMeter currentElement = GetCurrentElement();
            DataMeterVAL5Class.TreeMeter currentMeter = GetCurrentMeter(null);

            // The path row is always added first, before any data is read, so even an empty result
            // has one row.
            DataRow dataRow0 = dataTablePrint.NewRow();
            dataRow0["RowType"] = 0;
            if (treeView.SelectedNode != null)
            {
                dataRow0["Col0"] = treeView.SelectedNode.FullPath;
            }
            else
            {
                dataRow0["Col0"] = "---";
            }
            dataTablePrint.Rows.Add(dataRow0);

            // When selectedRows is true nothing past the path row is added, so the returned table
            // holds only that single row.
            if (selectedRows == false)
            {
                Dictionary<int, List<PrintVAL6Struct>> printVAL6Data;
                PrintSequence printSequence;
                // The exact runtime type is compared, so a subclass of one of these providers
                // falls through to the generic branch at the end.
                if (_owner.plikDanych.GetType() == typeof(DataMeterMPI540Class))
                {
                    printVAL6Data = new Dictionary<int, List<PrintVAL6Struct>>();
                    printSequence = new PrintSequence(_kryptonManager, _lang, _owner);

                    foreach (string function in currentFunctions)
                    {
                        // Each function is queried on its own, so the rows of one function are all
                        // handled before the next function starts.
                        DataTable currentDataTableView = _owner.plikDanych.GetData(currentElement, new string[] { function });
                        for (int i = 0; i < currentDataTableView.Rows.Count; i++)
                        {
                            string z = "";
                            for (int j = 0; j < currentDataTableView.Columns.Count; j++)
                            {
                                // Hidden columns are skipped. Each visible column is labelled with
                                // the HeaderText of the dataGridView1 column that has the same
                                // name, so that grid column must exist.
                                if (currentDataTableView.Columns[j].ColumnMapping != MappingType.Hidden)
                                {
                                    z += dataGridView1.Columns[currentDataTableView.Columns[j].ColumnName].HeaderText + " = " + ParsingText(currentDataTableView.Rows[i][j].ToString()) + ";";
                                }
                            }
                            PrintVAL6Struct printVAL6 = new PrintVAL6Struct();
                            // The print string is built for the function the loop is handling,
                            // which FunctionName also records.
                            printVAL6.Wyniki = printSequence.GeneratePrintString(z, function, currentElement);
                            printVAL6.FunctionName = function;

                            List<PrintVAL6Struct> list = new List<PrintVAL6Struct>();
                            list.Add(printVAL6);

                            // The key is the dictionary size plus one, which numbers entries 1, 2,
                            // 3 straight across all functions. For example, two rows of the first
                            // function and one of the second get keys 1, 2 and 3.
                            printVAL6Data.Add(printVAL6Data.Count + 1, list);
                        }
                    }
                    // Each entry gives a header row with the INFO of its first item, then one
                    // function row and one result row for each item it holds.
                    foreach (KeyValuePair<int, List<PrintVAL6Struct>> item in printVAL6Data)
                    {
                        dataRow0 = dataTablePrint.NewRow();
                        dataRow0["RowType"] = 1;
                        dataRow0["Col0"] = item.Value[0].INFO;
                        dataTablePrint.Rows.Add(dataRow0);

                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 2;
                            dataRow0["Col0"] = item.Value[i].FunctionName;
                            dataTablePrint.Rows.Add(dataRow0);

                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 3;
                            dataRow0["Col0"] = item.Value[i].Wyniki;
                            dataTablePrint.Rows.Add(dataRow0);
                        }
                    }
                }
                else if (_owner.plikDanych.GetType() == typeof(DataMeterMMRClass))
                {
                    // Unlike the first branch, this one reads all functions in one query and
                    // labels columns from language strings instead of grid headers.
                    printVAL6Data = new Dictionary<int, List<PrintVAL6Struct>>();

                    DataTable currentDataTableView = _owner.plikDanych.GetData(currentElement, currentFunctions);
                    printSequence = new PrintSequence(_kryptonManager, _lang, _owner);
                    for (int i = 0; i < currentDataTableView.Rows.Count; i++)
                    {
                        string z = "";
                        // The loop runs over the grid's columns but reads the data row by the same
                        // index j, so grid column j has to line up with table column j.
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                        {
                            string columnName = dataGridView1.Columns[j].Name;
                            // These five columns are left out of the text entirely.
                            if (columnName != "TESTRESULT_TYPE_Setting"
                                && columnName != "RERk_1_ID"
                                && columnName != "TRE_ID"
                                && columnName != "TESTRESULT_TYPE_OFL"
                                && columnName != "RER_OFL"
                                )
                            {
                                string columnNameTranslate = dataGridView1.Columns[j].Name;
                                // When the first function is "T", the TESTRESULT_TYPE_R column is
                                // translated with the "T_2" key. Every other column uses its own
                                // name as key, and the name is also the fallback.
                                if (currentFunctions[0] == "T" && dataGridView1.Columns[j].Name == "TESTRESULT_TYPE_R")
                                {
                                    columnNameTranslate = _lang.ReadString("MMRColumnName", "T_2", dataGridView1.Columns[j].Name);
                                }
                                else
                                {
                                    columnNameTranslate = _lang.ReadString("MMRColumnName", dataGridView1.Columns[j].Name, dataGridView1.Columns[j].Name);
                                }

                                // The tests run in this order and the first match wins. So a name
                                // holding both "R_Evaluate" and "_OFL" goes through ParsingValue
                                // with true, and the later flag columns use false. Each of these
                                // cells must convert to Int32.
                                if (dataGridView1.Columns[j].Name.Contains("R_Evaluate"))
                                {
                                    z += columnNameTranslate + " = " + ParsingValue(Convert.ToInt32(currentDataTableView.Rows[i][j]), true) + ";";
                                }
                                else if (dataGridView1.Columns[j].Name.Contains("I_Limit"))
                                {
                                    z += columnNameTranslate + " = " + ParsingValue(Convert.ToInt32(currentDataTableView.Rows[i][j]), false) + ";";
                                }
                                else if (dataGridView1.Columns[j].Name.Contains("_Noise"))
                                {
                                    z += columnNameTranslate + " = " + ParsingValue(Convert.ToInt32(currentDataTableView.Rows[i][j]), false) + ";";
                                }
                                else if (dataGridView1.Columns[j].Name.Contains("_SwappingCables"))
                                {
                                    z += columnNameTranslate + " = " + ParsingValue(Convert.ToInt32(currentDataTableView.Rows[i][j]), false) + ";";
                                }
                                else if (dataGridView1.Columns[j].Name.Contains("_UnknownPrecision"))
                                {
                                    z += columnNameTranslate + " = " + ParsingValue(Convert.ToInt32(currentDataTableView.Rows[i][j]), false) + ";";
                                }
                                else if (dataGridView1.Columns[j].Name.Contains("_OFL"))
                                {
                                    z += columnNameTranslate + " = " + ParsingValue(Convert.ToInt32(currentDataTableView.Rows[i][j]), false) + ";";
                                }
                                else
                                {
                                    // Any column not matched above is shown as its text run
                                    // through ParsingText.
                                    z += columnNameTranslate + " = " + ParsingText(currentDataTableView.Rows[i][j].ToString()) + ";";
                                }
                            }
                        }
                        PrintVAL6Struct printVAL6 = new PrintVAL6Struct();
                        // All rows are labelled with the first function, whatever the length of
                        // currentFunctions.
                        printVAL6.Wyniki = printSequence.GeneratePrintString(z, currentFunctions[0], currentElement);
                        printVAL6.FunctionName = currentFunctions[0];

                        List<PrintVAL6Struct> list = new List<PrintVAL6Struct>();
                        list.Add(printVAL6);

                        // Keys follow the row index, so row 0 gets key 1 and each entry holds
                        // exactly one item.
                        printVAL6Data.Add(i + 1, list);
                    }
                    foreach (KeyValuePair<int, List<PrintVAL6Struct>> item in printVAL6Data)
                    {
                        dataRow0 = dataTablePrint.NewRow();
                        dataRow0["RowType"] = 1;
                        dataRow0["Col0"] = item.Value[0].INFO;
                        dataTablePrint.Rows.Add(dataRow0);

                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 2;
                            dataRow0["Col0"] = item.Value[i].FunctionName;
                            dataTablePrint.Rows.Add(dataRow0);

                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 3;
                            dataRow0["Col0"] = item.Value[i].Wyniki;
                            dataTablePrint.Rows.Add(dataRow0);
                        }
                    }
                }
                else if (_owner.plikDanych.GetType() == typeof(DataMeterVAL6Class))
                {
                    // Here entries are grouped by test number, so results of different functions
                    // that share a number appear under one header.
                    Dictionary<int, List<PrintVAL6Struct>> slownikWydrukow = new Dictionary<int, List<PrintVAL6Struct>>();

                    for (int j = 0; j < currentFunctions.Length; j++)
                    {
                        List<string> testCondition = new List<string>();
                        testCondition.Add(currentFunctions[j]);
                        // A new PrintSequence is made for each function. Its column list and
                        // strings come from that function alone.
                        printSequence = new PrintSequence(_kryptonManager, _lang, _owner);

                        // SortFunctionColumn returns a comma-separated column list; "MIE_GT_FLAG,"
                        // is removed from it before the provider is queried.
                        string selectedColumns = printSequence.SortFunctionColumn(currentElement, currentFunctions[j]).Replace("MIE_GT_FLAG,", "");
                        DataTable dataTable = _owner.plikDanych.GetDataForPrintVAL6(currentElement, selectedColumns, currentFunctions[j]);
                        // The trailing comma is trimmed before splitting. For example, "A,B,"
                        // gives ["A","B"] and not a third empty name.
                        string[] separatedSelectedColumns = selectedColumns.Trim().TrimEnd(',').Split(',');

                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            string riso_cable = null;
                            // The cable value is read only when the result has that column;
                            // otherwise null is passed on.
                            if (dataTable.Columns.Contains("MIE_RISO_CABLE"))
                            {
                                riso_cable = dataTable.Rows[i]["MIE_RISO_CABLE"].ToString();
                            }
                            // The list returned here replaces separatedSelectedColumns, so each
                            // row's call receives the list that the previous row's call produced.
                            separatedSelectedColumns = printSequence.GeneratePrintstringAUTOISO(separatedSelectedColumns, currentFunctions[j], currentElement, riso_cable);
                            PrintVAL6Struct printVAL6 = new PrintVAL6Struct();
                            // Rows without an MIE_Lp column all fall under key -1.
                            int nrBadania = -1;
                            if (dataTable.Columns.Contains("MIE_Lp"))
                            {
                                nrBadania = Convert.ToInt32(dataTable.Rows[i]["MIE_Lp"]);
                            }
                            // The header text is chosen by the first column found in this order:
                            // description, bank and cell together, cell alone, test number. If
                            // none is found, INFO is not set.
                            if (dataTable.Columns.Contains("MIE_Description"))
                            {
                                printVAL6.INFO = _lang.ReadString("print", "testPoint", "testPoint") + dataTable.Rows[i]["MIE_Description"].ToString();
                            }
                            else if (dataTable.Columns.Contains("MIE_Bank") && dataTable.Columns.Contains("MIE_Cell"))
                            {
                                printVAL6.INFO = _lang.ReadString("print", "BankCell", "BankCell").Replace("%1%", dataTable.Rows[i]["MIE_Bank"].ToString()).Replace("%2%", dataTable.Rows[i]["MIE_Cell"].ToString());
                            }
                            else if (dataTable.Columns.Contains("MIE_Cell"))
                            {
                                printVAL6.INFO = _lang.ReadString("print", "Cell", "Cell") + dataTable.Rows[i]["MIE_Cell"].ToString();
                            }
                            else if (dataTable.Columns.Contains("POM_NR_BADANIA"))
                            {
                                printVAL6.INFO = _lang.ReadString("print", "testNr", "testNr") + dataTable.Rows[i]["POM_NR_BADANIA"].ToString();
                            }

                            // z starts as null. String concatenation treats null as empty, and
                            // cells that are missing or empty add nothing.
                            string z = null;
                            for (int j1 = 0; j1 < separatedSelectedColumns.Length; j1++)
                            {
                                if (dataTable.Columns.Contains(separatedSelectedColumns[j1]) && dataTable.Rows[i][separatedSelectedColumns[j1]].ToString() != "")
                                {
                                    // The language key comes from the header text: "!", "<sub>",
                                    // "</sub>" and spaces are removed, "+" becomes "_plus",
                                    // brackets become "_", and the result is lower-cased. For
                                    // example, "U<sub>L</sub> (+)" becomes "ul__plus_". The raw
                                    // header is the fallback.
                                    z += _lang.ReadString("columnName", _owner.plikDanych.getColumnHeaderText(separatedSelectedColumns[j1]).Replace("!", null).Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null).Replace("+", "_plus").Replace('(', '_').Replace(')', '_').ToLower(), _owner.plikDanych.getColumnHeaderText(separatedSelectedColumns[j1])) + " = " + ParsingText(replaceSeparator(dataTable.Rows[i][separatedSelectedColumns[j1]].ToString())) + ";";
                                }
                            }
                            printVAL6.Wyniki = printSequence.GeneratePrintString(z, currentFunctions[j], currentElement);
                            // The function label joins an optional print prefix (empty by default)
                            // with the function's translated name.
                            printVAL6.FunctionName = _lang.ReadString("printFunctionTranslate", currentFunctions[j], "") + _lang.ReadString("functionTranslate", currentFunctions[j], currentFunctions[j]);

                            // The first entry for a test number creates its list. Later entries
                            // with the same number, from this or another function, are appended to
                            // it.
                            if (!slownikWydrukow.ContainsKey(nrBadania))
                            {
                                List<PrintVAL6Struct> printVAL6List = new List<PrintVAL6Struct>();
                                printVAL6List.Add(printVAL6);
                                slownikWydrukow.Add(nrBadania, printVAL6List);
                            }
                            else
                            {
                                slownikWydrukow[nrBadania].Add(printVAL6);
                            }
                        }
                    }
                    foreach (KeyValuePair<int, List<PrintVAL6Struct>> item in slownikWydrukow)
                    {
                        dataRow0 = dataTablePrint.NewRow();
                        dataRow0["RowType"] = 1;
                        // The header shows the test number before the INFO of the first entry, for
                        // example "3: " followed by that text, or "-1: " when there is no MIE_Lp.
                        dataRow0["Col0"] = item.Key + ": " + item.Value[0].INFO;
                        dataTablePrint.Rows.Add(dataRow0);

                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 2;
                            dataRow0["Col0"] = item.Value[i].FunctionName;
                            dataTablePrint.Rows.Add(dataRow0);

                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 3;
                            dataRow0["Col0"] = item.Value[i].Wyniki;
                            dataTablePrint.Rows.Add(dataRow0);
                        }
                    }
                }
                else
                {
                    // The generic branch queries every function at once. currentFunctions may be
                    // null here, and that case is handled below.
                    DataTable currentDataTableView = _owner.plikDanych.GetData(currentElement, currentFunctions);

                    Dictionary<string, string> selectedColumns = new Dictionary<string, string>();
                    // Each function name maps to the comma-separated columns the provider gives
                    // for it and the current element's ID.
                    if (currentFunctions != null)
                    {
                        for (int i1 = 0; i1 < currentFunctions.Length; i1++)
                        {
                            selectedColumns.Add(currentFunctions[i1], _owner.plikDanych.getFunctionColumn(currentElement.ID, currentFunctions[i1]));
                        }
                    }
                    else
                    {
                        string x = "";

                        for (int i1 = 0; i1 < currentDataTableView.Columns.Count; i1++)
                        {
                            x += currentDataTableView.Columns[i1].ColumnName + ",";
                        }

                        // With no functions, one catch-all entry keyed "N14" lists every column of
                        // the result, joined with a trailing comma that is trimmed later.
                        selectedColumns.Add("N14", x);
                    }

                    // The loop counts the grid's rows but indexes the data table, so both must
                    // hold the same rows in the same order.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // The group header follows the same priority as the VAL6 branch, with
                        // MIE_Lp checked before POM_NR_BADANIA. If none of these columns exists,
                        // no RowType 1 row is written.
                        if (currentDataTableView.Columns.Contains("MIE_Description"))
                        {
                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 1;
                            dataRow0["Col0"] = _lang.ReadString("print", "testPoint", "testPoint") + currentDataTableView.Rows[i]["MIE_Description"].ToString();
                            dataTablePrint.Rows.Add(dataRow0);
                        }
                        else if (currentDataTableView.Columns.Contains("MIE_Bank") && currentDataTableView.Columns.Contains("MIE_Cell"))
                        {
                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 1;
                            dataRow0["Col0"] = _lang.ReadString("print", "BankCell", "BankCell").Replace("%1%", currentDataTableView.Rows[i]["MIE_Bank"].ToString()).Replace("%2%", currentDataTableView.Rows[i]["MIE_Cell"].ToString());
                            dataTablePrint.Rows.Add(dataRow0);
                        }
                        else if (currentDataTableView.Columns.Contains("MIE_Cell"))
                        {
                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 1;
                            dataRow0["Col0"] = _lang.ReadString("print", "Cell", "Cell") + currentDataTableView.Rows[i]["MIE_Cell"].ToString();
                            dataTablePrint.Rows.Add(dataRow0);
                        }
                        else if (currentDataTableView.Columns.Contains("MIE_Lp"))
                        {
                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 1;
                            dataRow0["Col0"] = _lang.ReadString("print", "testLp", "testLp") + currentDataTableView.Rows[i]["MIE_Lp"].ToString();
                            dataTablePrint.Rows.Add(dataRow0);
                        }
                        else if (currentDataTableView.Columns.Contains("POM_NR_BADANIA"))
                        {
                            dataRow0 = dataTablePrint.NewRow();
                            dataRow0["RowType"] = 1;
                            dataRow0["Col0"] = _lang.ReadString("print", "testNr", "testNr") + currentDataTableView.Rows[i]["POM_NR_BADANIA"].ToString();
                            dataTablePrint.Rows.Add(dataRow0);
                        }

                        foreach (KeyValuePair<string, string> item in selectedColumns)
                        {
                            // Trimming the final comma keeps a trailing separator from producing
                            // an empty column name.
                            string[] separatedSelectedColumns = item.Value.Trim().TrimEnd(',').Split(',');

                            List<string> listData = new List<string>();

                            for (int i1 = 0; i1 < separatedSelectedColumns.Length; i1++)
                            {
                                // A value is shown only when its column exists and its text is not
                                // empty; otherwise the else branch writes a placeholder.
                                if (currentDataTableView.Columns.Contains(separatedSelectedColumns[i1]) && currentDataTableView.Rows[i][separatedSelectedColumns[i1]] != null && currentDataTableView.Rows[i][separatedSelectedColumns[i1]].ToString().Length > 0)
                                {
                                    listData.Add(_lang.ReadString("columnName", _owner.plikDanych.getColumnHeaderText(separatedSelectedColumns[i1]).Replace("!", null).Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null).Replace("+", "_plus").Replace('(', '_').Replace(')', '_').ToLower(), _owner.plikDanych.getColumnHeaderText(separatedSelectedColumns[i1])) + " = " + ParsingText(currentDataTableView.Rows[i][separatedSelectedColumns[i1]].ToString()));
                                }
                                else
                                {
                                    // Missing or empty values keep the raw header text, not the
                                    // translated one, followed by "---".
                                    listData.Add(_owner.plikDanych.getColumnHeaderText(separatedSelectedColumns[i1]) + " = " + "---");
                                }
                            }

                            if (listData.Count > 0)
                            {
                                // Entries keyed "RCD" or "EMPTY" get no function row, so their
                                // result row follows the previous row directly.
                                if (item.Key != "RCD" && item.Key != "EMPTY")
                                {
                                    DataRow dataRow2 = dataTablePrint.NewRow();
                                    dataRow2["RowType"] = 2;
                                    dataRow2["Col0"] = _lang.ReadString("functionTranslate", item.Key, item.Key);
                                    dataTablePrint.Rows.Add(dataRow2);
                                }

                                DataRow dataRow3 = dataTablePrint.NewRow();
                                dataRow3["RowType"] = 3;

                                // Each "name = value" entry is closed with ";" and all of them are
                                // joined into one Col0 string.
                                StringBuilder linie = new StringBuilder();

                                for (int i1 = 0; i1 < listData.Count; i1++)
                                {
                                    linie.Append(listData[i1] + ";");
                                }
                                dataRow3["Col0"] = linie.ToString();

                                dataTablePrint.Rows.Add(dataRow3);
                            }
                        }
                    }
                }
            }

            // A full garbage collection is forced after the query tables are no longer needed,
            // before the result is returned.
            GC.Collect();

            return dataTablePrint;
        }

        /// <summary>
        /// Draws the voltage and current oscillogram of the grid's current row. Unsupported
        /// selections get the "select data" message, while missing or unusable data returns
        /// silently or shows the "no oscillogram data" message.
        /// </summary>
        internal void ShowOscylogram()
        {
            DataMeterVAL5Class.TreeMeter currentElement = GetCurrentElement();

            if (dataGridView1.CurrentRow != null)
            {
                // A current row, OSCILLOGRAM or LOGGER2 memory and an MPI530 model are all
                // required; if any is missing, control reaches the fallback message at the end.
                if (currentElement.memoryTyp == MemoryStructure.MemoryType.OSCILLOGRAM || currentElement.memoryTyp == MemoryStructure.MemoryType.LOGGER2)
                {
                    if (currentElement.model == Meter.MeterModel.MPI530 || currentElement.model == Meter.MeterModel.MPI530_DualCore)
                    {
                        List<string> dataTable = new List<string>();

                        if (currentElement.model == Meter.MeterModel.MPI530 || currentElement.model == Meter.MeterModel.MPI530_DualCore)
                        {
                            // The time column is spelled differently for the two memory types,
                            // "TimeSample" for LOGGER2 and "TIME_SAMPLE" for OSCILLOGRAM. The
                            // voltage and current columns follow it in both cases.
                            if (currentElement.memoryTyp == MemoryStructure.MemoryType.LOGGER2)
                            {
                                dataTable.Add("MIE_ShowAlways_TimeSample");
                                dataTable.Add("MIE_HideAlways_UOSC");
                                dataTable.Add("MIE_HideAlways_IOSC");
                            }
                            else if (currentElement.memoryTyp == MemoryStructure.MemoryType.OSCILLOGRAM)
                            {
                                dataTable.Add("MIE_ShowAlways_TIME_SAMPLE");
                                dataTable.Add("MIE_HideAlways_UOSC");
                                dataTable.Add("MIE_HideAlways_IOSC");
                            }
                            else
                            {
                                return;
                            }
                        }
                        // A METk_1_ID cell that is not a long, including an empty cell, ends the
                        // method with no message.
                        if (!(dataGridView1.CurrentRow.Cells["METk_1_ID"].Value is long))
                        {
                            return;
                        }
                        string horizLabel = "";
                        // When the grid shows the time column, its value becomes the horizontal
                        // label and it is taken out of the list. Otherwise the time column stays
                        // in the list and is requested as data.
                        if (dataGridView1.Columns.Contains(dataTable[0]))
                        {
                            horizLabel = dataGridView1.CurrentRow.Cells[dataTable[0]].Value.ToString();
                            dataTable.RemoveAt(0);
                        }
                        long MET_ID = (long)dataGridView1.CurrentRow.Cells["METk_1_ID"].Value;

                        List<frmChart.chartSeries> series = new List<frmChart.chartSeries>();

                        // Only the first name of the element's comma-separated dataTable is used
                        // as the source table.
                        string[] tabela = currentElement.dataTable.Split(',');
                        List<double[]> oscylogramData = _owner.plikDanych.getOscylogramData(tabela[0], MET_ID, dataTable);
                        // A null result ends the method with no message.
                        if (oscylogramData == null)
                        {
                            return;
                        }
                        for (int i = 0; i < oscylogramData.Count; i++)
                        {
                            frmChart.chartSeries chartSerie = new frmChart.chartSeries();
                            // Series i is named after list entry i, so the provider's arrays must
                            // come back in the order of the names requested.
                            chartSerie.name = dataTable[i];
                            chartSerie.text = _owner.plikDanych.getColumnHeaderText(dataTable[i]);
                            chartSerie.dataY = oscylogramData[i];

                            // The flag named isNaN stays true only when the series holds no NaN,
                            // so a series is kept only if all its values are numbers. For example,
                            // [1.0, NaN, 2.0] is dropped.
                            bool isNaN = true;
                            foreach (double oscylogramItem in chartSerie.dataY)
                            {
                                if (double.IsNaN(oscylogramItem))
                                {
                                    isNaN = false;
                                    break;
                                }
                            }

                            if (isNaN)
                            {
                                series.Add(chartSerie);
                            }
                        }
                        // If every series was dropped or none came back, the user is told there is
                        // no data to draw.
                        if (series.Count == 0)
                        {
                            KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noOscilogramDataToDraw", "noOscilogramDataToDraw"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // The chart title is the current meter's text. The return stops the
                        // fallback message below from also appearing.
                        frmChart.ShowOscylogram(this.FindForm(), series, _lang, GetCurrentMeter(null).Text, horizLabel);
                        return;
                    }
                }
            }
            // Reached only when the row, memory type or model checks fail.
            KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Draws harmonic bars for the voltage and current of the grid's current row. The query
        /// depends on whether plikDanych is the VAL6 provider, and both paths end without the
        /// fallback message.
        /// </summary>
        internal void ShowHarmonicBar()
        {
            DataMeterVAL5Class.TreeMeter currentElement = GetCurrentElement();

            if (dataGridView1.CurrentRow != null)
            {
                if (currentElement.memoryTyp == MemoryStructure.MemoryType.OSCILLOGRAM || currentElement.memoryTyp == MemoryStructure.MemoryType.LOGGER2)
                {
                    if (currentElement.model == Meter.MeterModel.MPI530 || currentElement.model == Meter.MeterModel.MPI530_DualCore)
                    {
                        // The VAL6 provider reads voltage and current harmonics through two
                        // separate queries, each with its own column list.
                        if (_owner.plikDanych.GetType() == typeof(DataMeterVAL6Class))
                        {
                            List<string[]> harmonicNumber1 = new List<string[]>();
                            List<string[]> harmonicNumber2 = new List<string[]>();

                            List<string> harmonicUTab1 = new List<string>();
                            // Harmonics 1 to 40 inclusive are requested, 40 names per quantity.
                            for (int i = 1; i <= 40; i++)
                            {
                                harmonicUTab1.Add("MIE_LOGGERUHARM_UHARM" + i.ToString());
                            }
                            // ToArray takes a separate array, so clearing the list afterwards does
                            // not empty the names already added.
                            harmonicNumber1.Add(harmonicUTab1.ToArray());
                            harmonicUTab1.Clear();

                            for (int i = 1; i <= 40; i++)
                            {
                                harmonicUTab1.Add("MIE_LOGGERIHARM_IHARM" + i.ToString());
                            }
                            harmonicNumber2.Add(harmonicUTab1.ToArray());
                            harmonicUTab1.Clear();

                            // A METk_1_ID cell that is not a long ends the method silently.
                            if (!(dataGridView1.CurrentRow.Cells["METk_1_ID"].Value is long))
                            {
                                return;
                            }
                            long MET_ID = (long)dataGridView1.CurrentRow.Cells["METk_1_ID"].Value;
                            // The time column is chosen by memory type; it is passed to the
                            // provider with each harmonic query.
                            string mpiOscilType = null;
                            if (currentElement.memoryTyp == MemoryStructure.MemoryType.LOGGER2)
                            {
                                mpiOscilType = "MIE_ShowAlways_TimeSample";
                            }
                            else if (currentElement.memoryTyp == MemoryStructure.MemoryType.OSCILLOGRAM)
                            {
                                mpiOscilType = "MIE_ShowAlways_TIME_SAMPLE";
                            }

                            // The element's dataTable is split and must hold at least three names.
                            // For "A,B,C", voltage is read from "A,B" and current from "A,C".
                            string[] tabela = currentElement.dataTable.Split(',');

                            string label;
                            // Both calls write to label, so the label shown is the one from the
                            // current query.
                            List<double[]> result = _owner.plikDanych.getHarmonicData(tabela[0] + "," + tabela[1], MET_ID, mpiOscilType, harmonicNumber1, out label);
                            // The current arrays are appended after the voltage ones, so result[0]
                            // is taken as voltage and result[1] as current.
                            result.AddRange(_owner.plikDanych.getHarmonicData(tabela[0] + "," + tabela[2], MET_ID, mpiOscilType, harmonicNumber2, out label));

                            List<frmChart.chartSeries> series = new List<frmChart.chartSeries>();

                            // A null array is skipped, so a chart can show voltage only, current
                            // only, or both.
                            if (result[0] != null)
                            {
                                frmChart.chartSeries serieU = new frmChart.chartSeries();
                                serieU.name = "V";
                                serieU.text = "U [V]";
                                serieU.dataY = result[0];
                                series.Add(serieU);
                            }
                            if (result[1] != null)
                            {
                                frmChart.chartSeries serieU = new frmChart.chartSeries();
                                serieU.name = "A";
                                serieU.text = "I [A]";
                                serieU.dataY = result[1];
                                series.Add(serieU);
                            }
                            if (series.Count == 0)
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noHarmonicDataToDraw", "noHarmonicDataToDraw"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            frmChart.ShowHarmonicBar(this.FindForm(), series, _lang, GetCurrentMeter(null).Text, label);
                        }
                        else
                        {
                            // Other providers get both name lists in one query, and only harmonics
                            // 1 to 39 are requested, because the loops stop below 40.
                            List<string[]> harmonicNumber1 = new List<string[]>();

                            List<string> harmonicUTab1 = new List<string>();
                            for (int i = 1; i < 40; i++)
                            {
                                harmonicUTab1.Add("MIE_LOGGERUHARM_UHARM" + i.ToString());
                            }
                            harmonicNumber1.Add(harmonicUTab1.ToArray());
                            harmonicUTab1.Clear();

                            for (int i = 1; i < 40; i++)
                            {
                                harmonicUTab1.Add("MIE_LOGGERIHARM_IHARM" + i.ToString());
                            }
                            // The current names are the second entry of the same list and are not
                            // cleared afterwards.
                            harmonicNumber1.Add(harmonicUTab1.ToArray());

                            if (!(dataGridView1.CurrentRow.Cells["METk_1_ID"].Value is long))
                            {
                                return;
                            }
                            long MET_ID = (long)dataGridView1.CurrentRow.Cells["METk_1_ID"].Value;
                            string mpiOscilType = null;
                            if (currentElement.memoryTyp == MemoryStructure.MemoryType.LOGGER2)
                            {
                                mpiOscilType = "MIE_ShowAlways_TimeSample";
                            }
                            else if (currentElement.memoryTyp == MemoryStructure.MemoryType.OSCILLOGRAM)
                            {
                                mpiOscilType = "MIE_ShowAlways_TIME_SAMPLE";
                            }

                            // mpiOscilType is passed in as the time column and then overwritten
                            // through out, so after the call it holds the label for the chart.
                            List<double[]> result = _owner.plikDanych.getHarmonicData(currentElement.dataTable, MET_ID, mpiOscilType, harmonicNumber1, out mpiOscilType);

                            // Anything other than exactly two arrays, one for voltage and one for
                            // current, ends the method silently.
                            if (result.Count != 2)
                            {
                                return;
                            }

                            List<frmChart.chartSeries> series = new List<frmChart.chartSeries>();

                            if (result[0] != null)
                            {
                                frmChart.chartSeries serieU = new frmChart.chartSeries();
                                serieU.name = "V";
                                serieU.text = "U [V]";
                                serieU.dataY = result[0];
                                series.Add(serieU);
                            }
                            if (result[1] != null)
                            {
                                frmChart.chartSeries serieU = new frmChart.chartSeries();
                                serieU.name = "A";
                                serieU.text = "I [A]";
                                serieU.dataY = result[1];
                                series.Add(serieU);
                            }
                            if (series.Count == 0)
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noHarmonicDataToDraw", "noHarmonicDataToDraw"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            // The label returned by the provider, now held in mpiOscilType,
                            // becomes the chart's label.
                            frmChart.ShowHarmonicBar(this.FindForm(), series, _lang, GetCurrentMeter(null).Text, mpiOscilType);
                        }
                        // Every path through a supported model ends here without the fallback
                        // "select data" message.
                        return;
                    }
                }
            }
            // Reached only when there is no current row, the memory type is not OSCILLOGRAM or
            // LOGGER2, or the model is not an MPI530.
            KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
