/*
 * Keeps a count and a running number for each of thirteen measurement kinds and turns them into
 * "#n" suffixes. Callers set a Count property first. After that, each read of the matching Index
 * property returns "#1", "#2" and so on, or an empty string when the count is below 2. All counts
 * and numbers start at 1, and the numbers are only reset by creating a new instance.
 */
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    class MultiBoxCounter
    {
        /// <summary>
        /// Each count defaults to 1. The Index getters treat a count of 1 as a single item that
        /// needs no suffix.
        /// </summary>
        int _rpeCount = 1;
        int _visualCount = 1;
        int _risoCount = 1;
        int _isubCount = 1;
        int _ipeCount = 1;
        int _ideltaCount = 1;
        int _itCount = 1;
        int _powerCount = 1;
        int _iecCount = 1;
        int _iecCompleteCount = 1;
        int _rcdCount = 1;
        int _hvCount = 1;
        int _iclampCount = 1;

        /// <summary>
        /// Holds the next number each Index getter will hand out. It only advances on reads made
        /// while the matching count is 2 or more.
        /// </summary>
        int _rpeIndex = 1;
        int _visualIndex = 1;
        int _risoIndex = 1;
        int _isubIndex = 1;
        int _ipeIndex = 1;
        int _ideltaIndex = 1;
        int _itIndex = 1;
        int _powerIndex = 1;
        int _iecIndex = 1;
        int _iecCompleteIndex = 1;
        int _rcdIndex = 1;
        int _hvIndex = 1;
        int _iclampIndex = 1;

        public MultiBoxCounter()
        {
          
        }
        /// <summary>
        /// Setting a count neither resets nor limits its index, so reads go past the count. With
        /// RpeCount at 2, a third read of RpeIndex returns "#3".
        /// </summary>
        public int RpeCount
        {
            get { return _rpeCount; }
            set { _rpeCount = value; }
        }

        public int VisualCount
        {
            get { return _visualCount; }
            set { _visualCount = value; }
        }

        public int RisoCount
        {
            get { return _risoCount; }
            set { _risoCount = value; }
        }

        public int IsubCount
        {
            get { return _isubCount; }
            set { _isubCount = value; }
        }

        public int IpeCount
        {
            get { return _ipeCount; }
            set { _ipeCount = value; }
        }

        public int IdeltaCount
        {
            get { return _ideltaCount; }
            set { _ideltaCount = value; }
        }

        public int ItCount
        {
            get { return _itCount; }
            set { _itCount = value; }
        }

        public int PowerCount
        {
            get { return _powerCount; }
            set { _powerCount = value; }
        }

        public int IecCount
        {
            get { return _iecCount; }
            set { _iecCount = value; }
        }

        public int IecCompleteCount
        {
            get { return _iecCompleteCount; }
            set { _iecCompleteCount = value; }
        }

        public int RcdCount
        {
            get { return _rcdCount; }
            set { _rcdCount = value; }
        }

        public int HvCount
        {
            get { return _hvCount; }
            set { _hvCount = value; }
        }

        public int IclampCount
        {
            get {return _iclampCount; }
            set { _iclampCount = value; }
        }




        /// <summary>
        /// Reading this property changes state: every read while the count is 2 or more uses up a
        /// number. Reading it twice for one item shifts every later suffix by one. Example: with
        /// RpeCount = 3, three reads return "#1", "#2" and "#3".
        /// </summary>
        public string RpeIndex
        {
            get { if (_rpeCount < 2) return "";
                string ret  = "#" + _rpeIndex.ToString(); _rpeIndex++;  return ret; }
        }

        /// <summary>
        /// The remaining Index getters follow the same rule, each with its own count and running
        /// number, so reading one kind never advances another.
        /// </summary>
        public string VisualIndex
        {
            get {
                if (_visualCount < 2) return "";
                string ret = "#" + _visualIndex.ToString(); _visualIndex++; return ret;
            }
            
        }
        public string RisoIndex
        {
            get {
                if (_risoCount < 2) return ""; 
                string ret = "#" + _risoIndex.ToString(); _risoIndex++; return ret;
            }
        }

        public string IsubIndex
        {
            get {
                if (_isubCount < 2) return "";
                string ret = "#" + _isubIndex.ToString(); _isubIndex++; return ret;
                
            }
        }

        public string IpeIndex
        {
            get { if (_ipeCount < 2) return "";
                string ret = "#" + _ipeIndex.ToString(); _ipeIndex++; return ret;
                 }
        }

        public string IdeltaIndex
        {
            get { if (_ideltaCount < 2) return "";
                string ret = "#" + _ideltaIndex.ToString(); _ideltaIndex++; return ret;
                  }
        }

        public string ItIndex
        {
            get { if (_itCount < 2) return "";
                string ret = "#" + _itIndex.ToString(); _itIndex++; return ret;
                  }
        }

        public string PowerIndex
        {
            get { if (_powerCount < 2) return "";
                string ret = "#" + _powerIndex.ToString(); _powerIndex++; return ret;
                  }
        }

        public string IecIndex
        {
            get { if (_iecCount < 2) return "";
                string ret = "#" + _iecIndex.ToString(); _iecIndex++; return ret;
                  }
        }

        public string IecCompleteIndex
        {
            get { if (_iecCompleteCount < 2) return "";
                string ret = "#" + _iecCompleteIndex.ToString(); _iecCompleteIndex++; return ret;
                  }
        }

        public string RcdIndex
        {
            get { if (_rcdCount < 2) return "";
                string ret = "#" + _rcdIndex.ToString(); _rcdIndex++; return ret;
                  }
        }

        public string HvIndex
        {
            get { if (_hvCount < 2) return "";
                string ret = "#" + _hvIndex.ToString(); _hvIndex++; return ret;
                  }
        }

        public string IclampIndex
        {
            get { if (_iclampCount < 2) return "";
                string ret = "#" + _iclampIndex.ToString(); _iclampIndex++; return ret;
                  }
        }
    }
}
