/*
 * Turns the selected rows of the meter data grid into string dictionaries to send out, and opens
 * the protocol export dialog. GetFaza picks how many rows one send needs from the phase and the
 * active function. It calls WyznaczDaneDowyslaniaDlaFaz to read those rows' cells, then moves the
 * grid's current cell to the row after the last one used, so repeated calls step down the table.
 * It then wraps the data with the element's model name and a semicolon-joined function list.
 * BuildProtocol separately gathers client nodes from the tree and passes them, with a callback, to
 * a modal export form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Reader5.DostawcaDanych;
using DaslFetcher.Meters;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromMeterControl : UserControl
    {
        /// <summary>
        /// Returns one dictionary per usable row, keyed by output field name, or null when the
        /// selection cannot supply enough rows. The out lastRow reports the bottom grid row used,
        /// or -1 when no full block of rows was taken; GetFaza uses it to advance the selection.
        /// </summary>
        private List<Dictionary<string, string>> WyznaczDaneDowyslaniaDlaFaz(bool trzyFazowy, int wymaganaIloscWierszy, out int lastRow)
        {
            // Stays -1 on every early return and on the short-selection path of RISO_UNISCHOKO, so
            // GetFaza leaves the selection alone in those cases.
            lastRow = -1;
            List<Dictionary<string, string>> daneDoWyslania = new List<Dictionary<string, string>>();
            // Data is only built when exactly one function is active; this check also guards the
            // later currentFunctions[0] reads in this method.
            if (currentFunctions.Length != 1) return null;
            List<int> selectedRows = new List<int>();
            if (dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                if (dataGridView1.SelectedCells.Count == 1)
                {
                    // A single anchor cell expands downward to the required count, clipped at the
                    // grid end. Example: a cell in row 8 of a 10-row grid with 3 required gives
                    // rows 8 and 9 only, so the count check below fails.
                    for (int i = 0; i < wymaganaIloscWierszy; i++)
                    {
                        if (dataGridView1.SelectedCells[0].RowIndex + i < dataGridView1.RowCount)
                            selectedRows.Add(dataGridView1.SelectedCells[0].RowIndex + i);
                    }
                }
                else if (dataGridView1.SelectedCells.Count > 1)
                {
                    // Several cells in one row must count as one row, hence the Contains check.
                    // The sort makes the last element the bottom row, which lastRow relies on.
                    for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
                    {
                        if (!selectedRows.Contains(dataGridView1.SelectedCells[i].RowIndex))
                            selectedRows.Add(dataGridView1.SelectedCells[i].RowIndex);
                    }
                    selectedRows.Sort();
                }
            }
            else if (dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                if (dataGridView1.SelectedRows.Count == 1)
                {
                    for (int i = 0; i < wymaganaIloscWierszy; i++)
                    {
                        // Same downward expansion as the cell case, starting from the one selected
                        // row's index.
                        if (dataGridView1.SelectedRows[0].Index + i < dataGridView1.RowCount)
                            selectedRows.Add(dataGridView1.SelectedRows[0].Index + i);
                    }
                }
                else if (dataGridView1.SelectedRows.Count > 1)
                {
                    // Selected rows are already distinct, so no duplicate check is needed. They
                    // are sorted so processing and lastRow go top to bottom, whatever order the
                    // collection reports them in.
                    for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                    {
                        selectedRows.Add(dataGridView1.SelectedRows[i].Index);
                    }
                    selectedRows.Sort();
                }
            }

            // With too few rows, only RISO_UNISCHOKO continues, and it needs just one row because
            // it reads only the first. Every other function gets null.
            if (selectedRows.Count < wymaganaIloscWierszy)
            {
                if (selectedRows.Count == 0 || currentFunctions[0] != "RISO_UNISCHOKO") return null;
            }
            else
            {
                while (selectedRows.Count % wymaganaIloscWierszy != 0) selectedRows.RemoveAt(selectedRows.Count - 1);
                // The loop above drops trailing rows until the count is a whole multiple of the
                // required count. Example: 7 rows with 3 required leaves 6, and lastRow is the
                // sixth row's index. With 1 required, nothing is dropped.
                lastRow = selectedRows[selectedRows.Count - 1];
            }


            // Each branch reads a cell only if its column exists and its text is non-empty, and
            // skips a dictionary that ends up empty. A function not listed here yields an empty
            // list, which GetFaza treats as nothing to send.
            switch (currentFunctions[0])
            {
                case "AUTOISO":
                    // AUTOISO data is only produced for MMR_540 elements. For other models the
                    // list stays empty.
                    if (GetCurrentElement().model == Meter.MeterModel.MMR_540)
                    {
                        for (int i = 0; i < selectedRows.Count; i++)
                        {
                            Dictionary<string, string> dane = new Dictionary<string, string>();
                            // The value is read again after the null test, so the added text is
                            // the cell's ToString result.
                            if (dataGridView1.Columns.Contains("MIE_Description") && dataGridView1.Rows[selectedRows[i]].Cells["MIE_Description"].Value != null && dataGridView1.Rows[selectedRows[i]].Cells["MIE_Description"].Value?.ToString().Length > 0)
                            {
                                dane.Add("MIE_Description", dataGridView1.Rows[selectedRows[i]].Cells["MIE_Description"].Value.ToString());
                            }
                            if (dataGridView1.Columns.Contains("MIE_RISO_UN") && dataGridView1.Rows[selectedRows[i]].Cells["MIE_RISO_UN"].Value != null && dataGridView1.Rows[selectedRows[i]].Cells["MIE_RISO_UN"].Value?.ToString().Length > 0)
                            {
                                dane.Add("MIE_RISO_UN", dataGridView1.Rows[selectedRows[i]].Cells["MIE_RISO_UN"].Value.ToString());
                            }
                            if (dataGridView1.Columns.Contains("MIE_AUTOISO_RLN_RISO") && dataGridView1.Rows[selectedRows[i]].Cells["MIE_AUTOISO_RLN_RISO"].Value != null && dataGridView1.Rows[selectedRows[i]].Cells["MIE_AUTOISO_RLN_RISO"].Value?.ToString().Length > 0)
                            {
                                dane.Add("MIE_AUTOISO_RLN_RISO", dataGridView1.Rows[selectedRows[i]].Cells["MIE_AUTOISO_RLN_RISO"].Value.ToString());
                            }
                            if (dataGridView1.Columns.Contains("MIE_AUTOISO_RLPE_RISO") && dataGridView1.Rows[selectedRows[i]].Cells["MIE_AUTOISO_RLPE_RISO"].Value != null && dataGridView1.Rows[selectedRows[i]].Cells["MIE_AUTOISO_RLPE_RISO"].Value?.ToString().Length > 0)
                            {
                                dane.Add("MIE_AUTOISO_RLPE_RISO", dataGridView1.Rows[selectedRows[i]].Cells["MIE_AUTOISO_RLPE_RISO"].Value.ToString());
                            }
                            if (dataGridView1.Columns.Contains("MIE_AUTOISO_RNPE_RISO") && dataGridView1.Rows[selectedRows[i]].Cells["MIE_AUTOISO_RNPE_RISO"].Value != null && dataGridView1.Rows[selectedRows[i]].Cells["MIE_AUTOISO_RNPE_RISO"].Value?.ToString().Length > 0)
                            {
                                dane.Add("MIE_AUTOISO_RNPE_RISO", dataGridView1.Rows[selectedRows[i]].Cells["MIE_AUTOISO_RNPE_RISO"].Value.ToString());
                            }
                            if (dane.Count > 0)
                                daneDoWyslania.Add(dane);
                        }
                    }
                    break;
                case "RISO":
                    // One dictionary per selected row, in sorted row order.
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        Dictionary<string, string> dane = new Dictionary<string, string>();
                        if (dataGridView1.Columns.Contains("MIE_Description") && dataGridView1.Rows[selectedRows[i]].Cells["MIE_Description"].Value != null && dataGridView1.Rows[selectedRows[i]].Cells["MIE_Description"].Value?.ToString().Length > 0)
                        {
                            dane.Add("MIE_Description", dataGridView1.Rows[selectedRows[i]].Cells["MIE_Description"].Value.ToString());
                        }
                        if (dataGridView1.Columns.Contains("MIE_RISO_UISO") && dataGridView1.Rows[selectedRows[i]].Cells["MIE_RISO_UISO"].Value != null && dataGridView1.Rows[selectedRows[i]].Cells["MIE_RISO_UISO"].Value?.ToString().Length > 0)
                        {
                            dane.Add("MIE_RISO_UISO", dataGridView1.Rows[selectedRows[i]].Cells["MIE_RISO_UISO"].Value.ToString());
                        }
                        if (dataGridView1.Columns.Contains("MIE_RISO_RISO") && dataGridView1.Rows[selectedRows[i]].Cells["MIE_RISO_RISO"].Value != null && dataGridView1.Rows[selectedRows[i]].Cells["MIE_RISO_RISO"].Value?.ToString().Length > 0)
                        {
                            // The grid's MIE_RISO_RISO column is sent under the key MIE_RISO_R1.
                            dane.Add("MIE_RISO_R1", dataGridView1.Rows[selectedRows[i]].Cells["MIE_RISO_RISO"].Value.ToString());
                        }
                        else
                        {
                            // MIE_RISO_R1 is always added, as an empty string when missing. So
                            // every RISO dictionary is non-empty, and each selected row produces
                            // one entry even when its other cells are blank.
                            dane.Add("MIE_RISO_R1", "");
                        }
                        if (dataGridView1.Columns.Contains("MIE_Cell") && dataGridView1.Rows[selectedRows[i]].Cells["MIE_Cell"].Value != null && dataGridView1.Rows[selectedRows[i]].Cells["MIE_Cell"].Value?.ToString().Length > 0)
                        {
                            dane.Add("MIE_Cell", dataGridView1.Rows[selectedRows[i]].Cells["MIE_Cell"].Value.ToString());
                        }
                        if (dataGridView1.Columns.Contains("MIE_Bank") && dataGridView1.Rows[selectedRows[i]].Cells["MIE_Bank"].Value != null && dataGridView1.Rows[selectedRows[i]].Cells["MIE_Bank"].Value?.ToString().Length > 0)
                        {
                            dane.Add("MIE_Bank", dataGridView1.Rows[selectedRows[i]].Cells["MIE_Bank"].Value.ToString());
                        }
                        if (dane.Count > 0)
                            daneDoWyslania.Add(dane);
                    }
                    break;
                case "RISO_UNISCHOKO":
                    // Builds exactly three dictionaries from the first selected row alone; any
                    // other selected rows are ignored. Each pass differs only in which resistance
                    // column fills MIE_RISO_R1: pass 0 uses RLPE, pass 1 uses RLN and pass 2 uses
                    // RNPE.
                    for (int i = 0; i < 3; i++)
                    {
                        Dictionary<string, string> dane = new Dictionary<string, string>();
                        if (dataGridView1.Columns.Contains("MIE_Description") && dataGridView1.Rows[selectedRows[0]].Cells["MIE_Description"].Value != null && dataGridView1.Rows[selectedRows[0]].Cells["MIE_Description"].Value?.ToString().Length > 0)
                        {
                            dane.Add("MIE_Description", dataGridView1.Rows[selectedRows[0]].Cells["MIE_Description"].Value.ToString());
                        }
                        if (dataGridView1.Columns.Contains("MIE_RISO_UISO") && dataGridView1.Rows[selectedRows[0]].Cells["MIE_RISO_UISO"].Value != null && dataGridView1.Rows[selectedRows[0]].Cells["MIE_RISO_UISO"].Value?.ToString().Length > 0)
                        {
                            dane.Add("MIE_RISO_UISO", dataGridView1.Rows[selectedRows[0]].Cells["MIE_RISO_UISO"].Value.ToString());
                        }
                        else
                        {
                            // MIE_RISO_UISO and MIE_RISO_R1 are always present, so all three
                            // dictionaries are kept and the result always has three entries.
                            dane.Add("MIE_RISO_UISO", "");
                        }
                        switch (i)
                        {
                            case 0:
                                if (dataGridView1.Columns.Contains("MIE_AUTOISO_RLPE_RISO") && dataGridView1.Rows[selectedRows[0]].Cells["MIE_AUTOISO_RLPE_RISO"].Value != null && dataGridView1.Rows[selectedRows[0]].Cells["MIE_AUTOISO_RLPE_RISO"].Value?.ToString().Length > 0)
                                {
                                    dane.Add("MIE_RISO_R1", dataGridView1.Rows[selectedRows[0]].Cells["MIE_AUTOISO_RLPE_RISO"].Value.ToString());
                                }
                                else
                                {
                                    dane.Add("MIE_RISO_R1", "");
                                }
                                break;
                            case 1:
                                if (dataGridView1.Columns.Contains("MIE_AUTOISO_RLN_RISO") && dataGridView1.Rows[selectedRows[0]].Cells["MIE_AUTOISO_RLN_RISO"].Value != null && dataGridView1.Rows[selectedRows[0]].Cells["MIE_AUTOISO_RLN_RISO"].Value?.ToString().Length > 0)
                                {
                                    dane.Add("MIE_RISO_R1", dataGridView1.Rows[selectedRows[0]].Cells["MIE_AUTOISO_RLN_RISO"].Value.ToString());
                                }
                                else
                                {
                                    dane.Add("MIE_RISO_R1", "");
                                }
                                break;
                            case 2:
                                if (dataGridView1.Columns.Contains("MIE_AUTOISO_RNPE_RISO") && dataGridView1.Rows[selectedRows[0]].Cells["MIE_AUTOISO_RNPE_RISO"].Value != null && dataGridView1.Rows[selectedRows[0]].Cells["MIE_AUTOISO_RNPE_RISO"].Value?.ToString().Length > 0)
                                {
                                    dane.Add("MIE_RISO_R1", dataGridView1.Rows[selectedRows[0]].Cells["MIE_AUTOISO_RNPE_RISO"].Value.ToString());
                                }
                                else
                                {
                                    dane.Add("MIE_RISO_R1", "");
                                }
                                break;
                            default:
                                dane.Add("MIE_RISO_R1", "");
                                break;
                        }
                        // Cell and bank come from the same first row, so they repeat in all three
                        // dictionaries.
                        if (dataGridView1.Columns.Contains("MIE_Cell") && dataGridView1.Rows[selectedRows[0]].Cells["MIE_Cell"].Value != null && dataGridView1.Rows[selectedRows[0]].Cells["MIE_Cell"].Value?.ToString().Length > 0)
                        {
                            dane.Add("MIE_Cell", dataGridView1.Rows[selectedRows[0]].Cells["MIE_Cell"].Value.ToString());
                        }
                        if (dataGridView1.Columns.Contains("MIE_Bank") && dataGridView1.Rows[selectedRows[0]].Cells["MIE_Bank"].Value != null && dataGridView1.Rows[selectedRows[0]].Cells["MIE_Bank"].Value?.ToString().Length > 0)
                        {
                            dane.Add("MIE_Bank", dataGridView1.Rows[selectedRows[0]].Cells["MIE_Bank"].Value.ToString());
                        }
                        if (dane.Count > 0)
                            daneDoWyslania.Add(dane);
                    }
                    break;
            }

            return daneDoWyslania;
        }

        /// <summary>
        /// Returns null when there is nothing to send; otherwise a successful call also moves the
        /// grid selection. Phases ordered below Obwod3Fazy send single-phase data, and Obwod3Fazy
        /// sends three-phase data for any function except AUTOISO. Phases ordered above Obwod3Fazy
        /// produce nothing.
        /// </summary>
        internal EventArgDaneZmiernika GetFaza(fazy faza, int ilosc)
        {
            List<Dictionary<string, string>> daneDoWyslania = null;
            int lastRow = -1;
            switch (faza)
            {
                case fazy.Obwod3Fazy:
                    // With AUTOISO active, the three-phase case leaves daneDoWyslania null, so the
                    // call returns null.
                    if (currentFunctions[0] != "AUTOISO") daneDoWyslania = WyznaczDaneDowyslaniaDlaFaz(true, ilosc, out lastRow);
                    break;
                default:
                    if (faza < fazy.Obwod3Fazy)
                    {
                        // MMR_540 with AUTOISO always takes exactly one row per call, whatever
                        // ilosc asks for.
                        if (GetCurrentMeter(null).model == Meter.MeterModel.MMR_540 && currentFunctions[0] == "AUTOISO")
                        {
                            daneDoWyslania = WyznaczDaneDowyslaniaDlaFaz(false, 1, out lastRow);
                        }
                        else if (currentFunctions[0] == "RISO_UNISCHOKO")
                        {
                            // For RISO_UNISCHOKO an ilosc of -1 means no data is built.
                            if (ilosc != -1)
                                daneDoWyslania = WyznaczDaneDowyslaniaDlaFaz(false, ilosc, out lastRow);
                        }
                        else
                            daneDoWyslania = WyznaczDaneDowyslaniaDlaFaz(false, ilosc, out lastRow);
                    }
                    break;
            }

            if (daneDoWyslania == null) return null;
            // An empty list, for example when every chosen row had only blank cells, is also
            // reported as null.
            if (daneDoWyslania.Count == 0) return null;

            // The next call should start after the rows just used. Example: rows 4 to 6 used in a
            // 20-row grid moves the current cell to row 7. If row 6 were the last grid row, the
            // selection would stay on it.
            if (lastRow > -1)
            {
                if (lastRow < (dataGridView1.RowCount - 1))
                    lastRow++;
                if (dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    // In cell mode the current column is kept and only the row changes.
                    Point loc = new Point(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex);
                    // The old selection is cleared first so only the new cell stays selected,
                    // which makes the next call take the single-anchor path.
                    dataGridView1.ClearSelection();
                    loc.Y = lastRow;
                    dataGridView1.CurrentCell = dataGridView1.Rows[loc.Y].Cells[loc.X];
                    dataGridView1.CurrentCell.Selected = true;
                }
                else if (dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    dataGridView1.ClearSelection();
                    // In row mode a cell in the target row is needed to set CurrentCell; the first
                    // displayed cell's column is used for it.
                    dataGridView1.CurrentCell = dataGridView1.Rows[lastRow].Cells[dataGridView1.FirstDisplayedCell.ColumnIndex];
                    dataGridView1.CurrentCell.Selected = true;
                }
            }

            // Every name, the last included, ends with a semicolon. Example: a lone RISO function
            // gives "RISO;".
            string functions = "";
            for (int i = 0; i < currentFunctions.Length; i++)
                functions += currentFunctions[i].ToString() + ";";

            // The model name is taken from GetCurrentElement, and the dictionaries are passed as
            // built.
            return new EventArgDaneZmiernika(GetCurrentElement().model.ToString(), daneDoWyslania, functions);
        }

        /// <summary>
        /// Fills the export form with client nodes from the tree's root and gives it buildProtocol
        /// as callback before showing it modally. The form is disposed after it closes, because a
        /// form shown with ShowDialog is not disposed on close.
        /// </summary>
        internal void BuildProtocol(ReaderForm.OnDataFromMeterSendEventDelegate buildProtocol)
        {
            Reader5.SendStructure.frmExportToProtocol frmExportToProtocol = new SendStructure.frmExportToProtocol(_owner, _kryptonManager, _lang);

            // The tree is expected to hold at least one root node; Nodes[0] is read without a
            // check.
            TreeNode typeMeterNode = treeView.Nodes[0];
            // For an MPI540 data file the root node itself is the only client, and its Tag is cast
            // to TreeMeter directly.
            if (_owner.plikDanych is DataMeterMPI540Class)
            {
                // The address is passed as street, a line break, then city and postal code
                // separated by a space.
                frmExportToProtocol.AddKlient(((DataMeterVAL5Class.TreeMeter)typeMeterNode.Tag).Text, ((DataMeterVAL5Class.TreeMeter)typeMeterNode.Tag).adres + "\n" + ((DataMeterVAL5Class.TreeMeter)typeMeterNode.Tag).city + " " + ((DataMeterVAL5Class.TreeMeter)typeMeterNode.Tag).zipCode, typeMeterNode.IsSelected, typeMeterNode);
            }
            else
            {
                // For other data files, each root child tagged TreeMeter that has child nodes
                // becomes a client. Children with no sub-nodes, or with another Tag type, are
                // skipped.
                for (int i = 0; i < typeMeterNode.Nodes.Count; i++)
                {
                    if (typeMeterNode.Nodes[i].Tag is DataMeterVAL5Class.TreeMeter && typeMeterNode.Nodes[i].Nodes.Count > 0)
                    {
                        DataMeterVAL5Class.TreeMeter klient = (DataMeterVAL5Class.TreeMeter)typeMeterNode.Nodes[i].Tag;
                        // The node's selected state and the node itself go along, so the form can
                        // show the current choice and refer back to the tree.
                        frmExportToProtocol.AddKlient(klient.Text, klient.adres + "\n" + klient.city + " " + klient.zipCode, typeMeterNode.Nodes[i].IsSelected, typeMeterNode.Nodes[i]);
                    }
                }
            }
            // Set before ShowDialog, so the callback is in place while the dialog is open.
            frmExportToProtocol.callbackFunction = buildProtocol;
            frmExportToProtocol.ShowDialog(_owner);
            frmExportToProtocol.Dispose();
        }
    }
}
