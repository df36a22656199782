/*
 * Loads the owner's data provider (`_owner.plikDanych`) into `dataGridView1`. It then turns the
 * user's selection into `EventArgDaneZmiernika` payloads: the current tree element's model as
 * text, a list of string dictionaries keyed by column data property names, and the current
 * functions joined with ";". Every extraction method reads shared control state: the grid's
 * selection mode and selection, `currentFunctions`, the selected `treeView` node and
 * `_owner.plikDanych`. `LoadDPEData` must bind the grid before those methods read it.
 * `CanSendData` and `CanSendFazaData` report whether the current grid state can produce a payload.
 * For MPI540 data, `getAllTestPoint` can bypass the grid and gather every test point under a tree
 * object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Reader5.DostawcaDanych;
using static Reader5.DostawcaDanych.DataMeterVAL5Class;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromMeterControl : UserControl
    {
        private void LoadDPEData()
        {
            // Layout stays suspended while the columns are rebuilt, and it is resumed on both the
            // early-return path and the normal path.
            dataGridView1.SuspendLayout();
            dataGridView1.Columns.Clear();
            dataGridView1.CellMouseClick -= dataGridView1_CellMouseClick;

            // Binding the returned source regenerates the columns. A null source or a source with
            // no columns leaves an empty grid and ends the load.
            dataGridView1.DataSource = _owner.plikDanych.GetData(null, null);
            if (dataGridView1.DataSource == null || dataGridView1.Columns.Count == 0)
            {
                dataGridView1.ResumeLayout();
                return;
            }

            dataGridView1.Columns["WYNk_1_ID"].Visible = false;

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // Headers mark subscripts with "/w/" and "/m/", which become <sub> and </sub>; for
                // example "U/w/0/m/" shows as "U<sub>0</sub>". The tooltip strips the tags again,
                // giving "U0".
                dataGridView1.Columns[i].HeaderText = _owner.plikDanych.getColumnHeaderText(dataGridView1.Columns[i].Name).Replace("/w/", "<sub>").Replace("/m/", "</sub>");
                dataGridView1.Columns[i].ToolTipText = dataGridView1.Columns[i].HeaderText.Replace("<sub>", "").Replace("</sub>", "");
                // With sorting disabled, grid row order stays the same as the bound table's row
                // order. `getVisualValues` depends on this when it indexes the DataTable by grid
                // row index.
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // Each column is sized to its cell contents, ignoring the header, and then widened
                // by 15 pixels. Header height is fitted once after the loop.
                dataGridView1.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCellsExceptHeader);
                dataGridView1.Columns[i].Width += 15;

            }
            dataGridView1.AutoResizeColumnHeadersHeight();

            dataGridView1.ResumeLayout();

            // Puts the current cell on the first visible cell. It then selects either that cell or
            // its whole row, depending on the selection mode, so a later send has a selection to
            // work on.
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell;
                if (dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    dataGridView1.CurrentCell.Selected = true;
                else
                    dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Selected = true;
                dataGridView1.Update();
            }
        }

        internal bool CanSendData()
        {
            return dataGridView1.Rows.Count > 0;
        }

        /// <summary>
        /// Returns true only when all of these hold: exactly one current function, which contains
        /// "ISO"; the current element's model is listed in `fazoweModele`; `minCount` is positive;
        /// and the row count rule below is met.
        /// </summary>
        internal bool CanSendFazaData(int minCount)
        {
            if (currentFunctions.Length != 1)
                return false;
            bool go = false;

            for (int i = 0; i < currentFunctions.Length; i++)
            {
                if (currentFunctions[i].Contains("ISO"))
                {
                    go = true;
                    break;
                }
            }

            if (!go)
                return false;

            TreeMeter model = GetCurrentElement();
            if (fazoweModele != null && fazoweModele.Contains(model.model))
            {
                if (minCount > 0)
                {
                    // With no selected rows, the whole grid must hold at least `minCount` rows.
                    // With one selected row, counting runs from it to the end: 10 rows, index 7,
                    // `minCount` 3 gives 10 - 7 = 3, so true. With several selected rows, their
                    // count must be a multiple of `minCount`: 6 with 3 is true, 4 with 3 is false.
                    if (dataGridView1.SelectedRows.Count == 0)
                    {
                        return dataGridView1.Rows.Count >= minCount;
                    }
                    else if (dataGridView1.SelectedRows.Count == 1)
                    {
                        return dataGridView1.Rows.Count - dataGridView1.SelectedRows[0].Index >= minCount;
                    }
                    else
                    {
                        return dataGridView1.SelectedRows.Count % minCount == 0;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Packs the selected rows from `WyznaczDaneDowyslania` together with the functions as
        /// "A;B;", each followed by a semicolon.
        /// </summary>
        internal EventArgDaneZmiernika GetSelectedRow()
        {
            string functions = "";
            for (int i = 0; i < currentFunctions.Length; i++)
            {
                functions += currentFunctions[i].ToString() + ";";
            }

            return new EventArgDaneZmiernika(GetCurrentElement().model.ToString(), WyznaczDaneDowyslania(), functions);
        }

        /// <summary>
        /// For MPI540 data, a Device node sends its selected grid rows, and any other node sends
        /// the test points of its child devices. Every other provider type uses the selected rows.
        /// </summary>
        internal EventArgDaneZmiernika getAllTestPoint(bool AutoISO)
        {
            if (_owner.plikDanych is DataMeterMPI540Class)
            {
                if (((TreeMeter)this.treeView.SelectedNode.Tag).typ == treeTypElement.Device)
                {
                    return GetSelectedRow(AutoISO);
                }
                else
                {
                    return getDataFromObject(this.treeView.SelectedNode);
                }
            }

            return GetSelectedRow(AutoISO);
        }

        /// <summary>
        /// Walks only the direct children of the node and collects the records of each Device
        /// child. `value` is scratch space: each `AnalizeTestPointInObiect` call replaces its list.
        /// The result carries the fixed function text "Foton3" and the model of the current
        /// element, not of the children.
        /// </summary>
        private EventArgDaneZmiernika getDataFromObject(TreeNode node)
        {
            List<Dictionary<string, string>> data = new List<Dictionary<string, string>>();
            EventArgDaneZmiernika value = new EventArgDaneZmiernika();
            value.typDanych = DataTypeEvenArgDaneZMiernika.wynikiZMienrika;
            DataMeterVAL5Class factory = null;
            if (_owner != null)
            {
                factory = _owner.plikDanych;
            }
            if (factory != null)
            {
                if (factory.GetType() == typeof(DataMeterMPI540Class))
                {
                    foreach (TreeNode item in node.Nodes)
                    {
                        TreeMeter points = (TreeMeter)item.Tag;
                        if (points.typ == treeTypElement.Device)
                        {
                            AnalizeTestPointInObiect(value, points);
                            if (value.dane != null && value.dane.Count > 0)
                            {
                                data.AddRange(value.dane);
                            }
                        }
                    }
                }
            }

            return new EventArgDaneZmiernika(GetCurrentElement().model.ToString(), data, "Foton3");
        }
        /// <summary>
        /// Builds one record per table row for each function of the meter. Each function's data is
        /// queried separately. Records are merged into `dane.dane` ordered by measurement number.
        /// An empty result is stored as null, which callers test for. Nothing is set when `_owner`
        /// is null.
        /// </summary>
        private void AnalizeTestPointInObiect(EventArgDaneZmiernika dane, TreeMeter meter)
        {
            DataMeterVAL5Class factory = null;
            if (_owner != null)
            {
                factory = _owner.plikDanych;
            }
            else
            {
                return;
            }
            dane.miernik = meter.model.ToString();
            dane.dane = new List<Dictionary<string, string>>();

            if (factory.GetType() == typeof(DataMeterMPI540Class))
            {
                List<string> functions = factory.getFunctionList(meter.ID, meter).ToList();

                foreach (string function in functions)
                {
                    List<string> functionTmp = new List<string>();
                    functionTmp.Add(function);
                    DataTable tmp = factory.GetData(meter, functionTmp.ToArray());

                    for (int indexLoop = 0; indexLoop < tmp.Rows.Count; indexLoop++)
                    {
                        Dictionary<string, string> tmpData = new Dictionary<string, string>();

                        // `MIE_MEASURE_ID` is the 1-based row position within this function's
                        // table, so each function numbers its rows from 1. Because these five keys
                        // go in first with Add, a table column of the same name would throw.
                        tmpData.Add("MIE_TREE_ID", meter.ID.ToString());
                        tmpData.Add("MIE_MEASURE_ID", (indexLoop + 1).ToString());
                        tmpData.Add("MIE_Function", function);
                        tmpData.Add("MIE_Description", meter.name);
                        tmpData.Add("MIE_ShortName", meter.shortName);

                        DataRow rowTmpData = tmp.Rows[indexLoop];

                        for (int index = 0; index < tmp.Columns.Count; index++)
                        {

                            // Only non-empty cells become keys, so records from the same table can
                            // have different key sets.
                            if (rowTmpData[index] != null && !String.IsNullOrEmpty(rowTmpData[index].ToString()))
                            {
                                tmpData.Add(tmp.Columns[index].ColumnName, rowTmpData[index].ToString());
                            }
                        }

                        if (tmpData.Count > 1)
                        {
                            orderAddData(tmpData, dane, indexLoop + 1);
                        }
                    }
                }

            }

            if (dane.dane.Count == 0)
            {
                dane.dane = null;
            }
        }

        /// <summary>
        /// Inserts the record before the first one with a larger `MIE_MEASURE_ID`, so equal numbers
        /// keep their arrival order. Example: function A gives 1,2,3; B's 1 and 2 then land to give
        /// A1,B1,A2,B2,A3, which interleaves the functions by measurement number.
        /// </summary>
        private void orderAddData(Dictionary<string, string> data, EventArgDaneZmiernika dane, int id)
        {
            if (dane.dane.Count == 0)
            {
                dane.dane.Add(data);
                return;
            }
            for (int i = 0; i < dane.dane.Count; i++)
            {
                if (Convert.ToInt32(dane.dane[i]["MIE_MEASURE_ID"]) > id)
                {
                    dane.dane.Insert(i, data);
                    return;
                }
            }
            dane.dane.Add(data);
        }

        /// <summary>
        /// The AutoISO layout is used only when the flag is set and the single current function is
        /// exactly "AUTOISO". A second function, or a different one, takes the plain row path.
        /// </summary>
        internal EventArgDaneZmiernika GetSelectedRow(bool AutoISO)
        {
            string functions = "";
            for (int i = 0; i < currentFunctions.Length; i++)
            {
                functions += currentFunctions[i].ToString() + ";";
            }

            if (AutoISO && functions == "AUTOISO;")
                return new EventArgDaneZmiernika(GetCurrentElement().model.ToString(), WyznaczDaneDowyslaniaAutoISO(), functions);
            else
            {
                List<Dictionary<string, string>> result = WyznaczDaneDowyslania();
                return new EventArgDaneZmiernika(GetCurrentElement().model.ToString(), result, functions);
            }
        }
        /// <summary>
        /// In full-row mode, this defers to `GetSelectedRow()`. Otherwise each row with selected
        /// cells yields one dictionary holding only those cells. Rows come in ascending index order
        /// and columns in ascending column index order. A row whose selected cells are all empty
        /// still adds an empty dictionary.
        /// </summary>
        internal EventArgDaneZmiernika GetSelectedCells()
        {
            SortedDictionary<int, List<int>> selectedCells = new SortedDictionary<int, List<int>>();

            if (dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                return GetSelectedRow();
            }

            for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
            {
                if (!selectedCells.ContainsKey(dataGridView1.SelectedCells[i].RowIndex))
                {
                    selectedCells.Add(dataGridView1.SelectedCells[i].RowIndex, new List<int>());
                }
                selectedCells[dataGridView1.SelectedCells[i].RowIndex].Add(dataGridView1.SelectedCells[i].ColumnIndex);
            }


            foreach (int tmp in selectedCells.Keys)
            {
                selectedCells[tmp].Sort();
            }

            List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
            foreach (KeyValuePair<int, List<int>> row in selectedCells)
            {
                Dictionary<string, string> free = new Dictionary<string, string>();
                DataGridViewRow rowData = dataGridView1.Rows[row.Key];

                for (int i = 0; i < row.Value.Count; i++)
                {
                    if (rowData.Cells[row.Value[i]].Value != null && !String.IsNullOrEmpty(rowData.Cells[row.Value[i]].Value.ToString()))
                    {
                        free.Add(rowData.Cells[row.Value[i]].OwningColumn.DataPropertyName, rowData.Cells[row.Value[i]].Value.ToString());
                    }
                }
                result.Add(free);
            }

            selectedCells.Clear();
            selectedCells = null;


            string functions = "";
            for (int i = 0; i < currentFunctions.Length; i++)
            {
                functions += currentFunctions[i].ToString() + ";";
            }

            return new EventArgDaneZmiernika(GetCurrentElement().model.ToString(), result, functions);
        }

        /// <summary>
        /// Collects the distinct selected row indices, taken either from `SelectedRows` or from the
        /// rows of the selected cells, and sorts them ascending. The order of the result therefore
        /// follows the grid and not the click order.
        /// </summary>
        private List<Dictionary<string, string>> WyznaczDaneDowyslania()
        {
            List<int> selectedRows = new List<int>() { };

            if (dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                {
                    selectedRows.Add(dataGridView1.SelectedRows[i].Index);
                }
            }
            else
            {
                for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
                {
                    if (selectedRows.IndexOf(dataGridView1.SelectedCells[i].RowIndex) < 0)
                        selectedRows.Add(dataGridView1.SelectedCells[i].RowIndex);
                }
            }
            selectedRows.Sort();

            List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();

            for (int z = 0; z < selectedRows.Count; z++)
            {
                bool visualMesurement = false;
                Dictionary<string, string> free = new Dictionary<string, string>();
                DataGridViewRow row = dataGridView1.Rows[selectedRows[z]];
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    // Every non-empty cell is included, including cells of hidden columns such as
                    // `WYNk_1_ID`.
                    if (row.Cells[i].Value != null && !String.IsNullOrEmpty(row.Cells[i].Value.ToString()))
                    {
                        // Once any non-empty column name contains "VisualMeasurement_", the flag
                        // stays set for the rest of the row.
                        if (!visualMesurement)
                            visualMesurement = row.Cells[i].OwningColumn.DataPropertyName.Contains("VisualMeasurement_");
                        if (row.Cells[i].OwningColumn.DataPropertyName.Contains("evaluate"))
                        {
                            // A column whose name contains "evaluate" also adds "evaluateEnum", a
                            // language-independent value mapped from the localized text. A second
                            // such column in one row would repeat this key for Add.
                            free.Add("evaluateEnum", getVisualEvaluateEnum(row.Cells[i].Value.ToString()));
                        }
                        free.Add(row.Cells[i].OwningColumn.DataPropertyName, row.Cells[i].Value.ToString());
                    }

                }

                // For MPI540 rows, visual measurements receive extra table columns, and every row
                // receives the name and short name of the selected tree node's meter. For MMR
                // rows, the node's Text is added only when the row has no `MIE_Description` of its
                // own.
                if (_owner.plikDanych is DataMeterMPI540Class)
                {
                    if (visualMesurement)
                        free = getVisualValues(row, free);

                    TreeMeter meter = (TreeMeter)treeView.SelectedNode.Tag;
                    free.Add("MIE_Description", meter.name);
                    free.Add("MIE_ShortName", meter.shortName);
                }
                if (_owner.plikDanych is DataMeterMMRClass)
                {
                    TreeMeter meter = (TreeMeter)treeView.SelectedNode.Tag;
                    if (!free.ContainsKey("MIE_Description"))
                        free.Add("MIE_Description", meter.Text);
                }

                result.Add(free);
            }

            selectedRows.Clear();
            selectedRows = null;

            return result;
        }

        /// <summary>
        /// Maps the displayed text back to a fixed value by comparing it with the localized strings
        /// from the MPI540Header section. Any other text, such as an untranslated or empty value,
        /// gives "Unknown".
        /// </summary>
        private string getVisualEvaluateEnum(string value)
        {
            if (_lang.ReadString("MPI540Header", "evaluate_Correct", "evaluate_Correct") == value)
            {
                return "Correct";
            }
            if (_lang.ReadString("MPI540Header", "evaluate_Incorrect", "evaluate_Incorrect") == value)
            {
                return "Incorrect";
            }
            return "Unknown";
        }

        /// <summary>
        /// Reads straight from the bound DataTable. This assumes the grid's data source is a
        /// DataTable and that the grid row index matches the table row index.
        /// </summary>
        private Dictionary<string, string> getVisualValues(DataGridViewRow row, Dictionary<string, string> value)
        {
            DataTable data = (DataTable)dataGridView1.DataSource;
            foreach (DataColumn column in data.Columns)
            {
                try
                {
                    // A column is kept when its name contains both "query" and "result", or when
                    // it contains "step". All other columns are skipped.
                    if ((!column.ColumnName.Contains("query")
                        || !column.ColumnName.Contains("result"))
                        && !column.ColumnName.Contains("step"))
                        continue;

                    if (data.Rows[row.Index][column.ColumnName] == null ||
                        String.IsNullOrEmpty(data.Rows[row.Index][column.ColumnName].ToString()))
                        continue;

                    // When a key is already in the dictionary, for example from the row's own
                    // cells, Add throws, and the catch below skips that column while keeping the
                    // existing value.
                    value.Add(column.ColumnName, data.Rows[row.Index][column.ColumnName].ToString());
                }
                catch (Exception)
                {
                }
            }

            return value;
        }

        /// <summary>
        /// Splits each selected row into one record per cable. Non-AUTOISO columns go into a shared
        /// `global` set. AUTOISO columns are grouped by the third "_"-separated part of their name,
        /// and each group gets a copy of `global` plus a cable name. One `XmlHandler` serves every
        /// row.
        /// </summary>
        private List<Dictionary<string, string>> WyznaczDaneDowyslaniaAutoISO()
        {
            List<int> selectedRows = new List<int>() { };

            if (dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                {
                    selectedRows.Add(dataGridView1.SelectedRows[i].Index);
                }
            }
            else
            {
                for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
                {
                    if (selectedRows.IndexOf(dataGridView1.SelectedCells[i].RowIndex) < 0)
                        selectedRows.Add(dataGridView1.SelectedCells[i].RowIndex);
                }
            }
            selectedRows.Sort();

            List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
            XmlHandler pe5Config = new XmlHandler();

            for (int z = 0; z < selectedRows.Count; z++)
            {
                // `global` holds only the non-AUTOISO columns met before the current cell. A cable
                // record therefore copies just the shared columns that come earlier in column
                // order.
                Dictionary<string, string> global = new Dictionary<string, string>();
                List<string> itemPE5Config = new List<string>() { };
                Dictionary<string, string> free = new Dictionary<string, string>();
                List<Dictionary<string, string>> itemResult = new List<Dictionary<string, string>>();
                DataGridViewRow row = dataGridView1.Rows[selectedRows[z]];

                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if (row.Cells[i].Value != null && !String.IsNullOrEmpty(row.Cells[i].Value.ToString()))
                    {
                        string name = row.Cells[i].OwningColumn.DataPropertyName;
                        if (!name.Contains("AUTOISO"))
                        {
                            global.Add(row.Cells[i].OwningColumn.DataPropertyName, row.Cells[i].Value.ToString());
                        }
                        else
                        {
                            // The title is built only while no record is open. It comes from
                            // `MIE_Description`, then `MIE_DESCRIPTION`, or else from the bank and
                            // cell: Bank "2" and Cell "5" give "BANK 2 CELL 5", and with no Bank a
                            // null title plus "CELL 5" gives "CELL 5". When no title is found, no
                            // title record is made.
                            if (free.Count == 0)
                            {
                                string title = null;

                                if (global.ContainsKey("MIE_Description"))
                                    title = global["MIE_Description"];
                                else if (global.ContainsKey("MIE_DESCRIPTION"))
                                    title = global["MIE_DESCRIPTION"];
                                else
                                {
                                    if (global.ContainsKey("MIE_Bank"))
                                        title = "BANK " + global["MIE_Bank"] + " ";
                                    if (global.ContainsKey("MIE_Cell"))
                                        title += "CELL " + global["MIE_Cell"];
                                }

                                if (title != null)
                                {
                                    free.Add("TelbetorPE5_TitleRow", title);
                                    free.Add("TelbetorPE5_Text", title);
                                }
                            }
                            // A name splitting into four or more parts is grouped by part [2]; for
                            // example "a_b_c_d" belongs to cable "c". Names with three or fewer
                            // parts are left out of every record.
                            string[] loadName = row.Cells[i].OwningColumn.DataPropertyName.Split(new char[] { '_' });
                            if (loadName.Length > 3)
                            {
                                if (!itemPE5Config.Contains(loadName[2]))
                                {
                                    itemPE5Config.Add(loadName[2]);
                                    // The first cable of a row pushes the title-only record built
                                    // above. When a title is found, the row therefore starts with
                                    // a record holding just TelbetorPE5_TitleRow and
                                    // TelbetorPE5_Text.
                                    if (free.Count != 0)
                                        itemResult.Add(free);
                                    free = new Dictionary<string, string>();
                                    foreach (KeyValuePair<string, string> add in global)
                                    {
                                        free.Add(add.Key, add.Value);
                                    }
                                    // The cable name is looked up from the cable key that was just
                                    // registered.
                                    free.Add("MIE_CableName", pe5Config.ReadName(itemPE5Config[itemPE5Config.Count - 1]));
                                }

                                free.Add(row.Cells[i].OwningColumn.DataPropertyName, row.Cells[i].Value.ToString());
                            }
                        }
                    }
                    // After the last cell, the open record is pushed: either the last cable's
                    // record or, when the row had no cable columns, the title-only record. A row
                    // with only empty or non-AUTOISO cells adds nothing.
                    if (i == row.Cells.Count - 1 && free.Count != 0)
                        itemResult.Add(free);
                }

                result.AddRange(itemResult);
            }

            selectedRows.Clear();
            selectedRows = null;

            return result;
        }
    }
}
