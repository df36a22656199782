/*
 * Builds illuminance chart series from column 3 of the test grid and shows them in a chart window.
 * Each row's cell is read as either a Lx or an Fc reading: the number goes into one list and a
 * zero into the other. A third list holds the 1-based row number and serves as the X axis. Series
 * made only of zeros are dropped, and if none remain, or reading any cell fails, the user sees a
 * no-data message instead.
 */
namespace Reader5.PrzegladanieDanych
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;
    using ComponentFactory.Krypton.Toolkit;
    using Reader5.DostawcaDanych;
    using static Reader5.DostawcaDanych.DataMeterVAL5Class;

    internal partial class dataViewFromClientControl : UserControl
    {
        void PlotLXP(TreeMeter meter, string function)
        {
            try
            {
                PrzegladanieDanych.LOGGER.frmChart.chartSeries lx = new PrzegladanieDanych.LOGGER.frmChart.chartSeries();
                lx.name = "Lx";
                lx.text = "LUX[Lx]";
                PrzegladanieDanych.LOGGER.frmChart.chartSeries fc = new PrzegladanieDanych.LOGGER.frmChart.chartSeries();
                fc.name = "Fc";
                fc.text = "LUX[Fc]";
                PrzegladanieDanych.LOGGER.frmChart.chartSeries lp = new PrzegladanieDanych.LOGGER.frmChart.chartSeries();
                lp.name = "LP";
                // lp is not plotted as a data series; it is passed to the chart on its own as the
                // X values.
                lp.text = _lang.ReadString("columnName", "mie_lp", "mie_lp");

                List<double> lx_d = new List<double>();
                List<double> fc_d = new List<double>();
                List<double> lp_d = new List<double>();

                // With more than one row selected, only the selected rows are plotted; with one or
                // no selection, every row is.
                if (dataGridViewTests.Rows.GetRowCount(DataGridViewElementStates.Selected) > 1)
                {
                    for (int rows = 0; rows < dataGridViewTests.Rows.Count; rows++)
                    {
                        if (dataGridViewTests.Rows[rows].Selected)
                        {
                            // Any cell without "Lx" is taken as Fc. For "12 Lx", removing "Lx"
                            // gives "12 ", TrimEnd gives "12", and the result is 12. A null cell
                            // or text that doesn't parse throws and ends in the catch.
                            if (dataGridViewTests.Rows[rows].Cells[3].Value.ToString().Contains("Lx"))
                            {
                                lx_d.Add(Convert.ToDouble(dataGridViewTests.Rows[rows].Cells[3].Value.ToString().Replace("Lx", "").TrimEnd()));
                                fc_d.Add(0);
                            }
                            else
                            {
                                lx_d.Add(0);
                                fc_d.Add(Convert.ToDouble(dataGridViewTests.Rows[rows].Cells[3].Value.ToString().Replace("Fc", "").TrimEnd()));
                            }
                            // The X value is the grid index plus one, so selected rows 2 and 5
                            // give X values 3 and 6, not 1 and 2.
                            lp_d.Add(rows + 1);
                        }
                    }
                }
                else
                {
                    for (int rows = 0; rows < dataGridViewTests.Rows.Count; rows++)
                    {
                        if (dataGridViewTests.Rows[rows].Cells[3].Value.ToString().Contains("Lx"))
                        {
                            lx_d.Add(Convert.ToDouble(dataGridViewTests.Rows[rows].Cells[3].Value.ToString().Replace("Lx", "").TrimEnd()));
                            fc_d.Add(0);
                        }
                        else
                        {
                            lx_d.Add(0);
                            fc_d.Add(Convert.ToDouble(dataGridViewTests.Rows[rows].Cells[3].Value.ToString().Replace("Fc", "").TrimEnd()));
                        }
                        lp_d.Add(rows + 1);
                    }
                }

                lx.dataY = lx_d.ToArray();
                fc.dataY = fc_d.ToArray();
                lp.dataY = lp_d.ToArray();

                List<PrzegladanieDanych.LOGGER.frmChart.chartSeries> _chartSeriesList = new List<PrzegladanieDanych.LOGGER.frmChart.chartSeries>();
                // If every reading was Fc, lx_d is all zeros, so only the Fc series is shown.
                if (!AllItemsIsZero(lx_d))
                    _chartSeriesList.Add(lx);
                if (!AllItemsIsZero(fc_d))
                    _chartSeriesList.Add(fc);
                // Throwing here sends the no-series case to the same message as a parse failure.
                if (_chartSeriesList.Count == 0) throw new Exception();
                LOGGER.frmChart.ShowSerierChar(FindForm(), _chartSeriesList, lp, _lang, function);
            }
            catch (Exception)
            {
                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// An empty list also returns true, so an empty grid yields no series.
        /// </summary>
        private bool AllItemsIsZero(List<double> dane)
        {
            for (int i = 0; i < dane.Count; i++)
            {
                if (dane[i] != 0)
                    return false;
            }
            return true;
        }
    }
}
