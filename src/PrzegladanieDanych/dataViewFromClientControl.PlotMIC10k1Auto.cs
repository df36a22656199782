/*
 * Builds and shows an oscillogram chart for the AUTO-ISO measurement selected in the tests grid.
 * PlotMIC10k1Auto reads three ids from the current grid row and asks _owner.plikDanych which wire
 * or cable layout was recorded for the chosen function. That layout picks a fixed list of column
 * names. The data layer returns one double array per column, read back by position. Each
 * resistance or current array passes through RangePlotMIC, which also rewrites the series label,
 * and the last array becomes the time axis. The filled series go to
 * LOGGER.frmChart.ShowSerierChar, or a localized message box appears when no data came back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromClientControl : UserControl
    {
        /// <summary>
        /// Takes the function name of the selected measurement. Four values are handled: AUTOISO,
        /// BURNAUTOISO, DDAUTOISO and SVAUTOISO. Each follows the same steps with its own
        /// column-name family and its own layout setting key. The method returns nothing; its only
        /// visible result is a chart window or an information box, both owned by the form that
        /// hosts this control. Any other function string, or a layout label not listed in an inner
        /// switch, ends the call with neither a chart nor a message.
        /// </summary>
        private void PlotMIC10k1Auto(string function)
        {
            // GetCurrentElement is called before dataGridViewTests.CurrentRow is read; keep that
            // order if either step is moved.
            GetCurrentElement();
            // The cell values are unboxed straight to Int64, so each of these three cells must
            // hold a boxed long. A DBNull or a boxed Int32 in the cell throws InvalidCastException
            // here, before anything is queried. A grid without a current row fails on CurrentRow,
            // and a grid without a column of that name makes the cell indexer throw.
            Int64 METk_1_ID = (Int64)dataGridViewTests.CurrentRow.Cells["METk_1_ID"].Value;
            Int64 MIE_Lp = (Int64)dataGridViewTests.CurrentRow.Cells["MIE_Lp"].Value;
            // METk_1_ID feeds both the layout lookup and the data fetch. MIE_Lp and TRE_ID are
            // passed only to getOscylogramDataMIC10k1.
            Int64 TRE_ID = (Int64)dataGridViewTests.CurrentRow.Cells["TRE_ID"].Value;

            // One list serves the whole call. Only one inner case runs, so the list starts empty
            // and receives exactly that case's columns, ending with the time column. Its order
            // decides the index of every array in dataY.
            List<string> columnNames = new List<string>();
            // Stays null until a case fetches data. A null result from the data layer leads to the
            // message box instead of the chart.
            List<double[]> dataY = null;

            // S0 to S29 come in pairs. Each even-numbered series has name Ω and a resistance
            // label, and the odd one after it has name A and the current label for the same
            // conductor pair. So S0/S1 belong to N-PE, S2/S3 to L1-N, S4/S5 to L1-PE, and so on.
            // All thirty-one series are built on every call, although each case plots only six to
            // twenty of them.
            LOGGER.frmChart.chartSeries S0 = new LOGGER.frmChart.chartSeries();
            // name holds only the unit symbol, Ω or A. text holds the label with the conductor
            // pair and unit, and it is the field RangePlotMIC reads and replaces. name is never
            // passed to RangePlotMIC, so the unit symbol stays fixed.
            S0.name = "Ω";          S0.text = "RNPE[Ω]";
            LOGGER.frmChart.chartSeries S1 = new LOGGER.frmChart.chartSeries();
            S1.name = "A";          S1.text = "I NPE[A]";
            LOGGER.frmChart.chartSeries S2 = new LOGGER.frmChart.chartSeries();
            S2.name = "Ω";          S2.text = "RL1N[Ω]";
            LOGGER.frmChart.chartSeries S3 = new LOGGER.frmChart.chartSeries();
            S3.name = "A";          S3.text = "I L1N[A]";
            LOGGER.frmChart.chartSeries S4 = new LOGGER.frmChart.chartSeries();
            S4.name = "Ω";          S4.text = "RL1PE[Ω]";
            LOGGER.frmChart.chartSeries S5 = new LOGGER.frmChart.chartSeries();
            S5.name = "A";          S5.text = "I L1PE[A]";
            LOGGER.frmChart.chartSeries S6 = new LOGGER.frmChart.chartSeries();
            S6.name = "Ω";          S6.text = "RL1L2[Ω]";
            LOGGER.frmChart.chartSeries S7 = new LOGGER.frmChart.chartSeries();
            S7.name = "A";          S7.text = "I L1L2[A]";
            LOGGER.frmChart.chartSeries S8 = new LOGGER.frmChart.chartSeries();
            S8.name = "Ω";          S8.text = "RL2N[Ω]";
            LOGGER.frmChart.chartSeries S9 = new LOGGER.frmChart.chartSeries();
            S9.name = "A";          S9.text = "I L2N[A]";
            // S10/S11 (L2-PE) and S18/S19 (L3-PE) appear only in the 5-wire layout. S0/S1 and
            // S4/S5 appear in the 5-wire and 3-wire layouts. The 4-wire layout leaves out every
            // pair that involves PE.
            LOGGER.frmChart.chartSeries S10 = new LOGGER.frmChart.chartSeries();
            S10.name = "Ω";         S10.text = "RL2PE[Ω]";
            LOGGER.frmChart.chartSeries S11 = new LOGGER.frmChart.chartSeries();
            S11.name = "A";         S11.text = "I L2PE[A]";
            LOGGER.frmChart.chartSeries S12 = new LOGGER.frmChart.chartSeries();
            S12.name = "Ω";         S12.text = "RL1L3[Ω]";
            LOGGER.frmChart.chartSeries S13 = new LOGGER.frmChart.chartSeries();
            S13.name = "A";         S13.text = "I L1L3[A]";
            LOGGER.frmChart.chartSeries S14 = new LOGGER.frmChart.chartSeries();
            S14.name = "Ω";         S14.text = "RL2L3[Ω]";
            LOGGER.frmChart.chartSeries S15 = new LOGGER.frmChart.chartSeries();
            S15.name = "A";         S15.text = "I L2L3[A]";
            LOGGER.frmChart.chartSeries S16 = new LOGGER.frmChart.chartSeries();
            S16.name = "Ω";         S16.text = "RL3N[Ω]";
            LOGGER.frmChart.chartSeries S17 = new LOGGER.frmChart.chartSeries();
            S17.name = "A";         S17.text = "I L3N[A]";
            LOGGER.frmChart.chartSeries S18 = new LOGGER.frmChart.chartSeries();
            S18.name = "Ω";         S18.text = "RL3PE[Ω]";
            LOGGER.frmChart.chartSeries S19 = new LOGGER.frmChart.chartSeries();
            S19.name = "A";         S19.text = "I L3PE[A]";
            // S20 to S29 serve only the cable layouts, where L1, L2, L3, N and PE are each
            // measured against G, resistance first and then current. The 3-cable layout stops at
            // S25, the 4-cable layout at S27, and the 5-cable layout uses all ten.
            LOGGER.frmChart.chartSeries S20 = new LOGGER.frmChart.chartSeries();
            S20.name = "Ω";         S20.text = "RL1G[Ω]";
            LOGGER.frmChart.chartSeries S21 = new LOGGER.frmChart.chartSeries();
            S21.name = "A";         S21.text = "I L1G[A]";
            LOGGER.frmChart.chartSeries S22 = new LOGGER.frmChart.chartSeries();
            S22.name = "Ω";         S22.text = "RL2G[Ω]";
            LOGGER.frmChart.chartSeries S23 = new LOGGER.frmChart.chartSeries();
            S23.name = "A";         S23.text = "I L2G[A]";
            LOGGER.frmChart.chartSeries S24 = new LOGGER.frmChart.chartSeries();
            S24.name = "Ω";         S24.text = "RL3G[Ω]";
            LOGGER.frmChart.chartSeries S25 = new LOGGER.frmChart.chartSeries();
            S25.name = "A";         S25.text = "I L3G[A]";
            LOGGER.frmChart.chartSeries S26 = new LOGGER.frmChart.chartSeries();
            S26.name = "Ω";         S26.text = "RNG[Ω]";
            LOGGER.frmChart.chartSeries S27 = new LOGGER.frmChart.chartSeries();
            S27.name = "A";         S27.text = "I NG[A]";
            LOGGER.frmChart.chartSeries S28 = new LOGGER.frmChart.chartSeries();
            S28.name = "Ω";         S28.text = "RPEG[Ω]";
            LOGGER.frmChart.chartSeries S29 = new LOGGER.frmChart.chartSeries();
            S29.name = "A";         S29.text = "I PEG[A]";
            // S30 is never added to plotSeries. It is passed to ShowSerierChar as a separate
            // argument and always receives the last fetched array, the one requested through a
            // *_TMEAS column. That array skips RangePlotMIC, so the label t[s] is never rewritten.
            LOGGER.frmChart.chartSeries S30 = new LOGGER.frmChart.chartSeries();
            S30.name = "time";      S30.text = "t[s]";

            // Holds the layout label returned by GetAutoIsoCabelWireLenght. The inner switches
            // compare it with exact strings, including the ® sign. A label that differs in case,
            // spacing or symbol, or a null label, matches no case.
            string SietVyp;
           
            // The outer switch has no default branch. A function other than the four listed leaves
            // the method with nothing shown and no error.
            switch (function)
            {
                // AUTOISO uses the MIE_OSCYLO_ column constants and the MIE_AUTOISO_ time columns.
                // The other three functions copy its structure with their own constant families.
                case "AUTOISO":
                    // The third argument names the setting that holds the layout for this
                    // function; AUTOISO reads it from MIE_RISO_CABLE.
                    SietVyp = _owner.plikDanych.GetAutoIsoCabelWireLenght(function, METk_1_ID, "MIE_RISO_CABLE");
                    // Six labels are recognised, three wire and three cable variants. Each fixes
                    // how many columns are fetched and which series receive them. With no default
                    // case, any other label falls through to the outer break and the method ends
                    // silently.
                    switch (SietVyp)
                    {
                        // 5-wire fetches ten resistance/current pairs plus one time column: 21
                        // arrays, indexes 0 to 20. Pair k lands at indexes 2k and 2k+1 and goes to
                        // S(2k) and S(2k+1). For example, L2-PE is the sixth pair added (k = 5),
                        // so it is read from dataY[10] and dataY[11] into S10 and S11.
                        case "5-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_NPEISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_NPE);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1PEISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1PE);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1L2ISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1L2);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L2NISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L2N);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L2PEISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L2PE);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1L3ISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1L3);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L2L3ISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L2L3);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L3NISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L3N);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L3PEISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L3PE);
                            // The time column is added last so its array sits at index 20, right
                            // after the twenty measurement arrays. Adding a column before it would
                            // shift the time axis and every later index.
                            columnNames.Add(CtrlSystemStalych.MIE_AUTOISO_RL1N_TMEAS);
                            // The arrays are read back by position, so the indexing below relies
                            // on this call returning them in columnNames order. function,
                            // METk_1_ID, MIE_Lp and TRE_ID together select the stored oscillogram.
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            // Only null is checked here. A returned list with fewer than 21
                            // entries would throw ArgumentOutOfRangeException in the indexing
                            // below instead of reaching the message box.
                            if (dataY != null)
                            {
                                // Each RangePlotMIC call gets a raw array and the current label.
                                // It returns the array to plot and writes the label back through
                                // out into the same text field. The argument is evaluated before
                                // the out write, so passing S0.text in both positions reads the
                                // original label first.
                                S0.dataY = RangePlotMIC(dataY[0], S0.text, out S0.text); S1.dataY = RangePlotMIC(dataY[1], S1.text, out S1.text); S2.dataY = RangePlotMIC(dataY[2], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[3], S3.text, out S3.text); S4.dataY = RangePlotMIC(dataY[4], S4.text, out S4.text); S5.dataY = RangePlotMIC(dataY[5], S5.text, out S5.text); S6.dataY = RangePlotMIC(dataY[6], S6.text, out S6.text);
                                S7.dataY = RangePlotMIC(dataY[7], S7.text, out S7.text); S8.dataY = RangePlotMIC(dataY[8], S8.text, out S8.text); S9.dataY = RangePlotMIC(dataY[9], S9.text, out S9.text); S10.dataY = RangePlotMIC(dataY[10], S10.text, out S10.text); S11.dataY = RangePlotMIC(dataY[11], S11.text, out S11.text); S12.dataY = RangePlotMIC(dataY[12], S12.text, out S12.text);
                                S13.dataY = RangePlotMIC(dataY[13], S13.text, out S13.text); S14.dataY = RangePlotMIC(dataY[14], S14.text, out S14.text); S15.dataY = RangePlotMIC(dataY[15], S15.text, out S15.text); S16.dataY = RangePlotMIC(dataY[16], S16.text, out S16.text); S17.dataY = RangePlotMIC(dataY[17], S17.text, out S17.text); S18.dataY = RangePlotMIC(dataY[18], S18.text, out S18.text);
                                // S30 takes dataY[20] unchanged. It is not rescaled or relabelled
                                // like the measurement arrays.
                                S19.dataY = RangePlotMIC(dataY[19], S19.text, out S19.text); S30.dataY = dataY[20];

                                // The order of plotSeries is the order ShowSerierChar receives the
                                // series: resistance before current within each pair, and pairs in
                                // the order their columns were requested.
                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S0); plotSeries.Add(S1); plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S4);
                                plotSeries.Add(S5); plotSeries.Add(S6); plotSeries.Add(S7); plotSeries.Add(S8); plotSeries.Add(S9);
                                plotSeries.Add(S10); plotSeries.Add(S11); plotSeries.Add(S12); plotSeries.Add(S13); plotSeries.Add(S14);
                                plotSeries.Add(S15); plotSeries.Add(S16); plotSeries.Add(S17); plotSeries.Add(S18); plotSeries.Add(S19);

                                // FindForm() supplies the owning form and returns null if this
                                // control is not placed on a form. The function string is passed
                                // through, so the chart gets the same name that chose the columns.
                                // Twenty series plus S30 are handed over here.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Every inner case ends with break, and each outer case needs its own
                            // break after its inner switch, because C# does not allow falling
                            // through to the next case.
                            break;
                        // 4-wire requests no PE pairs: six pairs plus time give 13 arrays, indexes
                        // 0 to 12. Array indexes no longer match series numbers here. For example,
                        // dataY[2] and dataY[3], the L1-L2 pair, go to S6 and S7.
                        case "4-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1L2ISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1L2);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L2NISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L2N);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1L3ISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1L3);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L2L3ISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L2L3);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L3NISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L3N);
                            // The time column here is the RL2L3 one, where the 5-wire and 3-wire
                            // layouts use RL1N and RNPE. It still has to be added last so it lands
                            // at index 12.
                            columnNames.Add(CtrlSystemStalych.MIE_AUTOISO_RL2L3_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                // The mapping is dataY[0..1] to S2/S3, [2..3] to S6/S7, [4..5] to
                                // S8/S9, [6..7] to S12/S13, [8..9] to S14/S15 and [10..11] to
                                // S16/S17. Changing the column order above means changing this
                                // table the same way.
                                S2.dataY = RangePlotMIC(dataY[0], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[1], S3.text, out S3.text); S6.dataY = RangePlotMIC(dataY[2], S6.text, out S6.text); S7.dataY = RangePlotMIC(dataY[3], S7.text, out S7.text); S8.dataY = RangePlotMIC(dataY[4], S8.text, out S8.text); S9.dataY = RangePlotMIC(dataY[5], S9.text, out S9.text);
                                S12.dataY = RangePlotMIC(dataY[6], S12.text, out S12.text); S13.dataY = RangePlotMIC(dataY[7], S13.text, out S13.text); S14.dataY = RangePlotMIC(dataY[8], S14.text, out S14.text); S15.dataY = RangePlotMIC(dataY[9], S15.text, out S15.text); S16.dataY = RangePlotMIC(dataY[10], S16.text, out S16.text); S17.dataY = RangePlotMIC(dataY[11], S17.text, out S17.text);
                                // dataY[12] is the time array: 13 columns were requested, so 12 is
                                // the last index.
                                S30.dataY = dataY[12];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                // Twelve series are plotted, in the order their arrays were
                                // fetched. The PE series S0, S1, S4, S5, S10, S11, S18 and S19
                                // stay empty and are left out.
                                plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S6); plotSeries.Add(S7); plotSeries.Add(S8);
                                plotSeries.Add(S9); plotSeries.Add(S12); plotSeries.Add(S13); plotSeries.Add(S14); plotSeries.Add(S15); plotSeries.Add(S16); plotSeries.Add(S17);

                                // The chart gets twelve measurement series and S30 as the time
                                // axis.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 3-wire requests only N-PE, L1-N and L1-PE with their currents, plus the
                        // RNPE time column: 7 arrays, indexes 0 to 6. Series and array indexes
                        // match one for one, with dataY[k] going to Sk for k from 0 to 5.
                        case "3-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_NPEISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_NPE);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1PEISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1PE);
                            columnNames.Add(CtrlSystemStalych.MIE_AUTOISO_RNPE_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                // RangePlotMIC runs six times, once per plotted array. Series S6
                                // to S29 keep their initial labels and no data, and they are not
                                // passed to the chart.
                                S0.dataY = RangePlotMIC(dataY[0], S0.text, out S0.text); S1.dataY = RangePlotMIC(dataY[1], S1.text, out S1.text); S2.dataY = RangePlotMIC(dataY[2], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[3], S3.text, out S3.text); S4.dataY = RangePlotMIC(dataY[4], S4.text, out S4.text); S5.dataY = RangePlotMIC(dataY[5], S5.text, out S5.text);
                                // dataY[6] is the time array, the seventh and last requested
                                // column.
                                S30.dataY = dataY[6];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S0); plotSeries.Add(S1); plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S4); plotSeries.Add(S5);

                                // Six series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // Cable layouts measure each conductor against G instead of between
                        // conductors. 5-cable requests L1, L2, L3, N and PE against G plus the
                        // RL1G time column: 11 arrays, indexes 0 to 10. The first ten go in order
                        // to S20 through S29.
                        case "5-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_NGISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_NG);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_PEGISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_PEG);
                            // All three cable layouts use the RL1G time column; only the number of
                            // measured conductors changes.
                            columnNames.Add(CtrlSystemStalych.MIE_AUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                // Here the list is created before the series are filled, unlike
                                // the wire cases. The series are added only after their arrays and
                                // labels are set, so this order does not change what the chart
                                // receives.
                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                // dataY[k] goes to S(20+k). For example, dataY[7], the N-G
                                // current, lands in S27, with its I NG[A] label passed through
                                // RangePlotMIC.
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                S26.dataY = RangePlotMIC(dataY[6], S26.text, out S26.text); S27.dataY = RangePlotMIC(dataY[7], S27.text, out S27.text); S28.dataY = RangePlotMIC(dataY[8], S28.text, out S28.text); S29.dataY = RangePlotMIC(dataY[9], S29.text, out S29.text);
                                // dataY[10] is the time array, after the five conductor pairs.
                                S30.dataY = dataY[10];
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25); plotSeries.Add(S26); plotSeries.Add(S27); plotSeries.Add(S28); plotSeries.Add(S29);
                                // Ten cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 4-cable drops the PE-G pair: four pairs plus time give 9 arrays, indexes
                        // 0 to 8. S28 and S29 stay unfilled and are not plotted.
                        case "4-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_NGISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_NG);
                            columnNames.Add(CtrlSystemStalych.MIE_AUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                // The time array is dataY[8], two places earlier than in the
                                // 5-cable case because one pair fewer was requested.
                                S26.dataY = RangePlotMIC(dataY[6], S26.text, out S26.text); S27.dataY = RangePlotMIC(dataY[7], S27.text, out S27.text); S30.dataY = dataY[8];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25); plotSeries.Add(S26); plotSeries.Add(S27);

                                // Eight cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 3-cable keeps only L1, L2 and L3 against G: three pairs plus time give 7
                        // arrays, indexes 0 to 6. They go to S20 to S25, with the last one in S30.
                        case "3-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_OSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_AUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                // dataY[6] is the time array, the same index as in the 3-wire
                                // case, since both request three pairs.
                                S30.dataY = dataY[6];
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25);

                                // Six cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                    // Leaves the AUTOISO branch after its inner switch, whether or not a layout
                    // matched.
                    break;
                // BURNAUTOISO repeats the AUTOISO layouts with the MIE_BURNOSCYLO_ column
                // constants and the MIE_BURNAUTOISO_ time columns. The column counts, index tables
                // and series mapping are the same as in the AUTOISO branch.
                case "BURNAUTOISO":
                    // The layout is looked up under MIE_BURNRISO_CABLE rather than MIE_RISO_CABLE.
                    // The function string passed is BURNAUTOISO.
                    SietVyp = _owner.plikDanych.GetAutoIsoCabelWireLenght(function, METk_1_ID, "MIE_BURNRISO_CABLE");
                    switch (SietVyp)
                    {
                        // This case fetches 21 arrays, as in the AUTOISO 5-wire case: ten pairs at
                        // indexes 0 to 19 and the RL1N time column at index 20.
                        case "5-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_NPEISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_NPE);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1PEISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1PE);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1L2ISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1L2);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L2NISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L2N);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L2PEISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L2PE);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1L3ISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1L3);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L2L3ISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L2L3);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L3NISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L3N);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L3PEISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L3PE);
                            // MIE_BURNAUTOISO_RL1N_TMEAS is the 21st name added, so its array is
                            // dataY[20] and becomes the time axis.
                            columnNames.Add(CtrlSystemStalych.MIE_BURNAUTOISO_RL1N_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                // dataY[k] goes to Sk for k from 0 to 19. For example, dataY[19],
                                // the last pair's current, fills S19, labelled I L3PE[A] before
                                // RangePlotMIC.
                                S0.dataY = RangePlotMIC(dataY[0], S0.text, out S0.text); S1.dataY = RangePlotMIC(dataY[1], S1.text, out S1.text); S2.dataY = RangePlotMIC(dataY[2], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[3], S3.text, out S3.text); S4.dataY = RangePlotMIC(dataY[4], S4.text, out S4.text); S5.dataY = RangePlotMIC(dataY[5], S5.text, out S5.text); S6.dataY = RangePlotMIC(dataY[6], S6.text, out S6.text);
                                S7.dataY = RangePlotMIC(dataY[7], S7.text, out S7.text); S8.dataY = RangePlotMIC(dataY[8], S8.text, out S8.text); S9.dataY = RangePlotMIC(dataY[9], S9.text, out S9.text); S10.dataY = RangePlotMIC(dataY[10], S10.text, out S10.text); S11.dataY = RangePlotMIC(dataY[11], S11.text, out S11.text); S12.dataY = RangePlotMIC(dataY[12], S12.text, out S12.text);
                                S13.dataY = RangePlotMIC(dataY[13], S13.text, out S13.text); S14.dataY = RangePlotMIC(dataY[14], S14.text, out S14.text); S15.dataY = RangePlotMIC(dataY[15], S15.text, out S15.text); S16.dataY = RangePlotMIC(dataY[16], S16.text, out S16.text); S17.dataY = RangePlotMIC(dataY[17], S17.text, out S17.text); S18.dataY = RangePlotMIC(dataY[18], S18.text, out S18.text);
                                S19.dataY = RangePlotMIC(dataY[19], S19.text, out S19.text); S30.dataY = dataY[20];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S0); plotSeries.Add(S1); plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S4);
                                plotSeries.Add(S5); plotSeries.Add(S6); plotSeries.Add(S7); plotSeries.Add(S8); plotSeries.Add(S9);
                                plotSeries.Add(S10); plotSeries.Add(S11); plotSeries.Add(S12); plotSeries.Add(S13); plotSeries.Add(S14);
                                plotSeries.Add(S15); plotSeries.Add(S16); plotSeries.Add(S17); plotSeries.Add(S18); plotSeries.Add(S19);

                                // Twenty series and S30 go to the chart, tagged with BURNAUTOISO.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 4-wire fetches 13 arrays. They map to S2/S3, S6 to S9 and S12 to S17,
                        // with time at dataY[12] from the RL2L3 column.
                        case "4-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1L2ISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1L2);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L2NISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L2N);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1L3ISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1L3);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L2L3ISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L2L3);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L3NISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L3N);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNAUTOISO_RL2L3_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                // The same positional table as the AUTOISO 4-wire case: even
                                // indexes are resistances, odd ones currents.
                                S2.dataY = RangePlotMIC(dataY[0], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[1], S3.text, out S3.text); S6.dataY = RangePlotMIC(dataY[2], S6.text, out S6.text); S7.dataY = RangePlotMIC(dataY[3], S7.text, out S7.text); S8.dataY = RangePlotMIC(dataY[4], S8.text, out S8.text); S9.dataY = RangePlotMIC(dataY[5], S9.text, out S9.text);
                                S12.dataY = RangePlotMIC(dataY[6], S12.text, out S12.text); S13.dataY = RangePlotMIC(dataY[7], S13.text, out S13.text); S14.dataY = RangePlotMIC(dataY[8], S14.text, out S14.text); S15.dataY = RangePlotMIC(dataY[9], S15.text, out S15.text); S16.dataY = RangePlotMIC(dataY[10], S16.text, out S16.text); S17.dataY = RangePlotMIC(dataY[11], S17.text, out S17.text);
                                S30.dataY = dataY[12];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S6); plotSeries.Add(S7); plotSeries.Add(S8);
                                plotSeries.Add(S9); plotSeries.Add(S12); plotSeries.Add(S13); plotSeries.Add(S14); plotSeries.Add(S15); plotSeries.Add(S16); plotSeries.Add(S17);

                                // Twelve series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 3-wire fetches 7 arrays: dataY[0] to dataY[5] go into S0 to S5, and time
                        // is dataY[6] from the RNPE column.
                        case "3-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_NPEISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_NPE);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1PEISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1PE);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNAUTOISO_RNPE_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                S0.dataY = RangePlotMIC(dataY[0], S0.text, out S0.text); S1.dataY = RangePlotMIC(dataY[1], S1.text, out S1.text); S2.dataY = RangePlotMIC(dataY[2], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[3], S3.text, out S3.text); S4.dataY = RangePlotMIC(dataY[4], S4.text, out S4.text); S5.dataY = RangePlotMIC(dataY[5], S5.text, out S5.text);
                                S30.dataY = dataY[6];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S0); plotSeries.Add(S1); plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S4); plotSeries.Add(S5);

                                // Six series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 5-cable fetches 11 arrays: dataY[0] to dataY[9] go into S20 to S29, and
                        // time is dataY[10].
                        case "5-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_NGISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_NG);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_PEGISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_PEG);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNAUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                S26.dataY = RangePlotMIC(dataY[6], S26.text, out S26.text); S27.dataY = RangePlotMIC(dataY[7], S27.text, out S27.text); S28.dataY = RangePlotMIC(dataY[8], S28.text, out S28.text); S29.dataY = RangePlotMIC(dataY[9], S29.text, out S29.text);
                                S30.dataY = dataY[10];
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25); plotSeries.Add(S26); plotSeries.Add(S27); plotSeries.Add(S28); plotSeries.Add(S29);
                                // Ten cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 4-cable fetches 9 arrays: S20 to S27 are filled, and time is dataY[8].
                        case "4-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_NGISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_NG);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNAUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                S26.dataY = RangePlotMIC(dataY[6], S26.text, out S26.text); S27.dataY = RangePlotMIC(dataY[7], S27.text, out S27.text); S30.dataY = dataY[8];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25); plotSeries.Add(S26); plotSeries.Add(S27);

                                // Eight cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 3-cable fetches 7 arrays: S20 to S25 are filled, and time is dataY[6].
                        case "3-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_BURNOSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_BURNAUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                S30.dataY = dataY[6];
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25);

                                // Six cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                    // Ends the BURNAUTOISO branch. An unmatched layout label reaches this point
                    // without any output.
                    break;
                // DDAUTOISO follows the same pattern with the MIE_DDOSCYLO_ column constants, the
                // MIE_DDAUTOISO_ time columns and the MIE_DDRISO_CABLE layout key.
                case "DDAUTOISO":
                    // The layout label for DDAUTOISO is looked up under MIE_DDRISO_CABLE and
                    // checked against the same six strings as the other branches.
                    SietVyp = _owner.plikDanych.GetAutoIsoCabelWireLenght(function, METk_1_ID, "MIE_DDRISO_CABLE");
                    switch (SietVyp)
                    {
                        // This case uses the same 21-column layout. After ten pairs, the last
                        // requested constant MIE_DDAUTOISO_RL1N_TMEAS ends up at dataY[20].
                        case "5-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_NPEISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_NPE);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1PEISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1PE);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1L2ISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1L2);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L2NISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L2N);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L2PEISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L2PE);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1L3ISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1L3);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L2L3ISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L2L3);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L3NISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L3N);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L3PEISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L3PE);
                            columnNames.Add(CtrlSystemStalych.MIE_DDAUTOISO_RL1N_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                // Twenty RangePlotMIC calls cover indexes 0 to 19. Index 20 is not
                                // passed through it, because that array is the time axis.
                                S0.dataY = RangePlotMIC(dataY[0], S0.text, out S0.text); S1.dataY = RangePlotMIC(dataY[1], S1.text, out S1.text); S2.dataY = RangePlotMIC(dataY[2], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[3], S3.text, out S3.text); S4.dataY = RangePlotMIC(dataY[4], S4.text, out S4.text); S5.dataY = RangePlotMIC(dataY[5], S5.text, out S5.text); S6.dataY = RangePlotMIC(dataY[6], S6.text, out S6.text);
                                S7.dataY = RangePlotMIC(dataY[7], S7.text, out S7.text); S8.dataY = RangePlotMIC(dataY[8], S8.text, out S8.text); S9.dataY = RangePlotMIC(dataY[9], S9.text, out S9.text); S10.dataY = RangePlotMIC(dataY[10], S10.text, out S10.text); S11.dataY = RangePlotMIC(dataY[11], S11.text, out S11.text); S12.dataY = RangePlotMIC(dataY[12], S12.text, out S12.text);
                                S13.dataY = RangePlotMIC(dataY[13], S13.text, out S13.text); S14.dataY = RangePlotMIC(dataY[14], S14.text, out S14.text); S15.dataY = RangePlotMIC(dataY[15], S15.text, out S15.text); S16.dataY = RangePlotMIC(dataY[16], S16.text, out S16.text); S17.dataY = RangePlotMIC(dataY[17], S17.text, out S17.text); S18.dataY = RangePlotMIC(dataY[18], S18.text, out S18.text);
                                S19.dataY = RangePlotMIC(dataY[19], S19.text, out S19.text); S30.dataY = dataY[20];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S0); plotSeries.Add(S1); plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S4);
                                plotSeries.Add(S5); plotSeries.Add(S6); plotSeries.Add(S7); plotSeries.Add(S8); plotSeries.Add(S9);
                                plotSeries.Add(S10); plotSeries.Add(S11); plotSeries.Add(S12); plotSeries.Add(S13); plotSeries.Add(S14);
                                plotSeries.Add(S15); plotSeries.Add(S16); plotSeries.Add(S17); plotSeries.Add(S18); plotSeries.Add(S19);

                                // Twenty series and S30 go to the chart with DDAUTOISO as the
                                // function.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 4-wire leaves out the PE pairs here too. The time column
                        // MIE_DDAUTOISO_RL2L3_TMEAS is the thirteenth entry and is read as
                        // dataY[12].
                        case "4-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1L2ISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1L2);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L2NISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L2N);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1L3ISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1L3);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L2L3ISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L2L3);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L3NISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L3N);
                            columnNames.Add(CtrlSystemStalych.MIE_DDAUTOISO_RL2L3_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                // dataY[4] and dataY[5], the L2-N pair, go to S8 and S9. The
                                // pattern skips the PE series numbers, not the array indexes.
                                S2.dataY = RangePlotMIC(dataY[0], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[1], S3.text, out S3.text); S6.dataY = RangePlotMIC(dataY[2], S6.text, out S6.text); S7.dataY = RangePlotMIC(dataY[3], S7.text, out S7.text); S8.dataY = RangePlotMIC(dataY[4], S8.text, out S8.text); S9.dataY = RangePlotMIC(dataY[5], S9.text, out S9.text);
                                S12.dataY = RangePlotMIC(dataY[6], S12.text, out S12.text); S13.dataY = RangePlotMIC(dataY[7], S13.text, out S13.text); S14.dataY = RangePlotMIC(dataY[8], S14.text, out S14.text); S15.dataY = RangePlotMIC(dataY[9], S15.text, out S15.text); S16.dataY = RangePlotMIC(dataY[10], S16.text, out S16.text); S17.dataY = RangePlotMIC(dataY[11], S17.text, out S17.text);
                                S30.dataY = dataY[12];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S6); plotSeries.Add(S7); plotSeries.Add(S8);
                                plotSeries.Add(S9); plotSeries.Add(S12); plotSeries.Add(S13); plotSeries.Add(S14); plotSeries.Add(S15); plotSeries.Add(S16); plotSeries.Add(S17);

                                // Twelve series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 3-wire fetches seven entries: dataY[0] to dataY[5] go to S0 to S5, and
                        // time is dataY[6].
                        case "3-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_NPEISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_NPE);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1PEISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1PE);
                            columnNames.Add(CtrlSystemStalych.MIE_DDAUTOISO_RNPE_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                S0.dataY = RangePlotMIC(dataY[0], S0.text, out S0.text); S1.dataY = RangePlotMIC(dataY[1], S1.text, out S1.text); S2.dataY = RangePlotMIC(dataY[2], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[3], S3.text, out S3.text); S4.dataY = RangePlotMIC(dataY[4], S4.text, out S4.text); S5.dataY = RangePlotMIC(dataY[5], S5.text, out S5.text);
                                S30.dataY = dataY[6];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S0); plotSeries.Add(S1); plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S4); plotSeries.Add(S5);

                                // Six series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 5-cable fetches eleven entries: ten conductor-to-G arrays fill S20 to
                        // S29, and time is dataY[10].
                        case "5-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_NGISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_NG);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_PEGISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_PEG);
                            columnNames.Add(CtrlSystemStalych.MIE_DDAUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                S26.dataY = RangePlotMIC(dataY[6], S26.text, out S26.text); S27.dataY = RangePlotMIC(dataY[7], S27.text, out S27.text); S28.dataY = RangePlotMIC(dataY[8], S28.text, out S28.text); S29.dataY = RangePlotMIC(dataY[9], S29.text, out S29.text);
                                S30.dataY = dataY[10];
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25); plotSeries.Add(S26); plotSeries.Add(S27); plotSeries.Add(S28); plotSeries.Add(S29);
                                // Ten cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 4-cable fetches nine entries: S20 to S27 are filled, and time is
                        // dataY[8], with no PE-G pair.
                        case "4-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_NGISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_NG);
                            columnNames.Add(CtrlSystemStalych.MIE_DDAUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                S26.dataY = RangePlotMIC(dataY[6], S26.text, out S26.text); S27.dataY = RangePlotMIC(dataY[7], S27.text, out S27.text); S30.dataY = dataY[8];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25); plotSeries.Add(S26); plotSeries.Add(S27);

                                // Eight cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 3-cable fetches seven entries: S20 to S25 are filled, and time is
                        // dataY[6].
                        case "3-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_DDOSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_DDAUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                S30.dataY = dataY[6];
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25);

                                // Six cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                    // Ends the DDAUTOISO branch. An unmatched layout label leaves no output.
                    break;
                // SVAUTOISO differs from the other three functions: the function variable is
                // replaced before any lookup. The replaced value, not SVAUTOISO, is what the data
                // layer and the chart receive.
                case "SVAUTOISO":
                    // From here on, function is SV5AUTOISO. That value is used for the layout
                    // lookup under MIE_SV5RISO_CABLE and for every later call in this branch,
                    // unless a case assigns it again.
                    function = "SV5AUTOISO";
                    // The layout lookup gets SV5AUTOISO as its function argument, not the
                    // SVAUTOISO value the method was called with.
                    SietVyp = _owner.plikDanych.GetAutoIsoCabelWireLenght(function, METk_1_ID, "MIE_SV5RISO_CABLE");
                    switch (SietVyp)
                    {
                        // 5-wire fetches the 21 MIE_SVOSCYLO_ arrays. The time column is
                        // MIE_SV5AUTOISO_RL1N_TMEAS at dataY[20].
                        case "5-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_NPEISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_NPE);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1PEISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1PE);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1L2ISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1L2);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L2NISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L2N);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L2PEISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L2PE);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1L3ISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1L3);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L2L3ISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L2L3);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L3NISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L3N);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L3PEISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L3PE);
                            columnNames.Add(CtrlSystemStalych.MIE_SV5AUTOISO_RL1N_TMEAS);
                            // Only this 5-wire case assigns function again, to SV1AUTOISO, after
                            // its columns are listed and before the fetch. So this fetch and the
                            // chart call below get SV1AUTOISO, while the other five SV layouts
                            // pass SV5AUTOISO.
                            function = "SV1AUTOISO";
                            // The columns are unchanged; only the function argument passed to the
                            // data layer differs from the other SV layouts.
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                // Same positional mapping as the other 5-wire cases: dataY[k] goes
                                // to Sk for k from 0 to 19.
                                S0.dataY = RangePlotMIC(dataY[0], S0.text, out S0.text); S1.dataY = RangePlotMIC(dataY[1], S1.text, out S1.text); S2.dataY = RangePlotMIC(dataY[2], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[3], S3.text, out S3.text); S4.dataY = RangePlotMIC(dataY[4], S4.text, out S4.text); S5.dataY = RangePlotMIC(dataY[5], S5.text, out S5.text); S6.dataY = RangePlotMIC(dataY[6], S6.text, out S6.text);
                                S7.dataY = RangePlotMIC(dataY[7], S7.text, out S7.text); S8.dataY = RangePlotMIC(dataY[8], S8.text, out S8.text); S9.dataY = RangePlotMIC(dataY[9], S9.text, out S9.text); S10.dataY = RangePlotMIC(dataY[10], S10.text, out S10.text); S11.dataY = RangePlotMIC(dataY[11], S11.text, out S11.text); S12.dataY = RangePlotMIC(dataY[12], S12.text, out S12.text);
                                S13.dataY = RangePlotMIC(dataY[13], S13.text, out S13.text); S14.dataY = RangePlotMIC(dataY[14], S14.text, out S14.text); S15.dataY = RangePlotMIC(dataY[15], S15.text, out S15.text); S16.dataY = RangePlotMIC(dataY[16], S16.text, out S16.text); S17.dataY = RangePlotMIC(dataY[17], S17.text, out S17.text); S18.dataY = RangePlotMIC(dataY[18], S18.text, out S18.text);
                                S19.dataY = RangePlotMIC(dataY[19], S19.text, out S19.text); S30.dataY = dataY[20];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S0); plotSeries.Add(S1); plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S4);
                                plotSeries.Add(S5); plotSeries.Add(S6); plotSeries.Add(S7); plotSeries.Add(S8); plotSeries.Add(S9);
                                plotSeries.Add(S10); plotSeries.Add(S11); plotSeries.Add(S12); plotSeries.Add(S13); plotSeries.Add(S14);
                                plotSeries.Add(S15); plotSeries.Add(S16); plotSeries.Add(S17); plotSeries.Add(S18); plotSeries.Add(S19);

                                // ShowSerierChar gets SV1AUTOISO as the function here, along with
                                // twenty series and S30.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 4-wire runs with function still SV5AUTOISO. It fetches 13 arrays, with
                        // time at dataY[12].
                        case "4-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1L2ISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1L2);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L2NISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L2N);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1L3ISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1L3);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L2L3ISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L2L3);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L3NISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L3N);
                            // MIE_SV5AUTOISO_RL2L3_TMEAS is added last, so it is read as
                            // dataY[12].
                            columnNames.Add(CtrlSystemStalych.MIE_SV5AUTOISO_RL2L3_TMEAS);
                            // The fetch gets SV5AUTOISO, as assigned at the start of this branch.
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                S2.dataY = RangePlotMIC(dataY[0], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[1], S3.text, out S3.text); S6.dataY = RangePlotMIC(dataY[2], S6.text, out S6.text); S7.dataY = RangePlotMIC(dataY[3], S7.text, out S7.text); S8.dataY = RangePlotMIC(dataY[4], S8.text, out S8.text); S9.dataY = RangePlotMIC(dataY[5], S9.text, out S9.text);
                                S12.dataY = RangePlotMIC(dataY[6], S12.text, out S12.text); S13.dataY = RangePlotMIC(dataY[7], S13.text, out S13.text); S14.dataY = RangePlotMIC(dataY[8], S14.text, out S14.text); S15.dataY = RangePlotMIC(dataY[9], S15.text, out S15.text); S16.dataY = RangePlotMIC(dataY[10], S16.text, out S16.text); S17.dataY = RangePlotMIC(dataY[11], S17.text, out S17.text);
                                S30.dataY = dataY[12];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S6); plotSeries.Add(S7); plotSeries.Add(S8);
                                plotSeries.Add(S9); plotSeries.Add(S12); plotSeries.Add(S13); plotSeries.Add(S14); plotSeries.Add(S15); plotSeries.Add(S16); plotSeries.Add(S17);

                                // Twelve series and S30 go to the chart with SV5AUTOISO as the
                                // function.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 3-wire fetches seven arrays with function SV5AUTOISO: S0 to S5 are
                        // filled, and time is dataY[6] from MIE_SV5AUTOISO_RNPE_TMEAS.
                        case "3-wire AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_NPEISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_NPE);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1NISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1N);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1PEISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1PE);
                            columnNames.Add(CtrlSystemStalych.MIE_SV5AUTOISO_RNPE_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                S0.dataY = RangePlotMIC(dataY[0], S0.text, out S0.text); S1.dataY = RangePlotMIC(dataY[1], S1.text, out S1.text); S2.dataY = RangePlotMIC(dataY[2], S2.text, out S2.text); S3.dataY = RangePlotMIC(dataY[3], S3.text, out S3.text); S4.dataY = RangePlotMIC(dataY[4], S4.text, out S4.text); S5.dataY = RangePlotMIC(dataY[5], S5.text, out S5.text);
                                S30.dataY = dataY[6];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S0); plotSeries.Add(S1); plotSeries.Add(S2); plotSeries.Add(S3); plotSeries.Add(S4); plotSeries.Add(S5);

                                // Six series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 5-cable fetches eleven arrays with function SV5AUTOISO: S20 to S29 are
                        // filled, and time is dataY[10].
                        case "5-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_NGISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_NG);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_PEGISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_PEG);
                            columnNames.Add(CtrlSystemStalych.MIE_SV5AUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                S26.dataY = RangePlotMIC(dataY[6], S26.text, out S26.text); S27.dataY = RangePlotMIC(dataY[7], S27.text, out S27.text); S28.dataY = RangePlotMIC(dataY[8], S28.text, out S28.text); S29.dataY = RangePlotMIC(dataY[9], S29.text, out S29.text);
                                S30.dataY = dataY[10];
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25); plotSeries.Add(S26); plotSeries.Add(S27); plotSeries.Add(S28); plotSeries.Add(S29);
                                // Ten cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 4-cable fetches nine arrays with function SV5AUTOISO: S20 to S27 are
                        // filled, and time is dataY[8].
                        case "4-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_NGISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_NG);
                            columnNames.Add(CtrlSystemStalych.MIE_SV5AUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                S26.dataY = RangePlotMIC(dataY[6], S26.text, out S26.text); S27.dataY = RangePlotMIC(dataY[7], S27.text, out S27.text); S30.dataY = dataY[8];

                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25); plotSeries.Add(S26); plotSeries.Add(S27);

                                // Eight cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // 3-cable fetches seven arrays with function SV5AUTOISO: S20 to S25 are
                        // filled, and time is dataY[6].
                        case "3-cable AUTO-ISO®":
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L1GISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L1G);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L2GISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L2G);
                            columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_L3GISO); columnNames.Add(CtrlSystemStalych.MIE_SVOSCYLO_IL_L3G);
                            columnNames.Add(CtrlSystemStalych.MIE_SV5AUTOISO_RL1G_TMEAS);
                            dataY = _owner.plikDanych.getOscylogramDataMIC10k1(function, METk_1_ID, columnNames, MIE_Lp, TRE_ID);
                            if (dataY != null)
                            {
                                List<LOGGER.frmChart.chartSeries> plotSeries = new List<LOGGER.frmChart.chartSeries>();
                                S20.dataY = RangePlotMIC(dataY[0], S20.text, out S20.text); S21.dataY = RangePlotMIC(dataY[1], S21.text, out S21.text); S22.dataY = RangePlotMIC(dataY[2], S22.text, out S22.text); S23.dataY = RangePlotMIC(dataY[3], S23.text, out S23.text); S24.dataY = RangePlotMIC(dataY[4], S24.text, out S24.text); S25.dataY = RangePlotMIC(dataY[5], S25.text, out S25.text);
                                S30.dataY = dataY[6];
                                plotSeries.Add(S20); plotSeries.Add(S21); plotSeries.Add(S22); plotSeries.Add(S23); plotSeries.Add(S24); plotSeries.Add(S25);

                                // Six cable series and S30 go to the chart.
                                LOGGER.frmChart.ShowSerierChar(FindForm(), plotSeries, S30, _lang, function);
                            }
                            else
                                KryptonMessageBox.Show(FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                    // Ends the SVAUTOISO branch. Because function was reassigned at its start, the
                    // value SVAUTOISO itself is never passed to any call in this branch.
                    break;
            }
             
        }

    }
}
