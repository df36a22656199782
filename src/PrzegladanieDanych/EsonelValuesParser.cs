/*
 * Turns stored measurement JSON into flat lists of named display values. ParseETelbetorJson reads
 * each DataTable row's measures_json column and hands the parsed object to ParseeTelbetorJson.
 * That method takes the function name from Metadata and the overall verdict from ValueStates, then
 * gathers text states, decimal values, limits, device-name data and options into one
 * ResultExtract. Numeric entries pass through ExtractDecimalUnitStates or ExtractMeasureLimits,
 * and both end in DecimalUnit, which formats a number with its prefix, unit and out-of-range mark.
 * ParseETelbetorJsonToOldFormat flattens the same results into per-row dictionaries in which the
 * first value for a key wins, so the order in which measures are added decides which duplicate
 * survives.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using static Reader5.PrzegladanieDanych.EsonelValuesParser;

namespace Reader5.PrzegladanieDanych
{
    public static class EsonelValuesParser
    {

        /// <summary>
        /// Each row needs measures_json and measurement_data_id columns; group_id is optional. Rows
        /// whose JSON yields no result are left out rather than added as null entries, and
        /// malformed JSON text makes JObject.Parse throw out of this method. An empty table gives
        /// an empty list.
        /// </summary>
        internal static List<ResultExtract> ParseETelbetorJson(DataTable results)
        {
            List<ResultExtract> resultList = new List<ResultExtract>();

            if (results.Rows.Count == 0)
            {
                return resultList;
            }

            for (int i = 0; i < results.Rows.Count; i++)
            {

                DataRow dataRow = results.Rows[i];

                JObject data = JObject.Parse(dataRow["measures_json"].ToString());
                if (data == null)
                    return null;

                ResultExtract result = ParseeTelbetorJson(data, dataRow["measurement_data_id"].ToString());
                if (result != null)
                {
                    // GroupID comes from the group_id column when the table has one, otherwise
                    // from the row index i. The index counts rows that were left out: if rows 0
                    // and 2 parse and row 1 has no Metadata, the GroupIDs are "0" and "2".
                    if (dataRow.Table.Columns.Contains("group_id"))
                    {
                        result.Measures.Add(new MeasureValue()
                        {
                            KeyName = "GroupID",
                            Type = MeasureValue.MeaserValueType.MeasureSetting,
                            Value = dataRow["group_id"].ToString()
                        });
                    }
                    else
                    {
                        result.Measures.Add(new MeasureValue()
                        {
                            KeyName = "GroupID",
                            Type = MeasureValue.MeaserValueType.MeasureSetting,
                            Value = i.ToString()
                        });
                    }
                    resultList.Add(result);
                }
            }

            return resultList;
        }

        private static readonly string VisualItemDescription = "Description";
        private static readonly string VisualItemState = "TestResult";
        private static readonly string VisualTest = "VisualTest";
        /// <summary>
        /// Joins a number to its unit and to the &lt; or &gt; mark so a grid cell does not wrap
        /// between them.
        /// </summary>
        private static readonly char NonBreakSpace = '\u00A0';
        /// <summary>
        /// Trimmed from the mapped unit before deciding whether a unit is present at all.
        /// </summary>
        private static readonly char ZeroWidthSpace = '\u200B';

        /// <summary>
        /// Returns null when data is null or Metadata is missing or not a plain value; that string
        /// becomes both MeasureKey and MeasureType. Measures are appended in a fixed order: value
        /// states, top-level text states and top-level decimal states. Then come, from
        /// UserDefinedMeasureParameters, the limits, the DUT name, visual test and RisoPairName
        /// texts, decimal states and options. ParseETelbetorJsonToOldFormat keeps the first value
        /// per key, so changing this order changes what the flat format shows.
        /// </summary>
        public static ResultExtract ParseeTelbetorJson(JObject data, string id)
        {
            if (data == null)
                return null;

            string function = null;
            if (data.ContainsKey("Metadata"))
            {
                var jToken = data.SelectToken("Metadata");
                if (jToken != null && jToken is JValue)
                {
                    function = ((JValue)jToken).Value<string>();
                }
            }
            if (function == null)
                return null;

            string result = string.Empty;
            List<MeasureValue> valueStates = new List<MeasureValue>();

            //PRIMARY RESULT
            if (data.ContainsKey("ValueStates"))
            {
                var jToken = data.SelectToken("ValueStates");
                if (jToken != null && jToken is JArray)
                {
                    foreach (var item in ((JArray)jToken))
                    {
                        // The entry named MeasureResult supplies Evaluate instead of becoming a
                        // measure; if several appear the last one wins, and with none Evaluate
                        // stays empty.
                        string name = item.Value<string>("Name");
                        if (name == "MeasureResult")
                        {
                            result = item.Value<string>("Value");
                        }
                        else
                        {
                            var newVal = new MeasureValue();
                            newVal.KeyName = name;
                            newVal.Value = item.Value<string>("Value");
                            newVal.Type = MeasureValue.MeaserValueType.ValueState;
                            valueStates.Add(newVal);
                        }
                    }
                }
            }

            var e_result_new = new ResultExtract()
            {
                ID = id,
                MeasureKey = function,
                MeasureType = function,
                Evaluate = result
            };

            e_result_new.Measures.AddRange(valueStates);

            //SECONDARY RESULT
            if (data.ContainsKey("TextStates"))
            {
                var jToken = data.SelectToken("TextStates");
                if (jToken != null && jToken is JArray)
                {
                    foreach (var t in (JArray)jToken)
                    {
                        // Non-object entries are ignored; a missing Name or Text gives a null
                        // KeyName or Value.
                        if (t != null && t is JObject)
                        {
                            MeasureValue item = new MeasureValue();
                            item.KeyName = ((JObject)t).Value<string>("Name");
                            item.Value = ((JObject)t).Value<string>("Text");
                            item.Type = MeasureValue.MeaserValueType.TextState;
                            e_result_new.Measures.Add(item);
                        }
                    }
                }
            }


            if (data.ContainsKey("DecimalUnitStates"))
            {
                var jToken = data.SelectToken("DecimalUnitStates");
                if (jToken != null && jToken is JArray)
                {
                    foreach (var t in (JArray)jToken)
                    {
                        if (t != null && t is JObject)
                        {
                            // Entries whose Name is missing, whose Destination is not a
                            // MeaserValueType name, or that lack a DecimalUnit object come back
                            // null and are left out.
                            MeasureValue item = ExtractDecimalUnitStates((JObject)t);

                            if (item != null)
                            {
                                e_result_new.Measures.Add(item);
                            }
                        }
                    }
                }
            }

            if (data.ContainsKey("UserDefinedMeasureParameters"))
            {
                var jToken = data.SelectToken("UserDefinedMeasureParameters");
                if (jToken != null && jToken is JObject)
                {
                    //LIMITS
                    var jToken_limits = jToken.SelectToken("MeasureLimits");
                    if (jToken_limits != null && jToken_limits is JArray)
                    {
                        foreach (var t in (JArray)jToken_limits)
                        {
                            // Each limit object may yield several measures (constant, tolerance,
                            // minimum, maximum) or none.
                            if (t is JObject t_jObject)
                            {
                                var measueItem = ExtractMeasureLimits(t_jObject);
                                if (measueItem != null)
                                {
                                    e_result_new.Measures.AddRange(measueItem);
                                }
                            }
                        }
                    }

                    //DUTNAME
                    jToken_limits = jToken.SelectToken("TextStates");
                    if (jToken_limits != null && jToken_limits is JArray)
                    {
                        foreach (var t in (JArray)jToken_limits)
                        {
                            if (t is JObject t_jObject)
                            {
                                var t_jObjectName = t_jObject.Value<string>("Name");
                                if (t_jObjectName != null)
                                {
                                    // The DutName text is itself a JSON string; ExtractDuteName
                                    // unpacks it into one measure per property.
                                    if (t_jObjectName == "DutName")
                                    {
                                        var dutName = ExtractDuteName(t_jObject.Value<string>("Text"));
                                        if (dutName != null)
                                        {
                                            e_result_new.Measures.AddRange(dutName);
                                        }
                                    }
                                    else if (t_jObjectName == "VisualTestCheckboxesJson")
                                    {
                                        // The checkbox JSON is kept unparsed, as raw text under
                                        // the fixed key VisualInspection.
                                        var visualInspection = t_jObject.Value<string>("Text");
                                        if (visualInspection != null)
                                        {
                                            e_result_new.Measures.Add(new MeasureValue()
                                            {
                                                KeyName = "VisualInspection",
                                                Type = MeasureValue.MeaserValueType.VisualInspection,
                                                Value = visualInspection
                                            });

                                        }
                                    }
                                    else if (t_jObjectName == "RisoPairName")
                                    {
                                        var risoPairName = t_jObject.Value<string>("Text");
                                        if (risoPairName != null)
                                        {
                                            e_result_new.Measures.Add(new MeasureValue()
                                            {
                                                KeyName = "RisoPairName",
                                                Type = MeasureValue.MeaserValueType.TextState,
                                                Value = risoPairName
                                            });

                                        }
                                    }
                                }
                            }
                        }
                    }

                    //DECIMAL UNIT STATES
                    jToken_limits = jToken.SelectToken("DecimalUnitStates");
                    if (jToken_limits != null && jToken_limits is JArray)
                    {
                        foreach (var t in (JArray)jToken_limits)
                        {
                            if (t != null && t is JObject)
                            {
                                // Same handling as the top-level DecimalUnitStates, so a name
                                // present in both places adds two measures and the flat format
                                // keeps the top-level one.
                                MeasureValue item = ExtractDecimalUnitStates((JObject)t);

                                if (item != null)
                                {
                                    e_result_new.Measures.Add(item);
                                }
                            }
                        }
                    }

                    //MeasureSettings
                    jToken = jToken.SelectToken("Options");
                    if (jToken != null && jToken is JArray)
                    {
                        foreach (var t in (JArray)jToken)
                        {
                            if (t != null && t is JObject)
                            {
                                var item = new MeasureValue();
                                // The option key is the MeasureSettingsType string, and the
                                // measure is stored with the TextState type rather than
                                // MeasureSetting.
                                item.KeyName = ((JObject)t).Value<string>("MeasureSettingsType");
                                item.Value = ((JObject)t).Value<string>("Value");
                                item.Type = MeasureValue.MeaserValueType.TextState;
                                e_result_new.Measures.Add(item);
                            }
                        }
                    }
                }
            }

            return e_result_new;
        }

        /// <summary>
        /// Formats one DecimalUnit object as display text. A missing or unparsable FlawedResult, or
        /// Empty, gives "---". Example: Value "1.2345", FormatResolution "0_xx", Prefix "mili",
        /// Unit "Volt" and FlawedResult "TooLow" give the format "0.00", then "1.23" (decimal
        /// separator from the current culture), then "1.23 mV" and finally "&lt; 1.23 mV", each
        /// space being a non-breaking one.
        /// </summary>
        private static string DecimalUnit(JObject decimalUnist)
        {
            if (decimalUnist != null)
            {
                // Enum.TryParse is case-sensitive here and also accepts numeric strings, so "2"
                // reads as TooLow.
                if (!Enum.TryParse(decimalUnist.Value<string>("FlawedResult"), out FlawedResult flawedResult))
                {
                    return "---";
                }
                if (flawedResult == FlawedResult.Empty)
                {
                    return "---";
                }
                string value = decimalUnist.Value<string>("Value");
                string unit = decimalUnist.Value<string>("Unit");

                string prefix = decimalUnist.Value<string>("Prefix");
                string formatResolution = decimalUnist.Value<string>("FormatResolution");

                // Underscores become decimal points and x becomes 0 to build a .NET numeric format
                // string; a value that does not parse as float keeps its raw text.
                if (!string.IsNullOrEmpty(formatResolution))
                {
                    if (float.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var doubleValue))
                    {
                        value = doubleValue.ToString(formatResolution.Replace('_', '.').Replace('x', '0'));
                    }
                }
                // An empty value still gets the unit appended below, giving for example "--- V".
                if (string.IsNullOrEmpty(value))
                    value = "---";
                unit = stringToUnit(unit);
                // Dimensionless or unknown units map to empty, so no space and no prefix are
                // appended and "12" stays "12".
                if (unit.Trim(ZeroWidthSpace).Length > 0)
                {
                    value = value + NonBreakSpace + stringToPrefix(prefix) + unit;
                }
                if (flawedResult == FlawedResult.TooLow)
                {
                    value = "<" + NonBreakSpace + value;
                }
                else if (flawedResult == FlawedResult.TooHigh)
                {
                    value = ">" + NonBreakSpace + value;
                }

                return value;
            }
            return "---";
        }

        /// <summary>
        /// Builds a measure whose type comes from the Destination string, so Destination must spell
        /// a MeaserValueType member exactly. Returns null when the object is null, Name is missing,
        /// Destination does not parse or there is no DecimalUnit object.
        /// </summary>
        internal static MeasureValue ExtractDecimalUnitStates(JObject jsonObject)
        {
            if (jsonObject != null)
            {
                string jObjectName = jsonObject.Value<string>("Name");
                if (jObjectName == null)
                    return null;

                if (!Enum.TryParse(jsonObject.Value<string>("Destination"), out MeasureValue.MeaserValueType type))
                {
                    return null;
                }

                var jToken = jsonObject.SelectToken("DecimalUnit");
                if (jToken != null && jToken is JObject)
                {
                    string decimalUnit = DecimalUnit((JObject)jToken);
                    return new MeasureValue
                    {
                        KeyName = jObjectName,
                        Value = decimalUnit,
                        Type = type,
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Turns one MeasureLimits entry into up to four measures; entries with no Name or named
        /// tolerance give null, as does an entry that yields nothing. Example with Name "U":
        /// LimitWithTolerance 230 V, Minimum 207 V, Maximum 253 V, and a Tolerance named "_TOL" of
        /// 10 %. The constant is keyed U_LIMTOL and the bounds are renamed U_MINTOL and U_MAXTOL.
        /// Because all three bounds exist, the tolerance text becomes "10 % [207 V ... 253 V]", the
        /// bounds are not returned, and the result is U_LIMTOL and U_TOL.
        /// </summary>
        private static MeasureValue[] ExtractMeasureLimits(JObject jsonObject)
        {
            if (jsonObject != null)
            {
                string jObjectName = jsonObject.Value<string>("Name");
                if (jObjectName == null || jObjectName == "tolerance")
                    return null;

                List<MeasureValue> measuresList = new List<MeasureValue>();

                MeasureValue limit_min = null;
                MeasureValue limit_max = null;
                MeasureValue limit_tolerance = null;
                MeasureValue limit_constant = null;

                //CONSTANT
                var jToken = jsonObject.SelectToken("LimitWithTolerance");
                if (jToken != null && jToken is JObject)
                {
                    var jToken_valuesUnited = jToken.SelectToken("DecimalUnit");
                    if (jToken_valuesUnited != null && jToken_valuesUnited is JObject)
                    {
                        string decimalUnit = DecimalUnit((JObject)jToken_valuesUnited);
                        limit_constant = new MeasureValue()
                        {
                            KeyName = jObjectName + "_LIMTOL",
                            Value = decimalUnit,
                            Type = MeasureValue.MeaserValueType.MeasureLimits
                        };
                    }
                }

                //MINIMUM
                var t_jtoken = jsonObject.SelectToken("Minimum");
                if (t_jtoken != null && t_jtoken is JObject)
                {
                    var jToken_valuesUnited = t_jtoken.SelectToken("DecimalUnit");
                    if (jToken_valuesUnited != null && jToken_valuesUnited is JObject)
                    {
                        string decimalUnit = DecimalUnit((JObject)jToken_valuesUnited);
                        limit_min = new MeasureValue()
                        {
                            KeyName = jObjectName + "_MIN",
                            Value = decimalUnit,
                            Type = MeasureValue.MeaserValueType.MeasureLimits
                        };
                    }
                }

                //MAXIMUM
                var jToken_maximumValue = jsonObject.SelectToken("Maximum");
                if (jToken_maximumValue != null && jToken_maximumValue is JObject)
                {
                    var jToken_valuesUnited = jToken_maximumValue.SelectToken("DecimalUnit");
                    if (jToken_valuesUnited != null && jToken_valuesUnited is JObject)
                    {
                        string decimalUnit = DecimalUnit((JObject)jToken_valuesUnited);
                        limit_max = new MeasureValue()
                        {
                            KeyName = jObjectName + "_MAX",
                            Value = decimalUnit,
                            Type = MeasureValue.MeaserValueType.MeasureLimits
                        };
                    }
                }

                //TOLERANCE
                var jToken_toleranceValue = jsonObject.SelectToken("Tolerance");
                if (jToken_toleranceValue != null && jToken_toleranceValue is JObject)
                {
                    var jToken_valuesUnited = jToken_toleranceValue.SelectToken("DecimalUnit");
                    if (jToken_valuesUnited != null && jToken_valuesUnited is JObject)
                    {
                        string decimalUnit = DecimalUnit((JObject)jToken_valuesUnited);
                        limit_tolerance = new MeasureValue()
                        {
                            KeyName = jObjectName + jToken_toleranceValue.Value<string>("Name"),
                            Value = decimalUnit,
                            Type = MeasureValue.MeaserValueType.MeasureLimits
                        };
                    }
                }

                // With a constant present the bounds count as tolerance-derived, hence the _MINTOL
                // and _MAXTOL keys. A constant whose text equals a bound takes over that bound's
                // plain key; if it equals both, the later _MAX rename wins.
                if (limit_constant != null)
                {
                    if (limit_min != null)
                    {
                        limit_min.KeyName = jObjectName + "_MINTOL";
                        if (limit_min.Value == limit_constant.Value)
                        {
                            limit_constant.KeyName = jObjectName + "_MIN";
                        }
                    }
                    if (limit_max != null)
                    {
                        limit_max.KeyName = jObjectName + "_MAXTOL";
                        if (limit_max.Value == limit_constant.Value)
                        {
                            limit_constant.KeyName = jObjectName + "_MAX";
                        }
                    }
                    measuresList.Add(limit_constant);
                }
                if (limit_tolerance != null)
                {
                    measuresList.Add(limit_tolerance);
                }


                // When all three are present the bounds are folded into the tolerance text and not
                // listed separately. Otherwise each bound that exists is returned on its own,
                // after the constant and tolerance.
                if (limit_min != null && limit_max != null && limit_tolerance != null)
                {
                    limit_tolerance.Value += " [" + limit_min.Value + NonBreakSpace + "..." + NonBreakSpace + limit_max.Value + "]";
                }
                else
                {
                    if (limit_min != null)
                    {
                        measuresList.Add(limit_min);
                    }
                    if (limit_max != null)
                    {
                        measuresList.Add(limit_max);
                    }
                }


                if (measuresList.Count() > 0)
                {
                    return measuresList.ToArray();
                }
            }
            return null;
        }

        /// <summary>
        /// Parses the DutName text as JSON, and any exception while parsing yields null. Only the
        /// dutnamePvPanelType and dutnameFuseType kinds are read, both the same way: each property
        /// of the Value object becomes a TextState measure named after the property, with nested
        /// objects kept as their JSON text. Other kinds, or a Value with no properties, give null.
        /// </summary>
        private static MeasureValue[] ExtractDuteName(string json)
        {
            List<MeasureValue> measuresList = new List<MeasureValue>();

            JObject data = null;
            try
            {
                data = JObject.Parse(json);
            }
            catch (Exception)
            {
                return null;
            }

            if (data == null)
                return null;
            string typeOfDut = data.Value<string>("DutnameType");
            if (string.IsNullOrEmpty(typeOfDut))
                return null;

            //panel fotowoltaiczny
            if (typeOfDut == "dutnamePvPanelType")
            {
                var jToken = data.SelectToken("Value");
                if (jToken != null && jToken is JObject)
                {
                    foreach (var item in ((JToken)jToken).ToList<JToken>())
                    {
                        if (item is JProperty)
                            measuresList.Add(new MeasureValue()
                            {
                                KeyName = ((JProperty)item).Name,
                                Type = MeasureValue.MeaserValueType.TextState,
                                Value = ((JProperty)item).Value.ToString()
                            });
                    }
                }
            }
            else if (typeOfDut == "dutnameFuseType")
            {
                var jToken = data.SelectToken("Value");
                if (jToken != null && jToken is JObject)
                {
                    foreach (var item in ((JToken)jToken).ToList<JToken>())
                    {
                        if (item is JProperty)
                            measuresList.Add(new MeasureValue()
                            {
                                KeyName = ((JProperty)item).Name,
                                Type = MeasureValue.MeaserValueType.TextState,
                                Value = ((JProperty)item).Value.ToString()
                            });
                    }
                }
            }

            if (measuresList.Count() > 0)
            {
                return measuresList.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Flattens each parsed row into a dictionary for callers that expect key/value pairs.
        /// MeasureResult and Function are inserted first, so a measure using either key is dropped;
        /// for any other repeated KeyName the first measure in Measures order wins.
        /// </summary>
        public static List<Dictionary<string, string>> ParseETelbetorJsonToOldFormat(DataTable results)
        {
            List<Dictionary<string, string>> resultList = new List<Dictionary<string, string>>();

            var parseresult = ParseETelbetorJson(results);

            for (int i = 0; i < parseresult.Count; i++)
            {
                var dict = new Dictionary<string, string>();
                dict.Add("MeasureResult", parseresult[i].Evaluate);
                dict.Add("Function", parseresult[i].MeasureType);
                foreach (var item in parseresult[i].Measures)
                {
                    if (!dict.ContainsKey(item.KeyName))
                    {
                        dict.Add(item.KeyName, item.Value);
                    }
                }
                resultList.Add(dict);
            }

            return resultList;
        }

        /// <summary>
        /// Maps the spelled-out prefix names used in the JSON to SI symbols. Matching is exact, so
        /// the spellings in the cases must match the data; none, null and unknown names give an
        /// empty string.
        /// </summary>
        public static string stringToPrefix(string value)
        {
            switch (value)
            {
                case "none":
                    return string.Empty;
                case "atto":
                    return "a";
                case "femto":
                    return "f";
                case "pico":
                    return "p";
                case "nano":
                    return "n";
                case "micro":
                    return "µ";
                case "mili":
                    return "m";
                case "centy":
                    return "c";
                case "decy":
                    return "d";
                case "deka":
                    return "da";
                case "hekto":
                    return "h";
                case "kilo":
                    return "k";
                case "mega":
                    return "M";
                case "giga":
                    return "G";
                case "tera":
                    return "T";
                case "peta":
                    return "P";
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps unit names to display symbols and never returns null. Dimensionless, null and
        /// unknown names give an empty string, which DecimalUnit treats as having no unit.
        /// </summary>
        public static string stringToUnit(string value)
        {
            switch (value)
            {
                case "Dimensionless":
                    return string.Empty;
                case "Coulomb":
                    return "C";
                case "Celsius":
                    return "°C";
                case "Feet":
                    return "ft";
                case "Metre":
                    return "m";
                case "Percent":
                    return "%";
                case "VA":
                    return "VA";
                case "Lux":
                    return "lx";
                case "dB":
                    return "dB";
                case "Second":
                    return "s";
                case "Bit":
                    return "b";
                case "Farad":
                    return "F";
                case "Ampere":
                    return "A";
                case "Volt":
                    return "V";
                case "VoltDc":
                    return "V DC";
                case "VoltAc":
                    return "V AC";
                case "Ohm_ft":
                    return "Ω/ft";
                case "Ohm_m":
                    return "Ω⋅m";
                case "Ohm":
                    return "Ω";
                case "Hz":
                    return "Hz";
                case "Watt":
                    return "W";
                case "Var":
                    return "var";
                case "WattPerMetreSquare":
                    return "W/m²";

            }
            return string.Empty;
        }

        /// <summary>
        /// Read from the FlawedResult string of a DecimalUnit: No shows the plain value, Empty
        /// shows ---, and TooLow and TooHigh add a leading &lt; or &gt;.
        /// </summary>
        internal enum FlawedResult
        {
            No,
            Empty,
            TooLow,
            TooHigh,
        }

        /// <summary>
        /// One named display value with its category; KeyName is also the key used in the flat
        /// dictionary format.
        /// </summary>
        public class MeasureValue
        {
            public string KeyName { get; set; }
            public string Value { get; set; }
            public MeaserValueType Type { get; set; }

            /// <summary>
            /// Member names are matched against Destination strings by ExtractDecimalUnitStates, so
            /// renaming one stops those entries from parsing.
            /// </summary>
            public enum MeaserValueType
            {
                PrimaryMeasureResult,
                SecondaryMeasureResult,
                MeasureLimits,
                MeasureSetting,
                TextState,
                VisualInspection,
                ValueState,
                MeasureResult,
            }
        }

        /// <summary>
        /// Parsed form of one measurement: ID from measurement_data_id, the Metadata function in
        /// MeasureKey and MeasureType, and the MeasureResult value in Evaluate. Measures starts as
        /// an empty list, so callers append to it without a null check.
        /// </summary>
        public class ResultExtract
        {
            public string ID { get; set; }
            public string MeasureKey { get; set; }
            public string MeasureType { get; set; }
            public string Evaluate { get; set; } = string.Empty;
            public List<MeasureValue> Measures { get; set; } = new List<MeasureValue>();
        }
    }
}
