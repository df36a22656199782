using System;
using System.Drawing;
using System.Drawing.Printing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Klasa rozszerzająca PrintDocument - zawiera informacje dotyczące ustawień strony i ustawień drukarki
    /// ortaz metody niezbędne do prawidłowego funkcjnowania podglądu i wydruku
    /// </summary>
    internal class BraroRaPrintDocument : PrintDocument
    {
        /// <summary>
        /// Obiekt ze zdefiniowanymi ustawieniami
        /// </summary>
        protected ParametryDrukuClass parametry;
        /// <summary>
        /// Punkt definiujący widok kilku stron, domyślnie ustawione na 1, 1
        /// </summary>
        internal System.Drawing.Point multiPageView
        {
            get
            {
                return parametry.multiPageView;
            }
        }
        /// <summary>
        /// Statyczna właściwość zwracająca liczbę stron w trakcie drukowania
        /// </summary>
        internal static int lastPage;
        /// <summary>
        /// Właściwość zwracająca całkowitą liczbę stron do wydrukowania
        /// </summary>
        protected int pageCount;
        /// <summary>
        /// Właściwość zwracająca całkowitą liczbe stron
        /// </summary>
        internal int PageCount
        {
            get
            {
                return pageCount;
            }
        }
        /// <summary>
        /// Właściwość definiująca czy operacja wydruku dotyczy podglądu wydruku
        /// </summary>
        internal bool isPreview = true;
        /// <summary>
        /// Właściwość zawierająca informacje o ostatnio wydrukowanym obiekcie
        /// </summary>
        protected int previusIndexElement = -1;

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="_parametry">Obiekt zawierający informacje niezbędne do wydruku</param>
        internal BraroRaPrintDocument(ParametryDrukuClass _parametry)
        {
            this.parametry = _parametry;
            // Page and printer settings are shared with the parameters object, so changes made
            // through the document show up there as well.
            this.DefaultPageSettings = parametry.ustawieniaStrony;
            this.DocumentName = System.Windows.Forms.Application.ProductName;
            this.PrinterSettings = parametry.ustawieniaDrukarki;
        }
        /// <summary>
        /// Metoda wywoływana na początku wydruku lub podglądu wydruku
        /// </summary>
        /// <param name="e">Argumenty eventu</param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            pageCount = 0;
            this.parametry.currentElementIndex = 0;
            // Page-range handling is applied only to real printing; preview always renders every
            // page. The controller tells a preview, since Mono leaves e.PrintAction unset.
            this.isPreview = PrintController.IsPreview;
            if (this.isPreview)
            {
                // lastPage is reset only for preview, so a real print keeps the count from the
                // earlier preview until OnEndPrint overwrites it.
                lastPage = 0;
            }
            // PrintInstruction holds static state shared by all documents, so it is reset at each
            // start; two documents printing at once would overwrite each other.
            PrintInstruction.pageNumber = 0;
            PrintInstruction.parametry = parametry;
        }
        /// <summary>
        /// Mono's libgdiplus draws text on the printer's page in points whatever the page unit,
        /// 100/72 too large and too far, so there the page takes points scaled by 0.72, the
        /// hundredths of an inch the layout uses.
        /// </summary>
        protected void SetPrinterPageUnit(Graphics graphics)
        {
            if (isPreview || Environment.OSVersion.Platform != PlatformID.Unix) return;
            graphics.PageUnit = GraphicsUnit.Point;
            graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0f, 0f, 0.72f, 0f, 0f);
        }
        /// <summary>
        /// Metoda wywoływana na każdą drukowana stronę
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // pageCount is one-based here: the first page printed gets pageNumber 1.
            pageCount++;
            PrintInstruction.kartka = e;
            SetPrinterPageUnit(e.Graphics);
            PrintInstruction.pageNumber = pageCount;
            PrintCurrentElement(e);
            PrintDemo();
            // Derived parameter classes decide continuation; the base HasMoreElements always
            // returns false, giving a one-page document.
            e.HasMorePages = PrintInstruction.parametry.HasMoreElements();
            if (!isPreview)
            {
                if (PrintInstruction.parametry.ustawieniaDrukarki.PrintRange == PrintRange.SomePages)
                {
                    // Stops after ToPage; e.g. ToPage 5 ends the job once page 5 has been drawn,
                    // even if elements remain.
                    if (PrintInstruction.pageNumber + 1 > PrintInstruction.parametry.ustawieniaDrukarki.ToPage)
                    {
                        e.HasMorePages = false;
                    }
                }
            }
        }
        /// <summary>
        /// Nadpisana metodawywoływana po zakończeniu wszystkich wydruków
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEndPrint(PrintEventArgs e)
        {
            base.OnEndPrint(e);
            // Clearing the flag means a later job is treated as a real print until OnBeginPrint
            // reads PrintController.IsPreview again.
            this.isPreview = false;
            // Includes discarded pages skipped before FromPage.
            lastPage = this.pageCount;
        }
        /// <summary>
        /// Domyślna metoda sprawdzająca ustawienia stron
        /// </summary>
        /// <param name="e"></param>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            // When printing a SomePages range, pages before FromPage are rendered onto an
            // off-screen bitmap and thrown away so element state advances as if they were printed;
            // e.g. FromPage 3 renders pages 1 and 2 here and returns before page 3, which reaches
            // OnPrintPage.
            do
            {
                PrintCurrentElementPageSize(e);
                // Preview, full-range prints and pages at or after FromPage need no skipping, so
                // the real page settings are queried and the method returns.
                if (isPreview || PrintInstruction.parametry.ustawieniaDrukarki.PrintRange != PrintRange.SomePages
                    || PrintInstruction.pageNumber + 1 >= PrintInstruction.parametry.ustawieniaDrukarki.FromPage)
                {
                    return;
                }
                // The discard bitmap takes the paper size; margins carve out the margin rectangle
                // so layout matches a real page.
                Bitmap b = new Bitmap(e.PageSettings.PaperSize.Width, e.PageSettings.PaperSize.Height);
                Bitmap tmp = new Bitmap((System.Drawing.Image)b);
                // Fixed 100 dpi matches the hundredths-of-an-inch units used by PageSettings, so
                // one paper unit is one pixel.
                tmp.SetResolution(100, 100);
                Graphics g = System.Drawing.Graphics.FromImage(tmp);
                g.FillRectangle(new SolidBrush(Color.White), g.ClipBounds);
                System.Drawing.Rectangle rect1 = new System.Drawing.Rectangle(e.PageSettings.Margins.Left, e.PageSettings.Margins.Top,
                    b.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right,
                    b.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom);
                System.Drawing.Rectangle rect2 = new System.Drawing.Rectangle(0, 0, b.Width, b.Height);
                PrintInstruction.kartka = new PrintPageEventArgs(g, rect1, rect2, e.PageSettings);

                // Skipped pages still count, so pageNumber stays equal to the physical page index
                // within the document.
                pageCount++;
                PrintInstruction.pageNumber = pageCount;
                PrintCurrentElement(PrintInstruction.kartka);
                PrintDemo();
                PrintInstruction.kartka.HasMorePages = PrintInstruction.parametry.HasMoreElements();

            } while (!isPreview && pageCount + 1 < PrintInstruction.parametry.ustawieniaDrukarki.FromPage);

            // The page-size query is repeated so the settings in e belong to the first page
            // actually printed, not the last discarded one.
            PrintCurrentElementPageSize(e);
            return;
        }
        /// <summary>
        /// Metoda właściwa
        /// </summary>
        /// <param name="e"></param>
        protected virtual void PrintCurrentElement(PrintPageEventArgs e)
        {
        }
        /// <summary>
        /// Domyślna metoda właściwa
        /// </summary>
        /// <param name="e"></param>
        protected virtual void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
        }
        /// <summary>
        /// Metoda rysuje nazwę użytkownika na wydrukowanej stronie w przypadku gdy oprogramowanie jest w wersji 
        /// DEMO.
        /// </summary>
        internal void PrintDemo()
        {
            if (Registration.IsDemo)
            {
               // The origin moves to the bottom-left corner and rotates by the diagonal angle, so
               // the user name runs from bottom-left toward top-right; e.g. 850x1100 gives about
               // -52 degrees.
               PrintInstruction.kartka.Graphics.TranslateTransform(PrintInstruction.kartka.PageBounds.Left, PrintInstruction.kartka.PageBounds.Bottom);
                        // The angle is rounded to whole degrees by Convert.ToInt32.
                        PrintInstruction.kartka.Graphics.RotateTransform(Convert.ToInt32(System.Math.Atan2(-PrintInstruction.kartka.PageBounds.Height, PrintInstruction.kartka.PageBounds.Width) * (180 / System.Math.PI)));
                // Alpha 100 of 255 keeps the name semi-transparent over page content.
                PrintInstruction.kartka.Graphics.DrawString(Registration.UserName, new Font("Arial", 200, FontStyle.Bold), new SolidBrush(Color.FromArgb(100, Color.Black)), new System.Drawing.PointF((float)200, -100));
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
    /// <summary>
    /// Klas bazowa definiująca parametry druku
    /// </summary>
    internal class ParametryDrukuClass
    {
        /// <summary>
        /// -1 means no printing has started; OnBeginPrint sets it to 0.
        /// </summary>
        internal int currentElementIndex = -1;
        internal int currentElementMeasurment;
        /// <summary>
        /// Default 1,1 shows a single page in preview.
        /// </summary>
        internal System.Drawing.Point multiPageView = new System.Drawing.Point(1, 1);
        /// <summary>
        /// Właściwość definiująca ustawienia drukarki
        /// </summary>
        internal System.Drawing.Printing.PrinterSettings ustawieniaDrukarki;
        /// <summary>
        /// Właściwość definiująca ustawienia strony
        /// </summary>
        internal System.Drawing.Printing.PageSettings ustawieniaStrony;
        /// <summary>
        /// Właściwość definiująca schemat kolorów
        /// </summary>
        internal ColorSchematClassBase schematKolorow;
        /// <summary>
        /// Wirtualna metoda sprawdzająca czy mamy do wydrukowania więcej 1 strony
        /// </summary>
        /// <returns>do nadpisania w klasach pochodnych</returns>
        internal virtual bool HasMoreElements()
        {
            return false;
        }
        /// <summary>
        /// Metoda zwracająca obiekt klasy BraroRaPrintDocument
        /// </summary>
        /// <returns>do nadpisania w klasach pochodnych</returns>
        internal virtual BraroRaPrintDocument GenerateDocumentRenderer()
        {
            // The base parameters build no renderer; callers must handle null unless a derived
            // class overrides this.
            return null;
        }
    }
    /// <summary>
    /// Klasa definiująca schematy kolorów podczas wydruku
    /// </summary>
    internal class ColorSchematClassBase
    {
        /// <summary>
        /// Właściwość definiująca czy w czasie drukowania wszystkie kolory mają być konwertowane na czarny i biały
        /// </summary>
        internal bool BlacAndWhiteMode
        {
            get { return _blackEndWhiteMode; }
        }
        /// <summary>
        /// Właściwość prywatna
        /// </summary>
        protected bool _blackEndWhiteMode;
        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="blackEndWhiteMode"></param>
        public ColorSchematClassBase(bool blackEndWhiteMode)
        {
            _blackEndWhiteMode = blackEndWhiteMode;
        }
        /// <summary>
        /// Metoda ustawiająca właściwości kolorów w trybie czarny i biały
        /// </summary>
        protected virtual void setBlackEndWhiteMode()
        {

        }
    }
    /// <summary>
    /// Klasa opisująca parametry stylu kontrolki
    /// </summary>
    internal class Styl
    {
        /// <summary>
        /// Właściwość definiująca font kontrolki
        /// </summary>
        internal Font font = new Font("Arial", 10, FontStyle.Regular);
        /// <summary>
        /// Właściwość definiująca kolor czcionki kontrolki
        /// </summary>
        internal Color fontColor = Color.Black;
        /// <summary>
        /// Właściwość definiująca kolor tła kontrolki
        /// </summary>
        internal Color backgroundColor = Color.White;
        /// <summary>
        /// Właściwość definiująca kolor linii kontrolki
        /// </summary>
        internal Color borderColort = Color.Black;
        /// <summary>
        /// Właściowść definiuje wyrównanie tekstu w pionie w obrębie kontrolki
        /// </summary>
        internal StringAlignment wyrownanie;
        /// <summary>
        /// KOnstruktor klasy
        /// </summary>
        public Styl()
        {
        }
    }
}
