/*
 * Plain classes that mirror JSON documents for Newtonsoft.Json, which this file imports, all
 * nested in one static holder. One tree starts at MeasuresList, whose parameters carry limits and
 * states that each end in a DecimalUnit. Plot data comes in two shapes: PlotData, with
 * MeasureValues properties, and PlotData2, with public fields down to PlotPoint and
 * StyleThreshold. The classes hold no logic and share no state, so only member names and types
 * decide which JSON keys bind and what values fit.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Reader5.PrzegladanieDanych
{
    /// <summary>
    /// Static, so it is never instantiated; it only groups the nested types, which callers name as
    /// ElvalixJsonResultModel.MeasuresList and so on.
    /// </summary>
    public static class ElvalixJsonResultModel
    {
        public class MeasuresList
        {
            public string Metadata { get; set; }
            public UserDefinedMeasureParameters UserDefinedMeasureParameters { get; set; }
            public List<TextStates> TextStates { get; set; }
            public List<ValueStates> ValueStates { get; set; }
            public List<DecimalUnitStates> DecimalUnitStates { get; set; }
        }

        /// <summary>
        /// Same members as MeasuresList, but a separate type, so a value of one can't be assigned
        /// to the other without copying.
        /// </summary>
        public class VisualTestMeasuresList
        {
            public string Metadata { get; set; }
            public UserDefinedMeasureParameters UserDefinedMeasureParameters { get; set; }
            public List<TextStates> TextStates { get; set; }
            public List<ValueStates> ValueStates { get; set; }
            public List<DecimalUnitStates> DecimalUnitStates { get; set; }
        }

        public class VisualTestMeasure
        {
            public string Description { get; set; }
            public string TestResult { get; set; }
        }

        /// <summary>
        /// Guid is a non-nullable value type, so when its key is absent it keeps its default
        /// instead of becoming null.
        /// </summary>
        public class UserDefinedMeasureParameters
        {
            public string Measure { get; set; }
            public List<TextStates> TextStates { get; set; }
            public List<Options> Options { get; set; }
            public List<DecimalUnitStates> DecimalUnitStates { get; set; }
            public List<MeasureLimits> MeasureLimits { get; set; }

            public Guid Guid { get; set; }
        }

        public class Options
        {
            public string MeasureSettingsType { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Minimum, Maximum and LimitWithTolerance are three distinct classes with identical
        /// members, and each ends in a DecimalUnit.
        /// </summary>
        public class MeasureLimits
        {
            public string Name { get; set; }
            public Minimum Minimum { get; set; }
            public Maximum Maximum { get; set; }
            public LimitWithTolerance LimitWithTolerance { get; set; }
        }

        public class Minimum
        {
            public string Name { get; set; }
            public string Destination { get; set; }
            public DecimalUnit DecimalUnit { get; set; }
        }

        public class Maximum
        {
            public string Name { get; set; }
            public string Destination { get; set; }
            public DecimalUnit DecimalUnit { get; set; }
        }

        public class LimitWithTolerance
        {
            public string Name { get; set; }
            public string Destination { get; set; }
            public DecimalUnit DecimalUnit { get; set; }
        }

        public class DecimalUnitStates
        {
            public string Name { get; set; }
            public string Destination { get; set; }
            public DecimalUnit DecimalUnit { get; set; }
        }
        public class TextStates
        {
            public string Name { get; set; }
            public string Text { get; set; }
        }

        public class ValueStates
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        public class DecimalUnit
        {
            /// <summary>
            /// decimal keeps the JSON number's decimal digits exactly, unlike the double used by
            /// the plot classes.
            /// </summary>
            public decimal Value { get; set; }
            public string Unit { get; set; }
            public string Prefix { get; set; }
            public string FlawedResult { get; set; }
            public string FormatResolution { get; set; }
        }

        /// <summary>
        /// The lower-case names match camel-case keys directly, and Json.NET also matches property
        /// names case-insensitively when reading.
        /// </summary>
        public class PlotData
        {
            public int id { get; set; }
            public int resultId { get; set; }
            public string resultName { get; set; }
            public string name { get; set; }
            public string unit { get; set; }

            public string unitPrefix { get; set; }
            public List<MeasureValues> measureValues { get; set; }
        }


        public class MeasureValues
        {
            public int id { get; set; }
            /// <summary>
            /// Nullable, so a JSON null here reads as null instead of failing conversion to double.
            /// </summary>
            public double? originalValue { get; set; }
            public string originalUnitPrefix { get; set; }
            public string flawedResult { get; set; }
            public int precisionResolution { get; set; }
        }

        /// <summary>
        /// Uses public fields rather than properties; Json.NET binds public fields the same way.
        /// </summary>
        public class PlotData2
        {
            public string dbVersion;
            /// <summary>
            /// The field is named like its type; the JSON key DischargingData supplies start and
            /// end.
            /// </summary>
            public DischargingData DischargingData;
            public List<MeasurementData> measurementData;
        }

        public class MeasurementData
        {
            public List<MeasureValues2> Submeasure;
        }

        public class DischargingData
        {
            public double start;
            public double end;
        }

        public class MeasureValues2
        {
            public string name;
            public string unit;
            public FormatterInfo valueFormatterInfo;
            public List<PlotPoint> flawedValues;
                
        }


        public class FormatterInfo
        {
            public List<StyleThreshold> styleThresholdList;
        }

        public class PlotPoint
        {
            /// <summary>
            /// Nullable, so a point whose value is JSON null still deserializes and keeps its
            /// flawedResult.
            /// </summary>
            public double? value;
            public string flawedResult;
        }

        public class StyleThreshold
        {
            public FormatterStyle formatterStyle;
            public ThresholdRange thresholdRange;
        }

        public class FormatterStyle
        {
            public string prefix;
            public int precision;
        }

        public class ThresholdRange
        {
            /// <summary>
            /// Nothing ties top to bottom; either may be larger, as the JSON gives them.
            /// </summary>
            public double top;
            public double bottom;
        }

    }
}
