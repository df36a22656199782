/*
 * Shows measurement data as ZedGraph charts on a Krypton ribbon form, either as a modal dialog or
 * drawn off screen into an image. Static entry points create the form, store the raw input in
 * _listaSerii along with a chart type, and then either show the form modally or call BuildData and
 * PrepareChart themselves and capture the image. When the form is shown, its Shown handler calls
 * BuildData and PrepareChart. BuildData turns the input into chartNormalisedSeries keyed by
 * display text and fills the ribbon with series check buttons or, when MeterHelper.IsEsonel is
 * true for the meter model, a combo of preset series groups. Every ribbon change collects the
 * current selection and calls PrepareChart again, which rebuilds curves and axes from scratch.
 * Axis limits computed for Series charts stay in fields that the zoom and mouse handlers read, and
 * each colour button is matched to its curve by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Ionic.Zlib;
using Newtonsoft.Json;
using Reader4Helper;
using Color = System.Drawing.Color;
using KryptonRibbonGroupButton = ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton;
using KryptonRibbonGroupComboBox = ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox;
using KryptonRibbonGroupItem = ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem;
using KryptonRibbonGroupSeparator = ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator;
using KryptonRibbonGroupTriple = ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using PopupControl;
using System.Linq;
using ZedGraph;
using System.Drawing.Imaging;
using KryptonColorButton = ComponentFactory.Krypton.Toolkit.KryptonColorButton;
using Point = System.Drawing.Point;

namespace Reader5.PrzegladanieDanych.LOGGER
{
    /// <summary>
    /// One form instance holds one chart. An entry point sets the chart type before BuildData runs,
    /// and that type decides both how the input is converted and how PrepareChart draws it. The
    /// static entry points create the instance, show it or capture its image, and dispose it
    /// afterwards.
    /// </summary>
    internal class frmChart : KryptonForm
    {
        /// <summary>
        /// Set by the series entry points and left at the default 0 by the others. BuildData and
        /// PrepareChart pass it to MeterHelper.IsEsonel. That result chooses between per-series
        /// check buttons and the preset combo box, and turns on the shared-unit axis scaling.
        /// </summary>
        DaslFetcher.Meters.Meter.MeterModel meterModel;
        /// <summary>
        /// Vertical extent of the two marker lines. addVerticalLine scales both ends by 1.2, so a
        /// maxValue of 10 gives a line top of 12.
        /// </summary>
        double maxValue = 0;
        double minValue = 0;
        /// <summary>
        /// X positions of the two marker lines. BuildData adds the lines only when both are
        /// non-zero, so a marker at exactly X = 0 is not drawn.
        /// </summary>
        double xValue1 = 0;
        double xValue2 = 0;
        /// <summary>
        /// Limits found for Series charts in PrepareChart. yMin/yMax cover curves on left axes and
        /// y2Min/y2Max cover curves on right axes. The zoom and mouse handlers clamp axis scales
        /// against these values.
        /// </summary>
        double yMax = 0;
        double yMin = 0;
        double y2Max = 0;
        double y2Min = 0;
        /// <summary>
        /// X limits compared against the X axis scale by the zoom and mouse handlers. PrepareChart
        /// sets both to 0 when it draws a Series chart.
        /// </summary>
        double xMax = 0;
        double xMin = 0;
        /// <summary>
        /// Raw input whose shape depends on the chart type. Oscylogram, HarmonicBar and Series use
        /// a List&lt;chartSeries&gt;. Plot uses a List&lt;object&gt; holding the time column name,
        /// the selected column indices and the DataGridView. BuildData reads it once and then sets
        /// it to null, so the conversion happens only on the first BuildData call of a form.
        /// </summary>
        object _listaSerii = null;
        /// <summary>
        /// Converted series keyed by their cleaned display text. Ribbon buttons carry the same text
        /// in Tag, and combo presets list the same names, which is how every selection handler
        /// finds the data again. Dictionary.Add throws on a repeated key, so two input series with
        /// the same cleaned text stop BuildData with an exception.
        /// </summary>
        Dictionary<string, chartNormalisedSeries> _NormalisedSeries;
        Lang _lang;
        string _title;
        /// <summary>
        /// Set only by the list overload of ShowSerierChar, to the number of X series passed;
        /// otherwise it stays 1.
        /// </summary>
        int countXaxis = 1;
        /// <summary>
        /// Gate for the clamping in ZedGraphControl1_MouseUpEvent and ZedGraphControl1_ZoomEvent:
        /// both return at once while it is false. It starts true, and PrepareChart sets it to false
        /// each time it draws.
        /// </summary>
        bool constraintsSet = true;
        /// <summary>
        /// X caption used in point tooltips. The Series entry points take it from the text of the
        /// first X series; ShowPrinter leaves it empty.
        /// </summary>
        public string xTitle = "";
        /// <summary>
        /// Used only for Plot charts. While BuildData reads cells, it holds the grid column name of
        /// the time column. BuildData then replaces it with that column's header text, which
        /// PrepareChart shows as the X axis title.
        /// </summary>
        string timeColumn = "";
        /// <summary>
        /// Selects the conversion branch in BuildData and the drawing branch in PrepareChart.
        /// Oscylogram and HarmonicBar points are added without an X array, Plot points use dates as
        /// X, and Series points take X from a separate X series.
        /// </summary>
        internal enum chartType
        {
            Oscylogram,
            HarmonicBar,
            Plot,
            Series
        }
        /// <summary>
        /// Labels of the two marker curves. ZedGraphControl1_PointValueEvent gives no tooltip text
        /// for curves with these labels. BuildData replaces the placeholders with translated texts
        /// before it adds the lines.
        /// </summary>
        string curveNameN1 = "TEST";
        string curveNameN2 = "TEST1";
        /// <summary>
        /// Set by each entry point right after construction and read by BuildData, PrepareChart,
        /// the tooltip handler and the auto zoom button.
        /// </summary>
        chartType typWykresu;
        /// <summary>
        /// Palette read by getColor in order. With seven entries, the eighth colour index wraps
        /// back to blue.
        /// </summary>
        static Color[] listaKolorow = new Color[] { Color.Blue, Color.Red, Color.SkyBlue, Color.Gold, Color.Chocolate, Color.Green, Color.Black };
        /// <summary>
        /// Input series handed in by callers. A series whose xCoordinate is null is itself an X
        /// series (isXCoordinate). A Y series points at the X series whose dataY supplies its X
        /// values, and the two arrays are paired by index.
        /// </summary>
        internal class chartSeries
        {
            internal string name;
            internal string text;
            internal chartSeries xCoordinate;
            internal double[] dataY;
            internal bool isXCoordinate
            {
                get
                {
                    return xCoordinate == null;
                }
            }
        }
        /// <summary>
        /// Chart-ready form of one series, built by BuildData or addVerticalLine and drawn by
        /// PrepareChart. MAX and MIN are filled only for Oscylogram input, where they choose a
        /// fixed symmetric axis range. Setting axisIsVisible to false keeps the curve on a hidden
        /// left axis.
        /// </summary>
        class chartNormalisedSeries
        {
            internal string name;
            internal string text;
            internal string xLabel;
            internal Color color;
            internal int MAX;
            internal int MIN;
            internal bool axisIsVisible = true;
            internal SymbolType symbolTypeAtDataPoints = SymbolType.None;
            internal PointPairList point = new PointPairList();
        }
        /// <summary>
        /// Preset combo entries for Esonel series charts. Each key is the caption shown in the
        /// combo, and each value lists the series texts drawn together when that caption is picked.
        /// BuildData keeps only entries for which at least one listed name was among the built
        /// series.
        /// </summary>
        readonly static Dictionary<string, string[]> riso = new Dictionary<string, string[]>()
            {
                    { "Riso(t), Il(t)", new string[] { "Riso(t)", "Il(t)" } }, { "Riso(t), Uiso(t)", new string[] { "Riso(t)", "Uiso(t)" } },
                    { "Uiso(t), Il(t)", new string[] { "Uiso(t)", "Il(t)" } }, { "Il(Uiso)", new string[] {"Il(Uiso)"} },
            };
        /// <summary>
        /// These fields refer to the same dictionary instance as riso, so the RISO, SV, DD, DAR and
        /// PI function types, and the fallback, all offer the same presets.
        /// </summary>
        readonly static Dictionary<string, string[]> dd = riso;
        readonly static Dictionary<string, string[]> sv = riso;
        readonly static Dictionary<string, string[]> pi = riso;
        readonly static Dictionary<string, string[]> dar = riso;
        readonly static Dictionary<string, string[]> rampTest = riso;
        /// <summary>
        /// Presets offered when functionType is "IvCurve"; each entry pairs two of the series
        /// texts.
        /// </summary>
        readonly static Dictionary<string, string[]> IvCurve = new Dictionary<string, string[]>()
            {
                    { "I(U), Istc(U)", new string[] { "I(U)", "Istc(U)" } }, { "P(U), Pstc(U)", new string[] { "P(U)", "Pstc(U)" } },
                    { "I(U), P(U)", new string[] { "I(U)","P(U)" } }, { "Istc(U), Pstc(U)", new string[] { "Istc(U)", "Pstc(U)"} },
                    { "E1(t), Tpv1(t)", new string[] { "E1(t)","Tpv1(t)" }}, { "E2(t), Tpv2(t)", new string[] { "E2(t)","Tpv2(t)" }}
            };
        /// <summary>
        /// Single preset offered when functionType is "DiagnosticEvse"; for that function
        /// PrepareChart also places CP+ and CP- labels.
        /// </summary>
        readonly static Dictionary<string, string[]> EvseDiagCurve = new Dictionary<string, string[]>()
            {
                    { "EVSE DIAG", new string[] { "U(t)"}},
            };
        /// <summary>
        /// Static, so one value is shared by every chart form. It picks the preset dictionary in
        /// BuildData and is the attachment description when no combo exists. The value
        /// "DiagnosticEvse" turns on the CP+/CP- labels in PrepareChart.
        /// </summary>
        internal static string functionType;
        /// <summary>
        /// The title template from ReadString has %1% replaced by meterName and %2% by time.
        /// ShowDialog blocks until the user closes the form. The data is converted only when the
        /// Shown event runs BuildData, and the form is disposed right after it closes.
        /// </summary>
        internal static void ShowOscylogram(Form owner, List<chartSeries> listaSerii, Lang lang, string meterName, string time)
        {
            frmChart wykres = new frmChart();
            wykres.typWykresu = chartType.Oscylogram;
            wykres._lang = lang;
            wykres._listaSerii = listaSerii;
            wykres._title = wykres._lang.ReadString("frmChart", "chartOscylogram", "chartOscylogram").Replace("%1%", meterName).Replace("%2%", time);
            wykres._lang.WczytajAutoDlaKontenera(wykres.Controls, true, wykres.Name);
            wykres.ShowDialog(owner);
            wykres.Dispose();
        }
        /// <summary>
        /// Same flow as ShowOscylogram but with the HarmonicBar type, which also makes BuildData
        /// show the first-harmonic option group.
        /// </summary>
        internal static void ShowHarmonicBar(Form owner, List<chartSeries> listaSerii, Lang lang, string meterName, string time)
        {
            frmChart wykres = new frmChart();
            wykres.typWykresu = chartType.HarmonicBar;
            wykres._lang = lang;
            wykres._listaSerii = listaSerii;
            wykres._title = wykres._lang.ReadString("frmChart", "chartHarmonoicBar", "chartHarmonoicBar").Replace("%1%", meterName).Replace("%2%", time);
            wykres._lang.WczytajAutoDlaKontenera(wykres.Controls, true, wykres.Name);
            wykres.ShowDialog(owner);
            wykres.Dispose();
        }
        /// <summary>
        /// Packs the three Plot inputs into a List&lt;object&gt; in the fixed order that
        /// BuildData's casts expect: index 0 is the time column name, index 1 the selected column
        /// indices, index 2 the grid. Only %1% is replaced in the title.
        /// </summary>
        internal static void ShowPlotChar(Form owner, DataGridView dgv, List<int> selectedColumns, string timeColumns, Lang lang, string meterName)
        {
            frmChart wykres = new frmChart();
            wykres.typWykresu = chartType.Plot;
            wykres._lang = lang;
            wykres._listaSerii = new List<object>();
            ((List<object>)wykres._listaSerii).Add(timeColumns);
            ((List<object>)wykres._listaSerii).Add(selectedColumns);
            ((List<object>)wykres._listaSerii).Add(dgv);
            wykres._title = wykres._lang.ReadString("frmChart", "chartPlot", "chartPlot").Replace("%1%", meterName);
            wykres._lang.WczytajAutoDlaKontenera(wykres.Controls, true, wykres.Name);
            wykres.ShowDialog(owner);
            wykres.Dispose();
        }
        /// <summary>
        /// Draws a Series chart without showing the form. The X series goes first in the list,
        /// BuildData and PrepareChart are called directly, and the control's image is captured
        /// before the form is disposed. Because the form is never shown, frmOscylogram_Shown does
        /// not run here. With no checked series, PrepareChart is skipped and the image holds an
        /// empty pane.
        /// </summary>
        internal static System.Drawing.Image generateImageFromMIC15k1(Form owner, List<chartSeries> serie, chartSeries seriaX, Lang lang, string title, double maxValue, double minValue, double xValue1, double xValue2)
        {
            frmChart wykres = new frmChart();
            wykres.maxValue = maxValue;
            wykres.minValue = minValue;
            wykres.xValue1 = xValue1;
            wykres.xValue2 = xValue2;
            wykres.typWykresu = chartType.Series;
            wykres.xTitle = seriaX.text;
            wykres._lang = lang;
            wykres._listaSerii = new List<chartSeries>();
            ((List<chartSeries>)wykres._listaSerii).Add(seriaX);
            ((List<chartSeries>)wykres._listaSerii).AddRange(serie);
            wykres._title = title;
            wykres._lang.WczytajAutoDlaKontenera(wykres.Controls, true, wykres.Name);
            wykres.BuildData();
            // Collects the series whose ribbon button starts checked. In the non-Esonel Series
            // branch those are the positions 0 to 2 of the input list, so with one X series at
            // position 0 the first two Y series are drawn, plus any marker lines. Combo entries
            // are not read here.
            List<chartNormalisedSeries> selectedSeries = new List<chartNormalisedSeries>();
            for (int i = 0; i < wykres.groupChartElementsGallery.Items.Count; i++)
            {
                if (wykres.groupChartElementsGallery.Items[i] is KryptonRibbonGroupButton && ((KryptonRibbonGroupButton)wykres.groupChartElementsGallery.Items[i]).Checked)
                {
                    selectedSeries.Add(wykres._NormalisedSeries[((KryptonRibbonGroupButton)wykres.groupChartElementsGallery.Items[i]).Tag.ToString()]);
                }
            }
            if(selectedSeries.Count > 0)
            {
                wykres.PrepareChart(selectedSeries);
            }
            wykres.Enabled = true;
            wykres.Refresh();
            System.Drawing.Image image = wykres.zedGraphControl1.GetImage();
            wykres.Dispose();
            return image;
        }

        /// <summary>
        /// Like the list overload of ShowSerierChar, but also stores the marker values for
        /// BuildData. All entries of seriaX go in before the Y series, and xTitle comes from
        /// seriaX[0], so the list must hold at least one X series.
        /// </summary>
        internal static void showSeriesChartWithVerticalLine(Form owner, List<chartSeries> serie, List<chartSeries> seriaX, Lang lang, string title, double maxValue, double minValue, double xValue1, double xValue2, DaslFetcher.Meters.Meter.MeterModel device = 0)
        {
            frmChart wykres = new frmChart();
            wykres.meterModel = device;
            wykres.maxValue = maxValue;
            wykres.minValue = minValue;
            wykres.xValue1 = xValue1;
            wykres.xValue2 = xValue2;
            wykres.typWykresu = chartType.Series;
            wykres.xTitle = seriaX[0].text;
            wykres._lang = lang;
            wykres._listaSerii = new List<chartSeries>();
            ((List<chartSeries>)wykres._listaSerii).AddRange(seriaX);
            ((List<chartSeries>)wykres._listaSerii).AddRange(serie);
            wykres._title = title;
            wykres._lang.WczytajAutoDlaKontenera(wykres.Controls, true, wykres.Name);
            wykres.ShowDialog(owner);
            wykres.Dispose();
        }

        /// <summary>
        /// Single-X overload. When there are no Y series, no X series or an empty X array, it shows
        /// a translated message and returns, so the chart form is not opened with nothing to plot.
        /// </summary>
        internal static void ShowSerierChar(Form owner, List<chartSeries> serie, chartSeries seriaX, Lang lang, string title)
        {
            if (serie == null || serie.Count == 0 || seriaX == null || seriaX.dataY.Length == 0)
            {
                KryptonMessageBox.Show(owner, lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart")); return;
            }
            // The callers pass the shared X separately; a series without its own X is drawn against it.
            foreach (chartSeries s in serie) if (s.xCoordinate == null) s.xCoordinate = seriaX;
            // Wraps the X series in a one-element list and continues in the list overload with the
            // default meter model.
            ShowSerierChar(owner, serie, new List<chartSeries>(new chartSeries[] { seriaX }), lang, title);
        }

        /// <summary>
        /// List overload. X series are placed in front of the Y series. BuildData tells them apart
        /// by isXCoordinate rather than by position, so any number of X series can come first.
        /// </summary>
        internal static void ShowSerierChar(Form owner, List<chartSeries> serie, List<chartSeries> seriaX, Lang lang, string title, DaslFetcher.Meters.Meter.MeterModel device = 0)
        {
            frmChart wykres = new frmChart();
            wykres.meterModel = device;
            wykres.typWykresu = chartType.Series;
            wykres.xTitle = seriaX[0].text;
            wykres._lang = lang;
            wykres._listaSerii = new List<chartSeries>();
            if(seriaX != null)
            {
                wykres.countXaxis = seriaX.Count;
                ((List<chartSeries>)wykres._listaSerii).AddRange(seriaX);
            }
            ((List<chartSeries>)wykres._listaSerii).AddRange(serie);
            wykres._title = title;
            wykres._lang.WczytajAutoDlaKontenera(wykres.Controls, true, wykres.Name);
            wykres.ShowDialog(owner);
            wykres.Dispose();
        }

        /// <summary>
        /// Draws off screen like generateImageFromMIC15k1, but with the title shown inside the pane
        /// and no meter model or marker values. The non-Esonel branch of BuildData therefore runs
        /// and no vertical lines are added. The form stays hidden and disabled while the chart is
        /// built, and the captured image is returned after disposal.
        /// </summary>
        internal static System.Drawing.Image ShowPrinter(Form owner, List<chartSeries> serie, chartSeries seriaX, Lang lang, string title)
        {
            frmChart wykres = new frmChart();
            wykres.zedGraphControl1.GraphPane.Title.IsVisible = true;
            wykres.zedGraphControl1.GraphPane.Title.Text = title;
            wykres.Visible = false;
            wykres.typWykresu = chartType.Series;
            wykres._lang = lang;
            wykres._listaSerii = new List<chartSeries>();
            ((List<chartSeries>)wykres._listaSerii).Add(seriaX);
            ((List<chartSeries>)wykres._listaSerii).AddRange(serie);
            wykres._title = title;
            wykres._lang.WczytajAutoDlaKontenera(wykres.Controls, true, wykres.Name);
            wykres.Enabled = false;
            wykres.Refresh();
            wykres.BuildData();
            List<chartNormalisedSeries> selectedSeries = new List<chartNormalisedSeries>(wykres._NormalisedSeries.Values);
            selectedSeries = new List<chartNormalisedSeries>();

            for (int i = 0; i < wykres.groupChartElementsGallery.Items.Count; i++)
            {
                if (wykres.groupChartElementsGallery.Items[i] is KryptonRibbonGroupButton && ((KryptonRibbonGroupButton)wykres.groupChartElementsGallery.Items[i]).Checked)
                {
                    selectedSeries.Add(wykres._NormalisedSeries[((KryptonRibbonGroupButton)wykres.groupChartElementsGallery.Items[i]).Tag.ToString()]);
                }
            }
            if (selectedSeries.Count > 0)
            {
                wykres.PrepareChart(selectedSeries);
            }
            wykres.Enabled = true;
            wykres.Refresh();
            System.Drawing.Image image = wykres.zedGraphControl1.GetImage();
            wykres.Dispose();
            return image;
        }
        /// <summary>
        /// Clearing both axis lists removes the pane's default Y axes, so the only Y axes are the
        /// ones PrepareChart adds per curve. The tooltip handler is hooked here; the zoom and mouse
        /// handlers are wired in InitializeComponent.
        /// </summary>
        internal frmChart()
        {
            InitializeComponent();
            zedGraphControl1.IsShowPointValues = true;
            zedGraphControl1.PointValueEvent += new ZedGraphControl.PointValueHandler(ZedGraphControl1_PointValueEvent);
            zedGraphControl1.GraphPane.YAxisList.Clear();
            zedGraphControl1.GraphPane.Y2AxisList.Clear();
            StylizeForPE6();
        }
        /// <summary>
        /// When the application's product name equals ReaderForm.TelbetorPE6Name, turns off ribbon
        /// integration with the form frame and switches the group border style. Returns whether it
        /// did; the constructor ignores the result.
        /// </summary>
        private bool StylizeForPE6()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
            {
                this.kryptonRibbon1.AllowFormIntegrate = false;
                this.GroupBorderStyle = PaletteBorderStyle.ControlGroupBox;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds the tooltip for the point under the mouse; IsShowPointValues makes ZedGraph ask
        /// for it. Only Series charts get text, and marker lines are skipped by label. The unit is
        /// whatever follows the first '[' in each axis title. For example, curve "U" on axis "U
        /// [V]" at (0.51234, 12.34567), with xTitle "t" and X axis "t [s]", gives "U = 12.346 [V],
        /// t = 0.512 [s]". A title without '[' makes the index throw, which is caught.
        /// </summary>
        private string ZedGraphControl1_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            try
            {
                if (typWykresu == chartType.Series)
                    if (curve.Label.Text != curveNameN1 && curve.Label.Text != curveNameN2)
                    {
                        Axis yAxisActive = curve.GetYAxis(pane);
                        Axis xAxisActive = curve.GetXAxis(pane);
                        return curve.Label.Text + " = " + Math.Round(curve.Points[iPt].Y, 3).ToString() + " [" + yAxisActive.Title.Text.Split('[')[1] + ", " + xTitle + " = " + Math.Round(curve.Points[iPt].X, 3).ToString() + " [" + xAxisActive.Title.Text.Split('[')[1];
                    }
            }
            catch (Exception)
            {
            }

            // Returned for other chart types, for marker lines and when building the text failed.
            return "";
        }

        /// <summary>
        /// Wraps the index into the palette: index 9 gives 9 % 7 = 2, which is SkyBlue.
        /// </summary>
        Color getColor(int index)
        {
            return listaKolorow[index % listaKolorow.Length];
        }

        /// <summary>
        /// Converts _listaSerii into _NormalisedSeries and fills groupChartElementsGallery with the
        /// controls that choose what to draw; it does not draw. The gallery is emptied first. If
        /// _listaSerii is already null, the dictionary is left as it was and the gallery stays
        /// empty, so a second call removes the selection controls.
        /// </summary>
        private void BuildData()
        {
            this.groupChartElementsGallery.Items.Clear();
            if (this._listaSerii != null)
            {
                this._NormalisedSeries = new Dictionary<string,chartNormalisedSeries>();
                switch (typWykresu)
                {
                    case chartType.Oscylogram:
                    case chartType.HarmonicBar:
                        // The type check guards the casts below. A list of another type leaves the
                        // new dictionary empty and adds no buttons.
                        if (this._listaSerii is List<chartSeries>)
                        {
                            for (int i = 0; i < ((List<chartSeries>)this._listaSerii).Count; i++)
                            {
                                chartNormalisedSeries normalized = new chartNormalisedSeries();
                                normalized.name = ((List<chartSeries>)this._listaSerii)[i].name;
                                // Sub-tags are flattened, so "U<sub>L1</sub>" becomes "U L1". That
                                // text is also the dictionary key and the button Tag.
                                normalized.text = ((List<chartSeries>)this._listaSerii)[i].text.Replace("<sub>", " ").Replace("</sub>", null);
                                normalized.color = getColor(i);
                                normalized.point = new ZedGraph.PointPairList();
                                double[] pointData = ((List<chartSeries>)this._listaSerii)[i].dataY;
                                if (typWykresu == chartType.Oscylogram) 
                                {
                                    // Sorting a copy puts the minimum first and the maximum last.
                                    // Convert.ToInt32 rounds to the nearest integer, with halves
                                    // to even. A peak of 9.6 therefore gives MAX 10, which moves
                                    // the fixed axis range in PrepareChart from ±10 to ±25. An
                                    // empty dataY makes the index -1 throw here.
                                    List<double> valuesY = new List<double>(pointData);

                                    valuesY.Sort();

                                    normalized.MAX = Convert.ToInt32(valuesY[valuesY.Count-1]);
                                    normalized.MIN = Convert.ToInt32(valuesY[0]);
                                }
                                // Only Y values are stored; no X array is passed for these chart
                                // types.
                                normalized.point.Add(null, pointData);
                                _NormalisedSeries.Add(normalized.text, normalized);
                                ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton button = new KryptonRibbonGroupButton();
                                button.ButtonType = GroupButtonType.Check;
                                button.ImageSmall = Reader5.Properties.Resources.Chart_Series;
                                button.Checked = true;
                                button.TextLine1 = normalized.text;
                                button.Tag = normalized.text;
                                button.Click += new EventHandler(button_CheckedChanged);
                                this.groupChartElementsGallery.Items.Add(button);
                            }
                            ((List<chartSeries>)this._listaSerii).Clear();
                            this._listaSerii = null;
                            // Only harmonic charts show the option group holding the
                            // first-harmonic check box, whose state PrepareChart reads.
                            if (typWykresu == chartType.HarmonicBar)
                            {
                                this.separatorGroupOptions.Visible = true;
                                this.groupOptions.Visible = true;
                            }
                        }
                        break;
                    case chartType.Plot:
                        if (this._listaSerii is List<object>)
                        {
                            // Reads the three packed values in the order ShowPlotChar stored them.
                            this.timeColumn = (string)((List<object>)this._listaSerii)[0];
                            List<int> selectedColumns = (List<int>)((List<object>)this._listaSerii)[1];
                            DataGridView dgv = (DataGridView)((List<object>)this._listaSerii)[2];
                            for (int i = 0; i < selectedColumns.Count; i++)
                            {
                                chartNormalisedSeries normalized = new chartNormalisedSeries();
                                // The grid column name becomes the series name. The display text
                                // is HeaderDataClass.whiteText when the header cell's Tag holds
                                // one, and the header text otherwise.
                                normalized.name = dgv.Columns[selectedColumns[i]].Name;
                                if (dgv.Columns[selectedColumns[i]].HeaderCell.Tag is dataViewFromMeterControl.HeaderDataClass)
                                {
                                    normalized.text = ((dataViewFromMeterControl.HeaderDataClass)dgv.Columns[selectedColumns[i]].HeaderCell.Tag).whiteText;
                                }
                                else
                                {
                                    normalized.text = dgv.Columns[selectedColumns[i]].HeaderText;
                                }
                                normalized.color = getColor(i);
                                normalized.point = new ZedGraph.PointPairList();
                                // With more than one selected row, only the selected rows are
                                // plotted; otherwise every grid row is. Rows whose time or value
                                // does not parse are skipped, so a curve can have fewer points
                                // than rows.
                                if (dgv.SelectedRows.Count > 1)
                                {
                                    for (int j = 0; j < dgv.SelectedRows.Count; j++)
                                    {
                                        DateTime time;


                                        double col;
                                        if (DateTime.TryParse(dgv.SelectedRows[j].Cells[timeColumn].Value.ToString(), out time)
                                            && BraroraUnit.ParseToDefaultUnit(dgv.SelectedRows[j].Cells[selectedColumns[i]].Value.ToString(), out col))
                                        {
                                            normalized.point.Add(new ZedGraph.XDate(time), col);
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < dgv.Rows.Count; j++)
                                    {
                                        DateTime time;
                                        if (DateTime.TryParse(dgv.Rows[j].Cells[timeColumn].Value.ToString(), out time))
                                        {
                                            double col;
                                            string stringValue = dgv.Rows[j].Cells[selectedColumns[i]].Value.ToString();
                                            // A leading '>' is removed before parsing, so a cell
                                            // such as ">100" is drawn at 100. This trimming
                                            // happens only in the all-rows branch; the
                                            // selected-rows branch passes the cell text unchanged.
                                            if (stringValue.StartsWith(">"))
                                            {
                                                stringValue = stringValue.TrimStart('>');
                                            }
                                            if (BraroraUnit.ParseToDefaultUnit(stringValue, out col))
                                            {
                                                normalized.point.Add(new ZedGraph.XDate(time), col);
                                            }
                                        }
                                    }
                                }

                                // The unit comes from the first selected row, or from the
                                // current row when the grid selects cells and has no selected rows.
                                string unit_prefix = BraroraUnit.ParseUnitFromValue((dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0] : dgv.CurrentRow).Cells[selectedColumns[i]].Value.ToString()).ToString();
                                // Appends the parsed unit in brackets: "U L1" with unit "V"
                                // becomes "U L1 [V]". A result of "NaN" means no unit was found,
                                // and then only THDU and THDI get "[%]". The text including the
                                // unit becomes the key and the button caption.
                                if (unit_prefix.Length > 0 && unit_prefix != "NaN")
                                {
                                    normalized.text += " [" + unit_prefix + "]";
                                }
                                if (unit_prefix == "NaN")
                                {
                                    if (normalized.text == "THDU" || normalized.text == "THDI")
                                    {
                                        normalized.text += " [%]";
                                    }
                                }
                                // Two selected columns that end up with the same text make Add
                                // throw.
                                _NormalisedSeries.Add(normalized.text, normalized);

                                ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton button = new KryptonRibbonGroupButton();
                                button.ButtonType = GroupButtonType.Check;
                                button.ImageSmall = Reader5.Properties.Resources.Chart_Series;
                                button.Checked = true;

                                button.TextLine1 = normalized.text;
                                button.Tag = normalized.text;

                                button.Click += new EventHandler(button_CheckedChanged);

                                this.groupChartElementsGallery.Items.Add(button);
                            }

                            // Drops the packed input so the conversion is not repeated.
                            this._listaSerii = null;
                            // Swapped only after the loop, because the cell lookups above index
                            // cells by the column name, while the X axis title needs the header
                            // text.
                            this.timeColumn = dgv.Columns[this.timeColumn].HeaderText;
                        }
                        break;
                    case chartType.Series:
                        if (this._listaSerii is List<chartSeries>)
                        {
                            // Decides between a check button per series and the preset combo box
                            // with an attachment button.
                            bool isEsonel = DaslFetcher.Meters.MeterHelper.IsEsonel(this.meterModel);
                            List<string> seriesNames = new List<string>();
                            var series = (List<chartSeries>)this._listaSerii;
                            // The index runs over the whole list including X series. Both the
                            // colour and the "first three checked" rule use this position, so with
                            // one X series at index 0 the first Y series gets colour 1, which is
                            // red.
                            for (int i = 0; i < series.Count; i++)
                            {
                                if (!series[i].isXCoordinate)
                                {
                                    chartNormalisedSeries normalized = new chartNormalisedSeries();
                                    normalized.name = series[i].name;
                                    normalized.text = series[i].text.Replace("<sub>", " ").Replace("</sub>", null);
                                    seriesNames.Add(normalized.text);
                                    normalized.color = getColor(i);
                                    // Name of the paired X series. PrepareChart uses it as the X
                                    // axis title when this series is first in the selection.
                                    normalized.xLabel = series[i].xCoordinate.name ?? "";

                                    normalized.point = new ZedGraph.PointPairList();
                                    double[] pointData = series[i].dataY;

                                    // A series whose values are all NaN is dropped: it is neither
                                    // stored nor offered in the ribbon. All returns true for an
                                    // empty array, so empty series are dropped as well. Its text
                                    // is already in seriesNames, so a preset may still list it,
                                    // and the lookups then skip the missing name.
                                    if (!pointData.All(Double.IsNaN))
                                    {
                                        // Each Y value is paired with the X value at the same
                                        // index of the X series' dataY.
                                        normalized.point.Add(series[i].xCoordinate.dataY, pointData);
                                        _NormalisedSeries.Add(normalized.text, normalized);


                                        if (!isEsonel)
                                        {
                                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton button = new KryptonRibbonGroupButton();
                                            button.ButtonType = GroupButtonType.Check;
                                            button.ImageSmall = Reader5.Properties.Resources.Chart_Series;

                                            // Only the series at list positions 0, 1 and 2 start
                                            // checked; the others are offered unchecked.
                                            if (i < 3)
                                            {
                                                button.Checked = true;
                                            }
                                            else
                                            {
                                                button.Checked = false;
                                            }


                                            button.TextLine1 = normalized.text;
                                            button.Tag = normalized.text;

                                            button.Click += new EventHandler(button_CheckedChanged);

                                            this.groupChartElementsGallery.Items.Add(button);
                                        }
                                    }
                                }
                            }
                            if (isEsonel)
                            {
                                Dictionary<string, string[]> function_dictonary = rampTest;
                                // An unknown or null functionType keeps the rampTest presets,
                                // which are the riso entries.
                                switch (functionType)
                                {
                                    case "RISO":
                                        function_dictonary = riso;
                                        break;
                                    case "SV":
                                        function_dictonary = sv;
                                        break;
                                    case "DD":
                                        function_dictonary = dd;
                                        break;
                                    case "DAR":
                                        function_dictonary = dar;
                                        break;
                                    case "PI":
                                        function_dictonary = pi;
                                        break;
                                    case "IvCurve":
                                        function_dictonary = IvCurve;
                                        break;
                                    case "DiagnosticEvse":
                                        function_dictonary = EvseDiagCurve;
                                        break;
                                            
                                }
                                // Keeps a preset when any of its names exists. For example, if
                                // only "Riso(t)" and "Il(t)" were built, the first three riso
                                // captions stay and "Il(Uiso)" is dropped. The break stops after
                                // the first match, so each caption is added once.
                                Dictionary<string, string[]> selected_dict = new Dictionary<string, string[]>();
                                foreach(KeyValuePair<string, string[]> key in function_dictonary)
                                {
                                    foreach(string name in key.Value)
                                    {
                                        if(!selected_dict.ContainsKey(key.Key) && seriesNames.Contains(name))
                                        {
                                            selected_dict.Add(key.Key, key.Value);
                                            break;
                                        }
                                    }
                                }
                                // Binding a BindingSource to the dictionary makes each item a
                                // KeyValuePair. The caption is shown from Key, and SelectedValue
                                // returns the string[] from Value, which every selection handler
                                // casts and walks through.
                                ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox comboBox = new KryptonRibbonGroupComboBox();
                                comboBox.DataSource = new BindingSource(selected_dict, null);
                                comboBox.DisplayMember = "Key";
                                comboBox.ValueMember = "Value";
                                
                                // The handler is attached after DataSource is set, so change
                                // events raised by the binding itself do not reach it before the
                                // data is ready.
                                comboBox.SelectedValueChanged += new EventHandler(Combo_SelectedValueChanged);
                                // In Esonel mode no series buttons are added before this, so the
                                // combo is gallery item 0, which ButtonSaveAsAttachment_Click
                                // relies on.
                                this.groupChartElementsGallery.Items.Add(comboBox);

                                ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChart));
                                KryptonRibbonGroupButton groupButtonAddAttachment = new KryptonRibbonGroupButton();

                                groupButtonAddAttachment.ImageLarge = Reader5.Properties.Resources.add_32;
                                groupButtonAddAttachment.ImageSmall = Reader5.Properties.Resources.add_16;
                                // ReadStringFromValue supplies the two caption lines, with "Save"
                                // and "as attachment" as the given fallbacks.
                                groupButtonAddAttachment.TextLine1 = this._lang.ReadStringFromValue("frmChart", "buttonAddAsAttachment", "Text1", "Save");
                                groupButtonAddAttachment.TextLine2 = this._lang.ReadStringFromValue("frmChart", "buttonAddAsAttachment", "Text2", "as attachment");
                                groupButtonAddAttachment.Click += new EventHandler(ButtonSaveAsAttachment_Click);
                                KryptonRibbonGroupTriple triple = new KryptonRibbonGroupTriple();
                                triple.Items.AddRange(new KryptonRibbonGroupItem[] { groupButtonAddAttachment });
                                // The attachment button goes into the export group in its own
                                // triple, next to save, print and copy.
                                this.groupExport.Items.Add(triple);
                            }
                            // The marker lines are added after the real series, so they come last
                            // in the gallery and start checked. They are named with translated
                            // texts so the tooltip and limit code can recognise them by label.
                            if (xValue1 != 0 && xValue2 != 0)
                            {
                                curveNameN2 = this._lang.ReadString("frmChart", "afterDis", "afterDis");
                                curveNameN1 = this._lang.ReadString("frmChart", "beforeDis", "beforeDis");
                                addVerticalLine(xValue1, minValue, maxValue, curveNameN1);
                                addVerticalLine(xValue2, minValue, maxValue, curveNameN2);
                            }
                            ((List<chartSeries>)this._listaSerii).Clear();
                            this._listaSerii = null;
                        }
                        break;
                }
            }
            // Refreshes the ribbon so the new buttons and combo appear.
            kryptonRibbon1.Update();
            kryptonRibbon1.Refresh();
        }

        /// <summary>
        /// Sends the current chart image to the owning ReaderForm as a measurement record. The
        /// image is saved as JPEG and stored in base64 under "AttachmentImage", with a description
        /// under "AttachmentDescription". Nothing is sent unless Owner is a ReaderForm, which is
        /// the owner passed to ShowDialog. Exceptions are logged, and the form is re-enabled
        /// afterwards either way.
        /// </summary>
        private void ButtonSaveAsAttachment_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Enabled = false;
                this.Update();
                Image Im = this.zedGraphControl1.GetImage();
                if (Im != null && this.Owner is ReaderForm)
                {
                    EventArgDaneZmiernika eventArg = new EventArgDaneZmiernika();
                    eventArg.dane = new List<Dictionary<string, string>>();
                    eventArg.dane.Add(new Dictionary<string, string>());
                    string base64Image;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        Im.Save(ms, ImageFormat.Jpeg);
                        base64Image = Convert.ToBase64String(ms.ToArray());
                    }
                    // The description defaults to functionType. It is replaced by the combo's
                    // visible caption when the first gallery item is the preset combo.
                    string textChart = functionType;
                    KryptonRibbonGroupComboBox Combobox = this.groupChartElementsGallery.Items[0] as KryptonRibbonGroupComboBox;
                    if (Combobox != null)
                    {
                        textChart = (Combobox.Text);
                    }
                    eventArg.dane[0].Add("AttachmentImage", base64Image);
                    eventArg.dane[0].Add("AttachmentDescription", textChart);
                    // These two fields mark the record as meter results produced by the "Chart"
                    // function for DodajPomiar.
                    eventArg.typDanych = DataTypeEvenArgDaneZMiernika.wynikiZMienrika;
                    eventArg.functionOnTest = "Chart";
                    ((ReaderForm)Owner).DodajPomiar(eventArg);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
            // Blocks the UI thread for one second, with the form still disabled and the wait
            // cursor showing, before both are restored.
            Thread.Sleep(1000);
            this.Enabled = true;
            this.Cursor = Cursors.Default;
            this.Update();
        }

        /// <summary>
        /// base.OnShown raises the Shown event, whose handler runs BuildData, so the combo boxes
        /// exist only after the base call. DropDownList prevents free typing, so the combo's
        /// SelectedValue stays one of the bound arrays.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            for (int i = 0; i < groupChartElementsGallery.Items.Count; i++)
            {
                KryptonRibbonGroupComboBox comboBox = this.groupChartElementsGallery.Items[i] as KryptonRibbonGroupComboBox;
                if (comboBox != null)
                {
                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                }
            }
        }

        /// <summary>
        /// Rebuilds the selection from the whole gallery. The combo adds the preset names found in
        /// the dictionary, and checked buttons, such as the marker lines, add their own series.
        /// Names missing from the dictionary are ignored, and if nothing is found the chart is left
        /// as it was.
        /// </summary>
        private void Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            List<chartNormalisedSeries> selectedSeries = new List<chartNormalisedSeries>();


            for (int i = 0; i < groupChartElementsGallery.Items.Count; i++)
            {
                KryptonRibbonGroupComboBox comboBox = this.groupChartElementsGallery.Items[i] as KryptonRibbonGroupComboBox;
                KryptonRibbonGroupButton button = this.groupChartElementsGallery.Items[i] as KryptonRibbonGroupButton;
                if (comboBox != null)
                {
                    string[] bindingValue = (string[])comboBox.SelectedValue;
                    foreach (var series in bindingValue)
                    {
                        chartNormalisedSeries normalized;
                        if (_NormalisedSeries.TryGetValue(series, out normalized))
                        {
                            selectedSeries.Add(normalized);
                        }
                    }
                }
                else if(button != null && button.Checked)
                {
                    selectedSeries.Add(_NormalisedSeries[button.Tag.ToString()]);
                }
            }
            if (selectedSeries.Count > 0)
            {
                PrepareChart(selectedSeries);
            }
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds a marker as a two-point series with its own checked button. Its hidden axis
        /// (axisIsVisible false) keeps it on a left axis in PrepareChart.
        /// </summary>
        private void addVerticalLine(double xValue, double minValue, double maxValue, string name)
        {

            chartNormalisedSeries normalized = new chartNormalisedSeries();
            normalized.name = name;
            normalized.text = name;
            normalized.color = System.Drawing.Color.Black;
            normalized.axisIsVisible = false;
            normalized.point = new ZedGraph.PointPairList();
            // Both points share the same X. For xValue 5, minValue -2 and maxValue 10, the line
            // runs from (5, -2.4) to (5, 12).
            normalized.point.Add(new double[] { xValue, xValue }, new double[] { minValue*1.2f, maxValue*1.2f});
           
            // The key is the marker name, so two markers with the same name would make Add throw.
            _NormalisedSeries.Add(normalized.text, normalized);

            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton button = new KryptonRibbonGroupButton();
            button.ButtonType = GroupButtonType.Check;
            button.ImageSmall = Reader5.Properties.Resources.Chart_Series;
            button.Checked = true;

            button.TextLine1 = normalized.text;
            button.Tag = normalized.text;

            button.Click += new EventHandler(button_CheckedChanged);

            this.groupChartElementsGallery.Items.Add(button);
        }

        /// <summary>
        /// Rebuilds the pane from scratch for the given series. It clears the curves and both axis
        /// lists, then adds one curve per series, each with its own Y axis, alternating left and
        /// right by list position. It then sets the X axis for the chart type, recomputes limits
        /// for Series charts, recreates the colour buttons and rescales. Every selection change
        /// comes through here.
        /// </summary>
        private void PrepareChart(List<chartNormalisedSeries> serie)
        {
            zedGraphControl1.SuspendLayout();
            zedGraphControl1.IsSynchronizeYAxes = true;
            zedGraphControl1.IsSynchronizeXAxes = true;
            zedGraphControl1.MasterPane.IsCommonScaleFactor = true;
            ZedGraph.GraphPane pane = zedGraphControl1.GraphPane;
            var isEsonelDiagnostic = DaslFetcher.Meters.MeterHelper.IsEsonel(meterModel);

            pane.CurveList.Clear();
            pane.Y2AxisList.Clear();
            pane.YAxisList.Clear();
            // An empty list leaves a cleared pane; callers usually skip the call in that case.
            if (serie.Count == 0)
            {
                zedGraphControl1.ResumeLayout();
                zedGraphControl1.Invalidate();
                return;
            }
            CurveItem curve = null;
            switch (typWykresu)
            {
                case chartType.Oscylogram:
                    for (int i = 0; i < serie.Count; i++)
                    {
                        curve = pane.AddCurve(serie[i].text, serie[i].point, serie[i].color, SymbolType.None);
                        ((LineItem)curve).Line.Width = 2;
                        ((LineItem)curve).Line.IsOptimizedDraw = true;
                        ((LineItem)curve).Line.IsAntiAlias = true;
                        // Odd list positions go to the right side. For a selection [L1, L2, L3],
                        // L1 and L3 get left axes and L2 a right axis.
                        if (i % 2 == 1)
                        {
                            curve.IsY2Axis = true;
                            Y2Axis y2Axis = new Y2Axis(serie[i].text);
                            y2Axis.IsVisible = true;
                            pane.Y2AxisList.Add(y2Axis);
                            y2Axis.Color = getColor(i);
                            y2Axis.Scale.FontSpec.FontColor = getColor(i);
                            y2Axis.Title.FontSpec.FontColor = getColor(i);
                            y2Axis.MajorTic.Color = getColor(i);
                            y2Axis.MinorTic.Color = getColor(i);
                            y2Axis.MajorTic.IsInside = false;
                            y2Axis.MinorTic.IsInside = false;
                            y2Axis.MajorTic.IsOpposite = false;
                            y2Axis.MinorTic.IsOpposite = false;
                            y2Axis.Scale.Align = AlignP.Inside;
                            // A fixed range is used only when the data goes above +1 and below -1.
                            // It is the first of ±10, ±25, ±50 and ±100 that strictly contains MAX
                            // and MIN. MAX 18 with MIN -7 gives ±25; data reaching 150, or never
                            // below -1, keeps the automatic scale.
                            if (serie[i].MAX > 1 && serie[i].MIN < -1)
                            {
                                if (serie[i].MAX < 10 && serie[i].MIN > -10)
                                {
                                    y2Axis.Scale.Min = -10;
                                    y2Axis.Scale.Max = 10;
                                }
                                else if (serie[i].MAX < 25 && serie[i].MIN > -25)
                                {
                                    y2Axis.Scale.Min = -25;
                                    y2Axis.Scale.Max = 25;
                                }
                                else if (serie[i].MAX < 50 && serie[i].MIN > -50)
                                {
                                    y2Axis.Scale.Min = -50;
                                    y2Axis.Scale.Max = 50;
                                }
                                else if (serie[i].MAX < 100 && serie[i].MIN > -100)
                                {
                                    y2Axis.Scale.Min = -100;
                                    y2Axis.Scale.Max = 100;
                                }
                            }

                            // The curve is bound to the axis just appended, which is the last in
                            // the list.
                            curve.YAxisIndex = pane.Y2AxisList.Count - 1;
                        }
                        else
                        {
                            YAxis yAxis = new YAxis(serie[i].text);
                            pane.YAxisList.Add(yAxis);
                            yAxis.Color = getColor(i);
                            yAxis.Scale.FontSpec.FontColor = serie[i].color;
                            yAxis.Title.FontSpec.FontColor = serie[i].color;
                            yAxis.MajorTic.Color = serie[i].color;
                            yAxis.MinorTic.Color = serie[i].color;
                            yAxis.MajorTic.IsInside = false;
                            yAxis.MinorTic.IsInside = false;
                            yAxis.MajorTic.IsOpposite = false;
                            yAxis.MinorTic.IsOpposite = false;
                            yAxis.Scale.MinorStepAuto = true;
                            yAxis.Scale.Align = AlignP.Inside;
                            if (serie[i].MAX > 1 && serie[i].MIN < -1)
                            {
                                
                                if (serie[i].MAX < 10 && serie[i].MIN > -10)
                                {
                                    yAxis.Scale.Min = -10;
                                    yAxis.Scale.Max = 10;
                                }
                                else if(serie[i].MAX < 25 && serie[i].MIN > -25)
                                {
                                    yAxis.Scale.Min = -25;
                                    yAxis.Scale.Max = 25;
                                }
                                else if (serie[i].MAX < 50 && serie[i].MIN > -50)
                                {
                                    yAxis.Scale.Min = -50;
                                    yAxis.Scale.Max = 50;
                                }
                                else if (serie[i].MAX < 100 && serie[i].MIN > -100)
                                {
                                    yAxis.Scale.Min = -100;
                                    yAxis.Scale.Max = 100;
                                }
                            }

                            curve.YAxisIndex = pane.YAxisList.Count - 1;
                        }
                    }
                    break;
                case chartType.HarmonicBar:
                    for (int i = 0; i < serie.Count; i++)
                    {
                        // When checked, all points are drawn as bars. When unchecked, GetRange(1,
                        // Count-2) leaves out the first and the last point, so 41 points become 39
                        // bars. With fewer than two points the count is negative, and GetRange
                        // throws.
                        if (checkBoxShowFirstHarmonic.Checked)
                        {
                            curve = pane.AddBar(serie[i].text, serie[i].point, serie[i].color);
                        }
                        else
                        {
                            var cutlist = serie[i].point.GetRange(1, serie[i].point.Count-2);
                            ZedGraph.PointPairList list = new ZedGraph.PointPairList();
                            list.AddRange(cutlist);
                            curve = pane.AddBar(serie[i].text, list, serie[i].color);
                        }
                        Axis acis;
                        if (i % 2 == 1)
                        {
                            curve.IsY2Axis = true;
                            acis = new Y2Axis(serie[i].text);
                            acis.IsVisible = true;
                            pane.Y2AxisList.Add((Y2Axis)acis);
                            curve.YAxisIndex = pane.Y2AxisList.Count - 1;
                        }
                        else
                        {
                            acis = new YAxis(serie[i].text);
                            pane.YAxisList.Add((YAxis)acis);
                            curve.YAxisIndex = pane.YAxisList.Count - 1;
                        }

                        acis.IsVisible = true;
                        acis.Color = serie[i].color;
                        acis.Scale.FontSpec.FontColor = serie[i].color;
                        acis.Title.FontSpec.FontColor = serie[i].color;
                        acis.MajorGrid.IsVisible = true;
                        acis.MajorGrid.Color = Color.LightGray;
                        acis.MajorTic.Color = serie[i].color;
                        acis.MinorTic.Color = serie[i].color;
                        acis.MajorTic.IsInside = false;
                        acis.MinorTic.IsInside = false;
                        acis.MajorTic.IsOpposite = false;
                        acis.MinorTic.IsOpposite = false;
                        acis.Scale.Align = AlignP.Inside;
                        // Bars start at 0 with 5 % headroom above the highest bar; the other scale
                        // settings are automatic.
                        acis.Scale.MaxGrace = 0.05;
                        acis.Scale.Min = 0;

                        acis.Scale.MaxAuto = true;
                        acis.Scale.MagAuto = true;
                        acis.Scale.MajorStepAuto = true;
                        acis.Scale.MinorStepAuto = true;
                    }
                    break;
                case chartType.Plot:
                    for (int i = 0; i < serie.Count; i++)
                    {
                        curve = pane.AddCurve(serie[i].text, serie[i].point, serie[i].color, SymbolType.None);
                        ((LineItem)curve).Line.Width = 2;
                        ((LineItem)curve).Line.IsOptimizedDraw = true;
                        ((LineItem)curve).Line.IsAntiAlias = true;
                        Axis acis;
                        if (i % 2 == 1)
                        {
                            curve.IsY2Axis = true;
                            acis = new Y2Axis(serie[i].text);
                            acis.IsVisible = true;
                            pane.Y2AxisList.Add((Y2Axis)acis);
                            curve.YAxisIndex = pane.Y2AxisList.Count - 1;
                        }
                        else
                        {
                            acis = new YAxis(serie[i].text);
                            pane.YAxisList.Add((YAxis)acis);
                            curve.YAxisIndex = pane.YAxisList.Count - 1;
                        }

                        acis.Color = serie[i].color;
                        acis.Scale.FontSpec.FontColor = serie[i].color;
                        acis.Title.FontSpec.FontColor = serie[i].color;
                        acis.MajorGrid.IsVisible = true;
                        acis.MajorGrid.Color = Color.LightGray;
                        acis.MajorTic.Color = serie[i].color;
                        acis.MinorTic.Color = serie[i].color;
                        acis.MajorTic.IsInside = false;
                        acis.MinorTic.IsInside = false;
                        acis.MajorTic.IsOpposite = false;
                        acis.MinorTic.IsOpposite = false;
                        acis.Scale.Align = AlignP.Inside;

                        // Plot axes scale automatically to their own curve.
                        acis.Scale.MinAuto = true;
                        acis.Scale.MaxAuto = true;
                        acis.Scale.MajorStepAuto = true;
                        acis.Scale.MinorStepAuto = true;
                    }
                    break;
                case chartType.Series:
                    for (int i = 0; i < serie.Count; i++)
                    {
                        
                        curve = pane.AddCurve(serie[i].text, serie[i].point, serie[i].color, serie[i].symbolTypeAtDataPoints);
                        ((LineItem)curve).Line.Width = 2;
                        ((LineItem)curve).Line.IsOptimizedDraw = true;
                        ((LineItem)curve).Line.IsAntiAlias = true;
                        // A curve with a hidden axis, such as a marker line, goes to the left side
                        // even at an odd position, so it never creates a right axis.
                        if (i % 2 == 1 && serie[i].axisIsVisible) 
                        {
                            curve.IsY2Axis = true;

                            // The axis title is the series name rather than its display text.
                            // NewyAxis_ScaleTitleEvent later inserts the magnitude prefix after
                            // the '[' of that title. Right axes get no zero line; left axes do.
                            Y2Axis axis = new Y2Axis(serie[i].name);
                            axis.IsVisible = serie[i].axisIsVisible;
                            pane.Y2AxisList.Add(axis);
                            axis.Color = serie[i].color;
                            axis.Scale.FontSpec.FontColor = serie[i].color;
                            axis.Title.FontSpec.FontColor = serie[i].color;
                            axis.MajorTic.Color = serie[i].color;
                            axis.MinorTic.Color = serie[i].color;
                            axis.MajorTic.IsInside = false;
                            axis.MinorTic.IsInside = false;
                            axis.MajorTic.IsOpposite = false;
                            axis.MinorTic.IsOpposite = false;
                            axis.Scale.Align = AlignP.Inside;
                            axis.MajorGrid.IsZeroLine = false;
                            axis.ScaleTitleEvent += NewyAxis_ScaleTitleEvent;

                            curve.YAxisIndex = pane.Y2AxisList.Count - 1;
                        }
                        else
                        {
                            // For EVSE diagnostics, text labels are placed once, while the first
                            // series is handled. The X position is the left edge of the chart
                            // area, with the text right-aligned so it sits outside the chart. The
                            // Y position is read as a pane fraction taken from the first point's Y
                            // value.
                            if(isEsonelDiagnostic && i == 0 && functionType == "DiagnosticEvse")
                            {
                                ZedGraph.TextObj textObj;
                                chartNormalisedSeries serie1, serie2;
                                if(_NormalisedSeries.TryGetValue("CpPlus(t)",out serie1))
                                {
                                    textObj = new ZedGraph.TextObj("CP+", 0, serie1.point[0].Y);
                                    textObj.Location.CoordinateFrame = ZedGraph.CoordType.XChartFractionYPaneFraction;
                                    textObj.Location.AlignH = ZedGraph.AlignH.Right;
                                    pane.GraphObjList.Add(textObj);
                                }
                                // CP- is labelled only when CP+ exists and the two series start at
                                // different Y values, so the two labels do not land on the same
                                // spot.
                                if (_NormalisedSeries.TryGetValue("CpMinus(t)", out serie2) && serie1 != null && serie2.point[0].Y != serie1.point[0].Y)
                                {
                                    textObj = new ZedGraph.TextObj("CP-", 0, serie2.point[0].Y);
                                    textObj.Location.CoordinateFrame = ZedGraph.CoordType.XChartFractionYPaneFraction;
                                    textObj.Location.AlignH = ZedGraph.AlignH.Right;
                                    pane.GraphObjList.Add(textObj);
                                }
                            }
                            YAxis axis = new YAxis(serie[i].name);
                            pane.YAxisList.Add(axis);
                            axis.IsVisible = serie[i].axisIsVisible;
                            axis.Color = serie[i].color;
                            axis.Scale.FontSpec.FontColor = serie[i].color;
                            axis.Title.FontSpec.FontColor = serie[i].color;
                            axis.MajorTic.Color = serie[i].color;
                            axis.MinorTic.Color = serie[i].color;
                            axis.MajorTic.IsInside = false;
                            axis.MinorTic.IsInside = false;
                            axis.MajorTic.IsOpposite = false;
                            axis.MinorTic.IsOpposite = false;
                            axis.Scale.Align = AlignP.Inside;
                            axis.MajorGrid.IsZeroLine = true;
                            axis.ScaleTitleEvent += NewyAxis_ScaleTitleEvent;

                            curve.YAxisIndex = pane.YAxisList.Count - 1;
                        }
                    }
                    break;
            }
            // From here on, the zoom and mouse-up handlers return without clamping.
            constraintsSet = false;
            pane.IsFontsScaled = false;

            pane.IsIgnoreInitial = true;       
            pane.IsPenWidthScaled = true;
            // The title's sub-tags are flattened the same way as the series texts.
            pane.Title.Text = this._title.Replace("<sub>", " ").Replace("</sub>", "");        
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.XAxis.MajorGrid.Color = Color.LightGray;
            // Oscylogram charts hide the X axis and fix it to 0..129. Harmonic charts fix it to
            // 0..41 with a tick at every step.
            if (typWykresu == chartType.Oscylogram)
            {
                pane.XAxis.Title.IsVisible = false;
                pane.XAxis.Scale.IsVisible = false;
                pane.XAxis.Scale.MaxGrace = 0;
                pane.XAxis.Scale.Min = 0;
                pane.XAxis.Scale.Max = 129;
                
            }
            else if (typWykresu == chartType.HarmonicBar)
            {
                pane.XAxis.Title.IsVisible = false;
                pane.XAxis.MajorGrid.IsVisible = true;
                pane.XAxis.Scale.MajorStep = 1;
                pane.XAxis.Scale.MinorStep = 1;
                pane.XAxis.Scale.Max = 41;
                pane.XAxis.Scale.Min = 0;
                pane.XAxis.Scale.MaxGrace = 0;
                
            }
            else if (typWykresu == chartType.Plot)
            {
                // Labels show the current culture's short date, a line break and its long time. In
                // en-US that is "M/d/yyyy" over "h:mm:ss tt". Major ticks are one minute apart and
                // minor ticks one second apart.
                pane.XAxis.Type = AxisType.Date;
                pane.XAxis.Scale.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + "\n" + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;

                pane.XAxis.MinSpace = 1;
                pane.XAxis.Scale.MajorStep = 1;
                pane.XAxis.Scale.MajorUnit = DateUnit.Minute;
                pane.XAxis.Scale.MinorStep = 1;
                pane.XAxis.Scale.MinorUnit = DateUnit.Second;
                pane.XAxis.Scale.MinAuto = true;
                pane.XAxis.Title.Text = this.timeColumn;
                
            }
            else if (typWykresu == chartType.Series)
            {
                pane.XAxis.Type = AxisType.Linear;

                // The X title follows the first selected series. LUXLx and LUXFc get the
                // translated "mie_lp" column name, "Il(Uiso)" gets "Uiso[V]", and anything else
                // gets the name of its X series.
                if (serie[0].name == "LUXLx" || serie[0].name == "LUXFc")
                {
                    pane.XAxis.Title.Text = this._lang.ReadString("columnName", "mie_lp", "mie_lp");
                }
                else if (serie[0].text == "Il(Uiso)")
                {
                    pane.XAxis.Title.Text = "Uiso[V]";
                }
                else
                {
                    pane.XAxis.Title.Text = serie[0].xLabel;
                }
                // Resets the limits. The loop below widens yMin/yMax (left axes) and y2Min/y2Max
                // (right axes) to each curve's scale; the shared-unit scale below reads them.
                xMin = 0;
                xMax = 0;
                yMin = 0;
                y2Min = 0;
                yMax = 0;
                y2Max = 0;
                foreach (CurveItem item in pane.CurveList)
                {
                    // Marker lines are recognised by their translated labels and left out of the
                    // limits, so they do not stretch the scales.
                    if (item.Label.Text != this._lang.ReadString("frmChart", "afterDis", "afterDis") && item.Label.Text != this._lang.ReadString("frmChart", "beforeDis", "beforeDis"))
                    {
                        // Example: a curve with x from 100 to 1000 and y from 3 to 50 ends up with
                        // x 0..1100 and y 0..55. One with y from -20 to 40 gets y -22..44.
                        double xmin, xmax, ymin, ymax;

                        item.GetRange(out xmin, out xmax, out ymin, out ymax, false, false, pane);
                        xmin = Math.Min(0, xmin); //pomaga powiększyc na start plot gdy wszystkie numery sa np. 100 < x < 1000
                        xmax = Math.Max(0, xmax);
                        ymin = (ymin > 0) ? 0 : ymin - Math.Abs(ymin) * 0.1; //na początku wykresu zawsze będzie trochę miejsca poza pomiarami
                        xmax = (xmax > 0.5 )? xmax*1.1 : xmax; //do każdego wykresu dodaje 10% miejsca jeżeli jest miejsce zawsze poza pomiarami
                        ymax *= 1.1;
                        // Right-axis curves widen the y2 limits, and left-axis curves widen the y
                        // limits.
                        if (item.IsY2Axis)
                        {
                            y2Min = Math.Min(y2Min, ymin);
                            y2Max = Math.Max(y2Max, ymax);
                        }
                        else
                        {
                            yMin = Math.Min(yMin, ymin);
                            yMax = Math.Max(yMax, ymax);
                        }

                        // Each curve's own Y axis gets its range. All curves share the X axis, so
                        // the range of the last curve processed is the one that remains.
                        item.GetYAxis(pane).Scale.Min = ymin;
                        item.GetYAxis(pane).Scale.Max = ymax;
                        item.GetYAxis(pane).Scale.IsPreventLabelOverlap = true;
                        item.GetXAxis(pane).Scale.Min = xmin;
                        item.GetXAxis(pane).Scale.Max = xmax;
                        item.GetXAxis(pane).Scale.MinAuto = false;
                        item.GetXAxis(pane).Scale.MaxAuto = false;
                        item.GetYAxis(pane).Scale.MinAuto = false;
                        item.GetYAxis(pane).Scale.MaxAuto = false;
                    }
                }
                // For Esonel meters, the first two selected series share one scale when the text
                // after the last '[' of their names matches. For example, "U1[V]" and "U2[V]" with
                // yMax 55, y2Max 60 and both minimums 0 are both set to 0..60. pane.YAxis and
                // pane.Y2Axis are the first axes of each list, which belong to series 0 and 1.
                if(isEsonelDiagnostic && serie.Count>1)
                {
                    var splited1 = serie[0].name.Split('[');
                    var splited2 = serie[1].name.Split('[');
                    if (splited1.Length > 1 && splited2.Length > 1 && splited1[splited1.Length - 1] == splited2[splited2.Length - 1])
                    {
                        double max = (yMax > y2Max) ? yMax : y2Max;
                        double min = (yMin < y2Min) ? yMin : y2Min;
                        pane.YAxis.Scale.Min = min;
                        pane.YAxis.Scale.Max = max;
                        if (pane.Y2Axis!=null)
                        {
                            pane.Y2Axis.Scale.Min = min;
                            pane.Y2Axis.Scale.Max = max;
                        }
                    }
                }
            }
            // One colour button per curve, in CurveList order. Button_SelectedColorChanged finds
            // the curve from the button's position, so both lists have to stay in the same order.
            this.colorGroupItems.Items.Clear();

            foreach (ZedGraph.CurveItem item in pane.CurveList)
            {
                KryptonRibbonGroupColorButton button = new KryptonRibbonGroupColorButton()
                {
                    SelectedRectSmall = new System.Drawing.Rectangle(0, 0, 16, 16), //Aby zapamiętywanie działało
                    SelectedColor = item.Color,
                    TextLine1 = item.Label.Text
                };
                button.SelectedColorChanged += new EventHandler<ColorEventArgs>(this.Button_SelectedColorChanged);
                this.colorGroupItems.Items.Add(button);
            }

            pane.IsIgnoreInitial = false;

            foreach (ZedGraph.CurveItem item in zedGraphControl1.GraphPane.CurveList)
            {
                LineItem myCurveXFA = item as LineItem;
                if (myCurveXFA != null)
                {
                    myCurveXFA.Line.IsAntiAlias = true;
                }
            }
            
            zedGraphControl1.ResumeLayout();
            // A failure in AxisChange is swallowed, so the control is still invalidated and
            // repainted with whatever scales it has.
            try
            {
                zedGraphControl1.AxisChange();
            }
            catch (Exception)
            {
            }
            zedGraphControl1.Invalidate();

            // The minimum size is four fifths of the screen's working area: 1920×1040 gives
            // 1536×832. Below 600×400, scrolling is turned on instead.
            this.MinimumSize = new System.Drawing.Size(Screen.FromControl(this).WorkingArea.Width * 4 / 5, Screen.FromControl(this).WorkingArea.Height * 4 / 5);
            if (this.MinimumSize.Width < 600 || this.MinimumSize.Height < 400)
            {
                this.AutoScroll = true;
                this.AutoScrollMinSize = new System.Drawing.Size(600, 400);
            }
        }

        /// <summary>
        /// The sender's position in colorGroupItems is the curve's index in CurveList. The new
        /// colour is applied to the curve and to its Y axis, including ticks, labels, title and
        /// grid.
        /// </summary>
        private void Button_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            ZedGraph.GraphPane pane = zedGraphControl1.GraphPane;
            CurveItem buttonCurve = (CurveItem)pane.CurveList[this.colorGroupItems.Items.IndexOf(sender)];
            buttonCurve.Color = e.Color;
            Axis buttonAxis = buttonCurve.GetYAxis(pane);
            buttonAxis.Color = e.Color;
            buttonAxis.Title.FontSpec.FontColor = e.Color;
            buttonAxis.Scale.FontSpec.FontColor = e.Color;
            buttonAxis.MajorTic.Color = e.Color;
            buttonAxis.MinorTic.Color = e.Color;
            buttonAxis.MajorGrid.Color = e.Color;
            buttonAxis.MinorGrid.Color = e.Color;
            zedGraphControl1.Invalidate();
        }

        /// <summary>
        /// Stores the press point for a middle or right button; ZedGraphControl1_MouseMoveEvent
        /// measures drag distance from it. Returning false lets ZedGraph carry on with its own pan
        /// or selection.
        /// </summary>
        private bool ZedGraphControl1_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle || e.Button == MouseButtons.Right)
            {
                lastMousePos = e.Location;
            }
            return false;
        }

        /// <summary>
        /// After a drag ends, puts back an X, left Y or right Y limit that was passed. Per axis,
        /// only the minimum or the maximum is checked in one call. The null-conditional compares
        /// with null when a list has no axis, which is false, so that axis is skipped.
        /// </summary>
        private bool ZedGraphControl1_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (!constraintsSet) return false;
            if (this.zedGraphControl1.GraphPane.XAxis.Scale.Min <= xMin)
            {
                this.zedGraphControl1.GraphPane.XAxis.Scale.Min = xMin;
            }
            else if (this.zedGraphControl1.GraphPane.XAxis.Scale.Max >= xMax)
            {
                this.zedGraphControl1.GraphPane.XAxis.Scale.Max = xMax;
            }
            if (this.zedGraphControl1.GraphPane.YAxis?.Scale.Min <= yMin)
            {
                this.zedGraphControl1.GraphPane.YAxis.Scale.Min = yMin;
            }
            else if (this.zedGraphControl1.GraphPane.YAxis?.Scale.Max >= yMax)
            {
                this.zedGraphControl1.GraphPane.YAxis.Scale.Max = yMax;
            }
            if (this.zedGraphControl1.GraphPane.Y2Axis?.Scale.Min <= y2Min)
            {
                this.zedGraphControl1.GraphPane.Y2Axis.Scale.Min = y2Min;
            }
            else if (this.zedGraphControl1.GraphPane.Y2Axis?.Scale.Max >= y2Max)
            {
                this.zedGraphControl1.GraphPane.Y2Axis.Scale.Max = y2Max;
            }
            zedGraphControl1.MasterPane.AxisChange();
            zedGraphControl1.Refresh();
            return false;
        }

        /// <summary>
        /// The drag delta is measured from the press point: press at (100,100) and mouse at
        /// (130,90) gives delta (-30, 10). When an axis already sits at a limit and the drag moves
        /// further past it, the limit is set again. The method then returns true, meaning ZedGraph
        /// treats the move as handled, only if movement along the other direction is at most 50
        /// pixels.
        /// </summary>
        private bool ZedGraphControl1_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle || e.Button == MouseButtons.Right)
            {
                Point delta = new Point(lastMousePos.X - e.X, lastMousePos.Y - e.Y);
                if (this.zedGraphControl1.GraphPane.XAxis.Scale.Min <= xMin && delta.X < 0)
                {
                    this.zedGraphControl1.GraphPane.XAxis.Scale.Min = xMin;
                    zedGraphControl1.MasterPane.AxisChange();
                    zedGraphControl1.Refresh();
                    return Math.Abs(delta.Y) <= 50;
                }
                else if (this.zedGraphControl1.GraphPane.XAxis.Scale.Max >= xMax && delta.X > 0)
                {
                    this.zedGraphControl1.GraphPane.XAxis.Scale.Max = xMax;
                    zedGraphControl1.MasterPane.AxisChange();
                    zedGraphControl1.Refresh();
                    return Math.Abs(delta.Y) <= 50;
                }

                // This reads pane.YAxis without a null check, so it expects at least one left axis
                // to exist.
                if (this.zedGraphControl1.GraphPane.YAxis.Scale.Min <= yMin && delta.Y < 0)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = yMin;
                    zedGraphControl1.MasterPane.AxisChange();
                    zedGraphControl1.Refresh();
                    return Math.Abs(delta.X) <= 50;
                }
                else if (this.zedGraphControl1.GraphPane.YAxis.Scale.Max >= yMax && delta.Y > 0)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = yMax;
                    zedGraphControl1.MasterPane.AxisChange();
                    zedGraphControl1.Refresh();
                    return Math.Abs(delta.X) <= 50;
                }
                zedGraphControl1.MasterPane.AxisChange();
                zedGraphControl1.Refresh();
            }
            return false;
        }

        /// <summary>
        /// Pulls a zoomed X axis, and every Y and Y2 axis, back inside the stored limits. It
        /// returns at once once PrepareChart has cleared constraintsSet.
        /// </summary>
        private void ZedGraphControl1_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            if (!constraintsSet) return;
            if (sender.GraphPane.XAxis.Scale.Max > xMax)
            {
                sender.GraphPane.XAxis.Scale.Max = xMax;
            }
            if (this.zedGraphControl1.GraphPane.XAxis.Scale.Min < xMin)
            {
                sender.GraphPane.XAxis.Scale.Min = xMin;
            }
            for (int i = 0; i < sender.GraphPane.YAxisList.Count; i++)
            {
                if (sender.GraphPane.YAxisList[i].Scale.Max > yMax)
                {
                    sender.GraphPane.YAxisList[i].Scale.Max = yMax;
                }
                if (sender.GraphPane.YAxisList[i].Scale.Min < yMin)
                {
                    sender.GraphPane.YAxisList[i].Scale.Min = yMin;
                }
            }
            for (int i = 0; i < sender.GraphPane.Y2AxisList.Count; i++)
            {
                if (sender.GraphPane.Y2AxisList[i].Scale.Max > y2Max)
                {
                    sender.GraphPane.Y2AxisList[i].Scale.Max = y2Max;
                }
                if (sender.GraphPane.Y2AxisList[i].Scale.Min < y2Min)
                {
                    sender.GraphPane.Y2AxisList[i].Scale.Min = y2Min;
                }
            }
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }

        /// <summary>
        /// Chooses an SI prefix from ZedGraph's scale magnitude and forces the magnitude to that
        /// prefix's power. The ranges are: -13 or lower gives p (-12), -11..-9 gives n, -8..-6
        /// gives µ, -5..-3 gives m, -2..0 gives no prefix, 1..2 gives d (2), 3 gives k, 4..6 gives
        /// M, 7..9 gives G, and 10 or higher gives T (12). For example, magnitude -7 becomes µ with
        /// Mag -6, so "I[A]" is shown as "I[µA]".
        /// </summary>
        private string NewyAxis_ScaleTitleEvent(ZedGraph.Axis axis)
        {
            int index_of_jedn = axis.Title.Text.IndexOf('[');
            string stringMAG="";
            if (axis.Scale.Mag <= -13)
            {
                stringMAG = "p";
                axis.Scale.Mag = -12;
            }
            else if (-12 < axis.Scale.Mag && axis.Scale.Mag <= -9)
            {
                stringMAG = "n";
                axis.Scale.Mag = -9;
            }
            else if (-9 < axis.Scale.Mag && axis.Scale.Mag <= -6)
            {
                stringMAG = "µ";
                axis.Scale.Mag = -6;
            }
            else if (-6 < axis.Scale.Mag && axis.Scale.Mag <= -3)
            {
                stringMAG = "m";
                axis.Scale.Mag = -3;
            }
            else if (-3 < axis.Scale.Mag && axis.Scale.Mag <= 0)
            {
                stringMAG = "";
                axis.Scale.Mag = 0;
            }
            else if (0 < axis.Scale.Mag && axis.Scale.Mag <= 2)
            {
                stringMAG = "d";
                axis.Scale.Mag = 2;
            }
            else if (axis.Scale.Mag == 3)
            {
                stringMAG = "k";
                axis.Scale.Mag = 3;
            }
            else if (3 < axis.Scale.Mag && axis.Scale.Mag <= 6)
            {
                stringMAG = "M";
                axis.Scale.Mag = 6;
            }
            else if (6 < axis.Scale.Mag && axis.Scale.Mag <= 9)
            {
                stringMAG = "G";
                axis.Scale.Mag = 9;
            }
            else if (9 < axis.Scale.Mag)
            {
                stringMAG = "T";
                axis.Scale.Mag = 12;
            }

            // The prefix is inserted right after the '['. A title without a bracket gets it in
            // front instead.
            if (index_of_jedn > -1)
            {
                return axis.Title.Text.Insert(index_of_jedn + 1, stringMAG);
            }
            else
            {
                return stringMAG + axis.Title.Text;
            }
        }
        /// <summary>
        /// Runs once, when the dialog first appears. It converts the input and then draws the
        /// initial selection: the checked buttons plus the series of the combo's current preset,
        /// which is the first caption after binding. The form is then enabled and repainted.
        /// </summary>
        private void frmOscylogram_Shown(object sender, EventArgs e)
        {
            this.BuildData();
            List<chartNormalisedSeries> selectedSeries = new List<chartNormalisedSeries>(this._NormalisedSeries.Values);
            selectedSeries = new List<chartNormalisedSeries>();
            for (int i = 0; i < groupChartElementsGallery.Items.Count; i++)
            {
                KryptonRibbonGroupButton button = this.groupChartElementsGallery.Items[i] as KryptonRibbonGroupButton;
                if (button != null)
                {
                    if (button.Checked)
                    {
                        selectedSeries.Add(this._NormalisedSeries[button.Tag.ToString()]);
                    }
                }
                else
                {
                    KryptonRibbonGroupComboBox comboBox = this.groupChartElementsGallery.Items[i] as KryptonRibbonGroupComboBox;
                    if (comboBox != null)
                    {

                        string[] bindingValue = (string[])comboBox.SelectedValue;
                        foreach (var selectedName in bindingValue)
                        {
                            chartNormalisedSeries normalized;
                            if (this._NormalisedSeries.TryGetValue(selectedName, out normalized))
                            {
                                selectedSeries.Add(normalized);
                            }
                        }
                    }
                }
            }
            if (selectedSeries.Count > 0)
            {
                PrepareChart(selectedSeries);
            }
            this.Enabled = true;
            this.Refresh();
        }
        /// <summary>
        /// Copies the chart image to the clipboard without ZedGraph's confirmation message.
        /// </summary>
        private void copyToClipboard_Click(object sender, EventArgs e)
        {
            this.zedGraphControl1.Copy(false);
        }
        /// <summary>
        /// The printer settings chosen in the dialog are given to the control's PrintDocument, and
        /// a print preview is opened rather than printing directly.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            PrintDialog printDlg = new PrintDialog();
            if (printDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                this.zedGraphControl1.PrintDocument.PrinterSettings = printDlg.PrinterSettings;
                this.zedGraphControl1.DoPrintPreview();
            }
            
        }

        /// <summary>
        /// Lets the user save the chart image through ZedGraph's save routine, with ProductName +
        /// ".png" as the suggested file name.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            this.zedGraphControl1.SaveAs(Application.ProductName + ".png");
        }

        /// <summary>
        /// RestoreScale returns the pane to the scale it had before zooming. The harmonic tick
        /// steps and the Plot date format are then applied again.
        /// </summary>
        private void buttonAutoZoomCenter_Click(object sender, EventArgs e)
        {
            zedGraphControl1.RestoreScale(zedGraphControl1.GraphPane);
            if (typWykresu == chartType.HarmonicBar)
            {
                zedGraphControl1.GraphPane.XAxis.Scale.MajorStep = 1;
                zedGraphControl1.GraphPane.XAxis.Scale.MinorStep = 1;
                this.zedGraphControl1.AxisChange();
                this.zedGraphControl1.Invalidate();
            }
            else if (typWykresu == chartType.Plot)
            {
                this.zedGraphControl1.GraphPane.XAxis.Scale.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + "\n" + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                this.zedGraphControl1.GraphPane.AxisChange();
                this.zedGraphControl1.Invalidate(true);
            }
        }

        /// <summary>
        /// The first-harmonic state is read only in PrepareChart, so toggling it reuses the normal
        /// rebuild.
        /// </summary>
        private void checkBoxShowFirstHarmonic_CheckedChanged(object sender, EventArgs e)
        {
            button_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Wired to the Click of every series and marker button. It collects the checked buttons
        /// and the combo's preset and redraws. If nothing is left selected, the sender is checked
        /// again, so the chart keeps at least one series.
        /// </summary>
        private void button_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            
            List<chartNormalisedSeries> selectedSeries = new List<chartNormalisedSeries>();
            for (int i = 0; i < groupChartElementsGallery.Items.Count; i++)
            {
                if (groupChartElementsGallery.Items[i] is KryptonRibbonGroupButton)
                {
                    var button = (KryptonRibbonGroupButton)this.groupChartElementsGallery.Items[i];
                    if (button.Checked)
                    {
                        selectedSeries.Add(this._NormalisedSeries[button.Tag.ToString()]);
                    }
                }
                else
                {
                    KryptonRibbonGroupComboBox comboBox = this.groupChartElementsGallery.Items[i] as KryptonRibbonGroupComboBox;
                    if (comboBox != null)
                    {

                        string[] bindingValue = (string[])comboBox.SelectedValue;
                        foreach (var series in bindingValue)
                        {
                            chartNormalisedSeries normalized;
                            if (_NormalisedSeries.TryGetValue(series, out normalized))
                            {
                                selectedSeries.Add(normalized);
                            }
                        }
                    }
                }
            }
            if (selectedSeries.Count > 0)
            {
                PrepareChart(selectedSeries);
            }
            else
            {
                ((KryptonRibbonGroupButton)sender).Checked = true;
            }
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// KeyPreview lets the form see Escape before any child control. Setting DialogResult
        /// closes the modal dialog.
        /// </summary>
        private void frmChart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The help popup is created on first use and reused after that. It is shown just below the
        /// help button: the button's client location, moved by the form's location and the button's
        /// height.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            if (functionListPopup == null)
            {
                functionListPopup = new PopupControl.Popup(new SuperToolTip(Helper.ChartNavigationHelp));
            }
            Point pos = this.buttonHelp.GetView().ClientLocation;
            pos.Offset(this.Location);
            pos.Offset(0, this.buttonHelp.GetView().ClientHeight);
            this.functionListPopup.Show(pos);
        }

        private void kryptonRibbon1_SelectedTabChanged(object sender, EventArgs e)
        {

        }

        private void zedGraphControl1_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Press point stored by ZedGraphControl1_MouseDownEvent and read by
        /// ZedGraphControl1_MouseMoveEvent.
        /// </summary>
        Point lastMousePos;
        Popup functionListPopup;

        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupExport;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonSave;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonPrint;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton copyToClipboard;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupView;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup colorGroupView;
        /// <summary>
        /// Holds one colour button per curve, at the same index as the curve in CurveList.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines colorGroupItems;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonAutoZoomCenter;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupChartElements;
        /// <summary>
        /// Holds the series buttons and, in Esonel mode, the preset combo. BuildData fills it, and
        /// every selection handler walks it in order.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines groupChartElementsGallery;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator separatorGroupOptions;
        /// <summary>
        /// Hidden by default; BuildData shows it only for harmonic charts.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines groupOptions;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox checkBoxShowFirstHarmonic;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonHelp;

        /// <summary>
        /// Disposes the designer's component container and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon with one tab and four groups (export, view, chart elements, colours),
        /// and docks the chart below it filling the rest of the form. It wires the save, print,
        /// copy, auto zoom and help clicks, the first-harmonic check box, and the zoom and mouse
        /// down/up handlers. The right button both pans and selects, scroll limits are zero, Shown
        /// runs frmOscylogram_Shown, and KeyPreview feeds Escape to frmChart_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChart));
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupExport = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonSave = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonPrint = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.copyToClipboard = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupView = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.colorGroupView = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAutoZoomCenter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupChartElements = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.groupChartElementsGallery = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.separatorGroupOptions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.groupOptions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.checkBoxShowFirstHarmonic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.buttonHelp = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            ((ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = QATLocation.Hidden;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] { this.tabMain });
            this.kryptonRibbon1.SelectedContext = null;
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.kryptonRibbon1.Size = new System.Drawing.Size(805, 115);
            this.kryptonRibbon1.TabIndex = 0;
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] { this.groupExport, this.groupView, this.groupChartElements, this.colorGroupView });
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupExport
            // 
            this.groupExport.DialogBoxLauncher = false;
            this.groupExport.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { this.kryptonRibbonGroupTriple1 });
            this.groupExport.Tag = "groupExport";
            this.groupExport.TextLine1 = "groupExport";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new KryptonRibbonGroupItem[] { this.buttonSave, this.buttonPrint, this.copyToClipboard });
            // 
            // buttonSave
            // 
            this.buttonSave.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSave.ImageLarge")));
            this.buttonSave.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSave.ImageSmall")));
            this.buttonSave.Tag = "buttonSave";
            this.buttonSave.TextLine1 = "buttonSave";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPrint.ImageLarge")));
            this.buttonPrint.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPrint.ImageSmall")));
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.TextLine1 = "buttonPrint";
            this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
            // 
            // copyToClipboard
            // 
            this.copyToClipboard.ImageLarge = ((System.Drawing.Image)(resources.GetObject("copyToClipboard.ImageLarge")));
            this.copyToClipboard.ImageSmall = ((System.Drawing.Image)(resources.GetObject("copyToClipboard.ImageSmall")));
            this.copyToClipboard.Tag = "copyToClipboard";
            this.copyToClipboard.TextLine1 = "copyToClipboard";
            this.copyToClipboard.Click += new EventHandler(this.copyToClipboard_Click);
            // 
            // groupView
            // 
            this.groupView.DialogBoxLauncher = false;
            this.groupView.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { this.kryptonRibbonGroupTriple2 });
            this.groupView.Tag = "groupView";
            this.groupView.TextLine1 = "groupView";
            // 
            // colorGroupView
            // 
            this.colorGroupItems = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.colorGroupView.DialogBoxLauncher = false;
            this.colorGroupView.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { this.colorGroupItems });
            this.colorGroupView.Tag = "colorGroupView";
            this.colorGroupView.TextLine1 = "colorGroupView";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new KryptonRibbonGroupItem[] { this.buttonAutoZoomCenter });
            // 
            // buttonAutoZoomCenter
            // 
            this.buttonAutoZoomCenter.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAutoZoomCenter.ImageLarge")));
            this.buttonAutoZoomCenter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAutoZoomCenter.ImageSmall")));
            this.buttonAutoZoomCenter.Tag = "buttonAutoZoomCenter";
            this.buttonAutoZoomCenter.TextLine1 = "buttonAutoZoomCenter";
            this.buttonAutoZoomCenter.Click += new EventHandler(this.buttonAutoZoomCenter_Click);
            // 
            // groupChartElements
            // 
            this.groupChartElements.AllowCollapsed = false;
            this.groupChartElements.DialogBoxLauncher = false;
            this.groupChartElements.Image = null;
            this.groupChartElements.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { this.groupChartElementsGallery, this.separatorGroupOptions, this.groupOptions });
            this.groupChartElements.Tag = "groupChartElements";
            this.groupChartElements.TextLine1 = "groupChartElements";
            // 
            // groupChartElementsGallery
            // 
            this.groupChartElementsGallery.MinimumSize = GroupItemSize.Large;
            // 
            // separatorGroupOptions
            // 
            this.separatorGroupOptions.Visible = false;
            // 
            // groupOptions
            // 
            this.groupOptions.Items.AddRange(new KryptonRibbonGroupItem[] { this.checkBoxShowFirstHarmonic });
            this.groupOptions.Visible = false;
            // 
            // checkBoxShowFirstHarmonic
            // 
            this.checkBoxShowFirstHarmonic.Checked = true;
            this.checkBoxShowFirstHarmonic.CheckState = CheckState.Checked;
            this.checkBoxShowFirstHarmonic.Tag = "checkBoxShowFirstHarmonic";
            this.checkBoxShowFirstHarmonic.TextLine1 = "checkBoxShowFirstHarmonic";
            this.checkBoxShowFirstHarmonic.CheckedChanged += new EventHandler(this.checkBoxShowFirstHarmonic_CheckedChanged);
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.AutoSize = true;
            this.zedGraphControl1.BackColor = Color.White;
            this.zedGraphControl1.Dock = DockStyle.Fill;
            this.zedGraphControl1.ZoomEvent += new ZedGraphControl.ZoomEventHandler(this.ZedGraphControl1_ZoomEvent);
            this.zedGraphControl1.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.ZedGraphControl1_MouseDownEvent);
            this.zedGraphControl1.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.ZedGraphControl1_MouseUpEvent);
            this.zedGraphControl1.IsAutoScrollRange = true;
            this.zedGraphControl1.IsEnableHEdit = true;
            this.zedGraphControl1.IsEnableSelection = true;
            this.zedGraphControl1.IsEnableVEdit = true;
            this.zedGraphControl1.IsPrintKeepAspectRatio = false;
            this.zedGraphControl1.IsPrintScaleAll = false;
            this.zedGraphControl1.IsScrollY2 = true;
            this.zedGraphControl1.IsShowContextMenu = false;
            this.zedGraphControl1.IsSynchronizeXAxes = true;
            this.zedGraphControl1.IsSynchronizeYAxes = true;
            this.zedGraphControl1.LinkButtons = MouseButtons.None;
            this.zedGraphControl1.LinkModifierKeys = Keys.None;
            this.zedGraphControl1.Location = new Point(0, 115);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.PanButtons2 = MouseButtons.Right;
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.SelectButtons = MouseButtons.Right;
            this.zedGraphControl1.Size = new System.Drawing.Size(805, 588);
            this.zedGraphControl1.TabIndex = 1;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp.Image")));
            this.buttonHelp.Style = PaletteButtonStyle.Standalone;
            this.buttonHelp.Tag = "buttonHelp";
            this.buttonHelp.UniqueName = "buttonHelp";
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // frmChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] { this.buttonHelp });
            this.ClientSize = new System.Drawing.Size(805, 703);
            this.Controls.Add(this.zedGraphControl1);
            this.Controls.Add(this.kryptonRibbon1);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmChart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "frmChart";
            this.Text = "frmChart";
            this.Shown += new EventHandler(this.frmOscylogram_Shown);
            this.KeyDown += new KeyEventHandler(this.frmChart_KeyDown);
            ((ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
