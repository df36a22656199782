/*
 * Turns a print job into a PDF. OnStartPrint creates a shared PdfDocument, and OnStartPage gives
 * the printing code a Graphics that draws on a fresh white bitmap. OnEndPage copies that bitmap
 * onto a new A4 PDF page, and OnEndPrint offers a save dialog and then releases the document. The
 * two static fields carry the document and the current bitmap between these overrides, so they
 * rely on the print framework's call order: start print, then start/end page pairs, then end
 * print.
 */
using PdfSharp.Pdf;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;


using PdfSharp.Drawing;
using PdfSharp;

class MyPrintController : PrintController
{
    static PdfDocument pdfDocument;
    static Bitmap obrazek;
    string _defaultPath = "";
    internal string defaultPath
    {
        get { return _defaultPath; }
    }
    public delegate void ProgresCallbackFunction(int value);
    private event ProgresCallbackFunction CallbackProgres;

    public MyPrintController(string defaultPath, ProgresCallbackFunction functionCallback)
        : base()
    {
        CallbackProgres = functionCallback;
        _defaultPath = defaultPath;
    }
    public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
    {
        // PageCount does not yet include the page being started, so the callback gets a 1-based
        // page number: starting the third page reports 3.
        if (CallbackProgres != null) CallbackProgres(pdfDocument.PageCount + 1);
        obrazek = new Bitmap(e.PageBounds.Width, e.PageBounds.Height);
        // PageBounds is in hundredths of an inch, so at 100 dpi the bitmap's pixels match it one
        // to one; an A4 bounds of 827 by 1169 becomes an 8.27 by 11.69 inch image.
        obrazek.SetResolution(100, 100);
        Graphics tempGraph = Graphics.FromImage(obrazek);
        tempGraph.FillRectangle(new SolidBrush(Color.White), tempGraph.VisibleClipBounds);
        tempGraph.CompositingQuality = CompositingQuality.HighQuality;
        tempGraph.InterpolationMode = InterpolationMode.HighQualityBicubic;
        tempGraph.SmoothingMode = SmoothingMode.HighQuality;
        tempGraph.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        tempGraph.Flush();
        return tempGraph;
    }

    public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
    {
        pdfDocument = new PdfDocument();
        pdfDocument.Options.CompressContentStreams = true;
        pdfDocument.Info.Author = Application.ProductName + " v" + Application.ProductVersion;
    }

    public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
    {
        try
        {
            PdfPage tempPage = new PdfPage(pdfDocument);
            tempPage.Size = PageSize.A4;
            // Landscape is handled by rotating the page 90 degrees while its size stays A4.
            if (e.PageSettings.Landscape) tempPage.Rotate = 90;
            XGraphics tempGraf = XGraphics.FromPdfPage(tempPage);
            tempGraf.SmoothingMode = XSmoothingMode.HighQuality;

            // The PDFsharp core build has no GDI+ bridge, so the bitmap goes in as a PNG stream.
            var png = new System.IO.MemoryStream();
            obrazek.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            png.Position = 0;
            XImage img = XImage.FromStream(png);
            tempGraf.DrawImage(img, tempGraf.PageOrigin);
            pdfDocument.AddPage(tempPage);
        }
        catch (Exception ex)
        {
            // A failure is only logged, so that page is left out of the PDF and printing goes on.
            Logger.LogError("frmPrintPrewiew.OnEndPage:" + ex.Message);
        }
    }

    public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
    {
        // With no pages added, no dialog appears and the document is only released.
        if (pdfDocument.PageCount > 0)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.CheckFileExists = false;
            saveFile.CheckPathExists = true;
            saveFile.CreatePrompt = false;
            saveFile.DefaultExt = "pdf";
            saveFile.InitialDirectory = _defaultPath;
            saveFile.FileName = document.DocumentName;
            saveFile.Filter = "PDF file|*.pdf";
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                pdfDocument.Save(saveFile.FileName);
                // The full path of the saved file, not just its folder, becomes what defaultPath
                // returns afterwards.
                _defaultPath = saveFile.FileName;
                e.Cancel = false;
            }
            else
                e.Cancel = true;
        }
        pdfDocument.Close();
        pdfDocument.Dispose();
        pdfDocument = null;

        GC.Collect();
    }
}
