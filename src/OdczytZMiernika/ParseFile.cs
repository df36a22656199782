/*
 * Converts a meter data file into a VAL6 file and reports the result through events. The
 * constructor picks a language resource; StartParse hands the path to ReadFromFile, whose
 * structure event drives the conversion and whose error event is mapped onto ErrorEnum. On success
 * Val6FilePath receives the written file's path, and any exception during conversion raises
 * ParseError with Default. Both events are raised without a null check, so handlers must be
 * attached before StartParse.
 */
using System;
using Reader5.DostawcaDanych;
using DaslFetcher.Meters;
using DaslFetcher.Structures;

namespace Reader5.OdczytZMiernika
{
    public class ParseFile
    {
        public delegate void FileVal6(string path);
        public delegate void Error(ErrorEnum error);

        public event FileVal6 Val6FilePath;
        public event Error ParseError;

        string _filePath;
        ReadFromFile readfile;
        Lang _lang;
        string _outputPath;

        public enum ErrorEnum
        {
            Default = 0,
            Unknown_Format = 1,
            FileNotFount = 2,
            TransferError = 3
        }

        /// <summary>
        /// Chooses the embedded resource whose name ends, ignoring case, with "lang_" plus the
        /// language code and ".xml", falling back to the English resource when none matches.
        /// outputPaht is later joined to a file name by plain concatenation, so it needs a trailing
        /// separator.
        /// </summary>
        public ParseFile(string path, string language, string outputPaht)
        {
            this._filePath = path;
            this._outputPath = outputPaht;

            string[] langNames = Zasoby.LoadElementList("Reader5.Lang.lang");
            for (int i = 0; i < langNames.Length;i++ )
                if (langNames[i].ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(langNames[i]));
                    break;
                }

            if (_lang == null)
                _lang = new Lang(Zasoby.loadXML("Reader5.Lang.lang_en.xml"));
        }

        public void StartParse()
        {
            readfile = new ReadFromFile();
            readfile.StructureFromFile += new ReadFromFile.StructureFrom(readfile_StructureFromFile);
            readfile.ErrorEnum += new ReadFromFile.Error(readfile_ErrorEnum);

            readfile.Read(_filePath);
        }

        void readfile_ErrorEnum(OperationErrorEventArgs.OperationErrorType error)
        {
            // Only three error types are passed on, with UnknownError reported as Unknown_Format;
            // any other type leaves ParseError unraised.
            switch (error)
            {
                case OperationErrorEventArgs.OperationErrorType.FileNotFount: ParseError(ErrorEnum.FileNotFount); break;
                case OperationErrorEventArgs.OperationErrorType.TransferError: ParseError(ErrorEnum.TransferError); break;
                case OperationErrorEventArgs.OperationErrorType.UnknownError: ParseError(ErrorEnum.Unknown_Format); break;
                default: break;
            }
        }

        void readfile_StructureFromFile(StructureReadEventArgs structure)
        {
            try
            {
                // Opens tmpMeterData.val6 inside the output folder; every conversion writes to
                // that same file name.
                DataMeterVAL6Class vl6 = new DataMeterVAL6Class(_outputPath + "tmpMeterData.val6", _lang);
                vl6.Open(true);
                // For these five models a PAT_PLUS table is created and filled from the structure
                // before any results are trimmed below.
                if (readfile.Meter.Model == Meter.MeterModel.MRU_200 || readfile.Meter.Model == Meter.MeterModel.EurotestComfort500A ||
                     readfile.Meter.Model == Meter.MeterModel.CMC_100A || readfile.Meter.Model == Meter.MeterModel.MRU_120 ||
                     readfile.Meter.Model == Meter.MeterModel.CMC_356)
                {
                    vl6.GenerateTablepatPlus("PAT_PLUS", readfile.Meter);
                    vl6.AddToSimplePatTAble(readfile.Meter, (BanksAndCellsStructure)structure.Structure);
                }

                DataMeterVAL5Class.AdresDocelowy test;

                #region Bug fix - remove unused cell - Reader 4 and fetcher back compatibility
                // The index stays 0, so each RemoveRange drops the leading entries of a cell's
                // results.
                int indexCellForRemove = 0;

                // For MRU_200 and MRU_120 the first 14 results of every non-empty cell are
                // removed, so a cell with 20 results keeps the last 6; a cell with 1 to 13 results
                // makes RemoveRange throw, which ends in ParseError with Default.
                if (readfile.Meter.Model == Meter.MeterModel.MRU_200 || readfile.Meter.Model == Meter.MeterModel.MRU_120)
                {
                    BanksAndCellsStructure bancsAndCells = (BanksAndCellsStructure)structure.Structure;
                    for (int j = 0; j < bancsAndCells.Structure.Count; j++)
                    {
                        if (bancsAndCells.Structure[j].Count != 0)
                        {
                            for (int i = 0; i < bancsAndCells.Structure[j].Count; i++)
                            {
                                if (bancsAndCells.Structure[j][i].Results.Count != 0)
                                    bancsAndCells.Structure[j][i].Results.RemoveRange(indexCellForRemove, 14);
                            }
                        }
                    }
                }
                else if (readfile.Meter.Model == Meter.MeterModel.EurotestComfort500A || readfile.Meter.Model == Meter.MeterModel.CMC_100A || readfile.Meter.Model == Meter.MeterModel.CMC_356)
                {
                    // The other three models drop the first 9 results of each non-empty cell, so a
                    // cell with 12 results keeps 3.
                    BanksAndCellsStructure bancsAndCells = (BanksAndCellsStructure)structure.Structure;
                    for (int j = 0; j < bancsAndCells.Structure.Count; j++)
                    {
                        if (bancsAndCells.Structure[j].Count != 0)
                        {
                            for (int i = 0; i < bancsAndCells.Structure[j].Count; i++)
                            {
                                if (bancsAndCells.Structure[j][i].Results.Count != 0)
                                    bancsAndCells.Structure[j][i].Results.RemoveRange(indexCellForRemove, 9);
                            }
                        }
                    }
                }
                #endregion


                // StartAddMeterTest1 and AddRow see the trimmed results, and the VAL6 path is
                // reported only after the row has been added.
                test = vl6.StartAddMeterTest1(readfile.Meter, structure.Structure);
                vl6.AddRow(structure.Structure, test, readfile.Meter, null);
                this.Val6FilePath(vl6.filePath);
            }
            catch (Exception)
            {
                ParseError(ErrorEnum.Default);
            }
        }
    }
}
