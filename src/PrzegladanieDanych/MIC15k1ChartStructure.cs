/*
 * Builds four chart series from a list of sample arrays: insulation resistance, current, voltage
 * and time. Each y series is rescaled to one shared SI prefix, and that prefix is written into its
 * axis title. data[0] is read as current, data[1] as voltage and data[2] as time, and Riso is
 * voltage divided by current for each sample. The series and their titles are created before the
 * data is filled, because the rescaling step reads and rewrites each title. Any exception while
 * filling is swallowed, so the series keep whatever they held when it happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Reader5.PrzegladanieDanych.LOGGER;

namespace Reader5.PrzegladanieDanych
{
    class MIC15k1ChartStructure
    {
        /// <summary>
        /// RangePlotMIC compares these with &lt; and &gt;, so the declared order matters: p is the
        /// smallest prefix and T the largest. bez means no prefix, and empty, placed last, means no
        /// prefix has been chosen yet.
        /// </summary>
        private enum PrzedrostkiJednostek
        {
            p,
            n,
            µ,
            m,
            bez,
            k,
            M,
            G,
            T,
            empty
        }
        private frmChart.chartSeries seriaRISO;
        private frmChart.chartSeries seriaCurrent;
        private frmChart.chartSeries seriaVoltage;
        private frmChart.chartSeries seriaTime;
        private double m_maxValue = 0;
        private double m_minValue =0;
        private double m_timeAfter;
        private double m_timeBefore;

        /// <summary>
        /// isST only switches the axis titles to their S/T variants. The time values are stored
        /// before generateData, which skips the min/max search when either of them is 0.
        /// </summary>
        public MIC15k1ChartStructure(List<double[]> data,double timeAfter,double timeBefore,bool isST = false)
        {
            generateSeries(isST);
            m_timeAfter = timeAfter;
            m_timeBefore = timeBefore;
            generateData(data);
        }
        private void generateData(List<double[]> data)
        {
            if (data!=null && data.Count!=0)
            {
                // A failure here, such as fewer than three arrays or a NaN in the middle of a
                // series, ends the filling silently. Series assigned before the failure keep their
                // data.
                try
                { 
                //liczenie riso;
                List<double> riso = new List<double>();
                // The loop runs over the length of the current array, so the voltage array must be
                // at least as long. A zero current gives an infinite or NaN ratio, and a NaN
                // anywhere except the last position makes RangePlotMIC throw.
                for (int i=0;i<data[0].Length;i++)
                {
                    riso.Add(data[1][i]/data[0][i]);
                }

                // Each call returns the rescaled values and, through the out argument, the title
                // with the chosen prefix inserted. The time series is never rescaled.
                seriaRISO.dataY = RangePlotMIC(riso.ToArray(), seriaRISO.text, out this.seriaRISO.text);
                seriaCurrent.dataY = RangePlotMIC(data[0],this.seriaCurrent.text,out this.seriaCurrent.text);
                seriaVoltage.dataY =RangePlotMIC(data[1], this.seriaVoltage.text, out this.seriaVoltage.text);
                seriaTime.dataY = data[2];
                    //szukanie min i maksimum z wykresu.
                if (m_timeAfter != 0 && m_timeBefore != 0)
                {
                    List<double[]> Wykresy = new List<double[]>();
                    // data[0] and data[1] were already rescaled in place by the calls above, and
                    // the Riso values are taken from the rescaled series. The range therefore uses
                    // prefixed values.
                    Wykresy.Add(data[0]);
                    Wykresy.Add(data[1]);
                        Wykresy.Add(seriaRISO.dataY);
                    foreach (double[] daneDoWykresu in Wykresy)
                    {
                        foreach(double A in daneDoWykresu)
                        {
                            if (m_maxValue < A) m_maxValue = A;
                            if (m_minValue > A) m_minValue = A;
                        }
                    }
                }
                }
                catch (Exception)
                { }
            }
        }
        /// <summary>
        /// Every y title ends with a one-character unit followed by ']', which GenerateYAxisTitle
        /// relies on when it inserts the prefix.
        /// </summary>
        private void generateSeries(bool isSt)
        {
            seriaRISO = new frmChart.chartSeries();
            seriaRISO.name = "Ω";
            seriaRISO.text = isSt == false ? "Riso[Ω]" : "Riso S/T[Ω]";
            seriaCurrent = new frmChart.chartSeries();
            seriaCurrent.name = "A";
            seriaCurrent.text = isSt == false ? "I[A]" : "I S/T[A]";
            seriaVoltage = new frmChart.chartSeries();
            seriaVoltage.name = "V";
            seriaVoltage.text = isSt == false ? "U[V]" : "U S/T[V]";
            seriaTime = new frmChart.chartSeries();
            seriaTime.name = "time";
            seriaTime.text = "t[s]";
        }
        /// <summary>
        /// Chooses one prefix for the whole series, then scales every nonzero value by it, writing
        /// into the passed array. Example: for [0, 0.00002, 0.0005] titled "I[A]", 0 selects
        /// nothing and the other two fall in the milli band, so the title becomes "I[mA]" and the
        /// values become 0, 0.02 and 0.5.
        /// </summary>
        private double[] RangePlotMIC(double[] dane, string NazwaSeri,out string nazwa)
        {
            //W tym miejscu zostanie wykonane ujednolicenie osi y odnośnie istniejących przedrostków
            //aby to zrobić, należy określic w pierwszym kroku, który przedrostek przyjąć.
            nazwa = NazwaSeri;
            PrzedrostkiJednostek przedrostek = PrzedrostkiJednostek.empty;
            for (int i = 0; i < dane.Length; i++)
            {
                // A NaN is accepted only as the last element: it is dropped, a new shorter array
                // is used from here on, and the scan stops.
                if (double.IsNaN(dane[i]))
                {
                    if (i == dane.Length-1)
                    {
                        List<double> list = new List<double>();
                        list.AddRange(dane);
                        list.RemoveAt(i);
                        dane = list.ToArray();
                        break;
                    }
                    else throw new Exception();
                }
                // Below 1, each band raises the choice to its own prefix when the current choice
                // is smaller, so the largest such prefix wins. Zero, negative values and values
                // under 1e-14 select nothing.
                if (dane[i] < 1)
                {
                    if (dane[i] >= 0.01) //0.01 - 0.99
                    {
                        // brak
                        if (i != 0 && dane[i] != 0)
                        {
                            if (przedrostek == PrzedrostkiJednostek.empty) przedrostek = PrzedrostkiJednostek.bez;
                            else if (przedrostek < PrzedrostkiJednostek.bez) przedrostek = PrzedrostkiJednostek.bez;
                        }
                    }
                    else if (dane[i] >= 0.000010)
                    {
                        //mili
                        if (przedrostek == PrzedrostkiJednostek.empty) przedrostek = PrzedrostkiJednostek.m;
                        else if (przedrostek < PrzedrostkiJednostek.m) przedrostek = PrzedrostkiJednostek.m;
                    }
                    else if (dane[i] >= 0.00000001)
                    {
                        //mikro
                        if (przedrostek == PrzedrostkiJednostek.empty) przedrostek = PrzedrostkiJednostek.µ;
                        else if (przedrostek < PrzedrostkiJednostek.µ) przedrostek = PrzedrostkiJednostek.µ;
                    }
                    else if (dane[i] >= 0.00000000001)
                    {
                        //nano
                        if (przedrostek == PrzedrostkiJednostek.empty) przedrostek = PrzedrostkiJednostek.n;
                        else if (przedrostek <PrzedrostkiJednostek.n ) przedrostek =  PrzedrostkiJednostek.n;
                    }
                    else if (dane[i] >= 0.00000000000001)
                    {
                        //piko
                        if (przedrostek == PrzedrostkiJednostek.empty) przedrostek = PrzedrostkiJednostek.p;
                        else if (przedrostek < PrzedrostkiJednostek.p) przedrostek = PrzedrostkiJednostek.p;
                    }
                }
                else if (dane[i] < 1000)
                {
                    //brak
                    if (i != 0 && dane[i] != 0)
                    {
                        // From 1 upward, each band lowers the choice to its own prefix when the
                        // current choice is larger, and values of 1e15 or more select nothing. A
                        // choice made on one side of 1 is never moved by values on the other side,
                        // so whichever side is met first decides.
                        if (przedrostek == PrzedrostkiJednostek.empty) przedrostek = PrzedrostkiJednostek.bez;
                        else if (przedrostek > PrzedrostkiJednostek.bez) przedrostek = PrzedrostkiJednostek.bez;
                    }
                }
                else if (dane[i] < 1000000)
                {
                    if (przedrostek == PrzedrostkiJednostek.empty) przedrostek = PrzedrostkiJednostek.k;
                    else if (przedrostek > PrzedrostkiJednostek.k) przedrostek = PrzedrostkiJednostek.k;
                } 
                else if (dane[i] < 1000000000)
                {
                    if (przedrostek == PrzedrostkiJednostek.empty) przedrostek = PrzedrostkiJednostek.M;
                    else if (przedrostek > PrzedrostkiJednostek.M) przedrostek = PrzedrostkiJednostek.M;
                }
                else if (dane[i] < 1000000000000)
                {
                    if (przedrostek == PrzedrostkiJednostek.empty) przedrostek = PrzedrostkiJednostek.G;
                    else if (przedrostek > PrzedrostkiJednostek.G) przedrostek = PrzedrostkiJednostek.G;
                }
                else if (dane[i] < 1000000000000000)
                {
                    if (przedrostek == PrzedrostkiJednostek.empty) przedrostek = PrzedrostkiJednostek.T;
                    else if (przedrostek > PrzedrostkiJednostek.T) przedrostek = PrzedrostkiJednostek.T;
                }
            }
            // A single letter is inserted only when a real prefix was chosen. Those prefix names
            // are the only ones that Convert.ToChar can turn into one character.
            if (przedrostek != PrzedrostkiJednostek.empty && przedrostek != PrzedrostkiJednostek.bez)
            {
                nazwa = GenerateYAxisTitle(nazwa.ToCharArray(), przedrostek);
            }
            // Prefixes below bez multiply and those above divide, so the values read in the new
            // unit. For example, 2500000 under M becomes 2.5.
            switch (przedrostek)
            {
                case PrzedrostkiJednostek.m:
                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0)
                            dane[i] = dane[i] * 1000;
                    }
                    break;
                case PrzedrostkiJednostek.µ:
                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0)
                            dane[i] = dane[i] * 1000000;
                    }
                    break;
                case PrzedrostkiJednostek.n:
                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0)
                            dane[i] = dane[i] * 1000000000;
                    }
                    break;
                case PrzedrostkiJednostek.p:
                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0)
                            dane[i] = dane[i] * 1000000000000;
                    }
                    break;
                case PrzedrostkiJednostek.k:
                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0)
                            dane[i] = dane[i] / 1000;
                    }
                    break;
                case PrzedrostkiJednostek.M:
                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0)
                            dane[i] = dane[i] / 1000000;
                    }
                    break;
                case PrzedrostkiJednostek.G:
                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0)
                            dane[i] = dane[i] / 1000000000;
                    }
                    break;
                case PrzedrostkiJednostek.T:
                    for (int i = 0; i < dane.Length; i++)
                    {
                        if (dane[i] != 0)
                            dane[i] = dane[i] / 1000000000000;
                    }
                    break;
                default: break;

            }
            return dane;
        }
        /// <summary>
        /// Inserts the letter two characters from the end, before the unit and its bracket, so
        /// "Riso[Ω]" with k becomes "Riso[kΩ]".
        /// </summary>
        private string GenerateYAxisTitle(char[] title, PrzedrostkiJednostek Przedrostek)
        {
            List<char> nazwa = new List<char>(title);
            nazwa.Insert(nazwa.Count - 2, Convert.ToChar(Przedrostek.ToString()));
            return new string(nazwa.ToArray());
        }
        public double TimeBefore
        { get {return m_timeBefore;} }
        public double TimeAfter
        { get { return m_timeAfter; } }
        /// <summary>
        /// Min and max start at 0, so the range always includes 0. They stay 0 unless both time
        /// values are nonzero, and they are in the prefixed units of the current, voltage and Riso
        /// series.
        /// </summary>
        public double MinValue
        { get { return m_minValue; } }
        public double MaxValue
        { get { return m_maxValue; } }
        internal frmChart.chartSeries SeriaTime { get => seriaTime; set => seriaTime = value; }
        internal frmChart.chartSeries SeriaVoltage { get => seriaVoltage; set => seriaVoltage = value; }
        internal frmChart.chartSeries SeriaCurrent { get => seriaCurrent; set => seriaCurrent = value; }
        internal frmChart.chartSeries SeriaRISO { get => seriaRISO; set => seriaRISO = value; }
    }
}
