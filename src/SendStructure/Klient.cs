using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Reader5.SendStructure
{
    public class Klient
    {
        private string _number;
        private string _name;
        private string _description;
        private string _adress;
        private string _city;
        private string _zipCode;
        public string Number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
        }

        public string Adress
        {
            get
            {
                return _adress;
            }
        }

        public string City
        {
            get
            {
                return _city;
            }
        }

        public string ZipCode
        {
            get
            {
                return _zipCode;
            }
        }

        public List<StructureElement> elementy = new List<StructureElement>();

        public Klient(string number, string name, string description, string adress, string city, string zipcode)
        {
            // Every argument is dereferenced by .Length below, so a null argument throws
            // NullReferenceException.
            _number = number;
            _name = name; 
            _description = description;
            _adress = adress;
            _city = city;
            _zipCode = zipcode;

            // Obcięcie tekstu - pola mogą mieć ograniczona liczbę znaków
            if (_number.Length > 64){ _number = _number.Substring(0, 64);}
            // Name is capped at 8 characters before sanitising, so the result can end up shorter
            // than 8 after invalid characters are removed.
            if (_name.Length > 8) { _name = _name.Substring(0, 8); }
            if (_description.Length > 64) { _description = _description.Substring(0, 64); }
            if (_adress.Length > 64) { _adress = _adress.Substring(0, 64); }
            if (_city.Length > 32) { _city = _city.Substring(0, 32); }
            if (_zipCode.Length > 12) { _zipCode = _zipCode.Substring(0, 12); }

            // Runs after truncation, so the final name is at most 8 characters unless it falls
            // back to the default name, which is longer.
            _name = ValidateFileName(_name);
        }

        /// <summary>
        /// Keeps only ASCII letters, digits, underscores and hyphens, with spaces turned into
        /// underscores; a result of 2 characters or fewer is replaced by "default_" plus the
        /// current timestamp.
        /// </summary>
        private static string ValidateFileName(string fileName)
        {
            // .[] Microsoft Windows 95/98 FAT16      - 8    + 3, Brak wielkości liter
            // .[X] Windows XP/Win 7/Win 8 (NTFS)     - 255  + N/A , spacje i wielkie litery
            // .[X] Windows 8.1/Win 10 (NTFS/exFAT)   - 255  + N/A , spacje i wielkie litery
            // .[] Apple Mac OS Classic HFS           - 31   + N/A
            // .[X] Apple Mac OS X                    - 255  + N/A
            //
            // Red Hat RHL6 EXT2(OLD)                 - 255  + N/A, Rozróżnia wielkość liter
            // Free BSD 2.0 UFS2 (OLD)                - 255  + N/A, Rozróżnia wielkość liter
            // Linux ext4 [X]                         - 255  + N/A, Rozróżnia wielkość liter
            // FreeBSD UFS1, UFS2 with GEOM [X]       - 255  + N/A, Rozróżnia wielkość liter

            // Zawiera tylko litery, liczby, podkreślenia i myślniki
            fileName = Regex.Replace(fileName, @"[^a-zA-Z0-9_\- ]", string.Empty).Replace(' ', '_');

            // kazda ścieżka powinna mieć nazwę powyżej 2 znaków
            if (fileName?.Length > 2)
                return fileName;
            // w przeciwnym wypadku, zmiana na nazwę domyślną z datą
            var prefix = ("default_");
            // "hh" is the 12-hour clock with no AM/PM marker, so 09:00 and 21:00 give the same
            // text.
            var date = DateTime.Now.ToString("yyyy-MM-dd_hh-mm-ss");
            return prefix + date;
        }
    }

    public class StructureElement
    {
        public StructureElement Parent;
        public string Key;
        public string Text;
        public string Name;
        public string ShortName;
        public List<StructureElement> children;

        /// <summary>
        /// Depth from the root: a root element is 0, and its child is 1.
        /// </summary>
        public int Level
        {
            get
            {
                int i = 0;
                var p = this;
                while (p != null && p.Parent != null)
                {
                    p = p.Parent;
                    i++;
                }

                return i;
            }
        }
        /// <summary>
        /// Joins Text from the root down with backslashes, so a root "A" with a child "B" gives
        /// "A\B".
        /// </summary>
        public string Path
        {
            get
            {
                string s = Text;
                var p = this;
                while (p != null && p.Parent != null)
                {
                    p = p.Parent;
                    s = p.Text + "\\" + s;
                }
                return s;
            }
        }
        
        /// <summary>
        /// Children are not linked here; the caller sets the children list and the parent's
        /// reference itself.
        /// </summary>
        public StructureElement(StructureElement parent, string key, string text, string name = null, string shortName = null)
        {
            Key = key;
            Text = text;
            Parent = parent;
            this.Name = name;
            this.ShortName = shortName;
        }
    }
}
