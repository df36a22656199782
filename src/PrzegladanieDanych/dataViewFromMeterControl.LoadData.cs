/*
 * Binds a meter data grid to a DataTable fetched for the selected tree meter and the chosen
 * function names. It then hides, translates and sizes the columns along one of three paths, picked
 * by the exact runtime type of the owner's data provider: the MPI540 class, the MMR class, or
 * anything else. A separate header grid shows name=value pairs for logger nodes of two meter
 * models. Its cells are painted by hand so that text between <sub> and </sub> markers comes out
 * smaller and lower. The grid's SelectionChanged handler is detached at the start of every load
 * and reattached only for the MPI540 VisualMeasurement case, where each selection change calls
 * LoadMPI540Visual.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Reader5.DostawcaDanych;
using DaslFetcher.Structures.Base;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromMeterControl : UserControl
    {
        /// <summary>
        /// Returns -1 when no functions are given, when the table has more than 500 columns, or
        /// when the MMR or generic path finds no data source. Returns 0 when any exception is
        /// caught, and otherwise the number of selected cells after the first displayed cell is
        /// selected. If the selected tree node is not a TreeMeter, the grid is not rebound and the
        /// current selected-cell count is returned.
        /// </summary>
        internal int LoadDataForFunction(string[] functions)
        {
            
            {
                try
                {

                    // Detaching first keeps rebinding and the first-cell selection below from
                    // running LoadMPI540Visual for data that is not visual. It also means the +=
                    // further down never stacks a second subscription.
                    dataGridView1.SelectionChanged -= DataGridView1_SelectionChanged;
                    // Resets the remembered row index to -1 before the grid is rebound.
                    this.m_previousRow = -1;
                    this.FindForm().Cursor = Cursors.WaitCursor;


                    tableLayoutPanel1.ColumnCount = 1;

                    tableLayoutPanel2.Controls.Clear();

                    currentFunctions = functions;
                    // A null or empty array clears the binding and stops here. Layout has not been
                    // suspended yet, so no ResumeLayout is needed on this path.
                    if (currentFunctions == null || currentFunctions.Length == 0)
                    {
                        dataGridView1.DataSource = null;
                        this.FindForm().Cursor = Cursors.Default;

                        return -1;
                    }
                    if (this.treeView.SelectedNode != null && this.treeView.SelectedNode.Tag is DataMeterVAL5Class.TreeMeter)
                    {
                        DataMeterVAL5Class.TreeMeter meter = (DataMeterVAL5Class.TreeMeter)this.treeView.SelectedNode.Tag;

                        // Every exit from this block, the catch block included, calls ResumeLayout
                        // to pair with this suspend.
                        dataGridView1.SuspendLayout();
                        dataGridView1.Columns.Clear();


                        DataTable dt;

                        dt = _owner.plikDanych.GetData(meter, this.currentFunctions);

                        // More than 500 columns are refused with a message. The table was never
                        // bound, so it is cleared and disposed here before returning -1.
                        if (dt.Columns.Count > 500)
                        {
                            this.FindForm().Cursor = Cursors.Default;
                            KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("dataViewFromMeterControl", "aLotOfValues", "aLotOfValues"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            dataGridView1.DataSource = null;

                            dt.Clear();
                            dt.Dispose();

                            dt = null;
                            dataGridView1.ResumeLayout();
                            return -1;

                        }

                        dataGridView1.DataSource = dt;

                        int fixedColumn = 0;

                        // The test is on the exact type, so a class derived from
                        // DataMeterMPI540Class would take the final generic branch.
                        if (this._owner.plikDanych.GetType() == typeof(DataMeterMPI540Class))
                        {
                            bool firstStandard = true;
                            // Hides every column whose name ends in GRAPH_VALUES. Among the
                            // columns ending in EV_STANDARD, only the first in column order stays
                            // visible. The cast to DataGridViewTextBoxColumn throws on any other
                            // column type, and the outer catch then returns 0.
                            foreach (DataGridViewTextBoxColumn c in dataGridView1.Columns)
                            {
                                if (c.Name.EndsWith("GRAPH_VALUES"))
                                {
                                    dataGridView1.Columns[c.Name].Visible = false;
                                }
                                if (c.Name.EndsWith("EV_STANDARD") & firstStandard)
                                {
                                    dataGridView1.Columns[c.Name].Visible = true;
                                    firstStandard = false;
                                }
                                else if (c.Name.EndsWith("EV_STANDARD") && !firstStandard)
                                {
                                    dataGridView1.Columns[c.Name].Visible = false;
                                }
                            }

                            // Only a single function named exactly "VisualMeasurement" turns on
                            // the visual view. Because the handler is attached before the first
                            // cell is selected below, that selection runs LoadMPI540Visual a
                            // second time.
                            if (currentFunctions.Length == 1 && currentFunctions[0] == "VisualMeasurement")
                            {
                                LoadMPI540Visual();
                                dataGridView1.SelectionChanged += DataGridView1_SelectionChanged;
                            }

                        
                            for (int i = 0; i < dataGridView1.ColumnCount; i++)
                            {
                                // Drops everything up to and including the first underscore, so
                                // "X_LIMIT I!" becomes "LIMIT I!". With no underscore, IndexOf
                                // gives -1, Remove(0, 0) removes nothing, and the name is kept
                                // whole.
                                string s = dataGridView1.Columns[i].Name.Remove(0, dataGridView1.Columns[i].Name.IndexOf('_') + 1);
                                // This header is looked up under the key "LIMIT_I" rather than
                                // under its own text. Names containing "results." go to
                                // translateRCDAuto, and any other name is its own key and
                                // fallback.
                                if (s == "LIMIT I!")
                                {
                                    s = _lang.ReadString("MPI540Header", "LIMIT_I", s);
                                }
                                else if (s.Contains("results."))
                                {
                                    s = translateRCDAuto(s);
                                }
                                else
                                {
                                    s = _lang.ReadString("MPI540Header", s, s);
                                }

                                // Checked after translation, so an untranslated "EV_STANDARD"
                                // falls back to the "Standard" label.
                                if (s.EndsWith("EV_STANDARD"))
                                {
                                    s = _lang.ReadString("MPI540Header", "STANDARD", "Standard");
                                }

                                // GRAPH_VALUES columns, already hidden above, keep their default
                                // sort mode, header and width.
                                if (!dataGridView1.Columns[i].HeaderText.EndsWith("GRAPH_VALUES"))
                                {
                                    dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                                    // The flag is true only for the first 12 columns counted from
                                    // fixedColumn. fixedColumn is 0 on this path, so those are
                                    // columns 0 to 11.
                                    dataGridView1.Columns[i].HeaderCell.Tag = new HeaderDataClass(s, ((i - fixedColumn) < 12));
                                    
                                    dataGridView1.Columns[i].HeaderText = ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).whiteText;
                                    // AutoSizeMode is set to None first so that the width fitted
                                    // to the displayed cells, plus 15 px of padding, is kept
                                    // rather than recomputed.
                                    dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                                    dataGridView1.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.DisplayedCells);
                                    dataGridView1.Columns[i].Width += 15;
                                }
                            }

                            // Header height is recomputed only after every header text has been
                            // set.
                            dataGridView1.AutoResizeColumnHeadersHeight();

                            dataGridView1.ResumeLayout();
                            if (dataGridView1.Rows.Count > 0)
                            {
                                // Selects the first displayed cell. In CellSelect mode only that
                                // cell is selected, and in any other mode its whole row is.
                                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell;
                                if (this.dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
                                {
                                    this.dataGridView1.CurrentCell.Selected = true;

                                }
                                else
                                {
                                    dataGridView1.Rows[this.dataGridView1.CurrentCell.RowIndex].Selected = true;
                                }


                                // Forces an immediate repaint, because the wait cursor is still
                                // showing and the method has not returned yet.
                                dataGridView1.Update();
                            }
                        }
                        else if (this._owner.plikDanych.GetType() == typeof(DataMeterMMRClass))
                        {
                            // Inside this try, a null data source returns -1 after resuming
                            // layout. Any exception raised while hiding the two ID columns is
                            // swallowed, and the method continues.
                            try
                            {
                                if (this.dataGridView1.DataSource == null)
                                {
                                    dataGridView1.ResumeLayout();
                                    return -1;
                                }
                                if (dataGridView1.Columns.Contains("RERk_1_ID"))
                                    dataGridView1.Columns["RERk_1_ID"].Visible = false;
                                if (dataGridView1.Columns.Contains("TRE_ID"))
                                    dataGridView1.Columns["TRE_ID"].Visible = false;
                            }
                            catch (Exception) { }

                            if (dataGridView1.Columns.Contains("TESTRESULT_TYPE_OFL"))
                                dataGridView1.Columns["TESTRESULT_TYPE_OFL"].Visible = false;
                            if (dataGridView1.Columns.Contains("RER_OFL"))
                                dataGridView1.Columns["RER_OFL"].Visible = false;
                            if (dataGridView1.Columns.Contains("TESTRESULT_TYPE_Setting"))
                                dataGridView1.Columns["TESTRESULT_TYPE_Setting"].Visible = false;
                            // fixedColumn is 0 here, so every column is made unsortable,
                            // translated from the MMRColumnName section and auto-sized to all its
                            // cells plus 15 px.
                            for (int i = fixedColumn; i < dataGridView1.Columns.Count; i++)
                            {
                                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                                string s = dataGridView1.Columns[i].Name;
                                // currentFunctions[0] always exists, because an empty array
                                // returned earlier. For function "T", the TESTRESULT_TYPE_R column
                                // takes its header from key "T_2" instead of from its own name.
                                if (this.currentFunctions[0] == "T" && dataGridView1.Columns[i].Name == "TESTRESULT_TYPE_R")
                                {
                                    s = _lang.ReadString("MMRColumnName", "T_2", dataGridView1.Columns[i].Name);
                                }
                                else
                                {
                                    s = _lang.ReadString("MMRColumnName", dataGridView1.Columns[i].Name, dataGridView1.Columns[i].Name);
                                }
                                dataGridView1.Columns[i].HeaderCell.Tag = new HeaderDataClass(s, ((i - fixedColumn) < 12));

                                dataGridView1.Columns[i].HeaderText = ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).whiteText;
                                dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;


                                dataGridView1.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells);
                                dataGridView1.Columns[i].Width += 15;
                            }

                            dataGridView1.AutoResizeColumnHeadersHeight();

                            dataGridView1.ResumeLayout();
                            if (dataGridView1.Rows.Count > 0)
                            {
                                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell;
                                if (this.dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
                                {
                                    this.dataGridView1.CurrentCell.Selected = true;

                                }
                                else
                                {
                                    dataGridView1.Rows[this.dataGridView1.CurrentCell.RowIndex].Selected = true;
                                }


                                dataGridView1.Update();
                            }

                        }
                        else
                        {
                            if (this.dataGridView1.DataSource == null)
                            {
                                dataGridView1.ResumeLayout();
                                return -1;
                            }
                            // This path always forces CellSelect, so the selection step at the end
                            // always takes the single-cell branch.
                            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;

                            // The name indexer yields null for a missing column. A table without
                            // MIE_Lp therefore throws here, and the method returns 0 through the
                            // catch.
                            dataGridView1.Columns["MIE_Lp"].HeaderText = _lang.ReadString("columnName", "MIE_Lp", "MIE_Lp");
                            // The object goes on the column's Tag, not on HeaderCell.Tag. If
                            // MIE_Lp is one of the frozen columns, the loop below still finds a
                            // null header tag and overwrites this header text.
                            dataGridView1.Columns["MIE_Lp"].Tag = new HeaderDataClass("Lp", false);


                            // For time-series memory, the recording number column gets a
                            // translated header but is hidden.
                            if (meter.memoryTyp == MemoryStructure.MemoryType.TimeSeries)
                            {
                                if (dataGridView1.Columns.Contains("MIE_IRM_MEASUREMENT_RECORDING_NUMBER"))
                                {
                                    dataGridView1.Columns["MIE_IRM_MEASUREMENT_RECORDING_NUMBER"].HeaderText = _lang.ReadString("columnName", "MIE_IRM_MEASUREMENT_RECORDING_NUMBER", "Recording Number");
                                    dataGridView1.Columns["MIE_IRM_MEASUREMENT_RECORDING_NUMBER"].Visible = false;
                                }
                            }
                            // Names absent from the table are skipped by the Contains check, and
                            // names repeated in the list do no harm.
                            foreach (var c in new string[] { "MIE_Name", "GRAPH_VALUES", "MIE_Function", 
                                                          "MIE_MIC15k1_LOGGER", "MIE_LOGGER_CURRENT", 
                                                          "MIE_LOGGER_CURRENT", "MIE_LOGGER_VOLTAGE", "MIE_LOGGER_TIME_SAMPLING",
                                                          "MIE_LOGGER_TIME_BEFORE_DIS", "MIE_LOGGER_TIME_AFTER_DIS", "MIE_LOGGER_VOLTAGE_AFTER_DIS",
                                                          "MIE_LOGGER_CURRENT_AFTER_DIS", "MIE_LOGGER_VOLTAGE_BEFORE_DIS", "MIE_LOGGER_CURRENT_BEFORE_DIS", 
                                                          "MIE_LOGGER_T_S_DATETIME", "MIE_MIC15k1_LOGGER_T_S", "MIE_LOGGER_T_S_CURRENT", "MIE_LOGGER_T_S_VOLTAGE", 
                                                          "MIE_LOGGER_T_S_TIME_SAMPLING",
                                                          "MIE_LOGGER_T_S_TIME_BEFORE_DIS", "MIE_LOGGER_T_S_TIME_AFTER_DIS", "MIE_LOGGER_T_S_TIME_AFTER_DIS",
                                                          "MIE_LOGGER_T_S_CURRENT_AFTER_DIS", "MIE_LOGGER_T_S_VOLTAGE_BEFORE_DIS", "MIE_LOGGER_T_S_CURRENT_BEFORE_DIS",
                                                          "METk_1_ID", "TRE_ID" })
                                if (dataGridView1.Columns.Contains(c))
                                    dataGridView1.Columns[c].Visible = false;


                            // Picks how many leading columns are frozen: 5 for events, 4 for time
                            // series, 3 for daily, voltage and monthly profiles, and 0 for any
                            // other type. The Bank, Cell and Description columns are looked up by
                            // name and must exist for their types.
                            switch (meter.memoryTyp)
                            {
                                case MemoryStructure.MemoryType.Events:
                                    dataGridView1.Columns["MIE_Bank"].HeaderText = "Bank";
                                    dataGridView1.Columns["MIE_Bank"].Tag = new HeaderDataClass(_lang.ReadString("columnName", "MIE_Bank", "MIE_Bank"), false);
                                    dataGridView1.Columns["MIE_Cell"].HeaderText = "Cell";
                                    dataGridView1.Columns["MIE_Cell"].Tag = new HeaderDataClass(_lang.ReadString("columnName", "MIE_Cell", "MIE_Cell"), false);
                                    fixedColumn = 5;
                                    break;
                                case MemoryStructure.MemoryType.TimeSeries:
                                    dataGridView1.Columns["MIE_Cell"].HeaderText = "Cell";
                                    dataGridView1.Columns["MIE_Cell"].Tag = new HeaderDataClass(_lang.ReadString("columnName", "MIE_Cell", "MIE_Cell"), false);
                                    fixedColumn = 4;
                                    break;
                                case MemoryStructure.MemoryType.Daily:
                                    dataGridView1.Columns["MIE_Description"].HeaderText = "Description";
                                    dataGridView1.Columns["MIE_Description"].Tag = "opis";
                                    fixedColumn = 3;
                                    break;
                                case MemoryStructure.MemoryType.Voltage:
                                case MemoryStructure.MemoryType.MonthlyProfiles:
                                    fixedColumn = 3;
                                    break;
                            }
                            // Frozen columns with no header tag get their text from the provider.
                            // The lookup key drops "!", "<sub>", "</sub>" and spaces and is
                            // lowercased, so "U<sub>L1</sub> !" becomes "ul1". The raw text is the
                            // fallback.
                            for (int i = 0; i < fixedColumn; i++)
                            {
                                dataGridView1.Columns[i].Frozen = true;
                                dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                                if (dataGridView1.Columns[i].HeaderCell.Tag == null)
                                {
                                    string s = this._owner.plikDanych.getColumnHeaderText(dataGridView1.Columns[i].Name);
                                    s = _lang.ReadString("columnName", s.Replace("!", null).Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null).ToLower(), s);
                                    dataGridView1.Columns[i].HeaderCell.Tag = new HeaderDataClass(s, false);
                                    dataGridView1.Columns[i].HeaderText = ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).whiteText;

                                    dataGridView1.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.ColumnHeader);
                                    // The parameterless overload refits the column to all its
                                    // cells after the header-only fit.
                                    dataGridView1.AutoResizeColumn(i);
                                }
                            }
                            // Columns after the frozen ones are made unsortable. MIE_GT_FLAG is
                            // hidden and left with its original header.
                            for (int i = fixedColumn; i < dataGridView1.Columns.Count; i++)
                            {
                                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                                string s = this._owner.plikDanych.getColumnHeaderText(dataGridView1.Columns[i].Name);
                                if (dataGridView1.Columns[i].Name == "MIE_GT_FLAG")
                                {
                                    dataGridView1.Columns[i].Visible = false;
                                }
                                else
                                {
                                    // When "MIE_" appears anywhere in the text, the first four
                                    // characters are removed, which strips a leading "MIE_".
                                    if (s.Contains("MIE_"))
                                    {
                                        s = s.Remove(0, 4);
                                    }
                                    // The key also drops ">", turns "+" into "_plus" and both
                                    // parentheses into "_", then lowercases. For example "P(+)"
                                    // becomes "p__plus_". The untransformed text is the fallback.
                                    s = _lang.ReadString("columnName", s.Replace("!", null).Replace("<sub>", null).Replace("</sub>", null).Replace(">", null).Replace(" ", null).Replace("+", "_plus").Replace('(', '_').Replace(')', '_').ToLower(), s);
                                    dataGridView1.Columns[i].HeaderCell.Tag = new HeaderDataClass(s, ((i - fixedColumn) < 12));

                                    dataGridView1.Columns[i].HeaderText = ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).whiteText;
                                    dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                                    dataGridView1.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.DisplayedCells);
                                    dataGridView1.Columns[i].Width += 15;

                                }
                            }

                            dataGridView1.AutoResizeColumnHeadersHeight();

                            dataGridView1.ResumeLayout();
                            if (dataGridView1.Rows.Count > 0)
                            {
                                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell;
                                if (this.dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
                                {
                                    this.dataGridView1.CurrentCell.Selected = true;

                                }
                                else
                                {
                                    dataGridView1.Rows[this.dataGridView1.CurrentCell.RowIndex].Selected = true;
                                }


                                dataGridView1.Update();
                            }
                        }
                    }
                    this.FindForm().Cursor = Cursors.Default;
                    return this.dataGridView1.SelectedCells.Count;
                }
                catch (Exception)
                {
                    dataGridView1.ResumeLayout();
                    this.FindForm().Cursor = Cursors.Default;
                    return 0;
                }
            }
        }
        private void DataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            LoadMPI540Visual();
        }
        /// <summary>
        /// Shows the group header only for Gamma1 or IRQP_IRQ3 meters whose node type is Logger and
        /// whose provider returns at least one value. In every other case the panel is emptied and
        /// hidden.
        /// </summary>
        private void LoadGroupHeader(DataMeterVAL5Class.TreeMeter meter)
        {
            groupHeader.Panel.Controls.Clear();
            
            List<DataMeterVAL5Class.newValue> nv = null;
            if (meter.model != DaslFetcher.Meters.Meter.MeterModel.Gamma1 && meter.model != DaslFetcher.Meters.Meter.MeterModel.IRQP_IRQ3)
            {
                groupHeader.Visible = false;
            }
            else
            {
                if (meter.typ == DataMeterVAL5Class.treeTypElement.Logger)
                {


                    nv = _owner.plikDanych.getHeaderGroupForLogger(meter.ID);

                    if (nv.Count == 0)
                    {
                        groupHeader.Visible = false;
                        return;
                    }
                    groupHeader.Visible = true;



                    KryptonDataGridView RTFView = new KryptonDataGridView();
                    RTFView.RowHeadersVisible = false;
                    RTFView.ColumnHeadersVisible = false;
                    RTFView.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    RTFView.ReadOnly = true;
                    RTFView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    RTFView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                    RTFView.AllowUserToAddRows = false;
                    RTFView.AllowUserToDeleteRows = false;
                    RTFView.AllowUserToOrderColumns = false;
                    RTFView.AllowUserToResizeColumns = false;
                    RTFView.AllowUserToResizeRows = false;
                    RTFView.AutoGenerateColumns = false;
                    RTFView.ScrollBars = ScrollBars.None;

                    // Values fill a fixed three-row grid column by column: entry i goes to column
                    // i / 3 and row i % 3. With 7 values, entry 6 lands in column 2, row 0, and
                    // the last two cells of that column stay empty.
                    for (int i = 0; i < nv.Count; i++)
                    {
                        int iCol = i / 3;
                        int iRow = i % 3;
                        if (!RTFView.Columns.Contains("Column" + iCol.ToString()))
                        {
                            RTFView.Columns.Add("Column" + iCol.ToString(), "Column" + iCol.ToString());
                            // The three rows are added when the first column is created and never
                            // again, since later columns already find three rows.
                            if (RTFView.Rows.Count < 3)
                            {
                                RTFView.Rows.Add(3 - RTFView.Rows.Count);
                            }
                        }
                        string s = nv[i].text;
                        // The lookup key drops the markers and spaces, but the fallback keeps them
                        // so that rtf_CellPainting can draw subscripts.
                        s = _lang.ReadString("columnName", s.Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null), s);

                        RTFView.Rows[iRow].Cells[iCol].Value = s + "= " + nv[i].value?.ToString();

                    }
                    RTFView.Dock = DockStyle.Top;
                    RTFView.GridStyles.StyleBackground = PaletteBackStyle.ControlStrip;
                    RTFView.HideOuterBorders = true;
                    RTFView.CellPainting += rtf_CellPainting;
                    RTFView.CellFormatting += dgv_CellFormatting;
                    // Rows[0] always exists here, because at least one value forced the three rows
                    // to be created. Height is fitted to exactly three rows.
                    RTFView.ClientSize = new Size(RTFView.PreferredSize.Width, RTFView.Rows[0].Height * 3);

                    groupHeader.Panel.Controls.Add(RTFView);
                    groupHeader.Visible = true;
                    return;
                }
                else
                {
                    groupHeader.Visible = false;
                }
            }
        }
        /// <summary>
        /// Strips the subscript markers from the formatted value, so sizing and any other use of
        /// the formatted text see plain text. Painting reads the raw Value, which keeps the
        /// markers. Values already formatted or null are left alone.
        /// </summary>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null || e.FormattingApplied )
                return;

            e.Value = e.Value.ToString().Replace("<sub>", null).Replace("</sub>", null);
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Paints data cells of the group header grid only (header indexes are -1). It fills the
        /// cell with the ControlStrip background, shifted 1 px left and 1 px shorter, and draws a
        /// border in the same colour. It then draws the text in segments, normal or subscript.
        /// </summary>
        private void rtf_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {

                DataGridView dgv = (DataGridView)sender;

                Rectangle rect = e.CellBounds;
                rect.Offset(-1, 0);
                rect.Height -= 1;


                PaletteState PaletteStateBack = PaletteState.Normal;
                Color PenColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlStrip, PaletteState.Normal);
                System.Drawing.Brush b = new SolidBrush(this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlStrip, PaletteStateBack));
                e.Graphics.FillRectangle(b, rect);
                e.Graphics.DrawRectangle(new Pen(PenColor), rect);




                if (e.Value == null) return;


                string input = e.Value.ToString();
                List<KeyValuePair<byte, string>> data = new List<KeyValuePair<byte, string>>();
                // Splits the text into segments by searching alternately for "<sub>" and "</sub>".
                // Key 0 marks normal text and key 1 marks subscript. "U<sub>L1</sub>= 5" gives
                // (0,"U"), (1,"L1"), (0,"= 5").
                string s = "<sub>";
                while (true)
                {
                    int pozycja = input.IndexOf(s);
                    // A marker found at position 0 counts as not found. In that case, or when no
                    // marker remains, the rest of the text, markers included, becomes one normal
                    // segment.
                    if (pozycja > 0)
                    {
                        if (s == "<sub>")
                        {
                            data.Add(new KeyValuePair<byte, string>(0, input.Substring(0, pozycja)));
                            input = input.Substring(pozycja + s.Length);
                            s = "</sub>";
                        }
                        else if (s == "</sub>")
                        {
                            data.Add(new KeyValuePair<byte, string>(1, input.Substring(0, pozycja)));
                            input = input.Substring(pozycja + s.Length);
                            s = "<sub>";
                        }
                    }
                    else
                    {
                        data.Add(new KeyValuePair<byte, string>(0, input));
                        break;
                    }

                    // Ends the loop when the text ends right after a marker, so no empty segment
                    // is added.
                    if (input.Length == 0)
                        break;
                }





                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                float xs = e.CellBounds.Left + 2;
                // Centres one line of the normal font vertically, using the height of "A" as the
                // line height.
                float ys = e.CellBounds.Top + (e.CellBounds.Height - e.Graphics.MeasureString("A", e.CellStyle.Font).Height) / 2;


                for (int i = 0; i < data.Count; i++)
                {
                    Font fm = e.CellStyle.Font;
                    int subLetter = 0;
                    if (data[i].Key == 1)
                    {
                        // Subscript segments use a font 2 points smaller, drawn 4 px lower than
                        // the baseline row.
                        fm = new Font(fm.Name, fm.Size - 2);
                        subLetter = 4;

                    }
                    float size = e.Graphics.MeasureString(data[i].Value, fm).Width;

                    e.Graphics.DrawString(data[i].Value, fm, new SolidBrush(e.CellStyle.ForeColor), xs, ys + subLetter);
                    // Each segment starts 1 px before the measured end of the previous one.
                    xs += size - 1;
                }

                // When the drawn text runs past the cell's right edge, the column stops
                // auto-sizing and is widened to the text width plus 2 px. Either way Handled is
                // set, so the default painting never draws the raw marked-up text.
                if (e.CellBounds.Right < xs)
                {
                    dgv.Columns[e.ColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgv.Columns[e.ColumnIndex].Width = System.Convert.ToInt32((xs - e.CellBounds.Left) + 2);
                    e.Handled = true;
                }
                else
                {
                    e.Graphics.Flush();
                    e.Handled = true;
                }



            }


        }
    }
}
