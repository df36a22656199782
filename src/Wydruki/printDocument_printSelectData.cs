/*
 * Builds a multi-page printout from a table of typed rows followed by a list of images, drawing
 * through the PrintInstruction helpers that share one vertical cursor, CursorY. OnBeginPrint
 * resets the counters and keeps a typed copy of the parameters. Each later PrintCurrentElement
 * call fills one page and sets HasMorePages. A page gets the footer, the title block on the first
 * page only, then as many rows as fit; a row printer that runs out of room returns false and
 * leaves the row index unchanged, so the next page retries that row. A measurement row may also
 * stop partway and resume from a saved value index, and images are printed only after every row is
 * done.
 */
using BraroRa.Wydruki;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using static BraroRa.Wydruki.PrintInstruction;

namespace Reader5.Wydruki
{
    /// <summary>
    /// Carries layout progress from one page callback to the next: its own counters, plus the row,
    /// value and image indices stored in _parametry.
    /// </summary>
    class printDocument_printSelectData : BraroRa.Wydruki.BraroRaPrintDocument
    {
        /// <summary>
        /// Static fonts shared by every instance: the 8-point regular font is used for measurement
        /// values and title details, the 10-point bold font for headings and row labels, and the
        /// 12-point bold italic font for the report title.
        /// </summary>
        private static Font czcionkaSmall = new Font("Arial", 8);
        private static Font czcionkaMidle = new Font("Arial", 10, FontStyle.Bold);
        private static Font czcionkaBig = new Font("Arial", 12, FontStyle.Italic | FontStyle.Bold);

        internal printDocument_printSelectData(ParametryDrukuClass _parametry)
           : base(_parametry)
        {
        }

        /// <summary>
        /// Runs before the first page. Every progress index is reset here so that a second print or
        /// preview of the same document starts again from row 0, image 0 and point number 0.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            parametry.currentElementIndex = 0;
            pageNumber = 0;
            CountPomiar = 0;
            // The rest of the class reads the parameters only through this typed field, so nothing
            // else works until this cast has run; it throws if the parameters are another type.
            _parametry = (parametryWydruku_PrintSelectData)parametry;
            _parametry.schematKolorow = new ColorSchematClassBase(false);
            _parametry.ImageElement = 0;
        }

        /// <summary>
        /// Counts pages already started; it is still 0 while the first page is being laid out, and
        /// that is what limits the title block to page one.
        /// </summary>
        int pageNumber = 0;

        /// <summary>
        /// Cursor position just after the footer is drawn on the current page. When CursorY still
        /// equals it, nothing has been printed on the page yet, and the fit tests let an oversized
        /// point or image through so that it cannot be deferred forever.
        /// </summary>
        float pageTopY;

        parametryWydruku_PrintSelectData _parametry;

        /// <summary>
        /// Page order: footer, title, rows, then images. Images are tried on the same call that
        /// finishes the rows, so they can share the last row page, and more pages are requested
        /// while either rows or images remain.
        /// </summary>
        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            PrintInstruction.PrintFoot(isPreview, "");
            pageTopY = PrintInstruction.CursorY;
            PrintTitle();
            pageNumber++;
            // The guard keeps PrintTestRow from indexing past the table, because its loop reads
            // the current row before it checks the count.
            if (_parametry.currentElementIndex < _parametry.dataGridviewtoPrint.Rows.Count)
                PrintTestRow();

            e.HasMorePages = _parametry.currentElementIndex < _parametry.dataGridviewtoPrint.Rows.Count;
            if (!e.HasMorePages)
            {
                PrintImage();
                e.HasMorePages = _parametry.ImageElement < _parametry.image.Count;
            }
        }

        /// <summary>
        /// Only the first page gets this block. It is a centered title, two side-by-side columns
        /// (object name and contractor, each with a heading from the language file), then the meter
        /// name, the print date and time and the file name, all framed by a 3D border from the top
        /// of the printable area.
        /// </summary>
        private void PrintTitle()
        {
            if (pageNumber == 0)
            {
                // Half the printable width; each of the two columns uses this minus a margin, so
                // the columns start at X + 10 and X + Width2 + 10.
                float Width2 = PrintInstruction.obszarZadruku.Width / 2;
                PrintTextParameter printTextParameter = new PrintTextParameter();
                printTextParameter.text = _parametry.title;
                printTextParameter.czcionka = czcionkaBig;
                printTextParameter.format.Alignment = StringAlignment.Center;
                printTextParameter.width_pix = PrintInstruction.obszarZadruku.Width - 20;
                PrintInstruction.CursorY += 5;
                PrintInstruction.CursorY = PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, printTextParameter, BorderTyp.Empty, 0, 0);

                PrintInstruction.CursorY += 5;
                printTextParameter.text = PrintInstruction.printLang.ReadString("print", "obiectName", "obiectName");
                printTextParameter.czcionka = czcionkaMidle;
                printTextParameter.format.Alignment = StringAlignment.Near;
                printTextParameter.width_pix = Width2 - 20;
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, printTextParameter, BorderTyp.Empty, 0, 0);

                printTextParameter.text = PrintInstruction.printLang.ReadString("print", "wykonawca", "wykonawca");
                printTextParameter.czcionka = czcionkaMidle;
                printTextParameter.format.Alignment = StringAlignment.Near;
                printTextParameter.width_pix = Width2 - 20;
                PrintInstruction.CursorY = PrintInstruction.CursorY = PrintText(PrintInstruction.obszarZadruku.X + Width2 + 10, PrintInstruction.CursorY, printTextParameter, BorderTyp.Empty, 0, 0);

                PrintInstruction.CursorY += 5;
                printTextParameter.text = _parametry.obiectName.Trim();
                printTextParameter.czcionka = czcionkaSmall;
                printTextParameter.format.Alignment = StringAlignment.Near;
                printTextParameter.width_pix = Width2 - 30;
                // The two column values can wrap to different heights, so both bottoms are kept
                // and the cursor later moves below the taller one. For example, if the left value
                // ends at 180 and the right at 210, the next line starts at 210 + 5.
                float y2 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 20, PrintInstruction.CursorY, printTextParameter, BorderTyp.Empty, 10, 0);

                printTextParameter.text = _parametry.wykonawca.Trim();
                printTextParameter.czcionka = czcionkaSmall;
                printTextParameter.format.Alignment = StringAlignment.Near;
                printTextParameter.width_pix = Width2 - 30;
                float y3 = PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + Width2 + 20, PrintInstruction.CursorY, printTextParameter, BorderTyp.Empty, 10, 0);

                PrintInstruction.CursorY = (y2 > y3) ? y2 : y3;

                PrintInstruction.CursorY += 5;
                printTextParameter.text = PrintInstruction.printLang.ReadString("print", "meterName", "meterName") + _parametry.meterName;
                printTextParameter.czcionka = czcionkaSmall;
                printTextParameter.format.Alignment = StringAlignment.Near;
                printTextParameter.width_pix = PrintInstruction.obszarZadruku.Width - 20;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, printTextParameter, BorderTyp.Empty, 0, 0);

                printTextParameter.text = PrintInstruction.printLang.ReadString("print", "data", "data") + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                printTextParameter.czcionka = czcionkaSmall;
                printTextParameter.format.Alignment = StringAlignment.Near;
                printTextParameter.width_pix = PrintInstruction.obszarZadruku.Width - 20;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, printTextParameter, BorderTyp.Empty, 0, 0);

                printTextParameter.text = PrintInstruction.printLang.ReadString("print", "file", "file") + _parametry.fileName;
                printTextParameter.czcionka = czcionkaSmall;
                printTextParameter.format.Alignment = StringAlignment.Near;
                printTextParameter.width_pix = PrintInstruction.obszarZadruku.Width - 20;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, printTextParameter, BorderTyp.Empty, 0, 0);

                PrintInstruction.CursorY += 10;
                // The frame's height is the distance from the top of the printable area to the
                // current cursor, so it encloses everything drawn above plus the 10-unit gap just
                // added.
                PrintInstruction.PrintBorder(new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.obszarZadruku.Y, PrintInstruction.obszarZadruku.Width, PrintInstruction.CursorY - PrintInstruction.obszarZadruku.Y), BorderTyp.Telbetor3D);
                PrintInstruction.CursorY += 20;
            }
        }

        /// <summary>
        /// Resumes from ImageElement and stops at the first image that does not fit. That image
        /// becomes the first one tried on the next page, because the index is advanced only after
        /// an image has been printed.
        /// </summary>
        private void PrintImage()
        {
            for (int index = _parametry.ImageElement; index < _parametry.image.Count; index++)
            {
                if (PrintImage(_parametry.image[index]) == false)
                    return;
                _parametry.ImageElement++;
            }
        }

        /// <summary>
        /// Scales the image to the full printable width and keeps its aspect ratio. Height =
        /// ImageHeight / (ImageWidth / Width). For example, a 1000 x 500 image on a 700-wide area
        /// prints 350 high. Returns false and draws nothing when the image plus the 20-unit gap
        /// does not fit in the space left, unless nothing is printed on the page yet; then the
        /// image is shrunk to the space left.
        /// </summary>
        public Boolean PrintImage(Image image)
        {
            float Width = PrintInstruction.obszarZadruku.Width;
            float ImageWidth = image.Width;
            float Image_Height = image.Height;
            float Height = Image_Height/ (ImageWidth / Width);           //przeliczenie wymiarów

            // The first test compares the space left with the scaled height plus a 20-unit margin;
            // the second lets an image through on an empty page even when it is too tall.
            if (PrintInstruction.obszarZadruku.Height - PrintInstruction.CursorY - Height > 20 || PrintInstruction.CursorY == pageTopY)
            {
                PrintInstruction.CursorY += 20;
                // Clamping happens only on that empty-page path. For example, with a page height
                // of 1000 and the cursor at 300 after the gap, a 900-high image is given a
                // 700-high box.
                if (PrintInstruction.obszarZadruku.Height - PrintInstruction.CursorY < Height)
                    Height = PrintInstruction.obszarZadruku.Height - PrintInstruction.CursorY;
                PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, image, new RectangleF(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, Width, Height));
                PrintInstruction.CursorY += Height;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Running number printed beside each point row. It is reset per print job and incremented
        /// in PrintPunkt.
        /// </summary>
        int CountPomiar;

        /// <summary>
        /// Values stored as ints in the table's "rowType" column. The row printers handle each type
        /// differently, and any other value is skipped.
        /// </summary>
        internal enum enumRowType
        {
            Obiekt = 0,
            Punkt = 1,
            Funkcja = 2,
            Pomiar = 3,
        }

        /// <summary>
        /// Prints rows from the current index until one fails to fit or the table ends. A break
        /// inside the switch only leaves the switch, and a return leaves the index on the unprinted
        /// row for the next page. Rows whose rowType is not a boxed int, such as DBNull, are
        /// skipped without printing.
        /// </summary>
        private void PrintTestRow()
        {
            while (true)
            {
                if (_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex]["rowType"] is int)
                {
                    switch ((enumRowType)(int)_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex]["rowType"])
                    {
                        case enumRowType.Obiekt:
                            if (PrintObiekt(_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex], _parametry.currentElementIndex))
                            {
                                _parametry.currentElementIndex += 1;
                                break;
                            }
                            else
                                return;
                        case enumRowType.Punkt:
                            // A point is printed only if it fits together with the rows up to its
                            // first measurement. This keeps a point heading from being left alone
                            // at the bottom of a page. At the top of a page it is printed anyway.
                            if (PrintInstruction.CursorY == pageTopY || CheckMeasurmentIsFit())
                            {
                                if (PrintPunkt(_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex]))
                                {
                                    _parametry.currentElementIndex += 1;
                                    break;
                                }
                                else
                                    return;
                            }
                            else
                                return;
                        case enumRowType.Funkcja:
                            if (PrintFunkcja(_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex]))
                            {
                                _parametry.currentElementIndex += 1;
                                break;
                            }
                            else
                                return;
                        case enumRowType.Pomiar:
                            if (PrintWynik(_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex]))
                            {
                                _parametry.currentElementIndex += 1;
                                break;
                            }
                            else
                                return;
                        default:
                            _parametry.currentElementIndex += 1;
                            break;
                    }
                }
                else
                    _parametry.currentElementIndex++;

                if (_parametry.currentElementIndex >= _parametry.dataGridviewtoPrint.Rows.Count)
                    break;
            }
        }

        /// <summary>
        /// The object heading is a centered full-width label on a sky-blue background. The index is
        /// used only to drop the 10-unit gap before the very first row of the table.
        /// </summary>
        private Boolean PrintObiekt(DataRow wiersz, int index)
        {
            PrintTextParameter p = new PrintTextParameter();
            p.text = wiersz["Col0"].ToString();
            p.czcionka = czcionkaMidle;
            p.format.Alignment = StringAlignment.Center;
            p.width_pix = PrintInstruction.obszarZadruku.Width;

            float Height = 10;
            PrintInstruction.CursorY += (index == 0) ? 0 : 10;

            RectangleF _azRect1 = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, Height);
            // The height is measured before drawing so the label is printed only when its whole
            // box ends above the bottom of the printable area; otherwise nothing is drawn and
            // false is returned.
            Height = PrintInstruction.PrintTextHeight(_azRect1.X, p, BorderTyp.Normal, 10, 0);

            _azRect1.Height = Height;
            if (_azRect1.Bottom < PrintInstruction.obszarZadruku.Bottom)
            {
                PrintInstruction.CursorY = PrintInstruction.PrintLabel(_azRect1.X, _azRect1.Y, p, BorderTyp.Normal, 10, Color.SkyBlue, false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A point row is drawn as a boxed line: a 20-wide cell holding the running number, then
        /// the point text, with three column rules and a top rule. The number is taken before the
        /// fit test, and the 10-unit gap is added to the cursor before it.
        /// </summary>
        private Boolean PrintPunkt(DataRow wiersz)
        {
            PrintInstruction.PrintTextParameter _p;

            CountPomiar++;

            PrintInstruction.CursorY += 10;

            _p = new PrintTextParameter();
            _p.text = wiersz["Col0"].ToString();
            _p.czcionka = czcionkaMidle;
            _p.format.Alignment = StringAlignment.Near;
            _p.width_pix = PrintInstruction.obszarZadruku.Width - 20;

            RectangleF _azRect1;
            float Height1 = 10;

            _azRect1 = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, Height1);
            Height1 = PrintInstruction.PrintTextHeight(_azRect1.X, _p, BorderTyp.Normal, 10, 0);

            _azRect1.Height = Height1;
            if (_azRect1.Bottom < PrintInstruction.obszarZadruku.Bottom)
            {
                PrintInstruction.PrintTextParameter _p1 = new PrintTextParameter();
                _p1.text = CountPomiar.ToString();
                _p1.czcionka = czcionkaMidle;
                _p1.format.Alignment = StringAlignment.Near;
                _p1.format.LineAlignment = StringAlignment.Center;
                _p1.width_pix = PrintInstruction.obszarZadruku.Width;
                // Both labels start at the same Y; the number cell spans the full width here but
                // is drawn first, and the silver text label then covers from X + 20 onward.
                PrintInstruction.CursorY = PrintInstruction.PrintLabel(_azRect1.X, _azRect1.Y, _p1, BorderTyp.Empty, 10, Color.White, true);

                PrintInstruction.CursorY = PrintInstruction.PrintLabel(_azRect1.X + 20, _azRect1.Y, _p, BorderTyp.Empty, 10, Color.Silver, false);

                // The rule positions, left edge, X + 20 and right edge, match those of the
                // function and measurement rows, so the rows below continue the same column lines.
                PrintInstruction.PrintLineH(_azRect1.Left, _azRect1.Y, _azRect1.Height, BorderTyp.Normal);
                PrintInstruction.PrintLineH(_azRect1.Left + 20, _azRect1.Y, _azRect1.Height, BorderTyp.Normal);
                PrintInstruction.PrintLineH(_azRect1.Right, _azRect1.Y, _azRect1.Height, BorderTyp.Normal);

                PrintInstruction.PrintLineW(_azRect1.X, _azRect1.Top, _azRect1.Width, BorderTyp.Normal);


                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// A function row is indented 20 units under the point. Its column rules extend 5 units
        /// below the text, to cover the 5-unit gap added afterwards, so they meet the next row's
        /// rules without a break.
        /// </summary>
        private Boolean PrintFunkcja(DataRow wiersz)
        {
            PrintInstruction.PrintTextParameter _p;

            _p = new PrintTextParameter();
            _p.text = wiersz["Col0"].ToString();
            _p.czcionka = czcionkaMidle;
            _p.format.Alignment = StringAlignment.Near;
            _p.width_pix = PrintInstruction.obszarZadruku.Width;

            RectangleF _azRect1;
            float Height1 = 10;

            _azRect1 = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, Height1);
            Height1 = PrintInstruction.PrintTextWithFormatingCalculateSize(_p).Height;

            _azRect1.Height = Height1;
            if (_azRect1.Bottom < PrintInstruction.obszarZadruku.Bottom)
            {
                PrintInstruction.CursorY = PrintInstruction.PrintTextWithFormating(_azRect1.X + 20, _azRect1.Y, _p, BorderTyp.Empty, 10, Color.White);

                PrintInstruction.PrintLineH(_azRect1.Left, _azRect1.Y, _azRect1.Height + 5, BorderTyp.Normal);
                PrintInstruction.PrintLineH(_azRect1.Left + 20, _azRect1.Y, _azRect1.Height + 5, BorderTyp.Normal);
                PrintInstruction.PrintLineH(_azRect1.Right, _azRect1.Y, _azRect1.Height + 5, BorderTyp.Normal);

                PrintInstruction.CursorY += 5;
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Prints a semicolon-separated list of values in three columns of width / 3 starting at X
        /// + 20. It can stop midway: currentElementMeasurment holds the index of the first
        /// unprinted value and is reset to 0 only when the row is finished or has no string value.
        /// </summary>
        private Boolean PrintWynik(DataRow wiersz)
        {
            PrintInstruction.PrintTextParameter _p;
            if (wiersz["Col0"] is string)
            {
                // Trailing semicolons are removed before splitting so a list like "1;2;3;" gives
                // three values, not a fourth empty one.
                string[] wynikTablica = ((string)wiersz["Col0"]).Trim().TrimEnd(';').Split(';');
                float width = PrintInstruction.obszarZadruku.Width / 3;
                if (wynikTablica.Length > 0)
                {
                    float y1 = PrintInstruction.CursorY;
                    _p = new PrintTextParameter();
                    _p.czcionka = czcionkaSmall;
                    _p.format.Alignment = StringAlignment.Near;
                    _p.width_pix = width;

                    // Sets x one step before the resume column so the loop's first increment lands
                    // on it. For example, resuming at value 4: 4 % 3 = 1 gives x = X + 20, and the
                    // loop adds width, giving column 1. Starting at 0 gives X + 20 - width, which
                    // the loop's reset for index 0 replaces.
                    float x = PrintInstruction.obszarZadruku.X + 20 + (_parametry.currentElementMeasurment % 3 - 1) * width;
                    for (int index = _parametry.currentElementMeasurment; index < wynikTablica.Length; index++)
                    {
                        _p.text = wynikTablica[index];
                        if (index % 3 != 0)
                            x += width;
                        else
                            x = PrintInstruction.obszarZadruku.X + 20;

                        SizeF w = PrintInstruction.PrintTextWithFormatingCalculateSize(_p);
                        // A value is printed only if its measured height ends above the page
                        // bottom. On failure the rules are closed down to the current cursor and
                        // false is returned, so the next page continues from this value.
                        if (PrintInstruction.CursorY + w.Height < PrintInstruction.obszarZadruku.Bottom)
                        {
                            // If the last value would overflow the right edge of its column, it
                            // moves to a new line at the left margin, 15 units down.
                            if ((index == wynikTablica.Length - 1) && PrintInstruction.obszarZadruku.Right < (x + w.Width))
                            {
                                PrintInstruction.CursorY += 15;
                                x = PrintInstruction.obszarZadruku.X + 20;
                            }

                            // The index is advanced before drawing because, once the fit test
                            // passes, the value counts as printed for any resume.
                            _parametry.currentElementMeasurment++;
                            float CursorY = PrintInstruction.PrintTextWithFormating(x, PrintInstruction.CursorY, _p, BorderTyp.Empty, 10, Color.White);

                            // After each third value the cursor moves down a fixed 15 units to
                            // start the next line; other values share the current line.
                            if (index % 3 == 2)
                                PrintInstruction.CursorY += 15;

                            // After the last value the cursor is set to the bottom of that text,
                            // and the three column rules are drawn from the row's starting Y down
                            // to it.
                            if (index == wynikTablica.Length - 1)
                            {
                                PrintInstruction.CursorY = CursorY;
                                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Left, y1, PrintInstruction.CursorY - y1, BorderTyp.Normal);
                                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Left + 20, y1, PrintInstruction.CursorY - y1, BorderTyp.Normal);
                                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, y1, PrintInstruction.CursorY - y1, BorderTyp.Normal);

                                // The closing rule starts at X + 20 when the next row is a
                                // function, leaving the point's number column open. It spans the
                                // full width before any other row and at the end of the table.
                                if (_parametry.currentElementIndex != _parametry.dataGridviewtoPrint.Rows.Count - 1)
                                {
                                    if ((enumRowType)Convert.ToInt16(_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex + 1]["rowType"]) == enumRowType.Funkcja)
                                        PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.Left + 20, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width - 20, BorderTyp.Normal);
                                    else
                                        PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, BorderTyp.Normal);
                                }
                                else
                                    PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, BorderTyp.Normal);
                            }

                        }
                        else
                        {
                            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Left, y1, PrintInstruction.CursorY - y1, BorderTyp.Normal);
                            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Left + 20, y1, PrintInstruction.CursorY - y1, BorderTyp.Normal);
                            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, y1, PrintInstruction.CursorY - y1, BorderTyp.Normal);

                            return false;
                        }
                    }
                }
                _parametry.currentElementMeasurment = 0;
                return true;
            }
            else
            {
                _parametry.currentElementMeasurment = 0;
                return true;
            }
        }

        /// <summary>
        /// Decides whether a point row may be printed here. It sums the estimated heights of the
        /// rows from the point up to the first measurement row, then checks that the total plus a
        /// 20-unit margin ends above the page bottom. A measurement marked too long (-1), or no
        /// measurement before the table ends, counts as fitting.
        /// </summary>
        private Boolean CheckMeasurmentIsFit()
        {
            int i = _parametry.currentElementIndex;
            float Height = 0;
            while (true)
            {
                if (_parametry.dataGridviewtoPrint.Rows[i]["rowType"] is int)
                {
                    switch ((enumRowType)(int)_parametry.dataGridviewtoPrint.Rows[i]["rowType"])
                    {
                        case enumRowType.Obiekt:
                            Height += CalculateObiekt(_parametry.dataGridviewtoPrint.Rows[i]);
                            break;
                        case enumRowType.Punkt:
                            Height += CalculatePunkt(_parametry.dataGridviewtoPrint.Rows[i]);
                            break;
                        case enumRowType.Funkcja:
                            Height += CalculateFunkcja(_parametry.dataGridviewtoPrint.Rows[i]);
                            break;
                        case enumRowType.Pomiar:
                            float calculateWynikHeigth = CalculateWynik(_parametry.dataGridviewtoPrint.Rows[i]);
                            if (calculateWynikHeigth != -1)
                            {
                                Height += calculateWynikHeigth;
                                RectangleF rect = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, Height);
                                // For example, with the cursor at 700, estimated rows totalling 90
                                // and a bottom at 800, 790 + 20 is not below 800, so the point is
                                // deferred to the next page.
                                if (rect.Bottom + 20 < PrintInstruction.obszarZadruku.Bottom)
                                    return true;
                                else
                                    return false;
                            }
                            else
                                return true;
                        default:
                            i++;
                            break;
                    }
                }
                else
                    i++;

                i++;
                if (i >= _parametry.dataGridviewtoPrint.Rows.Count)
                    break;
            }
            return true;
        }

        /// <summary>
        /// Measures an object heading the same way PrintObiekt does, without the 10-unit gap that
        /// PrintObiekt adds above it.
        /// </summary>
        private float CalculateObiekt(DataRow wiersz)
        {
            PrintInstruction.PrintTextParameter _p;

            _p = new PrintTextParameter();
            _p.text = wiersz["Col0"].ToString();
            _p.czcionka = czcionkaMidle;
            _p.format.Alignment = StringAlignment.Center;
            _p.width_pix = PrintInstruction.obszarZadruku.Width;

            return PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, _p, BorderTyp.Normal, 10, 0);
        }

        /// <summary>
        /// Uses the same text and width as PrintPunkt. The 10-unit gap is added to the shared
        /// cursor, not to the returned height, so the rest of the fit test in CheckMeasurmentIsFit
        /// starts 10 units lower.
        /// </summary>
        private float CalculatePunkt(DataRow wiersz)
        {
            PrintInstruction.PrintTextParameter _p;


            PrintInstruction.CursorY += 10;

            _p = new PrintTextParameter();
            _p.text = wiersz["Col0"].ToString();
            _p.czcionka = czcionkaMidle;
            _p.format.Alignment = StringAlignment.Near;
            _p.width_pix = PrintInstruction.obszarZadruku.Width - 20;

            return PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, _p, BorderTyp.Normal, 10, 0);
        }

        /// <summary>
        /// Matches the height PrintFunkcja measures, without the 5-unit gap PrintFunkcja adds after
        /// the row.
        /// </summary>
        private float CalculateFunkcja(DataRow wiersz)
        {
            PrintInstruction.PrintTextParameter _p;

            _p = new PrintTextParameter();
            _p.text = wiersz["Col0"].ToString();
            _p.czcionka = czcionkaMidle;
            _p.format.Alignment = StringAlignment.Near;
            _p.width_pix = PrintInstruction.obszarZadruku.Width;
            return PrintInstruction.PrintTextWithFormatingCalculateSize(_p).Height;
        }

        /// <summary>
        /// Estimates a measurement row's height as one line height times the number of three-column
        /// lines, ceil(n / 3), using the first value as the sample. For example, 7 values give 7 /
        /// 3 = 2 plus 1 for the remainder, so 3 lines. More than 50 values return -1, and a value
        /// that is not a string returns 0.
        /// </summary>
        private float CalculateWynik(DataRow wiersz)
        {
            PrintInstruction.PrintTextParameter _p;
            if (wiersz["Col0"] is string)
            {
                string[] wynikTablica = ((string)wiersz["Col0"]).Trim().TrimEnd(';').Split(';');
                float width = PrintInstruction.obszarZadruku.Width / 3;

                if (wynikTablica.Length > 50)
                    return -1;

                if (wynikTablica.Length > 0)
                {
                    _p = new PrintTextParameter();
                    _p.czcionka = czcionkaSmall;
                    _p.format.Alignment = StringAlignment.Near;
                    _p.width_pix = width;

                    _p.text = wynikTablica[0].Replace('.', ',');

                    SizeF wSize = PrintInstruction.PrintTextWithFormatingCalculateSize(_p);
                    int lastWidthCount = wynikTablica.Length / 3;
                    if (wynikTablica.Length % 3 != 0)
                        lastWidthCount++;
                    return wSize.Height * lastWidthCount;
                }

            }
            return 0;
        }

    }


}
