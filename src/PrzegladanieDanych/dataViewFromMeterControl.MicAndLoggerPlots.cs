/*
 * Builds chart series from the row selected in dataGridView1 and opens them in frmChart windows.
 * The MIC plots read the row's METk_1_ID, MIE_Lp and TRE_ID cells and fetch oscillogram arrays and
 * times through _owner.plikDanych. PlotMIC10k1 then passes each array through RangePlotMIC, which
 * picks a metric prefix, rescales the values and has GenerateYAxisTitle put the prefix into the
 * axis label. PlotLogger plots the checked grid columns against a time column chosen from the
 * device's memory type and model. PlotRISORAMPCHAR and PlotFromJson build series from numbered
 * cells or from a JSON table in the current row. Every plotting method except PlotRISORAMPCHAR
 * shows the localized noSelectDataToPlotChart message and returns when it has nothing to plot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Reader5.DostawcaDanych;
using System.Globalization;
using DaslFetcher.Structures.Base;
using ZedGraph;
using System.Xml.Serialization;
using System.Xml.Schema;
using Newtonsoft.Json;
using System.Drawing.Printing;
using Reader5.PrzegladanieDanych.LOGGER;
using ComponentFactory.Krypton.Toolkit;

using static DaslFetcher.Meters.Meter;
using static Reader5.PrzegladanieDanych.LOGGER.frmChart;
using ClosedXML.Excel;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromMeterControl : UserControl
    {
        /// <summary>
        /// Plots resistance, current and voltage for the selected MIC15k1 row. For RISOCOMPLEX it
        /// also loads a second _T_S data set and plots both sets on one chart.
        /// </summary>
        private void plotMIC15k1(string function)
        {
            // The cells must hold boxed long values, because unboxing any other type throws.
            long METk_1_ID = (long)dataGridView1.CurrentRow.Cells["METk_1_ID"].Value;
            long MIE_Lp = (long)dataGridView1.CurrentRow.Cells["MIE_Lp"].Value;
            long TRE_ID = (long)dataGridView1.CurrentRow.Cells["TRE_ID"].Value;



            // The oscillogram and the before and after times come from separate queries with the
            // same keys. Only the column name of the time query changes.
            List<double[]> WynikiResultCommand = _owner.plikDanych.getOscylogramMIC15k1(function, METk_1_ID, MIE_Lp, TRE_ID);
            double TimeAfter = _owner.plikDanych.getTimeMIC15k1(function, METk_1_ID, MIE_Lp, TRE_ID, "MIE_LOGGER_TIME_AFTER_DIS");
            double TimeBefore = _owner.plikDanych.getTimeMIC15k1(function, METk_1_ID, MIE_Lp, TRE_ID, "MIE_LOGGER_TIME_BEFORE_DIS");
            // The main data set is built with the last argument false. The _T_S set below is built
            // with true.
            MIC15k1ChartStructure danewykres = new MIC15k1ChartStructure(WynikiResultCommand, TimeAfter, TimeBefore, false);

            // Without resistance data, only RISOCOMPLEX can go on, since its _T_S set may still
            // supply a curve.
            if (danewykres.SeriaRISO.dataY == null && function != "RISOCOMPLEX")
            {
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            MIC15k1ChartStructure danewykres_t_s = null;
            if (function == "RISOCOMPLEX")
            {
                List<double[]> WynikiResultCommand_T_S = _owner.plikDanych.getOscylogramMIC15k1_T_S(function, METk_1_ID, MIE_Lp, TRE_ID);
                double TimeAfter_T_S = _owner.plikDanych.getTimeMIC15k1(function, METk_1_ID, MIE_Lp, TRE_ID, "MIE_LOGGER_T_S_TIME_AFTER_DIS");
                double TimeBefore_T_S = _owner.plikDanych.getTimeMIC15k1(function, METk_1_ID, MIE_Lp, TRE_ID, "MIE_LOGGER_T_S_TIME_BEFORE_DIS");
                danewykres_t_s = new MIC15k1ChartStructure(WynikiResultCommand_T_S, TimeAfter_T_S, TimeBefore_T_S, true);
            }

            // For RISOCOMPLEX the method stops only when neither the main set nor the _T_S set has
            // resistance data.
            if (danewykres.SeriaRISO.dataY == null)
            {
                if (danewykres_t_s == null || danewykres_t_s.SeriaRISO.dataY == null)
                {
                    KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            List<chartSeries> dane = new List<chartSeries>();

            // These limits stay 0 unless a data set with resistance values overwrites them.
            double MinValue = 0;
            double MaxValue = 0;

            if (danewykres.SeriaRISO.dataY != null)
            {
                // The main time series is preferred as the shared x axis and the _T_S time series
                // is the fallback. Current and voltage reuse the same object as resistance, so all
                // three series plot against one time base.
                danewykres.SeriaRISO.xCoordinate = danewykres.SeriaTime.dataY != null ? danewykres.SeriaTime : danewykres_t_s.SeriaTime;
                danewykres.SeriaCurrent.xCoordinate = danewykres.SeriaRISO.xCoordinate;
                danewykres.SeriaVoltage.xCoordinate = danewykres.SeriaRISO.xCoordinate;
                dane.Add(danewykres.SeriaRISO);
                dane.Add(danewykres.SeriaCurrent);
                dane.Add(danewykres.SeriaVoltage);
                MinValue = danewykres.MinValue;
                MaxValue = danewykres.MaxValue;

            }

            // The _T_S series are added after the main ones, so the list order is main R, I, U,
            // then _T_S R, I, U.
            if (danewykres_t_s != null && danewykres_t_s.SeriaRISO.dataY != null)
            {
                danewykres_t_s.SeriaRISO.xCoordinate = danewykres.SeriaTime.dataY != null ? danewykres.SeriaTime : danewykres_t_s.SeriaTime;
                danewykres_t_s.SeriaCurrent.xCoordinate = danewykres_t_s.SeriaRISO.xCoordinate;
                danewykres_t_s.SeriaVoltage.xCoordinate = danewykres_t_s.SeriaRISO.xCoordinate;

                dane.Add(danewykres_t_s.SeriaRISO);
                dane.Add(danewykres_t_s.SeriaCurrent);
                dane.Add(danewykres_t_s.SeriaVoltage);

                // The _T_S limits replace the main ones rather than being merged with them. For
                // example, main 0..5 and _T_S 1..3 give the chart 1..3.
                MinValue = danewykres_t_s.MinValue;
                MaxValue = danewykres_t_s.MaxValue;

                // A zero time counts as missing, so the _T_S value is used. A nonzero main time is
                // kept.
                TimeBefore = TimeBefore == 0 ? danewykres_t_s.TimeBefore : TimeBefore;
                TimeAfter = TimeAfter == 0 ? danewykres_t_s.TimeAfter : TimeAfter;
            }


            // The x-series list holds one time series, chosen with the same preference as the
            // shared axis above.
            frmChart.showSeriesChartWithVerticalLine(this.FindForm(), dane, new List<chartSeries>() { danewykres.SeriaTime.dataY != null ? danewykres.SeriaTime : danewykres_t_s.SeriaTime }, _lang, function, MaxValue, MinValue, TimeBefore, TimeAfter);

        }
        /// <summary>
        /// Plots resistance and one second series, current or voltage, for a MIC10k1 measurement.
        /// It picks three stored parameters for the function and scales the two value arrays with
        /// RangePlotMIC.
        /// </summary>
        private void PlotMIC10k1(string function)
        {
            long METk_1_ID = (long)dataGridView1.CurrentRow.Cells["METk_1_ID"].Value;
            long MIE_Lp = (long)dataGridView1.CurrentRow.Cells["MIE_Lp"].Value;
            long TRE_ID = (long)dataGridView1.CurrentRow.Cells["TRE_ID"].Value;

            // Only the flag value "I" labels the second series as current. Any other value,
            // including null, labels it as voltage.
            string GT_FLAG = _owner.plikDanych.getGTFlag(function, METk_1_ID, "MIE_GT_FLAG");
            chartSeries RISO = new chartSeries();
            RISO.name = "Ω";
            RISO.text = "Riso[Ω]";

            chartSeries Volat_Current = new chartSeries();
            if (GT_FLAG == "I")
            {
                Volat_Current.name = "A";
                Volat_Current.text = "I[A]";
            }
            else
            {
                Volat_Current.name = "V";
                Volat_Current.text = "U[V]";
            }

            chartSeries Time = new chartSeries();
            Time.name = "time";
            Time.text = "t[s]";

            List<double[]> WynikiResult = null;
            GetCurrentElement();
            List<string> parametry = new List<string>();
            // Parameters are added in the order resistance, IL and time, which gives the indices
            // 0, 1 and 2 read below. A function not listed here leaves WynikiResult null, and the
            // message is shown.
            switch (function)
            {
                case "RISO":
                    parametry.Add("MIE_OSCYLO_RISO");
                    parametry.Add("MIE_OSCYLO_IL");
                    parametry.Add("MIE_RISO_TMEAS");
                    WynikiResult = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, parametry, MIE_Lp, TRE_ID);
                    break;
                case "SVRISO":
                case "SV1RISO":
                case "SV2RISO":
                case "SV3RISO":
                case "SV4RISO":
                case "SV5RISO":
                    // All SV variants are changed to SV1RISO before the data query. That changed
                    // name is also the one passed to the chart.
                    function = "SV1RISO";
                    parametry.Add("MIE_SVOSCYLO_RISO");
                    parametry.Add("MIE_SVOSCYLO_IL");
                    parametry.Add("MIE_SV1RISO_TMEAS");
                    WynikiResult = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, parametry, MIE_Lp, TRE_ID);
                    break;
                case "DDRISO":
                case "RISO_DD":
                    parametry.Add("MIE_DDOSCYLO_RISO");
                    parametry.Add("MIE_DDOSCYLO_IL");
                    parametry.Add("MIE_DDRISO_TMEAS");
                    WynikiResult = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, parametry, MIE_Lp, TRE_ID);
                    break;
                case "BURNRISO":
                    parametry.Add("MIE_BURNOSCYLO_RISO");
                    parametry.Add("MIE_BURNOSCYLO_IL");
                    parametry.Add("MIE_BURNRISO_TMEAS");
                    WynikiResult = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, parametry, MIE_Lp, TRE_ID);
                    break;
            }
            // Any exception while building the series shows the same message as missing data. This
            // includes a NaN that RangePlotMIC rejects or a result with fewer than three arrays.
            if (WynikiResult != null)
            {
                try
                {
                    // The time array is used unscaled. Only resistance and the second series get a
                    // unit prefix.
                    Time.dataY = WynikiResult[2];
                    RISO.dataY = RangePlotMIC(WynikiResult[0], RISO.text, out RISO.text);
                    // The same text is passed in and received as the out value. This works because
                    // RangePlotMIC copies the input label before changing it.
                    Volat_Current.dataY = RangePlotMIC(WynikiResult[1], Volat_Current.text, out Volat_Current.text);
                    RISO.xCoordinate = Time;
                    Volat_Current.xCoordinate = Time;
                    List<chartSeries> dane = new List<chartSeries>();
                    dane.Add(RISO);
                    dane.Add(Volat_Current);
                    ShowSerierChar(FindForm(), dane, Time, _lang, function);
                } catch
                {
                    KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Picks one metric prefix from the magnitudes in dane, scales the values by it and returns
        /// the label with the prefix inserted. Example: {0, 0.005, 0.002} with "I[A]". 0 matches no
        /// range, and both other values fall in [1e-05, 0.01), so the prefix is m. The result is
        /// {0, 5, 2} with "I[mA]". Values that match no range, such as 0, negatives, values ≥ 1e15
        /// or values below 1e-14, do not affect the prefix but are still scaled.
        /// </summary>
        private double[] RangePlotMIC(double[] dane, string NazwaSeri, out string nazwa)
        {
            nazwa = NazwaSeri;
            // The empty value means no value has matched a range yet. It is left as is and both
            // the data and the label stay unchanged.
            PrzedrostkiJednostek jSet = PrzedrostkiJednostek.empty;
            for (int i = 0; i < dane.Length; i++)
            {
                // A NaN is dropped only when it is the last element. A NaN anywhere else throws,
                // and the caller catches that.
                if (double.IsNaN(dane[i]))
                {
                    if (i == dane.Length - 1)
                    {
                        List<double> edit = new List<double>();
                        edit.AddRange(dane);
                        edit.RemoveAt(i);
                        dane = edit.ToArray();
                        break;
                    }
                    else throw new Exception();
                }
                else if (dane[i] < 1 && dane[i] >= 0.01)
                {
                    // In this range the first element is ignored when choosing the prefix.
                    if (i != 0 && dane[i] != 0)
                    {
                        // In the ranges below 1, a prefix is replaced when it compares lower than
                        // this range's prefix. In the ranges of 1 and above, it is replaced when
                        // it compares higher.
                        if (jSet == PrzedrostkiJednostek.empty)
                            jSet = PrzedrostkiJednostek.bez;
                        else if (jSet < PrzedrostkiJednostek.bez)
                            jSet = PrzedrostkiJednostek.bez;
                    }

                }
                else if (dane[i] < 0.01 && dane[i] >= 1e-05)
                {

                    if (jSet == PrzedrostkiJednostek.empty)
                        jSet = PrzedrostkiJednostek.m;
                    else if (jSet < PrzedrostkiJednostek.m)
                        jSet = PrzedrostkiJednostek.m;

                }
                else if (dane[i] < 1e-05 && dane[i] >= 1e-08)
                {
                    if (jSet == PrzedrostkiJednostek.empty)
                        jSet = PrzedrostkiJednostek.µ;
                    else if (jSet < PrzedrostkiJednostek.µ)
                        jSet = PrzedrostkiJednostek.µ;

                }
                else if (dane[i] < 1e-08 && dane[i] >= 1e-11)
                {
                    if (jSet == PrzedrostkiJednostek.empty)
                        jSet = PrzedrostkiJednostek.n;
                    else if (jSet < PrzedrostkiJednostek.n)
                        jSet = PrzedrostkiJednostek.n;

                }
                else if (dane[i] < 1e-11 && dane[i] >= 1e-14)
                {
                    // Unlike the neighbouring ranges, any value here sets p no matter what prefix
                    // was chosen before.
                    if (jSet == PrzedrostkiJednostek.empty)
                        jSet = PrzedrostkiJednostek.p;
                    else
                        jSet = PrzedrostkiJednostek.p;

                }
                else if (dane[i] < 1000 && dane[i] >= 1)
                {
                    // As in the [0.01, 1) range, the first element does not count toward the
                    // choice.
                    if (i != 0 && dane[i] != 0)
                    {
                        if (jSet == PrzedrostkiJednostek.empty)
                            jSet = PrzedrostkiJednostek.bez;
                        else if (jSet > PrzedrostkiJednostek.bez)
                            jSet = PrzedrostkiJednostek.bez;
                    }
                }
                else if (dane[i] < 1e+06 && dane[i] >= 1000)
                {
                    if (jSet == PrzedrostkiJednostek.empty)
                        jSet = PrzedrostkiJednostek.k;
                    else if (jSet > PrzedrostkiJednostek.k)
                        jSet = PrzedrostkiJednostek.k;
                }
                else if (dane[i] < 1e+09 && dane[i] >= 1e+06)
                {
                    if (jSet == PrzedrostkiJednostek.empty)
                        jSet = PrzedrostkiJednostek.M;
                    else if (jSet > PrzedrostkiJednostek.M)
                        jSet = PrzedrostkiJednostek.M;
                }
                else if (dane[i] < 1e+12 && dane[i] >= 1e+09)
                {
                    if (jSet == PrzedrostkiJednostek.empty)
                        jSet = PrzedrostkiJednostek.G;
                    else if (jSet > PrzedrostkiJednostek.G)
                        jSet = PrzedrostkiJednostek.G;
                }
                else if (dane[i] < 1e+15 && dane[i] >= 1e+12)
                {
                    // Any value in this range sets T no matter what prefix was chosen before.
                    if (jSet == PrzedrostkiJednostek.empty)
                        jSet = PrzedrostkiJednostek.T;
                    else
                        jSet = PrzedrostkiJednostek.T;

                }
            }

            // The label changes only for a real prefix. That matters because Convert.ToChar needs
            // the enum name to be one character, which "empty" and "bez" are not.
            if (jSet != PrzedrostkiJednostek.empty && jSet != PrzedrostkiJednostek.bez)
                nazwa = GenerateYAxisTitle(nazwa.ToCharArray(), jSet);
            // Sub-unit prefixes multiply and larger prefixes divide, so the values read in the
            // chosen unit. For example, 2500000 with M becomes 2.5. The array is changed in place,
            // so the caller's array is rescaled too, unless a trailing NaN caused a copy to be
            // made.
            switch (jSet)
            {
                case PrzedrostkiJednostek.m:

                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0d)
                            dane[i] *= 1000;
                    }
                    break;
                case PrzedrostkiJednostek.µ:

                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0d)
                            dane[i] *= 1000000;
                    }
                    break;
                case PrzedrostkiJednostek.n:

                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0d)
                            dane[i] *= 1000000000;
                    }
                    break;
                case PrzedrostkiJednostek.p:

                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0d)
                            dane[i] *= 1000000000000;
                    }
                    break;
                case PrzedrostkiJednostek.k:

                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0d)
                            dane[i] /= 1000;
                    }
                    break;
                case PrzedrostkiJednostek.M:

                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0d)
                            dane[i] /= 1000000;
                    }
                    break;
                case PrzedrostkiJednostek.G:

                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0d)
                            dane[i] /= 1000000000;
                    }
                    break;
                case PrzedrostkiJednostek.T:

                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0d)
                            dane[i] /= 1000000000000;
                    }
                    break;
                default:
                    break;
            }
            // The returned array can be one element shorter than the input if a trailing NaN was
            // removed.
            return dane;

        }
        /// <summary>
        /// Inserts the prefix letter before the last two characters of the label, which are the
        /// unit symbol and the closing bracket. For example, "Riso[Ω]" with k becomes "Riso[kΩ]".
        /// </summary>
        private string GenerateYAxisTitle(char[] title, PrzedrostkiJednostek Przedrostek)
        {

            List<char> nowaNazwa = new List<char>(title);
            // A label shorter than two characters would give a negative index here, so labels must
            // end in at least "X]".
            nowaNazwa.Insert(nowaNazwa.Count - 2, Convert.ToChar(Przedrostek.ToString()));
            return new string(nowaNazwa.ToArray());
        }
        /// <summary>
        /// Plots the checked logger columns of the grid against a time column. The time column's
        /// name depends on the selected device.
        /// </summary>
        private void PlotLogger()
        {
            List<int> indexy = new List<int>();
            for (Int32 i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // A column is plotted only when its header tag is a HeaderDataClass with check
                // set. Columns with "time" in their name, in any case, are excluded because time
                // is the x axis.
                if (dataGridView1.Columns[i].HeaderCell.Tag is HeaderDataClass && ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).check && !dataGridView1.Columns[i].Name.ToLower().Contains("time"))
                {
                    indexy.Add(i);
                }
            }

            DataMeterVAL5Class.TreeMeter urzadzenie = GetCurrentElement();
            string TimeKeyWord = null;
            // Sampled loggers use MIE_ShowAlways_TimeSample, except for CMC256 and CMC156, which
            // use MIE_Logger_time. Quadrant loggers use MIE_23225. Other device types get no time
            // column and end at the check below.
            if (urzadzenie.memoryTyp == MemoryStructure.MemoryType.LoggerZSamplem)
            {
                TimeKeyWord = "MIE_ShowAlways_TimeSample";
                if (urzadzenie.model == MeterModel.CMC256)
                    TimeKeyWord = "MIE_Logger_time";
                else if (urzadzenie.model == MeterModel.CMC156)
                    TimeKeyWord = "MIE_Logger_time";
            }
            else if (urzadzenie.memoryTyp == MemoryStructure.MemoryType.LoggerKwadrantowy)
            {
                TimeKeyWord = "MIE_23225";

            }
            else if (urzadzenie.typ == DataMeterVAL5Class.treeTypElement.Logger && urzadzenie.memoryTyp == MemoryStructure.MemoryType.Inheritance_Espec)
            {
                TimeKeyWord = "MIE_ShowAlways_TIME_SAMPLE";
            }

            // The chart opens only when at least one column is checked and the chosen time column
            // is present in the grid.
            if (indexy.Count == 0 || string.IsNullOrEmpty(TimeKeyWord) || !dataGridView1.Columns.Contains(TimeKeyWord))
            {
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The grid itself and the column indices are passed, so the chart reads the values
            // from dataGridView1 and not from a copy.
            frmChart.ShowPlotChar(FindForm(), dataGridView1, indexy, TimeKeyWord, _lang, urzadzenie.Text);

        }
        /// <summary>
        /// Builds resistance, voltage and current series from up to 40 numbered cells of the
        /// current row and plots them against the matching time cells.
        /// </summary>
        private void PlotRISORAMPCHAR(string function)
        {
            chartSeries RISO = new chartSeries();
            RISO.name = "Ω";
            RISO.text = "Riso[Ω]";

            chartSeries UISO = new chartSeries();
            UISO.name = "V";
            UISO.text = "Uiso[V]";
            chartSeries IL = new chartSeries();
            IL.name = "A";
            IL.text = "I[A]";

            chartSeries Time = new chartSeries();
            Time.name = "time";
            Time.text = "t[s]";

            List<double> r = new List<double>();
            List<double> u = new List<double>();
            List<double> i = new List<double>();
            List<double> t = new List<double>();

            // A step is read only when all four of its columns exist. This keeps the four arrays
            // the same length and aligned by index. Missing steps are skipped rather than ending
            // the loop.
            for (int a = 1; a <= 40; a++)
            {
                if (dataGridView1.Columns.Contains("MIE_RISOCHAR_RISO_t" + a.ToString())
                    && dataGridView1.Columns.Contains("MIE_RISOCHAR_IL_t" + a.ToString())
                    && dataGridView1.Columns.Contains("MIE_RISOCHAR_TIME_t" + a.ToString())
                    && dataGridView1.Columns.Contains("MIE_RISOCHAR_UISO_t" + a.ToString()))
                {
                    // The return value of ParseToDefaultUnit is ignored. Whatever it writes to x
                    // is stored.
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.CurrentRow.Cells["MIE_RISOCHAR_RISO_t" + a.ToString()].Value.ToString(), out double x);
                    r.Add(x);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.CurrentRow.Cells["MIE_RISOCHAR_IL_t" + a.ToString()].Value.ToString(), out x);
                    i.Add(x);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.CurrentRow.Cells["MIE_RISOCHAR_TIME_t" + a.ToString()].Value.ToString(), out x);
                    t.Add(x);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.CurrentRow.Cells["MIE_RISOCHAR_UISO_t" + a.ToString()].Value.ToString(), out x);
                    u.Add(x);
                }
            }
            UISO.dataY = u.ToArray();
            RISO.dataY = r.ToArray();
            IL.dataY = i.ToArray();
            Time.dataY = t.ToArray();

            List<chartSeries> dane = new List<chartSeries>();
            dane.Add(RISO);
            dane.Add(UISO);
            dane.Add(IL);
            // If no step matched, empty series are still passed to the chart, because this method
            // has no "no data" check.
            ShowSerierChar(FindForm(), dane, Time, _lang, function);
        }
        /// <summary>
        /// Reads a JSON table of string rows from the current row's GRAPH_VALUES cell. It builds
        /// voltage, current and resistance series for each id found in the table.
        /// </summary>
        private void PlotFromJson(string function)
        {

            IList<IList<string>> DATA = null;
            // When several columns end with GRAPH_VALUES, the last one in column order supplies
            // the data.
            foreach (DataGridViewTextBoxColumn kolumna in dataGridView1.Columns)
            {
                if (kolumna.Name.EndsWith("GRAPH_VALUES"))
                {
                    DATA = JsonConvert.DeserializeObject<IList<IList<string>>>(dataGridView1.CurrentRow.Cells[kolumna.Name].Value.ToString());
                } 
            }

            List<chartSeries> charts = new List<chartSeries>();
            chartSeries Time = new chartSeries()
            {
                name = "Time",
                text = "t[s]"
            };
            List<double> timedata = new List<double>();
          
            List<string> indexy = new List<string>();

            if (DATA != null)
            {
                // The first row is skipped. Only rows with exactly five fields count: id, time,
                // voltage, current and resistance. Ids are collected once each, in the order they
                // first appear.
                for (int i = 1; i <= DATA.Count - 1; i++)
                {
                    if (DATA.Count >= 2 && DATA[i].Count == 5 && !indexy.Contains(DATA[i][0]))
                        indexy.Add(DATA[i][0]);
                }
                // Each id gets its own three series, which share one x axis built from that id's
                // time values only.
                foreach (string index in indexy)
                {
                    List<double> volt = new List<double>();
                    List<double> current = new List<double>();
                    List<double> resistance = new List<double>();
                    List<double> seriesTime = new List<double>();

                    chartSeries voltage = new chartSeries()
                    {
                        name = "V " + index,
                        text = "U " + index + "[V]"
                    };
                    chartSeries curr = new chartSeries()
                    {
                        name = "A " + index,
                        text = "I " + index + "[A]"
                    };
                    chartSeries res = new chartSeries()
                    {
                        name = "Ω " + index,
                        text = "R " + index + "[Ω]"
                    };
                        
                    // The table is scanned again for each id, so the values of an id keep their
                    // table order even when rows of different ids are mixed together.
                    for (int i = 1; i <= DATA.Count - 1; i++)
                    {
                        if (DATA[i].Count == 5 && DATA[i][0] == index)
                        {
                            double value;
                            BraroraUnit.ParseToDefaultUnit(DATA[i][1].ToString(), out value);
                            // Each time is also added to timedata, which holds every id's times in
                            // turn. That list becomes the x series passed to the chart.
                            timedata.Add(value);
                            seriesTime.Add(value);
                           
                            BraroraUnit.ParseToDefaultUnit(DATA[i][2].ToString(), out value);
                            volt.Add(value);

                            BraroraUnit.ParseToDefaultUnit(DATA[i][3].ToString(), out value);
                            // When the unit parser yields NaN, the current text is parsed as an
                            // invariant decimal with exponent and rounded to 14 places. If that
                            // parse also fails, the value becomes 0.
                            if (double.IsNaN(value))
                            {
                                decimal a;
                                decimal.TryParse(DATA[i][3].ToString().ToUpper(), NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out a);
                                value = (double)Decimal.Round(a, 14);
                            }
                            current.Add(value);

                            BraroraUnit.ParseToDefaultUnit(DATA[i][4].ToString(), out value);
                            resistance.Add(value);
                        }
                    }
                    chartSeries idTime = new chartSeries()
                    {
                        name = "Time",
                        text = "t[s]"
                    };
                    idTime.dataY = seriesTime.ToArray();
                    voltage.dataY = volt.ToArray();
                    curr.dataY = current.ToArray();
                    res.dataY = resistance.ToArray();
                    voltage.xCoordinate = idTime;
                    curr.xCoordinate = idTime;
                    res.xCoordinate = idTime;
                    charts.Add(voltage);
                    charts.Add(curr);
                    charts.Add(res);
                }
            }
            // With two ids of three rows each, Time holds six values while each idTime holds
            // three.
            Time.dataY = timedata.ToArray();

            // The cursor is reset before the message so that it does not stay in a busy state
            // while the box is open.
            if (charts == null || charts.Count == 0)
            {
                FindForm().Cursor = Cursors.Default;
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            ShowSerierChar(FindForm(), charts, Time, _lang, function);

        }

    }
}
