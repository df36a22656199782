/*
 * Opens a chart window for the stored AUTO-ISO oscillograms of the record selected in
 * dataGridView1. PlotMIC10k1Auto reads the record keys from the current row. It then prepares a
 * resistance series and a current series for each of fifteen conductor pairs, plus one time series
 * used as the x axis. It branches first on the measurement family named by function, then on the
 * cable configuration text read from _owner.plikDanych. Each case requests a fixed, ordered list
 * of columns through getOscylogramDataMIC10k1 and passes every returned array except the last
 * through RangePlotMIC; the last array becomes the time axis. The filled series go to
 * frmChart.ShowSerierChar, and a null fetch result shows a localized message box instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;


using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;

using Reader5;
using Reader5.PrzegladanieDanych.LOGGER;

namespace Reader5.PrzegladanieDanych
{
    partial class dataViewFromMeterControl : UserControl
    {
        /// <summary>
        /// Handles one plot request. function must equal AUTOISO, BURNAUTOISO, DDAUTOISO or
        /// SVAUTOISO exactly; any other value falls past every branch and returns with no chart and
        /// no message. dataGridView1 needs a current row whose METk_1_ID, MIE_Lp and TRE_ID cells
        /// hold boxed long values. The unboxing casts below throw NullReferenceException on a null
        /// row or null cell, and InvalidCastException on a DBNull or int cell. The method returns
        /// nothing and shows either a chart window or a message box.
        /// </summary>
        private void PlotMIC10k1Auto(string function)
        {
            // Runs before any read of dataGridView1.CurrentRow in this method, so the three key
            // cells below are read after it returns.
            GetCurrentElement();
            // This record key goes unchanged to getGTFlag, GetAutoIsoCabelWireLenght and
            // getOscylogramDataMIC10k1, so the label flag, the cable configuration and the
            // oscillogram arrays all come from the same record.
            long id = (long)dataGridView1.CurrentRow.Cells["METk_1_ID"].Value;
            // MIE_Lp and TRE_ID are used only in the oscillogram fetch, not in the flag or cable
            // lookups. Both are read even when function matches no branch.
            long MIE_Loop = (long)dataGridView1.CurrentRow.Cells["MIE_Lp"].Value;
            // A direct unboxing cast, like the two above it: the cell value must be a boxed long,
            // not an int or decimal, even if the number would fit.
            long TRE_ID = (long)dataGridView1.CurrentRow.Cells["TRE_ID"].Value;
            // Column names sent to getOscylogramDataMIC10k1. Only one case runs per call, so the
            // list is filled once from empty. The order of names fixes the order of returned
            // arrays, and every array[n] read below depends on that order.
            List<string> list = new List<string>();
            // Stays null unless a matching case performs the fetch. A fetch that yields null sends
            // the user to the message box instead of the chart.
            List<double[]> array = null;
            string gtFlag = (string)_owner.plikDanych.getGTFlag(function, id, "MIE_GT_FLAG");

            //declation of series for data presentation
            frmChart.chartSeries ω_N = new frmChart.chartSeries();
            // Every resistance series shares the name Ω and every current series shares the name
            // A. The conductor pair appears only in text, which is the part that tells two
            // resistance series apart.
            ω_N.name = "Ω";
            // Resistance labels follow the pattern R<pair>[Ω]. They carry no flag, because only
            // the current templates go through Replace. This text is the input label that
            // RangePlotMIC receives later.
            ω_N.text = "RNPE[Ω]";

            frmChart.chartSeries A_N = new frmChart.chartSeries();
            A_N.name = "A";
            // Each current template contains exactly one capital I, at its start, and none of the
            // pair letters (L1, L2, L3, N, PE, G) contains another. With a flag of X, this label
            // becomes X NPE[A].
            A_N.text = "I NPE[A]".Replace("I", gtFlag);

            // Same pattern for the L1–N pair: a resistance series and a current series that differ
            // only in name and label units. Both point at the shared time series further down.
            frmChart.chartSeries ω_L1N = new frmChart.chartSeries();
            ω_L1N.name = "Ω";
            ω_L1N.text = "RL1N[Ω]";

            frmChart.chartSeries A_L1N = new frmChart.chartSeries();
            A_L1N.name = "A";
            A_L1N.text = "I L1N[A]".Replace("I", gtFlag);

            // L1–PE and the other PE pairs below are requested only by the 5-wire and 3-wire
            // layouts. The 4-wire layout leaves them empty.
            frmChart.chartSeries ω_L1PE = new frmChart.chartSeries();
            ω_L1PE.name = "Ω";
            ω_L1PE.text = "RL1PE[Ω]";

            frmChart.chartSeries A_L1PE = new frmChart.chartSeries();
            A_L1PE.name = "A";
            A_L1PE.text = "I L1PE[A]".Replace("I", gtFlag);

            // Line-to-line pairs L1L2, L1L3 and L2L3 are requested by the 5-wire and 4-wire
            // layouts only.
            frmChart.chartSeries ω_L1L2 = new frmChart.chartSeries();
            ω_L1L2.name = "Ω";
            ω_L1L2.text = "RL1L2[Ω]";

            frmChart.chartSeries A_L1L2 = new frmChart.chartSeries();
            A_L1L2.name = "A";
            A_L1L2.text = "I L1L2[A]".Replace("I", gtFlag);

            frmChart.chartSeries ω_L2N = new frmChart.chartSeries();
            ω_L2N.name = "Ω";
            ω_L2N.text = "RL2N[Ω]";

            frmChart.chartSeries A_L2N = new frmChart.chartSeries();
            A_L2N.name = "A";
            A_L2N.text = "I L2N[A]".Replace("I", gtFlag);

            frmChart.chartSeries ω_L2PE = new frmChart.chartSeries();
            ω_L2PE.name = "Ω";
            ω_L2PE.text = "RL2PE[Ω]";

            frmChart.chartSeries A_L2PE = new frmChart.chartSeries();
            A_L2PE.name = "A";
            A_L2PE.text = "I L2PE[A]".Replace("I", gtFlag);

            frmChart.chartSeries ω_L1L3 = new frmChart.chartSeries();
            ω_L1L3.name = "Ω";
            ω_L1L3.text = "RL1L3[Ω]";

            frmChart.chartSeries A_L1L3 = new frmChart.chartSeries();
            A_L1L3.name = "A";
            A_L1L3.text = "I L1L3[A]".Replace("I", gtFlag);

            frmChart.chartSeries ω_L2L3 = new frmChart.chartSeries();
            ω_L2L3.name = "Ω";
            ω_L2L3.text = "RL2L3[Ω]";

            frmChart.chartSeries A_L2L3 = new frmChart.chartSeries();
            A_L2L3.name = "A";
            A_L2L3.text = "I L2L3[A]".Replace("I", gtFlag);

            frmChart.chartSeries ω_L3N = new frmChart.chartSeries();
            ω_L3N.name = "Ω";
            ω_L3N.text = "RL3N[Ω]";

            frmChart.chartSeries A_L3N = new frmChart.chartSeries();
            A_L3N.name = "A";
            A_L3N.text = "I L3N[A]".Replace("I", gtFlag);

            frmChart.chartSeries ω_L3PE = new frmChart.chartSeries();
            ω_L3PE.name = "Ω";
            ω_L3PE.text = "RL3PE[Ω]";

            frmChart.chartSeries A_L3PE = new frmChart.chartSeries();
            A_L3PE.name = "A";
            A_L3PE.text = "I L3PE[A]".Replace("I", gtFlag);

            // The five ground-referenced pairs from here on (L1G, L2G, L3G, NG, PEG) are used only
            // by the cable configurations. The wire configurations never fill or add them.
            frmChart.chartSeries ω_L1G = new frmChart.chartSeries();
            ω_L1G.name = "Ω";
            ω_L1G.text = "RL1G[Ω]";

            frmChart.chartSeries A_L1G = new frmChart.chartSeries();
            A_L1G.name = "A";
            A_L1G.text = "I L1G[A]".Replace("I", gtFlag);

            frmChart.chartSeries ω_L2G = new frmChart.chartSeries();
            ω_L2G.name = "Ω";
            ω_L2G.text = "RL2G[Ω]";

            frmChart.chartSeries A_L2G = new frmChart.chartSeries();
            A_L2G.name = "A";
            A_L2G.text = "I L2G[A]".Replace("I", gtFlag);

            frmChart.chartSeries ω_L3G = new frmChart.chartSeries();
            ω_L3G.name = "Ω";
            ω_L3G.text = "RL3G[Ω]";

            frmChart.chartSeries A_L3G = new frmChart.chartSeries();
            A_L3G.name = "A";
            A_L3G.text = "I L3G[A]".Replace("I", gtFlag);

            frmChart.chartSeries ω_NG = new frmChart.chartSeries();
            ω_NG.name = "Ω";
            ω_NG.text = "RNG[Ω]";

            frmChart.chartSeries A_NG = new frmChart.chartSeries();
            A_NG.name = "A";
            A_NG.text = "I NG[A]".Replace("I", gtFlag);

            // PE–G is the one pair that only the 5-cable layout uses. The 4-cable and 3-cable
            // layouts stop before it.
            frmChart.chartSeries ω_PEG = new frmChart.chartSeries();
            ω_PEG.name = "Ω";
            ω_PEG.text = "RPEG[Ω]";

            frmChart.chartSeries A_PEG = new frmChart.chartSeries();
            A_PEG.name = "A";
            A_PEG.text = "I PEG[A]".Replace("I", gtFlag);

            // Single time series for the whole chart. Its dataY is filled with the last array of
            // whichever case runs, and it is never passed through RangePlotMIC.
            frmChart.chartSeries t = new frmChart.chartSeries();
            t.name = "time";
            // The time label has no flag substitution and stays fixed as t[s] for every family and
            // configuration.
            t.text = "t[s]";

            // All 30 series, 15 pairs times resistance and current, get the same t as x coordinate
            // here, before t.dataY is known. t is also handed to ShowSerierChar as its own
            // argument.
            ω_N.xCoordinate = t;
            A_N.xCoordinate = t;
            ω_L1N.xCoordinate = t;
            A_L1N.xCoordinate = t;
            ω_L1PE.xCoordinate = t;
            A_L1PE.xCoordinate = t;
            ω_L1L2.xCoordinate = t;
            A_L1L2.xCoordinate = t;
            ω_L2N.xCoordinate = t;
            A_L2N.xCoordinate = t;
            ω_L2PE.xCoordinate = t;
            A_L2PE.xCoordinate = t;
            ω_L1L3.xCoordinate = t;
            A_L1L3.xCoordinate = t;
            ω_L2L3.xCoordinate = t;
            A_L2L3.xCoordinate = t;
            ω_L3N.xCoordinate = t;
            A_L3N.xCoordinate = t;
            ω_L3PE.xCoordinate = t;
            A_L3PE.xCoordinate = t;
            ω_L1G.xCoordinate = t;
            A_L1G.xCoordinate = t;
            ω_L2G.xCoordinate = t;
            A_L2G.xCoordinate = t;
            ω_L3G.xCoordinate = t;
            A_L3G.xCoordinate = t;
            ω_NG.xCoordinate = t;
            A_NG.xCoordinate = t;
            ω_PEG.xCoordinate = t;
            A_PEG.xCoordinate = t;
            //end of declation of series for data presentation

            if (function == "AUTOISO")
            {
                // In the AUTOISO family, the configuration text comes from column MIE_RISO_CABLE.
                // Each family reads its own cable column but matches the same six configuration
                // strings.
                string result = _owner.plikDanych.GetAutoIsoCabelWireLenght(function, id, "MIE_RISO_CABLE");
                // A C# string switch compares ordinally on the whole text, including the ® sign. A
                // value with other spacing, case or symbol matches no case, so neither the chart
                // nor the message box appears.
                switch (result)
                {
                    // 5-wire layout: ten pairs, each with resistance then current, plus one time
                    // column. That makes 21 names, so the fetch must return at least 21 arrays.
                    case "5-wire AUTO-ISO®":
                        {
                            // Names alternate resistance then current for each pair, so pair k
                            // sits at indexes 2k and 2k+1. L1PE, for example, is pair 2 and is
                            // read from array[4] and array[5] below.
                            list.Add("MIE_OSCYLO_NPEISO");
                            list.Add("MIE_OSCYLO_IL_NPE");
                            list.Add("MIE_OSCYLO_L1NISO");
                            list.Add("MIE_OSCYLO_IL_L1N");
                            list.Add("MIE_OSCYLO_L1PEISO");
                            list.Add("MIE_OSCYLO_IL_L1PE");
                            list.Add("MIE_OSCYLO_L1L2ISO");
                            list.Add("MIE_OSCYLO_IL_L1L2");
                            list.Add("MIE_OSCYLO_L2NISO");
                            list.Add("MIE_OSCYLO_IL_L2N");
                            list.Add("MIE_OSCYLO_L2PEISO");
                            list.Add("MIE_OSCYLO_IL_L2PE");
                            list.Add("MIE_OSCYLO_L1L3ISO");
                            list.Add("MIE_OSCYLO_IL_L1L3");
                            list.Add("MIE_OSCYLO_L2L3ISO");
                            list.Add("MIE_OSCYLO_IL_L2L3");
                            list.Add("MIE_OSCYLO_L3NISO");
                            list.Add("MIE_OSCYLO_IL_L3N");
                            list.Add("MIE_OSCYLO_L3PEISO");
                            list.Add("MIE_OSCYLO_IL_L3PE");
                            // The time column is appended last, so it lands at index 20, right
                            // after the 20 pair arrays. Adding a pair before it would move time to
                            // index 22, and the t.dataY read would have to move with it.
                            list.Add("MIE_AUTOISO_RL1N_TMEAS");
                            // The returned object is cast directly to List<double[]>, so any other
                            // non-null type throws InvalidCastException, while null passes. The
                            // list must hold at least 21 arrays in request order, or array[20]
                            // throws ArgumentOutOfRangeException.
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            // The only check on the fetch result. The arrays inside are passed on
                            // without null or length checks.
                            if (array != null)
                            {
                                // RangePlotMIC takes the raw array and the template label. Its
                                // return value becomes the plotted data, and its out argument
                                // overwrites text. Arguments are evaluated before the call assigns
                                // the out parameter, so the same field can be both the input label
                                // and the output label.
                                ω_N.dataY = RangePlotMIC(array[0], ω_N.text, out ω_N.text);
                                A_N.dataY = RangePlotMIC(array[1], A_N.text, out A_N.text);
                                ω_L1N.dataY = RangePlotMIC(array[2], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[3], A_L1N.text, out A_L1N.text);
                                ω_L1PE.dataY = RangePlotMIC(array[4], ω_L1PE.text, out ω_L1PE.text);
                                A_L1PE.dataY = RangePlotMIC(array[5], A_L1PE.text, out A_L1PE.text);
                                ω_L1L2.dataY = RangePlotMIC(array[6], ω_L1L2.text, out ω_L1L2.text);
                                A_L1L2.dataY = RangePlotMIC(array[7], A_L1L2.text, out A_L1L2.text);
                                ω_L2N.dataY = RangePlotMIC(array[8], ω_L2N.text, out ω_L2N.text);
                                A_L2N.dataY = RangePlotMIC(array[9], A_L2N.text, out A_L2N.text);
                                ω_L2PE.dataY = RangePlotMIC(array[10], ω_L2PE.text, out ω_L2PE.text);
                                A_L2PE.dataY = RangePlotMIC(array[11], A_L2PE.text, out A_L2PE.text);
                                ω_L1L3.dataY = RangePlotMIC(array[12], ω_L1L3.text, out ω_L1L3.text);
                                A_L1L3.dataY = RangePlotMIC(array[13], A_L1L3.text, out A_L1L3.text);
                                ω_L2L3.dataY = RangePlotMIC(array[14], ω_L2L3.text, out ω_L2L3.text);
                                A_L2L3.dataY = RangePlotMIC(array[15], A_L2L3.text, out A_L2L3.text);
                                ω_L3N.dataY = RangePlotMIC(array[16], ω_L3N.text, out ω_L3N.text);
                                A_L3N.dataY = RangePlotMIC(array[17], A_L3N.text, out A_L3N.text);
                                ω_L3PE.dataY = RangePlotMIC(array[18], ω_L3PE.text, out ω_L3PE.text);
                                A_L3PE.dataY = RangePlotMIC(array[19], A_L3PE.text, out A_L3PE.text);
                                // The time array is stored as fetched. Unlike the 20 arrays above,
                                // it does not go through RangePlotMIC, so its values and label are
                                // unchanged.
                                t.dataY = array[20];

                                // Series go into list2 in the same pair order as the fetch:
                                // resistance, then current, N–PE first and L3–PE last. This is the
                                // order in which ShowSerierChar receives them.
                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_N);
                                list2.Add(A_N);
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1PE);
                                list2.Add(A_L1PE);
                                list2.Add(ω_L1L2);
                                list2.Add(A_L1L2);
                                list2.Add(ω_L2N);
                                list2.Add(A_L2N);
                                list2.Add(ω_L2PE);
                                list2.Add(A_L2PE);
                                list2.Add(ω_L1L3);
                                list2.Add(A_L1L3);
                                list2.Add(ω_L2L3);
                                list2.Add(A_L2L3);
                                list2.Add(ω_L3N);
                                list2.Add(A_L3N);
                                list2.Add(ω_L3PE);
                                list2.Add(A_L3PE);
                                // FindForm supplies the window that contains this control.
                                // function is passed on unchanged, here AUTOISO, together with the
                                // series list, the time series and _lang.
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                // Shown only when the fetch returned null. The text is read
                                // through _lang from section frmChart with key
                                // noSelectDataToPlotChart, and the caption is
                                // Application.ProductName.
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 4-wire layout: the six pairs without PE (L1N, L1L2, L2N, L1L3, L2L3, L3N)
                    // plus time. That makes 13 names, and time is at array[12].
                    case "4-wire AUTO-ISO®":
                        {
                            list.Add("MIE_OSCYLO_L1NISO");
                            list.Add("MIE_OSCYLO_IL_L1N");
                            list.Add("MIE_OSCYLO_L1L2ISO");
                            list.Add("MIE_OSCYLO_IL_L1L2");
                            list.Add("MIE_OSCYLO_L2NISO");
                            list.Add("MIE_OSCYLO_IL_L2N");
                            list.Add("MIE_OSCYLO_L1L3ISO");
                            list.Add("MIE_OSCYLO_IL_L1L3");
                            list.Add("MIE_OSCYLO_L2L3ISO");
                            list.Add("MIE_OSCYLO_IL_L2L3");
                            list.Add("MIE_OSCYLO_L3NISO");
                            list.Add("MIE_OSCYLO_IL_L3N");
                            // The time column depends on the layout: RL2L3 here, RL1N for 5-wire,
                            // RNPE for 3-wire and RL1G for every cable layout. Each is requested
                            // last.
                            list.Add("MIE_AUTOISO_RL2L3_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                // Indexes restart at zero for each case. Here L1N occupies 0 and
                                // 1, not 2 and 3 as in the 5-wire layout, because N–PE is not
                                // requested.
                                ω_L1N.dataY = RangePlotMIC(array[0], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[1], A_L1N.text, out A_L1N.text);
                                ω_L1L2.dataY = RangePlotMIC(array[2], ω_L1L2.text, out ω_L1L2.text);
                                A_L1L2.dataY = RangePlotMIC(array[3], A_L1L2.text, out A_L1L2.text);
                                ω_L2N.dataY = RangePlotMIC(array[4], ω_L2N.text, out ω_L2N.text);
                                A_L2N.dataY = RangePlotMIC(array[5], A_L2N.text, out A_L2N.text);
                                ω_L1L3.dataY = RangePlotMIC(array[6], ω_L1L3.text, out ω_L1L3.text);
                                A_L1L3.dataY = RangePlotMIC(array[7], A_L1L3.text, out A_L1L3.text);
                                ω_L2L3.dataY = RangePlotMIC(array[8], ω_L2L3.text, out ω_L2L3.text);
                                A_L2L3.dataY = RangePlotMIC(array[9], A_L2L3.text, out A_L2L3.text);
                                ω_L3N.dataY = RangePlotMIC(array[10], ω_L3N.text, out ω_L3N.text);
                                A_L3N.dataY = RangePlotMIC(array[11], A_L3N.text, out A_L3N.text);
                                // 12 pair arrays precede time, so the fetch must return at least
                                // 13 arrays for this read to succeed.
                                t.dataY = array[12];

                                // Only the twelve series filled above are added. The PE and ground
                                // series stay without data and never reach the chart.
                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1L2);
                                list2.Add(A_L1L2);
                                list2.Add(ω_L2N);
                                list2.Add(A_L2N);
                                list2.Add(ω_L1L3);
                                list2.Add(A_L1L3);
                                list2.Add(ω_L2L3);
                                list2.Add(A_L2L3);
                                list2.Add(ω_L3N);
                                list2.Add(A_L3N);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 3-wire layout: pairs N–PE, L1–N and L1–PE plus time. That makes 7 names, and
                    // time is at array[6].
                    case "3-wire AUTO-ISO®":
                        {
                            list.Add("MIE_OSCYLO_NPEISO");
                            list.Add("MIE_OSCYLO_IL_NPE");
                            list.Add("MIE_OSCYLO_L1NISO");
                            list.Add("MIE_OSCYLO_IL_L1N");
                            list.Add("MIE_OSCYLO_L1PEISO");
                            list.Add("MIE_OSCYLO_IL_L1PE");
                            list.Add("MIE_AUTOISO_RNPE_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                // Same index positions as the first six entries of the 5-wire
                                // layout, so N–PE is at 0/1, L1N at 2/3 and L1PE at 4/5.
                                ω_N.dataY = RangePlotMIC(array[0], ω_N.text, out ω_N.text);
                                A_N.dataY = RangePlotMIC(array[1], A_N.text, out A_N.text);
                                ω_L1N.dataY = RangePlotMIC(array[2], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[3], A_L1N.text, out A_L1N.text);
                                ω_L1PE.dataY = RangePlotMIC(array[4], ω_L1PE.text, out ω_L1PE.text);
                                A_L1PE.dataY = RangePlotMIC(array[5], A_L1PE.text, out A_L1PE.text);
                                // The time column here is RNPE, not RL1N, even though the first
                                // three pairs match the 5-wire layout.
                                t.dataY = array[6];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_N);
                                list2.Add(A_N);
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1PE);
                                list2.Add(A_L1PE);
                                // Six series plus the time axis are passed on. The other 24 series
                                // created above stay unused in this call.
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 5-cable layout: the ground-referenced pairs L1G, L2G, L3G, NG and PEG plus
                    // time. That makes 11 names, and time is at array[10].
                    case "5-cable AUTO-ISO®":
                        {
                            list.Add("MIE_OSCYLO_L1GISO");
                            list.Add("MIE_OSCYLO_IL_L1G");
                            list.Add("MIE_OSCYLO_L2GISO");
                            list.Add("MIE_OSCYLO_IL_L2G");
                            list.Add("MIE_OSCYLO_L3GISO");
                            list.Add("MIE_OSCYLO_IL_L3G");
                            list.Add("MIE_OSCYLO_NGISO");
                            list.Add("MIE_OSCYLO_IL_NG");
                            list.Add("MIE_OSCYLO_PEGISO");
                            list.Add("MIE_OSCYLO_IL_PEG");
                            list.Add("MIE_AUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                // Here list2 is created before the series are filled. The result
                                // is the same as in the wire cases, because list2 is only read by
                                // ShowSerierChar after every Add has run.
                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                ω_NG.dataY = RangePlotMIC(array[6], ω_NG.text, out ω_NG.text);
                                A_NG.dataY = RangePlotMIC(array[7], A_NG.text, out A_NG.text);
                                ω_PEG.dataY = RangePlotMIC(array[8], ω_PEG.text, out ω_PEG.text);
                                A_PEG.dataY = RangePlotMIC(array[9], A_PEG.text, out A_PEG.text);
                                // Ten pair arrays precede time, hence index 10. A fetch returning
                                // fewer than 11 arrays throws at this read or earlier.
                                t.dataY = array[10];
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                list2.Add(ω_NG);
                                list2.Add(A_NG);
                                list2.Add(ω_PEG);
                                list2.Add(A_PEG);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 4-cable layout: the 5-cable list without PE–G. That makes 9 names, and time
                    // is at array[8].
                    case "4-cable AUTO-ISO®":
                        {
                            list.Add("MIE_OSCYLO_L1GISO");
                            list.Add("MIE_OSCYLO_IL_L1G");
                            list.Add("MIE_OSCYLO_L2GISO");
                            list.Add("MIE_OSCYLO_IL_L2G");
                            list.Add("MIE_OSCYLO_L3GISO");
                            list.Add("MIE_OSCYLO_IL_L3G");
                            list.Add("MIE_OSCYLO_NGISO");
                            list.Add("MIE_OSCYLO_IL_NG");
                            // The time column is the same RL1G as in the 5-cable and 3-cable
                            // layouts. Only the number of pairs before it changes.
                            list.Add("MIE_AUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                ω_NG.dataY = RangePlotMIC(array[6], ω_NG.text, out ω_NG.text);
                                A_NG.dataY = RangePlotMIC(array[7], A_NG.text, out A_NG.text);
                                // Eight pair arrays precede time, hence index 8.
                                t.dataY = array[8];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                list2.Add(ω_NG);
                                list2.Add(A_NG);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 3-cable layout: phase-to-ground pairs L1G, L2G and L3G plus time. That makes
                    // 7 names, and time is at array[6].
                    case "3-cable AUTO-ISO®":
                        {
                            list.Add("MIE_OSCYLO_L1GISO");
                            list.Add("MIE_OSCYLO_IL_L1G");
                            list.Add("MIE_OSCYLO_L2GISO");
                            list.Add("MIE_OSCYLO_IL_L2G");
                            list.Add("MIE_OSCYLO_L3GISO");
                            list.Add("MIE_OSCYLO_IL_L3G");
                            list.Add("MIE_AUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                // Six pair arrays precede time, hence index 6. This is the same
                                // position as in the 3-wire layout, though different columns are
                                // requested.
                                t.dataY = array[6];
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                }
            }
            else if (function == "BURNAUTOISO")
            {
                // BURNAUTOISO uses the same six layouts and index positions as AUTOISO. Only the
                // columns differ: cable text comes from MIE_BURNRISO_CABLE, data from
                // MIE_BURNOSCYLO_ columns and time from MIE_BURNAUTOISO_ columns. function is not
                // renamed in this branch.
                string result = _owner.plikDanych.GetAutoIsoCabelWireLenght(function, id, "MIE_BURNRISO_CABLE");
                // Same exact-match rule as the AUTOISO switch: a configuration string outside the
                // six cases ends the call silently.
                switch (result)
                {
                    // 21 names, as in the AUTOISO 5-wire case. Pair k is at 2k and 2k+1, and time
                    // is at array[20].
                    case "5-wire AUTO-ISO®":
                        {
                            list.Add("MIE_BURNOSCYLO_NPEISO");
                            list.Add("MIE_BURNOSCYLO_IL_NPE");
                            list.Add("MIE_BURNOSCYLO_L1NISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1N");
                            list.Add("MIE_BURNOSCYLO_L1PEISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1PE");
                            list.Add("MIE_BURNOSCYLO_L1L2ISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1L2");
                            list.Add("MIE_BURNOSCYLO_L2NISO");
                            list.Add("MIE_BURNOSCYLO_IL_L2N");
                            list.Add("MIE_BURNOSCYLO_L2PEISO");
                            list.Add("MIE_BURNOSCYLO_IL_L2PE");
                            list.Add("MIE_BURNOSCYLO_L1L3ISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1L3");
                            list.Add("MIE_BURNOSCYLO_L2L3ISO");
                            list.Add("MIE_BURNOSCYLO_IL_L2L3");
                            list.Add("MIE_BURNOSCYLO_L3NISO");
                            list.Add("MIE_BURNOSCYLO_IL_L3N");
                            list.Add("MIE_BURNOSCYLO_L3PEISO");
                            list.Add("MIE_BURNOSCYLO_IL_L3PE");
                            // The time column keeps the family prefix MIE_BURNAUTOISO_, not
                            // MIE_BURNOSCYLO_ as the data columns do.
                            list.Add("MIE_BURNAUTOISO_RL1N_TMEAS");
                            // The function passed here is BURNAUTOISO, so the fetch can tell these
                            // columns apart from the AUTOISO ones.
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_N.dataY = RangePlotMIC(array[0], ω_N.text, out ω_N.text);
                                A_N.dataY = RangePlotMIC(array[1], A_N.text, out A_N.text);
                                ω_L1N.dataY = RangePlotMIC(array[2], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[3], A_L1N.text, out A_L1N.text);
                                ω_L1PE.dataY = RangePlotMIC(array[4], ω_L1PE.text, out ω_L1PE.text);
                                A_L1PE.dataY = RangePlotMIC(array[5], A_L1PE.text, out A_L1PE.text);
                                ω_L1L2.dataY = RangePlotMIC(array[6], ω_L1L2.text, out ω_L1L2.text);
                                A_L1L2.dataY = RangePlotMIC(array[7], A_L1L2.text, out A_L1L2.text);
                                ω_L2N.dataY = RangePlotMIC(array[8], ω_L2N.text, out ω_L2N.text);
                                A_L2N.dataY = RangePlotMIC(array[9], A_L2N.text, out A_L2N.text);
                                ω_L2PE.dataY = RangePlotMIC(array[10], ω_L2PE.text, out ω_L2PE.text);
                                A_L2PE.dataY = RangePlotMIC(array[11], A_L2PE.text, out A_L2PE.text);
                                ω_L1L3.dataY = RangePlotMIC(array[12], ω_L1L3.text, out ω_L1L3.text);
                                A_L1L3.dataY = RangePlotMIC(array[13], A_L1L3.text, out A_L1L3.text);
                                ω_L2L3.dataY = RangePlotMIC(array[14], ω_L2L3.text, out ω_L2L3.text);
                                A_L2L3.dataY = RangePlotMIC(array[15], A_L2L3.text, out A_L2L3.text);
                                ω_L3N.dataY = RangePlotMIC(array[16], ω_L3N.text, out ω_L3N.text);
                                A_L3N.dataY = RangePlotMIC(array[17], A_L3N.text, out A_L3N.text);
                                ω_L3PE.dataY = RangePlotMIC(array[18], ω_L3PE.text, out ω_L3PE.text);
                                A_L3PE.dataY = RangePlotMIC(array[19], A_L3PE.text, out A_L3PE.text);
                                // Time is index 20 because 10 pairs, that is 20 arrays, come
                                // first.
                                t.dataY = array[20];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_N);
                                list2.Add(A_N);
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1PE);
                                list2.Add(A_L1PE);
                                list2.Add(ω_L1L2);
                                list2.Add(A_L1L2);
                                list2.Add(ω_L2N);
                                list2.Add(A_L2N);
                                list2.Add(ω_L2PE);
                                list2.Add(A_L2PE);
                                list2.Add(ω_L1L3);
                                list2.Add(A_L1L3);
                                list2.Add(ω_L2L3);
                                list2.Add(A_L2L3);
                                list2.Add(ω_L3N);
                                list2.Add(A_L3N);
                                list2.Add(ω_L3PE);
                                list2.Add(A_L3PE);
                                // function is forwarded unchanged as BURNAUTOISO.
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                // Same localized message as every other null-fetch path in this
                                // method.
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 13 names: six PE-free pairs plus RL2L3 time, which is read at array[12].
                    case "4-wire AUTO-ISO®":
                        {
                            list.Add("MIE_BURNOSCYLO_L1NISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1N");
                            list.Add("MIE_BURNOSCYLO_L1L2ISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1L2");
                            list.Add("MIE_BURNOSCYLO_L2NISO");
                            list.Add("MIE_BURNOSCYLO_IL_L2N");
                            list.Add("MIE_BURNOSCYLO_L1L3ISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1L3");
                            list.Add("MIE_BURNOSCYLO_L2L3ISO");
                            list.Add("MIE_BURNOSCYLO_IL_L2L3");
                            list.Add("MIE_BURNOSCYLO_L3NISO");
                            list.Add("MIE_BURNOSCYLO_IL_L3N");
                            list.Add("MIE_BURNAUTOISO_RL2L3_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_L1N.dataY = RangePlotMIC(array[0], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[1], A_L1N.text, out A_L1N.text);
                                ω_L1L2.dataY = RangePlotMIC(array[2], ω_L1L2.text, out ω_L1L2.text);
                                A_L1L2.dataY = RangePlotMIC(array[3], A_L1L2.text, out A_L1L2.text);
                                ω_L2N.dataY = RangePlotMIC(array[4], ω_L2N.text, out ω_L2N.text);
                                A_L2N.dataY = RangePlotMIC(array[5], A_L2N.text, out A_L2N.text);
                                ω_L1L3.dataY = RangePlotMIC(array[6], ω_L1L3.text, out ω_L1L3.text);
                                A_L1L3.dataY = RangePlotMIC(array[7], A_L1L3.text, out A_L1L3.text);
                                ω_L2L3.dataY = RangePlotMIC(array[8], ω_L2L3.text, out ω_L2L3.text);
                                A_L2L3.dataY = RangePlotMIC(array[9], A_L2L3.text, out A_L2L3.text);
                                ω_L3N.dataY = RangePlotMIC(array[10], ω_L3N.text, out ω_L3N.text);
                                A_L3N.dataY = RangePlotMIC(array[11], A_L3N.text, out A_L3N.text);
                                // Twelve pair arrays, then time at index 12.
                                t.dataY = array[12];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1L2);
                                list2.Add(A_L1L2);
                                list2.Add(ω_L2N);
                                list2.Add(A_L2N);
                                list2.Add(ω_L1L3);
                                list2.Add(A_L1L3);
                                list2.Add(ω_L2L3);
                                list2.Add(A_L2L3);
                                list2.Add(ω_L3N);
                                list2.Add(A_L3N);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 7 names: N–PE, L1–N and L1–PE pairs plus RNPE time at array[6].
                    case "3-wire AUTO-ISO®":
                        {
                            list.Add("MIE_BURNOSCYLO_NPEISO");
                            list.Add("MIE_BURNOSCYLO_IL_NPE");
                            list.Add("MIE_BURNOSCYLO_L1NISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1N");
                            list.Add("MIE_BURNOSCYLO_L1PEISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1PE");
                            list.Add("MIE_BURNAUTOISO_RNPE_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_N.dataY = RangePlotMIC(array[0], ω_N.text, out ω_N.text);
                                A_N.dataY = RangePlotMIC(array[1], A_N.text, out A_N.text);
                                ω_L1N.dataY = RangePlotMIC(array[2], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[3], A_L1N.text, out A_L1N.text);
                                ω_L1PE.dataY = RangePlotMIC(array[4], ω_L1PE.text, out ω_L1PE.text);
                                A_L1PE.dataY = RangePlotMIC(array[5], A_L1PE.text, out A_L1PE.text);
                                // Six pair arrays precede time, hence index 6.
                                t.dataY = array[6];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_N);
                                list2.Add(A_N);
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1PE);
                                list2.Add(A_L1PE);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            }
                            break;
                        }
                    // 11 names: five ground pairs including PE–G, plus RL1G time at array[10].
                    case "5-cable AUTO-ISO®":
                        {
                            list.Add("MIE_BURNOSCYLO_L1GISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1G");
                            list.Add("MIE_BURNOSCYLO_L2GISO");
                            list.Add("MIE_BURNOSCYLO_IL_L2G");
                            list.Add("MIE_BURNOSCYLO_L3GISO");
                            list.Add("MIE_BURNOSCYLO_IL_L3G");
                            list.Add("MIE_BURNOSCYLO_NGISO");
                            list.Add("MIE_BURNOSCYLO_IL_NG");
                            list.Add("MIE_BURNOSCYLO_PEGISO");
                            list.Add("MIE_BURNOSCYLO_IL_PEG");
                            list.Add("MIE_BURNAUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                ω_NG.dataY = RangePlotMIC(array[6], ω_NG.text, out ω_NG.text);
                                A_NG.dataY = RangePlotMIC(array[7], A_NG.text, out A_NG.text);
                                ω_PEG.dataY = RangePlotMIC(array[8], ω_PEG.text, out ω_PEG.text);
                                A_PEG.dataY = RangePlotMIC(array[9], A_PEG.text, out A_PEG.text);
                                // Ten pair arrays precede time, hence index 10.
                                t.dataY = array[10];
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                list2.Add(ω_NG);
                                list2.Add(A_NG);
                                list2.Add(ω_PEG);
                                list2.Add(A_PEG);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 9 names: four ground pairs without PE–G, plus RL1G time at array[8].
                    case "4-cable AUTO-ISO®":
                        {
                            list.Add("MIE_BURNOSCYLO_L1GISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1G");
                            list.Add("MIE_BURNOSCYLO_L2GISO");
                            list.Add("MIE_BURNOSCYLO_IL_L2G");
                            list.Add("MIE_BURNOSCYLO_L3GISO");
                            list.Add("MIE_BURNOSCYLO_IL_L3G");
                            list.Add("MIE_BURNOSCYLO_NGISO");
                            list.Add("MIE_BURNOSCYLO_IL_NG");
                            list.Add("MIE_BURNAUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                ω_NG.dataY = RangePlotMIC(array[6], ω_NG.text, out ω_NG.text);
                                A_NG.dataY = RangePlotMIC(array[7], A_NG.text, out A_NG.text);
                                // Eight pair arrays precede time, hence index 8.
                                t.dataY = array[8];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                list2.Add(ω_NG);
                                list2.Add(A_NG);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 7 names: the three phase-to-ground pairs plus RL1G time at array[6].
                    case "3-cable AUTO-ISO®":
                        {
                            list.Add("MIE_BURNOSCYLO_L1GISO");
                            list.Add("MIE_BURNOSCYLO_IL_L1G");
                            list.Add("MIE_BURNOSCYLO_L2GISO");
                            list.Add("MIE_BURNOSCYLO_IL_L2G");
                            list.Add("MIE_BURNOSCYLO_L3GISO");
                            list.Add("MIE_BURNOSCYLO_IL_L3G");
                            list.Add("MIE_BURNAUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                // Six pair arrays precede time, hence index 6.
                                t.dataY = array[6];
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                }
            }
            else if (function == "DDAUTOISO")
            {
                // DDAUTOISO repeats the same six layouts and index positions again. Cable text
                // comes from MIE_DDRISO_CABLE, data from MIE_DDOSCYLO_ columns and time from
                // MIE_DDAUTOISO_ columns. function stays DDAUTOISO for the fetch and the chart.
                string result = _owner.plikDanych.GetAutoIsoCabelWireLenght(function, id, "MIE_DDRISO_CABLE");
                // Exact ordinal match, as in the other families. An unmatched configuration
                // produces neither the chart nor the message.
                switch (result)
                {
                    // 21 names in the 5-wire order, with time read at array[20].
                    case "5-wire AUTO-ISO®":
                        {
                            list.Add("MIE_DDOSCYLO_NPEISO");
                            list.Add("MIE_DDOSCYLO_IL_NPE");
                            list.Add("MIE_DDOSCYLO_L1NISO");
                            list.Add("MIE_DDOSCYLO_IL_L1N");
                            list.Add("MIE_DDOSCYLO_L1PEISO");
                            list.Add("MIE_DDOSCYLO_IL_L1PE");
                            list.Add("MIE_DDOSCYLO_L1L2ISO");
                            list.Add("MIE_DDOSCYLO_IL_L1L2");
                            list.Add("MIE_DDOSCYLO_L2NISO");
                            list.Add("MIE_DDOSCYLO_IL_L2N");
                            list.Add("MIE_DDOSCYLO_L2PEISO");
                            list.Add("MIE_DDOSCYLO_IL_L2PE");
                            list.Add("MIE_DDOSCYLO_L1L3ISO");
                            list.Add("MIE_DDOSCYLO_IL_L1L3");
                            list.Add("MIE_DDOSCYLO_L2L3ISO");
                            list.Add("MIE_DDOSCYLO_IL_L2L3");
                            list.Add("MIE_DDOSCYLO_L3NISO");
                            list.Add("MIE_DDOSCYLO_IL_L3N");
                            list.Add("MIE_DDOSCYLO_L3PEISO");
                            list.Add("MIE_DDOSCYLO_IL_L3PE");
                            // The time column is MIE_DDAUTOISO_RL1N_TMEAS, matching the RL1N
                            // choice of the 5-wire layout in every family.
                            list.Add("MIE_DDAUTOISO_RL1N_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_N.dataY = RangePlotMIC(array[0], ω_N.text, out ω_N.text);
                                A_N.dataY = RangePlotMIC(array[1], A_N.text, out A_N.text);
                                ω_L1N.dataY = RangePlotMIC(array[2], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[3], A_L1N.text, out A_L1N.text);
                                ω_L1PE.dataY = RangePlotMIC(array[4], ω_L1PE.text, out ω_L1PE.text);
                                A_L1PE.dataY = RangePlotMIC(array[5], A_L1PE.text, out A_L1PE.text);
                                ω_L1L2.dataY = RangePlotMIC(array[6], ω_L1L2.text, out ω_L1L2.text);
                                A_L1L2.dataY = RangePlotMIC(array[7], A_L1L2.text, out A_L1L2.text);
                                ω_L2N.dataY = RangePlotMIC(array[8], ω_L2N.text, out ω_L2N.text);
                                A_L2N.dataY = RangePlotMIC(array[9], A_L2N.text, out A_L2N.text);
                                ω_L2PE.dataY = RangePlotMIC(array[10], ω_L2PE.text, out ω_L2PE.text);
                                A_L2PE.dataY = RangePlotMIC(array[11], A_L2PE.text, out A_L2PE.text);
                                ω_L1L3.dataY = RangePlotMIC(array[12], ω_L1L3.text, out ω_L1L3.text);
                                A_L1L3.dataY = RangePlotMIC(array[13], A_L1L3.text, out A_L1L3.text);
                                ω_L2L3.dataY = RangePlotMIC(array[14], ω_L2L3.text, out ω_L2L3.text);
                                A_L2L3.dataY = RangePlotMIC(array[15], A_L2L3.text, out A_L2L3.text);
                                ω_L3N.dataY = RangePlotMIC(array[16], ω_L3N.text, out ω_L3N.text);
                                A_L3N.dataY = RangePlotMIC(array[17], A_L3N.text, out A_L3N.text);
                                ω_L3PE.dataY = RangePlotMIC(array[18], ω_L3PE.text, out ω_L3PE.text);
                                A_L3PE.dataY = RangePlotMIC(array[19], A_L3PE.text, out A_L3PE.text);
                                // Twenty pair arrays precede time, hence index 20.
                                t.dataY = array[20];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_N);
                                list2.Add(A_N);
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1PE);
                                list2.Add(A_L1PE);
                                list2.Add(ω_L1L2);
                                list2.Add(A_L1L2);
                                list2.Add(ω_L2N);
                                list2.Add(A_L2N);
                                list2.Add(ω_L2PE);
                                list2.Add(A_L2PE);
                                list2.Add(ω_L1L3);
                                list2.Add(A_L1L3);
                                list2.Add(ω_L2L3);
                                list2.Add(A_L2L3);
                                list2.Add(ω_L3N);
                                list2.Add(A_L3N);
                                list2.Add(ω_L3PE);
                                list2.Add(A_L3PE);
                                // function is forwarded unchanged as DDAUTOISO.
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 13 names: six PE-free pairs plus RL2L3 time at array[12].
                    case "4-wire AUTO-ISO®":
                        {
                            list.Add("MIE_DDOSCYLO_L1NISO");
                            list.Add("MIE_DDOSCYLO_IL_L1N");
                            list.Add("MIE_DDOSCYLO_L1L2ISO");
                            list.Add("MIE_DDOSCYLO_IL_L1L2");
                            list.Add("MIE_DDOSCYLO_L2NISO");
                            list.Add("MIE_DDOSCYLO_IL_L2N");
                            list.Add("MIE_DDOSCYLO_L1L3ISO");
                            list.Add("MIE_DDOSCYLO_IL_L1L3");
                            list.Add("MIE_DDOSCYLO_L2L3ISO");
                            list.Add("MIE_DDOSCYLO_IL_L2L3");
                            list.Add("MIE_DDOSCYLO_L3NISO");
                            list.Add("MIE_DDOSCYLO_IL_L3N");
                            list.Add("MIE_DDAUTOISO_RL2L3_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_L1N.dataY = RangePlotMIC(array[0], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[1], A_L1N.text, out A_L1N.text);
                                ω_L1L2.dataY = RangePlotMIC(array[2], ω_L1L2.text, out ω_L1L2.text);
                                A_L1L2.dataY = RangePlotMIC(array[3], A_L1L2.text, out A_L1L2.text);
                                ω_L2N.dataY = RangePlotMIC(array[4], ω_L2N.text, out ω_L2N.text);
                                A_L2N.dataY = RangePlotMIC(array[5], A_L2N.text, out A_L2N.text);
                                ω_L1L3.dataY = RangePlotMIC(array[6], ω_L1L3.text, out ω_L1L3.text);
                                A_L1L3.dataY = RangePlotMIC(array[7], A_L1L3.text, out A_L1L3.text);
                                ω_L2L3.dataY = RangePlotMIC(array[8], ω_L2L3.text, out ω_L2L3.text);
                                A_L2L3.dataY = RangePlotMIC(array[9], A_L2L3.text, out A_L2L3.text);
                                ω_L3N.dataY = RangePlotMIC(array[10], ω_L3N.text, out ω_L3N.text);
                                A_L3N.dataY = RangePlotMIC(array[11], A_L3N.text, out A_L3N.text);
                                // Twelve pair arrays precede time, hence index 12.
                                t.dataY = array[12];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1L2);
                                list2.Add(A_L1L2);
                                list2.Add(ω_L2N);
                                list2.Add(A_L2N);
                                list2.Add(ω_L1L3);
                                list2.Add(A_L1L3);
                                list2.Add(ω_L2L3);
                                list2.Add(A_L2L3);
                                list2.Add(ω_L3N);
                                list2.Add(A_L3N);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 7 names: N–PE, L1–N and L1–PE pairs plus RNPE time at array[6].
                    case "3-wire AUTO-ISO®":
                        {
                            list.Add("MIE_DDOSCYLO_NPEISO");
                            list.Add("MIE_DDOSCYLO_IL_NPE");
                            list.Add("MIE_DDOSCYLO_L1NISO");
                            list.Add("MIE_DDOSCYLO_IL_L1N");
                            list.Add("MIE_DDOSCYLO_L1PEISO");
                            list.Add("MIE_DDOSCYLO_IL_L1PE");
                            list.Add("MIE_DDAUTOISO_RNPE_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_N.dataY = RangePlotMIC(array[0], ω_N.text, out ω_N.text);
                                A_N.dataY = RangePlotMIC(array[1], A_N.text, out A_N.text);
                                ω_L1N.dataY = RangePlotMIC(array[2], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[3], A_L1N.text, out A_L1N.text);
                                ω_L1PE.dataY = RangePlotMIC(array[4], ω_L1PE.text, out ω_L1PE.text);
                                A_L1PE.dataY = RangePlotMIC(array[5], A_L1PE.text, out A_L1PE.text);
                                // Six pair arrays precede time, hence index 6.
                                t.dataY = array[6];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_N);
                                list2.Add(A_N);
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1PE);
                                list2.Add(A_L1PE);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 11 names: five ground pairs plus RL1G time at array[10].
                    case "5-cable AUTO-ISO®":
                        {
                            list.Add("MIE_DDOSCYLO_L1GISO");
                            list.Add("MIE_DDOSCYLO_IL_L1G");
                            list.Add("MIE_DDOSCYLO_L2GISO");
                            list.Add("MIE_DDOSCYLO_IL_L2G");
                            list.Add("MIE_DDOSCYLO_L3GISO");
                            list.Add("MIE_DDOSCYLO_IL_L3G");
                            list.Add("MIE_DDOSCYLO_NGISO");
                            list.Add("MIE_DDOSCYLO_IL_NG");
                            list.Add("MIE_DDOSCYLO_PEGISO");
                            list.Add("MIE_DDOSCYLO_IL_PEG");
                            list.Add("MIE_DDAUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                ω_NG.dataY = RangePlotMIC(array[6], ω_NG.text, out ω_NG.text);
                                A_NG.dataY = RangePlotMIC(array[7], A_NG.text, out A_NG.text);
                                ω_PEG.dataY = RangePlotMIC(array[8], ω_PEG.text, out ω_PEG.text);
                                A_PEG.dataY = RangePlotMIC(array[9], A_PEG.text, out A_PEG.text);
                                // Ten pair arrays precede time, hence index 10.
                                t.dataY = array[10];
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                list2.Add(ω_NG);
                                list2.Add(A_NG);
                                list2.Add(ω_PEG);
                                list2.Add(A_PEG);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 9 names: four ground pairs without PE–G, plus RL1G time at array[8].
                    case "4-cable AUTO-ISO®":
                        {
                            list.Add("MIE_DDOSCYLO_L1GISO");
                            list.Add("MIE_DDOSCYLO_IL_L1G");
                            list.Add("MIE_DDOSCYLO_L2GISO");
                            list.Add("MIE_DDOSCYLO_IL_L2G");
                            list.Add("MIE_DDOSCYLO_L3GISO");
                            list.Add("MIE_DDOSCYLO_IL_L3G");
                            list.Add("MIE_DDOSCYLO_NGISO");
                            list.Add("MIE_DDOSCYLO_IL_NG");
                            list.Add("MIE_DDAUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                ω_NG.dataY = RangePlotMIC(array[6], ω_NG.text, out ω_NG.text);
                                A_NG.dataY = RangePlotMIC(array[7], A_NG.text, out A_NG.text);
                                // Eight pair arrays precede time, hence index 8.
                                t.dataY = array[8];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                list2.Add(ω_NG);
                                list2.Add(A_NG);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 7 names: three phase-to-ground pairs plus RL1G time at array[6].
                    case "3-cable AUTO-ISO®":
                        {
                            list.Add("MIE_DDOSCYLO_L1GISO");
                            list.Add("MIE_DDOSCYLO_IL_L1G");
                            list.Add("MIE_DDOSCYLO_L2GISO");
                            list.Add("MIE_DDOSCYLO_IL_L2G");
                            list.Add("MIE_DDOSCYLO_L3GISO");
                            list.Add("MIE_DDOSCYLO_IL_L3G");
                            list.Add("MIE_DDAUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                // Six pair arrays precede time, hence index 6.
                                t.dataY = array[6];
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                }
            }
            else if (function == "SVAUTOISO")
            {
                // function is renamed before any lookup in this branch, so the cable lookup, every
                // fetch and ShowSerierChar all receive SV1AUTOISO, while gtFlag above was read
                // with SVAUTOISO. Data columns keep the MIE_SVOSCYLO_ prefix, whereas the cable
                // column and time columns use SV1.
                function = "SV1AUTOISO";
                // The cable text comes from MIE_SV1RISO_CABLE, read under the renamed function
                // value.
                string result = _owner.plikDanych.GetAutoIsoCabelWireLenght(function, id, "MIE_SV1RISO_CABLE");
                switch (result)
                {
                    // 21 names in the 5-wire order, with time read at array[20].
                    case "5-wire AUTO-ISO®":
                        {
                            list.Add("MIE_SVOSCYLO_NPEISO");
                            list.Add("MIE_SVOSCYLO_IL_NPE");
                            list.Add("MIE_SVOSCYLO_L1NISO");
                            list.Add("MIE_SVOSCYLO_IL_L1N");
                            list.Add("MIE_SVOSCYLO_L1PEISO");
                            list.Add("MIE_SVOSCYLO_IL_L1PE");
                            list.Add("MIE_SVOSCYLO_L1L2ISO");
                            list.Add("MIE_SVOSCYLO_IL_L1L2");
                            list.Add("MIE_SVOSCYLO_L2NISO");
                            list.Add("MIE_SVOSCYLO_IL_L2N");
                            list.Add("MIE_SVOSCYLO_L2PEISO");
                            list.Add("MIE_SVOSCYLO_IL_L2PE");
                            list.Add("MIE_SVOSCYLO_L1L3ISO");
                            list.Add("MIE_SVOSCYLO_IL_L1L3");
                            list.Add("MIE_SVOSCYLO_L2L3ISO");
                            list.Add("MIE_SVOSCYLO_IL_L2L3");
                            list.Add("MIE_SVOSCYLO_L3NISO");
                            list.Add("MIE_SVOSCYLO_IL_L3N");
                            list.Add("MIE_SVOSCYLO_L3PEISO");
                            list.Add("MIE_SVOSCYLO_IL_L3PE");
                            // The time column uses the SV1 prefix while the twenty data columns
                            // above use SV. Both kinds are fetched in one call.
                            list.Add("MIE_SV1AUTOISO_RL1N_TMEAS");
                            function = "SV1AUTOISO";
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_N.dataY = RangePlotMIC(array[0], ω_N.text, out ω_N.text);
                                A_N.dataY = RangePlotMIC(array[1], A_N.text, out A_N.text);
                                ω_L1N.dataY = RangePlotMIC(array[2], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[3], A_L1N.text, out A_L1N.text);
                                ω_L1PE.dataY = RangePlotMIC(array[4], ω_L1PE.text, out ω_L1PE.text);
                                A_L1PE.dataY = RangePlotMIC(array[5], A_L1PE.text, out A_L1PE.text);
                                ω_L1L2.dataY = RangePlotMIC(array[6], ω_L1L2.text, out ω_L1L2.text);
                                A_L1L2.dataY = RangePlotMIC(array[7], A_L1L2.text, out A_L1L2.text);
                                ω_L2N.dataY = RangePlotMIC(array[8], ω_L2N.text, out ω_L2N.text);
                                A_L2N.dataY = RangePlotMIC(array[9], A_L2N.text, out A_L2N.text);
                                ω_L2PE.dataY = RangePlotMIC(array[10], ω_L2PE.text, out ω_L2PE.text);
                                A_L2PE.dataY = RangePlotMIC(array[11], A_L2PE.text, out A_L2PE.text);
                                ω_L1L3.dataY = RangePlotMIC(array[12], ω_L1L3.text, out ω_L1L3.text);
                                A_L1L3.dataY = RangePlotMIC(array[13], A_L1L3.text, out A_L1L3.text);
                                ω_L2L3.dataY = RangePlotMIC(array[14], ω_L2L3.text, out ω_L2L3.text);
                                A_L2L3.dataY = RangePlotMIC(array[15], A_L2L3.text, out A_L2L3.text);
                                ω_L3N.dataY = RangePlotMIC(array[16], ω_L3N.text, out ω_L3N.text);
                                A_L3N.dataY = RangePlotMIC(array[17], A_L3N.text, out A_L3N.text);
                                ω_L3PE.dataY = RangePlotMIC(array[18], ω_L3PE.text, out ω_L3PE.text);
                                A_L3PE.dataY = RangePlotMIC(array[19], A_L3PE.text, out A_L3PE.text);
                                // Twenty pair arrays precede time, hence index 20.
                                t.dataY = array[20];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_N);
                                list2.Add(A_N);
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1PE);
                                list2.Add(A_L1PE);
                                list2.Add(ω_L1L2);
                                list2.Add(A_L1L2);
                                list2.Add(ω_L2N);
                                list2.Add(A_L2N);
                                list2.Add(ω_L2PE);
                                list2.Add(A_L2PE);
                                list2.Add(ω_L1L3);
                                list2.Add(A_L1L3);
                                list2.Add(ω_L2L3);
                                list2.Add(A_L2L3);
                                list2.Add(ω_L3N);
                                list2.Add(A_L3N);
                                list2.Add(ω_L3PE);
                                list2.Add(A_L3PE);
                                // The chart receives SV1AUTOISO, not the SVAUTOISO this method was
                                // called with.
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 13 names: six PE-free pairs plus RL2L3 time at array[12].
                    case "4-wire AUTO-ISO®":
                        {
                            list.Add("MIE_SVOSCYLO_L1NISO");
                            list.Add("MIE_SVOSCYLO_IL_L1N");
                            list.Add("MIE_SVOSCYLO_L1L2ISO");
                            list.Add("MIE_SVOSCYLO_IL_L1L2");
                            list.Add("MIE_SVOSCYLO_L2NISO");
                            list.Add("MIE_SVOSCYLO_IL_L2N");
                            list.Add("MIE_SVOSCYLO_L1L3ISO");
                            list.Add("MIE_SVOSCYLO_IL_L1L3");
                            list.Add("MIE_SVOSCYLO_L2L3ISO");
                            list.Add("MIE_SVOSCYLO_IL_L2L3");
                            list.Add("MIE_SVOSCYLO_L3NISO");
                            list.Add("MIE_SVOSCYLO_IL_L3N");
                            list.Add("MIE_SV1AUTOISO_RL2L3_TMEAS");
                            // function already holds SV1AUTOISO here from the branch entry, as in
                            // every SV case.
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_L1N.dataY = RangePlotMIC(array[0], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[1], A_L1N.text, out A_L1N.text);
                                ω_L1L2.dataY = RangePlotMIC(array[2], ω_L1L2.text, out ω_L1L2.text);
                                A_L1L2.dataY = RangePlotMIC(array[3], A_L1L2.text, out A_L1L2.text);
                                ω_L2N.dataY = RangePlotMIC(array[4], ω_L2N.text, out ω_L2N.text);
                                A_L2N.dataY = RangePlotMIC(array[5], A_L2N.text, out A_L2N.text);
                                ω_L1L3.dataY = RangePlotMIC(array[6], ω_L1L3.text, out ω_L1L3.text);
                                A_L1L3.dataY = RangePlotMIC(array[7], A_L1L3.text, out A_L1L3.text);
                                ω_L2L3.dataY = RangePlotMIC(array[8], ω_L2L3.text, out ω_L2L3.text);
                                A_L2L3.dataY = RangePlotMIC(array[9], A_L2L3.text, out A_L2L3.text);
                                ω_L3N.dataY = RangePlotMIC(array[10], ω_L3N.text, out ω_L3N.text);
                                A_L3N.dataY = RangePlotMIC(array[11], A_L3N.text, out A_L3N.text);
                                // Twelve pair arrays precede time, hence index 12.
                                t.dataY = array[12];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1L2);
                                list2.Add(A_L1L2);
                                list2.Add(ω_L2N);
                                list2.Add(A_L2N);
                                list2.Add(ω_L1L3);
                                list2.Add(A_L1L3);
                                list2.Add(ω_L2L3);
                                list2.Add(A_L2L3);
                                list2.Add(ω_L3N);
                                list2.Add(A_L3N);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 7 names: N–PE, L1–N and L1–PE pairs plus RNPE time at array[6].
                    case "3-wire AUTO-ISO®":
                        {
                            list.Add("MIE_SVOSCYLO_NPEISO");
                            list.Add("MIE_SVOSCYLO_IL_NPE");
                            list.Add("MIE_SVOSCYLO_L1NISO");
                            list.Add("MIE_SVOSCYLO_IL_L1N");
                            list.Add("MIE_SVOSCYLO_L1PEISO");
                            list.Add("MIE_SVOSCYLO_IL_L1PE");
                            list.Add("MIE_SV1AUTOISO_RNPE_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_N.dataY = RangePlotMIC(array[0], ω_N.text, out ω_N.text);
                                A_N.dataY = RangePlotMIC(array[1], A_N.text, out A_N.text);
                                ω_L1N.dataY = RangePlotMIC(array[2], ω_L1N.text, out ω_L1N.text);
                                A_L1N.dataY = RangePlotMIC(array[3], A_L1N.text, out A_L1N.text);
                                ω_L1PE.dataY = RangePlotMIC(array[4], ω_L1PE.text, out ω_L1PE.text);
                                A_L1PE.dataY = RangePlotMIC(array[5], A_L1PE.text, out A_L1PE.text);
                                // Six pair arrays precede time, hence index 6.
                                t.dataY = array[6];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_N);
                                list2.Add(A_N);
                                list2.Add(ω_L1N);
                                list2.Add(A_L1N);
                                list2.Add(ω_L1PE);
                                list2.Add(A_L1PE);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 11 names: five ground pairs plus RL1G time at array[10].
                    case "5-cable AUTO-ISO®":
                        {
                            list.Add("MIE_SVOSCYLO_L1GISO");
                            list.Add("MIE_SVOSCYLO_IL_L1G");
                            list.Add("MIE_SVOSCYLO_L2GISO");
                            list.Add("MIE_SVOSCYLO_IL_L2G");
                            list.Add("MIE_SVOSCYLO_L3GISO");
                            list.Add("MIE_SVOSCYLO_IL_L3G");
                            list.Add("MIE_SVOSCYLO_NGISO");
                            list.Add("MIE_SVOSCYLO_IL_NG");
                            list.Add("MIE_SVOSCYLO_PEGISO");
                            list.Add("MIE_SVOSCYLO_IL_PEG");
                            list.Add("MIE_SV1AUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                ω_NG.dataY = RangePlotMIC(array[6], ω_NG.text, out ω_NG.text);
                                A_NG.dataY = RangePlotMIC(array[7], A_NG.text, out A_NG.text);
                                ω_PEG.dataY = RangePlotMIC(array[8], ω_PEG.text, out ω_PEG.text);
                                A_PEG.dataY = RangePlotMIC(array[9], A_PEG.text, out A_PEG.text);
                                // Ten pair arrays precede time, hence index 10.
                                t.dataY = array[10];
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                list2.Add(ω_NG);
                                list2.Add(A_NG);
                                list2.Add(ω_PEG);
                                list2.Add(A_PEG);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 9 names: four ground pairs without PE–G, plus RL1G time at array[8].
                    case "4-cable AUTO-ISO®":
                        {
                            list.Add("MIE_SVOSCYLO_L1GISO");
                            list.Add("MIE_SVOSCYLO_IL_L1G");
                            list.Add("MIE_SVOSCYLO_L2GISO");
                            list.Add("MIE_SVOSCYLO_IL_L2G");
                            list.Add("MIE_SVOSCYLO_L3GISO");
                            list.Add("MIE_SVOSCYLO_IL_L3G");
                            list.Add("MIE_SVOSCYLO_NGISO");
                            list.Add("MIE_SVOSCYLO_IL_NG");
                            list.Add("MIE_SV1AUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                ω_NG.dataY = RangePlotMIC(array[6], ω_NG.text, out ω_NG.text);
                                A_NG.dataY = RangePlotMIC(array[7], A_NG.text, out A_NG.text);
                                // Eight pair arrays precede time, hence index 8.
                                t.dataY = array[8];

                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                list2.Add(ω_NG);
                                list2.Add(A_NG);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    // 7 names: three phase-to-ground pairs plus RL1G time at array[6].
                    case "3-cable AUTO-ISO®":
                        {
                            list.Add("MIE_SVOSCYLO_L1GISO");
                            list.Add("MIE_SVOSCYLO_IL_L1G");
                            list.Add("MIE_SVOSCYLO_L2GISO");
                            list.Add("MIE_SVOSCYLO_IL_L2G");
                            list.Add("MIE_SVOSCYLO_L3GISO");
                            list.Add("MIE_SVOSCYLO_IL_L3G");
                            list.Add("MIE_SV1AUTOISO_RL1G_TMEAS");
                            array = (List<double[]>)_owner.plikDanych.getOscylogramDataMIC10k1(function, id, list, MIE_Loop, TRE_ID);
                            if (array != null)
                            {
                                List<frmChart.chartSeries> list2 = new List<frmChart.chartSeries>();
                                ω_L1G.dataY = RangePlotMIC(array[0], ω_L1G.text, out ω_L1G.text);
                                A_L1G.dataY = RangePlotMIC(array[1], A_L1G.text, out A_L1G.text);
                                ω_L2G.dataY = RangePlotMIC(array[2], ω_L2G.text, out ω_L2G.text);
                                A_L2G.dataY = RangePlotMIC(array[3], A_L2G.text, out A_L2G.text);
                                ω_L3G.dataY = RangePlotMIC(array[4], ω_L3G.text, out ω_L3G.text);
                                A_L3G.dataY = RangePlotMIC(array[5], A_L3G.text, out A_L3G.text);
                                // Six pair arrays precede time, hence index 6.
                                t.dataY = array[6];
                                list2.Add(ω_L1G);
                                list2.Add(A_L1G);
                                list2.Add(ω_L2G);
                                list2.Add(A_L2G);
                                list2.Add(ω_L3G);
                                list2.Add(A_L3G);
                                frmChart.ShowSerierChar(this.FindForm(), list2, t, this._lang, function);
                            }
                            else
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                }
            }
            // Every path reaches this exit, including an unmatched function, an unmatched
            // configuration, a shown chart and a shown message.
            return;
        }
    }
}
