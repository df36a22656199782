using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.DataProviders;

namespace Reader5.OdczytZMiernika
{
    /// <summary>
    /// Base of every page shown in frmReadFromMeter / frmKonfiguracja. The host shows Title above
    /// the page and calls isHidding/isShowing when it swaps pages and CleanupControl when it drops
    /// one.
    /// </summary>
    internal class baseControlReadFromMeter : UserControl
    {
        // Language, fetcher and palette of the pages that assign them without declaring them
        // (MMR/PAT815 configuration pages, controlSendClientItem, PAT8xx Linux page, UpdateMeterControl).
        protected Lang ab;
        protected Fetcher ac;
        protected KryptonManager ad;
        protected Lang _lang;

        /// <summary>
        /// Page title, set by the page in its constructor.
        /// </summary>
        protected string _titleLabel = "";

        /// <summary>
        /// Set by a page while it works; the host's back button waits for it.
        /// </summary>
        internal bool isBusy;

        internal string Title
        {
            get { return _titleLabel; }
        }

        /// <summary>
        /// Frees what the page holds (editors, form hooks) before the host drops it.
        /// </summary>
        public virtual void CleanupControl()
        {
        }

        internal virtual void isShowing()
        {
        }

        internal virtual void isHidding()
        {
        }
    }
}
