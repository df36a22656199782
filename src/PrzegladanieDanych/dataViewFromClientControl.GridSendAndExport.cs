using ClosedXML.Excel;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json;
using Reader5.DostawcaDanych;
using Reader5.PrzegladanieDanych.Tests;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromClientControl : System.Windows.Forms.UserControl
    {
        internal delegate void DelegatSelectMeter(string[] functionList, Boolean isLogger, Boolean isTendRcd);

        internal delegate void DelegatSelectRowChange(int rowCount, int cellCount);

        /// <summary>
        /// Tag of a column header cell, as in the meter view, whose header painting serves here too.
        /// </summary>
        internal class HeaderDataClass : dataViewFromMeterControl.HeaderDataClass
        {
            internal HeaderDataClass(string text, bool check) : base(text, check) { }
        }

        /// <summary>
        /// GetFaza relies on this order (faza &lt;= Obwod3Fazy).
        /// </summary>
        internal enum fazy
        {
            Faza1,
            Faza2,
            Faza3,
            Obwod3Fazy
        }

        #region grid handlers
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            dataViewFromMeterControl.PaintHeader(dataGridViewTests, e, showCheckBoxOnColumnHeader, false);
        }

        private void dataGridView1_CellPainting_forWinXP(object sender, DataGridViewCellPaintingEventArgs e)
        {
            dataViewFromMeterControl.PaintHeader(dataGridViewTests, e, showCheckBoxOnColumnHeader, true);
        }

        /// <summary>
        /// Attached for non-PAT meters: header clicks select a column or row (see the meter view).
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataViewFromMeterControl.SelectHeaderLine(dataGridViewTests, e);
        }

        private void kryptonButtonMinus_Click(object sender, EventArgs e)
        {
            if (kryptonTrackBar1.Value > kryptonTrackBar1.Minimum)
                kryptonTrackBar1.Value--;
        }

        private void kryptonButtonPlus_Click(object sender, EventArgs e)
        {
            if (kryptonTrackBar1.Value < kryptonTrackBar1.Maximum)
                kryptonTrackBar1.Value++;
        }

        /// <summary>
        /// The track bar picks the tree icon size (16, 24 or 32 px).
        /// </summary>
        private void kryptonTrackBar1_ValueChanged(object sender, EventArgs e)
        {
            treeView.BeginUpdate();
            LoadImage();
            treeView.EndUpdate();
        }
        #endregion

        #region send to host
        internal bool CanSendData()
        {
            return dataGridViewTests.Rows.Count > 0;
        }

        /// <summary>
        /// True only when exactly one function containing "ISO" is current, the model is in
        /// fazoweModele, minCount is positive and the selection holds enough rows (see the meter
        /// view).
        /// </summary>
        internal bool CanSendFazaData(int minCount)
        {
            if (currentFunctions == null || currentFunctions.Length != 1 || !currentFunctions[0].Contains("ISO"))
                return false;
            DataMeterVAL5Class.TreeMeter model = GetCurrentElement();
            if (model == null || fazoweModele == null || !fazoweModele.Contains(model.model) || minCount <= 0)
                return false;
            if (dataGridViewTests.SelectedRows.Count == 0)
                return dataGridViewTests.Rows.Count >= minCount;
            if (dataGridViewTests.SelectedRows.Count == 1)
                return dataGridViewTests.Rows.Count - dataGridViewTests.SelectedRows[0].Index >= minCount;
            return dataGridViewTests.SelectedRows.Count % minCount == 0;
        }

        internal EventArgDaneZmiernika GetSelectedRow()
        {
            return new EventArgDaneZmiernika(ModelName(), WyznaczDaneDowyslania(SelectedRowIndexes()), FunctionsText());
        }

        internal EventArgDaneZmiernika GetSelectedCells()
        {
            // In row selection, whole rows are sent instead of single cells.
            if (dataGridViewTests.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                return GetSelectedRow();

            SortedDictionary<int, Dictionary<string, string>> selectedCells = new SortedDictionary<int, Dictionary<string, string>>();
            foreach (DataGridViewCell cell in dataGridViewTests.SelectedCells.Cast<DataGridViewCell>().OrderBy(c => c.ColumnIndex))
            {
                if (!selectedCells.ContainsKey(cell.RowIndex))
                    selectedCells.Add(cell.RowIndex, new Dictionary<string, string>());
                if (cell.Value != null && !String.IsNullOrEmpty(cell.Value.ToString()))
                    selectedCells[cell.RowIndex][cell.OwningColumn.DataPropertyName] = cell.Value.ToString();
            }
            return new EventArgDaneZmiernika(ModelName(), selectedCells.Values.ToList(), FunctionsText());
        }

        /// <summary>
        /// Sends the selected rows for one phase. A single selected row is extended downwards to
        /// ilosc rows; a longer selection is cut to a whole multiple of ilosc. Afterwards the row
        /// after the last one sent becomes selected, so repeated calls step through the grid.
        /// </summary>
        internal EventArgDaneZmiernika GetFaza(fazy faza, int ilosc)
        {
            if (currentFunctions == null || faza > fazy.Obwod3Fazy)
                return null;
            List<int> selectedRows = SelectedRowIndexes();
            if (selectedRows.Count == 0)
                return null;
            if (ilosc > 0)
            {
                if (selectedRows.Count == 1)
                    for (int i = 1; i < ilosc && selectedRows[0] + i < dataGridViewTests.RowCount; i++)
                        selectedRows.Add(selectedRows[0] + i);
                if (selectedRows.Count < ilosc)
                    return null;
                while (selectedRows.Count % ilosc != 0)
                    selectedRows.RemoveAt(selectedRows.Count - 1);
            }

            List<Dictionary<string, string>> daneDoWyslania = WyznaczDaneDowyslania(selectedRows);
            if (daneDoWyslania.Count == 0)
                return null;

            int lastRow = selectedRows[selectedRows.Count - 1];
            // On the final row the selection stays where it is.
            if (lastRow < dataGridViewTests.RowCount - 1)
            {
                lastRow++;
                dataGridViewTests.ClearSelection();
                dataGridViewTests.CurrentCell = dataGridViewTests.Rows[lastRow].Cells[dataGridViewTests.FirstDisplayedCell.ColumnIndex];
                dataGridViewTests.Rows[lastRow].Selected = true;
            }
            return new EventArgDaneZmiernika(ModelName(), daneDoWyslania, FunctionsText());
        }

        private string ModelName()
        {
            DataMeterVAL5Class.TreeMeter meter = GetCurrentElement();
            return meter == null ? null : meter.model.ToString();
        }

        /// <summary>
        /// Function names joined with a trailing ';', so {"A", "B"} gives "A;B;".
        /// </summary>
        private string FunctionsText()
        {
            string functions = "";
            if (currentFunctions != null)
                for (int i = 0; i < currentFunctions.Length; i++)
                    functions += currentFunctions[i] + ";";
            return functions;
        }

        /// <summary>
        /// Indexes of the rows that have a selected cell, in grid order.
        /// </summary>
        private List<int> SelectedRowIndexes()
        {
            List<int> selectedRows = dataGridViewTests.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().ToList();
            selectedRows.Sort();
            return selectedRows;
        }

        /// <summary>
        /// One record per result row of every test of the given grid rows. A record holds the
        /// non-empty cells of the grid row (test data), then the non-empty columns of the result,
        /// MIE_Function (the test table or the Esonel measure name) and MIE_Description (the tree
        /// node text) when it is not already there.
        /// </summary>
        private List<Dictionary<string, string>> WyznaczDaneDowyslania(List<int> selectedRows)
        {
            List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
            DataMeterVAL5Class.TreeMeter meter = GetCurrentElement();
            if (meter == null)
                return result;
            foreach (int rowIndex in selectedRows)
            {
                DataGridViewRow gridRow = dataGridViewTests.Rows[rowIndex];
                Dictionary<string, string> test = new Dictionary<string, string>();
                foreach (DataGridViewCell cell in gridRow.Cells)
                    if (cell.Value != null && !String.IsNullOrEmpty(cell.Value.ToString()) && !test.ContainsKey(cell.OwningColumn.DataPropertyName))
                        test.Add(cell.OwningColumn.DataPropertyName, cell.Value.ToString());

                List<string> functions = new List<string>();
                List<DataTable> data = new List<DataTable>();
                if (meter.IsEsonel)
                {
                    string idKey = dataGridViewTests.Columns.Contains("id") ? "id" : "tree_object_id";
                    functions.Add(gridRow.Cells["name"].Value.ToString().ToUpperInvariant());
                    data.Add(_owner.plikDanych.GetResults(gridRow.Cells[idKey].Value.ToString()));
                }
                else
                {
                    functions = gridRow.Cells["TES_TestList"].Value.ToString().Split(';').Distinct().ToList();
                    data = _owner.plikDanych.GetData(gridRow.Cells["TESk_1_ID"].Value.ToString(), functions.ToArray(), true);
                }
                if (data == null)
                    continue;

                for (int j = 0; j < data.Count && j < functions.Count; j++)
                {
                    if (data[j] == null)
                        continue;
                    foreach (DataRow dataRow in data[j].Rows)
                    {
                        Dictionary<string, string> free = new Dictionary<string, string>(test);
                        foreach (DataColumn column in data[j].Columns)
                            if (dataRow[column] != null && !String.IsNullOrEmpty(dataRow[column].ToString()))
                                free[column.ColumnName] = dataRow[column].ToString();
                        free["MIE_Function"] = functions[j];
                        if (!free.ContainsKey("MIE_Description"))
                            free.Add("MIE_Description", meter.Text);
                        result.Add(free);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Opens the export dialog with the clients of the tree (top-level client nodes and client
        /// nodes one level down) and hands it the callback that builds the protocol.
        /// </summary>
        internal void BuildProtocol(ReaderForm.OnDataFromMeterSendEventDelegate buildProtocol)
        {
            Reader5.SendStructure.frmExportToProtocol frmExportToProtocol = new SendStructure.frmExportToProtocol(_owner, _kryptonManager, _lang);
            foreach (TreeNode node in treeView.Nodes)
            {
                List<TreeNode> nodes = new List<TreeNode> { node };
                nodes.AddRange(node.Nodes.Cast<TreeNode>());
                foreach (TreeNode klientNode in nodes)
                {
                    DataMeterVAL5Class.TreeMeter klient = klientNode.Tag as DataMeterVAL5Class.TreeMeter;
                    if (klient != null && klient.typ == DataMeterVAL5Class.treeTypElement.Client)
                        frmExportToProtocol.AddKlient(klient.Text, klient.adres + "\n" + klient.city + " " + klient.zipCode, klientNode.IsSelected, klientNode);
                }
            }
            frmExportToProtocol.callbackFunction = buildProtocol;
            frmExportToProtocol.ShowDialog(_owner);
            frmExportToProtocol.Dispose();
        }
        #endregion

        #region Excel
        /// <summary>
        /// Writes the tests of the shown node to an .xlsx file: the visible grid columns, the tree
        /// path and one column per test, as laid out by createColumnExcell.
        /// </summary>
        internal void ExportToExcell()
        {
            if (!(treeView.SelectedNode?.Tag is DataMeterVAL5Class.TreeMeter) || dataGridViewTests.Rows.Count == 0)
            {
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmExport", "noFoundData", "noFoundData"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (SaveFileDialog savePlik = new SaveFileDialog())
            {
                savePlik.Filter = _lang.ReadString("frmExport", "excelFile", "excelFile") + "(*.xlsx)|*.xlsx";
                savePlik.InitialDirectory = _owner.setting.LastOpenPath;
                savePlik.FileName = Path.GetFileNameWithoutExtension(_owner.plikDanych.filePath) + ".xlsx";
                if (savePlik.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                try
                {
                    writeExcellFile(savePlik.FileName);
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex);
                    KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmExport", "noCanCreateFile", "noCanCreateFile").Replace("%1%", savePlik.FileName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmExport", "saveEndOK", "saveEndOK").Replace("%1%", savePlik.FileName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void writeExcellFile(string fileName)
        {
            DataTable table = createColumnExcell();
            DataMeterVAL5Class.TreeMeter treeMeter = (DataMeterVAL5Class.TreeMeter)treeView.SelectedNode.Tag;
            for (int k = 0; k < dataGridViewTests.Rows.Count; k++)
            {
                DataRow excelRow = table.NewRow();
                int c = 0;
                for (int i = 0; i < dataGridViewTests.Columns.Count; i++)
                    if (dataGridViewTests.Columns[i].Visible)
                        excelRow[c++] = Convert.ToString(dataGridViewTests[i, k].FormattedValue);
                excelRow[c] = treeView.SelectedNode.FullPath;
                if (treeMeter.IsElvalix)
                    fillElvalixResults(excelRow, dataGridViewTests[dataGridViewTests.Columns.Contains("id") ? "id" : "tree_object_id", k].Value.ToString());
                else
                    fillTestResults(excelRow, k);
                table.Rows.Add(excelRow);
            }

            string sheetName = treeMeter.Text ?? "Data";
            foreach (char forbidden in @":\/?*[]")
                sheetName = sheetName.Replace(forbidden, ' ');
            using (document = new XLWorkbook())
            {
                IXLWorksheet sheet = document.Worksheets.Add(sheetName.Trim().Length == 0 ? "Data" : (sheetName.Length > 31 ? sheetName.Substring(0, 31) : sheetName));
                sheet.Cell(1, 1).InsertTable(table);
                sheet.Columns().AdjustToContents();
                document.SaveAs(fileName);
            }
            document = null;
        }

        /// <summary>
        /// Each test column gets the Excel text of the result panels, several results of one test
        /// separated by a blank line.
        /// </summary>
        private void fillTestResults(DataRow excelRow, int k)
        {
            string[] tests = dataGridViewTests["TES_TestList", k].Value.ToString().Split(';').Distinct().ToArray();
            List<DataTable> data = _owner.plikDanych.GetData(dataGridViewTests["TESk_1_ID", k].Value.ToString(), tests, true);
            for (int j = 0; j < tests.Length && data != null && j < data.Count; j++)
            {
                string columnName = _lang.ReadString("PAT815Tests", tests[j], tests[j]);
                if (data[j] == null || !excelRow.Table.Columns.Contains(columnName))
                    continue;
                List<string> texts = new List<string>();
                for (int i = 0; i < data[j].Rows.Count; i++)
                {
                    try
                    {
                        texts.Add(excelText(tests[j], data[j], i));
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteError(ex);
                    }
                }
                excelRow[columnName] = string.Join("\n\n", texts);
            }
        }

        private string excelText(string test, DataTable table, int i)
        {
            switch (test)
            {
                case "ValueRPE": return new Tests.RPE(_lang, table, i).Excel;
                case "ValueVisualInspection": return new VisualCheck(_lang, table, i).Excel;
                case "ValueRISO":
                case "ValueRISOPES":
                case "ValueRISOLNS": return new Tests.RISO(_lang, table, i).Excel;
                case "ValueISUB": return new ISUB(_lang, table, i).Excel;
                case "ValueIPE": return new IPE(_lang, table, i).Excel;
                case "ValueIdelta": return new IDELTA(_lang, table, i).Excel;
                case "ValueIt": return new Tests.IT(_lang, table, i).Excel;
                case "ValuePower": return new Tests.Power(_lang, table, i).Excel;
                case "ValueIEC": return new IEC(_lang, table, false, i).Excel;
                case "ValueIEC_Complete": return new IEC(_lang, table, true, i).Excel;
                case "ValueRCD": return new Tests.RCD(_lang, table, i).Excel;
                case "ValueHV": return new HV(_lang, table, i).Excel;
                case "ValueIClamp": return new IClamp(_lang, table, i).Excel;
                case "ValuePelvSelv": return new Selv_Pelv(_lang, table, i).Excel;
                case "ValueU0": return new U0Peak(_lang, table, i).Excel;
                case "ValueUR": return new U0RMS(_lang, table, i).Excel;
                case "ValueIL": return new ValueIL(_lang, table, i).Excel;
                case "ValueIp": return new ValueIP(_lang, table, i).Excel;
            }
            // Tests without an export text list their VAL_ columns as "column = value".
            List<string> lines = new List<string>();
            foreach (DataColumn column in table.Columns)
                if (column.ColumnName.StartsWith("VAL_") && table.Rows[i][column].ToString().Length > 0)
                    lines.Add(_lang.ReadString("PAT815Tests", column.ColumnName, column.ColumnName) + " = " + table.Rows[i][column]);
            return string.Join("\n", lines);
        }

        /// <summary>
        /// Elvalix results: a visual test gives each measure's result under its description, other
        /// results each DecimalUnitState value, with prefix and unit in the "(name)" column.
        /// </summary>
        private void fillElvalixResults(DataRow excelRow, string id)
        {
            DataTable results = _owner.plikDanych.GetResults(id);
            if (results == null)
                return;
            for (int r = 0; r < results.Rows.Count; r++)
            {
                string json = results.Rows[r]["measures_json"].ToString();
                if (results.Rows[r]["type"].ToString() == "VisualTest")
                {
                    ElvalixJsonResultModel.VisualTestMeasuresList visualList = JsonConvert.DeserializeObject<ElvalixJsonResultModel.VisualTestMeasuresList>(json);
                    foreach (ElvalixJsonResultModel.VisualTestMeasure measure in JsonConvert.DeserializeObject<List<ElvalixJsonResultModel.VisualTestMeasure>>(visualList.UserDefinedMeasureParameters.TextStates[0].Text))
                    {
                        string columnName = elvalixColumnName(measure.Description);
                        if (excelRow.Table.Columns.Contains(columnName))
                            excelRow[columnName] = _lang.ReadString("ElvalixTests", measure.TestResult ?? "", measure.TestResult ?? "");
                    }
                }
                else
                {
                    foreach (ElvalixJsonResultModel.DecimalUnitStates state in JsonConvert.DeserializeObject<ElvalixJsonResultModel.MeasuresList>(json).DecimalUnitStates)
                    {
                        if (string.IsNullOrEmpty(state.Name) || state.DecimalUnit == null)
                            continue;
                        string columnName = elvalixColumnName(state.Name);
                        if (excelRow.Table.Columns.Contains(columnName))
                            excelRow[columnName] = state.DecimalUnit.Value.ToString();
                        if (excelRow.Table.Columns.Contains("(" + columnName + ")"))
                            excelRow["(" + columnName + ")"] = state.DecimalUnit.Prefix + state.DecimalUnit.Unit;
                    }
                }
            }
        }

        private string elvalixColumnName(string name)
        {
            return _lang.ReadString("ElvalixTests", name, name).Replace("<sub>", null).Replace("</sub>", null);
        }
        #endregion
    }
}
