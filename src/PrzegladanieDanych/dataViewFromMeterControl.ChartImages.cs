/*
 * Builds chart images of stored insulation-resistance oscillograms for the selected measurement,
 * in two data layouts. generateImage takes the tree id from the grid's current row. It picks the
 * columns to fetch from the function name, and for AUTOISO also from the stored wire or cable
 * configuration. It loads them through getOscylogramDataMIC10k1, scales each resistance and
 * current array with RangePlotMIC, and passes the series with a shared time axis to
 * LOGGER.frmChart.ShowPrinter. generateImageMIC15k1 loads raw current, voltage and time arrays,
 * derives resistance as U/I, works out a value range and calls
 * LOGGER.frmChart.generateImageFromMIC15k1. Both return null when no oscillogram data is loaded.
 */
namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromMeterControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Returns the chart image for one oscillogram of a measurement, or null. function selects
        /// which columns are requested. MIEk_1_ID and lp go to the data-file query, lp as its
        /// oscillogram argument, and lp also appears in the chart title. The tree id is not a
        /// parameter: it comes from the grid's current row, so that selection must belong to the
        /// measurement being drawn. Every exception, including a missing row or a result with fewer
        /// arrays than the indices below expect, ends in the catch at the bottom and yields null.
        /// </summary>
        private System.Drawing.Image generateImage(string function, long MIEk_1_ID, long lp)
        {
            try
            {
                // Copy of lp passed as the oscillogram argument of every getOscylogramDataMIC10k1
                // call below; lp itself is used again only in the title text.
                long oscylo = lp;
                // Unboxes the TRE_ID cell of the selected row as long. With no current row, a null
                // cell, or a value boxed as any type other than long, this throws and the method
                // returns null from the catch.
                long tree_id = (long)dataGridView1.CurrentRow.Cells["TRE_ID"].Value;
                // serie do generowania wykresu
                LOGGER.frmChart.chartSeries seriesRiso = new LOGGER.frmChart.chartSeries()
                {
                    name = "Ω",
                    text = "Riso[Ω]"
                };
                // Default current series for the single-pair path at the end of the method;
                // RangePlotMIC overwrites its label text when the data is scaled.
                LOGGER.frmChart.chartSeries seriesI = new LOGGER.frmChart.chartSeries()
                {
                    name = "A",
                    text = "I[A]"
                };
                // Shared time axis for every chart in this method. Its dataY is the last array
                // returned by the query and is assigned without RangePlotMIC scaling, and every
                // charted series points to it through xCoordinate.
                LOGGER.frmChart.chartSeries seriesT = new LOGGER.frmChart.chartSeries()
                {
                    name = "time",
                    text = "t[s]"
                };

                // outputOscylo przechowuje dane wyjściowe z metody pobierającej współrzędnew do wygenerowania wykresu:
                // 1 oś Y to Riso
                // 2 oś Y to I pomiarowe
                // 3 oś X to czas
                System.Collections.Generic.List<double[]> outputOscylo = null;

                // zmienne do wywołania metody pobierającej dane
                System.Collections.Generic.List<string> whatToSearch = new System.Collections.Generic.List<string>();

                // do funkcji
                switch (function)
                {
                    // AUTOISO holds several conductor pairs from one run, so this branch builds
                    // one resistance series and one current series per pair. It charts every pair
                    // the stored configuration covers, instead of the single Riso/I pair used by
                    // the other functions.
                    case "AUTOISO":
                        //pobranie GT FLAG do skalowania pomiarów
                        string gtFlag = _owner.plikDanych.getGTFlag(function, MIEk_1_ID, "MIE_GT_FLAG");

                        // All resistance series share the name "Ω" and all current series the name
                        // "A"; only text tells them apart, and RangePlotMIC rewrites that text
                        // when it scales the data.
                        LOGGER.frmChart.chartSeries seriesRNPE = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RNPE[Ω]"
                        };
                        // Each current label has its leading "I" replaced by the GT flag read
                        // above. string.Replace changes every capital I, but each of these labels
                        // contains only the leading one, so a flag value F turns "I NPE[A]" into
                        // "F NPE[A]".
                        LOGGER.frmChart.chartSeries seriesINPE = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I NPE[A]".Replace("I", gtFlag)
                        };

                        LOGGER.frmChart.chartSeries seriesRL1N = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL1N[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL1N = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L1N[A]".Replace("I", gtFlag)
                        };

                        LOGGER.frmChart.chartSeries seriesRL1PE = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL1PE[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL1PE = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L1PE[A]".Replace("I", gtFlag)
                        };

                        LOGGER.frmChart.chartSeries seriesRL1L2 = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL1L2[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL1L2 = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L1L2[A]".Replace("I", gtFlag)
                        };
                        LOGGER.frmChart.chartSeries seriesRL2N = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL2N[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL2N = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L2N[A]".Replace("I", gtFlag)
                        };

                        LOGGER.frmChart.chartSeries seriesRL2PE = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL2PE[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL2PE = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L2PE[A]".Replace("I", gtFlag)
                        };

                        LOGGER.frmChart.chartSeries seriesRL1L3 = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL1L3[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL1L3 = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L1L3[A]".Replace("I", gtFlag)
                        };
                        LOGGER.frmChart.chartSeries seriesRL2L3 = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL2L3[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL2L3 = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L2L3[A]".Replace("I", gtFlag)
                        };
                        LOGGER.frmChart.chartSeries seriesRL3N = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL3N[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL3N = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L3N[A]".Replace("I", gtFlag)
                        };

                        LOGGER.frmChart.chartSeries seriesRL3PE = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL3PE[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL3PE = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L3PE[A]".Replace("I", gtFlag)
                        };

                        // na podstawie etap AUTO-RISO
                        LOGGER.frmChart.chartSeries seriesRL1G = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL1G[Ω]"
                        };
                        // Together with RL1G above, the L1G, L2G, L3G, NG and PEG pairs are used
                        // only by the cable configurations; the pairs declared earlier are used
                        // only by the wire configurations.
                        LOGGER.frmChart.chartSeries seriesIL1G = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L1G[A]".Replace("I", gtFlag)
                        };

                        LOGGER.frmChart.chartSeries seriesRL2G = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL2G[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL2G = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L2G[A]".Replace("I", gtFlag)
                        };

                        LOGGER.frmChart.chartSeries seriesRL3G = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RL3G[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIL3G = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I L3G[A]".Replace("I", gtFlag)
                        };

                        LOGGER.frmChart.chartSeries seriesRNG = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RNG[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesING = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I NG[A]".Replace("I", gtFlag)
                        };

                        LOGGER.frmChart.chartSeries seriesRPEG = new LOGGER.frmChart.chartSeries()
                        {
                            name = "Ω",
                            text = "RPEG[Ω]"
                        };
                        LOGGER.frmChart.chartSeries seriesIPEG = new LOGGER.frmChart.chartSeries()
                        {
                            name = "A",
                            text = "I PEG[A]".Replace("I", gtFlag)
                        };

                        // Stays null when the configuration text matches no case or the query
                        // returns null, and the check after the inner switch uses that to skip
                        // charting. Despite its name, every configuration fills this same list.
                        System.Collections.Generic.List<LOGGER.frmChart.chartSeries> listaSeriiAuto5W = null;
                        // The stored configuration text decides which conductor pairs are
                        // requested. Matching is exact, including the ® sign, so any other text
                        // reaches default and nothing is charted from this branch.
                        switch (_owner.plikDanych.GetAutoIsoCabelWireLenght(function, MIEk_1_ID, "MIE_RISO_CABLE"))
                        {
                            // The order of Add calls fixes the array indices read below, because
                            // the code takes the query result to be in request order. Pair k's
                            // resistance is at index 2k and its current at 2k+1, and the time
                            // column added last sits at index 20 for these ten pairs.
                            case "5-wire AUTO-ISO®":
                                whatToSearch.Add("MIE_OSCYLO_NPEISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_NPE");

                                whatToSearch.Add("MIE_OSCYLO_L1NISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1N");

                                whatToSearch.Add("MIE_OSCYLO_L1PEISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1PE");

                                whatToSearch.Add("MIE_OSCYLO_L1L2ISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1L2");

                                whatToSearch.Add("MIE_OSCYLO_L2NISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L2N");

                                whatToSearch.Add("MIE_OSCYLO_L2PEISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L2PE");

                                whatToSearch.Add("MIE_OSCYLO_L1L3ISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1L3");

                                whatToSearch.Add("MIE_OSCYLO_L2L3ISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L2L3");

                                whatToSearch.Add("MIE_OSCYLO_L3NISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L3N");

                                whatToSearch.Add("MIE_OSCYLO_L3PEISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L3PE");

                                // Each configuration requests exactly one time column, always as
                                // its last entry; for the 5-wire set it is the RL1N one.
                                whatToSearch.Add("MIE_AUTOISO_RL1N_TMEAS");

                                // Gives one double array per requested name, or null. tree_id ties
                                // the query to the grid row read at the top of the method.
                                outputOscylo = _owner.plikDanych.getOscylogramDataMIC10k1(function, MIEk_1_ID, whatToSearch, oscylo, tree_id);

                                // On null, listaSeriiAuto5W stays null and the method ends up
                                // returning null.
                                if (outputOscylo != null)
                                {
                                    //skalowanie RISO
                                    seriesRNPE.dataY = RangePlotMIC(outputOscylo[0], seriesRNPE.text, out seriesRNPE.text);

                                    // Each RangePlotMIC call takes a raw array and the series'
                                    // current label. It returns the array stored as dataY and
                                    // writes the adjusted label back onto the same series through
                                    // the out argument.
                                    seriesINPE.dataY = RangePlotMIC(outputOscylo[1], seriesINPE.text, out seriesINPE.text);

                                    //skalowanie RISO
                                    seriesRL1N.dataY = RangePlotMIC(outputOscylo[2], seriesRL1N.text, out seriesRL1N.text);

                                    seriesIL1N.dataY = RangePlotMIC(outputOscylo[3], seriesIL1N.text, out seriesIL1N.text);

                                    //skalowanie RISO
                                    seriesRL1PE.dataY = RangePlotMIC(outputOscylo[4], seriesRL1PE.text, out seriesRL1PE.text);

                                    seriesIL1PE.dataY = RangePlotMIC(outputOscylo[5], seriesIL1PE.text, out seriesIL1PE.text);

                                    //skalowanie RISO
                                    seriesRL1L2.dataY = RangePlotMIC(outputOscylo[6], seriesRL1L2.text, out seriesRL1L2.text);

                                    seriesIL1L2.dataY = RangePlotMIC(outputOscylo[7], seriesIL1L2.text, out seriesIL1L2.text);

                                    //skalowanie RISO
                                    seriesRL2N.dataY = RangePlotMIC(outputOscylo[8], seriesRL2N.text, out seriesRL2N.text);

                                    seriesIL2N.dataY = RangePlotMIC(outputOscylo[9], seriesIL2N.text, out seriesIL2N.text);

                                    //skalowanie RISO
                                    seriesRL2PE.dataY = RangePlotMIC(outputOscylo[10], seriesRL2PE.text, out seriesRL2PE.text);

                                    seriesIL2PE.dataY = RangePlotMIC(outputOscylo[11], seriesIL2PE.text, out seriesIL2PE.text);

                                    //skalowanie RISO
                                    seriesRL1L3.dataY = RangePlotMIC(outputOscylo[12], seriesRL1L3.text, out seriesRL1L3.text);

                                    seriesIL1L3.dataY = RangePlotMIC(outputOscylo[13], seriesIL1L3.text, out seriesIL1L3.text);

                                    //skalowanie RISO
                                    seriesRL2L3.dataY = RangePlotMIC(outputOscylo[14], seriesRL2L3.text, out seriesRL2L3.text);

                                    seriesIL2L3.dataY = RangePlotMIC(outputOscylo[15], seriesIL2L3.text, out seriesIL2L3.text);

                                    //skalowanie RISO
                                    seriesRL3N.dataY = RangePlotMIC(outputOscylo[16], seriesRL3N.text, out seriesRL3N.text);

                                    seriesIL3N.dataY = RangePlotMIC(outputOscylo[17], seriesIL3N.text, out seriesIL3N.text);

                                    //skalowanie RISO
                                    seriesRL3PE.dataY = RangePlotMIC(outputOscylo[18], seriesRL3PE.text, out seriesRL3PE.text);

                                    seriesIL3PE.dataY = RangePlotMIC(outputOscylo[19], seriesIL3PE.text, out seriesIL3PE.text);

                                    // Ten pairs fill indices 0 to 19, so index 20 is the time
                                    // column.
                                    seriesT.dataY = outputOscylo[20];

                                    // Series go in as resistance/current pairs in the same order
                                    // the columns were requested, and that is the order
                                    // ShowPrinter receives them.
                                    listaSeriiAuto5W = new System.Collections.Generic.List<LOGGER.frmChart.chartSeries>();
                                    listaSeriiAuto5W.Add(seriesRNPE);
                                    listaSeriiAuto5W.Add(seriesINPE);
                                    listaSeriiAuto5W.Add(seriesRL1N);
                                    listaSeriiAuto5W.Add(seriesIL1N);
                                    listaSeriiAuto5W.Add(seriesRL1PE);
                                    listaSeriiAuto5W.Add(seriesIL1PE);
                                    listaSeriiAuto5W.Add(seriesRL1L2);
                                    listaSeriiAuto5W.Add(seriesIL1L2);
                                    listaSeriiAuto5W.Add(seriesRL2N);
                                    listaSeriiAuto5W.Add(seriesIL2N);
                                    listaSeriiAuto5W.Add(seriesRL2PE);
                                    listaSeriiAuto5W.Add(seriesIL2PE);
                                    listaSeriiAuto5W.Add(seriesRL1L3);
                                    listaSeriiAuto5W.Add(seriesIL1L3);
                                    listaSeriiAuto5W.Add(seriesRL2L3);
                                    listaSeriiAuto5W.Add(seriesIL2L3);
                                    listaSeriiAuto5W.Add(seriesRL3N);
                                    listaSeriiAuto5W.Add(seriesIL3N);
                                    listaSeriiAuto5W.Add(seriesRL3PE);
                                    listaSeriiAuto5W.Add(seriesIL3PE);
                                }

                                break;

                            // The 4-wire set leaves out every pair involving PE (NPE, L1PE, L2PE,
                            // L3PE) and keeps the other six in the order L1N, L1L2, L2N, L1L3,
                            // L2L3, L3N.
                            case "4-wire AUTO-ISO®":
                                whatToSearch.Add("MIE_OSCYLO_L1NISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1N");

                                whatToSearch.Add("MIE_OSCYLO_L1L2ISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1L2");

                                whatToSearch.Add("MIE_OSCYLO_L2NISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L2N");

                                whatToSearch.Add("MIE_OSCYLO_L1L3ISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1L3");

                                whatToSearch.Add("MIE_OSCYLO_L2L3ISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L2L3");

                                whatToSearch.Add("MIE_OSCYLO_L3NISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L3N");

                                // Unlike the 5-wire set, this set takes its time from the RL2L3
                                // column.
                                whatToSearch.Add("MIE_AUTOISO_RL2L3_TMEAS");

                                // With six pairs requested, the indices below run 0 to 11 for data
                                // and 12 for time, not the 5-wire positions.
                                outputOscylo = _owner.plikDanych.getOscylogramDataMIC10k1(function, MIEk_1_ID, whatToSearch, oscylo, tree_id);

                                if (outputOscylo != null)
                                {
                                    //skalowanie RISO
                                    seriesRL1N.dataY = RangePlotMIC(outputOscylo[0], seriesRL1N.text, out seriesRL1N.text);

                                    seriesIL1N.dataY = RangePlotMIC(outputOscylo[1], seriesIL1N.text, out seriesIL1N.text);

                                    //skalowanie RISO
                                    seriesRL1L2.dataY = RangePlotMIC(outputOscylo[2], seriesRL1L2.text, out seriesRL1L2.text);

                                    seriesIL1L2.dataY = RangePlotMIC(outputOscylo[3], seriesIL1L2.text, out seriesIL1L2.text);

                                    //skalowanie RISO
                                    seriesRL2N.dataY = RangePlotMIC(outputOscylo[4], seriesRL2N.text, out seriesRL2N.text);

                                    seriesIL2N.dataY = RangePlotMIC(outputOscylo[5], seriesIL2N.text, out seriesIL2N.text);

                                    //skalowanie RISO
                                    seriesRL1L3.dataY = RangePlotMIC(outputOscylo[6], seriesRL1L3.text, out seriesRL1L3.text);

                                    seriesIL1L3.dataY = RangePlotMIC(outputOscylo[7], seriesIL1L3.text, out seriesIL1L3.text);

                                    //skalowanie RISO
                                    seriesRL2L3.dataY = RangePlotMIC(outputOscylo[8], seriesRL2L3.text, out seriesRL2L3.text);

                                    seriesIL2L3.dataY = RangePlotMIC(outputOscylo[9], seriesIL2L3.text, out seriesIL2L3.text);

                                    //skalowanie RISO
                                    seriesRL3N.dataY = RangePlotMIC(outputOscylo[10], seriesRL3N.text, out seriesRL3N.text);

                                    seriesIL3N.dataY = RangePlotMIC(outputOscylo[11], seriesIL3N.text, out seriesIL3N.text);

                                    // Six pairs fill indices 0 to 11, so the time column is at
                                    // index 12.
                                    seriesT.dataY = outputOscylo[12];

                                    listaSeriiAuto5W = new System.Collections.Generic.List<LOGGER.frmChart.chartSeries>();
                                    listaSeriiAuto5W.Add(seriesRL1N);
                                    listaSeriiAuto5W.Add(seriesIL1N);
                                    listaSeriiAuto5W.Add(seriesRL1L2);
                                    listaSeriiAuto5W.Add(seriesIL1L2);
                                    listaSeriiAuto5W.Add(seriesRL2N);
                                    listaSeriiAuto5W.Add(seriesIL2N);
                                    listaSeriiAuto5W.Add(seriesRL1L3);
                                    listaSeriiAuto5W.Add(seriesIL1L3);
                                    listaSeriiAuto5W.Add(seriesRL2L3);
                                    listaSeriiAuto5W.Add(seriesIL2L3);
                                    listaSeriiAuto5W.Add(seriesRL3N);
                                    listaSeriiAuto5W.Add(seriesIL3N);
                                }

                                break;

                            // The 3-wire set keeps only the NPE, L1N and L1PE pairs and takes time
                            // from the RNPE column.
                            case "3-wire AUTO-ISO®":
                                whatToSearch.Add("MIE_OSCYLO_NPEISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_NPE");

                                whatToSearch.Add("MIE_OSCYLO_L1NISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1N");

                                whatToSearch.Add("MIE_OSCYLO_L1PEISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1PE");

                                whatToSearch.Add("MIE_AUTOISO_RNPE_TMEAS");

                                outputOscylo = _owner.plikDanych.getOscylogramDataMIC10k1(function, MIEk_1_ID, whatToSearch, oscylo, tree_id);

                                if (outputOscylo != null)
                                {
                                    //skalowanie RISO
                                    seriesRNPE.dataY = RangePlotMIC(outputOscylo[0], seriesRNPE.text, out seriesRNPE.text);

                                    seriesINPE.dataY = RangePlotMIC(outputOscylo[1], seriesINPE.text, out seriesINPE.text);

                                    //skalowanie RISO
                                    seriesRL1N.dataY = RangePlotMIC(outputOscylo[2], seriesRL1N.text, out seriesRL1N.text);

                                    seriesIL1N.dataY = RangePlotMIC(outputOscylo[3], seriesIL1N.text, out seriesIL1N.text);

                                    //skalowanie RISO
                                    seriesRL1PE.dataY = RangePlotMIC(outputOscylo[4], seriesRL1PE.text, out seriesRL1PE.text);

                                    seriesIL1PE.dataY = RangePlotMIC(outputOscylo[5], seriesIL1PE.text, out seriesIL1PE.text);

                                    // Three pairs fill indices 0 to 5, so the time column is at
                                    // index 6.
                                    seriesT.dataY = outputOscylo[6];

                                    listaSeriiAuto5W = new System.Collections.Generic.List<LOGGER.frmChart.chartSeries>();
                                    listaSeriiAuto5W.Add(seriesRNPE);
                                    listaSeriiAuto5W.Add(seriesINPE);
                                    listaSeriiAuto5W.Add(seriesRL1N);
                                    listaSeriiAuto5W.Add(seriesIL1N);
                                    listaSeriiAuto5W.Add(seriesRL1PE);
                                    listaSeriiAuto5W.Add(seriesIL1PE);
                                }

                                break;

                            // Cable configurations use the conductor-to-G pairs. 5-cable requests
                            // L1, L2, L3, N and PE against G, with time from the RL1G column.
                            case "5-cable AUTO-ISO®":
                                whatToSearch.Add("MIE_OSCYLO_L1GISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1G");

                                whatToSearch.Add("MIE_OSCYLO_L2GISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L2G");

                                whatToSearch.Add("MIE_OSCYLO_L3GISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L3G");

                                whatToSearch.Add("MIE_OSCYLO_NGISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_NG");

                                whatToSearch.Add("MIE_OSCYLO_PEGISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_PEG");

                                // All three cable configurations share the RL1G time column.
                                whatToSearch.Add("MIE_AUTOISO_RL1G_TMEAS");

                                outputOscylo = _owner.plikDanych.getOscylogramDataMIC10k1(function, MIEk_1_ID, whatToSearch, oscylo, tree_id);

                                if (outputOscylo != null)
                                {
                                    // The list is created before scaling here rather than after. A
                                    // throwing scaling call still leads to the catch and a null
                                    // result, so the order has no visible effect.
                                    listaSeriiAuto5W = new System.Collections.Generic.List<LOGGER.frmChart.chartSeries>();

                                    //skalowanie RISO
                                    seriesRL1G.dataY = RangePlotMIC(outputOscylo[0], seriesRL1G.text, out seriesRL1G.text);

                                    seriesIL1G.dataY = RangePlotMIC(outputOscylo[1], seriesIL1G.text, out seriesIL1G.text);

                                    //skalowanie RISO
                                    seriesRL2G.dataY = RangePlotMIC(outputOscylo[2], seriesRL2G.text, out seriesRL2G.text);

                                    seriesIL2G.dataY = RangePlotMIC(outputOscylo[3], seriesIL2G.text, out seriesIL2G.text);

                                    //skalowanie RISO
                                    seriesRL3G.dataY = RangePlotMIC(outputOscylo[4], seriesRL3G.text, out seriesRL3G.text);

                                    seriesIL3G.dataY = RangePlotMIC(outputOscylo[5], seriesIL3G.text, out seriesIL3G.text);

                                    //skalowanie RISO
                                    seriesRNG.dataY = RangePlotMIC(outputOscylo[6], seriesRNG.text, out seriesRNG.text);

                                    seriesING.dataY = RangePlotMIC(outputOscylo[7], seriesING.text, out seriesING.text);

                                    //skalowanie RISO
                                    seriesRPEG.dataY = RangePlotMIC(outputOscylo[8], seriesRPEG.text, out seriesRPEG.text);

                                    seriesIPEG.dataY = RangePlotMIC(outputOscylo[9], seriesIPEG.text, out seriesIPEG.text);

                                    // Five pairs fill indices 0 to 9, so the time column is at
                                    // index 10.
                                    seriesT.dataY = outputOscylo[10];

                                    listaSeriiAuto5W.Add(seriesRL1G);
                                    listaSeriiAuto5W.Add(seriesIL1G);
                                    listaSeriiAuto5W.Add(seriesRL2G);
                                    listaSeriiAuto5W.Add(seriesIL2G);
                                    listaSeriiAuto5W.Add(seriesRL3G);
                                    listaSeriiAuto5W.Add(seriesIL3G);
                                    listaSeriiAuto5W.Add(seriesRNG);
                                    listaSeriiAuto5W.Add(seriesING);
                                    listaSeriiAuto5W.Add(seriesRPEG);
                                    listaSeriiAuto5W.Add(seriesIPEG);
                                }

                                break;

                            // 4-cable is the 5-cable set without the PEG pair.
                            case "4-cable AUTO-ISO®":
                                whatToSearch.Add("MIE_OSCYLO_L1GISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1G");

                                whatToSearch.Add("MIE_OSCYLO_L2GISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L2G");

                                whatToSearch.Add("MIE_OSCYLO_L3GISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L3G");

                                whatToSearch.Add("MIE_OSCYLO_NGISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_NG");

                                whatToSearch.Add("MIE_AUTOISO_RL1G_TMEAS");

                                outputOscylo = _owner.plikDanych.getOscylogramDataMIC10k1(function, MIEk_1_ID, whatToSearch, oscylo, tree_id);
                                if (outputOscylo != null)
                                {
                                    //skalowanie RISO
                                    seriesRL1G.dataY = RangePlotMIC(outputOscylo[0], seriesRL1G.text, out seriesRL1G.text);

                                    seriesIL1G.dataY = RangePlotMIC(outputOscylo[1], seriesIL1G.text, out seriesIL1G.text);

                                    //skalowanie RISO
                                    seriesRL2G.dataY = RangePlotMIC(outputOscylo[2], seriesRL2G.text, out seriesRL2G.text);

                                    seriesIL2G.dataY = RangePlotMIC(outputOscylo[3], seriesIL2G.text, out seriesIL2G.text);

                                    //skalowanie RISO
                                    seriesRL3G.dataY = RangePlotMIC(outputOscylo[4], seriesRL3G.text, out seriesRL3G.text);

                                    seriesIL3G.dataY = RangePlotMIC(outputOscylo[5], seriesIL3G.text, out seriesIL3G.text);

                                    //skalowanie RISO
                                    seriesRNG.dataY = RangePlotMIC(outputOscylo[6], seriesRNG.text, out seriesRNG.text);

                                    seriesING.dataY = RangePlotMIC(outputOscylo[7], seriesING.text, out seriesING.text);

                                    // Four pairs fill indices 0 to 7, so the time column is at
                                    // index 8.
                                    seriesT.dataY = outputOscylo[8];

                                    listaSeriiAuto5W = new System.Collections.Generic.List<LOGGER.frmChart.chartSeries>();
                                    listaSeriiAuto5W.Add(seriesRL1G);
                                    listaSeriiAuto5W.Add(seriesIL1G);
                                    listaSeriiAuto5W.Add(seriesRL2G);
                                    listaSeriiAuto5W.Add(seriesIL2G);
                                    listaSeriiAuto5W.Add(seriesRL3G);
                                    listaSeriiAuto5W.Add(seriesIL3G);
                                    listaSeriiAuto5W.Add(seriesRNG);
                                    listaSeriiAuto5W.Add(seriesING);
                                }

                                break;

                            // 3-cable keeps only the L1G, L2G and L3G pairs.
                            case "3-cable AUTO-ISO®":
                                whatToSearch.Add("MIE_OSCYLO_L1GISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L1G");

                                whatToSearch.Add("MIE_OSCYLO_L2GISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L2G");

                                whatToSearch.Add("MIE_OSCYLO_L3GISO");
                                whatToSearch.Add("MIE_OSCYLO_IL_L3G");

                                whatToSearch.Add("MIE_AUTOISO_RL1G_TMEAS");

                                outputOscylo = _owner.plikDanych.getOscylogramDataMIC10k1(function, MIEk_1_ID, whatToSearch, oscylo, tree_id);
                                if (outputOscylo != null)
                                {
                                    listaSeriiAuto5W = new System.Collections.Generic.List<LOGGER.frmChart.chartSeries>();

                                    //skalowanie RISO
                                    seriesRL1G.dataY = RangePlotMIC(outputOscylo[0], seriesRL1G.text, out seriesRL1G.text);

                                    seriesIL1G.dataY = RangePlotMIC(outputOscylo[1], seriesIL1G.text, out seriesIL1G.text);

                                    //skalowanie RISO
                                    seriesRL2G.dataY = RangePlotMIC(outputOscylo[2], seriesRL2G.text, out seriesRL2G.text);

                                    seriesIL2G.dataY = RangePlotMIC(outputOscylo[3], seriesIL2G.text, out seriesIL2G.text);

                                    //skalowanie RISO
                                    seriesRL3G.dataY = RangePlotMIC(outputOscylo[4], seriesRL3G.text, out seriesRL3G.text);

                                    seriesIL3G.dataY = RangePlotMIC(outputOscylo[5], seriesIL3G.text, out seriesIL3G.text);

                                    // Three pairs fill indices 0 to 5, so the time column is at
                                    // index 6.
                                    seriesT.dataY = outputOscylo[6];

                                    listaSeriiAuto5W.Add(seriesRL1G);
                                    listaSeriiAuto5W.Add(seriesIL1G);
                                    listaSeriiAuto5W.Add(seriesRL2G);
                                    listaSeriiAuto5W.Add(seriesIL2G);
                                    listaSeriiAuto5W.Add(seriesRL3G);
                                    listaSeriiAuto5W.Add(seriesIL3G);
                                }

                                break;

                            // Unrecognised configuration text: nothing is requested, outputOscylo
                            // stays null, and after the outer switch the method returns null.
                            default:
                                break;
                        }

                        // A non-null list means data was loaded and scaled for a recognised
                        // configuration.
                        if (listaSeriiAuto5W != null)
                        {
                            // Every pair series uses the same time series for its x values;
                            // seriesT is also passed to ShowPrinter as its own argument.
                            foreach (LOGGER.frmChart.chartSeries serie in listaSeriiAuto5W)
                                serie.xCoordinate = seriesT;

                            // The title joins the localized mie_lp column label, lp and the
                            // function with single spaces. For lp 7 it is that label followed by "
                            // 7 AUTOISO".
                            return LOGGER.frmChart.ShowPrinter(FindForm(), listaSeriiAuto5W, seriesT, _lang, _lang.ReadString("columnName", "mie_lp", "") + " " + lp.ToString() + " " + function);
                        }
                        // Reached only when listaSeriiAuto5W is null, and then outputOscylo is
                        // null too. The shared check below is skipped and the method returns null.
                        break;

                    /////////////////////////// RISO //////////////////////////////
                    case "RISO":
                        // Plain RISO requests a resistance array, a current array and a time
                        // column, which the shared code after the switch reads as indices 0, 1 and
                        // 2.
                        whatToSearch.Add("MIE_OSCYLO_RISO");
                        whatToSearch.Add("MIE_OSCYLO_IL");
                        whatToSearch.Add("MIE_RISO_TMEAS");

                        outputOscylo = _owner.plikDanych.getOscylogramDataMIC10k1(function, MIEk_1_ID, whatToSearch, oscylo, tree_id);
                        break;

                    case "SV1RISO":
                    case "SV2RISO":
                    case "SV3RISO":
                    case "SV4RISO":
                    case "SV5RISO":
                    case "SVRISO":
                        // All SV variants are read from the SVOSCYLO columns under the name
                        // SV1RISO. Because function is overwritten here, the query and the chart
                        // title both say SV1RISO whichever variant was asked for.
                        function = "SV1RISO";
                        whatToSearch.Add("MIE_SVOSCYLO_RISO");
                        whatToSearch.Add("MIE_SVOSCYLO_IL");
                        // The SV1RISO time column serves every SV variant.
                        whatToSearch.Add("MIE_SV1RISO_TMEAS");

                        outputOscylo = _owner.plikDanych.getOscylogramDataMIC10k1(function, MIEk_1_ID, whatToSearch, oscylo, tree_id);
                        break;

                    // RISO_DD and DDRISO select the same DD columns. Unlike the SV case, the
                    // incoming name is kept and passed to both the query and the title.
                    case "RISO_DD":
                    case "DDRISO":
                        whatToSearch.Add("MIE_DDOSCYLO_RISO");
                        whatToSearch.Add("MIE_DDOSCYLO_IL");
                        whatToSearch.Add("MIE_DDRISO_TMEAS");

                        outputOscylo = _owner.plikDanych.getOscylogramDataMIC10k1(function, MIEk_1_ID, whatToSearch, oscylo, tree_id);
                        break;

                    // BURNRISO uses the same three-column layout, taken from the BURN columns.
                    case "BURNRISO":
                        whatToSearch.Add("MIE_BURNOSCYLO_RISO");
                        whatToSearch.Add("MIE_BURNOSCYLO_IL");
                        whatToSearch.Add("MIE_BURNRISO_TMEAS");

                        outputOscylo = _owner.plikDanych.getOscylogramDataMIC10k1(function, MIEk_1_ID, whatToSearch, oscylo, tree_id);
                        break;
                }

                // Shared tail for the single-pair functions. AUTOISO never arrives here with data,
                // because its charted path returns above and its other paths leave outputOscylo
                // null.
                if (outputOscylo != null)
                {
                    // skalowanie danych RISO
                    seriesRiso.dataY = RangePlotMIC(outputOscylo[0], seriesRiso.text, out seriesRiso.text);

                    // skalowanie danych I
                    seriesI.dataY = RangePlotMIC(outputOscylo[1], seriesI.text, out seriesI.text);

                    // Index 2 holds the time column requested last; it is assigned unscaled.
                    seriesT.dataY = outputOscylo[2];

                    // Only resistance and current are charted; time enters as their x coordinate
                    // and as ShowPrinter's separate axis argument.
                    System.Collections.Generic.List<LOGGER.frmChart.chartSeries> listaSerii = new System.Collections.Generic.List<LOGGER.frmChart.chartSeries>();
                    listaSerii.Add(seriesRiso);
                    listaSerii.Add(seriesI);

                    foreach (LOGGER.frmChart.chartSeries serie in listaSerii)
                        serie.xCoordinate = seriesT;

                    // Same title format as the AUTOISO path; for SV variants function already
                    // reads SV1RISO at this point.
                    return LOGGER.frmChart.ShowPrinter(FindForm(), listaSerii, seriesT, _lang, _lang.ReadString("columnName", "mie_lp", "") + " " + lp.ToString() + " " + function);
                }

                // Function names that match no case leave outputOscylo null and end here.
                return null;
            }
            catch
            {
                // Any exception in the try block, whether from the grid lookup, a query,
                // RangePlotMIC or ShowPrinter, is swallowed and reported as a null image.
                return null;
            }
        }

        /// <summary>
        /// Returns the chart image for the oscillogram that getOscylogramMIC15k1 returns, or null.
        /// Unlike generateImage, it receives the tree id as a parameter and computes resistance
        /// itself as U/I per sample. For example, 500 V over 0.0002 A gives 2,500,000 Ω, and a zero
        /// current gives infinity or NaN rather than an exception because the values are doubles.
        /// Resistance, current and voltage are charted against the time array.
        /// </summary>
        private System.Drawing.Image generateImageMIC15k1(string function, long MIEk_1_ID, long MIE_LP, long TREE_ID)
        {
            // serie do generowania wykresu
            LOGGER.frmChart.chartSeries seriesRiso = new LOGGER.frmChart.chartSeries()
            {
                name = "Ω",
                text = "Riso[Ω]"
            };
            LOGGER.frmChart.chartSeries seriesI = new LOGGER.frmChart.chartSeries()
            {
                name = "A",
                text = "I[A]"
            };
            LOGGER.frmChart.chartSeries seriesU = new LOGGER.frmChart.chartSeries()
            {
                name = "V",
                text = "U[V]"
            };
            LOGGER.frmChart.chartSeries seriesT = new LOGGER.frmChart.chartSeries()
            {
                name = "time",
                text = "t[s]"
            };

            // Loaded outside the try block, so an exception from this call or from the two time
            // reads below reaches the caller instead of becoming null.
            System.Collections.Generic.List<double[]> oscylogram = _owner.plikDanych.getOscylogramMIC15k1(function, MIEk_1_ID, MIE_LP, TREE_ID);
            // Both times are read by column name. They decide below whether a value range is
            // computed, and both go unchanged to the chart call.
            double timeAfter = _owner.plikDanych.getTimeMIC15k1(function, MIEk_1_ID, MIE_LP, TREE_ID, "MIE_LOGGER_TIME_AFTER_DIS");
            double timeBefore = _owner.plikDanych.getTimeMIC15k1(function, MIEk_1_ID, MIE_LP, TREE_ID, "MIE_LOGGER_TIME_BEFORE_DIS");

            // This check runs after the time reads, so those queries happen even when no
            // oscillogram exists. Inside the try, the U/I loop is bounded by the current array's
            // length, so a shorter voltage array throws and the method returns null.
            if (oscylogram == null)
                return null;

            //funkcja formujaca odpowiedni wykres na podstawie metody pomiarowej
            try
            {
                //dane surows odczytane z MIC
                //oscylg[0]=I
                //oscylg[1]=U
                //oscylg[2]=T

                System.Collections.Generic.List<double> listaRiso = new System.Collections.Generic.List<double>();

                //obliczenie wartosci rezystancji U/I
                for (int i = 0; i < oscylogram[0].Length; ++i)
                    listaRiso.Add(oscylogram[1][i] / oscylogram[0][i]);

                //skalowanie danych Riso
                seriesRiso.dataY = RangePlotMIC(listaRiso.ToArray(), seriesRiso.text, out seriesRiso.text);

                //skalowanie danych I
                seriesI.dataY = RangePlotMIC(oscylogram[0], seriesI.text, out seriesI.text);

                //skalowanie danych U
                seriesU.dataY = RangePlotMIC(oscylogram[1], seriesU.text, out seriesU.text);

                // Time (index 2) is assigned unscaled and passed as the axis argument of
                // generateImageFromMIC15k1. Unlike in generateImage, these series get no
                // xCoordinate.
                seriesT.dataY = oscylogram[2];

                // Filled after the range scan, in the order resistance, current, voltage.
                System.Collections.Generic.List<LOGGER.frmChart.chartSeries> listaSerii = new System.Collections.Generic.List<LOGGER.frmChart.chartSeries>();

                //zakres ilosci probek
                double maxRange = 0, minRange = 0;

                // Both bounds start at 0, so maxRange is never below 0 and minRange never above 0.
                // When either time is zero the scan is skipped and 0 and 0 are passed on.
                if (timeAfter != 0 && timeBefore != 0)
                {
                    //sprawdzenie maksimum i minimum dla prawidłowego wykresu po zakończonym pomiarze.
                    //Pomiędzy timeBefore i timeAfter jest zakres prawidłowego pomiaru RISO i min i max dla tego obszaru.
                    //Czasy poza nimi są zerowe
                    System.Collections.Generic.List<double[]> list = new System.Collections.Generic.List<double[]>();
                    // The scan covers current, voltage and the computed ratio, so one range spans
                    // all three. With I = {0.001}, U = {500} and Riso = {500000} it ends with max
                    // 500000 and min 0.
                    list.Add(oscylogram[0]);
                    list.Add(oscylogram[1]);
                    // The ratio list is turned into an array again here, separately from the one
                    // handed to RangePlotMIC above.
                    list.Add(listaRiso.ToArray());

                    foreach (double[] arr in list)
                    {
                        foreach (double d in arr)
                        {
                            // A NaN ratio fails both comparisons and is skipped. An infinite ratio
                            // from a zero current does become maxRange, or minRange when the
                            // voltage is negative.
                            if (maxRange < d)
                                maxRange = d;

                            if (minRange > d)
                                minRange = d;
                        }
                    }
                }

                listaSerii.Add(seriesRiso);
                listaSerii.Add(seriesI);
                listaSerii.Add(seriesU);

                // generateImageFromMIC15k1 receives the three series, the time series, the
                // language object, the function name, the range and both times. Any exception up
                // to and including this call ends in the empty catch.
                return LOGGER.frmChart.generateImageFromMIC15k1(FindForm(), listaSerii, seriesT, _lang, function, maxRange, minRange, timeBefore, timeAfter);
            }
            catch (System.Exception)
            {
            }

            // Reached only when the try block threw.
            return null;
        }
    }
}
