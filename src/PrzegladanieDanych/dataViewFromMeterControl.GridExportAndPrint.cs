using ClosedXML.Excel;
using ComponentFactory.Krypton.Toolkit;
using Reader5.DostawcaDanych;
using Reader5.Wydruki;
using Reader5.XMLHandler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Reader5.PrzegladanieDanych
{
    /// <summary>
    /// Unit prefixes of both data views. Declaration order is the scale order; RangePlotMIC
    /// compares the values with &lt; and &gt;.
    /// </summary>
    internal enum PrzedrostkiJednostek
    {
        p,
        n,
        µ,
        m,
        bez,
        k,
        M,
        G,
        T,
        empty
    }

    internal partial class dataViewFromMeterControl : UserControl
    {
        /// <summary>
        /// Tag of a column header cell: text keeps the &lt;sub&gt; markup for painting, whiteText is
        /// the plain header, check marks a column for the logger plot.
        /// </summary>
        internal class HeaderDataClass
        {
            internal string text;
            internal string whiteText;
            internal bool check;

            internal HeaderDataClass(string text, bool check)
            {
                this.text = text ?? "";
                this.whiteText = this.text.Replace("<sub>", null).Replace("</sub>", null);
                this.check = check;
            }
        }

        /// <summary>
        /// GetFaza relies on this order (faza &lt; Obwod3Fazy).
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
            PaintHeader(dataGridView1, e, showCheckBoxOnColumnHeader, false);
        }

        private void dataGridView1_CellPainting_forWinXP(object sender, DataGridViewCellPaintingEventArgs e)
        {
            PaintHeader(dataGridView1, e, showCheckBoxOnColumnHeader, true);
        }

        /// <summary>
        /// Paints a column header of grid that carries a HeaderDataClass: its check box (only while
        /// showCheckBox is set) and its text with subscripts. Other cells keep the default
        /// painting. Both data views paint their headers with it.
        /// </summary>
        internal static void PaintHeader(DataGridView grid, DataGridViewCellPaintingEventArgs e, bool showCheckBox, bool winXP)
        {
            if (e.RowIndex != -1 || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex].HeaderCell.Tag is HeaderDataClass))
                return;
            HeaderDataClass header = (HeaderDataClass)grid.Columns[e.ColumnIndex].HeaderCell.Tag;

            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            float xs = e.CellBounds.Left + 2;
            if (showCheckBox)
            {
                Rectangle box = new Rectangle(e.CellBounds.Left + 3, e.CellBounds.Top + (e.CellBounds.Height - 13) / 2, 13, 13);
                if (winXP)
                    ControlPaint.DrawCheckBox(e.Graphics, box, header.check ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                else
                    CheckBoxRenderer.DrawCheckBox(e.Graphics, box.Location, header.check ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                xs = box.Right + 3;
            }

            // Odd parts of the split are the subscripts: "U<sub>L</sub>N" gives "U", "L", "N".
            string[] parts = header.text.Split(new string[] { "<sub>", "</sub>" }, StringSplitOptions.None);
            float ys = e.CellBounds.Top + (e.CellBounds.Height - e.Graphics.MeasureString(header.whiteText, e.CellStyle.Font).Height) / 2;
            using (Brush brush = new SolidBrush(e.CellStyle.ForeColor))
            using (Font subFont = new Font(e.CellStyle.Font.FontFamily, Math.Max(e.CellStyle.Font.Size - 2, 1)))
            {
                for (int i = 0; i < parts.Length; i++)
                {
                    Font font = i % 2 == 1 ? subFont : e.CellStyle.Font;
                    e.Graphics.DrawString(parts[i], font, brush, xs, ys + (i % 2 == 1 ? 4 : 0));
                    xs += e.Graphics.MeasureString(parts[i], font).Width - 1;
                }
            }
            e.Handled = true;
        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            SelectHeaderLine(dataGridView1, e);
        }

        /// <summary>
        /// Attached only in cell-selection mode (in both data views): a left click on a column
        /// header selects the column's cells, on a row header the row's visible cells. Ctrl keeps
        /// the earlier selection.
        /// </summary>
        internal static void SelectHeaderLine(DataGridView grid, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || (e.RowIndex > -1) == (e.ColumnIndex > -1))
                return;
            if ((ModifierKeys & Keys.Control) == 0)
                grid.ClearSelection();
            if (e.RowIndex == -1)
            {
                foreach (DataGridViewRow row in grid.Rows)
                    row.Cells[e.ColumnIndex].Selected = true;
            }
            else
            {
                foreach (DataGridViewCell cell in grid.Rows[e.RowIndex].Cells)
                    cell.Selected = cell.Visible;
            }
        }

        /// <summary>
        /// A left click on a header check box toggles the column for the plot, a right click on a
        /// header opens the check all / uncheck all menu. Every click reports the selection.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex > -1 && showCheckBoxOnColumnHeader && dataGridView1.Columns[e.ColumnIndex].HeaderCell.Tag is HeaderDataClass)
            {
                if (e.Button == MouseButtons.Left && e.X < 19)
                {
                    ((HeaderDataClass)dataGridView1.Columns[e.ColumnIndex].HeaderCell.Tag).check ^= true;
                    dataGridView1.InvalidateCell(e.ColumnIndex, -1);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    contextMenuHeader.Show(dataGridView1, dataGridView1.PointToClient(Cursor.Position));
                }
            }
            // The row count is the number of rows touched by the selection, in both selection modes.
            onSelectRowChange?.Invoke(dataGridView1.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().Count(), dataGridView1.SelectedCells.Count);
        }

        private void contextItemCheckedAll_Click(object sender, EventArgs e)
        {
            SetHeaderCheck(true);
        }

        private void contextItemUncheckedAll_Click(object sender, EventArgs e)
        {
            SetHeaderCheck(false);
        }

        private void SetHeaderCheck(bool check)
        {
            foreach (DataGridViewColumn column in dataGridView1.Columns)
                if (column.HeaderCell.Tag is HeaderDataClass)
                    ((HeaderDataClass)column.HeaderCell.Tag).check = check;
            dataGridView1.Invalidate();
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

        /// <summary>
        /// ReaderForm enables Excel export and printing for views that show a meter tree.
        /// </summary>
        internal bool isTreeStructure()
        {
            return !kryptonSplitContainer1.Panel1Collapsed && treeView.Nodes.Count > 0;
        }

        #region export
        /// <summary>
        /// Visible grid columns in display order: the columns every export writes.
        /// </summary>
        private List<DataGridViewColumn> exportColumns()
        {
            return dataGridView1.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
        }

        /// <summary>
        /// The translated header as shown, without subscript markup.
        /// </summary>
        private string exportHeader(DataGridViewColumn column)
        {
            string s = column.HeaderCell.Tag is HeaderDataClass ? ((HeaderDataClass)column.HeaderCell.Tag).whiteText : column.HeaderText;
            return s.Replace("<sub>", null).Replace("</sub>", null).Replace("\n", " ");
        }

        private string exportValue(DataGridViewRow row, DataGridViewColumn column)
        {
            return ParsingText(Convert.ToString(row.Cells[column.Index].FormattedValue));
        }

        private string exportFileName(string extension)
        {
            DataMeterVAL5Class.TreeMeter meter = GetCurrentMeter();
            return Path.GetFileNameWithoutExtension(_owner.plikDanych.filePath) + (meter == null ? "" : "_" + meter.model.ToString()) + extension;
        }

        /// <summary>
        /// Asks for the file name and reports the result; the file itself is written by the given
        /// writer.
        /// </summary>
        private void exportWithDialog(string filter, string extension, Action<string> writer)
        {
            using (SaveFileDialog savePlik = new SaveFileDialog())
            {
                savePlik.Filter = filter;
                savePlik.InitialDirectory = _owner.setting.LastOpenPath;
                savePlik.FileName = exportFileName(extension);
                if (savePlik.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                try
                {
                    writer(savePlik.FileName);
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

        internal void ExportToTxtFile()
        {
            exportWithDialog(_lang.ReadString("frmExport", "txtFile", "txtFile") + "(*.txt)|*.txt", ".txt", writeTxtFile);
        }

        /// <summary>
        /// Same layout as frmExport, for the shown node: tree path, a dashed line, the logger
        /// header as key=value lines, a blank line, then the grid as a tab-separated table under
        /// its translated headers.
        /// </summary>
        private void writeTxtFile(string fileName)
        {
            DataMeterVAL5Class.TreeMeter meter = GetCurrentElement();
            List<DataGridViewColumn> columns = exportColumns();
            using (StreamWriter plik = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                plik.WriteLine(treeView.SelectedNode != null ? treeView.SelectedNode.FullPath : "---");
                plik.WriteLine("----------------------------------");
                // DPE files have no logger header (null).
                List<DataMeterVAL5Class.newValue> settings = meter == null ? null : _owner.plikDanych.getHeaderGroupForLogger(meter.ID);
                if (settings != null)
                    foreach (DataMeterVAL5Class.newValue setting in settings)
                        plik.WriteLine(setting.text + "=" + setting.value?.ToString());
                plik.WriteLine();
                plik.WriteLine(string.Join("\t", columns.Select(c => exportHeader(c))));
                foreach (DataGridViewRow row in dataGridView1.Rows)
                    plik.WriteLine(string.Join("\t", columns.Select(c => exportValue(row, c))));
                plik.WriteLine();
            }
        }

        /// <summary>
        /// Excel export needs something in the grid.
        /// </summary>
        internal void checkExeclExport()
        {
            if (dataGridView1.Rows.Count == 0 || exportColumns().Count == 0)
            {
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmExport", "noFoundData", "noFoundData"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ExportToExcell();
        }

        internal void ExportToExcell()
        {
            exportWithDialog(_lang.ReadString("frmExport", "excelFile", "excelFile") + "(*.xlsx)|*.xlsx", ".xlsx", writeExcellFile);
        }

        /// <summary>
        /// One column per visible grid column; repeated headers get trailing spaces so the names
        /// stay unique.
        /// </summary>
        private DataTable createColumnExcell()
        {
            DataTable table = new DataTable();
            foreach (DataGridViewColumn column in exportColumns())
            {
                string columnName = exportHeader(column);
                while (table.Columns.Contains(columnName))
                    columnName += " ";
                table.Columns.Add(columnName, typeof(object));
            }
            return table;
        }

        /// <summary>
        /// Writes the tree path in A1 and the grid as a table from row 3. Plain numbers are stored
        /// as numbers, everything else as the text shown.
        /// </summary>
        private void writeExcellFile(string fileName)
        {
            List<DataGridViewColumn> columns = exportColumns();
            dtToExcell = createColumnExcell();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                object[] values = new object[columns.Count];
                for (int c = 0; c < columns.Count; c++)
                {
                    string s = exportValue(row, columns[c]);
                    double d;
                    values[c] = double.TryParse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : s;
                }
                dtToExcell.Rows.Add(values);
            }

            DataMeterVAL5Class.TreeMeter meter = GetCurrentMeter();
            string sheetName = meter == null ? "Data" : meter.model.ToString();
            using (document = new XLWorkbook())
            {
                IXLWorksheet sheet = document.Worksheets.Add(sheetName.Length > 31 ? sheetName.Substring(0, 31) : sheetName);
                sheet.Cell(1, 1).Value = treeView.SelectedNode != null ? treeView.SelectedNode.FullPath : "---";
                sheet.Cell(3, 1).InsertTable(dtToExcell);
                sheet.Columns().AdjustToContents();
                document.SaveAs(fileName);
            }
            document = null;
        }
        #endregion

        #region print
        /// <summary>
        /// Asks for title, object and performer, then previews the shown data: the table built by
        /// buildCurrentDataTableView and, when charts are wanted, the oscillogram of every selected
        /// row.
        /// </summary>
        internal void PrintSelectData()
        {
            frmPrintTitle print = new frmPrintTitle(_kryptonManager, _lang);
            DataMeterVAL5Class.TreeMeter parent = GetCurrentMeter();
            print.Title = _lang.ReadString("frmPrintTitle", "defaultTitle", "defaultTitle");
            if (parent != null)
                print.ObiectName = parent.name + "\n" + parent.adres + "\n" + parent.zipCode + " " + parent.city;
            print.Wykonawca = "";

            if (print.ShowDialog(FindForm()) == DialogResult.OK)
            {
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
                parameters.dataGridviewtoPrint = buildCurrentDataTableView(false);
                parameters.functions = currentFunctions == null ? "" : string.Join(", ", currentFunctions);
                parameters.chart = print.Chart;
                parameters.image = print.Chart ? selectedRowImages() : new List<Image>();
                if (parent != null)
                {
                    parameters.meterName = new MeterNameXmlHandler().GetMeterName(parent.model.ToString());
                    parameters.data = parent.readData;
                }
                parameters.fileName = _owner.plikDanych.filePath;

                BraroRa.Wydruki.PrintInstruction.printLang = _lang;
                parameters.ustawieniaDrukarki = new System.Drawing.Printing.PrinterSettings();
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
        /// Chart images (generateImage / generateImageMIC15k1) of the rows touched by the
        /// selection. Rows without an oscillogram give no image.
        /// </summary>
        private List<Image> selectedRowImages()
        {
            List<Image> images = new List<Image>();
            if (!dataGridView1.Columns.Contains("METk_1_ID") || !dataGridView1.Columns.Contains("MIE_Lp") || currentFunctions == null || currentFunctions.Length == 0)
                return images;
            bool mic15k1 = GetCurrentElement()?.model == DaslFetcher.Meters.Meter.MeterModel.MIC_15k1;
            foreach (int rowIndex in dataGridView1.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(i => i))
            {
                DataGridViewRow row = dataGridView1.Rows[rowIndex];
                string function = dataGridView1.Columns.Contains("MIE_Function") ? Convert.ToString(row.Cells["MIE_Function"].Value) : currentFunctions[0];
                long METk_1_ID = Convert.ToInt64(row.Cells["METk_1_ID"].Value);
                long MIE_Lp = Convert.ToInt64(row.Cells["MIE_Lp"].Value);
                Image image = mic15k1 && dataGridView1.Columns.Contains("TRE_ID")
                    ? generateImageMIC15k1(function, METk_1_ID, MIE_Lp, Convert.ToInt64(row.Cells["TRE_ID"].Value))
                    : generateImage(function, METk_1_ID, MIE_Lp);
                if (image != null)
                    images.Add(image);
            }
            return images;
        }
        #endregion

        /// <summary>
        /// Verdict (isEvaluate) or yes/no text of a value, by the MMR reader's rule.
        /// </summary>
        private string ParsingValue(int value, bool isEvaluate)
        {
            return DataMeterMMRClass.ParsingValue(value, isEvaluate);
        }

        /// <summary>
        /// A value whose first word is a number gets the current culture's decimal separator, so
        /// "1.5 MΩ" prints as "1,5 MΩ" in a Polish culture. Other text is returned unchanged.
        /// </summary>
        private string replaceSeparator(string value)
        {
            string[] parts = value.Split(' ');
            double d;
            if (double.TryParse(parts[0].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                parts[0] = parts[0].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return string.Join(" ", parts);
        }
    }
}
