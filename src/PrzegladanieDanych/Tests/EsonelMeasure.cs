/*
 * Builds a result panel for one Esonel measurement and, on request, gathers plot data for it. The
 * constructor picks a status icon from the result's Evaluate text, then sorts each entry of the
 * result's Measures list into one of three flow panels: main results, secondary
 * results/limits/settings/visual-inspection tables, and other parameters. When plotting is
 * enabled, a plot icon runs PlotMIC. PlotMIC starts an external program once per plot spec, reads
 * its JSON output, and parses it in an old or a new format depending on a "dbVersion" marker. It
 * then turns the points into chart series in default units and hands them to frmChart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Meters;
using static Reader5.PrzegladanieDanych.ElvalixJsonResultModel;
using EsonelJsonResultModel = Reader5.PrzegladanieDanych.ElvalixJsonResultModel;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Reader5.PrzegladanieDanych.LOGGER;
using Reader5.Properties;
using Formatting = Newtonsoft.Json.Formatting;

namespace Reader5.PrzegladanieDanych.Tests
{
    internal sealed partial class EsonelMeasure : UserControl
    {
        /// <summary>
        /// Language lookup used for every label and message; set only by the parameterized
        /// constructor.
        /// </summary>
        private Lang _lang;
        /// <summary>
        /// Data file path passed, quoted, to the external program when plot data is requested.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Full path of CLIDartProgram\main.exe next to the running assembly, built in the
        /// constructor.
        /// </summary>
        private string _objectBoxAppPath;
        /// <summary>
        /// Parsed result that supplies Evaluate, Measures, ID and MeasureType to the constructor
        /// and PlotMIC.
        /// </summary>
        private EsonelValuesParser.ResultExtract _eTelbetorResult;

        /// <summary>
        /// Each string is one plot request: comma-separated names whose first entry is the x axis
        /// (see TranslateXCoordinateToParameterName), sent after the result ID to the external
        /// program.
        /// </summary>
        private static readonly string[] MICPlots = { "TimeProgress,RisoOnePair,RisoU,RisoI", "RisoU,RisoI" };
        private static readonly string[] IvCurvePlots = { "U,PowerP,Isc,I", "USTC,PowerSTC,IscSTC,ISTC",
            "TimeProgress,Irradiation,TemperaturePv", "TimeProgressExt0,IrradiationExt0,TemperaturePvExt0" };
        private static readonly string[] EvseDiagPlots = { "Time,U,CpPlus,CpMinus" };

        /// <summary>
        /// Only when the running product's name equals ReaderForm.TelbetorPE6Name does the
        /// background take the Krypton palette's control client colour; otherwise the designer
        /// colour stays.
        /// </summary>
        private void Pe6Compatible()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
                this.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient,PaletteState.Normal);
        }
        /// <summary>
        /// Measures whose KeyName is in this list are skipped before any label is made, so these
        /// keys never show, even the ones starting with "Fuse".
        /// </summary>
        private readonly String[] valueToHide = { "FuseId", "FuseType", "FuseSource", "ValueToDisplay", "FuseSource",
            "FuseIa35Value", "IARefLowCurrent", "IARef","GroupID", "FuseCharacteristicId" };
        /// <summary>
        /// Reads keyName from the given section, passing "!"+keyName+"!" as the default. For key
        /// "Ipe" that default is "!Ipe!".
        /// </summary>
        private String GetTranslate(String keyName, String section = "EsonelTests")
        {
            return _lang.ReadString(section, keyName, "!" + keyName + "!");
        }
        
        /// <summary>
        /// Parameterless constructor that only builds the designer layout, with no data and no
        /// language.
        /// </summary>
        public EsonelMeasure()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Builds the whole panel from eTelbetorResult: title, status icon, optional plot button
        /// and one label or table per measure. _lang, _filePath and _eTelbetorResult must be set
        /// before the loop because GetTranslate and PlotMIC read them.
        /// </summary>
        public EsonelMeasure(Lang lang, EsonelValuesParser.ResultExtract eTelbetorResult, String title, string filePath, bool plotAvailable)
        {
            MinimumSize = new System.Drawing.Size(300, 50);
            _filePath = filePath;
            _eTelbetorResult = eTelbetorResult;
            _lang = lang;

            _objectBoxAppPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\CLIDartProgram\\main.exe";
            
            InitializeComponent();
            Pe6Compatible();
            // The title takes the palette's separator font so it matches other Krypton headings.
            labelTitle.Font = KryptonManager.CurrentGlobalPalette.GetContentShortTextFont(PaletteContentStyle.SeparatorNormal, PaletteState.Normal);
            // The chained assignment gives both the title and the control itself the same palette
            // text colour.
            labelTitle.ForeColor = ForeColor = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonListItem,PaletteState.Normal);
            labelTitle.Text = title;
            // Layout stays suspended while labels are added and resumes after the loop.
            tableLayoutPanel1.SuspendLayout();
            // Evaluate is upper-cased, so "Good" and "good" both match "GOOD". Both spellings of
            // not applicable map to one icon. Any other text, including unknown values, gets the
            // bad-result icon.
            switch (_eTelbetorResult.Evaluate.ToUpper())
            {
                case "GOOD":
                    pictureBox1.Image = Resources.good_result;
                    break;
                case "INDEFINABLE":
                    pictureBox1.Image = Resources.indefinable;
                     break;
                case "NOTAPPLICABLE":
                case "NOT APPLICABLE":
                    pictureBox1.Image = Resources.not_applicable;
                    break;
                case "OMITTED":
                    pictureBox1.Image = Resources.omitted;
                    break;
                default:
                    pictureBox1.Image = Resources.bad_result;
                    break;
            }

            if (plotAvailable)
            {
                // The plot image comes from ReaderForm's resources under "buttonPlot.ImageLarge",
                // so this control reuses that form's plot button picture.
                System.ComponentModel.ComponentResourceManager resourceMIC_checkRes = new System.ComponentModel.ComponentResourceManager(typeof(ReaderForm));
                var picturebox2 = new System.Windows.Forms.PictureBox
                {
                    Image = ((System.Drawing.Image)(resourceMIC_checkRes.GetObject("buttonPlot.ImageLarge")))
                };
                picturebox2.Click += PictureBox2_Click;

                picturebox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
                picturebox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
                // The plot icon sits in the narrow left column below the status icon and spans
                // rows 1–3, beside all three result lists.
                tableLayoutPanel1.Controls.Add(picturebox2, 0, 1);
                tableLayoutPanel1.SetRowSpan(picturebox2,3);
            }

            // Dispatch by measure type. MeasureResult goes to mainResultList; secondary results,
            // limits, settings and visual inspection tables go to secondaryResultList; ValueState
            // and all other parameters go to otherResultList.
            for (int i = 0; i < _eTelbetorResult.Measures.Count; i++)
            {
                var measure = _eTelbetorResult.Measures[i];
                if (valueToHide.Contains(measure.KeyName)) continue;
                var newLabel = new LabelWithSubOrSuperscript { ForeColor = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonListItem,PaletteState.Normal) };

                if (measure.Type == EsonelValuesParser.MeasureValue.MeaserValueType.MeasureResult)
                {//totalResults
                    newLabel.Font =
                        new System.Drawing.Font(newLabel.Font.FontFamily, newLabel.Font.Size + 2,
                            System.Drawing.FontStyle.Bold);
                    // Values that already carry a comparison sign are joined without "=". For
                    // example, a translated name "Riso" with value ">999" gives "Riso >999".
                    if (measure.Value.StartsWith(">") || measure.Value.StartsWith("<"))
                        newLabel.Text = GetTranslate(measure.KeyName, "EsonelTests") + " " + measure.Value;
                    else
                        newLabel.Text = GetTranslate(measure.KeyName, "EsonelTests") + " = " + measure.Value;
                    mainResultList.Controls.Add(newLabel);
                }
                else if (measure.Type == EsonelValuesParser.MeasureValue.MeaserValueType.SecondaryMeasureResult)
                {//results
                    newLabel.Font =
                        new System.Drawing.Font(newLabel.Font.FontFamily, newLabel.Font.Size + 2,
                            System.Drawing.FontStyle.Regular);
                    newLabel.Text = GetTranslate(measure.KeyName, "EsonelTests") + " = " + measure.Value;
                    secondaryResultList.Controls.Add(newLabel);
                }
                else if (measure.Type == EsonelValuesParser.MeasureValue.MeaserValueType.MeasureLimits)
                {//limits
                    newLabel.Font =
                        new System.Drawing.Font(newLabel.Font.FontFamily, newLabel.Font.Size + 2,
                            System.Drawing.FontStyle.Regular);
                    // The key is split at its last underscore. For "Ipe_MAX", tmp is "MAX" and
                    // tmp1 is "Ipe", so the label becomes translate(Ipe)<sub>translate(MAX)</sub>
                    // = value, with the suffix wrapped in <sub> tags.
                    var lastIndex = measure.KeyName.LastIndexOf('_');
                    var tmp = measure.KeyName.Substring(lastIndex + 1);
                    if (tmp == "MAX" || tmp == "MIN" || tmp == "LIMTOL" || tmp == "MAXTOL" || tmp == "MINTOL")
                    {
                        var tmp1 = measure.KeyName.Substring(0, lastIndex);
                        newLabel.Text = GetTranslate(tmp1, "EsonelTests") + "<sub>" + GetTranslate(tmp, "EsonelTests") + "</sub> = " + measure.Value;
                    }
                    else
                        newLabel.Text = GetTranslate(measure.KeyName, "EsonelTests") + " = " + measure.Value;
                    secondaryResultList.Controls.Add(newLabel);
                }
                else if (measure.Type == EsonelValuesParser.MeasureValue.MeaserValueType.MeasureSetting)
                {//settings
                    newLabel.Font =
                        new System.Drawing.Font(newLabel.Font.FontFamily, newLabel.Font.Size + 2,
                            System.Drawing.FontStyle.Regular);
                    newLabel.Text = GetTranslate(measure.KeyName, "EsonelTests") + " = " + measure.Value;
                    secondaryResultList.Controls.Add(newLabel);
                }
                else if (measure.Type == EsonelValuesParser.MeasureValue.MeaserValueType.VisualInspection)
                {
                    // A visual inspection value is a JSON array of checks; BuildVisualControl
                    // turns it into grouped tables and the prepared label is discarded.
                    BuildVisualControl(measure.Value);
                }
                else if (measure.Type == EsonelValuesParser.MeasureValue.MeaserValueType.ValueState)
                {
                    // Only the two protection notification keys and keys starting with "Fuse"
                    // produce a label here; every other ValueState entry is skipped by the
                    // continue below.
                    newLabel.Font = new System.Drawing.Font(newLabel.Font, System.Drawing.FontStyle.Regular);
                    if (measure.KeyName == "ClampProtectionNotification" || measure.KeyName == "SnapbackProtectionNotification")
                    {
                        // These notifications show only their translated name, without the value.
                        var firstValue = GetTranslate(measure.KeyName);
                        newLabel.Text = firstValue;
                    }
                    else if(measure.KeyName.StartsWith("Fuse"))
                    {
                        var firstValue = GetTranslate(measure.KeyName);
                        // The raw value is encoded into a valid XML name to serve as the lookup
                        // key. A space becomes "_x0020_", so "Not used" is looked up as
                        // "Not_x0020_used", with the raw value as the default.
                        var tmpValue = XmlConvert.EncodeLocalName(measure.Value);
                        var secondValue = _lang.ReadString("EsonelParameterValues", tmpValue, measure.Value);
                        // firstValue is empty only when the lookup returns an empty string; then
                        // only the translated value is shown, with no "name:" prefix.
                        newLabel.Text = string.IsNullOrEmpty(firstValue) ? secondValue : firstValue + ": " + secondValue;
                    }
                    else
                        continue;
                    otherResultList.Controls.Add(newLabel);
                }
                else // other parametrs 
                {
                    // Keys of the form SV...MeasureDate and MeasurementNumber are left out of the
                    // other-parameters list.
                    if (measure.KeyName.StartsWith("SV") && measure.KeyName.EndsWith("MeasureDate"))
                        continue;

                    if (measure.KeyName == "MeasurementNumber") continue;
                    var firstValue = GetTranslate(measure.KeyName);
                    var tmpValue = XmlConvert.EncodeLocalName(measure.Value);
                    var secondValue = _lang.ReadString("EsonelParameterValues", tmpValue, measure.Value);
                    newLabel.Font = new System.Drawing.Font(newLabel.Font, System.Drawing.FontStyle.Regular);
                    newLabel.Text = string.IsNullOrEmpty(firstValue) ? secondValue : firstValue + ": " + secondValue;
                    otherResultList.Controls.Add(newLabel);
                }
            }

            tableLayoutPanel1.ResumeLayout();
        }

        /// <summary>
        /// Groups the inspection items by their "GroupName" into one two-column table per group.
        /// Row 0 of each table is a bold header spanning both columns. Each item adds a row with
        /// its Description on the left and its translated TestResult on the right. Items without a
        /// GroupName are skipped. The tables are added to secondaryResultList only after all items
        /// are processed.
        /// </summary>
        private void BuildVisualControl(string text)
        {
            JArray objects = JArray.Parse(text);
            // An empty array adds nothing to the panel.
            if (objects == null || objects.Count == 0)
            {
                return;
            }
            
            Dictionary<string,TableLayoutPanel> table = new Dictionary<string, TableLayoutPanel>();
            
            foreach (var it in objects)
            {
                var group = it.Value<string>("GroupName");
                if (group == null) continue;
                // The first item of a group creates its table; later items of the same group reuse
                // it through the dictionary.
                if (table.ContainsKey(group) == false)
                {
                    TableLayoutPanel tableitm = new TableLayoutPanel();
                    tableitm.AutoSize = true;
                    tableitm.ColumnCount = 2;
                    tableitm.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                    tableitm.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                    tableitm.RowCount = 1;
                    tableitm.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                    var grplabel = new LabelWithSubOrSuperscript {ForeColor = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonListItem,PaletteState.Normal) };
                    grplabel.Font = new System.Drawing.Font(grplabel.Font.FontFamily, grplabel.Font.Size + 2,
                        System.Drawing.FontStyle.Bold);
                    grplabel.Text = group;
                    
                    tableitm.Controls.Add(grplabel);
                    tableitm.SetRow(grplabel, 0);
                    tableitm.SetColumn(grplabel, 0);
                    tableitm.SetColumnSpan(grplabel, 2);
                    table.Add(group,tableitm);
               }
                
                var descirption = new LabelWithSubOrSuperscript { ForeColor = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonListItem,PaletteState.Normal) };
                descirption.Text = it.Value<string>("Description");
                 // RowCount is raised first so RowCount-1 is the new row. After the header
                 // (RowCount 1), the first item goes to row 1 and the next to row 2.
                 table[group].RowCount++;
                table[group].SetRow(descirption, table[group].RowCount-1);
                table[group].SetColumn(descirption, 0);
                table[group].Controls.Add(descirption);

                descirption = new LabelWithSubOrSuperscript { ForeColor = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonListItem,PaletteState.Normal) };
                // TestResult is lower-cased as the key in the "dataGridViewTests" section, and the
                // original text is the default.
                descirption.Text = _lang.ReadString("dataGridViewTests",
                    it.Value<string>("TestResult").ToLower(),
                    it.Value<string>("TestResult"));

                // The result label shares the row just added for the description, so RowCount is
                // not raised again.
                table[group].SetRow(descirption, table[group].RowCount-1);
                table[group].SetColumn(descirption, 1);
                table[group].Controls.Add(descirption);

            }

            foreach (var tbl in table)
            {
                secondaryResultList.Controls.Add(tbl.Value);
            }
        }

        
        /// <summary>
        /// The title text is passed to PlotMIC as the function name shown by the chart.
        /// </summary>
        private void PictureBox2_Click(object sender, EventArgs e)
        {
            PlotMIC(labelTitle.Text);
        }

        #region BridgingFromAnotherFile

        //needed while we supporting parse esonel json and orginal json //BEGIN
        //series contains ETelbetorJson results
        private (List<double> measureValue, List<double> timeValue) ParseToDefaultUnitEsonel(
            List<MeasureValues> measureValues, List<MeasureValues> timeValues)
        {
            // Pairs the entry at each index of measureValues with the entry at the same index of
            // timeValues, so timeValues needs at least as many entries. A pair is dropped when
            // either side's flawedResult is not exactly "No". Each value and its unit prefix are
            // joined with a space and converted by BraroraUnit. The first list returned holds the
            // measured values and the second the matching timeValues values.
            var valuesList = new List<double>();
            var timesList = new List<double>();
            int index = -1;
            foreach (var it in measureValues)
            {
                index++;
                if (timeValues[index].flawedResult != "No" || it.flawedResult != "No") continue;
                double val;
                BraroraUnit.ParseToDefaultUnitEsonel(it.originalValue + " " + it.originalUnitPrefix, out val);
                valuesList.Add(val);

                double time;
                var tmp = timeValues[index].originalValue + " " + timeValues[index].originalUnitPrefix;
                BraroraUnit.ParseToDefaultUnitEsonel(tmp, out time);
                timesList.Add(time);
            }

            return (valuesList, timesList);
        }
        
        private (List<double> measureValue, List<double> timeValue) ParseToDefaultUnitEsonel(List<PlotPoint> measureValues, List<PlotPoint> timeValues, List<StyleThreshold> formatters, List<StyleThreshold> timeFormatters, string unit, string timeUnit)
        {

            // New-format counterpart: pairs entries by index and stops at the end of the shorter
            // list. A pair is skipped when either value is null or either flawedResult is neither
            // null nor "No"; null counts as unflawed.
            var valuesList = new List<double>();
            var timesList = new List<double>();

            int index = -1;
            foreach (var it in measureValues)
            {
                index++;

                if (index >= timeValues.Count() || index >= measureValues.Count()) break;
                if (timeValues[index].value == null) continue;
                if (timeValues[index].flawedResult != "No" && (timeValues[index].flawedResult != null)) continue;
                if (it.value == null) continue;
                if (it.flawedResult != "No" && (it.flawedResult != null)) continue;
                // Both prefixes stay empty, so the converted text is value, space and unit symbol.
                // Value 950.5435 with unit "A" gives "950.5435 A".
                string unitType = "";
                string time = "";

                //950.5435 mA|ms
                double val;
                BraroraUnit.ParseToDefaultUnitEsonel(it.value + " " + unitType + unit, out val);
                valuesList.Add(val);

                double timexD;
                BraroraUnit.ParseToDefaultUnitEsonel(timeValues[index].value + " " + time + timeUnit, out timexD);
                timesList.Add(timexD);
            }

            return (valuesList, timesList);
        }

        #endregion
        
        /// <summary>
        /// Collects every series for the current result and opens the chart. The meter model comes
        /// from DeviceName, the plot specs from MeasureType, and one external call is made per
        /// spec. The line at the discharge range's start and end is drawn only if a new-format
        /// response carried DischargingData.
        /// </summary>
        private void PlotMIC(string function)
        {
            // frmChart.functionType is a static field, so it is set before the switch below reads
            // it and before the chart opens.
            frmChart.functionType = _eTelbetorResult.MeasureType;
            
            string[] vars = Enum.GetNames(typeof(Meter.MeterModel));
            var modelMeter = Meter.MeterModel.None;
            // Dashes are removed from DeviceName, then the first MeterModel name, in declaration
            // order, that the result starts with is taken. If none match, the model stays None.
            var model = _eTelbetorResult.Measures
                .FirstOrDefault(x => x.KeyName == "DeviceName")
                .Value.Replace("-", null);

            if (!string.IsNullOrEmpty(model))
            {
                foreach (var i in vars)
                {
                    if (model.StartsWith(i))
                    {
                        modelMeter = (Meter.MeterModel)Enum.Parse(typeof(Meter.MeterModel), i);
                        break;
                    }
                }
            }
            
            // MIC plots are the default; "IvCurve" and "DiagnosticEvse" measure types get their
            // own spec lists.
            var linesPlot = MICPlots;
            switch (frmChart.functionType)
            {
                case "IvCurve":
                    linesPlot = IvCurvePlots;
                    break;
                case "DiagnosticEvse": 
                    linesPlot = EvseDiagPlots;
                    break;
            }
            
            List<frmChart.chartSeries> plotData = new List<frmChart.chartSeries>();
            List<frmChart.chartSeries> xCoordDataArray = new List<frmChart.chartSeries>();

            // minY and maxY start at the opposite extremes so the first series sets both; they
            // only feed the chart with discharge lines.
            DischargingData discharging = null;
            double minY = double.MaxValue;
            double maxY = double.MinValue;

            foreach (var data in linesPlot)
            {
                // Each spec is sent as the result ID followed by the spec text, e.g. ID 42 and
                // "RisoU,RisoI" give "42 RisoU,RisoI".
                var json = GetObjectBoxData("-m", _eTelbetorResult.ID + " " + data, _objectBoxAppPath, _filePath);

                // Either error reply stops all plotting after one message box and a log entry;
                // series already gathered are not shown.
                if (json == "Error_1" || json == "Error_2")
                {
                    KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "error", "error"), this.FindForm().Text,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    Logger.WriteError("PlotMIC: CLIDart returned " + json);
                    return;
                }



                // "dbVersion" is looked for only within the first 50 characters. Its value is the
                // text between the next ':' and the following ','; for {"dbVersion":3,... that is
                // "3".
                int indexOf = json.IndexOf("dbVersion", 0, json.Length > 50 ? 50 : json.Length);
                string dbVersion = string.Empty;
                if (indexOf > -1)
                {
                    int indexStart = json.IndexOf(":", indexOf);
                    int indexEnd = json.IndexOf(",", indexStart);
                    dbVersion = json.AsSpan(indexStart + 1, indexEnd - (indexStart + 1)).ToString();
                }

                var nameMeasurement = string.Empty;
                // Three cases: "-1" shows an invalid-format message and the loop goes on to the
                // next spec; no marker means the old list format; any other value means the
                // PlotData2 format.
                if (dbVersion == "-1")
                {
                    MessageBox.Show(_lang.ReadString("frmChart", "InvalidFormat", "InvalidFormat"));
                }
                else if(string.IsNullOrEmpty(dbVersion))//old logic
                {
                    var toChart = DeserializePlotData(json);
                    if (toChart == null || toChart.Count == 0)
                        continue;

                    nameMeasurement = TranslateXCoordinateToParameterName(data);
                
                    var valuesT = new List<double>();
                    var valuesY = new List<double>();
                    // Element 0 holds the x-axis points, so series start at index 1. Each is
                    // paired with element 0 by index.
                    for (int i = 1; i < toChart.Count; i++)
                    {
                        (valuesT, valuesY) = ParseToDefaultUnitEsonel(toChart[i].measureValues, toChart[0].measureValues);

                        if (valuesT.Count == 0)
                            continue;

                        var xCoordinate = new frmChart.chartSeries()
                        {
                            name = nameMeasurement,
                            text = nameMeasurement,
                        };
                        var tmp = new frmChart.chartSeries()
                        {
                            name = EsonelValuesParser.stringToUnit(toChart[i].unit),
                            text = TranslateFunctionName(toChart[i].resultName) + "(" + nameMeasurement + ")",
                            xCoordinate = xCoordinate
                        };
                        // The first tuple element (measured values) becomes the series data, and
                        // the second (element 0's values) becomes its paired x-axis series.
                        tmp.dataY = valuesT.ToArray(); //valuesT <-> X
                        xCoordinate.dataY = valuesY.ToArray();
                        plotData.Add(tmp);
                        xCoordDataArray.Add(xCoordinate);
                        valuesY.Clear();
                        valuesT.Clear();
                    }
                }
                else //we parse json to classes not to axis. Needed axis build after class parse
                {
                    EsonelJsonResultModel.PlotData2 toChart = DeserializePlotData2(json);
                    // A spec is skipped when there is no measurement data, the x-axis entry has no
                    // submeasure, or the x axis has fewer than two points.
                    if (toChart == null || toChart.measurementData == null || toChart.measurementData.Count == 0 || toChart.measurementData[0].Submeasure.Count == 0) continue;
                    if (toChart.measurementData[0].Submeasure[0].flawedValues.Count < 2) continue;

                    var valuesT = new List<double>();
                    var valuesY = new List<double>();
                    
                    // The last non-null DischargingData across all specs is kept; a spec without
                    // one keeps the earlier value.
                    discharging = toChart.DischargingData ?? discharging;

                    nameMeasurement = TranslateXCoordinateToParameterName(data);
                    // Index 0 is the x axis. Every submeasure of each later measurement becomes
                    // its own series, all paired with the first submeasure of measurement 0.
                    for (int i = 1; i < toChart.measurementData.Count; i++)
                    {
                        if (toChart.measurementData[i] == null) continue;
                        for (int j = 0; j < toChart.measurementData[i].Submeasure.Count; j++)
                        {
                            EsonelJsonResultModel.MeasureValues2 currentMeasure = toChart.measurementData[i].Submeasure[j];
                            (valuesT,valuesY) = ParseToDefaultUnitEsonel(currentMeasure.flawedValues, toChart.measurementData[0].Submeasure[0].flawedValues,currentMeasure.valueFormatterInfo.styleThresholdList, toChart.measurementData[0].Submeasure[0].valueFormatterInfo.styleThresholdList, ConvertTextToEnumUnit(currentMeasure.unit), ConvertTextToEnumUnit(toChart.measurementData[0].Submeasure[0].unit));
                            
                            if (valuesT.Count == 0)
                                continue;
                            var tmpXCoord = new frmChart.chartSeries()
                            {
                                name = nameMeasurement + " [" + EsonelValuesParser.stringToUnit(toChart.measurementData[0].Submeasure[0].unit) + "]",
                                text = nameMeasurement,
                            };
                            var xCoordinate = new frmChart.chartSeries()
                            {
                                name = TranslateFunctionName(currentMeasure.name) + " [" + EsonelValuesParser.stringToUnit(currentMeasure.unit) + "]",
                                text = TranslateFunctionName(currentMeasure.name) + "(" + nameMeasurement + ")", 
                                xCoordinate = tmpXCoord
                            };
                            xCoordinate.dataY = valuesT.ToArray(); //valuesT <-> X

                            // The Count check above ensures dataY is not empty, so Min and Max
                            // have values to work on.
                            minY = Math.Min(xCoordinate.dataY.Min(), minY);
                            maxY = Math.Max(xCoordinate.dataY.Max(), maxY);

                            tmpXCoord.dataY = valuesY.ToArray();
                            plotData.Add(xCoordinate);
                            xCoordDataArray.Add(tmpXCoord);
                            valuesY.Clear();
                            valuesT.Clear();
                        }
                    }
                } 
            }

            // Without discharge data a plain chart opens; otherwise vertical lines are drawn at
            // the discharge start and end within the collected Y range.
            if (discharging == null)
                frmChart.ShowSerierChar(this.FindForm(), plotData, xCoordDataArray, _lang, function, modelMeter);
            else if (discharging != null)
                frmChart.showSeriesChartWithVerticalLine(this.FindForm(), plotData, xCoordDataArray, _lang, function, maxY, minY, discharging.start, discharging.end, modelMeter);
        }

        /// <summary>
        /// Maps unit names from the new format to EnumUnit member names for BraroraUnit. "VoltAc",
        /// "VoltDc" and "Volt" all become "V". Any unlisted name gives "NaN".
        /// </summary>
        private String ConvertTextToEnumUnit(string text)
        {
            switch (text)
            {
                case "Ohm":
                    return EnumUnit.Ω.ToString();
                case "Ampere":
                    return EnumUnit.A.ToString();
                case "Second":
                    return EnumUnit.s.ToString();
                case "Watt":
                    return EnumUnit.W.ToString();
                case "VoltAc":
                case "VoltDc":
                case "Volt":
                    return EnumUnit.V.ToString();
                case "Hz":
                    return EnumUnit.Hz.ToString();
                case "Lux":
                    return EnumUnit.Lx.ToString();
                case "Va":
                    return EnumUnit.VA.ToString();
                case "Var":
                    return EnumUnit.var.ToString();
                case "Metre":
                    return EnumUnit.m.ToString();
                default:
                    return EnumUnit.NaN.ToString();
            }
        }

        /// <summary>
        /// Reads the x-axis name before the first comma of a spec, so the spec needs at least one
        /// comma. "U" and "USTC" give "U", "RisoU" gives "Uiso", and everything else, including
        /// time axes, gives "t".
        /// </summary>
        private string TranslateXCoordinateToParameterName(string plots)
        {
            int index = plots.IndexOf(',');
            var xAxis = plots.AsSpan(0, index);
            if (xAxis.SequenceEqual("U".AsSpan()) || xAxis.SequenceEqual("USTC".AsSpan()))
                return "U";
            if (xAxis.SequenceEqual("RisoU".AsSpan()))
                return "Uiso";
            return "t";
        }
        
        /// <summary>
        /// Turns function names into short chart symbols; both "IscSTC" and "ISTC" give "Istc", and
        /// unknown names pass through unchanged.
        /// </summary>
        private string TranslateFunctionName(string func)
        {
            switch (func)
            {
                case "RisoOnePair":
                    return "Riso";
                case "RisoU":
                    return "Uiso";
                case "RisoI":
                    return "Il";
                case "PowerP":
                    return "P";
                case "PowerSTC":
                    return "Pstc";
                case "Irradiation":
                    return "E1";
                case "IrradiationExt0":
                    return "E2";
                case "TemperaturePv":
                    return "Tpv1";
                case "TemperaturePvExt0":
                    return "Tpv2";
                case "Isc":
                    return "I";
                case "IscSTC":
                    return "Istc";
                case "ISTC":
                    return "Istc";
                default:
                    return func;
            }
        }

        /// <summary>
        /// Runs the program at objBoxAppPath hidden, with parametr, the quoted file path and id as
        /// arguments, e.g. -m "path" 42 RisoU,RisoI. It returns everything the program writes to
        /// standard output, read until the stream ends.
        /// </summary>
        public static string GetObjectBoxData(String parametr, String id, String objBoxAppPath, String filePath)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            process.StartInfo.Arguments = parametr + " " + "\"" + filePath + "\" " + id; //id -> plots
            process.StartInfo.FileName = objBoxAppPath;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardInput = true;
            process.Start();
            return process.StandardOutput.ReadToEnd(); //id -> plots
        }

        /// <summary>
        /// Old format: a JSON list whose first element is the x axis and whose later elements are
        /// series.
        /// </summary>
        private List<EsonelJsonResultModel.PlotData> DeserializePlotData(string json)
        {
            return JsonConvert.DeserializeObject<List<EsonelJsonResultModel.PlotData>>(json);
        }
        /// <summary>
        /// New format: one object holding measurementData and, when present, DischargingData.
        /// </summary>
        private EsonelJsonResultModel.PlotData2 DeserializePlotData2(string json)
        {
            return JsonConvert.DeserializeObject<EsonelJsonResultModel.PlotData2>(json);
        }
    }
}
