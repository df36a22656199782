/*
 * Chooses a plotting routine for the tree element currently selected in the view, based on the
 * meter model, the loaded function names or the data file type, and shows the result in frmChart.
 * Two of the routines are defined here. PlotMMRLogger takes its arrays from the data file. PlotLXP
 * parses readings out of the grid's fourth column. Both build chartSeries objects: the plotted
 * series go in a list, and one more series is passed to frmChart.ShowSerierChar as a separate
 * argument. Any exception during either build is caught and reported with the same "no data to
 * plot" message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Meters;
using Newtonsoft.Json.Linq;
using Reader5.DostawcaDanych;
using Reader5.PrzegladanieDanych.LOGGER;
using chartSeries = Reader5.PrzegladanieDanych.LOGGER.frmChart.chartSeries;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromMeterControl : UserControl
    {
        /// <summary>
        /// Plot Chart based on function name
        /// </summary>
        /// <param name="function"></param>
        internal void ShowPlotChart(string function)
        {
            DataMeterVAL5Class.TreeMeter currentMeter = GetCurrentElement();

            if (currentMeter.model == Meter.MeterModel.Piccolo ||
                currentMeter.model == Meter.MeterModel.Piccolo_4000 ||
                currentMeter.model == Meter.MeterModel.Piccolo_6000 ||
                currentMeter.model == Meter.MeterModel.Piccolo_8000_General)
            {
                // The test runs on currentFunctions, not on the function argument, and RISOCHAR is
                // checked before RISORAMPCHAR, so the first match wins. A Piccolo model that
                // matches neither returns without plotting anything.
                if (currentFunctions.Contains("RISOCHAR"))
                {
                    PlotRISOCHAR(function);
                    return;
                }
                if (currentFunctions.Contains("RISORAMPCHAR"))
                {
                    PlotRISORAMPCHAR(function);
                    return;
                }
            }
            else
            {
                if (currentMeter.model == Meter.MeterModel.Cobra)
                {
                    PlotIRM(function);
                    return;
                }
                if (currentMeter.model == Meter.MeterModel.Cobra_250_1000000)
                {
                    PlotFromJson(function);
                    return;
                }

                if (currentMeter.model == Meter.MeterModel.MIC_10k1 ||
                    currentMeter.model == Meter.MeterModel.MIC_15k ||
                    currentMeter.model == Meter.MeterModel.MIC_10k1_v2 ||
                    currentMeter.model == Meter.MeterModel.MIC_10k2)
                {
                    // For these MIC models a null function skips both plot calls and falls through
                    // to the MMR file check and the logger check below.
                    if (function != null)
                    {
                        // Any function name containing "AUTOISO" goes to the automatic variant,
                        // and every other non-null name goes to PlotMIC10k1.
                        if (function.Contains("AUTOISO"))
                        {
                            PlotMIC10k1Auto(function);
                            return;
                        }
                        PlotMIC10k1(function);
                        return;
                    }
                }
                if (currentMeter.model == Meter.MeterModel.MIC_10k4 ||
                    currentMeter.model == Meter.MeterModel.MIC_10k4_POMIARY_AUTOMATYCZNE ||
                    currentMeter.model == Meter.MeterModel.MIC_10k5)
                {
                    PlotLXP(currentMeter, function);
                    return;
                }
                if (currentMeter.model == Meter.MeterModel.MIC_15k1)
                {
                    plotMIC15k1(function);
                    return;
                }
                // GetType is compared exactly, so a class derived from DataMeterMMRClass would not
                // match here. The check runs only after every model test above has failed.
                if (_owner.plikDanych.GetType() == typeof(DataMeterMMRClass))
                {
                    PlotMMRLogger(currentMeter, function);
                    return;
                }

                // This is the last fallback. An element that matches none of these memory or tree
                // types is left unplotted, with no message.
                if (currentMeter.memoryTyp == DaslFetcher.Structures.Base.MemoryStructure.MemoryType.PHYSICAL_MEMORY_LOGGER ||
                    currentMeter.memoryTyp == DaslFetcher.Structures.Base.MemoryStructure.MemoryType.SIMPLE_PHYSICAL_MEMORY_LOGGER ||
                    currentMeter.typ == DataMeterVAL5Class.treeTypElement.Logger)
                {
                    PlotLogger();
                }
            }
        }

        /// <summary>
        /// Plots resistance from the MMR data file. Only the resistance series goes into the
        /// plotted list, while the duration series is passed to ShowSerierChar on its own.
        /// </summary>
        private void PlotMMRLogger(DataMeterVAL5Class.TreeMeter meter, string function)
        {
            try
            {
                chartSeries ser = new chartSeries();
                ser.name = "Ω";
                ser.text = "R[Ω]";

                chartSeries ser1 = new chartSeries();
                ser1.name = "T";
                ser1.text = _lang.ReadString("MMRColumnName", "Duration", "T");

                // The code expects at least two arrays, using index 0 for resistance and index 1
                // for duration. A shorter list throws, and the catch below shows the message box.
                List<double[]> res = _owner.plikDanych.getChartDateMMR(meter);

                ser.dataY = res[0];
                ser1.dataY = res[1];

                List<chartSeries> seriaLista = new List<chartSeries>();

                seriaLista.Add(ser);

                frmChart.ShowSerierChar(FindForm(), seriaLista, ser1, _lang, function);
            }
            catch (Exception)
            {
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Each grid row adds one value to both dataLx and dataFc: the parsed reading to the list
        /// for its unit and 0 to the other list. This keeps both lists the same length as datalp,
        /// which holds the 1-based row number.
        /// </summary>
        private void PlotLXP(DataMeterVAL5Class.TreeMeter meter, string function)
        {
            try
            {
                chartSeries ser = new chartSeries();
                ser.name = "Lx";
                ser.text = "LUX[Lx]";

                chartSeries ser1 = new chartSeries();
                ser1.name = "Fc";
                ser1.text = "LUX[Fc]";

                chartSeries ser2 = new chartSeries();
                ser2.name = "LP";
                ser2.text = _lang.ReadString("columnName", "mie_lp", "mie_lp");

                List<double> dataLx = new List<double>();
                List<double> dataFc = new List<double>();
                List<double> datalp = new List<double>();

                // With two or more rows selected, only the selected rows are plotted. With zero or
                // one selected, every row is plotted. For example, selecting rows at indices 1 and
                // 4 gives datalp {2, 5}.
                if (dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected) > 1)
                {
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[i].Selected)
                        {
                            // Any value whose text does not contain "Lx" is treated as a Fc
                            // reading.
                            if (dataGridView1.Rows[i].Cells[3].Value.ToString().Contains("Lx"))
                            {
                                dataLx.Add(Convert.ToDouble(dataGridView1.Rows[i].Cells[3].Value.ToString().Replace("Lx", "").TrimEnd()));
                                dataFc.Add(0);
                            }
                            else
                            {
                                dataLx.Add(0);
                                dataFc.Add(Convert.ToDouble(dataGridView1.Rows[i].Cells[3].Value.ToString().Replace("Fc", "").TrimEnd()));
                            }
                            // The number is the row's position in the whole grid, not its position
                            // within the selection.
                            datalp.Add(i + 1);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[3].Value.ToString().Contains("Lx"))
                        {
                            dataLx.Add(Convert.ToDouble(dataGridView1.Rows[i].Cells[3].Value.ToString().Replace("Lx", "").TrimEnd()));
                            dataFc.Add(0);
                        }
                        else
                        {
                            dataLx.Add(0);
                            dataFc.Add(Convert.ToDouble(dataGridView1.Rows[i].Cells[3].Value.ToString().Replace("Fc", "").TrimEnd()));
                        }

                        datalp.Add(i + 1);
                    }
                }

                ser.dataY = dataLx.ToArray();
                ser1.dataY = dataFc.ToArray();
                ser2.dataY = datalp.ToArray();

                List<chartSeries> seriaLista = new List<chartSeries>();

                // A unit whose values are all zero is left off the chart, so a grid that holds
                // only Lx readings shows only the Lx series.
                if (AllItemsIsZero(dataLx) == false) seriaLista.Add(ser);
                if (AllItemsIsZero(dataFc) == false) seriaLista.Add(ser1);

                // Throwing here jumps to the catch, so an empty chart shows the same message as a
                // failed parse.
                if (seriaLista.Count == 0) throw new Exception();

                frmChart.ShowSerierChar(FindForm(), seriaLista, ser2, _lang, function);
            }
            catch (Exception)
            {
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns true for an empty list as well, because the loop never runs.
        /// </summary>
        private bool AllItemsIsZero(List<double> dane)
        {
            for (int i = 0; i < dane.Count; i++)
            {
                if (dane[i] != 0) return false;
            }
            return true;
        }
    }
}
