/*
 * Exports the data of the owner's open meter file to an Excel sheet file or a tab-separated text
 * file while a progress dialog is shown. ExportToExcel or ExportToTxt picks the format by hooking
 * the form's Shown event, so the export starts once the dialog is visible. The handler reads the
 * meter tree from the owning ReaderForm, asks for a target file, then walks the tree recursively
 * and writes one block per node that has data. The close button only sets breakByUser, which the
 * loops see because they call Application.DoEvents between steps; the closing message then sets
 * DialogResult, which closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader5.DostawcaDanych;

namespace Reader5.PrzegladanieDanych
{
    internal class frmExport : KryptonForm
    {
        private Lang _lang;
        /// <summary>
        /// Taken from the owning ReaderForm when the export starts; every data, column and header
        /// lookup goes through it.
        /// </summary>
        private DataMeterVAL5Class plikDanych;

        /// <summary>
        /// Name of the sheet last created by createTableInXls, or null when that creation threw;
        /// writeNodeToXls compares it with each node's table to decide when a new sheet is needed.
        /// </summary>
        private string tableName;
        /// <summary>
        /// Set by the close button and checked by the write loops; once it is true the recursion
        /// unwinds and the end message reports a stop by the user.
        /// </summary>
        private bool breakByUser = false;

        private IContainer components;
        private KryptonLabel labelTitle;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelProgress;
        private ProgressBar progressBar1;
        private ButtonSpecAny buttonClose;

        public frmExport(KryptonManager manager, Lang lang)
        {
            InitializeComponent();
            tableLayoutPanel1.BackColor = manager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlToolTip, PaletteState.Normal);
            _lang = lang;
            _lang.WczytajAutoDlaKontenera(this.Controls, true, "frmExport");
        }

        #region EXCEL
        /// <summary>
        /// Must be called before the form is shown, because the export itself runs from the Shown
        /// handler.
        /// </summary>
        public void ExportToExcel()
        {
            this.Shown += new EventHandler(startExportToExcel);
            labelTitle.Text = _lang.ReadString("frmExport", "labelTitle", "labelTitle").Replace("%1%", "XLS");
        }
        private void startExportToExcel(object sender, EventArgs e)
        {
            SaveFileDialog savePlik = new SaveFileDialog();
            savePlik.Filter = _lang.ReadString("frmExport", "excelFile", "excelFile") + "(*.xls)|*.xls";
            // When the owner is not a ReaderForm, nothing is exported and DialogResult is left
            // unset.
            if (this.Owner is ReaderForm)
            {
                plikDanych = ((ReaderForm)this.Owner).plikDanych;
                if (plikDanych == null) { DialogResult = DialogResult.Cancel; return; }
                savePlik.InitialDirectory = ((ReaderForm)this.Owner).setting.LastOpenPath;
                //pobieramy zawartosc drzewa
                KryptonTreeView tree = new KryptonTreeView();
                plikDanych.GetTree(tree);                
                // The maximum counts nodes at every depth, matching the single increment each node
                // gets in writeNodeToXls; two roots with three children each give 8.
                progressBar1.Maximum = tree.GetNodeCount(true);
                if (tree == null || tree.Nodes.Count == 0) { ShowMessage_NoFoundData(); DialogResult = DialogResult.Cancel; return; }
                // The suggested name is the data file's name plus the model of the first root
                // node: a data file named plant.val whose first node has model M gives
                // plant_M.xls.
                savePlik.FileName = Path.GetFileNameWithoutExtension(plikDanych.filePath) + "_" + ((DataMeterVAL5Class.TreeMeter)tree.Nodes[0].Tag).model.ToString() + ".xls";
                if (savePlik.ShowDialog(this) == DialogResult.OK)
                {
                    // Tworzymy plik XLS.
                    if (File.Exists(savePlik.FileName))
                        File.Delete(savePlik.FileName);
                    // The pause with DoEvents gives the deletion time to take effect before the
                    // check; if the file is still there, the message is shown and the method
                    // carries on.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(500);
                    if (File.Exists(savePlik.FileName))
                        ShowMessage_NoCanCreateFile(savePlik.FileName);
                    // Tworzymy obiekt Connection
                    OleDbConnection excelConnection;
                    try
                    {
                        // With the Jet provider and the Excel 8.0 property, each table is a
                        // worksheet, and HDR=YES makes a sheet's first row hold the column names
                        // that the INSERTs below refer to.
                        excelConnection = new OleDbConnection(
                            "Provider=Microsoft.Jet.OLEDB.4.0;" +
                            "Data Source=" + savePlik.FileName + ";" + "" +
                            "Extended Properties=\"Excel 8.0;HDR=YES;\"");
                        excelConnection.Open();
                    }
                    catch (Exception ex)
                    {
                        ShowMessage_NoCanCreateFile(savePlik.FileName);
                        Logger.WriteError(ex);
                        return;
                    }

                    //tworzymy plik i eksportujemy
                    writeNodeToXls(tree.Nodes, excelConnection);

                    excelConnection.Close();

                    if (breakByUser) ShowEndByUserMessage();
                    else ShowEndOkMessage(savePlik.FileName);
                }
                else this.DialogResult = DialogResult.Cancel;
            }            
        }
        /// <summary>
        /// Creates one text column per data column, except the three identifier columns that
        /// writeNodeToXls also removes, so the sheet's columns match the DataTable written into it.
        /// Any error is swallowed and leaves tableName null.
        /// </summary>
        private void createTableInXls(string meterTable, OleDbConnection excelConnection)
        {
            try
            {
                StringBuilder kolumny = new StringBuilder();
                List<string> kols = plikDanych.GetDataColumnList(meterTable);
                for (int i = 0; i < kols.Count; i++)
                    if (kols[i] != "METk_1_ID" && kols[i] != "TRE_ID" && kols[i] != "MIE_Function")
                        kolumny.Append("[" + kols[i] + "] string,");
                // Trim drops the trailing comma, so columns A and B give [A] string,[B] string.
                OleDbCommand cmdError = new OleDbCommand("CREATE TABLE [" + meterTable + "] (" + kolumny.ToString().Trim(',') + ")", excelConnection);
                cmdError.ExecuteNonQuery();
                tableName = meterTable;
            }
            catch { tableName = null; }
        }
        private void writeNodeToXls(TreeNodeCollection nodes, OleDbConnection connection)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                DataMeterVAL5Class.TreeMeter meter = (DataMeterVAL5Class.TreeMeter)nodes[i].Tag;
                // A sheet is created when no sheet has been recorded yet or when the node's table
                // differs from the last one created. A failed creation leaves tableName null, so
                // the next line tries again.
                if (tableName == null) createTableInXls(meter.dataTable, connection);
                if (tableName != meter.dataTable) createTableInXls(meter.dataTable, connection);
                DataTable dane = plikDanych.GetData(meter.dataTable, meter.ID);
                dane.Columns.Remove("METk_1_ID");
                dane.Columns.Remove("TRE_ID");
                dane.Columns.Remove("MIE_Function");
                if (dane.Rows.Count > 0)
                {
                    // Before the node's data rows, one row holding only the node's tree path goes
                    // into the MIE_Lp column, marking where that node's data starts.
                    OleDbCommand cmd2 = new OleDbCommand("INSERT INTO [" + meter.dataTable + "] (`MIE_Lp`) VALUES (?);");
                    cmd2.Parameters.AddWithValue("MIE_Lp", nodes[i].FullPath);
                    cmd2.Connection = connection;
                    cmd2.ExecuteNonQuery();

                    WriteTableDataToXLS(meter, dane, connection);
                }
                // Checked before descending, so a stop leaves this node's children unwritten.
                if (breakByUser) return;
                // Children are written after the parent's own rows, in depth-first order. The
                // progress bar advances only once the whole subtree is done.
                writeNodeToXls(nodes[i].Nodes, connection);
                progressBar1.Value++;
                Application.DoEvents();
                progressBar1.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }
        private void WriteTableDataToXLS(DataMeterVAL5Class.TreeMeter meter, DataTable dane, OleDbConnection connection)
        {
            for (int i = 0; i < dane.Rows.Count; i++)
            {
                StringBuilder kolumny = new StringBuilder();
                StringBuilder wartosci = new StringBuilder();
                for (int j = 0; j < dane.Columns.Count; j++)
                {
                    kolumny.Append("`" + dane.Columns[j].ColumnName + "`,");
                    wartosci.Append("?,");
                }
                // Column names are quoted with backticks and each value is a positional ?
                // placeholder. OLE DB matches parameters by position, so the names p0, p1 and so
                // on only need to be distinct; every value goes in as its ToString text.
                OleDbCommand cmd = new OleDbCommand("INSERT INTO [" + meter.dataTable + "](" + kolumny.ToString().Trim(',') + ") VALUES (" + wartosci.ToString().Trim(',') + ")");
                for (int j = 0; j < dane.Columns.Count; j++)
                    cmd.Parameters.AddWithValue("p" + j, dane.Rows[i][j].ToString());
                cmd.Connection = connection;
                cmd.ExecuteNonQuery();
                kolumny = null;
                wartosci = null;
                // DoEvents after every row lets a click on the close button set breakByUser before
                // the next row.
                Application.DoEvents();
                if (breakByUser) return;
            }
        }
        #endregion

        #region TXT
        public void ExportToTxt()
        {
            this.Shown += new EventHandler(startExportToTxt);
            labelTitle.Text = _lang.ReadString("frmExport", "labelTitle", "labelTitle").Replace("%1%", "TXT");
        }
        private void startExportToTxt(object sender, EventArgs e)
        {
            SaveFileDialog savePlik = new SaveFileDialog();
            savePlik.Filter = _lang.ReadString("frmExport", "txtFile", "txtFile") + "(*.txt)|*.txt";
            if (this.Owner is ReaderForm)
            {
                plikDanych = ((ReaderForm)this.Owner).plikDanych;
                if (plikDanych == null) { DialogResult = DialogResult.Cancel; return; }
                savePlik.InitialDirectory = ((ReaderForm)this.Owner).setting.LastOpenPath;
                //pobieramy zawartosc drzewa
                KryptonTreeView tree = new KryptonTreeView();
                plikDanych.GetTree(tree);
                
                progressBar1.Maximum = tree.GetNodeCount(true);
                if (tree == null || tree.Nodes.Count == 0) { ShowMessage_NoFoundData(); DialogResult = DialogResult.Cancel; return; }
                savePlik.FileName = Path.GetFileNameWithoutExtension(plikDanych.filePath) + "_" + ((DataMeterVAL5Class.TreeMeter)tree.Nodes[0].Tag).model.ToString() + ".txt";
                if (savePlik.ShowDialog(this) == DialogResult.OK)
                {
                    // Tworzymy plik TXT.
                    if (File.Exists(savePlik.FileName))
                        File.Delete(savePlik.FileName);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(500);
                    if (File.Exists(savePlik.FileName))
                        ShowMessage_NoCanCreateFile(savePlik.FileName);
                    StreamWriter txtFile = null;
                    try
                    {
                        // false overwrites the file instead of appending to it, and the text is
                        // written as UTF-8.
                        txtFile = new StreamWriter(savePlik.FileName, false, Encoding.UTF8);
                    }
                    catch (Exception ex)
                    {
                        ShowMessage_NoCanCreateFile(savePlik.FileName);
                        Logger.WriteError(ex);
                        return;
                    }

                    //tworzymy plik i eksportujemy
                    writeNodeToTxt(tree.Nodes, txtFile);

                    txtFile.Close();
                    txtFile.Dispose();
                    txtFile = null;

                    if (breakByUser) ShowEndByUserMessage();
                    else ShowEndOkMessage(savePlik.FileName);
                }
                else this.DialogResult = DialogResult.Cancel;
            }
        }
        private void writeNodeToTxt(TreeNodeCollection nodes, StreamWriter plik)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                DataMeterVAL5Class.TreeMeter meter = (DataMeterVAL5Class.TreeMeter)nodes[i].Tag;
                DataTable dane = plikDanych.GetData(meter.dataTable, meter.ID);
                
                if (dane.Rows.Count > 0)
                {
                    // Each node with data gets a block: its tree path, a dashed line, its header
                    // settings as text=value lines, a blank line, the column header row, the data
                    // rows and a closing blank line.
                    plik.WriteLine(nodes[i].FullPath);
                    plik.WriteLine("----------------------------------");
                    List<DataMeterVAL5Class.newValue> settings = plikDanych.getHeaderGroupForLogger(meter.ID);
                    for (int j = 0; j < settings.Count; j++)
                        plik.WriteLine(settings[j].text + "=" + settings[j].value?.ToString());
                    plik.WriteLine();
                    // The header must come first because it removes columns without header text
                    // from dane, and the data writer then writes only the columns that remain.
                    WriteTableHeaderToTxt(dane, plik);
                    WriteTableDataToTxt(meter, dane, plik);
                    plik.WriteLine();
                }
                if (breakByUser) return;
                writeNodeToTxt(nodes[i].Nodes, plik);
                progressBar1.Value++;
                Application.DoEvents();
                progressBar1.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }
        private void WriteTableHeaderToTxt(DataTable dane, StreamWriter plik)
        {
            StringBuilder header = new StringBuilder();
            // Walking backwards keeps RemoveAt from shifting columns not yet visited, and
            // inserting at the front keeps left-to-right order. For columns A, B and C where B has
            // no header text, dane keeps A and C and the line holds their two headers separated by
            // a tab.
            for (int j = dane.Columns.Count - 1; j > -1; j--)
            {
                string s = plikDanych.getColumnHeaderText(dane.Columns[j].ColumnName, true, _lang);
                if (string.IsNullOrEmpty(s))
                    dane.Columns.RemoveAt(j);
                else
                    header.Insert(0, s + "\t");
            }
            // TrimEnd removes the tab left after the last header.
            plik.WriteLine(header.ToString().TrimEnd('\t'));

        }
        private void WriteTableDataToTxt(DataMeterVAL5Class.TreeMeter meter, DataTable dane, StreamWriter plik)
        {
            for (int i = 0; i < dane.Rows.Count; i++)
            {
                StringBuilder wartosci = new StringBuilder();
                for (int j = 0; j < dane.Columns.Count; j++)
                {                    
                    wartosci.Append(dane.Rows[i][j].ToString() + "\t");
                }
                plik.WriteLine(wartosci.ToString().TrimEnd('\t'));                
                Application.DoEvents();
                if (breakByUser) return;
            }
        }
        #endregion

        #region MESSAGES
        private void ShowMessage_NoFoundData()
        {
            KryptonMessageBox.Show(this,
                    _lang.ReadString("frmExport", "noFoundData", "noFoundData"),
                       Text,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
        }
        private void ShowMessage_NoCanCreateFile(string file)
        {
            KryptonMessageBox.Show(this, _lang.ReadString("frmExport", "noCanCreateFile", "noCanCreateFile").Replace("%1%", file),
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
        }
        private void ShowEndOkMessage(string file)
        {
            KryptonMessageBox.Show(this,
                    _lang.ReadString("frmExport", "saveEndOK", "saveEndOK").Replace("%1%", file),
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            // Setting DialogResult on a modal form closes it once the message is dismissed.
            DialogResult = DialogResult.OK;
        }
        private void ShowEndByUserMessage()
        {
            KryptonMessageBox.Show(this,
                    _lang.ReadString("frmExport", "saveEndByUser", "saveEndByUser"),
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
        #endregion
        
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the running loop notices it at its next check and ends with
            // the stop message.
            breakByUser = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a single-column table with the title, the progress label and the bar, and puts
        /// the close button in the caption in place of the control box.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new KryptonLabel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelProgress = new KryptonLabel();
            this.progressBar1 = new ProgressBar();
            this.buttonClose = new ButtonSpecAny();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = AnchorStyles.Left;
            this.labelTitle.LabelStyle = LabelStyle.TitleControl;
            this.labelTitle.Location = new Point(3, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(93, 29);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Tag = "labelTitle";
            this.labelTitle.Values.Text = "labelTitle";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelProgress, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(585, 95);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // labelProgress
            // 
            this.labelProgress.Anchor = AnchorStyles.Left;
            this.labelProgress.Location = new Point(30, 38);
            this.labelProgress.Margin = new Padding(30, 3, 3, 3);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new Size(83, 20);
            this.labelProgress.TabIndex = 1;
            this.labelProgress.Tag = "labelProgress";
            this.labelProgress.Values.Text = "labelProgress";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar1.Location = new Point(30, 64);
            this.progressBar1.Margin = new Padding(30, 3, 30, 3);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(525, 17);
            this.progressBar1.TabIndex = 2;
            // 
            // buttonClose
            // 
            this.buttonClose.Style = PaletteButtonStyle.Form;
            this.buttonClose.Type = PaletteButtonSpecStyle.PendantClose;
            this.buttonClose.UniqueName = "AB70C512FABF454A7B82E4D5AE56AA19";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // frmExport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ButtonSpecs.AddRange(new ButtonSpecAny[] { this.buttonClose });
            this.ClientSize = new Size(585, 95);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmExport";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
