using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    /// <summary>
    /// Use it as a superToolTip. It's content can be colorful and shiny.
    /// </summary>
    public partial class SuperToolTip : UserControl
    {

        #region Constructors
        public SuperToolTip()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sizes the control to the minimum size that the HTML panel reports for the content.
        /// Scrolling is turned off so the whole tooltip is shown at that size.
        /// </summary>
        public SuperToolTip(string htmlString): this()
        {
            this.htmlPanel1.Text = htmlString;
            this.htmlPanel1.AutoScroll = false;
            Size = htmlPanel1.AutoScrollMinSize;
        }
        #endregion
    }
}
