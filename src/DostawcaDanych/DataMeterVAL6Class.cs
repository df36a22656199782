using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text.RegularExpressions;
using DaslFetcher.Meters;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;

namespace Reader5.DostawcaDanych
{
    /// <summary>
    /// The program's own .val6 file (SQLite): read through DataMeterVAL5Class, written here from what is
    /// read from a meter or a meter file. Open(true) creates:
    ///
    ///   Nodes(NODk_1_ID INTEGER PRIMARY KEY, NOD_ParentID INTEGER (null = root), NOD_Type INTEGER (treeTypElement),
    ///         NOD_Name, NOD_ShortName, NOD_Address, NOD_City, NOD_ZipCode, NOD_SN TEXT,
    ///         NOD_Model TEXT (Meter.MeterModel name), NOD_MemoryType TEXT (MemoryStructure.MemoryType name),
    ///         NOD_ReadDate DATETIME, NOD_DataTables TEXT (comma-separated data tables, [0] main))
    ///   Columns(COLk_1_ID INTEGER PRIMARY KEY, COL_Table TEXT, COL_Function TEXT, COL_Name TEXT, COL_Header TEXT)
    ///         catalogue of the value columns per data table and function (getFunctionColumn, getColumnHeaderText)
    ///   LoggerHeader(LOGk_1_ID INTEGER PRIMARY KEY, TRE_ID INTEGER, LOG_Text TEXT, LOG_Value TEXT)
    ///         header settings of logger nodes (getHeaderGroupForLogger)
    ///   data tables, one per memory type, named MEM_&lt;MemoryType&gt; (and PAT_PLUS from GenerateTablepatPlus):
    ///         (METk_1_ID INTEGER PRIMARY KEY (unique in the whole file), TRE_ID INTEGER (node), MIE_Lp INTEGER,
    ///          MIE_Bank INTEGER, MIE_Cell INTEGER (both 1-based), MIE_Function TEXT,
    ///          MIE_&lt;FUNCTION&gt;_&lt;QUANTITY&gt; TEXT ... added as needed)
    ///
    /// A meter result named "RISO_UISO" (Result.Identificator) is stored in column MIE_RISO_UISO; the
    /// function of a cell is the name part before the first '_' of its first result. Series (oscillograms)
    /// are stored as text, numbers separated by ';'.
    /// </summary>
    internal class DataMeterVAL6Class : DataMeterVAL5Class
    {
        private long nextMetId = -1;
        private AdresDocelowy currentTarget;

        internal DataMeterVAL6Class(string path, Lang lang) : base()
        {
            this._filePath = path;
            this.af = lang;
        }

        internal string VAL6FileName { get { return filePath; } }

        internal override bool Open(bool createNew)
        {
            if (!base.Open(createNew))
                return false;
            if (createNew)
                CreateStructure();
            return true;
        }

        private void CreateStructure()
        {
            Execute("CREATE TABLE IF NOT EXISTS `Nodes`(NODk_1_ID INTEGER PRIMARY KEY, NOD_ParentID INTEGER, NOD_Type INTEGER, NOD_Name TEXT, NOD_ShortName TEXT, " +
                    "NOD_Address TEXT, NOD_City TEXT, NOD_ZipCode TEXT, NOD_SN TEXT, NOD_Model TEXT, NOD_MemoryType TEXT, NOD_ReadDate DATETIME, NOD_DataTables TEXT)");
            Execute("CREATE TABLE IF NOT EXISTS `Columns`(COLk_1_ID INTEGER PRIMARY KEY, COL_Table TEXT, COL_Function TEXT, COL_Name TEXT, COL_Header TEXT)");
            Execute("CREATE TABLE IF NOT EXISTS `LoggerHeader`(LOGk_1_ID INTEGER PRIMARY KEY, TRE_ID INTEGER, LOG_Text TEXT, LOG_Value TEXT)");
        }

        #region Writer
        /// <summary>Creates the data table tableName ("PAT_PLUS") for the simple rows of the meter.</summary>
        internal void GenerateTablepatPlus(string tableName, Meter meter)
        {
            CreateDataTable(tableName);
        }

        /// <summary>Writes every cell of the structure, untrimmed, into PAT_PLUS under the meter's node.</summary>
        internal void AddToSimplePatTAble(Meter meter, BanksAndCellsStructure structure)
        {
            CreateDataTable("PAT_PLUS");
            WriteBanks("PAT_PLUS", GetMeterNode(meter, MemoryTypeOf(structure), null), structure);
        }

        /// <summary>Creates (or finds) the meter's node and its data table; the rows go there through AddRow.</summary>
        internal AdresDocelowy StartAddMeterTest1(Meter meter, MemoryStructure structure)
        {
            MemoryStructure.MemoryType type = MemoryTypeOf(structure);
            string table = "MEM_" + type.ToString();
            CreateDataTable(table);
            currentTarget = new AdresDocelowy { table = table, TRE_ID = GetMeterNode(meter, type, table) };
            return currentTarget;
        }

        internal void AddRow(MemoryStructure structure, AdresDocelowy target, Meter meter, object extra = null)
        {
            BanksAndCellsStructure banks = structure as BanksAndCellsStructure;
            if (banks != null && target != null)
                WriteBanks(target.table, target.TRE_ID, banks);
        }

        /// <summary>One row per function of the reading, into the last StartAddMeterTest1 target.</summary>
        internal override void AddRow(newRow wiersz)
        {
            if (currentTarget == null || wiersz?.dane == null)
                return;
            TransactionStart();
            try
            {
                foreach (KeyValuePair<string, List<newValue>> f in wiersz.dane)
                    InsertRow(currentTarget.table, currentTarget.TRE_ID, wiersz.bank, wiersz.cell, f.Key,
                        f.Value.Select(v => new KeyValuePair<string, string>(f.Key + "_" + (v.text ?? v.ID.ToString()), v.value?.ToString())).ToList());
                TransactionStop();
            }
            catch (Exception ex)
            {
                TransactionRolback();
                Logger.LogError(ex);
                throw;
            }
        }

        private static MemoryStructure.MemoryType MemoryTypeOf(MemoryStructure structure)
        {
            // Banks and cells are the tester's flash memory.
            return structure is BanksAndCellsStructure ? MemoryStructure.MemoryType.Flash : MemoryStructure.MemoryType.Unknown;
        }

        private void WriteBanks(string table, long treId, BanksAndCellsStructure structure)
        {
            TransactionStart();
            try
            {
                for (int b = 0; b < structure.Structure.Count; b++)
                    for (int c = 0; c < structure.Structure[b].Count; c++)
                    {
                        var results = structure.Structure[b][c]?.Results;
                        if (results == null || results.Count == 0)
                            continue;
                        List<KeyValuePair<string, string>> values = results.Select(r => new KeyValuePair<string, string>(r.Identificator.ToString(), r.Value)).ToList();
                        string name = values[0].Key;
                        InsertRow(table, treId, b + 1, c + 1, name.Contains('_') ? name.Substring(0, name.IndexOf('_')) : name, values);
                    }
                TransactionStop();
            }
            catch (Exception ex)
            {
                TransactionRolback();
                Logger.LogError(ex);
                throw;
            }
        }

        /// <summary>Inserts one record; each value goes to column MIE_&lt;name&gt;, created and catalogued as needed.</summary>
        private void InsertRow(string table, long treId, int bank, int cell, string function, List<KeyValuePair<string, string>> values)
        {
            if (nextMetId < 0)
                nextMetId = DataTables().Concat(new[] { table, "PAT_PLUS" }).Distinct().Where(TableExist)
                    .Select(t => Convert.ToInt64(Scalar("SELECT IFNULL(MAX(`METk_1_ID`),0) FROM " + Q(t)))).DefaultIfEmpty(0).Max() + 1;

            SQLiteCommand lp = new SQLiteCommand("SELECT IFNULL(MAX(`MIE_Lp`),0)+1 FROM " + Q(table) + " WHERE `TRE_ID`=@id");
            lp.Parameters.AddWithValue("@id", treId);

            SQLiteCommand cmd = new SQLiteCommand();
            List<string> names = new List<string> { "METk_1_ID", "TRE_ID", "MIE_Lp", "MIE_Bank", "MIE_Cell", "MIE_Function" };
            cmd.Parameters.AddWithValue("@p0", nextMetId++);
            cmd.Parameters.AddWithValue("@p1", treId);
            cmd.Parameters.AddWithValue("@p2", Convert.ToInt64(Scalar(lp)));
            cmd.Parameters.AddWithValue("@p3", bank);
            cmd.Parameters.AddWithValue("@p4", cell);
            cmd.Parameters.AddWithValue("@p5", function);
            List<string> existing = GetDataColumnList(table);
            foreach (KeyValuePair<string, string> v in values)
            {
                string column = "MIE_" + Regex.Replace(v.Key ?? string.Empty, "[^A-Za-z0-9_]", "_");
                for (int i = 2; names.Contains(column, StringComparer.OrdinalIgnoreCase); i++)
                    column = "MIE_" + Regex.Replace(v.Key ?? string.Empty, "[^A-Za-z0-9_]", "_") + "_" + i;
                EnsureColumn(table, function, column, existing);
                cmd.Parameters.AddWithValue("@p" + names.Count, (object)v.Value ?? DBNull.Value);
                names.Add(column);
            }
            cmd.CommandText = "INSERT INTO " + Q(table) + " (" + string.Join(",", names.Select(Q)) + ") VALUES (" + string.Join(",", names.Select((n, i) => "@p" + i)) + ")";
            cmd.Connection = cnn;
            cmd.ExecuteNonQuery();
        }

        private void EnsureColumn(string table, string function, string column, List<string> existing)
        {
            if (!existing.Contains(column, StringComparer.OrdinalIgnoreCase))
            {
                Execute("ALTER TABLE " + Q(table) + " ADD COLUMN " + Q(column) + " TEXT");
                existing.Add(column);
            }
            SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM `Columns` WHERE `COL_Table`=@t AND `COL_Function`=@f AND `COL_Name`=@c");
            cmd.Parameters.AddWithValue("@t", table);
            cmd.Parameters.AddWithValue("@f", function);
            cmd.Parameters.AddWithValue("@c", column);
            if (Convert.ToInt64(Scalar(cmd)) > 0)
                return;
            cmd.CommandText = "INSERT INTO `Columns` (`COL_Table`,`COL_Function`,`COL_Name`,`COL_Header`) VALUES (@t,@f,@c,@h)";
            cmd.Parameters.AddWithValue("@h", column.Substring(4));
            cmd.ExecuteNonQuery();
            headers = null;
        }

        private void CreateDataTable(string table)
        {
            Execute("CREATE TABLE IF NOT EXISTS " + Q(table) + " (METk_1_ID INTEGER PRIMARY KEY, TRE_ID INTEGER, MIE_Lp INTEGER, MIE_Bank INTEGER, MIE_Cell INTEGER, MIE_Function TEXT)");
        }

        /// <summary>
        /// The Device node of the meter (same model and serial number); table is added to its data tables.
        /// </summary>
        private long GetMeterNode(Meter meter, MemoryStructure.MemoryType type, string table)
        {
            string sn = meter.BasicInformation?.SerialNumber ?? string.Empty;
            SQLiteCommand cmd = new SQLiteCommand("SELECT `NODk_1_ID`,`NOD_DataTables` FROM `Nodes` WHERE `NOD_Model`=@m AND `NOD_SN`=@sn AND `NOD_MemoryType`=@t");
            cmd.Parameters.AddWithValue("@m", meter.Model.ToString());
            cmd.Parameters.AddWithValue("@sn", sn);
            cmd.Parameters.AddWithValue("@t", type.ToString());
            DataTable dt = ExecuteTable(cmd);
            if (dt != null && dt.Rows.Count > 0)
            {
                long id = Convert.ToInt64(dt.Rows[0][0]);
                if (table != null && !dt.Rows[0][1].ToString().Split(',').Contains(table))
                {
                    // The main table goes first; PAT_PLUS may have been registered before it.
                    SQLiteCommand upd = new SQLiteCommand("UPDATE `Nodes` SET `NOD_DataTables`=@d WHERE `NODk_1_ID`=@id");
                    upd.Parameters.AddWithValue("@d", string.IsNullOrEmpty(dt.Rows[0][1].ToString()) ? table : table + "," + dt.Rows[0][1]);
                    upd.Parameters.AddWithValue("@id", id);
                    upd.Connection = cnn;
                    upd.ExecuteNonQuery();
                }
                return id;
            }
            cmd.CommandText = "INSERT INTO `Nodes` (`NOD_ParentID`,`NOD_Type`,`NOD_Name`,`NOD_ShortName`,`NOD_SN`,`NOD_Model`,`NOD_MemoryType`,`NOD_ReadDate`,`NOD_DataTables`) " +
                              "VALUES (NULL,@typ,@name,@short,@sn,@m,@t,@date,@d); SELECT last_insert_rowid();";
            cmd.Parameters.AddWithValue("@typ", (int)treeTypElement.Device);
            cmd.Parameters.AddWithValue("@name", string.IsNullOrEmpty(meter.BasicInformation?.MeterName) ? meter.Model.ToString() : meter.BasicInformation.MeterName);
            cmd.Parameters.AddWithValue("@short", meter.Model.ToString());
            cmd.Parameters.AddWithValue("@date", DateTime.Now);
            cmd.Parameters.AddWithValue("@d", (object)table ?? string.Empty);
            return Convert.ToInt64(Scalar(cmd));
        }

        private void Execute(string sql)
        {
            new SQLiteCommand(sql, cnn).ExecuteNonQuery();
        }
        private object Scalar(string sql) { return Scalar(new SQLiteCommand(sql)); }
        private object Scalar(SQLiteCommand cmd)
        {
            cmd.Connection = cnn;
            return cmd.ExecuteScalar();
        }
        #endregion
    }
}
