/*
 * Gathers helpers for page layout, value parsing and logging. TabelaNaglowek measures a header
 * grid of rows and columns. BraroraUnit splits measured-value text into number, prefix and unit by
 * matching enum member names against the end of the text, and rescales by powers of ten.
 * BraroRaTools converts millimetres to pixels and edits images, and Logger appends timestamped
 * lines to one file. The millimetre factors in BraroRaTools are process-wide state: the static
 * constructor fills them from screen DPI and CorectScale overwrites them for a page, so
 * conversions use whichever of the two ran last.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Data;
using System.Drawing.Design;
using System.Drawing.Text;
using System.ComponentModel.Design;


namespace Reader5
{
    /// <summary>
    /// Describes a multi-row header grid in which each row has its own height and a list of columns
    /// with widths. The members below derive row positions, spanned heights and overall size by
    /// summing those numbers in list order.
    /// </summary>
    class TabelaNaglowek
    {
        public class Wiersz
        {
            /// <summary>
            /// One header cell; its width is what Szerokosc_wiersza adds up for the row.
            /// </summary>
            public class Kolumna
            {
                public int width = 0;
                public string symbol = "";
                public string opis = "";
                public string name = "";
                public string db_value = "";
                public int hspan = 0;
                public int vspan = 0;
                public float fontSize = 12.0f;
                public bool pionowo = false;
            }
            /// <summary>
            /// Starts null and must be assigned before Szerokosc_wiersza, or the table's Szerokosc,
            /// is read, since both enumerate it.
            /// </summary>
            public List<Kolumna> kolumny;
            /// <summary>
            /// Default height for a new row; DajPozycjeTop, DajWysokoscKolumny and Wysokosc all add
            /// these values up.
            /// </summary>
            public int Wysokosc_wiersza = 10;

            /// <summary>
            /// Sums column widths without regard to spans, so widths 20, 30 and 50 give 100.
            /// </summary>
            public int Szerokosc_wiersza
            {
                get
                {
                    int Width = 0;
                    foreach (Kolumna k in kolumny)
                    {
                        Width += k.width;
                    }

                    return Width;
                }
            }
        }

        /// <summary>
        /// Rows from top to bottom; the list must be assigned before any member below runs. Order
        /// sets position, since DajPozycjeTop adds up the heights of earlier entries.
        /// </summary>
        public List<Wiersz> wiersze;

        public List<int> szerokosci_kolumn;

        /// <summary>
        /// Returns a row's vertical offset as the sum of the heights above it: heights 10, 15 and
        /// 20 give 0, 10 and 25 for rows 0 to 2. An index at or past Count, or a negative one,
        /// yields 0 instead of throwing.
        /// </summary>
        public int DajPozycjeTop(int numerwiersza)
        {
            int top = 0;
            if (numerwiersza < wiersze.Count)
            {
                for (int i = 0; i < numerwiersza; i++)
                {
                    top += wiersze[i].Wysokosc_wiersza;
                }
            }
            return top;
        }

        /// <summary>
        /// Returns the height of a cell that starts at numer_wiersza and spans hspan rows, clamped
        /// at the last row. With heights 10, 15 and 20, hspan 2 from row 0 gives 25, and hspan 5
        /// from row 1 stops at Count and gives 15 + 20 = 35.
        /// </summary>
        public int DajWysokoscKolumny(int hspan, int numer_wiersza)
        {
            int wys = 0;
            // A zero or negative span has no height.
            if (hspan <= 0)
                return 0;
            // A one-row span, or a start at the last row, returns that row's own height directly;
            // a start index at or past Count throws here from the list indexer.
            if ((hspan == 1) || (numer_wiersza > wiersze.Count - 2))
                return wiersze[numer_wiersza].Wysokosc_wiersza;
            int liczba = 0;
            // Clamp the end so a span reaching past the table never indexes beyond the list.
            if (numer_wiersza + hspan <= wiersze.Count)
            {
                liczba = numer_wiersza + hspan;
            }
            else
            {
                liczba = wiersze.Count;
            }
            for (int i = numer_wiersza; i < liczba; i++)
            {
                wys += wiersze[i].Wysokosc_wiersza;
            }
            return wys;
        }

        /// <summary>
        /// Total header height, the sum of every row height; an empty list gives 0.
        /// </summary>
        public int Wysokosc
        {
            get
            {
                int height = 0;
                foreach (Wiersz w in wiersze)
                {
                    height += w.Wysokosc_wiersza;
                }
                return height;
            }
        }

        /// <summary>
        /// Header width is the widest row, since rows may hold different columns; an empty list
        /// gives 0.
        /// </summary>
        public int Szerokosc
        {
            get
            {
                int width = 0;
                foreach (Wiersz w in wiersze)
                {
                    int Height = w.Szerokosc_wiersza;
                    if (Height > width)
                        width = Height;
                }
                return width;
            }
        }
    }

    /// <summary>
    /// Static file logger. Each write opens the log file for append, writes one timestamped line
    /// and closes it, so no handle stays open between calls. Errors while writing are shown in a
    /// message box rather than thrown.
    /// </summary>
    static class Logger
    {
        private static string logFilename = "program.log";
        public static bool silentMode = false;

        /// <summary>
        /// Application.CommonAppDataPath ends in a product-version folder. Appending \..\ and
        /// normalising with GetFullPath moves one level up, so the log sits outside the version
        /// folder.
        /// </summary>
        private static string pathToErrorCatalog
        {
            get
            {
                //reSharper disable once AssignNullToNotNullAttribute
                return Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");
            }
        }

        /// <summary>
        /// GetFullPath keeps the trailing separator, so the file name can be appended directly.
        /// </summary>
        private static string pathToErrorLog => pathToErrorCatalog + logFilename;

        /// <summary>
        /// Exposes the folder, not the file path.
        /// </summary>
        public static string PathToLogFile => pathToErrorCatalog;

        public static void BreakInDebugMode()
        {

        }

        /// <summary>
        /// Writes the message as an ERROR line and the stack trace, when present, as a separate
        /// INFO line. An exception that was created but never thrown has a null StackTrace.
        /// </summary>
        public static void LogError(Exception e)
        {
            WriteError(e.Message);
            if (e.StackTrace != null) LogInfo(e.StackTrace.ToString());
        }

        public static void LogError(string errorText)
        {
            WriteError(errorText);
        }

        /// <summary>
        /// Logs the message and stack trace, then shows only the message to the user.
        /// </summary>
        public static void LogAndDisplayError(Exception ex)
        {
            WriteError(ex);
            MessageBox.Show(ex.Message);
        }

        public static void LogAndDisplayExErrorMessage(Exception ex)
        {
            WriteError(ex);
            MessageBox.Show(ex.Message);
        }

        /// <summary>
        /// In the dialog the heading sits on its own line above the exception message; the log
        /// holds only the exception.
        /// </summary>
        public static void LogAndDisplayError(string ErrorMessageName, Exception ex)
        {
            WriteError(ex);
            MessageBox.Show(ErrorMessageName + "\n" + ex.Message);
        }

        /// <summary>
        /// Shows a dialog without logging; null or empty text falls back to "Error".
        /// </summary>
        public static void ShowErrorWindow(string ErrorMessageName)
        {
            if (string.IsNullOrEmpty(ErrorMessageName)) ErrorMessageName = "Error";
            MessageBox.Show(ErrorMessageName);
        }

        /// <summary>
        /// Empties the log once it grows past the limit. Opening a StreamWriter with append set to
        /// false truncates the file, and closing it leaves it empty, so all older entries are
        /// dropped rather than trimmed. The limit counts megabytes of 1048576 bytes, so 5 gives
        /// 5242880; the product is an int, and keeping the argument at or below 2047 keeps it in
        /// range.
        /// </summary>
        public static void CleanupLog(int maxSizeInMegabytes)
        {
            try
            {
                if (File.Exists(pathToErrorLog))
                {
                    var fileInfo = new FileInfo(pathToErrorLog);
                    if (fileInfo.Length > maxSizeInMegabytes * 1048576)
                    {
                        var writer = new StreamWriter(pathToErrorLog, false);

                        writer.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is logged through WriteError, which opens the same file.
                WriteError(ex);
            }
        }

        /// <summary>
        /// Three blank lines and a rule mark where one run's entries begin in the shared file.
        /// </summary>
        internal static void StartLogSession(string ProgramName, string ProgramVersion)
        {
            WriteLog("\n\n\n=============================================================");
            WriteLog("Application: " + ProgramName);
            WriteLog("Version: " + ProgramVersion);
        }

        internal static void LogInfo(string MessageText)
        {
            WriteLog("INFO: " + MessageText);
        }

        /// <summary>
        /// The leading line break puts the Details text on its own line, without a timestamp.
        /// </summary>
        public static void WriteError(Exception ex)
        {
            WriteLog("ERROR: " + ex.Message);
            WriteLog("\r\nDetails: " + ex.StackTrace);
        }

        public static void WriteError(string text)
        {
            WriteLog("ERROR: " + text);
        }

        /// <summary>
        /// Central writer for every text entry; each line is prefixed with DateTime.Now in the
        /// current culture's format. A write failure, such as an IOException on a locked file, is
        /// shown in a message box and not rethrown. After each successful write, the file is passed
        /// to ApplicationDataAndAccesInSystem.SetFileAttributes.
        /// </summary>
        private static void WriteLog(string text)
        {
            if (pathToErrorLog == null) return;
            try
            {
                StreamWriter sw;
                sw = new StreamWriter(pathToErrorLog, true);
                sw.WriteLine(DateTime.Now + ": " + text);
                sw.Close();
                ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes data raw between two INFO lines: the prefix before it and "End of binary data"
        /// after it. The bytes come from Encoding.Default, while the StreamWriter lines use UTF-8,
        /// so one file can hold text in two encodings.
        /// </summary>
        public static void LogBinaryData(string prefix, string data)
        {
            FileStream lStream = null;

            LogInfo(prefix);
            if (pathToErrorLog == null) return;

            try
            {
                // OpenOrCreate does not truncate. The Seek to the end below is what makes this an
                // append; without it the bytes would overwrite the start of the file.
                lStream = new FileStream(pathToErrorLog, FileMode.OpenOrCreate, FileAccess.Write);
                BinaryWriter writer = new BinaryWriter(lStream);

                // set the writer pointer position to the end of the file
                writer.Seek(0, SeekOrigin.End);

                writer.Write(Encoding.Default.GetBytes(data + Environment.NewLine));
                // Closing the BinaryWriter also closes lStream, so the following Close and Dispose
                // have nothing left to release.
                writer.Close();
                lStream.Close();

                lStream.Dispose();
                ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                if (lStream != null) lStream.Dispose();
            }

            LogInfo("End of binary data");
        }
    }

    /// <summary>
    /// Parses and rescales measured values written as a number, an optional prefix and a unit.
    /// Prefixes and units are recognised by comparing the end of the text with the ToString names
    /// of EnumUnit, EnumPrefix and EnumPrefixStrings members. The first match in Enum.GetValues
    /// order wins, and that order sorts by underlying value. Rescaling treats a prefix's integer
    /// value as a power-of-ten exponent.
    /// </summary>
    public class BraroraUnit
    {
        #region parse
        /// <summary>
        /// Method based on enum EnumUnit - to modify please do the same in EnumUnit
        /// </summary>
        internal static EnumUnit ParseUnit(string unit)
        {
            // Empty text gives NaN. Any other text that is not a member name makes Enum.Parse
            // throw ArgumentException, and the match is case-sensitive. A numeric string parses to
            // that integer even if no member has it.
            if (string.IsNullOrEmpty(unit)) return EnumUnit.NaN;

            var eValue = Enum.Parse(typeof(EnumUnit), unit);
            if (eValue != null)  return (EnumUnit)eValue;

            return EnumUnit.NaN;
        }

        /// <summary>
        /// Compares the raw text without NormaliseString, so a trailing space or bracket after the
        /// unit means no match and NaN.
        /// </summary>
        internal static EnumUnit ParseUnitFromValue(string value)
        {
            if (string.IsNullOrEmpty(value)) return EnumUnit.NaN;

            foreach (EnumUnit element in Enum.GetValues(typeof(EnumUnit)))
            {
                if (value.EndsWith(element.ToString()))
                {
                    return element;
                }

            }

            return EnumUnit.NaN;
        }

        /// <summary>
        /// Like ParseUnitFromValue, but returns the name as text. "%" is recognised before the enum
        /// scan, and an empty string means nothing matched.
        /// </summary>
        internal static string ParseUnitFromValueString(string value) 
        {
            if (string.IsNullOrEmpty(value)) return "";
            if (value.EndsWith("%")) return "%";

            foreach (EnumUnit element in Enum.GetValues(typeof(EnumUnit)))
            {
                if (value.EndsWith(element.ToString()))
                {
                    return element.ToString();
                }

            }
            return "";
        }

        /// <summary>
        /// Same rules as ParseUnit: empty gives NaN and an unknown name throws.
        /// </summary>
        internal static EnumPrefix ParsePrefix(string prefix)
        {
            if (string.IsNullOrEmpty(prefix)) return EnumPrefix.NaN;

            var value = Enum.Parse(typeof(EnumPrefix), prefix);
            if (value != null) return (EnumPrefix)value;

            return EnumPrefix.NaN;
        }

        /// <summary>
        /// Matches the start of the text, unlike the suffix matching elsewhere. Null throws
        /// NullReferenceException, and no match gives none.
        /// </summary>
        internal static EnumPrefixStrings ParseStringPrefix(string prefix)
        {
            foreach (EnumPrefixStrings element in Enum.GetValues(typeof(EnumPrefixStrings)))
            {
                if (prefix.StartsWith(element.ToString()))
                {
                    return element;
                }
            }

            return EnumPrefixStrings.none;
        }

        /// <summary>
        /// Takes the second-to-last character of the normalised text as the prefix, which assumes a
        /// one-character unit. For example, "10kV" gives 'k'. A digit there means no prefix and
        /// gives NaN. Any other character that is not an EnumPrefix name makes Enum.Parse throw.
        /// </summary>
        internal static EnumPrefix ParsePrefixFromValue(string value)
        {
            if (string.IsNullOrEmpty(value)) return EnumPrefix.NaN;

            // Normalising first drops spaces, brackets and percent signs, so "10 [kV]" is read
            // like "10kV".
            value = NormaliseString(value);

            if (value.Length > 1)
            {
                char prefix = value[value.Length - 2];
                // A digit in that slot means the character before the unit belongs to the number.
                if (char.IsDigit(prefix)) return EnumPrefix.NaN;

                var eValue = Enum.Parse(typeof(EnumPrefix), prefix.ToString());
                if (eValue != null) return (EnumPrefix)eValue;
            }

            return EnumPrefix.NaN;
        }

        /// <summary>
        /// Strips spaces, square brackets, parentheses and percent signs. It also turns both '.'
        /// and ',' into the current culture's decimal separator, so the later decimal.TryParse
        /// accepts either mark. Every '.' and ',' is replaced, so text with both a grouping mark
        /// and a decimal mark ends up with two separators and does not parse.
        /// </summary>
        private static string NormaliseString(string tekst)
        {
            return tekst
                .Replace(" ", null)
                .Replace("[", null)
                .Replace("(", null)
                .Replace("]", null)
                .Replace(")", null)
                .Replace("%", null)
                .Replace('Ω', 'Ω')
                .Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                .Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        /// <summary>
        /// Requires a unit: unless the text ends in an EnumUnit name, the method returns false even
        /// for a plain number. The prefix is optional; if no prefix name is found it stays NaN and
        /// only the number remains to parse. A leading '&lt;' or '&gt;' makes parsing fail here,
        /// unlike the string overload.
        /// </summary>
        internal static bool TryParse(string valueString, out decimal value, out EnumUnit unit, out EnumPrefix prefix)
        {
            value = 0;
            unit = EnumUnit.NaN;
            prefix = EnumPrefix.NaN;
            if (string.IsNullOrEmpty(valueString)) return false;

            valueString = NormaliseString(valueString);

            bool success = false;

            // The unit is stripped before the prefix, since the prefix sits just before the unit
            // at the end of the text.
            foreach (EnumUnit element in Enum.GetValues(typeof(EnumUnit)))
            {
                if (valueString.EndsWith(element.ToString()))
                {
                    unit = element;
                    valueString = valueString.Remove(valueString.Length - element.ToString().Length);
                    success = true;
                    break;
                }

            }
            if (success)
            {
                foreach (EnumPrefix element in Enum.GetValues(typeof(EnumPrefix)))
                {
                    if (valueString.EndsWith(element.ToString()))
                    {
                        prefix = element;
                        valueString = valueString.Remove(valueString.Length - element.ToString().Length);
                        success = true;
                        break;
                    }
                }
            }

            if (success)
                success = decimal.TryParse(valueString, out value);
            return success;
        }

        /// <summary>
        /// Validates without converting. value receives the number text as written, with any
        /// leading '&lt;' or '&gt;' kept, and unit receives the prefix name followed by the unit
        /// name. A unit must be present, as in the decimal overload. Both outputs are filled even
        /// when the final number check fails, so the return value must be checked first.
        /// </summary>
        internal  static bool TryParse(string valueString,out string value, out string unit)
        {
            value = "";
            unit = "";
            if (string.IsNullOrEmpty(valueString)) return false;

            valueString = NormaliseString(valueString);

            bool success = false;
            decimal temp;
            EnumUnit tempUnit = EnumUnit.NaN;
            EnumPrefix tempPref = EnumPrefix.NaN;

            foreach (EnumUnit element in Enum.GetValues(typeof(EnumUnit)))
            {
                if (valueString.EndsWith(element.ToString()))
                {
                    tempUnit = element;
                    valueString = valueString.Remove(valueString.Length - element.ToString().Length);
                    success = true;
                    break;
                }

            }
            if (success)
            {
                foreach (EnumPrefix element in Enum.GetValues(typeof(EnumPrefix)))
                {
                    if (valueString.EndsWith(element.ToString()))
                    {
                        tempPref = element;
                        valueString = valueString.Remove(valueString.Length - element.ToString().Length);
                        success = true;
                        break;
                    }
                    else if (element == EnumPrefix.µ)
                    {
                        if (valueString.EndsWith("μ"))
                        {
                            tempPref = element;
                            valueString = valueString.Remove(valueString.Length - element.ToString().Length);
                            success = true;
                            break;
                        }
                    }
                }
            }

            if (success)
            {
                if (tempPref != EnumPrefix.NaN) unit = tempPref.ToString();
                if (tempUnit != EnumUnit.NaN) unit += tempUnit.ToString();

                value = valueString;

                // A leading comparison sign is allowed only for this check and stays in value.
                if(valueString.StartsWith(">") || valueString.StartsWith("<"))
                    success = decimal.TryParse(valueString.TrimStart('>').TrimStart('<'), out temp);
                else
                    success = decimal.TryParse(valueString, out temp);
            }

            return success;
        }
        #endregion

        #region convert
        /// <summary>
        /// Reformats value text into another prefix. It parses with the decimal TryParse,
        /// multiplies by ten raised to the old prefix value minus the new one, and formats with
        /// formatString (default "0.##", current culture). It then appends a space, the new prefix
        /// name unless NaN, and the unit name. An exponent difference of 3 turns 1.5 into 1500.
        /// Text that fails to parse returns defaultValue unchanged.
        /// </summary>
        internal static string ConvertString(string valueString, EnumPrefix newPrefix, string formatString, string defaultValue)
        {
            EnumPrefix tempPref;
            EnumUnit tempUnit;
            decimal temp;

            if (TryParse(valueString, out temp, out tempUnit, out tempPref))
            {
                if (string.IsNullOrEmpty(formatString)) formatString = "0.##";

                // The multiplication runs in double, so results keep about 15 significant digits,
                // and Convert.ToDecimal throws OverflowException past the decimal range.
                temp = System.Convert.ToDecimal(decimal.ToDouble(temp) * Math.Pow(10, ((int)tempPref) - ((int)newPrefix)));

                valueString = temp.ToString(formatString) + " ";
                if (newPrefix != EnumPrefix.NaN)
                {
                    valueString += newPrefix;
                }

                valueString += tempUnit.ToString();
                return valueString;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Convert some value from existing prefix to another
        /// </summary>
        /// <param name="value">value of number to convert</param>
        /// <param name="oldPrefix">prefix in which to convert</param>
        /// <param name="newPrefix">prefix to convert to</param>
        /// <returns>converted value</returns>
        internal static decimal ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix)
        {
            // The factor is computed in double and converted to decimal; old minus new equal to 3
            // multiplies by 1000. Differences above 28 exceed the decimal range and throw
            // OverflowException, and very negative ones round the factor to 0.
            value *= System.Convert.ToDecimal(Math.Pow(10, ((int)oldPrefix) - ((int)newPrefix)));
            return value;
        }

        internal static string ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix, string formatString)
        {
            // Same scaling as the decimal overload, then formatted with formatString in the
            // current culture.
            value *= System.Convert.ToDecimal(Math.Pow(10, ((int)oldPrefix) - ((int)newPrefix)));
            return value.ToString(formatString);
        }

        internal static decimal ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix, int decimalPlace)
        {
            // Scales through double, then rounds halves away from zero: 2.345 with equal prefixes
            // and decimalPlace 2 gives 2.35. decimalPlace must lie between 0 and 28 or
            // decimal.Round throws.
            value = System.Convert.ToDecimal(decimal.ToDouble(value) * Math.Pow(10, ((int)oldPrefix) - ((int)newPrefix)));
            
            return decimal.Round(value, decimalPlace, MidpointRounding.AwayFromZero);
        }

        #endregion

        #region Parse to default unit- dosłownie metoda przelicza wartość jakaś na jm, czyli watości z prefixem sie do normalnych liczb nie przeliczają
        /// <summary>
        /// Convert string with prefix and elememt to default unit
        /// eg. 100kΩ -> 100000
        /// </summary>
        /// <param name="valueString">text to parse</param>
        /// <param name="wynik">whole number (default unit - not prefixed)</param>
        /// <returns>true</returns>
        internal static bool ParseToDefaultUnit(string valueString, out double wynik)
        {
            decimal temp;
            if (ParseToDefaultUnit(valueString, out temp)) 
            {
                wynik = System.Convert.ToDouble(temp);
                return true;
            }
            // Failure is signalled both by false and by NaN, so either can be tested.
            wynik = double.NaN;
            return false;
        }

        /// <summary>
        /// Convert string with prefix and elememt to default unit
        /// eg. 100kΩ -> 100000
        /// </summary>
        /// <param name="valueString">text to parse</param>
        /// <param name="wynik">whole number (deafult unit - not prefixed)</param>
        /// <returns>true</returns>
        internal static bool ParseToDefaultUnit(string valueString, out decimal wynik)
        {
            // Null text throws here. Unlike TryParse, the unit is optional, so text without a
            // recognised unit still parses if a number remains.
            valueString = NormaliseString(valueString);

            foreach (EnumUnit element in Enum.GetValues(typeof(EnumUnit)))
            {
                if (valueString.EndsWith(element.ToString()))
                {
                    valueString = valueString.Remove(valueString.Length - element.ToString().Length);
                    break;
                }
            }

            EnumPrefix temp = EnumPrefix.NaN;

            // The second micro spelling is mapped to the EnumPrefix.µ name before the prefix scan;
            // Replace changes every occurrence, not only the last.
            if (valueString.EndsWith("μ"))
            {
                valueString = valueString.Replace("μ", EnumPrefix.µ.ToString());
            }

            foreach (EnumPrefix element in Enum.GetValues(typeof(EnumPrefix)))
            {
                if (valueString.EndsWith(element.ToString()))
                {
                    temp = element;
                    valueString = valueString.Remove(valueString.Length - element.ToString().Length);
                    break;
                }
            }
            // Only a leading '>' is dropped; a '<' makes decimal.TryParse fail.
            valueString = valueString.TrimStart('>');

            if (decimal.TryParse(valueString, out wynik))
            {
                // The prefix's integer value is the exponent of ten, so the number ends up in the
                // unprefixed unit. When no prefix matched, the integer value of NaN is used as the
                // exponent.
                wynik = System.Convert.ToDecimal(decimal.ToDouble(wynik) * Math.Pow(10, (int)temp));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Convert string with prefix and elememt to default unit
        /// eg. 100kΩ -> 100000
        /// </summary>
        /// <param name="valueString">text to parse</param>
        /// <param name="wynik">whole number (default unit - not prefixed)</param>
        /// <returns>true</returns>
        internal static bool ParseToDefaultUnitEsonel(string valueString, out double wynik)
        {
            decimal temp;
            if (ParseToDefaultUnitEsonel(valueString, out temp))
            {
                wynik = System.Convert.ToDouble(temp);
                return true;
            }
            wynik = double.NaN;
            return false;
        }

        /// <summary>
        /// Convert string with prefix and elememt to default unit
        /// eg. 100kΩ -> 100000
        /// </summary>
        /// <param name="valueString">text to parse</param>
        /// <param name="wynik">whole number (deafult unit - not prefixed)</param>
        /// <returns>true</returns>
        internal static bool ParseToDefaultUnitEsonel(string valueString, out decimal wynik)
        {
            // Follows the same steps as ParseToDefaultUnit, but prefixes come from
            // EnumPrefixStrings and no second micro spelling is mapped. Null text throws here.
            valueString = NormaliseString(valueString);

            foreach (EnumUnit element in Enum.GetValues(typeof(EnumUnit)))
            {
                if (valueString.EndsWith(element.ToString()))
                {
                    valueString = valueString.Remove(valueString.Length - element.ToString().Length);
                    break;
                }
            }

            EnumPrefixStrings temp = EnumPrefixStrings.none;

            foreach (EnumPrefixStrings element in Enum.GetValues(typeof(EnumPrefixStrings)))
            {
                if (valueString.EndsWith(element.ToString()))
                {
                    temp = element;
                    valueString = valueString.Remove(valueString.Length - element.ToString().Length);
                    break;
                }
            }
            valueString = valueString.TrimStart('>');

            // NumberStyles.Float allows exponent notation such as 1E3 and surrounding white space.
            // Unlike the default NumberStyles.Number used in ParseToDefaultUnit, it rejects
            // grouping separators and trailing signs.
            if (decimal.TryParse(valueString, System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture, out wynik))
            {
                // With no prefix match, the integer value of none is the exponent.
                wynik = System.Convert.ToDecimal(decimal.ToDouble(wynik) * Math.Pow(10, (int)temp));
                return true;
            }
            return false;
        }
        #endregion
    }

    /// <summary>
    /// Static drawing helpers. Every caller shares the millimetre factors, so the ConvertToPixel
    /// and ConvertPixelToMM methods return results in whichever units the static constructor or
    /// CorectScale set last.
    /// </summary>
    public class BraroRaTools
    {
        #region Convert to pixel
        const double MM_PER_INCH = 25.4;

        [DllImport("user32.dll", EntryPoint = "GetDC")]
        static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        /// <summary>
        /// Pixels, or page units, per millimetre on each axis. At 96 DPI this is 96 / 25.4 ≈ 3.78,
        /// so 10 mm converts to 38.
        /// </summary>
        private static double wspułczynnik_X_DPItoMM = double.NaN;
        private static double wspułczynnik_Y_DPItoMM = double.NaN;

        static BraroRaTools()
        {
            // The desktop Graphics comes from FromHwnd, since user32's GetDC does not exist under Mono.
            using (Graphics g = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                wspułczynnik_X_DPItoMM = g.DpiX / MM_PER_INCH;
                wspułczynnik_Y_DPItoMM = g.DpiY / MM_PER_INCH;
            }
        }

        internal static void CorectScale(Graphics gg, PaperSize page)
        {
            CorectScale(gg, page, false);
        }

        /// <summary>
        /// Replaces the shared factors with page units per millimetre. PaperSize reports A4 as 827
        /// by 1169 hundredths of an inch, so portrait gives 827 / 210 ≈ 3.94 and 1169 / 297 ≈ 3.94.
        /// Only A4 sets the side lengths, so callers pass an A4 page; for other kinds both sides
        /// stay 0 and the factors become infinite. In landscape the long side maps to X.
        /// </summary>
        internal static void CorectScale(Graphics gg, PaperSize page, bool landscape)
        {
            float MalyBok = 0, DuzyBok = 0;
            if (page.Kind == PaperKind.A4)
            {
                MalyBok = 210;
                DuzyBok =  297;

            }
            if (landscape)
            {
                wspułczynnik_X_DPItoMM = page.Height / DuzyBok;
                wspułczynnik_Y_DPItoMM = page.Width / MalyBok;
            }
            else
            {
                wspułczynnik_X_DPItoMM = page.Width / MalyBok; // taki rząd... inaczej nie działa poprawnie.
                wspułczynnik_Y_DPItoMM = page.Height / DuzyBok;
                
            }
        }

        /// <summary>
        /// Rounds with Convert.ToInt32, which rounds halves to even, so 2.5 becomes 2 and 3.5
        /// becomes 4.
        /// </summary>
        internal static int ConvertToPixelX(int valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_X_DPItoMM);
        }

        internal static int ConvertToPixelY(int valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        internal static int ConvertToPixelX(double valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_X_DPItoMM);
        }

        internal static int ConvertToPixelY(double valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        internal static int ConvertToPixelX(decimal valueIn_mm)
        {
            return Convert.ToInt32(decimal.ToDouble(valueIn_mm) * wspułczynnik_X_DPItoMM);
        }

        internal static int ConvertToPixelY(decimal valueIn_mm)
        {
            return Convert.ToInt32(decimal.ToDouble(valueIn_mm) * wspułczynnik_Y_DPItoMM);
        }

        /// <summary>
        /// The float variants skip rounding and keep the fractional part.
        /// </summary>
        internal static float ConvertToPixelXf(int valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_X_DPItoMM);
        }

        internal static float ConvertToPixelYf(int valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        internal static float ConvertToPixelXf(double valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_X_DPItoMM);
        }

        internal static float ConvertToPixelYf(double valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        internal static float ConvertToPixelXf(decimal valueIn_mm)
        {
            return Convert.ToSingle(decimal.ToDouble(valueIn_mm) * wspułczynnik_X_DPItoMM);
        }

        internal static float ConvertToPixelYf(decimal valueIn_mm)
        {
            return Convert.ToSingle(decimal.ToDouble(valueIn_mm) * wspułczynnik_Y_DPItoMM);
        }

        /// <summary>
        /// Inverse conversion, rounded to whole millimetres, so a round trip can drift by up to
        /// half a millimetre.
        /// </summary>
        internal static int ConvertPixelXToMM(int valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_X_DPItoMM);
        }

        internal static int ConvertPixelYToMM(int valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_Y_DPItoMM);
        }

        internal static int ConvertPixelXToMM(double valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_X_DPItoMM);
        }

        internal static int ConvertPixelYToMM(double valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_Y_DPItoMM);
        }
        #endregion

        #region Convert to ROMA

        /// <summary>
        /// Builds a Roman numeral digit by digit from the thousands down. The table row is the
        /// decimal digit minus one, and the column is the place: thousands, hundreds, tens, ones.
        /// 1994 splits into 1, 9, 9 and 4 and yields M, CM, XC and IV, giving "MCMXCIV". Values
        /// above 3000 return empty, since only three thousands symbols exist. 0 and negative values
        /// also give empty, because no digit is positive.
        /// </summary>
        internal static string ToRomaValueString(int value)
        {
            if (value > 3000)
            {
                return "";
            }

            string[,] tab = new string[,] { { "M", "C", "X", "I" },
                                                    {"MM","CC","XX","II"},
                                                    {"MMM","CCC","XXX","III"},
                                                    {null,"CD","XL","IV"},
                                                    {null,"D","L","V"},
                                                    {null,"DC","LX","VI"},
                                                    {null,"DCC","LXX","VII"},
                                                    {null,"DCCC","LXXX","VIII"},
                                                    {null,"CM","XC","IX"}};
            StringBuilder str = new StringBuilder(15);

            for (int i = 0; i < 4; ++i)
            {
                // jed takes the place values 1000, 100, 10 and 1 in turn; subtracting cyfra * jed
                // leaves the lower digits for the next pass.
                int jed = (int)Math.Pow(10, 3 - i);
                int cyfra = value / jed;
                value -= cyfra * jed;
                if (cyfra > 0)
                {
                    str.Append(tab[cyfra - 1, i]);
                }
            }

            return str.ToString();
        }

        #endregion

        #region Convert image

        /// <summary>
        /// Draws the bitmap through a ColorMatrix whose first three rows weight red, green and blue
        /// by 0.3, 0.59 and 0.11 into all three output channels. Each pixel therefore becomes one
        /// gray level, and the alpha row passes transparency through. The result is a new bitmap,
        /// and original is left unchanged.
        /// </summary>
        public static Bitmap MakeColorImageToGrayscale(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);
            //create the grayscale ColorMatrix

            ColorMatrix colorMatrix = new ColorMatrix(new float[][]
                {
                    new float[] {.3f, .3f, .3f, 0, 0},
                    new float[] {.59f, .59f, .59f, 0, 0},
                    new float[] {.11f, .11f, .11f, 0, 0},
                    new float[] {0, 0, 0, 1, 0},
                    new float[] {0, 0, 0, 0, 1}
                });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();

            return newBitmap;
        }

        /// <summary>
        /// Copies the image into a Bitmap first, so the same matrix drawing applies to any Image.
        /// </summary>
        public static Image MakeColorImageToGrayscale(Image original)
        {
            return MakeColorImageToGrayscale(new Bitmap(original));
        }
        #endregion

        #region Resize image

        //fcn_ResizeProportionalImage:
        public static Image ResizeProportionalImage(Image imgToResize, Size size)
        {
            // A null image yields a white bitmap of exactly the requested size.
            if (imgToResize == null)
            {
                imgToResize = new Bitmap(size.Width, size.Height);
                Graphics g2 = Graphics.FromImage(imgToResize);
                g2.Clear(Color.White);
                g2.Flush();
                g2.Dispose();
                return imgToResize;
            }
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent;
            float nPercentW;
            float nPercentH;

            // Scales by the smaller ratio so the whole image fits: 400 by 200 into 100 by 100
            // gives ratios 0.25 and 0.5, uses 0.25, and draws 100 by 50.
            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            // Adds the remainder modulo 4: 50 becomes 52 and 101 becomes 102, so the result can
            // exceed the requested size by up to 3 pixels. A dimension that rounds to 0 makes the
            // Bitmap constructor throw.
            destWidth += destWidth % 4;
            int destHeight = (int)(sourceHeight * nPercent);
            destHeight += destHeight % 4;

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            // High-quality bicubic interpolation is set before drawing, so the scaled image is
            // smoothed rather than sampled.
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;


            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Flush();
            g.Dispose();

            return b;
        }
        #endregion

        #region align

        /// <summary>
        /// Keeps only the horizontal part of the cell alignment and drops the vertical part; the
        /// Center variants and NotSet map to Center.
        /// </summary>
        public static StringAlignment ConvertAlignment(DataGridViewContentAlignment wyrownanie)
        {
            switch (wyrownanie)
            {
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return StringAlignment.Far;

                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    return StringAlignment.Near;

                default:
                    return StringAlignment.Center;

            }
        }

        #endregion
        
        #region Validate NIP
        /// <summary>
        /// Accepts ten digits after trimming and removing hyphens. It weights the first nine by 6,
        /// 5, 7, 2, 3, 4, 5, 6 and 7, takes the sum modulo 11, and compares it with the last digit,
        /// treating remainder 10 as 0. For 1234567890 the sum is 230, and 230 mod 11 is 10, so the
        /// check value 0 matches and the number passes. Null input, or a sign character that
        /// long.TryParse accepts, makes a later call throw; the catch logs it and returns false.
        /// </summary>
        public static bool ValidateNIP(string nip)
        {
            try
            {
                nip = nip.Trim().Replace("-", null);

                if (nip.Length != 10)
                    return false;

                long fff;
                if (!long.TryParse(nip, out fff))
                    return false;

                int a;

                a = int.Parse(nip[0].ToString()) * 6 + int.Parse(nip[1].ToString()) * 5 + int.Parse(nip[2].ToString()) * 7 +
                    int.Parse(nip[3].ToString()) * 2 + int.Parse(nip[4].ToString()) * 3 + int.Parse(nip[5].ToString()) * 4 +
                    int.Parse(nip[6].ToString()) * 5 + int.Parse(nip[7].ToString()) * 6 + int.Parse(nip[8].ToString()) * 7;

                a = a % 11;

                if (a == 10)
                    a = 0;

                return (a == int.Parse(nip[9].ToString()));
            }
            catch (Exception ee)
            {
                Logger.WriteError("BraroRaTools.ValidateNIP:\n" + ee.ToString());
            }
            return false;
        }
        #endregion
    }
}
