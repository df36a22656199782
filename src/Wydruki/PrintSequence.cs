/*
 * Builds the column id lists and header cell layouts used to print measurement results, chosen by
 * meter model and measurement function. SortFunctionColumn picks a comma-separated id list: fixed
 * lists for several MIC200 functions, the owner's data-file lookup otherwise, and for MIC2020 the
 * looked-up list with logger ids removed. GeneratePrintString reshapes a semicolon-separated cell
 * list for MIC200 by inserting blank cells, appending asterisks to chosen cells and adding a
 * translated legend, with GenerateRCD filtering cells for the RCD layout.
 * GeneratePrintstringAUTOISO swaps in fixed id arrays per wiring variant. Nothing is kept beyond
 * the constructor's references.
 */
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Meters;
using Reader5.DostawcaDanych;
using Reader5.Wydruki;
using System.Collections.Generic;
using System.Linq;

namespace Reader5.Wydruki
{
    internal class PrintSequence
    {
        /// <summary>
        /// Supplies the translated legend and the RCD section headings, all read from the
        /// "printFunctionTranslate" section.
        /// </summary>
        Lang _lang;
        KryptonManager _kryptonManager;
        /// <summary>
        /// Its plikDanych.getFunctionColumn is the fallback source of column ids whenever no fixed
        /// list applies.
        /// </summary>
        ReaderForm _owner;

        public PrintSequence(KryptonManager kryptonManager, Lang lang, ReaderForm owner) 
        {
            _kryptonManager = kryptonManager;
            _lang = lang;
            _owner = owner;
        }

        /// <summary>
        /// Returns the id list for one function of one meter object; the result depends on
        /// obiekt.model first and on FunctionName second.
        /// </summary>
        public string SortFunctionColumn(DataMeterVAL5Class.TreeMeter obiekt, string FunctionName)
        {
            var FunctionColumn = "";
                switch (obiekt.model)
                {
                    case Meter.MeterModel.MIE_MIC200:
                        // Only the MIC200 function names listed here get a fixed list; any other
                        // name falls through to the data-file lookup for obiekt.ID.
                        switch (FunctionName)
                        {
                            case "ZLL":
                                // Fixed lists are comma-separated ids, each followed by a comma.
                                // The ZLL, ZLN and ZLPE lists hold 13 ids in the same order, and
                                // ZLPERCD adds a NOISE id for 14.
                                FunctionColumn = "MIE_ZLL_LIMIT,MIE_ZLL_VERDICT,MIE_Fuse_Type,MIE_ZLL_ZLL,MIE_ZLL_IK,MIE_Z_IA,MIE_ZLL_R,MIE_ZLL_UN,MIE_Z_IN,MIE_ZLL_XL,MIE_ZLL_ULL,MIE_Z_TA,MIE_ZLL_TIME,";
                                break;
                            case "ZLN":
                                FunctionColumn = "MIE_ZLN_LIMIT,MIE_ZLN_VERDICT,MIE_Fuse_Type,MIE_ZLN_ZLN,MIE_ZLN_IK,MIE_Z_IA,MIE_ZLN_R,MIE_ZLN_UN,MIE_Z_IN,MIE_ZLN_XL,MIE_ZLN_ULN,MIE_Z_TA,MIE_ZLN_TIME,";
                                break;
                            case "ZLPE":
                                FunctionColumn = "MIE_ZLPE_LIMIT,MIE_ZLPE_VERDICT,MIE_Fuse_Type,MIE_ZLPE_ZLPE,MIE_ZLPE_IK,MIE_Z_IA,MIE_ZLPE_R,MIE_ZLPE_UN,MIE_Z_IN,MIE_ZLPE_XL,MIE_ZLPE_ULPE,MIE_Z_TA,MIE_ZLPE_TIME,";
                                break;
                            case "ZLPERCD":
                                FunctionColumn = "MIE_ZLPERCD_LIMIT,MIE_ZLPERCD_VERDICT,MIE_Fuse_Type,MIE_ZLPERCD_ZLPE,MIE_ZLPERCD_IK,MIE_Z_IA,MIE_ZLPERCD_R,MIE_ZLPERCD_UN,MIE_Z_IN,MIE_ZLPERCD_XL,MIE_ZLPERCD_ULPE,MIE_Z_TA,MIE_ZLPERCD_NOISE,MIE_ZLPERCD_TIME,";
                                break;
                            case "RCONT":
                                FunctionColumn = "MIE_RCONT_LIMIT,MIE_RCONT_VERDICT,MIE_RCONT_R,MIE_RCONT_RA,MIE_RCONT_NOISE,MIE_RCONT_RF,MIE_RCONT_RR,MIE_RCONT_TIME,";
                                break;
                            case "RE":
                                FunctionColumn = "MIE_RE_LIMIT,MIE_RE_VERDICT,MIE_RE_MODE,MIE_RE_RE,MIE_RE_RA,MIE_RE_FP,MIE_RE_RH,MIE_RE_DELTA,MIE_RE_FN,MIE_RE_RS,MIE_RE_UP,MIE_RE_LIMITI,MIE_RE_UN,MIE_RE_IL,MIE_RE_NOISE,MIE_RE_TIME,";
                                break;
                            case "LUX":
                                FunctionColumn = "MIE_LUX_LIMIT,MIE_LUX_VERDICT,MIE_LUX_LX,MIE_LUX_LA,MIE_LUX_TIME,";
                                break;
                            case "RESISTIVITY":
                                // Mostly RE ids: MODE and IL are dropped, RO takes the place of
                                // RE_RE and DISTANCE is added, giving 15 ids against the 16 of RE.
                                FunctionColumn = "MIE_RE_LIMIT,MIE_RE_VERDICT,MIE_RESISTIVITY_RO,MIE_RE_RA,MIE_RE_FP,MIE_RE_RH,MIE_RE_DELTA,MIE_RE_FN,MIE_RE_RS,MIE_RE_UP,MIE_RE_LIMITI,MIE_RESISTIVITY_DISTANCE,MIE_RE_UN,MIE_RE_NOISE,MIE_RE_TIME,";
                                break;
                            case "RE_CLAMPSx2":
                                FunctionColumn = "MIE_RE_LIMIT,MIE_RE_VERDICT,MIE_RE_RE,MIE_RE_RA,MIE_RE_IL,MIE_RE_LIMITI,MIE_RE_NOISE,MIE_RE_TIME,";
                                break;
                            case "RISO":
                                FunctionColumn = "MIE_RISO_LIMIT,MIE_RISO_VERDICT,MIE_RISO_RISO,MIE_RISO_RA,MIE_RISO_LIMITI,MIE_RISO_UISO,MIE_RISO_UN,MIE_RISO_NOISE,MIE_RISO_TIME,";
                                break;
                            default:
                                FunctionColumn = _owner.plikDanych.getFunctionColumn(obiekt.ID, FunctionName);
                                break;
                        }
                        break;
                    case Meter.MeterModel.MIE_MIC2020:
                        // Each pattern includes its trailing comma, so only a whole "id," entry is
                        // cut and the separators stay aligned, e.g. "A,MIE_LOGGER_CURRENT,B,"
                        // becomes "A,B,". "MIE_LOGGER_CURRENT," does not occur inside
                        // "MIE_LOGGER_T_S_CURRENT,", which is why every T_S id has its own
                        // Replace.
                        FunctionColumn = _owner.plikDanych.getFunctionColumn(obiekt.ID, FunctionName)
                            .Replace("MIE_LOGGER_TIME_SAMPLING,", "")
                            .Replace("MIE_LOGGER_CURRENT_BEFORE_DIS,", "")
                            .Replace("MIE_LOGGER_VOLTAGE_BEFORE_DIS,", "")
                            .Replace("MIE_LOGGER_TIME_BEFORE_DIS,", "")
                            .Replace("MIE_LOGGER_TIME_AFTER_DIS,", "")
                            .Replace("MIE_LOGGER_CURRENT_AFTER_DIS,", "")
                            .Replace("MIE_LOGGER_VOLTAGE_AFTER_DIS,", "")
                            .Replace("MIE_LOGGER_CURRENT,", "")
                            .Replace("MIE_MIC15k1_LOGGER,", "")
                            .Replace("MIE_LOGGER_VOLTAGE,", "")
                            .Replace("MIE_LOGGER_T_S_TIME_SAMPLING,", "")
                            .Replace("MIE_LOGGER_T_S_CURRENT_BEFORE_DIS,", "")
                            .Replace("MIE_LOGGER_T_S_VOLTAGE_BEFORE_DIS,", "")
                            .Replace("MIE_LOGGER_T_S_TIME_BEFORE_DIS,", "")
                            .Replace("MIE_LOGGER_T_S_TIME_AFTER_DIS,", "")
                            .Replace("MIE_LOGGER_T_S_CURRENT_AFTER_DIS,", "")
                            .Replace("MIE_LOGGER_T_S_VOLTAGE_AFTER_DIS,", "")
                            .Replace("MIE_LOGGER_T_S_CURRENT,", "")
                            .Replace("MIE_MIC15k1_LOGGER_T_S,", "")
                            .Replace("MIE_LOGGER_T_S_VOLTAGE,", "")
                            ;
                        break;
                    default:
                        // Every model other than MIC200 and MIC2020 uses the data-file list
                        // unchanged.
                        FunctionColumn = _owner.plikDanych.getFunctionColumn(obiekt.ID, FunctionName);
                        break;
                }
            return FunctionColumn;
        }
        /// <summary>
        /// Takes cells separated by ';' and returns them rejoined with ';' after each cell. Only
        /// MIC200 objects with one of the listed function names are reshaped; anything else returns
        /// the input string unchanged.
        /// </summary>
        public string GeneratePrintString(string FunctionColumn, string FunctionName, DataMeterVAL5Class.TreeMeter obiekt)
        {
            // Split keeps empty entries, so an input ending in ';' yields a final empty cell that
            // counts toward every index used below.
            var column = new List<string>(FunctionColumn.Split(';'));
            if (obiekt.model == Meter.MeterModel.MIE_MIC200)
            {

                switch (FunctionName)
                {
                    case "ZLPE":
                    case "ZLL":
                    case "ZLN":
                        // Reset to null so the loop below rebuilds the string from nothing; in C#,
                        // null concatenated with a string gives that string, so the result starts
                        // with the first cell.
                        FunctionColumn = null;
                        // Insert at 12 needs at least 12 cells, or List throws
                        // ArgumentOutOfRangeException. The starred indexes are all below 12, so
                        // the inserted blank does not move them.
                        column.Insert(12, "");
                        column.Add(_lang.ReadString("printFunctionTranslate", "legend"));
                        column[0] += "*";
                        column[2] += "*";
                        column[5] += "*";
                        column[7] += "*";
                        column[8] += "*";
                        column[11] += "*";
                        for (var i = 0; i < column.Count; i++)
                        {
                            FunctionColumn += column[i] + ";";
                        }
                        break;
                    case "ZLPERCD":
                        FunctionColumn = null;
                        // Three blanks at 13 push the cell that was at 13 to 16; the starred cells
                        // all sit below 13 and keep their positions.
                        column.Insert(13, "");
                        column.Insert(13, "");
                        column.Insert(13, "");
                        column.Add(_lang.ReadString("printFunctionTranslate", "legend"));
                        column[0] += "*";
                        column[2] += "*";
                        column[5] += "*";
                        column[7] += "*";
                        column[8] += "*";
                        column[11] += "*";
                        for (var i = 0; i < column.Count; i++)
                        {
                            FunctionColumn += column[i] + ";";
                        }
                        break;

                    case "RCONT":
                        FunctionColumn = null;
                        // Each Insert uses the indexes left by the one before. Trace: [a0,a1,a2,…]
                        // becomes [a0,a1,"",a2,…], so the two blanks inserted at 8 land before
                        // original a7, and the star at 4 marks original a3.
                        column.Insert(2, "");
                        column.Insert(8, "");
                        column.Insert(8, "");
                        column[0] += "*";
                        column[4] += "*";
                        column.Add(_lang.ReadString("printFunctionTranslate", "legend"));
                        for (var i = 0; i < column.Count; i++)
                        {
                            FunctionColumn += column[i] + ";";
                        }
                        break;
                    case "RE":
                        FunctionColumn = null;
                        // The blank at 15 comes after every starred index, so the stars mark the
                        // original cells 0, 2, 4, 5 and 10.
                        column.Insert(15, "");
                        column.Add(_lang.ReadString("printFunctionTranslate", "legend"));
                        column[0] += "*";
                        column[2] += "*";
                        column[4] += "*";
                        column[5] += "*";
                        column[10] += "*";
                        for (var i = 0; i < column.Count; i++)
                        {
                            FunctionColumn += column[i] + ";";
                        }
                        break;
                    case "RE_CLAMPSx2":
                        FunctionColumn = null;
                        // Same insert and star steps as RCONT: blanks before original a2 and a7,
                        // stars on original a0 and a3.
                        column.Insert(2, "");
                        column.Insert(8, "");
                        column.Insert(8, "");
                        column.Add(_lang.ReadString("printFunctionTranslate", "legend"));
                        column[0] += "*";
                        column[4] += "*";
                        for (var i = 0; i < column.Count; i++)
                        {
                            FunctionColumn += column[i] + ";";
                        }
                        break;
                    case "LUX":
                        FunctionColumn = null;
                        // After the blank at 2, the two blanks at 5 go before original a4, and the
                        // star at 4 marks original a3.
                        column.Insert(2, "");
                        column.Insert(5, "");
                        column.Insert(5, "");
                        column.Add(_lang.ReadString("printFunctionTranslate", "legend"));
                        column[0] += "*";
                        column[4] += "*";
                        for (var i = 0; i < column.Count; i++)
                        {
                            FunctionColumn += column[i] + ";";
                        }
                        break;
                    case "RESISTIVITY":
                        FunctionColumn = null;
                        // The second blank at 15 lands before original a14; the stars at 4, 5, 10
                        // and 12 mark original a3, a4, a9 and a11.
                        column.Insert(2, "");
                        column.Insert(15, "");
                        column.Add(_lang.ReadString("printFunctionTranslate", "legend"));
                        column[0] += "*";
                        column[4] += "*";
                        column[5] += "*";
                        column[10] += "*";
                        column[12] += "*";
                        for (var i = 0; i < column.Count; i++)
                        {
                            FunctionColumn += column[i] + ";";
                        }
                        break;
                    case "RISO":
                        FunctionColumn = null;
                        // The blank at 9 lands before original a8; the stars at 4 and 7 mark
                        // original a3 and a6.
                        column.Insert(2, "");
                        column.Insert(9, "");
                        column.Add(_lang.ReadString("printFunctionTranslate", "legend"));
                        column[0] += "*";
                        column[4] += "*";
                        column[7] += "*";
                        for (var i = 0; i < column.Count; i++)
                        {
                            FunctionColumn += column[i] + ";";
                        }
                        break;
                    case "AUTOISO":
                    case "RISO_UNISCHOKO":
                        FunctionColumn = null;
                        // Stars every third cell from index 4 while the cell before it lies below
                        // Count-2. With 10 cells: i2=3 stars 4, i2=6 stars 7, and i2=9 stops the
                        // loop.
                        var i2 = 3;
                        while (i2 < column.Count - 2)
                        {
                            column[i2 + 1] += "*";
                            i2 += 3;
                        }
                        column[0] += "*";
                        column[2] += "*";
                        // The blank is inserted after the starring, so it goes just before the
                        // last two original cells and shifts no starred cell.
                        column.Insert(column.Count - 2, "");
                        column.Add(_lang.ReadString("printFunctionTranslate", "legend"));
                        for(var i = 0; i < column.Count; i++)
                        {
                            FunctionColumn += column[i] + ";";
                        }
                        break;
                    case "RCD":
                        FunctionColumn = null;
                        // Builds a fresh list from filtered cells instead of editing column; the
                        // first cell is always carried over first.
                        var RCD = new List<string>();
                        RCD.Add(column[0]);
                        // Appends every cell containing "[" in order, so column[0] appears a
                        // second time if it also contains "[".
                        RCD = GenerateRCD(column, RCD, "[");
                        // Indexes 1, 2 and 3 count positions in RCD at each moment, so each star
                        // needs enough cells collected by then, or List throws
                        // ArgumentOutOfRangeException.
                        RCD[1] += "*";
                        RCD = GenerateRCD(column, RCD, "I<sub>Δn</sub>");
                        //"Usuwamy wszystko po "tA" lub "IA""
                        for (int i = 0; i < RCD.Count; i++)
                        {
                            if (RCD[i].Contains("t<sub>A</sub>") || RCD[i].Contains("I<sub>A</sub>"))
                            {
                                RCD.RemoveRange(i, RCD.Count - 1 - i);
                                break;
                            }
                        }
                        RCD[2] += "*";
                        RCD = GenerateRCD(column, RCD, "U<sub>L</sub>");
                        RCD[3] += "*";
                        RCD = GenerateRCD(column, RCD, "U<sub>B</sub>");
                        RCD = GenerateRCD(column, RCD, "R<sub>E</sub>");
                        // A heading followed by two blanks fills a whole group of three cells, so
                        // the tA cells start in a fresh group.
                        RCD.Add(_lang.ReadString("printFunctionTranslate", "RCD_TA"));
                        RCD.Add("");
                        RCD.Add("");
                        RCD = GenerateRCD(column, RCD, "t<sub>A</sub>");
                        // Pads the count up to a multiple of three: 10 cells give remainder 1 and
                        // get two blanks, 11 cells give remainder 2 and get one, and 12 cells get
                        // none.
                        var lastRow = RCD.Count % 3;
                        switch (lastRow)
                        {
                            case 1:
                                RCD.Add("");
                                RCD.Add("");
                                break;
                            case 2:
                                RCD.Add("");
                                break;
                        }
                        // Same heading-and-padding pattern as the tA block, applied to the
                        // I<sub>A</sub> cells.
                        RCD.Add(_lang.ReadString("printFunctionTranslate", "RCD_IA"));
                        RCD.Add("");
                        RCD.Add("");
                        RCD = GenerateRCD(column, RCD, "I<sub>A</sub>");
                        lastRow = RCD.Count % 3;
                        switch (lastRow)
                        {
                            case 1:
                                RCD.Add("");
                                RCD.Add("");
                                break;
                            case 2:
                                RCD.Add("");
                                break;
                        }
                        RCD.Add("");
                        // Puts the second-to-last input cell between two blanks, filling one group
                        // of three before the legend is appended.
                        RCD.Add(column[column.Count - 2]);
                        RCD.Add("");
                        RCD.Add(_lang.ReadString("printFunctionTranslate", "legend"));
                        for (var i = 0; i < RCD.Count; i++)
                        {
                            FunctionColumn += RCD[i] + ";";
                        }
                        break;
                    default:
                        break;
                }
            }
            return FunctionColumn;
        }
        /// <summary>
        /// Returns a replacement id array for MIC200 AUTOISO and RISO_UNISCHOKO, chosen by the
        /// exact wiring text in AutoISOwire. Any other model, function or wiring text returns
        /// column as it was passed.
        /// </summary>
        public string[] GeneratePrintstringAUTOISO(string[] column, string FunctionName, DataMeterVAL5Class.TreeMeter obiekt, string AutoISOwire)
        {
            if (obiekt.model == Meter.MeterModel.MIE_MIC200)
            {
                switch (FunctionName)
                {
                    case "AUTOISO":
                        switch (AutoISOwire)
                        {
                            case "3-wire AUTO-ISO®":
                                // TrimEnd(',') removes the trailing comma so Split gives no empty
                                // last entry. Three header ids, three 6-id pair groups and a time
                                // id make 22 entries.
                                column = "MIE_RISO_LIMIT,MIE_RISO_VERDICT,MIE_RISO_CABLE,MIE_AUTOISO_RL1N_RISO,MIE_AUTOISO_RL1N_RA,MIE_AUTOISO_RL1N_LIMITI,MIE_AUTOISO_RL1N_UISO,MIE_AUTOISO_RL1N_UN,MIE_AUTOISO_RL1N_NOISE,MIE_AUTOISO_RL1PE_RISO,MIE_AUTOISO_RL1PE_RA,MIE_AUTOISO_RL1PE_LIMITI,MIE_AUTOISO_RL1PE_UISO,MIE_AUTOISO_RL1PE_UN,MIE_AUTOISO_RL1PE_NOISE,MIE_AUTOISO_RNPE_RISO,MIE_AUTOISO_RNPE_RA,MIE_AUTOISO_RNPE_LIMITI,MIE_AUTOISO_RNPE_UISO,MIE_AUTOISO_RNPE_UN,MIE_AUTOISO_RNPE_NOISE,MIE_RISO_TIME,"
                                    .Trim().TrimEnd(',').Split(',');
                                break;
                            case "4-wire AUTO-ISO®":
                                // Three header ids, six 6-id pair groups (L1L2, L1L3, L2L3, L1N,
                                // L2N, L3N) and a time id make 40 entries.
                                column = "MIE_RISO_LIMIT,MIE_RISO_VERDICT,MIE_RISO_CABLE,MIE_AUTOISO_RL1L2_RISO,MIE_AUTOISO_RL1L2_RA,MIE_AUTOISO_RL1L2_LIMITI,MIE_AUTOISO_RL1L2_UISO,MIE_AUTOISO_RL1L2_UN,MIE_AUTOISO_RL1L2_NOISE,MIE_AUTOISO_RL1L3_RISO,MIE_AUTOISO_RL1L3_RA,MIE_AUTOISO_RL1L3_LIMITI,MIE_AUTOISO_RL1L3_UISO,MIE_AUTOISO_RL1L3_UN,MIE_AUTOISO_RL1L3_NOISE,MIE_AUTOISO_RL2L3_RISO,MIE_AUTOISO_RL2L3_RA,MIE_AUTOISO_RL2L3_LIMITI,MIE_AUTOISO_RL2L3_UISO,MIE_AUTOISO_RL2L3_UN,MIE_AUTOISO_RL2L3_NOISE,MIE_AUTOISO_RL1N_RISO,MIE_AUTOISO_RL1N_RA,MIE_AUTOISO_RL1N_LIMITI,MIE_AUTOISO_RL1N_UISO,MIE_AUTOISO_RL1N_UN,MIE_AUTOISO_RL1N_NOISE,MIE_AUTOISO_RL2N_RISO,MIE_AUTOISO_RL2N_RA,MIE_AUTOISO_RL2N_LIMITI,MIE_AUTOISO_RL2N_UISO,MIE_AUTOISO_RL2N_UN,MIE_AUTOISO_RL2N_NOISE,MIE_AUTOISO_RL3N_RISO,MIE_AUTOISO_RL3N_RA,MIE_AUTOISO_RL3N_LIMITI,MIE_AUTOISO_RL3N_UISO,MIE_AUTOISO_RL3N_UN,MIE_AUTOISO_RL3N_NOISE,MIE_RISO_TIME,"
                                    .Trim().TrimEnd(',').Split(',');
                                break;
                            case "5-wire AUTO-ISO®":
                                // The six pairs of the 4-wire list, plus L1PE, L2PE, L3PE and NPE,
                                // give ten 6-id groups; with the three header ids and the time id
                                // that makes 64 entries.
                                column = "MIE_RISO_LIMIT,MIE_RISO_VERDICT,MIE_RISO_CABLE,MIE_AUTOISO_RL1L2_RISO,MIE_AUTOISO_RL1L2_RA,MIE_AUTOISO_RL1L2_LIMITI,MIE_AUTOISO_RL1L2_UISO,MIE_AUTOISO_RL1L2_UN,MIE_AUTOISO_RL1L2_NOISE,MIE_AUTOISO_RL1L3_RISO,MIE_AUTOISO_RL1L3_RA,MIE_AUTOISO_RL1L3_LIMITI,MIE_AUTOISO_RL1L3_UISO,MIE_AUTOISO_RL1L3_UN,MIE_AUTOISO_RL1L3_NOISE,MIE_AUTOISO_RL2L3_RISO,MIE_AUTOISO_RL2L3_RA,MIE_AUTOISO_RL2L3_LIMITI,MIE_AUTOISO_RL2L3_UISO,MIE_AUTOISO_RL2L3_UN,MIE_AUTOISO_RL2L3_NOISE,MIE_AUTOISO_RL1N_RISO,MIE_AUTOISO_RL1N_RA,MIE_AUTOISO_RL1N_LIMITI,MIE_AUTOISO_RL1N_UISO,MIE_AUTOISO_RL1N_UN,MIE_AUTOISO_RL1N_NOISE,MIE_AUTOISO_RL2N_RISO,MIE_AUTOISO_RL2N_RA,MIE_AUTOISO_RL2N_LIMITI,MIE_AUTOISO_RL2N_UISO,MIE_AUTOISO_RL2N_UN,MIE_AUTOISO_RL2N_NOISE,MIE_AUTOISO_RL3N_RISO,MIE_AUTOISO_RL3N_RA,MIE_AUTOISO_RL3N_LIMITI,MIE_AUTOISO_RL3N_UISO,MIE_AUTOISO_RL3N_UN,MIE_AUTOISO_RL3N_NOISE,MIE_AUTOISO_RL1PE_RISO,MIE_AUTOISO_RL1PE_RA,MIE_AUTOISO_RL1PE_LIMITI,MIE_AUTOISO_RL1PE_UISO,MIE_AUTOISO_RL1PE_UN,MIE_AUTOISO_RL1PE_NOISE,MIE_AUTOISO_RL2PE_RISO,MIE_AUTOISO_RL2PE_RA,MIE_AUTOISO_RL2PE_LIMITI,MIE_AUTOISO_RL2PE_UISO,MIE_AUTOISO_RL2PE_UN,MIE_AUTOISO_RL2PE_NOISE,MIE_AUTOISO_RL3PE_RISO,MIE_AUTOISO_RL3PE_RA,MIE_AUTOISO_RL3PE_LIMITI,MIE_AUTOISO_RL3PE_UISO,MIE_AUTOISO_RL3PE_UN,MIE_AUTOISO_RL3PE_NOISE,MIE_AUTOISO_RNPE_RISO,MIE_AUTOISO_RNPE_RA,MIE_AUTOISO_RNPE_LIMITI,MIE_AUTOISO_RNPE_UISO,MIE_AUTOISO_RNPE_UN,MIE_AUTOISO_RNPE_NOISE,MIE_RISO_TIME,"
                                    .Trim().TrimEnd(',').Split(',');
                                break;
                        }
                        break;
                    case "RISO_UNISCHOKO":
                        switch(AutoISOwire)
                        {
                            case "Unischuko N-PE-L":
                            case "Unischuko L-PE-N":
                                // Both wiring orders share one list: LN, LPE and NPE groups, 22
                                // entries in all.
                                column = "MIE_RISO_LIMIT,MIE_RISO_VERDICT,MIE_RISO_CABLE,MIE_AUTOISO_RLN_RISO,MIE_AUTOISO_RLN_RA,MIE_AUTOISO_RLN_LIMITI,MIE_AUTOISO_RLN_UISO,MIE_AUTOISO_RLN_UN,MIE_AUTOISO_RLN_NOISE,MIE_AUTOISO_RLPE_RISO,MIE_AUTOISO_RLPE_RA,MIE_AUTOISO_RLPE_LIMITI,MIE_AUTOISO_RLPE_UISO,MIE_AUTOISO_RLPE_UN,MIE_AUTOISO_RLPE_NOISE,MIE_AUTOISO_RNPE_RISO,MIE_AUTOISO_RNPE_RA,MIE_AUTOISO_RNPE_LIMITI,MIE_AUTOISO_RNPE_UISO,MIE_AUTOISO_RNPE_UN,MIE_AUTOISO_RNPE_NOISE,MIE_RISO_TIME,"
                                    .Trim().TrimEnd(',').Split(',');
                                break;
                            case "Unischuko PE(L+N)":
                                // Only the LN group sits between the header and time ids here,
                                // giving 10 entries.
                                column = "MIE_RISO_LIMIT,MIE_RISO_VERDICT,MIE_RISO_CABLE,MIE_AUTOISO_RLN_RISO,MIE_AUTOISO_RLN_RA,MIE_AUTOISO_RLN_LIMITI,MIE_AUTOISO_RLN_UISO,MIE_AUTOISO_RLN_UN,MIE_AUTOISO_RLN_NOISE,MIE_RISO_TIME,"
                                    .Trim().TrimEnd(',').Split(',');
                                break;

                        }
                        break;
                }                
            }
            return column;
        }
        /// <summary>
        /// Appends to NewList, in order, every ListFunction cell that contains IDN as a
        /// case-sensitive substring, then returns the same list instance. A cell matching several
        /// filters is added once per matching call, and no match leaves NewList unchanged.
        /// </summary>
        List<string> GenerateRCD(List<string> ListFunction, List<string>NewList, string IDN)
        {
            for(var i = 0; i < ListFunction.Count; i++)
            {
                if (ListFunction[i].Contains(IDN))
                {
                    NewList.Add(ListFunction[i]);
                }
            }
            return NewList;
        }
    }
}
