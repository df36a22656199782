using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Meters;
using DaslFetcher.Structures.Base;

namespace Reader5.DostawcaDanych
{
    /// <summary>
    /// Holds the GetData(table, id) pair one level above DataMeterVAL5Class, so that GetData(null, null)
    /// resolves to GetData(TreeMeter, string[]) without ambiguity.
    /// </summary>
    internal abstract class DataMeterTableBase
    {
        internal virtual DataTable GetData(string meterTable, long meterID) { return GetData(meterTable, meterID.ToString()); }
        internal virtual DataTable GetData(string meterTable, string meterID) { return null; }
    }

    /// <summary>
    /// Base data provider ("dostawca danych") and reader of the program's own SQLite result files
    /// (.val5/.val6). The file layout is described in DataMeterVAL6Class, which also writes it.
    /// </summary>
    internal class DataMeterVAL5Class : DataMeterTableBase
    {
        internal enum treeTypElement { Client, Obiect, Device, Logger, SnapShot }

        /// <summary>TreeNode.Tag of every node of the data tree.</summary>
        internal class TreeMeter
        {
            internal string ID;
            internal string parentID;
            internal treeTypElement typ;
            internal MemoryStructure.MemoryType memoryTyp;
            internal Meter.MeterModel model;
            internal string Text, name, shortName, adres, city, zipCode, SN;
            internal int TRE_Character;
            internal DateTime readData;
            /// <summary>comma-separated data-table names of the node; [0] is the main table</summary>
            internal string dataTable;
            internal bool IsEsonel, IsElvalix;
        }
        internal class newValue { internal int ID; internal string text; internal object value; }
        internal class newRow { internal int bank; internal int cell; internal Dictionary<string, List<newValue>> dane; }
        /// <summary>Target of AddRow: the data table and the node the rows belong to.</summary>
        internal class AdresDocelowy { internal string table; internal long TRE_ID; }

        /// <summary>Columns every data table starts with, in this order.</summary>
        internal static readonly string[] baseColumns = { "METk_1_ID", "TRE_ID", "MIE_Lp", "MIE_Bank", "MIE_Cell", "MIE_Description", "MIE_Name", "MIE_Function" };

        protected internal SQLiteConnection cnn;
        protected internal SQLiteConnection con { get { return cnn; } set { cnn = value; } }
        protected internal Lang af;
        protected internal Lang lang { get { return af; } set { af = value; } }
        protected string _filePath;
        private bool transactionIsActive = false;
        protected Dictionary<string, string> headers;

        internal DataMeterVAL5Class() { }

        #region File
        internal virtual string filePath { get { return _filePath; } }
        internal virtual string originalFilePath { get { return null; } }
        internal string VAL5FileName { get { return originalFilePath ?? filePath; } }

        /// <summary>
        /// createNew deletes an existing file and starts an empty one; otherwise a missing file gives false.
        /// </summary>
        internal virtual bool Open(bool createNew)
        {
            try
            {
                if (createNew)
                {
                    if (File.Exists(_filePath))
                        File.Delete(_filePath);
                    else if (!string.IsNullOrEmpty(Path.GetDirectoryName(_filePath)) && !Directory.Exists(Path.GetDirectoryName(_filePath)))
                        Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
                }
                else if (!File.Exists(_filePath))
                    return false;

                headers = null;
                cnn = new SQLiteConnection("Data Source=\"" + _filePath + "\";Version=3;");
                cnn.Open();
                return createNew || TableExist("Nodes");
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
            return false;
        }

        internal virtual void Close()
        {
            if (cnn != null)
            {
                cnn.Close();
                cnn.Dispose();
                cnn = null;
            }
            GC.Collect();
        }

        internal bool TableExist(string table)
        {
            // Readers with their own connection (MMR, MPI-540, esonel) have none of these tables.
            if (cnn == null)
                return false;
            SQLiteCommand cmd = new SQLiteCommand { Connection = cnn, CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=@name" };
            cmd.Parameters.AddWithValue("@name", table ?? string.Empty);
            return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
        }

        internal virtual bool TransactionActive { get { return transactionIsActive; } }
        internal virtual void TransactionStart()
        {
            if (transactionIsActive) // tylko pierwszy jest prawdziwy
                return;
            try
            {
                new SQLiteCommand { Connection = cnn, CommandText = "BEGIN TRANSACTION;" }.ExecuteNonQuery();
                transactionIsActive = true;
            }
            catch (Exception ex) { Logger.LogError("DataMeterVAL5Class.TransactionStart:" + ex.Message); }
        }
        internal virtual void TransactionStop()
        {
            if (!transactionIsActive)
                return;
            try
            {
                new SQLiteCommand { Connection = cnn, CommandText = "END TRANSACTION;" }.ExecuteNonQuery();
                transactionIsActive = false;
            }
            catch (Exception ex) { Logger.LogError("DataMeterVAL5Class.TransactionStop:" + ex.Message); }
        }
        internal virtual void TransactionRolback()
        {
            if (!transactionIsActive)
                return;
            try
            {
                new SQLiteCommand { Connection = cnn, CommandText = "ROLLBACK TRANSACTION;" }.ExecuteNonQuery();
                transactionIsActive = false;
            }
            catch (Exception ex) { Logger.LogError("DataMeterVAL5Class.TransactionRollback:" + ex.Message); }
        }
        #endregion

        #region Tree
        internal virtual void GetTree(KryptonTreeView tree)
        {
            DataTable nodes = ExecuteTable(new SQLiteCommand("SELECT * FROM `Nodes` ORDER BY `NODk_1_ID`"));
            if (nodes == null)
                return;
            tree.BeginUpdate();
            Dictionary<string, TreeNode> all = new Dictionary<string, TreeNode>();
            foreach (DataRow r in nodes.Rows)
            {
                TreeMeter tm = new TreeMeter();
                tm.ID = r["NODk_1_ID"].ToString();
                tm.parentID = r["NOD_ParentID"].ToString();
                tm.typ = (treeTypElement)Convert.ToInt32(r["NOD_Type"]);
                Enum.TryParse(r["NOD_Model"].ToString(), out tm.model);
                Enum.TryParse(r["NOD_MemoryType"].ToString(), out tm.memoryTyp);
                tm.Text = tm.name = r["NOD_Name"].ToString();
                tm.shortName = r["NOD_ShortName"].ToString();
                tm.adres = r["NOD_Address"].ToString();
                tm.city = r["NOD_City"].ToString();
                tm.zipCode = r["NOD_ZipCode"].ToString();
                tm.SN = r["NOD_SN"].ToString();
                DateTime.TryParse(r["NOD_ReadDate"].ToString(), out tm.readData);
                tm.dataTable = r["NOD_DataTables"].ToString();

                TreeNode tn = new TreeNode { Tag = tm, Name = tm.ID, Text = tm.Text };
                tn.ImageKey = tn.SelectedImageKey = tm.typ == treeTypElement.Client ? "client" : tm.typ == treeTypElement.Obiect ? "obiect" : "device";
                all[tm.ID] = tn;
            }
            // Parents may come after their children, so nodes are attached once all exist.
            foreach (TreeNode tn in all.Values)
            {
                TreeNode parent;
                if (all.TryGetValue(((TreeMeter)tn.Tag).parentID ?? string.Empty, out parent))
                    parent.Nodes.Add(tn);
                else
                    tree.Nodes.Add(tn);
            }
            tree.EndUpdate();
        }

        internal virtual DataTable GetTest(TreeMeter meter) { return null; }
        internal virtual DataTable GetResults(int objectID) { return GetResults(objectID.ToString()); }
        internal virtual DataTable GetResults(string objectID) { return null; }
        internal virtual DataTable GetPictures(string TesNR) { return null; }

        /// <summary>Does the file hold a meter of the given model (Meter.MeterModel name).</summary>
        internal bool isMeter(string modelName)
        {
            return CountModels("`NOD_Model`=@m", modelName) > 0;
        }
        internal virtual bool isMIC10k1_MIC5050()
        {
            return CountModels("`NOD_Model` LIKE 'MIC_10k1%' OR `NOD_Model`=@m OR `NOD_Model` LIKE '%5050%'", "MIC_10k_1") > 0;
        }
        internal virtual bool isMIC15k1()
        {
            return CountModels("`NOD_Model`=@m", "MIC_15k1") > 0;
        }
        private long CountModels(string where, string model)
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand { Connection = cnn, CommandText = "SELECT COUNT(*) FROM `Nodes` WHERE " + where };
                cmd.Parameters.AddWithValue("@m", model ?? string.Empty);
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
            catch (Exception) { return 0; }
        }
        #endregion

        #region Data
        internal virtual DataTable GetData(TreeMeter meter, string[] functionList)
        {
            string table = FirstTable(meter);
            if (table == null || functionList == null)
                return new DataTable();
            List<string> columns = new List<string>();
            foreach (string f in functionList)
                columns.AddRange(FunctionColumns(meter.ID, f));
            return SelectRows(table, meter.ID, functionList, columns);
        }

        internal virtual List<DataTable> GetData(string TesNR, string[] functionList, bool client) { return new List<DataTable>(); }

        /// <summary>Rows of one function with the base columns and the given comma-separated columns.</summary>
        internal virtual DataTable GetDataForPrintVAL6(TreeMeter meter, string columns, string function)
        {
            string table = FirstTable(meter);
            if (table == null)
                return new DataTable();
            return SelectRows(table, meter.ID, new[] { function }, (columns ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToList());
        }

        internal override DataTable GetData(string meterTable, string meterID)
        {
            List<string> cols = GetDataColumnList(meterTable);
            SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM " + Q(meterTable) + " WHERE `TRE_ID`=@id ORDER BY " + (cols.Contains("MIE_Lp") ? "`MIE_Lp`" : "`METk_1_ID`"));
            cmd.Parameters.AddWithValue("@id", Id(meterID));
            return ExecuteTable(cmd);
        }

        internal virtual List<string> GetDataColumnList(string table)
        {
            List<string> cols = new List<string>();
            DataTable dt = ExecuteTable(new SQLiteCommand("PRAGMA table_info(" + Q(table) + ")"));
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                    cols.Add(r["name"].ToString());
            return cols;
        }

        internal virtual string[] getFunctionList(long MIEk_1_ID, TreeMeter node) { return getFunctionList(MIEk_1_ID.ToString(), node); }
        internal virtual string[] getFunctionList(string MIEk_1_ID, TreeMeter node)
        {
            string table = FirstTable(node);
            if (table == null || !GetDataColumnList(table).Contains("MIE_Function"))
                return new string[0];
            SQLiteCommand cmd = new SQLiteCommand("SELECT `MIE_Function` FROM " + Q(table) + " WHERE `TRE_ID`=@id GROUP BY `MIE_Function` ORDER BY MIN(`METk_1_ID`)");
            cmd.Parameters.AddWithValue("@id", Id(MIEk_1_ID));
            DataTable dt = ExecuteTable(cmd);
            return dt == null ? new string[0] : dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        internal virtual string getFunctionColumn(long MIEk_1_ID, string function) { return getFunctionColumn(MIEk_1_ID.ToString(), function); }
        /// <summary>Comma-separated value columns of a function, with a trailing comma.</summary>
        internal virtual string getFunctionColumn(string MIEk_1_ID, string function)
        {
            return string.Concat(FunctionColumns(MIEk_1_ID, function).Select(c => c + ","));
        }

        internal virtual string getColumnHeaderText(string column)
        {
            if (headers == null)
            {
                headers = new Dictionary<string, string>();
                DataTable dt = TableExist("Columns") ? ExecuteTable(new SQLiteCommand("SELECT `COL_Name`,`COL_Header` FROM `Columns`")) : null;
                if (dt != null)
                    foreach (DataRow r in dt.Rows)
                        headers[r[0].ToString()] = r[1].ToString();
            }
            string h;
            return column != null && headers.TryGetValue(column, out h) && !string.IsNullOrEmpty(h) ? h : column;
        }

        /// <summary>Header for the text export; null drops the bookkeeping columns.</summary>
        internal virtual string getColumnHeaderText(string column, bool withUnit, Lang lang)
        {
            if (column == "METk_1_ID" || column == "TRE_ID" || column == "MIE_Function")
                return null;
            string s = getColumnHeaderText(column);
            if (s.StartsWith("MIE_"))
                s = s.Remove(0, 4);
            return lang == null ? s : lang.ReadString("columnName", s.Replace("!", null).Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null).ToLower(), s);
        }

        internal virtual List<newValue> getHeaderGroupForLogger(long METk_1_ID) { return getHeaderGroupForLogger(METk_1_ID.ToString()); }
        /// <summary>Header settings (text = value) of a logger node.</summary>
        internal virtual List<newValue> getHeaderGroupForLogger(string METk_1_ID)
        {
            List<newValue> list = new List<newValue>();
            if (!TableExist("LoggerHeader"))
                return list;
            SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM `LoggerHeader` WHERE `TRE_ID`=@id ORDER BY `LOGk_1_ID`");
            cmd.Parameters.AddWithValue("@id", Id(METk_1_ID));
            DataTable dt = ExecuteTable(cmd);
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                    list.Add(new newValue { ID = Convert.ToInt32(r["LOGk_1_ID"]), text = r["LOG_Text"].ToString(), value = r["LOG_Value"] == DBNull.Value ? null : r["LOG_Value"] });
            return list;
        }

        /// <summary>Writes one reading row; done by the writers (DataMeterVAL6Class, DPE).</summary>
        internal virtual void AddRow(newRow wiersz) { }
        #endregion

        #region Charts
        /// <summary>One series per requested column of the row METk_1_ID of the table, in the same order.</summary>
        internal virtual List<double[]> getOscylogramData(string tabelName, long METk_1_ID, List<string> columns)
        {
            DataRow row = FindRow(METk_1_ID, tabelName);
            return row == null ? null : columns.Select(c => ParseSeries(row, c)).ToList();
        }

        /// <summary>
        /// tabelName lists the tables to search ("t0,tN"). One bar series per column group (null when
        /// none of its columns exists); stringTime is the timeColumn value of the row.
        /// </summary>
        internal virtual List<double[]> getHarmonicData(string tabelName, long METk_1_ID, string dataTimeColumn, List<string[]> columns, out string stringTime)
        {
            stringTime = null;
            List<DataRow> rows = new List<DataRow>();
            foreach (string t in (tabelName ?? string.Empty).Split(','))
            {
                DataRow r = FindRow(METk_1_ID, t.Trim());
                if (r != null)
                    rows.Add(r);
            }
            DataRow timeRow = rows.FirstOrDefault(r => dataTimeColumn != null && r.Table.Columns.Contains(dataTimeColumn));
            if (timeRow != null)
                stringTime = timeRow[dataTimeColumn].ToString();
            List<double[]> result = new List<double[]>();
            foreach (string[] group in columns)
            {
                if (!group.Any(c => rows.Any(r => r.Table.Columns.Contains(c))))
                {
                    result.Add(null);
                    continue;
                }
                result.Add(group.Select(c =>
                {
                    DataRow r = rows.FirstOrDefault(x => x.Table.Columns.Contains(c));
                    double v;
                    return r != null && TryParse(r[c].ToString(), out v) ? v : double.NaN;
                }).ToArray());
            }
            return result;
        }

        internal virtual List<double[]> getChartDateMMR(TreeMeter meter) { return null; }

        /// <summary>One series per requested column of the record METk_1_ID; null when the record is missing.</summary>
        internal virtual List<double[]> getOscylogramDataMIC10k1(string function, long METk_1_ID, List<string> columns, long MIE_Lp, long TRE_ID)
        {
            DataRow row = FindRow(METk_1_ID, null);
            return row == null ? null : columns.Select(c => ParseSeries(row, c)).ToList();
        }

        /// <summary>[current, voltage, time] of the MIC-15k1 logger of a record.</summary>
        internal virtual List<double[]> getOscylogramMIC15k1(string function, long METk_1_ID, long MIE_Lp, long TRE_ID)
        {
            return LoggerSeries(METk_1_ID, "MIE_LOGGER_");
        }
        internal virtual List<double[]> getOscylogramMIC15k1_T_S(string function, long METk_1_ID, long MIE_Lp, long TRE_ID)
        {
            return LoggerSeries(METk_1_ID, "MIE_LOGGER_T_S_");
        }
        private List<double[]> LoggerSeries(long METk_1_ID, string prefix)
        {
            DataRow row = FindRow(METk_1_ID, null);
            if (row == null || !row.Table.Columns.Contains(prefix + "CURRENT"))
                return null;
            double[] current = ParseSeries(row, prefix + "CURRENT");
            double[] time = ParseSeries(row, prefix + "TIME_SAMPLING");
            // A single value is the sampling period: the time axis is built from it.
            if (time.Length == 1 && current.Length > 1)
                time = Enumerable.Range(0, current.Length).Select(i => i * time[0]).ToArray();
            return new List<double[]> { current, ParseSeries(row, prefix + "VOLTAGE"), time };
        }

        internal virtual double getTimeMIC15k1(string function, long METk_1_ID, long MIE_Lp, long TRE_ID, string column)
        {
            DataRow row = FindRow(METk_1_ID, null);
            double v;
            return row != null && row.Table.Columns.Contains(column) && TryParse(row[column].ToString(), out v) ? v : 0;
        }

        /// <summary>Letter of the measured quantity for axis labels; "I" when the record has none.</summary>
        internal virtual string getGTFlag(string function, long METk_1_ID, string column)
        {
            DataRow row = FindRow(METk_1_ID, null);
            string s = row != null && row.Table.Columns.Contains(column) ? row[column].ToString() : null;
            return string.IsNullOrEmpty(s) ? "I" : s;
        }

        /// <summary>The stored cable text of the record, e.g. "5-wire AUTO-ISO®"; null when missing.</summary>
        internal virtual string GetAutoIsoCabelWireLenght(string function, long METk_1_ID, string column)
        {
            DataRow row = FindRow(METk_1_ID, null);
            return row != null && row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? row[column].ToString() : null;
        }
        #endregion

        #region Helpers
        protected static string Q(string name) { return "`" + (name ?? string.Empty).Replace("`", "``") + "`"; }
        protected static object Id(string id) { long l; return long.TryParse(id, out l) ? (object)l : (id ?? string.Empty); }

        protected DataTable ExecuteTable(SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = cnn;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                da.Dispose();
                return dt;
            }
            catch (Exception e)
            {
                Logger.WriteError(e);
            }
            return null;
        }

        private static string FirstTable(TreeMeter meter)
        {
            string t = meter?.dataTable?.Split(',')[0].Trim();
            return string.IsNullOrEmpty(t) ? null : t;
        }

        /// <summary>Value columns of a function in the data tables of node nodeID, from the catalogue.</summary>
        protected List<string> FunctionColumns(string nodeID, string function)
        {
            List<string> cols = new List<string>();
            if (!TableExist("Columns"))
                return cols;
            SQLiteCommand cmd = new SQLiteCommand("SELECT `COL_Name` FROM `Columns` WHERE `COL_Function`=@f AND EXISTS (SELECT 1 FROM `Nodes` WHERE `NODk_1_ID`=@id " +
                "AND instr(',' || `NOD_DataTables` || ',', ',' || `COL_Table` || ',') > 0) ORDER BY `COLk_1_ID`");
            cmd.Parameters.AddWithValue("@f", function ?? string.Empty);
            cmd.Parameters.AddWithValue("@id", Id(nodeID));
            DataTable dt = ExecuteTable(cmd);
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                    if (!cols.Contains(r[0].ToString()))
                        cols.Add(r[0].ToString());
            return cols;
        }

        /// <summary>
        /// Rows of node nodeID and the given functions: the base columns, then the requested columns that
        /// exist; all columns when none is requested.
        /// </summary>
        private DataTable SelectRows(string table, string nodeID, string[] functions, List<string> columns)
        {
            List<string> existing = GetDataColumnList(table);
            List<string> select = baseColumns.Where(existing.Contains).ToList();
            select.AddRange(columns.Where(c => existing.Contains(c) && !select.Contains(c)));
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Parameters.AddWithValue("@id", Id(nodeID));
            string inList = string.Join(",", functions.Select((f, i) => { cmd.Parameters.AddWithValue("@f" + i, f ?? string.Empty); return "@f" + i; }));
            cmd.CommandText = "SELECT " + (columns.Count == 0 ? "*" : string.Join(",", select.Select(Q))) + " FROM " + Q(table) +
                " WHERE `TRE_ID`=@id AND `MIE_Function` IN (" + inList + ") ORDER BY " + (existing.Contains("MIE_Lp") ? "`MIE_Lp`" : "`METk_1_ID`");
            return ExecuteTable(cmd) ?? new DataTable();
        }

        /// <summary>
        /// The record METk_1_ID of the given table, or of any data table named by a node when table is null
        /// (METk_1_ID is unique in the file).
        /// </summary>
        protected DataRow FindRow(long METk_1_ID, string table)
        {
            IEnumerable<string> tables = table != null ? new[] { table } : DataTables();
            foreach (string t in tables)
            {
                if (!GetDataColumnList(t).Contains("METk_1_ID"))
                    continue;
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM " + Q(t) + " WHERE `METk_1_ID`=@id");
                cmd.Parameters.AddWithValue("@id", METk_1_ID);
                DataTable dt = ExecuteTable(cmd);
                if (dt != null && dt.Rows.Count > 0)
                    return dt.Rows[0];
            }
            return null;
        }

        /// <summary>Every data table named by a node.</summary>
        protected List<string> DataTables()
        {
            DataTable dt = TableExist("Nodes") ? ExecuteTable(new SQLiteCommand("SELECT `NOD_DataTables` FROM `Nodes`")) : null;
            if (dt == null)
                return new List<string>();
            return dt.Rows.Cast<DataRow>().SelectMany(r => r[0].ToString().Split(',')).Select(s => s.Trim()).Where(s => s.Length > 0).Distinct().ToList();
        }

        /// <summary>
        /// A stored series: numbers separated by ';' (or by ',' / blanks when there is no ';'), optionally
        /// in brackets. Missing values give an empty series, unreadable numbers NaN.
        /// </summary>
        protected static double[] ParseSeries(DataRow row, string column)
        {
            if (row == null || column == null || !row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
                return new double[0];
            string s = row[column].ToString().Trim().TrimStart('[').TrimEnd(']');
            char[] sep = s.Contains(';') ? new[] { ';' } : new[] { ',', ' ', '\t', '|' };
            return s.Split(sep, StringSplitOptions.RemoveEmptyEntries).Select(x => { double v; return TryParse(x, out v) ? v : double.NaN; }).ToArray();
        }

        protected static bool TryParse(string s, out double v)
        {
            return double.TryParse((s ?? string.Empty).Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }
        #endregion
    }
}
