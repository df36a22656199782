using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Reader5
{
    /// <summary>
    /// User settings kept between runs in setting.xml in the user's application data folder:
    /// named values (e.g. currentLanguage, LastOpenPath) and the list of recently opened files.
    /// </summary>
    internal class ClassSetting
    {
        private const int MaxLastOpenFiles = 10;
        private readonly string _file;
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
        private readonly List<string> _lastOpenFiles = new List<string>();

        public ClassSetting()
        {
            _file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName, "setting.xml");
            // A missing or damaged file starts with empty settings.
            if (!File.Exists(_file)) return;
            try
            {
                XElement root = XDocument.Load(_file).Root;
                foreach (XElement e in root.Elements("value")) _values[(string)e.Attribute("key")] = e.Value;
                _lastOpenFiles.AddRange(root.Elements("file").Select(e => e.Value));
            }
            catch (Exception ex) { Logger.LogError(ex); }
        }

        public string GetValue(string key, string defaultValue)
        {
            string value;
            return _values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public void AddValue(string key, string value, bool save)
        {
            _values[key] = value;
            if (save) Save();
        }

        /// <summary>
        /// Recently opened files, the newest first.
        /// </summary>
        public List<string> GetLastOpenFile()
        {
            return new List<string>(_lastOpenFiles);
        }

        public void AddLasOpenFile(string path)
        {
            _lastOpenFiles.RemoveAll(f => string.Equals(f, path, StringComparison.OrdinalIgnoreCase));
            _lastOpenFiles.Insert(0, path);
            if (_lastOpenFiles.Count > MaxLastOpenFiles) _lastOpenFiles.RemoveRange(MaxLastOpenFiles, _lastOpenFiles.Count - MaxLastOpenFiles);
            Save();
        }

        /// <summary>
        /// Folder of the last opened file; the documents folder until one is opened.
        /// </summary>
        public string LastOpenPath
        {
            get { return GetValue("LastOpenPath", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)); }
            set { AddValue("LastOpenPath", value, true); }
        }

        private void Save()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_file));
                new XElement("setting",
                    _values.Select(v => new XElement("value", new XAttribute("key", v.Key), v.Value)),
                    _lastOpenFiles.Select(f => new XElement("file", f))).Save(_file);
            }
            catch (Exception ex) { Logger.LogError(ex); }
        }
    }
}
