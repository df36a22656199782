/*
 * Fills a user control's detail area with measurement blocks for the meter selected in the tree,
 * and builds a header grid for some meters. LoadDataForFunction asks the owner's data file for one
 * DataTable per requested test name and adds one block control per table row to the single-column
 * table layout. LoadDataForSQLITE instead parses a measurements table into results, asking an
 * external program through IsPlotAvaible which entries have plots. Both clear the layout and the
 * shared _images field first and finish with AnalizeHasImages. LoadGroupHeader builds a three-row
 * grid of translated name=value pairs, which rtf_CellPainting draws with <sub> text smaller and
 * lower.
 */
using Newtonsoft.Json;
using PopupControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Meters;
using static Reader5.DostawcaDanych.DataMeterVAL5Class;
using Reader5.PrzegladanieDanych.Tests;
using TreeMeter = Reader5.DostawcaDanych.DataMeterVAL5Class.TreeMeter;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromClientControl : UserControl
    {
        /// <summary>
        /// After the user sorts the tests grid, the Lp column is rewritten with 1-based positions,
        /// so the numbering follows the new display order and not the values held before the sort.
        /// </summary>
        private void DataGridViewTests_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridViewTests.Rows.Count; i++)
            {
                // For example, three rows get 1, 2 and 3 from top to bottom, whatever they held
                // before.
                dataGridViewTests["Lp", i].Value = i + 1;
            }
        }

        /// <summary>
        /// The lowercased overall_score text of row i is the lookup key, and the unchanged score
        /// text is passed last, in the same place this file passes default labels. The result goes
        /// into the Evaluate cell of the same row.
        /// </summary>
        private void TranslateScoreForEsonel(int i)
        {
            dataGridViewTests["Evaluate", i].Value = _lang.ReadString("dataGridViewTests", dataGridViewTests["overall_score", i].Value.ToString().ToLower(), dataGridViewTests["overall_score", i].Value.ToString());
        }

        /// <summary>
        /// Returns -1 when there is nothing to show, either no test names or no tables for the
        /// selected row, and 1 otherwise. It also returns 1 when the selected node is not a
        /// TreeMeter, and then the layout is simply left empty.
        /// </summary>
        internal int LoadDataForFunction(List<string> tests)
        {
            // Clearing happens before the empty check, so even an empty request removes the
            // previous blocks and pictures.
            _images = null;
            tableLayoutPanel2.Controls.Clear();
            currentFunctions = tests.ToArray();
            if (currentFunctions == null || currentFunctions.Length == 0)
            {
                // Only this early exit sets the form cursor back to default; the other returns
                // leave the cursor as it is.
                FindForm().Cursor = Cursors.Default;
                return -1;
            }

            if (treeView.SelectedNode != null && treeView.SelectedNode.Tag is TreeMeter)
            {
                // row is a member holding the selected grid row; its TESk_1_ID cell identifies the
                // measurement whose tables and pictures are loaded.
                string id = dataGridViewTests["TESk_1_ID", row].Value.ToString();
                // The loop below pairs tests[j] with data[j], so the tables must come back one per
                // name in currentFunctions and in the same order. An index past the end of data
                // throws inside the try, and that test then adds nothing.
                List<DataTable> data = _owner.plikDanych.GetData(id, currentFunctions, true);
                _images = _owner.plikDanych.GetPictures(id);

                if (data == null || data.Count == 0)
                {
                   return -1;
                }

                // Each test name selects a block type, and one block is created per row of its
                // table. Blocks therefore appear grouped by test, in the order the names were
                // given. Names not listed in the switch add nothing.
                for (int j = 0; j < tests.Count; j++)
                {
                    // An exception while building one test's blocks is swallowed. Blocks already
                    // added for that test stay, and the loop moves on to the next test.
                    try
                    {
                        switch (tests[j])
                        {
                            case "ValueRPE":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new Reader5.PrzegladanieDanych.Tests.RPE(_kryptonManager, _lang, data[j], i);
                                    // Passing the current control count as the row index appends
                                    // each block below the previous ones in column 0.
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueVisualInspection":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new VisualCheck(_kryptonManager, _lang, data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                    // Only visual-check blocks are anchored on both sides, so they
                                    // stretch across the cell width; the other blocks keep their
                                    // own size.
                                    t.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                                }
                                break;

                            case "ValueRISO":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    // Three test names share the RISO block and differ only in the
                                    // label passed here: RISO, RISO PE-S and RISO LN-S are the
                                    // defaults.
                                    var t = new Reader5.PrzegladanieDanych.Tests.RISO(_kryptonManager, _lang,
                                        data[j], i, _lang.ReadString("PAT815Tests", "label_RISO", "RISO"));
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueISUB":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new ISUB(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueIPE":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new IPE(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueIdelta":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new IDELTA(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueIt":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new Reader5.PrzegladanieDanych.Tests.IT(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValuePower":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new Reader5.PrzegladanieDanych.Tests.Power(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueIEC":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    // The boolean is the only thing that sets ValueIEC (false)
                                    // apart from ValueIEC_Complete (true); both use the IEC block.
                                    var t = new IEC(_kryptonManager, _lang,
                                        data[j], false, i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;
                            case "ValueIEC_Complete":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new IEC(_kryptonManager, _lang,
                                        data[j], true, i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueRCD":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new Reader5.PrzegladanieDanych.Tests.RCD(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueHV":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new HV(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;
                            case "ValueIClamp":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new IClamp(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;
                            case "ValuePelvSelv":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new Selv_Pelv(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;
                            case "ValueU0":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new U0Peak(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;
                            case "ValueUR":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new U0RMS(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;
                            case "ValueIL":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new ValueIL(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;
                            case "ValueIp":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new ValueIP(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueRISOPES":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new Reader5.PrzegladanieDanych.Tests.RISO(_kryptonManager, _lang,
                                        data[j], i, _lang.ReadString("PAT815Tests", "label_RISOPES", "RISO PE-S"));
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueRISOLNS":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new Reader5.PrzegladanieDanych.Tests.RISO(_kryptonManager, _lang,
                                        data[j], i, _lang.ReadString("PAT815Tests", "label_RISOLNS", "RISO LN-S"));
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;

                            case "ValueUWeld":
                                for (int i = 0; i < data[j].Rows.Count; i++)
                                {
                                    var t = new Reader5.PrzegladanieDanych.Tests.UWeld(_kryptonManager, _lang,
                                        data[j], i);
                                    tableLayoutPanel2.Controls.Add(t, 0, tableLayoutPanel2.Controls.Count);
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // Runs last, after _images has been set for the current row or left null.
            AnalizeHasImages();
            return 1;
        }

        /// <summary>
        /// Esonel variant: builds one EsonelMeasure block per result parsed from TableTests.
        /// Returns -1 for a null or empty table and 1 otherwise, including when the selected node
        /// is not a TreeMeter.
        /// </summary>
        internal int LoadDataForSQLITE(DataTable TableTests)
        {
            SuspendLayout();
            // The inner panel is capped at the outer panel's current size and padded on the right
            // by the system's vertical scrollbar width, which leaves room for a scrollbar when the
            // blocks overflow.
            Size size = new Size(tableLayoutPanel1.Width, tableLayoutPanel1.Height);
            int vwidth = SystemInformation.VerticalScrollBarWidth;
            tableLayoutPanel2.Padding = new Padding(0, 0, vwidth, 0);
            tableLayoutPanel2.MaximumSize = size;

            _images = null;
            tableLayoutPanel2.Controls.Clear();
            // Layout stays suspended while the blocks are added, and both suspensions are resumed
            // together at the end. The early return for an empty table resumes them too.
            tableLayoutPanel2.SuspendLayout();

            if (TableTests == null || TableTests.Rows.Count == 0)
            {
                FindForm().Cursor = Cursors.Default;
                tableLayoutPanel2.ResumeLayout();
                this.ResumeLayout(false);
                return -1;
            }
            // The as cast yields null both when no node is selected and when its tag is not a
            // TreeMeter, and then no blocks are added.
            TreeMeter treeMeter = treeView.SelectedNode?.Tag as TreeMeter;

            if (treeMeter != null)
            {
                if (dataGridViewTests.Columns.Contains("id"))
                    _images = _owner.plikDanych.GetPictures(dataGridViewTests["id", row].Value.ToString());
                else
                    _images = _owner.plikDanych.GetPictures(dataGridViewTests["tree_object_id", row].Value.ToString());
                // When the grid has an id column, that column identifies the selected object;
                // otherwise tree_object_id does. The same id is used for the picture lookup.
                string idKey = dataGridViewTests.Columns.Contains("id")
                    ? "id"
                    : "tree_object_id";
                string id = dataGridViewTests[idKey, row].Value.ToString();
                _images = _owner.plikDanych.GetPictures(id);

                if (TableTests == null && TableTests.Rows.Count == 0)
                {
                    return -1;
                }

                // Each row's measurement_data_id is used when that column exists, otherwise its
                // id. The values are joined into one comma-separated list, so rows 5, 7 and 9 give
                // "5,7,9,".
                string idsToCheck = TableTests.Columns.Contains("measurement_data_id")
                    ? "measurement_data_id"
                    : "id";

                string ids = string.Empty;
                foreach (DataRow r in TableTests.Rows)
                {
                    ids += r[idsToCheck] + ",";
                }

                // Drops the trailing comma left by the loop, so "5,7,9," becomes "5,7,9". TrimEnd
                // also removes any further trailing commas left by empty values.
                if (ids.EndsWith(","))
                {
                    ids = ids.TrimEnd(new char[] { ',' });
                }

                // Get the absolute path of the running program
                string objBoxAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\CLIDartProgram\\main.exe";

                // The directory of the owner's data file is passed both to the external program
                // and to each block.
                string filePath = Path.GetDirectoryName(_owner.plikDanych.filePath);

                // plotAvailable is matched to the parsed results by position, so the program must
                // answer one value per id, in the same order. Results beyond the end of the list
                // are shown without a plot.
                List<bool> plotAvailable = IsPlotAvaible(ids, objBoxAppPath, filePath);
                // plotIndex moves forward once per result. The pairing therefore holds only if the
                // parser returns results in the same order and number as the ids sent.
                int plotIndex = 0;

                try
                {
                        // If parsing or building a block throws, the loop stops. Blocks added
                        // before that stay, and the message is written to the console together
                        // with the program path.
                        List<EsonelValuesParser.ResultExtract> results = EsonelValuesParser.ParseETelbetorJson(TableTests);

                    foreach (EsonelValuesParser.ResultExtract re in results)
                    {
                        // Call your method to create the EsonelMeasure object
                        EsonelMeasure esonelMeasure = new EsonelMeasure(_lang, re, _lang.ReadString("EsonelTests", re.MeasureKey, re.MeasureKey), filePath, plotIndex < plotAvailable.Count && plotAvailable[plotIndex]);
                          // The minimum width is half of this control's width at load time; this
                          // code does not update it on later resizes.
                          esonelMeasure.MinimumSize = new System.Drawing.Size(this.Width / 2, 0);

                        tableLayoutPanel2.Controls.Add(esonelMeasure, 0, tableLayoutPanel2.Controls.Count);
                        plotIndex++;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"dataview: {ex.Message} path: {objBoxAppPath}");
                }
            }
          
            // The inner panel resumes first, then AnalizeHasImages runs. The outer resume passes
            // false, so no layout pass is forced right away.
            tableLayoutPanel2.ResumeLayout();
            AnalizeHasImages();
            this.ResumeLayout(false);
            return 1;
        }

        /// <summary>
        /// Method verifies the graph availabilty in EsonelMeasure
        /// </summary>
        /// <param name="idsTocheck">The ids to check - can be one or whole string seperated by comma</param>
        /// <param name="objBoxAppPath">The object box application path</param>
        /// <param name="filePath">File path where localdb resides</param>
        private List<bool> IsPlotAvaible(string idsTocheck, string objBoxAppPath, string filePath)
        {
            // Calls GetObjectBoxData with an empty first argument and the id list, and expects a
            // reply such as "true,false,true". Newline characters are trimmed and empty entries
            // dropped, so "true,,false" yields only two values, which shifts the positions that
            // follow. The comparison is case-sensitive, so "True" maps to false. Any exception is
            // logged and returns an empty list, and then every block is shown without a plot.
            try
            {
                List<bool> retValues = new List<bool>();
                string responseString = EsonelMeasure.GetObjectBoxData("", idsTocheck, objBoxAppPath, filePath)
                    .TrimEnd(new char[] { '\n', '\r' });
                string[] outString = responseString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string ss in outString)
                {
                    retValues.Add(ss == "true");
                }

                return retValues;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                return new List<bool>();
            }
        }

        /// <summary>
        /// Nothing happens while no tree node is selected.
        /// </summary>
        private void TableLayoutPanel1_Resize(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;
            var item = treeView.SelectedNode.Tag as TreeMeter;

            // Only Esonel meters follow the outer panel size. Nodes whose tag is not a
            // TreeMeter are skipped.
            if (item != null && item.IsEsonel)
            {
                Size size = new Size(tableLayoutPanel1.Width, tableLayoutPanel1.Height);
                // Keeps the inner panel's size cap in step with the outer panel, matching the cap
                // set when the Esonel data is loaded.
                tableLayoutPanel2.MaximumSize = size;
            }
        }

        /// <summary>
        /// The header is shown only for meters whose model is one of the two cast values and whose
        /// type is Logger, and only when that logger has header values. In every other case it is
        /// hidden, and the header panel is always emptied first.
        /// </summary>
        private void LoadGroupHeader(TreeMeter meter)
        {
            groupHeader.Panel.Controls.Clear();
            List<newValue> newValeus = null;
            if (meter.model != (Meter.MeterModel)20 && meter.model != (Meter.MeterModel)58)
            {
                groupHeader.Visible = false;
                return;
            }

            if (meter.typ == treeTypElement.Logger)
            {
                newValeus = _owner.plikDanych.getHeaderGroupForLogger(meter.ID);
                if (newValeus.Count == 0)
                {
                    groupHeader.Visible = false;
                    return;
                }
                groupHeader.Visible = true;

                KryptonDataGridView test = new KryptonDataGridView();
                test.RowHeadersVisible = false;
                test.ColumnHeadersVisible = false;
                test.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                test.ReadOnly = true;
                test.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                test.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                test.AllowUserToAddRows = false;
                test.AllowUserToDeleteRows = false;
                test.AllowUserToOrderColumns = false;
                test.AllowUserToResizeColumns = false;
                test.AllowUserToResizeRows = false;
                test.AutoGenerateColumns = false;
                test.ScrollBars = ScrollBars.None;

                // Values fill the grid column by column, three per column: index i goes to column
                // i/3 and row i%3. With seven values, i=6 lands in Column2 row 0, and the last two
                // cells of Column2 stay empty.
                for (int i = 0; i < newValeus.Count; i++)
                {
                    int columnIndex = i / 3;
                    int rowIndex = i % 3;
                    if (!test.Columns.Contains("Column" + columnIndex))
                    {
                        test.Columns.Add("Column" + columnIndex, "Column" + columnIndex);
                        // Rows are created only once, with the first column, by topping the row
                        // count up to three.
                        if (test.Rows.Count < 3)
                            test.Rows.Add(3 - test.Rows.Count);
                    }
                    string translatedString = newValeus[i].text;
                    // The translation key is the text without <sub> tags and spaces, so
                    // "U<sub>n</sub> max" looks up "Unmax". The text with its tags is passed last
                    // and still carries the tags that the painting handler uses.
                    translatedString = _lang.ReadString("columnName", translatedString.Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null), translatedString);
                    test.Rows[rowIndex].Cells[columnIndex].Value = translatedString + "= " + newValeus[i].value;
                }

                test.Dock = DockStyle.Top;
                test.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundList;
                test.HideOuterBorders = true;
                // Painting reads the raw cell value, tags included, while formatting gives the
                // tag-free text that grid measuring and auto-sizing use.
                test.CellPainting += rtf_CellPainting;
                test.CellFormatting += new DataGridViewCellFormattingEventHandler(dgv_CellFormatting);
                // The client height is exactly three times the first row's height; with scrollbars
                // off, all three rows show without scrolling.
                test.ClientSize = new Size(test.PreferredSize.Width, test.Rows[0].Height * 3);

                groupHeader.Panel.Controls.Add(test);
                groupHeader.Visible = true;
            }
            else
                groupHeader.Visible = false;
        }

        /// <summary>
        /// Strips the subscript tags from the formatted value only; the stored cell value keeps
        /// them for rtf_CellPainting.
        /// </summary>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null)
                return;
            e.Value = e.Value.ToString().Replace("<sub>", null).Replace("</sub>", null);
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Draws each data cell itself: it fills the background, splits the value into normal and
        /// subscript segments, and draws them one after another. If the text runs past the cell, it
        /// widens the column. Header cells (index -1) are left to the default painting.
        /// </summary>
        private void rtf_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dataGridView = (DataGridView)sender;
                Rectangle rect = e.CellBounds;
                rect.Offset(-1, 0);
                rect.Height -= 1;
                var state1 = PaletteState.Normal;
                // The fill and the outline both use the grid background colour in the Normal
                // state, so the cell looks like one flat block.
                var col1 = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridBackgroundList, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                var br = new SolidBrush(_kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridBackgroundList, state1));
                e.Graphics.FillRectangle(br, rect);
                e.Graphics.DrawRectangle(new Pen(col1), rect);

                if (e.Value == null)
                    return;

                string stringToProcess = e.Value.ToString();
                List<KeyValuePair<Byte, string>> words = new List<KeyValuePair<Byte, string>>();
                string tagM = "<sub>";
                int ind;
                // Alternates between searching for <sub> and </sub>. Text before <sub> is stored
                // with key 0 (normal) and text between the tags with key 1 (subscript).
                // "I<sub>L</sub> = 2" gives (0,"I"), (1,"L"), (0," = 2"). A tag at position 0 does
                // not count as a match, so the rest is stored unchanged as normal text.
                do
                {
                    ind = stringToProcess.IndexOf(tagM);
                    if (ind > 0)
                    {
                        if (tagM == "<sub>")
                        {
                            words.Add(new KeyValuePair<byte, string>(0, stringToProcess.Substring(0, ind)));
                            stringToProcess = stringToProcess.Substring(ind + tagM.Length);
                            tagM = "</sub>";
                        }
                        else if (tagM == "</sub>")
                        {
                            words.Add(new KeyValuePair<byte, string>(1, stringToProcess.Substring(0, ind)));
                            stringToProcess = stringToProcess.Substring(ind + tagM.Length);
                            tagM = "<sub>";
                        }
                    }
                    else
                    {
                        words.Add(new KeyValuePair<byte, string>(0, stringToProcess));
                        break;
                    }
                } while (stringToProcess.Length > 0);

                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                float l = e.CellBounds.Left + 2;
                // Centres the text vertically using the height of a single "A" in the cell font.
                var t = e.CellBounds.Top + (e.CellBounds.Height - e.Graphics.MeasureString("A", e.CellStyle.Font).Height) / 2.0f;
                for (int i = 0; i < words.Count; ++i)
                {
                    Font font1 = e.CellStyle.Font;
                    int offset = 0;
                    if (words[i].Key == 1)
                    {
                        // Subscript segments use a font two points smaller with the same name,
                        // drawn 4 pixels lower.
                        font1 = new Font(font1.Name, font1.Size - 2);
                        offset = 4;
                    }
                    var w = e.Graphics.MeasureString(words[i].Value, font1).Width;

                    e.Graphics.DrawString(words[i].Value, font1
                        , new SolidBrush(e.CellStyle.ForeColor), l, t + offset);

                    // The x position advances by the measured width minus one pixel, so
                    // consecutive segments overlap by one pixel.
                    l += (w - 1);
                }

                // When the drawn text ends past the cell's right edge, the column leaves auto-size
                // and its width becomes the text span plus 2. For example, a cell starting at 100
                // with text ending at 190 becomes 92 wide.
                if (e.CellBounds.Right < l)
                {
                    dataGridView.Columns[e.ColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView.Columns[e.ColumnIndex].Width = Convert.ToInt32(l - e.CellBounds.Left + 2);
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
