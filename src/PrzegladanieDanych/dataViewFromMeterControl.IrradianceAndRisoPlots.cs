/*
 * Builds chart series from the rows of dataGridView1 and opens them in a chart window, and turns
 * result codes into translated labels. PlotIRM collects irradiance, two temperatures, angle and
 * azimuth from every row that shares the current row's recording number, and plots them against
 * their times. PlotRISOCHAR reads up to 40 numbered resistance, current and time columns from the
 * current row only. Both pass a list of Y series and one shared X series to
 * frmChart.ShowSerierChar. ParsingText returns the lang fields, so LoadLANGTranslation must run
 * first to fill them.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader5.DostawcaDanych;
using static Reader5.DostawcaDanych.DataMeterVAL5Class;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    partial class dataViewFromMeterControl : UserControl
    {
        /// <summary>
        /// Plots one whole IRM recording: the current row picks the recording number, and every
        /// grid row with that number adds one point to each of the five curves.
        /// </summary>
        void PlotIRM(string function)
        {
            Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries IrmSeries1 = new LOGGER.frmChart.chartSeries();
            IrmSeries1.name = _lang.ReadString("CurveNames", "Irradiance", "Irradiance[W/m²]");
            IrmSeries1.text = IrmSeries1.name;

            Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries IrmSeries2 = new LOGGER.frmChart.chartSeries();
            IrmSeries2.name = _lang.ReadString("CurveNames", "PV", "PV[°C]");
            IrmSeries2.text = _lang.ReadString("CurveNames", "TempPV", "Temp PV[°C]");

            Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries IrmSeries4 = new LOGGER.frmChart.chartSeries();
            IrmSeries4.name = _lang.ReadString("CurveNames", "Ambient", "Ambient[°C]");
            IrmSeries4.text = _lang.ReadString("CurveNames", "TempAmbient", "Temp Ambient[°C]");

            Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries IrmSeries5 = new LOGGER.frmChart.chartSeries();
            IrmSeries5.name = _lang.ReadString("CurveNames", "Angle", "Angle");
            IrmSeries5.text = _lang.ReadString("CurveNames", "AngleWithUnit", "Angle[°]");

            Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries IrmSeries6 = new LOGGER.frmChart.chartSeries();
            IrmSeries6.name = _lang.ReadString("CurveNames", "Azimuth", "Azimuth");
            IrmSeries6.text = _lang.ReadString("CurveNames", "AzimuthWithUnit", "Azimuth[°]");

            // Holds the time axis; it becomes each curve's X coordinate and is passed separately,
            // not added to the curve list.
            Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries IrmSeries3 = new LOGGER.frmChart.chartSeries();
            IrmSeries3.name = _lang.ReadString("CurveNames", "Date", "Date");
            IrmSeries3.text = IrmSeries3.name;

            List<double> Irr1 = new List<double>();
            List<double> Irr2 = new List<double>();
            List<double> Irr4 = new List<double>();
            List<double> Irr5 = new List<double>();
            List<double> Irr6 = new List<double>();
            List<DateTime> Irr3 = new List<DateTime>();

            // With more than one row selected the method returns without a message; with zero or
            // one selected, the current row picks the recording.
            if (dataGridView1.SelectedRows.Count > 1)
                return;
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                // The recording numbers are compared as text. The six column checks repeat for
                // every row, so if any column is missing no row matches and every curve gets an
                // empty array.
                if (dataGridView1.Rows[i].Cells["MIE_IRM_MEASUREMENT_RECORDING_NUMBER"].Value.ToString() == dataGridView1.CurrentRow.Cells["MIE_IRM_MEASUREMENT_RECORDING_NUMBER"].Value.ToString() && dataGridView1.Columns.Contains("MIE_IRM_IRRADIANCE") && dataGridView1.Columns.Contains("MIE_IRM_TEMP_PV") && dataGridView1.Columns.Contains("MIE_IRM_ALTITUDE_ANGLE") && dataGridView1.Columns.Contains("MIE_IRM_AZIMUTH") && dataGridView1.Columns.Contains("MIE_IRM_TIME") && dataGridView1.Columns.Contains("MIE_IRM_TEMP_AMBIENT"))
                {
                    double d;
                    // Only the text before the first space goes to ParseToDefaultUnit, so a cell
                    // such as "850 W/m²" is parsed from "850". The same out variable d is reused
                    // for each column.
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.Rows[i].Cells["MIE_IRM_IRRADIANCE"].Value.ToString().Split(' ')[0], out d);
                    Irr1.Add(d);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.Rows[i].Cells["MIE_IRM_TEMP_PV"].Value.ToString().Split(' ')[0], out d);
                    Irr2.Add(d);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.Rows[i].Cells["MIE_IRM_ALTITUDE_ANGLE"].Value.ToString().Split(' ')[0], out d);
                    Irr5.Add(d);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.Rows[i].Cells["MIE_IRM_AZIMUTH"].Value.ToString().Split(' ')[0], out d);
                    Irr6.Add(d);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.Rows[i].Cells["MIE_IRM_TEMP_AMBIENT"].Value.ToString().Split(' ')[0], out d);
                    Irr4.Add(d);
                    // A time that Convert.ToDateTime cannot read stops the whole plot after a
                    // message, and the values already collected are discarded.
                    try
                    {
                        Irr3.Add(Convert.ToDateTime(dataGridView1.Rows[i].Cells["MIE_IRM_TIME"].Value.ToString()));
                    }
                    catch (Exception)
                    {
                        KryptonMessageBox.Show(_lang.ReadString("dataViewFromMeterControl", "noDateTimeInMeter", "noDateTimeInMeter"));
                        return;
                    }
                }
            }
            IrmSeries1.dataY = Irr1.ToArray();
            IrmSeries2.dataY = Irr2.ToArray();
            IrmSeries5.dataY = Irr5.ToArray();
            IrmSeries6.dataY = Irr6.ToArray();
            IrmSeries4.dataY = Irr4.ToArray();
            // Times become OLE Automation dates, which count days as a double: 6 AM is .25 of a
            // day and noon is .5, so the axis is numeric.
            IrmSeries3.dataY = Irr3.ConvertAll(d => d.ToOADate()).ToArray();
            // Each matching row adds exactly one value to every list, so the five curves share one
            // X series and line up index by index.
            IrmSeries1.xCoordinate = IrmSeries3;
            IrmSeries2.xCoordinate = IrmSeries3;
            IrmSeries5.xCoordinate = IrmSeries3;
            IrmSeries6.xCoordinate = IrmSeries3;
            IrmSeries4.xCoordinate = IrmSeries3;
            // The curves are added in the order irradiance, PV temperature, angle, azimuth,
            // ambient temperature, not in the order of their variable numbers.
            List<Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries> series = new List<LOGGER.frmChart.chartSeries>();
            series.Add(IrmSeries1);
            series.Add(IrmSeries2);
            series.Add(IrmSeries5);
            series.Add(IrmSeries6);
            series.Add(IrmSeries4);
            Reader5.PrzegladanieDanych.LOGGER.frmChart.ShowSerierChar(this.FindForm(), series, IrmSeries3, _lang, function);
        }
        /// <summary>
        /// Plots resistance and current against time for the current row only; unlike PlotIRM it
        /// does not check how many rows are selected.
        /// </summary>
        void PlotRISOCHAR(string function)
        {
            Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries RisoSeries = new LOGGER.frmChart.chartSeries();
            RisoSeries.name = "Ω";
            RisoSeries.text = "Riso[Ω]";

            Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries ILSeries = new LOGGER.frmChart.chartSeries();
            ILSeries.name = "A";
            ILSeries.text = "I[A]";

            Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries TimeSeries = new LOGGER.frmChart.chartSeries();
            TimeSeries.name = "time";
            TimeSeries.text = "t[s]";

            List<double> Riso = new List<double>();
            List<double> IL = new List<double>();
            List<double> Time = new List<double>();
            // Steps run from 1 to 40, and a step is used only when all three of its columns exist.
            // A missing step is skipped for all three lists together, so they stay the same
            // length; for example, columns for t1 to t10 give ten points.
            for (int i = 1; i <= 40; i++)
            {
                if (dataGridView1.Columns.Contains("MIE_RISOCHAR_RISO_t" + i.ToString()) && dataGridView1.Columns.Contains("MIE_RISOCHAR_IL_t" + i.ToString()) && dataGridView1.Columns.Contains("MIE_RISOCHAR_TIME_t" + i.ToString()))
                {
                    double d;
                    // The whole cell text is parsed here, while PlotIRM parses only the part
                    // before the first space.
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.CurrentRow.Cells["MIE_RISOCHAR_RISO_t" + i.ToString()].Value.ToString(), out d);
                    Riso.Add(d);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.CurrentRow.Cells["MIE_RISOCHAR_IL_t" + i.ToString()].Value.ToString(), out d);
                    IL.Add(d);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.CurrentRow.Cells["MIE_RISOCHAR_TIME_t" + i.ToString()].Value.ToString(), out d);
                    Time.Add(d);
                }
            }
            // TimeSeries is the X coordinate of both curves and is not itself plotted as a curve.
            TimeSeries.dataY = Time.ToArray();
            RisoSeries.dataY = Riso.ToArray();
            RisoSeries.xCoordinate = TimeSeries;

            ILSeries.dataY = IL.ToArray();
            ILSeries.xCoordinate = TimeSeries;
            List<Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries> series = new List<LOGGER.frmChart.chartSeries>();
            series.Add(RisoSeries);
            series.Add(ILSeries);
            Reader5.PrzegladanieDanych.LOGGER.frmChart.ShowSerierChar(this.FindForm(), series, TimeSeries, _lang, function);
        }

        /// <summary>
        /// Loads the context menu texts and the labels that ParsingText returns, choosing the good
        /// and bad wording by meter model.
        /// </summary>
        void LoadLANGTranslation(TreeMeter currentElement)
        {
            _lang.ReadKryptonContextMenu(contextMenuHeader);
            langTAK = _lang.ReadString("dataViewFromMeterControl", "langTAK", "langTAK");
            langNIE = _lang.ReadString("dataViewFromMeterControl", "langNIE", "langNIE");
            // A model whose text starts with "MIC" gets its own good and bad wording. A null
            // element takes the general wording, so the yes and no labels are loaded either way.
            if (currentElement != null && currentElement.model.ToString().StartsWith("MIC"))
            {
                {
                    langBLAD = _lang.ReadString("dataViewFromMeterControl", "langBLAD_MIC", "langBLAD_MIC");
                    langOK = _lang.ReadString("dataViewFromMeterControl", "langOK_MIC", "langOK_MIC");
                }
            }
            else
            {
                langBLAD = _lang.ReadString("dataViewFromMeterControl", "langBLAD", "langBLAD");
                langOK = _lang.ReadString("dataViewFromMeterControl", "langOK", "langOK");
            }
        }
        /// <summary>
        /// Maps result codes to labels by exact, case-sensitive match. "NOAUTO" and "False" both
        /// give the "no" label, "N14" gives a fixed literal text, and any other text, such as
        /// "good", comes back unchanged.
        /// </summary>
        string ParsingText(string text)
        {
            if (text == "GOOD")
                return langOK;
            else if (text == "YES")
                return langTAK;
            else if (text == "NO")
                return langNIE;
            else if (text == "BAD")
                return langBLAD;
            else if (text == "NOAUTO")
                return langNIE;
            else if (text == "True")
                return langTAK;
            else if (text == "False")
                return langNIE;
            else if (text == "N14")
                return "Telbetor PAT";
            else
                return text;
        }

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            // The component container is disposed only when disposing is true; the base class is
            // called in both cases.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
