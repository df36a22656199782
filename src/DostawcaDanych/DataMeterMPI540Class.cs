/*
 * Reads a measurement report stored as an SQLite file and turns it into data for the interface.
 * GetTree builds a tree of client, object and device nodes from the Tree table, and GetData builds
 * one string-typed DataTable from the Measurement and MeasurementValue rows of a device node, with
 * one column per property. getFunctionList supplies the measurement type names that GetData takes
 * in functionList. Open must succeed first, because every query uses the one connection it
 * creates. Close vacuums the file and then releases that connection. The meter model from the
 * Settings table is stamped on each tree node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Linq;
using ComponentFactory.Krypton.Toolkit;
using static DaslFetcher.Meters.Meter;
using static DaslFetcher.Structures.Base.MemoryStructure;

namespace Reader5.DostawcaDanych
{
    /// <summary>
    /// Report reader for a file whose settings, tree and measurements sit in SQLite tables. It
    /// keeps its own connection, path and transaction flag.
    /// </summary>
    internal class DataMeterMPI540Class : DataMeterVAL5Class
    {
        #region Open / Close

        /// <summary>
        /// Leaves the path unset, so Open returns false: File.Exists is false for a null path.
        /// </summary>
        internal DataMeterMPI540Class()
        {
        }

        internal DataMeterMPI540Class(string _plik, Lang lang)
        {
            // The path is used by Open and filePath; the language object supplies the translated
            // header and value texts in GetData.
            m_clientsFilePath = _plik;
            af = lang;
        }



        /// <summary>
        /// Returns false when the file is missing or opening the connection throws, and true once
        /// the connection is open.
        /// </summary>
        internal override Boolean Open(Boolean createNew)
        {
            // A missing file is reported as false rather than leading to a new empty database.
            if (!File.Exists(m_clientsFilePath))
            {
                return false;
            }

            try
            {
                m_connection = new SQLiteConnection("Data Source=\"" + m_clientsFilePath + @""";Version=3;" + @"PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = ""UTF-8"";PRAGMA locking_mode = EXCLUSIVE;UseUTF8Encoding=True;", true);
                m_connection.Open();
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Reads the meterModel setting, removes every hyphen and parses the rest as a MeterModel
        /// name, so a stored "A-B" is parsed as "AB". A missing row (ExecuteScalar returns null), a
        /// name with no matching member or any other error yields UNSUPPORTED_METER. A purely
        /// numeric value parses as that number even if no member has it.
        /// </summary>
        private MeterModel getMeterModel()
        {
            try
            {
                string units = "SELECT `value` FROM [Settings] where `property` = 'meterModel'";
                SQLiteCommand selectAggregate = new SQLiteCommand
                {
                    CommandText = units,
                    Connection = m_connection
                };
                string value = selectAggregate.ExecuteScalar().ToString().Replace("-", "");
                object Result = Enum.Parse(typeof(MeterModel), value);
                if (Result != null)
                {
                    return (MeterModel)Result;
                }
                return MeterModel.UNSUPPORTED_METER;


            }
            catch (System.Exception)
            {
                return MeterModel.UNSUPPORTED_METER;
            }
        }

        #endregion

        #region Tree

        /// <summary>
        /// Fills the tree in two phases. First it reads each Tree row once, adding root rows
        /// directly and gathering every other row under a placeholder keyed by parent ID. Then it
        /// attaches each placeholder's children to the tree node whose Name equals that ID. Nodes
        /// already in the tree are kept, and new roots are appended after them.
        /// </summary>
        internal override void GetTree(KryptonTreeView tree)
        {
            tree.BeginUpdate();
            // The model is read once and copied onto each node built below.
            MeterModel meterModel = getMeterModel();
            string commandUnits = "SELECT * FROM `Tree`";
            SQLiteCommand selectAggregate = new SQLiteCommand
            {
                CommandText = commandUnits,
                Connection = m_connection
            };
            // Column positions are fixed: 0 row ID, 1 parent ID, 2 element type, 3 short name, 4
            // display text, 5 read date.
            SQLiteDataReader query = selectAggregate.ExecuteReader();
            // Maps a parent ID to a detached placeholder TreeNode that collects that parent's
            // children until the parent is found in the tree.
            Dictionary<string, TreeNode> roditels = new Dictionary<string, TreeNode>();
            List<string> keys;
            while (query.Read())
            {
                TreeMeter treeMeter = new TreeMeter();
                //Numer ID wiersza
                treeMeter.ID = query.GetInt64(0).ToString();
                //ID rodzica
                treeMeter.parentID = query.GetInt64(1).ToString();
                // -1 marks a root; turning it into null sends the node straight to the top level
                // in the check further down.
                treeMeter.parentID = treeMeter.parentID == "-1" ? null : treeMeter.parentID;
                //Typ elementu drzewa: klient, obiekt, "Testowane urządzenie" - grupa pomiarów
                long typeElem = query.GetInt64(2);

                // Codes 0, 1 and 2 map to client, object and device. Any other code leaves typ at
                // its default, and such a node gets no name fields and no image key.
                switch (typeElem)
                {
                    case (Int64)0:
                        treeMeter.typ = treeTypElement.Client;
                        break;
                    case (Int64)1:
                        treeMeter.typ = treeTypElement.Obiect;
                        break;
                    case (Int64)2:
                        treeMeter.typ = treeTypElement.Device;
                        break;
                    default:
                        break;
                }
                //Pokazywany w drzewie tekst - nazwa obiektu
                treeMeter.Text = tryGetString(query, 4);
                // readData is set only if column 5 parses as a DateTime; otherwise it keeps its
                // default.
                if (DateTime.TryParse(tryGetString(query, 5), out DateTime data))
                {
                    treeMeter.readData = data;
                }
                treeMeter.memoryTyp = MemoryType.Report;

                //Pobranie danych z tabeli TreeValue
                Dictionary<int, string> values = getNodeValue(treeMeter.ID);

                //Wypełnienie danych w zależności od typu - klient / obiekt / device
                if (treeMeter.typ == treeTypElement.Client || treeMeter.typ == treeTypElement.Obiect || treeMeter.typ == treeTypElement.Device)
                {
                    //Nod PATConfigurator.Node.customerName
                    treeMeter.name = tryGetString(query, 4);
                    //Nod PATConfigurator.Node.custShortName
                    treeMeter.shortName = tryGetString(query, 3);
                    //Nod PATConfigurator.Node.address
                    treeMeter.adres = tryGetValue(values, 3); 
                    //Nod PATConfigurator.Node.city
                    treeMeter.city = tryGetValue(values, 1); 
                    //Nod PATConfigurator.Node.zipCode
                    treeMeter.zipCode = tryGetValue(values, 2); 
                    //Nod PATConfigurator.Node.serialNumber
                    treeMeter.SN = tryGetValue(values, 13);
                }
                treeMeter.model = meterModel;
                TreeNode nodesWithChildren = new TreeNode();
                // The TreeMeter travels as Tag. The second phase attaches children only to found
                // nodes with a TreeMeter tag. Name is set next to the row ID, which is what
                // tree.Nodes.Find searches by.
                nodesWithChildren.Tag = treeMeter;
                //Dodawanie Node - zapis ID elementu 
                nodesWithChildren.Name = treeMeter.ID.ToString();
                nodesWithChildren.Text = treeMeter.Text;
                // Image keys are set only when the tree has an image list, and an icon shows only
                // if that list contains the key.
                if (tree.ImageList != null)
                {
                    if (treeMeter.typ == treeTypElement.Client)
                    {
                        nodesWithChildren.ImageKey = "client";
                        nodesWithChildren.SelectedImageKey = "client";
                    }
                    else if (treeMeter.typ == treeTypElement.Obiect)
                    {
                        nodesWithChildren.ImageKey = "obiect";
                        nodesWithChildren.SelectedImageKey = "obiect";
                    }
                    else if (treeMeter.typ == treeTypElement.Device)
                    {
                        nodesWithChildren.ImageKey = "MeasurePoint";
                        nodesWithChildren.SelectedImageKey = "MeasurePoint";
                    }
                }

                // A parent ID of 0 is treated like -1, so both give a top-level node. Every other
                // row goes into its parent's placeholder even when the parent node was already
                // added, because attaching is left to the second phase.
                if (!string.IsNullOrEmpty(treeMeter.parentID) && treeMeter.parentID != "0")
                {
                    if (roditels.TryGetValue(treeMeter.parentID, out TreeNode par) == true)
                    {
                        par.Nodes.Add(nodesWithChildren);
                    }
                    else
                    {
                        // First child seen for this parent: create the placeholder and register it
                        // under the parent ID.
                        TreeNode treeNode = new TreeNode();
                        treeNode.Nodes.Add(nodesWithChildren);
                        roditels.Add(treeMeter.parentID, treeNode);
                    }
                }
                else
                {
                    tree.Nodes.Add(nodesWithChildren);
                }
            }

            // The keys are snapshotted once so entries can be removed from roditels while
            // iterating.
            keys = roditels.Keys.ToList();
            // Repeated passes handle nesting, because a parent still waiting in a placeholder
            // cannot be found until that placeholder is attached. Example: rows A (ID 1, root), B
            // (ID 2, parent 1) and C (ID 3, parent 2). If key 2 is visited first, pass one finds
            // no node named 2 and then attaches B under A. Pass two attaches C under B.
            while (roditels.Count > 0)
            {
                // Count before the pass; a pass that removes nothing stops the loop.
                int pendingParents = roditels.Count;

                foreach (string item in keys)
                {
                    if (roditels.TryGetValue(item, out TreeNode roditel) == true)
                    {
                        // Searches all levels for nodes with this parent ID as Name. Zero matches
                        // (parent not yet attached or never read) or several matches (a repeated
                        // ID) leave the placeholder for a later pass.
                        TreeNode[] findItem = tree.Nodes.Find(item, true);
                        if (findItem != null && findItem.Length == 1)
                        {
                            // If the found node has no TreeMeter tag, the placeholder is still
                            // removed and its children never reach the tree.
                            if (findItem[0].Tag is TreeMeter)
                            {
                                foreach (TreeNode dziecko in roditel.Nodes)
                                {
                                    findItem[0].Nodes.Add(dziecko);
                                }
                            }
                            roditels.Remove(item);
                        }
                    }
                }

                // No progress means the remaining parents will not appear. Their children stay out
                // of the tree instead of the loop running forever.
                if (roditels.Count == pendingParents)
                {
                    break;
                }
            }
            // The reader is closed only here, so each getNodeValue call above ran while it was
            // still open on the same connection.
            query.Close();
            query.Dispose();
            query = null;
            tree.EndUpdate();

        }

        /// <summary>
        /// Returns the text in the given column, or an empty string whenever GetString throws for
        /// that column.
        /// </summary>
        private string tryGetString(SQLiteDataReader reader, int iterator)
        {
            try
            {
                return reader.GetString(iterator);
            }
            catch (System.Exception)
            {

            }
            return "";
        }

        /// <summary>
        /// Loads a node's TreeValue rows into a map from numeric property code to text value.
        /// Example: property 13 with value "X" gives values[13] = "X". A property that is not a
        /// number, or a code already loaded, throws inside Add and is skipped, so the first row for
        /// a code wins.
        /// </summary>
        private Dictionary<int, string> getNodeValue(long idNode)
        {
            Dictionary<int, string> values = new Dictionary<int, string>();
            string commandnodeValue = "SELECT * FROM `TreeValue` where `idNode` = @idNode";
            SQLiteCommand selectNodeVal = new SQLiteCommand
            {
                CommandText = commandnodeValue,
                Connection = m_connection
            };
            selectNodeVal.Parameters.AddWithValue("@idNode", idNode);
            SQLiteDataReader queryNodeValue = selectNodeVal.ExecuteReader();
            while (queryNodeValue.Read())
            {
                try
                {
                    values.Add(Convert.ToInt32(queryNodeValue["property"]), queryNodeValue["value"].ToString());
                }
                catch (System.Exception)
                {

                }
            }
            return values;
        }

        /// <summary>
        /// Same lookup with the ID as text. GetTree calls this overload because TreeMeter.ID holds
        /// the ID as a string.
        /// </summary>
        private Dictionary<int, string> getNodeValue(string idNode)
        {
            Dictionary<int, string> values = new Dictionary<int, string>();
            string commandnodeValue = "SELECT * FROM `TreeValue` where `idNode` = @idNode";
            SQLiteCommand selectNodeVal = new SQLiteCommand
            {
                CommandText = commandnodeValue,
                Connection = m_connection
            };
            selectNodeVal.Parameters.AddWithValue("@idNode", idNode);
            SQLiteDataReader queryNodeValue = selectNodeVal.ExecuteReader();
            while (queryNodeValue.Read())
            {
                try
                {
                    values.Add(Convert.ToInt32(queryNodeValue["property"]), queryNodeValue["value"].ToString());
                }
                catch (System.Exception)
                {

                }
            }
            return values;
        }

        /// <summary>
        /// TryGetValue overwrites val with null when the key is absent, so a missing code yields
        /// null, not the empty string it started with.
        /// </summary>
        private string tryGetValue(Dictionary<int, string> values, int key)
        {
            string val = "";
            values.TryGetValue(key, out val);
            return val;
        }

        #endregion

        #region Zakłócenia
        /// <summary>
        /// Always returns an empty table.
        /// </summary>
        internal override DataTable GetTest(TreeMeter meter)
        {
            DataTable data = new DataTable();

            return data;
        }

        #endregion

        #region Dane

        /// <summary>
        /// Queues columns to hide for a non-EVSE measurement. RCDAuto gets its accessory-type
        /// column; Zln, Zlpe, ZlpeRCD, RCDIa and RCDta also get the phase column. Example: Zln adds
        /// "Zln_accessory.type" and "Zln_Phase". The list is not de-duplicated, so repeated calls
        /// add the same names again.
        /// </summary>
        private void addEvseColumn(string function, ref List<string> values)
        {
            if (function == "RCDAuto")
            {
                values.Add(function + "_accessory.type");
            }
            if (function == "Zln" || function == "Zlpe" || function == "ZlpeRCD" || function == "RCDIa" || function == "RCDta")
            {
                values.Add(function + "_accessory.type");
                values.Add(function + "_Phase");
            }
        }

        /// <summary>
        /// Undoes addEvseColumn for the same function so the columns stay visible. List.Remove
        /// drops only the first copy of each name, so copies from several earlier calls can remain.
        /// </summary>
        private void deleteEvseColumn(string function, ref List<string> values)
        {
            if (function == "RCDAuto")
            {
                values.Remove(function + "_accessory.type");
                return;
            }
            if (function == "Zln" || function == "Zlpe" || function == "ZlpeRCD" || function == "RCDIa" || function == "RCDta")
            {
                values.Remove(function + "_accessory.type");
                values.Remove(function + "_Phase");
            }
        }

        /// <summary>
        /// Groups an EVSE RCDAuto value under its phase name, creating the list on first use, so
        /// each phase can later become its own row.
        /// </summary>
        private void addToRCDAuto(string phase, ref Dictionary<string, List<SortValuesInTable>> values, SortValuesInTable value)
        {
            if (values.ContainsKey(phase))
            {
                values[phase].Add(value);
                return;
            }
            values.Add(phase, new List<SortValuesInTable>() { value });
        }

        /// <summary>
        /// Builds one table for all listed functions of a device node; other node types get an
        /// empty table. For each function it reads measurements newest first and turns each
        /// measurement's kept properties into a row of name/value pairs named function_property.
        /// Every name also goes into headerValue, which creates the columns; the rows are then
        /// written and queued columns hidden. Columns and rows accumulate across functions in the
        /// same table, so a row fills only its own function's columns.
        /// </summary>
        internal override DataTable GetData(TreeMeter meter, string[] functionList)
        {
            if (meter.typ != treeTypElement.Device)
            {
                return new DataTable();
            }
            DataTable data = new DataTable();
            // Row index into data.Rows, declared outside the function loop because rows of all
            // functions go into one table. Example: if the first function yields 2 rows (indices 0
            // and 1), the next function's first row is written at index 2.
            int iteratorRow = 0;
            foreach (string function in functionList)
            {
                SQLiteDataReader measuments = getMeasurement(meter.ID, function);
                List<SortValuesInTable> headerValue = new List<SortValuesInTable>();
                List<List<SortValuesInTable>> dataValues = new List<List<SortValuesInTable>>();
                // Column names to mark hidden once this function's rows are written.
                List<string> hideColumn = new List<string>();
                // Becomes true once any measurement of this function reports an EVSE accessory.
                // After that the accessory checks below are skipped for the function's remaining
                // measurements.
                bool isEVSE = false;
                while (measuments.Read())
                {
                    List<SortValuesInTable> row = new List<SortValuesInTable>();

                    // Per measurement: EVSE RCDAuto results grouped by phase.
                    Dictionary<string, List<SortValuesInTable>> rcdAutoValue = new Dictionary<string, List<SortValuesInTable>>();

                    // The evaluate code becomes the first value. Its text is looked up as
                    // evaluate_ plus the code in the MPI540Header section, with the raw code as
                    // fallback.
                    string resultID = measuments["evaluate"].ToString();
                    bool isEVSEMeasurement = false;

                    headerValue.Add(new SortValuesInTable(function + "_evaluate", af.ReadString("MPI540Header", "evaluate_" + resultID, resultID), function));
                    row.Add(new SortValuesInTable(function + "_evaluate", af.ReadString("MPI540Header", "evaluate_" + resultID, resultID), function));
                    // measureID keys the sibling-property lookups below.
                    int measureID = Convert.ToInt32(measuments["idMeasurement"]);
                    SQLiteDataReader resultProperty = getMeasurementProperty(Convert.ToInt32(measuments["idMeasurement"]));

                    //Wyjątek dla RCD, odczyt danych dla EVSE i RCD są różne, sprawdzenie czy EVSE, bez tego wszystko jest w jednej kolumnie nie baućy
                    if (function == "RCDAuto")
                    {
                        // Decides whether this RCDAuto measurement is later split into one row per
                        // phase.
                        isEVSEMeasurement = getMeasurementPropertyValue(measureID, "accessory.type") == "EVSE";
                    }


                    while (resultProperty.Read())
                    {
                        string rProperty = resultProperty["property"].ToString();
                        // Properties named here, or containing rawValue, correctness,
                        // .ub.formattedWithUnit or .re.formattedWithUnit, never become columns.
                        if (rProperty != "darPiEnabled"
                            && rProperty != "ab1Ab2Enabled"
                            && rProperty != "k20Enabled"
                            && rProperty != "k40Enabled"
                            && rProperty != "ui.introspection"
                            && !rProperty.Contains("rawValue")
                            && !rProperty.Contains("correctness")
                            && rProperty != "measurement.formattedWithUnit"
                            && rProperty != "UisoDuringMeasure.formattedWithUnit"
                            && rProperty != "pvModule.uuid"
                            && rProperty != "ulCombo"
                            && rProperty != "RCDMeasureMode.formattedWithUnit"
                            && rProperty != "RCDMeasureMode"
                            && rProperty != "main.formattedWithUnit"
                            && rProperty != "typeCombo"
                            && rProperty != "current.formattedWithUnit"
                            && rProperty != "currentMultiplyCombo"
                            && rProperty != "extent"
                            && !rProperty.Contains(".ub.formattedWithUnit")
                            && !rProperty.Contains(".re.formattedWithUnit"))
                        {
                            string propertyValue = "";


                            // For RCDAuto, entries containing .shape, .step, .ul, .voltageLPE or
                            // RCDMeasureMode are not columns. Step and shape are instead looked up
                            // when naming result columns below. Contains matches anywhere in the
                            // name, so any property containing .ul is dropped.
                            if (function == "RCDAuto" && (rProperty.Contains(".shape")
                                        || rProperty.Contains(".step")
                                        || rProperty.Contains(".ul")
                                        || rProperty.Contains(".voltageLPE")
                                        || rProperty.Contains("RCDMeasureMode")))
                            {

                                continue;
                            }
                            // Copies of combo, phase, accessory and multiplier settings under
                            // results are skipped. For EVSE rows the phase is read by lookup
                            // instead.
                            if ((rProperty.Contains("RCDTypeCombo") && rProperty.Contains("results")))
                                continue;
                            if ((rProperty.Contains("deltaInCombo")) && rProperty.Contains("results"))
                                continue;
                            if ((rProperty.Contains("typeCombo") && rProperty.Contains("results")))
                                continue;
                            if ((rProperty.Contains("Phase") && rProperty.Contains("results")))
                                continue;
                            if ((rProperty.Contains("accessory.type") && rProperty.Contains("results")))
                                continue;
                            if ((rProperty.Contains("currentMultiplyCombo") && rProperty.Contains("results")))
                                continue;

                            //Dodawanie kolumn dla kolumn dodatkowych
                            if ((function == "RCDAuto" && rProperty.Contains("accessory.type") && !isEVSE))
                            {
                                isEVSE = resultProperty["value"].ToString() == "EVSE";
                                if (isEVSE)
                                {
                                    deleteEvseColumn(function, ref hideColumn);
                                }
                                else
                                {
                                    addEvseColumn(function, ref hideColumn);
                                }
                            }

                            // Contains("RL") matches any name containing those letters, so it also
                            // covers RLN and every other such property of these functions.
                            if ((function == "Zln" || function == "Zlpe" || function == "ZlpeRCD") && (rProperty.Contains("RNPeHighFreq")
                                || rProperty.Contains("RNPeLowFreq")
                                || rProperty.Contains("RLN")
                                || rProperty.Contains("XLN")
                                || rProperty.Contains("RL")))
                                continue;

                            // Same EVSE column handling as for RCDAuto, applied to Zln, Zlpe,
                            // ZlpeRCD, RCDIa and RCDta.
                            if ((function == "Zln" || function == "Zlpe" || function == "ZlpeRCD" || function == "RCDIa" || function == "RCDta")
                                && (rProperty.Contains("accessory.type") && !isEVSE))
                            {
                                isEVSE = resultProperty["value"].ToString() == "EVSE";
                                if (isEVSE)
                                {
                                    deleteEvseColumn(function, ref hideColumn);
                                }
                                else
                                {
                                    addEvseColumn(function, ref hideColumn);
                                }

                            }
                            // For VisualMeasurement, step entries holding a result or query still
                            // get values but are queued as hidden columns.
                            if (function == "VisualMeasurement")
                            {
                                if (rProperty.Contains("step"))
                                {
                                    if (rProperty.Contains("result") || rProperty.Contains("query"))
                                    {
                                        hideColumn.Add(function + "_" + rProperty);
                                    }
                                }
                            }

                            // The RCD type code is replaced by its MPI540Header text, with "[]" as
                            // the fallback argument. In the branches below, shapeCombo turns
                            // Plus/Minus into signs, profile is wrapped in brackets, and any other
                            // value has the &#8486; entity replaced by Ω.
                            if (rProperty == "RCDTypeCombo")
                            {
                                string rcdtypeID = resultProperty["value"].ToString(); ;
                                propertyValue = af.ReadString("MPI540Header", rcdtypeID, "[]");
                            }
                            else if (rProperty == "shapeCombo")
                                propertyValue = resultProperty["value"].ToString().Replace("Plus", "+").Replace("Minus", "-");
                            else if (rProperty == "noise" || rProperty == "LIMIT I!")
                            {
                                // 0 maps to the langNIE text and any other value to langTAK, both
                                // read from dataViewFromMeterControl with "NO" as fallback.
                                string value = resultProperty["value"].ToString();
                                value = value == "0" ? "langNIE" : "langTAK";
                                propertyValue = af.ReadString("dataViewFromMeterControl", value, "NO");
                            }
                            else if (rProperty == "profile")
                                propertyValue = "[" + resultProperty["value"].ToString() + "]";
                            else
                                propertyValue = resultProperty["value"].ToString().Replace("&#8486;", "Ω");

                            //Poprawa ProPertyName żeby nie powtarzały się nazwy opcji
                            string propertyName = function == "RisoTwoWire" ? rProperty.Replace("_LN", "_ISO") : rProperty;

                            // RCDAuto result columns are renamed from their sibling step and shape
                            // entries: the prefix is kept and the suffix swapped, so
                            // "x.I_a.formattedWithUnit" looks up "x.step" and "x.shape". Signs and
                            // commas are stripped from the step, but DC6mA steps spell the signs
                            // out, which keeps steps differing only in sign apart. Example: step
                            // "DC6mA-" with shape "S" gives "DC6mAminus_S". A missing step or
                            // shape reads as empty.
                            if (function == "RCDAuto" && rProperty.Contains(".I_a.formattedWithUnit"))
                            {
                                string step = getMeasurementPropertyValue(measureID, rProperty.Replace("I_a.formattedWithUnit", "step"));
                                string shape = getMeasurementPropertyValue(measureID, rProperty.Replace("I_a.formattedWithUnit", "shape"));
                                //Zmiana wartości dla RCD
                                if (step.Contains("DC6mA"))
                                    propertyName = step.Replace("-", "minus").Replace("+", "plus").Replace(",", "") + "_" + shape;
                                else
                                    propertyName = step.Replace("-", "").Replace("+", "").Replace(",", "") + "_" + shape;
                                // EVSE values go to the phase groups instead of the common row.
                                // The header still gets the name so the column exists. The phase
                                // comes from the sibling x.Phase entry.
                                if (isEVSEMeasurement)
                                {
                                    string phase = getMeasurementPropertyValue(measureID, resultProperty["property"].ToString().Replace("I_a.formattedWithUnit", "Phase"));
                                    addToRCDAuto(phase, ref rcdAutoValue, new SortValuesInTable(function + "_" + propertyName, propertyValue, function));
                                    headerValue.Add(new SortValuesInTable(function + "_" + propertyName, propertyValue, function));


                                    continue;
                                }

                            }

                            // Same renaming and EVSE grouping for t_a results, using the same step
                            // and shape entries.
                            if (function == "RCDAuto" && rProperty.Contains(".t_a.formattedWithUnit"))
                            {
                                string step = getMeasurementPropertyValue(measureID, rProperty.Replace("t_a.formattedWithUnit", "step"));
                                string shape = getMeasurementPropertyValue(measureID, rProperty.Replace("t_a.formattedWithUnit", "shape"));
                                //Zmiana wartości dla RCD
                                if (step.Contains("DC6mA"))
                                    propertyName = step.Replace("-", "minus").Replace("+", "plus").Replace(",", "") + "_" + shape;
                                else
                                    propertyName = step.Replace("-", "").Replace("+", "").Replace(",", "") + "_" + shape;
                                if (isEVSEMeasurement)
                                {
                                    string phase = getMeasurementPropertyValue(measureID, resultProperty["property"].ToString().Replace("t_a.formattedWithUnit", "Phase"));
                                    addToRCDAuto(phase, ref rcdAutoValue, new SortValuesInTable(function + "_" + propertyName, propertyValue, function));
                                    headerValue.Add(new SortValuesInTable(function + "_" + propertyName, propertyValue, function));


                                    continue;
                                }
                            }
                            // t_ai results have no DC6mA case, so signs and commas are always
                            // stripped from the step.
                            if (function == "RCDAuto" && rProperty.Contains(".t_ai.formattedWithUnit"))
                            {
                                string step = getMeasurementPropertyValue(measureID, rProperty.Replace("t_ai.formattedWithUnit", "step"));
                                string shape = getMeasurementPropertyValue(measureID, rProperty.Replace("t_ai.formattedWithUnit", "shape"));
                                //Zmiana wartości dla RCD
                                propertyName = step.Replace("-", "").Replace("+", "").Replace(",", "") + "_" + shape;
                                if (isEVSEMeasurement)
                                {
                                    string phase = getMeasurementPropertyValue(measureID, rProperty.Replace("t_ai.formattedWithUnit", "Phase"));
                                    addToRCDAuto(phase, ref rcdAutoValue, new SortValuesInTable(function + "_" + propertyName, propertyValue, function));
                                    headerValue.Add(new SortValuesInTable(function + "_" + propertyName, propertyValue, function));


                                    continue;
                                }
                            }



                            // Any entry containing FuseType is shown under the fixed name
                            // Characteristics.
                            if (function == "Zln" || function == "Zlpe" || function == "ZlpeRCD")
                            {
                                if (rProperty.Contains("FuseType"))
                                    propertyName = "Characteristics";
                            }

                            // Both the row and the header get the pair; only its Property is later
                            // used to build columns.
                            row.Add(new SortValuesInTable(function + "_" + propertyName, propertyValue, function));
                            headerValue.Add(new SortValuesInTable(function + "_" + propertyName, propertyValue, function));

                        }
                    }
                    // For an EVSE RCDAuto measurement with grouped values, each of L1, L2 and L3
                    // that has values becomes its own row. Each row holds the common values, that
                    // phase's results, the phase name and the measurement time. Groups under any
                    // other phase name are not written. Example: values for L1 and L3 give two
                    // rows, with Phase L1 and L3.
                    if (function == "RCDAuto" && isEVSEMeasurement && (rcdAutoValue.Count != 0))
                    {
                        // Copies the common row so each phase row gets its own list.
                        List<SortValuesInTable> writerowDataValues = new List<SortValuesInTable>(row);
                        if (rcdAutoValue.ContainsKey("L1"))
                        {
                            writerowDataValues.AddRange(rcdAutoValue["L1"]);
                            writerowDataValues.Add(new SortValuesInTable(function + "_Phase", "L1", function));
                            headerValue.Add(new SortValuesInTable(function + "_Phase", "L1", function));
                            writerowDataValues.Add(new SortValuesInTable(function + "_dateTime", measuments.GetDateTime(4).ToString(), function));
                            dataValues.Add(writerowDataValues);
                        }
                        if (rcdAutoValue.ContainsKey("L2"))
                        {
                            writerowDataValues = new List<SortValuesInTable>(row);
                            writerowDataValues.AddRange(rcdAutoValue["L2"]);
                            writerowDataValues.Add(new SortValuesInTable(function + "_Phase", "L2", function));
                            headerValue.Add(new SortValuesInTable(function + "_Phase", "L2", function));
                            writerowDataValues.Add(new SortValuesInTable(function + "_dateTime", measuments.GetDateTime(4).ToString(), function));
                            dataValues.Add(writerowDataValues);
                        }
                        if (rcdAutoValue.ContainsKey("L3"))
                        {
                            writerowDataValues = new List<SortValuesInTable>(row);
                            writerowDataValues.AddRange(rcdAutoValue["L3"]);
                            writerowDataValues.Add(new SortValuesInTable(function + "_Phase", "L3", function));
                            writerowDataValues.Add(new SortValuesInTable(function + "_dateTime", measuments.GetDateTime(4).ToString(), function));
                            headerValue.Add(new SortValuesInTable(function + "_Phase", "L3", function));
                            dataValues.Add(writerowDataValues);
                        }

                    }
                    else
                        dataValues.Add(row);
                    // A non-EVSE row was already added by reference, so this time stamp and the
                    // sort still reach the stored row. The phase rows above carry their own time
                    // stamp. GetDateTime(4) reads the fifth column of the Measurement row.
                    row.Add(new SortValuesInTable(function + "_dateTime", measuments.GetDateTime(4).ToString(), function));
                    headerValue.Add(new SortValuesInTable(function + "_dateTime", measuments.GetDateTime(4).ToString(), function));
                    row.Sort();
                }
                // Sorting the header fixes the order of new columns. Names already in the table,
                // from this or an earlier function, are not added again.
                headerValue.Sort();
                foreach (var columnName in headerValue)
                {
                    if (!data.Columns.Contains(columnName.Property))
                        data.Columns.Add(generateColumn(columnName.Property));

                }
                foreach (List<SortValuesInTable> rowValue in dataValues)
                {
                    // A fresh row is appended and filled by column name. Every name in a row has a
                    // column because each was also added to headerValue.
                    data.Rows.Add(data.NewRow());
                    foreach (SortValuesInTable row in rowValue)
                    {
                        data.Rows[iteratorRow][row.Property] = row.Value;
                    }
                    iteratorRow++;
                }
                // Hidden mapping applies only to columns that exist; queued names with no column
                // are ignored.
                foreach (string columnName in hideColumn)
                {
                    if (data.Columns.Contains(columnName))
                        data.Columns[columnName].ColumnMapping = MappingType.Hidden;
                }

            }

            return data;
        }

        /// <summary>
        /// Every column is typed as string, so all values, dates included, are stored as text.
        /// </summary>
        DataColumn generateColumn(string columnName)
        {
            return new DataColumn
            {
                DataType = System.Type.GetType("System.String"),
                ColumnName = columnName
            };
        }

        /// <summary>
        /// Pobiera pomiary funkcji, od najnowszego
        /// </summary>
        /// <param name="idNode">ID grupy</param>
        /// <param name="function">Nazwa funkcji</param>
        /// <returns></returns>
        private SQLiteDataReader getMeasurement(long idNode, string function)
        {
            // datetime(dateTime) sorts by parsed time rather than stored text. Values SQLite
            // cannot parse become NULL and sort last in descending order. The returned reader
            // stays open and belongs to the caller.
            SQLiteCommand dbCommand = new SQLiteCommand();
            dbCommand.Connection = m_connection;
            dbCommand.CommandText = "SELECT * FROM `Measurement` WHERE `idNode` = @idNode AND `typeMeasurement` = @function order by datetime(dateTime) DESC";
            dbCommand.Parameters.AddWithValue("@idNode", idNode);
            dbCommand.Parameters.AddWithValue("@function", function);

            return dbCommand.ExecuteReader();
        }
        /// <summary>
        /// Pobiera pomiary funkcji, od najnowszego
        /// </summary>
        /// <param name="idNode">ID grupy</param>
        /// <param name="function">Nazwa funkcji</param>
        /// <returns></returns>
        private SQLiteDataReader getMeasurement(string idNode, string function)
        {
            // String-ID overload; GetData passes TreeMeter.ID, which is a string.
            SQLiteCommand dbCommand = new SQLiteCommand();
            dbCommand.Connection = m_connection;
            dbCommand.CommandText = "SELECT * FROM `Measurement` WHERE `idNode` = @idNode AND `typeMeasurement` = @function order by datetime(dateTime) DESC";
            dbCommand.Parameters.AddWithValue("@idNode", idNode);
            dbCommand.Parameters.AddWithValue("@function", function);

            return dbCommand.ExecuteReader();
        }
        /// <summary>
        /// Pobiera dane tylko w konkretnym pomiarze - tymczasowe tylko dla MPI-540
        /// </summary>
        /// <param name="idMeasurement">ID pomiaru z którego mają być pobrane dane</param>
        /// <returns></returns>
        private SQLiteDataReader getMeasurementProperty(int idMeasurement)
        {
            SQLiteCommand dbCommand = new SQLiteCommand();
            dbCommand.Connection = m_connection;
            // With no % wildcard, this LIKE excludes only a property equal to .rawValue, ignoring
            // ASCII case. Names that merely contain rawValue are dropped by the filter in GetData.
            dbCommand.CommandText = "SELECT * FROM `MeasurementValue` WHERE `idMeasurement` = @idMeasurement AND `property` NOT LIKE '.rawValue'";
            dbCommand.Parameters.AddWithValue("@idMeasurement", idMeasurement);

            return dbCommand.ExecuteReader();
        }

        /// <summary>
        /// Pobiera dane o danym pomiarze 
        /// </summary>
        /// <param name="idMeasurement">ID pomiaru</param>
        /// <param name="property">Nazwa właściwości pomiaru</param>
        /// <returns></returns>
        private string getMeasurementPropertyValue(int idMeasurement, string property)
        {
            // Returns one named property of a measurement as text. A missing row (ExecuteScalar
            // gives null and ToString throws) or a failing query gives an empty string, and so
            // does a NULL value.
            try
            {
                SQLiteCommand dbCommand = new SQLiteCommand();
                dbCommand.Connection = m_connection;
                dbCommand.CommandText = "SELECT `value` FROM `MeasurementValue` WHERE `idMeasurement` = @idMeasurement AND `property` = @property";
                dbCommand.Parameters.AddWithValue("@idMeasurement", idMeasurement);
                dbCommand.Parameters.AddWithValue("@property", property);
                return dbCommand.ExecuteScalar().ToString();
            }
            catch (System.Exception)
            {

            }
            return "";
        }


        #endregion

        #region Inne / Private

        /// <summary>
        /// This table-and-ID form always yields an empty table.
        /// </summary>
        internal override DataTable GetData(string meterTable, long meterID)
        {
            DataTable data = new DataTable();

            return data;
        }
        internal override DataTable GetData(string meterTable, string meterID)
        {
            DataTable data = new DataTable();

            return data;
        }

        /// <summary>
        /// Lists the distinct measurement type names stored for a device node, in the order first
        /// met; this is the list GetData takes. Other node types or a failing query give an empty
        /// array.
        /// </summary>
        internal override string[] getFunctionList(long MIEk_1_ID, TreeMeter node)
        {
            if (node.typ != treeTypElement.Device)
            {
                return new string[0];
            }

            try
            {

                List<string> values = new List<string>();
                SQLiteCommand selectMeasurements = new SQLiteCommand
                {
                    CommandText = "SELECT * FROM `Measurement` where `idNode` = @idNode",
                    Connection = m_connection
                };
                selectMeasurements.Parameters.AddWithValue("@idNode", node.ID.ToString());
                SQLiteDataReader measuments = selectMeasurements.ExecuteReader();
                while (measuments.Read())
                {
                    if (!values.Contains(measuments["typeMeasurement"].ToString()))
                    {
                        values.Add(measuments["typeMeasurement"].ToString());
                    }
                }
                return values.ToArray();
            }
            catch (System.Exception)
            {
                return new string[0];
            }
        }
        /// <summary>
        /// Same as the long overload; the ID again comes from node.ID.
        /// </summary>
        internal override string[] getFunctionList(string MIEk_1_ID, TreeMeter node)
        {
            if (node.typ != treeTypElement.Device)
            {
                return new string[0];
            }
            try
            {

                List<string> values = new List<string>();
                SQLiteCommand selectMeasurements = new SQLiteCommand
                {
                    CommandText = "SELECT * FROM `Measurement` where `idNode` = @idNode",
                    Connection = m_connection
                };
                selectMeasurements.Parameters.AddWithValue("@idNode", node.ID.ToString());
                SQLiteDataReader measuments = selectMeasurements.ExecuteReader();
                while (measuments.Read())
                {
                    if (!values.Contains(measuments["typeMeasurement"].ToString()))
                    {
                        values.Add(measuments["typeMeasurement"].ToString());
                    }
                }
                return values.ToArray();
            }
            catch (System.Exception)
            {
                return new string[0];
            }
        }
        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        internal override string getFunctionColumn(long MIEk_1_ID, string function)
        {
            return "";
        }
        internal override string getFunctionColumn(string MIEk_1_ID, string function)
        {
            return "";
        }

        /// <summary>
        /// Queries the Settings table on each call; true only when the stored model parses to
        /// MIC_10k_1.
        /// </summary>
        internal override bool isMIC10k1_MIC5050()
        {
            if (getMeterModel() == MeterModel.MIC_10k_1)
            {
                return true;
            }
            return false;

        }


        #endregion

        #region Do Not Delete

        /// <summary>
        /// Fills a table from the command on this reader's connection, replacing any connection the
        /// command had. On error it logs and returns null.
        /// </summary>
        private DataTable ExecuteTable(SQLiteCommand cmd) /* Blokada  SQLite */
        {
            try
            {
                cmd.Connection = m_connection;
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                DataTable data = new DataTable();
                da.Fill(data);
                da.Dispose();
                return data;
            }
            catch (System.Exception exp)
            {
                Logger.WriteError(exp);
            }
            return null;
        }

        /// <summary>
        /// Vacuums while the connection is still open, then closes and releases it. A second Close
        /// only logs a vacuum error, because the command then has no connection and throws.
        /// </summary>
        internal override void Close()
        {
            Defragmentacja();
            if (m_connection != null)
            {
                m_connection.Close();
                m_connection.Dispose();
                m_connection = null;
            }
            GC.Collect();
        }

        /// <summary>
        /// Rebuilds the database file with VACUUM and logs errors instead of throwing them. SQLite
        /// refuses VACUUM inside an open transaction, so closing during one ends in a logged error.
        /// Afterwards it waits half a second and lets the UI process pending messages.
        /// </summary>
        private void Defragmentacja()
        {
            try
            {
                GC.Collect();
                SQLiteCommand cmd = new SQLiteCommand
                {
                    CommandText = "VACUUM;",
                    Connection = m_connection
                };
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                Thread.Sleep(500);
                Application.DoEvents();
            }
            catch (Exception exp)
            {
                Logger.LogError(exp);
            }
        }

        internal override bool TransactionActive
        {
            get
            {
                return transactionIsActive;
            }
        }

        /// <summary>
        /// Begins a transaction only if none is marked active. The flag is set only after BEGIN
        /// succeeds, so a failure leaves it false and is only logged.
        /// </summary>
        internal virtual void TransactionStart()
        {

            if (transactionIsActive)
            {
                return;
            }
            try
            {
                new SQLiteCommand
                {
                    Connection = m_connection,
                    CommandText = " BEGIN TRANSACTION;"
                }.ExecuteNonQuery();
                transactionIsActive = true;
            }
            catch (Exception exp)
            {
                Logger.LogError("DataMeterVAL5Class.TransactionStart:" + exp.Message);
            }
        }

        /// <summary>
        /// Commits and clears the flag. It does nothing when no transaction is marked active, and a
        /// failed END keeps the flag set.
        /// </summary>
        internal override void TransactionStop()
        {
            if (!transactionIsActive)
            {
                return;
            }

            try
            {
                new SQLiteCommand
                {
                    Connection = m_connection,
                    CommandText = "END TRANSACTION;"
                }.ExecuteNonQuery();
                transactionIsActive = false;
            }
            catch (Exception exp)
            {
                Logger.LogError("DataMeterVAL5Class.TransactionStop:" + exp.Message);
            }

        }

        /// <summary>
        /// Rolls back and clears the flag under the same rules as TransactionStop.
        /// </summary>
        internal override void TransactionRolback()
        {
            if (!transactionIsActive)
            {
                return;
            }
            try
            {
                new SQLiteCommand
                {
                    Connection = m_connection,
                    CommandText = "ROLLBACK TRANSACTION;"
                }.ExecuteNonQuery();
                transactionIsActive = false;
            }
            catch (Exception exp)
            {
                Logger.LogError("DataMeterVAL5Class.TransactionRollback:" + exp.Message);
            }
        }



        /// <summary>
        /// Opened by Open, shared by every query here, and null again after Close.
        /// </summary>
        private SQLiteConnection m_connection;
        /// <summary>
        /// Report path from the constructor; null with the parameterless one.
        /// </summary>
        private string m_clientsFilePath;
        /// <summary>
        /// Tracks BEGIN and END so repeated start or stop calls are ignored.
        /// </summary>
        private bool transactionIsActive = false;

        internal override string filePath
        {
            get { return m_clientsFilePath; }
        }
        #endregion
    }


}
