/*
 * Reads a measurement database kept in an SQLite file and turns it into what the Krypton tree view
 * and the tables and charts show: a tree of clients, objects, devices and loggers, per-device test
 * results, logger registration results and chart series. Open creates or opens the file and keeps
 * one connection that GetTree, GetData, getChartDateMMR and getFunctionList all query, so Open
 * must return true before any of them runs. GetTree puts a TreeMeter in each node's Tag, and the
 * other methods take such a TreeMeter and use its ID and typ to pick the table to read. Close
 * compacts the file with VACUUM before releasing the connection, and the Transaction methods wrap
 * work on the same connection in one SQLite transaction.
 */
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Meters;
using DaslFetcher.Structures.Base;


using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Reader5.DostawcaDanych
{
    /// <summary>
    /// Reads from one SQLite connection held in _Connection, which Open creates and Close disposes
    /// and sets back to null; the query methods fail if Open was not called or returned false.
    /// </summary>
    class DataMeterMMRClass : DataMeterVAL5Class
    {
        #region Prywatne Wartości klasy

        /// <summary>
        /// Path of the database file; only the two-argument constructor sets it, so after the
        /// parameterless constructor it stays null and filePath returns null.
        /// </summary>
        string _clientsFilePath;
        /// <summary>
        /// Shared by every query in the class; null until Open succeeds and again after Close.
        /// </summary>
        private SQLiteConnection _Connection;
        /// <summary>
        /// Set only after BEGIN succeeds and cleared only after END or ROLLBACK succeeds, so a
        /// failed command leaves the flag unchanged.
        /// </summary>
        private bool transactionIsActive;

        #endregion

        /// <summary>
        /// ścieżka pliku bazy danych
        /// </summary>
        internal override string filePath
        {
            get
            {
                // Returns the path passed to the constructor unchanged, whether or not the file
                // exists yet.
                return _clientsFilePath;
            }
        }

        #region Konstruktory

        /// <summary>
        /// puty konstruktor
        /// </summary>
        internal DataMeterMMRClass()
        {
        }

        /// <summary>
        /// konstruktor bazy pomiarowej
        /// </summary>
        /// <param name="_plik">Plik bazy obiektów MI</param>
        /// <param name="lang">Obiekt obsługi języka</param>
        internal DataMeterMMRClass(string _plik, Lang lang)
        {
            _clientsFilePath = _plik;
            af = lang;
		}
        #endregion

        #region Metody Klasy
        /// <summary>
        /// otwiera bazę danych, jeżeli createNew= false to tykko otwiera, a jżeli createNew = true to tworzy nową baze danych
        /// </summary>
        /// <param name="createNew"> tworzyć nową bazę? </param>
        internal override bool Open(bool createNew)
        {
            // Three cases: createNew with an existing file deletes it so SQLite starts an empty
            // database, createNew without a file makes sure the folder exists, and opening without
            // createNew fails early when the file is missing.
            if (createNew && File.Exists(_clientsFilePath))
            {
                File.Delete(_clientsFilePath);

            }
            else if (createNew && !File.Exists(_clientsFilePath))
            {
                string dir = Path.GetDirectoryName(_clientsFilePath);
                if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
            }
            else if (!createNew && !File.Exists(_clientsFilePath))
            {
                return false;
            }

            try
            {
                // The path is wrapped in double quotes inside the connection string so spaces in
                // it do not split the Data Source value.
                _Connection = new SQLiteConnection(@"Data Source=""" + _clientsFilePath + @""";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = ""UTF-8"";PRAGMA locking_mode = EXCLUSIVE;UseUTF8Encoding=True;", true);
                _Connection.Open();
            }
            catch (Exception ex2)
            {
                // Any failure while building or opening the connection is reported only as false;
                // _Connection may then hold a connection that never opened.
                return false;
            }
            return true;
        }
        
       
        /// <summary>
        /// tworzy drzewko 
        /// </summary>
        /// <param name="tree">Drzewko do załonienia</param>
        internal override void GetTree(KryptonTreeView tree)
        {
            // BeginUpdate and the EndUpdate at the end stop the control from redrawing once for
            // every node added.
            tree.BeginUpdate();
            SQLiteCommand query = new SQLiteCommand();
            // Columns are read by position: 0 is the node ID, 1 the parent ID, 2 the element type,
            // 4 the display text and 5 the character code used for device icons.
            query.CommandText = @"SELECT * FROM `TREE`";
            query.Connection = _Connection;
            SQLiteDataReader read = query.ExecuteReader();
            Dictionary<string, TreeNode> dictionaryTree = new Dictionary<string, TreeNode>();
            while (read.Read())
            {
                TreeMeter TreeMeter = new TreeMeter();
                TreeMeter.ID = read.GetInt64(0).ToString();
                TreeMeter.parentID = read.GetInt64(1).ToString();
                // A parent of -1, like a null or "0" parent below, marks a top-level node added
                // straight to tree.Nodes.
                TreeMeter.parentID = TreeMeter.parentID == "-1" ? null : TreeMeter.parentID;
                switch (read.GetInt64(2))
                {
                    case 1:
                        TreeMeter.typ = treeTypElement.Client;
                        break;
                    case 2:
                        TreeMeter.typ = treeTypElement.Obiect;
                        break;
                    case 3:
                        TreeMeter.typ = treeTypElement.Device;
                        break;
                    case 4:
                        TreeMeter.typ = treeTypElement.Logger;
                        break;
                    
                    // Any other type code leaves typ at its default value, so such a row gets no
                    // type-specific icon or name.
                    default:
                        break;
                     
                }

                TreeMeter.TRE_Character = read.GetInt32(5);
                TreeMeter.memoryTyp = MemoryStructure.MemoryType.MIC10;
                TreeMeter.Text = read.GetString(4);

                if (TreeMeter.typ == treeTypElement.Client)
                {
                    TreeMeter.name = read.GetString(4);
                }
                TreeMeter.model = Meter.MeterModel.UNIWERSAL;

                TreeNode node = new TreeNode();
                node.Tag = TreeMeter;
                // Name is set to the database ID so the second phase can find the node by key with
                // tree.Nodes.Find.
                node.Name = TreeMeter.ID.ToString();
                node.Text = TreeMeter.Text;

                // Icons are chosen only when the tree has an ImageList; the keys must match image
                // names already in that list.
                if (tree.ImageList != null)
                {
                    if (TreeMeter.typ == treeTypElement.Client)
                    {
                        node.ImageKey = "clientMMR";
                        node.SelectedImageKey = "clientMMR";
                    }
                    else if (TreeMeter.typ == treeTypElement.Obiect)
                    {
                        node.ImageKey = "objectMMR";
                        node.SelectedImageKey = "objectMMR";
                    }
                    else if (TreeMeter.typ == treeTypElement.Device)
                    {
                        //0=> "---", 1=> "Automatyczny", 2=> "Indukcyjny", 3=> "Rezystancyjny", 4=> "Temperaturowy"
                        switch (TreeMeter.TRE_Character)

                        {
                            case 1:
                                node.ImageKey = "MeasMmrAuto";
                                node.SelectedImageKey = "MeasMmrAuto";
                                break;

                            case 2:
                                node.ImageKey = "MeasMmrInduction";
                                node.SelectedImageKey = "MeasMmrInduction";
                                break;

                            case 3:
                                node.ImageKey = "MeasMmrResistive";
                                node.SelectedImageKey = "MeasMmrResistive";
                                break;


                            case 4:
                                node.ImageKey = "MeasMmrTemp";
                                node.SelectedImageKey = "MeasMmrTemp";
                                break;


                            default:
                                break;

                        }


                    }

                    else if (TreeMeter.typ == treeTypElement.Logger)
                    {
                        node.ImageKey = "LoggerMMR";
                        node.SelectedImageKey = "LoggerMMR";
                    }

                }


                // A child whose parent node already sits in the tree is not looked up here; every
                // child with a non-root parent goes into dictionaryTree, under a placeholder node
                // shared by all children of the same parent ID.
                if (!string.IsNullOrEmpty(TreeMeter.parentID) && TreeMeter.parentID != "0")
                {
                    TreeNode parent;

                    if (dictionaryTree.TryGetValue(TreeMeter.parentID, out parent))
                    {
                        parent.Nodes.Add(node);
                    }
                    else
                    {
                        // The placeholder has no Tag and never enters the tree; it only collects
                        // children until the second phase finds the real parent.
                        TreeNode temp = new TreeNode();
                        temp.Nodes.Add(node);
                        dictionaryTree.Add(TreeMeter.parentID, temp);
                    }
                }
                else
                    tree.Nodes.Add(node);
            }

            // The key list is copied so entries can be removed from dictionaryTree while iterating
            // it.
            List<string> keys = dictionaryTree.Keys.ToList();
            // A key whose node is not yet in the tree is kept for the next pass; once a pass
            // attaches nothing, the following pass removes the remaining keys.
            bool attached = true;
            // Chains resolve over several passes. Example: rows C (parent B), B (parent A), A
            // (root) read in that order leave keys B and A; in pass 1 B is not found because it
            // still hangs under placeholder A, then A is found and B is moved under it; in pass 2
            // B is found and C is attached.
            while (dictionaryTree.Count > 0)
            {
                bool lastPass = !attached;
                attached = false;
                foreach (var key in keys)
                {
                    TreeNode node;
                    if (dictionaryTree.TryGetValue(key, out node))
                    {
                        TreeNode[] findedNode = tree.Nodes.Find(key, true);

                        // Exactly one match whose Tag is a TreeMeter is required, so a missing ID
                        // or an ID matched by several nodes leaves the key waiting.
                        if (findedNode != null && findedNode.Length == 1 && findedNode[0].Tag is TreeMeter)
                        {
                            foreach (TreeNode n in node.Nodes)
                            {
                                findedNode[0].Nodes.Add(n);
                            }
                            dictionaryTree.Remove(key);
                            attached = true;
                        }
                        else
                        {
                            if (lastPass)
                                dictionaryTree.Remove(key);
                        }
                    }
                    else
                        dictionaryTree.Remove(key);
                }
              
            }

            // The reader is closed only after the whole tree is built; an exception earlier leaves
            // it open and skips EndUpdate.
            read.Close();
            read.Dispose();
            read = null;

            tree.EndUpdate();
        }
        /// <summary>
        /// zwraca tabele danych o wymaganiach
        /// </summary>
        internal override DataTable GetTest(TreeMeter meter)
        {
            // This class has no requirements data, so it returns an empty table with no columns.
            DataTable dataRetrun;
            dataRetrun = new DataTable();

            return dataRetrun;
        }
        /// <summary>
        /// Zwraca tablice danych dla rejestracji i wysyła dane o rekordzie
        /// </summary>
        /// <returns>Tabela danych odczytu</returns>
        internal override DataTable GetData(TreeMeter meter, string[] functionList)
        {
            DataTable dataRetrun;


            try
            {



                // Loggers read registration rows with time columns added; every other type reads
                // test results as a single row.
                if (meter.typ == treeTypElement.Logger)
                {
                    ///wyciąganie parametrów logowania z TREE_DETAL
                    int duration = 0;
                    int interval = 0;
                    // TREE_DETAIL rows hold key/value settings for the node: column 2 is the key
                    // and column 3 the value as text, which Convert.ToInt32 turns into a number; a
                    // key that does not appear leaves its value at 0.
                    SQLiteCommand query = new SQLiteCommand();
                    query.Connection = _Connection;
                    query.CommandText = @"SELECT * FROM `TREE_DETAIL` WHERE TRE_Parent = @id";
                    query.Parameters.AddWithValue("@id", meter.ID);

                    SQLiteDataReader reader = query.ExecuteReader();

                    while (reader.Read())
                    {
                        if (reader.GetString(2) == "_interval")
                        {
                            interval = Convert.ToInt32(reader.GetString(3));
                        }
                        if (reader.GetString(2) == "_duration")
                        {
                            duration = Convert.ToInt32(reader.GetString(3));
                        }


                    }
                    // The reader is closed before the same command, still carrying @id, is reused
                    // for the registration query.
                    reader.Close();
                    query.CommandText = @"SELECT * FROM `REGISTRATION_RESULTS` WHERE TRE_ID = @id";

                    dataRetrun = null;
                    dataRetrun = ExecuteTable(query);

                    // ExecuteTable returns null after logging an error, and an empty table is
                    // returned in that case.
                    if (dataRetrun == null)
                    {
                        dataRetrun = new DataTable();
                    }
                    else
                    {
                        DataColumn dataColumn;
                        dataColumn = new DataColumn();
                        dataColumn.DataType = System.Type.GetType("System.Int32");
                        dataColumn.ColumnName = "Interval";
                        dataColumn.Caption = "Interval";
                        dataRetrun.Columns.Add(dataColumn);

                        dataColumn = new DataColumn();
                        dataColumn.DataType = System.Type.GetType("System.Int32");
                        dataColumn.ColumnName = "Duration";
                        dataColumn.Caption = "Duration";
                        dataRetrun.Columns.Add(dataColumn);

                        for (int i = 0; i < dataRetrun.Rows.Count; i++)
                        {
                            // Each row gets the elapsed time at its end. Example: interval 60
                            // gives 60, 120 and 180 for three rows, while Duration is the same
                            // value in every row.
                            dataRetrun.Rows[i]["Interval"] = interval * (i + 1);

                            dataRetrun.Rows[i]["Duration"] = duration;
                        }


                    }
                }
                else
                {
                    DataColumn dataColumn;
                    int count;
                    SQLiteCommand query;
                    SQLiteDataReader read;
                    query = new SQLiteCommand();

                    query.Connection = _Connection;
                    query.CommandText = @"SELECT * FROM `TEST_RESULTS` WHERE TRE_ID = @id";
                    query.Parameters.AddWithValue("@id", meter.ID);
                    query.Connection = _Connection;
                    read = query.ExecuteReader();

                    // One empty row is added first; each result row then adds a text column and
                    // fills that single row, so the table is one row wide and as many columns as
                    // results.
                    dataRetrun = new DataTable();
                    dataRetrun.Rows.Add(dataRetrun.NewRow());

                    while (read.Read())
                    {
                        dataColumn = new DataColumn();
                        dataColumn.DataType = System.Type.GetType("System.String");
                        dataColumn.ColumnName = read.GetString(2);

                        dataColumn.ColumnName = read.GetString(2);


                        // These two result types are not shown; continue skips them before the
                        // column is added.
                        if (dataColumn.ColumnName == "TestRESULT_TYPE_deltaUf" || dataColumn.ColumnName == "TestRESULT_TYPE_deltaUr")
                        { 
                            continue; 
                        }

                        dataRetrun.Columns.Add(dataColumn);

                        // A result name that repeats makes Columns.Add throw, and the outer catch
                        // then returns an empty table.
                        dataRetrun.Rows[0][read.GetString(2)] = read.GetString(3);


                    }



                    read.Close();

                    // No result rows means null is returned, not an empty table, so callers must
                    // handle both.
                    if (dataRetrun.Columns.Count == 0)
                    {
                        dataRetrun = null;
                    }

                }
            }
            catch (Exception ex2)
            {
                // Any failure in either branch gives an empty table, so the caller cannot tell an
                // error from a node with no data.
                dataRetrun = new DataTable();
            }



            return dataRetrun;
        }


        #region MIE_Tables

        #region FuctionToTable

        /// <summary>
        /// With isEvaluate, -1, 0 and 1 map to BAD, ---, GOOD and any other value falls through to
        /// ---; without it, 0 is NO and every other value, negatives included, is YES.
        /// </summary>
        internal static string ParsingValue(int value, bool isEvaluate)
        {
            if (isEvaluate)
            {
                switch (value)
                {
                    case -1:
                        return "BAD";
                    case 0:
                        return "---";
                    case 1:
                        return "GOOD";
                    default:
                        break;
                }
            }
            else
            {
                if (value == 0)
                    return "NO";
                else
                    return "YES";
            }

            return "---";

        }

        #endregion


        #endregion


        #region Chart


        /// <summary>
        /// Pobiera dane pomiarowe do wyświetlenia na wykresie
        /// </summary>
        /// <returns>Pomiary mierników rejestrujących</returns>
        internal override List<double[]> getChartDateMMR(TreeMeter meter)
        {
            // Returns two arrays of the same length: index 0 holds the RER_R readings and index 1
            // the time of each reading; any exception returns null.
            try
            {
                ///wyciąganie parametrów logowania z TREE_DETAL
                int interval = 0;
                int duration = 0;
                SQLiteCommand query = new SQLiteCommand();
                query.Connection = _Connection;
                query.CommandText = @"SELECT * FROM `TREE_DETAIL` WHERE TRE_Parent = @id";
                query.Parameters.AddWithValue("@id", meter.ID);
                SQLiteDataReader read1 = query.ExecuteReader();

                while (read1.Read())
                {
                    if (read1.GetString(2) == "_interval")
                    {
                        interval = Convert.ToInt32(read1.GetString(3));
                    }
                    if (read1.GetString(2) == "_duration")
                    {
                        duration = Convert.ToInt32(read1.GetString(3));
                    }


                }
                read1.Close();

                ///wyciąganie danych
                query.CommandText = @"SELECT `RER_R` FROM `REGISTRATION_RESULTS` WHERE TRE_ID = @id";
                SQLiteDataReader read = query.ExecuteReader();
                List<double[]> temp = new List<double[]>();
                List<double> wartosc = new List<double>();
                while (read.Read())
                {
                    double val = 0;
                    // Each stored text value is converted by BraroraUnit.ParseToDefaultUnit into
                    // one common unit before it is charted.
                    BraroraUnit.ParseToDefaultUnit(read.GetString(0), out val);
                    wartosc.Add(val);

                }
                read.Close();
                temp.Add(wartosc.ToArray());
                wartosc.Clear();
                // Times start at zero and step by interval. Example: three readings with interval
                // 10 give 0, 10 and 20; with no _interval setting all times are 0.
                for (int i = 0; i < temp[0].Length; i++)
                {
                    wartosc.Add(i * interval);
                }

                temp.Add(wartosc.ToArray());
                wartosc.Clear();
                return temp;

            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Chart Event


        /// <summary>
        /// pobiera funkcje ale wyszukujac i sprawdazjac po częsci Idetyfikatora bazy danych 
        /// </summary>
        /// <param name="MIEk_1_ID">Identyfikator czy ciąg identyfikatora</param>
        /// <returns>Tablice z funkcjami</returns>
         internal override string[] getFunctionList(long MIEk_1_ID,  TreeMeter node)
        {
            List<string> list = new List<string>();
            // The list says which views have data: empty for clients and objects, "T" or "R" for a
            // device with test results, "LOGGER" for a logger with registration rows; any other
            // typ also gives an empty list.
            if (node.typ == treeTypElement.Client || node.typ == treeTypElement.Obiect)
            {
                return list.ToArray();
            }
            else if (node.typ == treeTypElement.Device)
            {
                SQLiteCommand query;
                query = new SQLiteCommand();

                query.CommandText = @"SELECT COUNT(`TRE_ID`) FROM `TEST_RESULTS` WHERE TRE_ID = @id";
                query.Parameters.AddWithValue("@id", node.ID);
                query.Connection = _Connection;
                // COUNT always returns one row, so ExecuteScalar returns a value here and the
                // count decides whether the device has any results.
                if (Convert.ToInt32(query.ExecuteScalar().ToString()) > 0)
                {
                    // Character 4 marks a temperature device, which reports "T"; every other
                    // character reports "R".
                    if (node.TRE_Character == 4)
                        list.Add("T");
                    else
                        list.Add("R");

                }
            }
            else if (node.typ == treeTypElement.Logger)
            {
                SQLiteCommand query;
                query = new SQLiteCommand();

                query.CommandText = @"SELECT COUNT(`TRE_ID`) FROM `REGISTRATION_RESULTS` WHERE TRE_ID = @id";
                query.Parameters.AddWithValue("@id", node.ID);
                query.Connection = _Connection;
                if (Convert.ToInt32(query.ExecuteScalar().ToString()) > 0)
                {
                    list.Add("LOGGER");
                }

            }
                return list.ToArray();

        }
        /// <summary>
        /// pobiera funkcje ale wyszukujac i sprawdazjac po częsci Idetyfikatora bazy danych 
        /// </summary>
        /// <param name="MIEk_1_ID">Identyfikator czy ciąg identyfikatora</param>
        /// <returns>Tablice z funkcjami</returns>
         internal override string[] getFunctionList(string MIEk_1_ID, TreeMeter node)
        {
            // Works the same as the long overload; both query with node.ID and not with the first
            // argument.
            List<string> list = new List<string>();
            if (node.typ == treeTypElement.Client || node.typ == treeTypElement.Obiect)
            {
                return list.ToArray();
            }
            else if (node.typ == treeTypElement.Device)
            {
                SQLiteCommand query;
                query = new SQLiteCommand();

                query.CommandText = @"SELECT COUNT(`TRE_ID`) FROM `TEST_RESULTS` WHERE TRE_ID = @id";
                query.Parameters.AddWithValue("@id", node.ID);
                query.Connection = _Connection;
                if (Convert.ToInt32(query.ExecuteScalar().ToString()) > 0)
                {
                    if (node.TRE_Character == 4)
                        list.Add("T");
                    else
                        list.Add("R");

                }
            }
            else if (node.typ == treeTypElement.Logger)
            {
                SQLiteCommand query;
                query = new SQLiteCommand();

                query.CommandText = @"SELECT COUNT(`TRE_ID`) FROM `REGISTRATION_RESULTS` WHERE TRE_ID = @id";
                query.Parameters.AddWithValue("@id", node.ID);
                query.Connection = _Connection;
                if (Convert.ToInt32(query.ExecuteScalar().ToString()) > 0)
                {
                    list.Add("LOGGER");
                }

            }
           
            return list.ToArray();
        }
        /// <summary>
        /// Sprawdza czy otaczarna baza jest bazą z miernikami MIC-10k1
        /// </summary>
        /// <returns> tak/nie </returns>
        internal override bool isMIC10k1_MIC5050()
        {
            // Always false for this database type.
            return false;
        }

        #endregion

        #region Private Method


        /// <summary>
        /// Odpala SQL Lite
        /// </summary>
        /// <param name="cmd">SQL</param>
        /// <returns>Tablica z Bazy danycg</returns>
        private DataTable ExecuteTable(SQLiteCommand cmd)
        {
            // The command's connection is replaced by _Connection, so callers may pass a command
            // without one.
            try
            {
                cmd.Connection = _Connection;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                da.Dispose();
                return dt;
            }
            catch (Exception ex)
            {
                // Errors are logged and turned into a null return instead of being thrown.
                Logger.WriteError(ex);
            }

            return null;
        }


        #endregion
        /// <summary>
        /// Zamyka winityw wymagań, wyklucza z bazy danych usuniane
        /// </summary>
        internal override void Close()
        {
          
            // VACUUM needs the open connection, so it runs before the close; if _Connection is
            // null the command fails and is only logged.
            Defragmentacja();
            
            if (_Connection != null)
            {
                this._Connection.Close();
            _Connection.Dispose();
                this._Connection = null;
            }
            // Forces a collection after dispose, which may release file handles still held by
            // objects not yet collected.
            GC.Collect();
        }

        /// <summary>
        ///  Defragmentacja bazy danych
        /// </summary>
        private void Defragmentacja()
        {
            try
            {
                GC.Collect();
                SQLiteCommand cmd = new SQLiteCommand();
                // VACUUM rebuilds the file and drops the space left by deleted rows.
                cmd.CommandText = "VACUUM;";
                cmd.Connection =_Connection;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                Thread.Sleep(500);
                // Sleeps half a second and then processes pending window messages so the UI can
                // repaint after the rebuild.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                DaslFetcher.Logger.LogError(ex);
            }
        }
        #region Transakcje

        /// <summary>
        /// oznaczone na prawdę oznacza ze stransakcja jest aktywna
        /// </summary>
        internal virtual bool TransactionActive
        {
            get
            {
                return transactionIsActive;
            }
        }

        /// <summary>
        /// Rozpoczyna transakcjcję
        /// </summary>
        internal virtual void TransactionStart()
        {
            // A second start while one is active does nothing, so transactions do not nest; a
            // failed BEGIN is logged and the flag stays false.
            if (transactionIsActive)
                return;

            try
            {
                SQLiteCommand cmd = new SQLiteCommand { Connection = _Connection, CommandText = " BEGIN TRANSACTION;" };
                cmd.ExecuteNonQuery();
                transactionIsActive = true;
            }

            catch (Exception ex)
            {
                DaslFetcher.Logger.LogError("DataMeterVAL5Class.TransactionStart:" + ex.Message);
            }
        }

        /// <summary>
        /// Zaakceptowanie transakcji
        /// </summary>
        internal virtual void TransactionStop()
        {
            if (!transactionIsActive)
                return;

            try
            {
                // END TRANSACTION commits the changes made since BEGIN; if it fails the flag stays
                // true, so a rollback can still be attempted.
                SQLiteCommand cmd = new SQLiteCommand { Connection = _Connection, CommandText = "END TRANSACTION;" };
                cmd.ExecuteNonQuery();
                transactionIsActive = false;
            }
            catch (Exception ex)
            {

                DaslFetcher.Logger.LogError("DataMeterVAL5Class.TransactionStop:" + ex.Message);
            }
        }

        /// <summary>
        /// cofnięcie transakcjii
        /// </summary>
        internal virtual void TransactionRolback()
        {
            // Does nothing when no transaction is active; otherwise discards every change made
            // since TransactionStart.
            if (!transactionIsActive)
                return;

            try
            {
                SQLiteCommand cmd = new SQLiteCommand { Connection = _Connection, CommandText = "ROLLBACK TRANSACTION;" };
                cmd.ExecuteNonQuery();

                transactionIsActive = false;
            }
            catch (Exception exx)
            {
                DaslFetcher.Logger.LogError("DataMeterVAL5Class.TransactionRollback:" + exx.Message);
            }
        }
        #endregion
        #endregion
    }
}
