// Stand-in for the maker's meter library (DaslFetcher): meter search. The "port" searched is the
// folder named by the environment variable READER5_METERS_DIR; each *.xml meter file in it is one
// meter (layout in MeterFile.cs). No folder set means no meter is found.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using DaslFetcher.Meters;

namespace DaslFetcher.DataProviders
{
    public class Fetcher
    {
        public const string MetersDirVariable = "READER5_METERS_DIR";

        /// <summary>
        /// Model-name prefixes (upper case, without '_') of each meter group, indexed by the
        /// program's group number: PAT=1, PE, TreeMemory, LUX, MIC, MIE, MMR, MPI, MRP, MRU, MZC,
        /// PatSend, RemoteControllMeter=13.
        /// </summary>
        private static readonly string[] GroupPrefixes =
        {
            "", "PAT NPAT SPAT METPAT", "PE", "NM2024", "LX", "MIC ELVALIXMIC", "MIE", "MMR", "MPI", "MRP", "MRU", "MZC",
            "PAT NPAT SPAT METPAT", "MULTI M5K",
        };

        private volatile bool _abort;

        /// <summary>Meters found by the last search; null after MeterSearchFinished means the search failed.</summary>
        public List<Meter> AvailableMeters { get; private set; } = new List<Meter>();

        public event EventHandler SearchUpdated;
        public event EventHandler MeterSearchFinished;

        public void SearchMeters(string port) => Search(m => true);

        public void SearchMeters(List<int> groups, string port) => Search(m =>
        {
            string name = m.ToString().Replace("_", "").ToUpperInvariant();
            return groups.Any(g => g > 0 && g < GroupPrefixes.Length && GroupPrefixes[g].Split(' ').Any(name.StartsWith));
        });

        public void SearchMeters(List<Meter.MeterModel> models, string port) => Search(models.Contains);

        public void AbortSearch() => _abort = true;

        private void Search(Func<Meter.MeterModel, bool> wanted)
        {
            _abort = false;
            AvailableMeters = new List<Meter>();
            new Thread(() =>
            {
                try
                {
                    string dir = Environment.GetEnvironmentVariable(MetersDirVariable);
                    if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                        foreach (string file in Directory.GetFiles(dir, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                        {
                            if (_abort) break;
                            Thread.Sleep(50);
                            Meter meter;
                            try { meter = new Meter(file, XDocument.Load(file).Root); }
                            catch (Exception ex) { Logger.LogError(file + ": " + ex.Message); continue; }
                            if (!wanted(meter.Model)) continue;
                            AvailableMeters.Add(meter);
                            SearchUpdated?.Invoke(this, EventArgs.Empty);
                        }
                }
                catch (Exception ex) { Logger.LogError(ex); AvailableMeters = null; }
                try { MeterSearchFinished?.Invoke(this, EventArgs.Empty); }
                catch (Exception ex) { Logger.LogError(ex); }
            }) { IsBackground = true }.Start();
        }
    }
}
