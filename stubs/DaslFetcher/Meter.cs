// Stand-in for the maker's meter library (DaslFetcher): one meter, found by Fetcher. No real meter
// is talked to: the meter is simulated by its file (layout in MeterFile.cs). Each operation runs on
// a worker thread and raises OperationProgress, then its finished event or OperationError, from
// that thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;

namespace DaslFetcher
{
    public static class Logger
    {
        public static void LogError(string message) => Console.Error.WriteLine("DaslFetcher: " + message);
        public static void LogError(Exception ex) => LogError(ex.ToString());
    }
}

namespace DaslFetcher.Meters
{
    public class OperationErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Callers check different spellings of the same error, so those are one value:
        /// every PIN spelling, FileNotFound/FileNotFount, Read/TransferError, WrongFile/UnknownError,
        /// FileExists/StructureAlreadyExists. 0 is "no error".
        /// </summary>
        public enum OperationErrorType
        {
            PinInvalid = 1, Pin_Invalid = 1, PINError = 1, InvalidPin = 1, MD_InvalidPin = 1,
            FileNotFound = 2, FileNotFount = 2,
            Read = 3, TransferError = 3,
            WrongFile = 4, UnknownError = 4,
            FileExists = 5, StructureAlreadyExists = 5,
            FileBusied = 6, NotEnoughMemory, NotSupportedInCurrentState, SizeBiggerLimit, BluetoothConnected,
        }
        public OperationErrorEventArgs(OperationErrorType type) { ErrorType = type; }
        public OperationErrorType ErrorType { get; }
    }

    public class OperationProgressEventArgs : EventArgs
    {
        public OperationProgressEventArgs(int value) { ProgressValue = value; }
        public int ProgressValue { get; }
    }

    public class StructureReadEventArgs : EventArgs
    {
        public StructureReadEventArgs(MemoryStructure structure) { Structure = structure; }
        public MemoryStructure Structure { get; }
    }

    public class ConfigRetrievedEventArgs : EventArgs
    {
        public ConfigRetrievedEventArgs(StructureConfig config) { Config = config; }
        public StructureConfig Config { get; }
    }

    public class MeterBasicInformation
    {
        public string MeterName { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>The PIN the program gives for the next operations (not the meter's own PIN).</summary>
        public string PinCode { get; set; }
        public string SoftwareVersion { get; set; }
        public bool OldSoftwareVersion { get; set; }
    }

    public static class MeterHelper
    {
        public static bool IsEsonel(Meter.MeterModel model) => Meter.MeterHelper.IsEsonel(model);
    }

    /// <summary>Thrown inside an operation to end it with that error.</summary>
    internal class MeterException : Exception
    {
        public MeterException(OperationErrorEventArgs.OperationErrorType type) { Type = type; }
        public OperationErrorEventArgs.OperationErrorType Type { get; }
    }

    public class Meter
    {
        /// <summary>
        /// Every model the program names. MPI530 and MPI530_DualCore carry the codes 20 and 58 that
        /// the program compares with (the two logger models with a group header).
        /// </summary>
        public enum MeterModel
        {
            None = 0, Unknown, UNSUPPORTED_METER, MPI530 = 20, MPI530_DualCore = 58,
            C_520 = 100, CMC156, CMC256, CMC_100A, CMC_356, Cobra, Cobra_250_1000000, EurotestComfort500A, Gamma1,
            IRQP_IRQ3, LXQ_SUR4, M5_K1, M5_K2, M5_K3, M5_K4, METPAT, MIC_10k1, MIC_10k1_v2, MIC_10k2, MIC_10k4,
            MIC_10k4_POMIARY_AUTOMATYCZNE, MIC_10k5, MIC_10k_1, MIC_15k, MIC_15k1, MIC_1_10000, MIC_20, MIC_20_144,
            MIC_PLUS_10000, MIE_MIC200, MIE_MIC2020, MIT555, MMR_540, MPI_510, MPI_520, MPI_525, MPI_530, MPI_540,
            MRU_120, MRU_200, MZC340PV, M_371, Mikroomomierz_MI2166, Mikroomomierz_MI2167, Mikroomomierz_MI2168,
            Multi5, MultiRS232, MultiRS485, MultiWifi, MultiWifiRJ, MultiWifiTetra, NM_2024, NM_2024RS485,
            NM_2024_h_2024, NM_2024_h_2024_1, NM_2024_h_2024_C, NM_2024_h_2024_C_1, NPATZM, PAT805, PAT805Temperature,
            PAT805_KEYBOARD, PAT805_PRO, PAT806, PAT806_KEYBOARD, PAT810, PAT815, PAT886, PAT_61850, PAT_707, PAT_805,
            PAT_806, PAT_850, PAT_IPG, PAT_PQM, PATio820, PATio825, PATio835, PATplus_805, PATplus_806, PM8_Q,
            PTB_TPS4, PTB_TPSM, PTB_TPSM1, Piccolo, Piccolo_4000, Piccolo_6000, Piccolo_8000_General, SPAT806, SPATZM,
            Taltevan_Radiary_Imagin, UNIWERSAL, VAL5_485, VEL7, elvalixMIC10000, elvalixMIC20, elvalixPQ910, nPAT806,
        }

        public static class MeterHelper
        {
            /// <summary>Meters whose results come as .esonel files and that keep an SFTP file area.</summary>
            public static bool IsEsonel(MeterModel model) => model == MeterModel.M_371 || model.ToString().StartsWith("MIC_10k") || model == MeterModel.MIC_15k1;
        }

        private readonly string _file;
        private volatile bool _abort;

        internal Meter(string file, XElement root)
        {
            _file = file;
            Model = MeterFile.Model(root);
            BasicInformation = new MeterBasicInformation
            {
                MeterName = (string)root.Attribute("Name") ?? Model.ToString(),
                SerialNumber = (string)root.Attribute("Serial") ?? "",
                SoftwareVersion = (string)root.Attribute("Software") ?? "",
                OldSoftwareVersion = (bool?)root.Attribute("OldSoftware") ?? false,
            };
            InterfaceDescription = (string)root.Attribute("Interface") ?? "";
            SupportedStructures = ((string)root.Element("Supports") ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => (MemoryStructure.MemoryType)Enum.Parse(typeof(MemoryStructure.MemoryType), s)).ToList();
        }

        public MeterModel Model { get; }
        public MeterBasicInformation BasicInformation { get; }
        public string InterfaceDescription { get; }
        public List<MemoryStructure.MemoryType> SupportedStructures { get; }
        public bool IsOperationInProgress { get; private set; }

        public event EventHandler<OperationProgressEventArgs> OperationProgress;
        public event EventHandler<OperationErrorEventArgs> OperationError;
        public event EventHandler<StructureReadEventArgs> StructureReadingFinished;
        public event EventHandler<ConfigRetrievedEventArgs> ConfigRetrievingFinished;
        public event EventHandler SendingStructureFinished;

        /// <summary>SettingsConfig → SettingsStructure, FilesConfig → FilesStructure of SelectedFile, else banks and cells.</summary>
        public void ReadStructure(StructureConfig config) => Run(false, root =>
        {
            if (config is SettingsConfig) return MeterFile.ReadSettings(root);
            if (config is FilesConfig fc) return MeterFile.CopyOut(root, fc);
            return MeterFile.ReadBanks(root);
        }, r => StructureReadingFinished?.Invoke(this, new StructureReadEventArgs((MemoryStructure)r)));

        /// <summary>Every memory type gets the meter's file list.</summary>
        public void RetrieveStructureConfig(MemoryStructure.MemoryType type) => Run(false,
            root => MeterFile.ReadFilesConfig(root),
            r => ConfigRetrievingFinished?.Invoke(this, new ConfigRetrievedEventArgs((StructureConfig)r)));

        public void SendStructure(MemoryStructure structure) => Run(true, root =>
        {
            if (structure is SettingsStructure s) MeterFile.WriteSettings(root, s);
            else if (structure is BanksAndCellsStructure b) MeterFile.WriteBanks(root, b);
            else if (structure is FilesStructure f) MeterFile.CopyIn(root, f.FileInformation, f.Destinition, f.Overwrite);
            else if (structure is SFTPStructure t) MeterFile.CopyIn(root, t.FileInformation, null, true);
            return null;
        }, r => SendingStructureFinished?.Invoke(this, EventArgs.Empty));

        public void SendStructure(SettingsStructure structure) => SendStructure((MemoryStructure)structure);

        public void SendStructure(StructureConfig config, Structures.Base.NodeTree tree, uint page) => Run(true, root =>
        {
            MeterFile.WriteTree(root, tree, page);
            return null;
        }, r => SendingStructureFinished?.Invoke(this, EventArgs.Empty));

        public void AbortOperation() => _abort = true;

        public void CloseCommunication() => _abort = true;

        /// <summary>
        /// Runs one operation on a worker thread: PIN check, progress, work on the meter's file
        /// (saved afterwards when <paramref name="write"/>), then the finished event or OperationError.
        /// An aborted operation raises nothing more.
        /// </summary>
        private void Run(bool write, Func<XElement, object> work, Action<object> finished)
        {
            _abort = false;
            IsOperationInProgress = true;
            new Thread(() =>
            {
                object result = null;
                OperationErrorEventArgs.OperationErrorType? error = null;
                try
                {
                    XDocument doc = XDocument.Load(_file);
                    string pin = (string)doc.Root.Attribute("Pin");
                    if (!string.IsNullOrEmpty(pin) && pin != BasicInformation.PinCode)
                        throw new MeterException(OperationErrorEventArgs.OperationErrorType.PinInvalid);
                    for (int p = 0; p < 100 && !_abort; p += 25)
                    {
                        OperationProgress?.Invoke(this, new OperationProgressEventArgs(p));
                        Thread.Sleep(20);
                    }
                    if (_abort) { IsOperationInProgress = false; return; }
                    result = work(doc.Root);
                    if (write) doc.Save(_file);
                    OperationProgress?.Invoke(this, new OperationProgressEventArgs(100));
                }
                catch (MeterException ex) { error = ex.Type; }
                catch (IOException ex) { Logger.LogError(ex); error = OperationErrorEventArgs.OperationErrorType.Read; }
                catch (Exception ex) { Logger.LogError(ex); error = OperationErrorEventArgs.OperationErrorType.UnknownError; }
                IsOperationInProgress = false;
                if (_abort) return;
                try
                {
                    if (error.HasValue) OperationError?.Invoke(this, new OperationErrorEventArgs(error.Value));
                    else finished(result);
                }
                catch (Exception ex) { Logger.LogError(ex); }
            }) { IsBackground = true }.Start();
        }
    }
}
