/*
 * Stores meter measurement rows in an Access (.mdb) file through the Jet OLE DB provider and reads
 * them back as a DataTable. Open either connects to an existing file or first rebuilds it from an
 * embedded template resource, and it leaves one shared connection in _Connection. AddRow, GetData
 * and the source side of copyDataToFile all use that connection, and Close releases it, so Open
 * must come first. Each added value is routed by its numeric ID through the static przekierowanie
 * map to a column name, and a ";" suffix in the map supplies a prefix character for the stored
 * text. Logger, oscillogram, harmonic, tree and transaction overrides return null, return empty
 * data or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using PopupControl;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace Reader5.DostawcaDanych
{
    /// <summary>
    /// Overrides the base class's storage members with versions backed by one database file holding
    /// a single table, `Wyniki`, into which every row is written.
    /// </summary>
    class DataMeterDPEClass : DataMeterVAL5Class
    {
        #region Klasa główna
        /// <summary>
        /// Set only by the two-argument constructor and exposed through filePath; it stays null for
        /// the parameterless constructor.
        /// </summary>
        private string _dpeFilePath;
        /// <summary>
        /// Created and opened by Open, then shared by AddRow and GetData; it is null before Open
        /// and again after Close.
        /// </summary>
        private OleDbConnection _Connection;
        /// <summary>
        /// Filled on the first GetData call and reused after that for the life of the instance.
        /// </summary>
        private List<string> kolumnyUzywanePrzezTelbetorPAT;

        /// <summary>
        /// Returns the path given to the constructor, so it is null when the parameterless
        /// constructor was used.
        /// </summary>
        internal override string filePath
        {
            get { return _dpeFilePath; }
        }

        internal DataMeterDPEClass()
        {
        }

        /// <summary>
        /// Only stores the path and the language object af, which supplies localized error text and
        /// column headers; the file is not touched until Open is called.
        /// </summary>
        internal DataMeterDPEClass(string _plik, Lang lang)
        {
            _dpeFilePath = _plik;
            af = lang;
        }
        #endregion

        #region definicja konwersji z VAL do DPE
        /// <summary>
        /// przekierowanie z wartości identyfikatora jaki występuje w formacie VAL5 na nazwy kolumn w bazie
        /// </summary>
        static Dictionary<int, string> przekierowanie = new Dictionary<int, string>
        {
            //badanie odbiorcze N14 - czas 240s
            { 20000,"POM_TESTTYPE"}, //"Test Function",Row.DATA:WHERE(ID =10000):GET( value,0,86400000 )
            { 20001,"POM_TF_TUZWP"}, //"Test Function",Row.DATA:WHERE(ID =10001):GET( value,0,86400000 )
            { 20002,"POM_MW_RLN"}, //"Ciągłość",Row.DATA:WHERE(ID =10002):GET( value,0,86400000,,,,,,UNIT(r) )
            { 20004,"POM_TF_NOPEN"}, //"Test Function",Row.DATA:WHERE(ID =10004):GET( value,0,86400000 )
            { 20006,"POM_TF_LNSWAP"}, //"Test Function",Row.DATA:WHERE(ID =10006):GET( value,0,86400000 )
            { 20008,"POM_MW_RSL"}, //"Skuteczność doziemienia",Row.DATA:WHERE(ID =10008):GET( value,0,86400000,,,,,,UNIT(r) )
            { 20010,"POM_GW_RSL;<"}, //"Skuteczność doziemienia",Row.DATA:WHERE(ID =10010):GET( value,0,86400000,,,,,,UNIT(r) )
            { 20011,"POM_MW_RSL_INOM"}, //"Rezystancja pętli zwarcia",Row.DATA:WHERE(ID =10011):GET( value,0,86400000,,,,,,UNIT(r) )
            { 20013,"POM_MW_RISO"}, //"Rezystancja izolacji",Row.DATA:WHERE(ID =10013):GET( value,0,86400000,,,,,,UNIT(r) )
            { 20014,"POM_GW_RISO;>"}, //"Rezystancja izolacji",Row.DATA:WHERE(ID =10014):GET( value,0,86400000,,,,,,UNIT(r) )
            { 20015,"POM_MW_RISO_UNOM"}, //"Napięcie izolacji",Row.DATA:WHERE(ID =10015):GET( value,0,86400000,,,,,,UNIT(U) )
            { 20017,"POM_MW_SubLeakageTestProbe"}, //"Prąd probierczy",Row.DATA:WHERE(ID =10017):GET( value,0,86400000,,,,,,UNIT(I) )
            { 20018,"POM_GW_SubLeakageTestProbe;<"}, //"Prąd probierczy",Row.DATA:WHERE(ID =10018):GET( value,0,86400000,,,,,,UNIT(I) )
            { 20020,"POM_MW_IEANC"}, //"Prąd upływu",Row.DATA:WHERE(ID =10020):GET( value,0,86400000,,,,,,UNIT(I) )
            { 20021,"POM_GW_IEANC;<"}, //"Prąd upływu",Row.DATA:WHERE(ID =10021):GET( value,0,86400000,,,,,,UNIT(I) )
            { 20023,"POM_MW_IDELTASONEL"}, //"Prąd różnicowy",Row.DATA:WHERE(ID =10023):GET( value,0,86400000,,,,,,UNIT(I) )
            { 20024,"POM_GW_IDELTASONEL;<"}, //"Prąd różnicowy",Row.DATA:WHERE(ID =10024):GET( value,0,86400000,,,,,,UNIT(I) )
            { 20026,"POM_MW_IT"}, //"Prąd median.",Row.DATA:WHERE(ID =10026):GET( value,0,86400000,,,,,,UNIT(I) )
            { 20027,"POM_GW_IT;<"}, //"Prąd median.",Row.DATA:WHERE(ID =10027):GET( value,0,86400000,,,,,,UNIT(I) )
            { 20028,"POM_TF_TFUP"}, //"Test Function",Row.DATA:WHERE(ID =10028):GET( value,0,86400000 )
            { 20029,"POM_MW_VA"}, //"Napięcie AC",Row.DATA:WHERE(ID =10029):GET( value,0,86400000,,,,,,UNIT(U) )
            { 20030,"POM_MW_IMAX"}, //"Prąd maksymalny",Row.DATA:WHERE(ID =10030):GET( value,0,86400000,,,,,,UNIT(I) )
            { 20031,"POM_MW_PSPG"}, //"Polaryzacja przewodu PE",Row.DATA:WHERE(ID =10031):GET( value,0,86400000,,,,,,UNIT(B) )
            { 20032,"POM_DataPomiaru"}, //"Timestamp",Row.DATA:WHERE(ID =10033):GET( value )
            { 20033,"POM_NrIdentUrzadenia"},

            //badanie okresowe N14 - czas 240s
            { 25000,"POM_TESTTYPE"}, //"Test Function",Row.DATA:WHERE(ID =15000):GET( value,0,86400000 )
            { 25001,"POM_TF_TUZWP"}, //"Test Function",Row.DATA:WHERE(ID =15001):GET( value,0,86400000 )
            { 25002,"POM_MW_RLN"}, //"Ciągłość",Row.DATA:WHERE(ID =15002):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25004,"POM_TF_NOPEN"}, //"Test Function",Row.DATA:WHERE(ID =15004):GET( value,0,86400000 )
            { 25006,"POM_TF_LNSWAP"}, //"Test Function",Row.DATA:WHERE(ID =15006):GET( value,0,86400000 )
            { 25008,"POM_MW_RSL"}, //"Skuteczność doziemienia",Row.DATA:WHERE(ID =15008):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25010,"POM_GW_RSL;<"}, //"Skuteczność doziemienia",Row.DATA:WHERE(ID =15010):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25011,"POM_MW_RSL_INOM"}, //"Rezystancja pętli zwarcia",Row.DATA:WHERE(ID =15011):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25013,"POM_MW_RISO"}, //"Rezystancja izolacji",Row.DATA:WHERE(ID =15013):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25014,"POM_GW_RISO;>"}, //"Rezystancja izolacji",Row.DATA:WHERE(ID =15014):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25015,"POM_MW_RISO_UNOM"}, //"Napięcie izolacji",Row.DATA:WHERE(ID =15015):GET( value,0,86400000,,,,,,UNIT(U) )
            { 25027,"POM_MW_SubLeakageTestProbe"}, //"Prąd probierczy",Row.DATA:WHERE(ID =15027):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25028,"POM_GW_SubLeakageTestProbe;<"}, //"Prąd probierczy",Row.DATA:WHERE(ID =15028):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25030,"POM_MW_IEANC"}, //"Prąd upływu",Row.DATA:WHERE(ID =15030):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25031,"POM_GW_IEANC;<"}, //"Prąd upływu",Row.DATA:WHERE(ID =15031):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25033,"POM_MW_IDELTASONEL"}, //"Prąd różnicowy",Row.DATA:WHERE(ID =15033):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25034,"POM_GW_IDELTASONEL;<"}, //"Prąd różnicowy",Row.DATA:WHERE(ID =15034):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25036,"POM_MW_IT"}, //"Prąd median.",Row.DATA:WHERE(ID =15036):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25037,"POM_GW_IT;<"}, //"Prąd median.",Row.DATA:WHERE(ID =15037):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25047,"POM_TF_TFUP"}, //"Test Function",Row.DATA:WHERE(ID =15047):GET( value,0,86400000 )
            { 25048,"POM_MW_VA"}, //"Napięcie AC",Row.DATA:WHERE(ID =15048):GET( value,0,86400000,,,,,,UNIT(U) )
            { 25049,"POM_MW_IMAX"}, //"Prąd maksymalny",Row.DATA:WHERE(ID =15049):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25050,"POM_MW_PSPG"}, //"Polaryzacja przewodu PE",Row.DATA:WHERE(ID =15050):GET( value,0,86400000,,,,,,UNIT(B) )
            { 25051,"POM_DataPomiaru"}, //"Timestamp",Row.DATA:WHERE(ID =15051):GET( value )
            { 25052,"POM_NrIdentUrzadenia"},

            //badanie odbiorcze N14 - czas 900s
            { 25017,"POM_MW_RISO"}, //"Rezystancja izolacji",Row.DATA:WHERE(ID =15017):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25018,"POM_GW_RISO;>"}, //"Rezystancja izolacji",Row.DATA:WHERE(ID =15018):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25020,"POM_MW_RISO500"}, //"Rezystancja izolacji rezerwowa 500 VDC",Row.DATA:WHERE(ID =15020):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25021,"POM_GW_RISO500;>"}, //"Rezystancja izolacji rezerwowa 500 VDC",Row.DATA:WHERE(ID =15021):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25023,"POM_MW_RISO1000"}, //"Rezystancja izolacji rezerwowa 1000 VDC",Row.DATA:WHERE(ID =15023):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25024,"POM_GW_RISO1000;>"}, //"Rezystancja izolacji rezerwowa 1000 VDC",Row.DATA:WHERE(ID =15024):GET( value,0,86400000,,,,,,UNIT(r) )
            { 25039,"POM_MW_IPESPAWARKI3"}, //"Prąd PE spawarki trójfazowe",Row.DATA:WHERE(ID =15039):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25040,"POM_GW_IPESPAWARKI3;<"}, //"Prąd PE spawarki trójfazowe",Row.DATA:WHERE(ID =15040):GET( value,0,86400000,,,,,,UNIT(I) )
            { 25042,"POM_MW_UR"}, //"Napięcie powrotne spawarki",Row.DATA:WHERE(ID =15042):GET( value,0,86400000,,,,,,UNIT(U) )
            { 25043,"POM_GW_UR;<"}, //"Napięcie powrotne spawarki",Row.DATA:WHERE(ID =15043):GET( value,0,86400000,,,,,,UNIT(U) )
            { 25045,"POM_MW_UP"}, //"Napięcie przewodu PE względem ziemi",Row.DATA:WHERE(ID =15045):GET( value,0,86400000,,,,,,UNIT(U) )
            { 25046,"POM_GW_UP;<"}, //"Napięcie przewodu PE względem ziemi",Row.DATA:WHERE(ID =15046):GET( value,0,86400000,,,,,,UNIT(U) )
        };
        #endregion

        #region definicja słownika pól, które mogą zwracać wynik Pass lub Fail
        /// <summary>
        /// Lista pól, które ma sens zamieniać na Pass lub Fail
        /// </summary>
        static List<string> polaPASS = new List<string> 
        {
            "POM_TF_TUZWP" ,
            "POM_MW_RLN" ,
            "POM_MW_RSL_INOM",
            "POM_TF_TFUP",
            "POM_TF_LNSWAP",
            "POM_TF_NOPEN"
        };
        #endregion

        #region otwieranie i zamykanie

        /// <summary>
        /// With createNew the file is rebuilt from the template and then opened; without it, a
        /// missing file returns false. The method returns true once the connection is open, and
        /// exceptions from file access or from opening the connection are not caught here.
        /// </summary>
        internal override bool Open(bool createNew)
        {
            // The old file is deleted so that FileMode.CreateNew below does not throw on an
            // existing file.
            if (createNew && File.Exists(_dpeFilePath))
            {
                File.Delete(_dpeFilePath);
            }
            else if (createNew && !Directory.Exists(Path.GetDirectoryName(_dpeFilePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_dpeFilePath));
            }
            else if (!createNew && !File.Exists(_dpeFilePath))
            {
                return false;
            }

            if (createNew)
            {
                // A null reader is treated as a failure, so the method returns false and creates
                // no file.
                BinaryReader dpe = Zasoby.extractBinaryFile("ReaderPlus.Image.dpe.mdb");

                if (dpe != null)
                {
                    // CreateNew throws if a file with this path already exists, which is why the
                    // delete above has to run first when overwriting.
                    FileStream fstream = new FileStream(_dpeFilePath, FileMode.CreateNew, FileAccess.Write);
                    int num;
                    byte[] buffer = new byte[1024];
                    // Copies in 1024-byte chunks until Read returns 0 and writes exactly num bytes
                    // each time, so a short final chunk is not padded.
                    while ((num = dpe.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        fstream.Write(buffer, 0, num);
                    }
                    fstream.Close();
                    fstream.Dispose();
                    fstream = null;
                    dpe.Close();
                    dpe = null;
                }
                else
                {
                    return false;
                }

                // Confirms that the copy produced a file before attributes are set and a
                // connection is attempted.
                if (!File.Exists(_dpeFilePath))
                {
                    return false;
                }

                ApplicationDataAndAccesInSystem.SetFileAttributes(_dpeFilePath);

            }

            // The Jet 4.0 provider reads the .mdb at the given path; the path is placed straight
            // into the connection string.
            _Connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _dpeFilePath);
            _Connection.Open();

            return true;
        }

        #endregion

        #region dodawanie wierszy do bazy

        /// <summary>
        /// Delegates to addDataRow, so failures are logged there and never reach the caller.
        /// </summary>
        internal override void AddRow(DataMeterVAL5Class.newRow wiersz)
        {
            addDataRow(wiersz);
        }

        /// <summary>
        /// Funkcja służąca do zapisu wyników do bazy danych
        /// </summary>
        /// <param name="wiersz">wiersz zawierający wyniki wyodrębnione z pliku VAL</param>
        private void addDataRow(DataMeterVAL5Class.newRow wiersz)
        {
            // Any exception raised during mapping or execution is logged and the whole row is
            // dropped without notice to the caller.
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                StringBuilder ss = new StringBuilder();
                StringBuilder ss2 = new StringBuilder();

                // OLE DB parameters are bound by position, so each column name and its parameter
                // are appended in the same step to keep both lists in one order.
                ss.Append("INSERT INTO `Wyniki`(`POM_NR_BADANIA`,`POM_Norma`,`POM_MIERNIK`");
                ss2.Append("VALUES (@POM_NR_BADANIA,@POM_Norma,@POM_MIERNIK");

                cmd.Parameters.Add("@POM_NR_BADANIA", OleDbType.LongVarWChar);
                // The test number is the bank followed by a two-digit cell; for example bank 3 and
                // cell 7 give "3/07".
                cmd.Parameters["@POM_NR_BADANIA"].Value = wiersz.bank.ToString() + "/" + wiersz.cell.ToString("00");
                cmd.Parameters.Add("@POM_Norma", OleDbType.LongVarWChar);
                cmd.Parameters["@POM_Norma"].Value = "N14";
                cmd.Parameters.Add("@POM_MIERNIK", OleDbType.LongVarWChar);
                // The meter column is always written as a database null.
                cmd.Parameters["@POM_MIERNIK"].Value = DBNull.Value;

                // Values whose ID is not a key of przekierowanie are skipped without error.
                // Acceptance (200xx) and periodic (250xx) IDs map to the same column names, so
                // either set fills the same columns.
                foreach (KeyValuePair<string, List<DataMeterVAL5Class.newValue>> grupy in wiersz.dane)
                {
                    for (int j = 0; j < grupy.Value.Count; j++)
                    {
                        if (przekierowanie.ContainsKey(grupy.Value[j].ID))
                        {
                            // "POM_GW_RSL;<" splits into column POM_GW_RSL and prefix "<"; an
                            // entry without ';' gives a one-element array and an empty prefix.
                            string[] wynikPrzekierowania = przekierowanie[grupy.Value[j].ID].Split(';');
                            if (wynikPrzekierowania.Length > 0)
                            {
                                string nazwaKolumny = wynikPrzekierowania[0];
                                string dodatkowyZnak = "";
                                if (wynikPrzekierowania.Length > 1)
                                    dodatkowyZnak = wynikPrzekierowania[1];

                                //dodawanie kolejnych kolumn do zapytania
                                ss.Append(",`" + nazwaKolumny + "`");
                                ss2.Append(",@" + nazwaKolumny);

                                //jeżeli to pole musi być znormalizowane do Pass i Fail to tak też się stanie.

                                if (polaPASS.Contains(nazwaKolumny))
                                {
                                    // Only string values are normalised, and the comparison
                                    // ignores case: "PASS" or "Yes" becomes "True", "fail" or "NO"
                                    // becomes "False", and any other text is left as it is.
                                    if (grupy.Value[j].value is string)
                                    {
                                        if (grupy.Value[j].value.ToString().ToLower() == "pass" ||
                                            grupy.Value[j].value.ToString().ToLower() == "yes")
                                        {
                                            grupy.Value[j].value = bool.TrueString;
                                        }
                                        if (grupy.Value[j].value.ToString().ToLower() == "fail" ||
                                            grupy.Value[j].value.ToString().ToLower() == "no")
                                        {
                                            grupy.Value[j].value = bool.FalseString;
                                        }
                                    }
                                }

                                //dodawanie parametru w zapytaniu
                                if (grupy.Value[j].value is string)
                                {
                                    // The limit prefix is stored as part of the text; for example
                                    // a limit of "2" under POM_GW_RSL is saved as "<2".
                                    string wartoscPola = dodatkowyZnak + grupy.Value[j].value?.ToString();
                                    // The parameter size is set to the length of the prefixed
                                    // text.
                                    cmd.Parameters.Add("@" + nazwaKolumny, OleDbType.LongVarWChar, wartoscPola.Length);
                                    cmd.Parameters["@" + nazwaKolumny].Value = wartoscPola;
                                }
                                else if (grupy.Value[j].value is DateTime)
                                {
                                    // Only ID 20032 spreads the timestamp over four columns: both
                                    // date columns in "dd.MM.yy" form and both time columns in
                                    // "HH:mm:ss" form, so 14:05:09 is stored as "14:05:09".
                                    if (grupy.Value[j].ID == 20032)
                                    {
                                        cmd.Parameters.Add("@" + nazwaKolumny, OleDbType.LongVarWChar);
                                        cmd.Parameters["@" + nazwaKolumny].Value = ((DateTime)grupy.Value[j].value).ToString("dd.MM.yy");

                                        ss.Append(",`POM_DataPomiaru2`");
                                        ss2.Append(",@POM_DataPomiaru2");

                                        cmd.Parameters.Add("@POM_DataPomiaru2", OleDbType.LongVarWChar);
                                        cmd.Parameters["@POM_DataPomiaru2"].Value = ((DateTime)grupy.Value[j].value).ToString("dd.MM.yy");

                                        ss.Append(",`POM_CzasPomiarow`");
                                        ss2.Append(",@POM_CzasPomiarow");

                                        cmd.Parameters.Add("@POM_CzasPomiarow", OleDbType.LongVarWChar);
                                        cmd.Parameters["@POM_CzasPomiarow"].Value = ((DateTime)grupy.Value[j].value).ToString("HH:mm:ss");

                                        ss.Append(",`POM_CzasPomiaru2`");
                                        ss2.Append(",@POM_CzasPomiaru2");

                                        cmd.Parameters.Add("@POM_CzasPomiaru2", OleDbType.LongVarWChar);
                                        cmd.Parameters["@POM_CzasPomiaru2"].Value = ((DateTime)grupy.Value[j].value).ToString("HH:mm:ss");
                                    }
                                    else
                                    {
                                        // Other DateTime values, such as ID 25051, are stored with
                                        // the default ToString() format of the current culture
                                        // instead of the fixed formats above.
                                        cmd.Parameters.Add("@" + nazwaKolumny, OleDbType.LongVarWChar);
                                        cmd.Parameters["@" + nazwaKolumny].Value = grupy.Value[j].value.ToString();
                                    }
                                }
                            }
                        }
                    }
                }

                //zakończenie dopisywania do zapytania
                ss.Append(")");
                ss2.Append(")");
                // The column list and the VALUES list are joined directly; their counts and order
                // match because each column was appended together with its parameter.
                cmd.CommandText = ss.ToString() + ss2.ToString();
                cmd.Connection = _Connection;
                // Executes on the shared connection, so Open must have succeeded before any row is
                // added.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
        }

        /// <summary>
        /// Funkcja umożliwiająca skopiowanie danych pliku DPE do pliku DPE
        /// </summary>
        /// <param name="destinationFile">plik, do którego będą skopiowane dane</param>
        internal void copyDataToFile(string destinationFile)
        {
            // The destination must already contain a `Wyniki` table; this method creates no schema
            // and only inserts rows.
            OleDbConnection destinationConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + destinationFile);
            try
            {
                destinationConnection.Open();
                // Reads every row of this file through the shared connection; GetData has already
                // removed the columns that are empty in every row.
                DataTable dt = GetData(null, null);
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = destinationConnection;
                    cmd.Parameters.Clear();
                    StringBuilder ss = new StringBuilder();
                    StringBuilder ss2 = new StringBuilder();

                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        // Null and empty cells are left out, so each row's INSERT lists only its
                        // filled columns; WYNk_1_ID is excluded so the destination supplies its
                        // own identifiers.
                        if (dt.Rows[r][c] != null &&
                            !string.IsNullOrEmpty(dt.Rows[r][c].ToString()) &&
                            dt.Columns[c].ColumnName != "WYNk_1_ID"
                            )
                        {
                            if (ss.Length > 0)
                                ss.Append(",");
                            ss.Append("`" + dt.Columns[c].ColumnName + "`");

                            if (ss2.Length > 0)
                                ss2.Append(",");
                            ss2.Append("@" + dt.Columns[c].ColumnName);

                            // Every copied value is sent as text, whatever the column type in the
                            // source table.
                            cmd.Parameters.Add("@" + dt.Columns[c].ColumnName, OleDbType.VarWChar);
                            cmd.Parameters["@" + dt.Columns[c].ColumnName].Value = dt.Rows[r][c].ToString();
                        }
                    }
                    // Issues one INSERT per source row; rows are not grouped in a transaction, so
                    // rows inserted before a failure remain in the destination.
                    cmd.CommandText = "INSERT INTO `Wyniki` (" + ss.ToString() + ") VALUES (" + ss2 + ");";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
                // The original exception is logged, and the caller receives an ArgumentException
                // carrying only the localized message.
                throw new ArgumentException(af.ReadString("frmReadFromMeter", "errorOnCopyRow", "errorOnCopyRow"));
            }
            // Reached only when no exception was thrown; it closes and disposes the destination
            // connection.
            if (destinationConnection != null && destinationConnection.State == ConnectionState.Open)
            {
                destinationConnection.Close();
                destinationConnection.Dispose();
                destinationConnection = null;
            }

        }
        #endregion
        /// <summary>
        /// Calling Close a second time only runs the garbage collection, because the field is
        /// already null; a later AddRow or GetData needs another Open.
        /// </summary>
        internal override void Close()
        {
            if (_Connection != null)
            {
                _Connection.Close();
                _Connection.Dispose();
                _Connection = null;
            }
            // Forces a full garbage collection after the connection has been released.
            GC.Collect();
        }

        /// <summary>
        /// Always reports an active transaction, while start, stop and rollback do nothing; each
        /// AddRow therefore takes effect as soon as it executes.
        /// </summary>
        internal override bool TransactionActive
        {
            get { return true; }
        }

        internal override void TransactionStart()
        {
        }
        internal override void TransactionStop()
        {
        }
        internal override void TransactionRolback()
        {
        }

        /// <summary>
        /// Wyciągnięcie z bazy danych informacji o bankach pomiarowych i odczytach z nich. Dana nie ma znaczenia dla plików DPE
        /// </summary>
        internal override DataTable GetData(DataMeterVAL5Class.TreeMeter meter, string[] functionList)
        {
            // On any error the logged exception is swallowed and the table is returned as it
            // stands, possibly empty.
            DataTable tb = new DataTable();

            try
            {
                //lista używanych przez Telbetor PAT kolumn
                if (kolumnyUzywanePrzezTelbetorPAT == null)
                {
                    // Holds the four fixed columns followed by each mapped column name with ';',
                    // '<' and '>' removed, so "POM_GW_RISO;>" is listed as POM_GW_RISO.
                    kolumnyUzywanePrzezTelbetorPAT = new List<string>();
                    kolumnyUzywanePrzezTelbetorPAT.Add("WYNk_1_ID");
                    kolumnyUzywanePrzezTelbetorPAT.Add("POM_NR_BADANIA");
                    kolumnyUzywanePrzezTelbetorPAT.Add("POM_Norma");
                    kolumnyUzywanePrzezTelbetorPAT.Add("POM_MIERNIK");

                    foreach (KeyValuePair<int, string> item in przekierowanie)
                    {
                        if (!kolumnyUzywanePrzezTelbetorPAT.Contains(item.Value))
                            kolumnyUzywanePrzezTelbetorPAT.Add(item.Value.Replace(";", "").Replace("<", "").Replace(">", ""));
                    }
                }

                StringBuilder selectString = new StringBuilder(); //przygotuj zapytanie wybierające tylko dozwolone kolumny
                for (int i = 0; i < kolumnyUzywanePrzezTelbetorPAT.Count; i++)
                {
                    if (selectString.Length > 0)
                        selectString.Append(",");
                    selectString.Append("`Wyniki`.[" + kolumnyUzywanePrzezTelbetorPAT[i] + "]");
                }

                OleDbCommand cmd = new OleDbCommand();
                // Loads every column of `Wyniki`, sorted by the identifier column.
                cmd.CommandText = "SELECT * FROM `Wyniki` ORDER BY (`WYNk_1_ID`)";
                cmd.Connection = _Connection;
                OleDbDataAdapter olecom = new OleDbDataAdapter(cmd);
                olecom.Fill(tb);
                olecom.Dispose();
                cmd.Dispose();

                // Iterates from the last column down so that RemoveAt does not shift the indices
                // of columns not yet checked. A column with at least one non-null cell is kept,
                // and with zero rows every column is removed.
                for (int c = tb.Columns.Count - 1; c > -1; c--)
                {
                    bool nie_puste = false; //założenie, że kolumna tylko z pustymi danymi
                    for (int r = 0; r < tb.Rows.Count; r++)//przeszukanie wszystkich wierszy
                    {
                        if (!(tb.Rows[r][c] is DBNull))
                        {
                            nie_puste = true;
                            break;
                        }
                    }

                    if (!nie_puste)//w kolumnie same puste wiersze
                        tb.Columns.RemoveAt(c);
                }
            }
            catch (Exception ex)
            {
                //wypisac blad..
                Logger.WriteError(ex);
            }
            return tb;
        }

        /// <summary>
        /// Always returns the single norm "N14", whatever the identifier and node are, matching the
        /// norm written by addDataRow.
        /// </summary>
        internal override string[] getFunctionList(long MIEk_1_ID, DataMeterVAL5Class.TreeMeter node)
        {
            return new string[] { "N14" };
        }

        internal override string getColumnHeaderText(string column)
        {
            // Looks up the localized header by column symbol and falls back to the column name
            // itself. Newlines become spaces and /w/ and /m/ become subscript tags, so "U/w/p/m/"
            // becomes "U<sub>p</sub>".
            return af.ReadStringFromValue("DPETableColumnName", column, "symbol", column).Replace("\n", " ").Replace("/w/", "<sub>").Replace("/m/", "</sub>");
        }

        /// <summary>
        /// This format has no oscillogram data, so the method always returns null.
        /// </summary>
        internal override List<double[]> getOscylogramData(string tabelName, long METk_1_ID, List<string> columns) { return null; }

        /// <summary>
        /// Always returns null and sets the out time text to null.
        /// </summary>
        internal override List<double[]> getHarmonicData(string tabelName, long METk_1_ID, string dataTimeColumn, List<string[]> columns, out string stringTime)
        {
            stringTime = null;
            return null;
        }

        /// <summary>
        /// Both overloads return null, because this format has no logger header group.
        /// </summary>
        internal override List<DataMeterVAL5Class.newValue> getHeaderGroupForLogger(long METk_1_ID) { return null; }
        internal override List<DataMeterVAL5Class.newValue> getHeaderGroupForLogger(string METk_1_ID) { return null; }
        /// <summary>
        /// Only clears the tree; no meter or bank nodes are added for this format.
        /// </summary>
        internal override void GetTree(KryptonTreeView tree)
        {
            tree.Nodes.Clear();
        }
    }
}
