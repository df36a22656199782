/*
 * Lays out the client's structure tree as a grid and prints it in landscape as a mosaic of pages,
 * each showing a tile of 10 columns by 6 rows. OnBeginPrint builds the grid once: each tree depth
 * becomes a row, and a node's children start in the node's own column, so wider subtrees push
 * later siblings to the right. Each page then draws one tile, moving left to right and then down
 * one band of six rows. Drawing goes through the static PrintInstruction state, and the end of the
 * map is signalled through parametry.currentElementIndex, which both OnPrintPage and
 * printTreeMapParameterPrint.HasMoreElements read.
 */
using Newtonsoft.Json;
using Reader5.SendStructure;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static BraroRa.Wydruki.BraroRaPrintDocument;
using BraroRa.Wydruki;

namespace Reader5.Wydruki
{
    class printDocument_printTreeMap : BraroRaPrintDocument
    {
        /// <summary>
        /// Grid of cells indexed [row][column], where a row is one tree depth; a cell can be null
        /// (padding), Empty (filler) or a drawable type.
        /// </summary>
        private List<List<rysunek>> tablicaMapy = null;
        /// <summary>
        /// Row length that NormaliseTablicaDzieci pads shorter rows up to; it is updated only while
        /// cells are placed in the main loop.
        /// </summary>
        private int maxX = 0;

        /// <summary>
        /// Tile size per page, 10 cells across and 6 down; PrintArray divides the printable area by
        /// these values, and paging steps by them.
        /// </summary>
        private readonly int columnMaxCount = 10;
        private readonly int rowsMaxCount = 6;

        /// <summary>
        /// page counts the pages drawn in this run; currentRow and currentColumn are the grid
        /// coordinates of the top-left cell of the next tile.
        /// </summary>
        int page;
        int currentRow;
        int currentColumn;

        /// <summary>
        /// Icons loaded in OnBeginPrint: dom marks Obiekt cells, drzwi marks Podobiekt cells, and
        /// gniazdo is drawn beside the iloscPunktow count in both.
        /// </summary>
        Image dom;
        Image gniazdo;
        Image drzwi;

        /// <summary>
        /// The 1-based tile column and tile row of the last page drawn; OnEndPrint stores them as
        /// the size of the mosaic.
        /// </summary>
        int iloscKartekKolumn = 0;
        int iloscKartekWierszy = 0;

        /// <summary>
        /// Cast of the base parametry; the parameter object must be a printTreeMapParameterPrint,
        /// or every access throws InvalidCastException.
        /// </summary>
        private printTreeMapParameterPrint _parametry { get { return (printTreeMapParameterPrint)parametry; } }

        internal printDocument_printTreeMap(ParametryDrukuClass _parametry) : base(_parametry) { }

        protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
        {
            base.OnBeginPrint(e);

            // The grid, icons and counters are all rebuilt here, so each print run of the same
            // document, such as a preview followed by printing, starts again at the top-left tile.
            UtworzTabliceMapy();
            // Shared static parameters for the PrintInstruction helpers that are called on each
            // page.
            BraroRa.Wydruki.PrintInstruction.parametry = this._parametry;

            dom = Zasoby.LoadImage("Resources.dom.png");
            gniazdo = Zasoby.LoadImage("Resources.gniazdo.png");
            drzwi = Zasoby.LoadImage("Resources.drzwi.png");

            page = 0;

            iloscKartekKolumn = 0;
            iloscKartekWierszy = 0;

            currentRow = 0;
            currentColumn = 0;
        }

        /// <summary>
        /// Places the top-level elements from row 0, column 0 with level -1, so their children get
        /// level 0, then pads the rows with null cells up to the widest row seen.
        /// </summary>
        private void UtworzTabliceMapy()
        {
            tablicaMapy = new List<List<rysunek>>();
            maxX = 0;

            TworzTabliceDzieci(_parametry.klient.elementy, 0, 0, -1);

            NormaliseTablicaDzieci(maxX);
        }

        /// <summary>
        /// Places dzieci on row startY from column startX and returns the first free column after
        /// them and all their descendants. A leaf takes one column. A node with children recurses
        /// into row startY+1 from its own column, and its next sibling goes at the column the
        /// recursion returns. Example with (row, column): top-level A with children B and C, then
        /// D, puts A at (0,0), B at (1,0) and C at (1,1); the recursion returns 2, so D lands at
        /// (0,2).
        /// </summary>
        private int TworzTabliceDzieci(List<StructureElement> dzieci, int startX, int startY, int currentLevel)
        {
            int x = startX;
            var parentCount = dzieci.Count;

            for (int i = 0; i < parentCount; i++)
            {
                // Rows and columns grow on demand; filler cells are new rysunek objects with typ
                // Empty, for which PrintElement draws nothing.
                if (tablicaMapy.Count <= startY)
                    tablicaMapy.Add(new List<rysunek>());

                while (tablicaMapy[startY].Count <= x)
                    tablicaMapy[startY].Add(new rysunek());

                if (maxX < tablicaMapy[startY].Count)
                    maxX = tablicaMapy[startY].Count;

                tablicaMapy[startY][x].opis = dzieci[i].Text;
                // The cell type follows the element's own Level, not the recursion depth: Level 0
                // draws as Obiekt, and anything else as Podobiekt.
                if (dzieci[i].Level == 0) tablicaMapy[startY][x].typ = rysunekTyp.Obiekt;
                else tablicaMapy[startY][x].typ = rysunekTyp.Podobiekt;
                // number is the 1-based position among siblings and count is the number of
                // siblings; PrintElement uses them for the number/count label and to choose which
                // connector lines to draw.
                tablicaMapy[startY][x].number = i + 1;
                tablicaMapy[startY][x].count = parentCount;
                tablicaMapy[startY][x].hasChildren = dzieci[i].children.Count > 0;
                tablicaMapy[startY][x].level = currentLevel;
                // Without the delegate, the count stays 0 and prints as " x 0".
                if (_parametry.iloscPunktowPomiarowych != null)
                    tablicaMapy[startY][x].iloscPunktow = _parametry.iloscPunktowPomiarowych(dzieci[i].Key).Count;

                if (dzieci[i].children.Count > 0)
                {
                    int maxChild = TworzTabliceDzieci(dzieci[i].children, x, startY + 1, currentLevel + 1);
                    // Connectors are added only below the top row. If this node is not the last
                    // sibling, the cells between it and the column where the next sibling goes
                    // become KreskaPozioma. Example: a node at column 2 whose subtree returns 5
                    // fills columns 3 and 4; the row is first padded so that index 5 exists.
                    if (startY > 0)
                    {
                        while (tablicaMapy[startY].Count <= maxChild)
                            tablicaMapy[startY].Add(new rysunek());

                        if (i < parentCount - 1)
                        {
                            for (int j = x + 1; j < maxChild; j++)
                                tablicaMapy[startY][j].typ = rysunekTyp.KreskaPozioma;
                        }
                    }

                    x = maxChild;
                }
                else x++;
            }

            return x;
        }

        /// <summary>
        /// Appends null cells until every row shorter than columnCount reaches that length; rows
        /// that are already longer are left as they are, and PrintElement skips null cells.
        /// </summary>
        private void NormaliseTablicaDzieci(int columnCount)
        {
            for (int i = 0; i < tablicaMapy.Count; i++)
                while (tablicaMapy[i].Count < columnCount)
                    tablicaMapy[i].Add(null);
        }

        /// <summary>
        /// Draws one tile per call. The footer shows the tile position as column/row, both 1-based:
        /// currentColumn 20 and currentRow 6 give "3/2".
        /// </summary>
        protected override void PrintCurrentElement(System.Drawing.Printing.PrintPageEventArgs e)
        {
            iloscKartekKolumn = (int)(currentColumn / this.columnMaxCount) + 1;
            iloscKartekWierszy = (int)(currentRow / this.rowsMaxCount) + 1;

            BraroRa.Wydruki.PrintInstruction.PrintFoot(
                this.isPreview,
                iloscKartekKolumn.ToString() + "/" + iloscKartekWierszy.ToString());

            PrintKlientBar();
            PrintArray(currentColumn, currentRow);

            // Paging moves right one tile at a time; once the tile start reaches the length of the
            // band's first row, it wraps to column 0 of the next band. Example: a first row of 23
            // cells gives tiles at columns 0, 10 and 20, then 30 ≥ 23 wraps to row 6.
            currentColumn += this.columnMaxCount;

            page++;
            pageCount = page;

            if (currentRow < tablicaMapy.Count && currentColumn >= tablicaMapy[currentRow].Count)
            {
                currentColumn = 0;
                currentRow += this.rowsMaxCount;
            }

            // currentElementIndex 1 means every band is printed, and OnPrintPage turns 0 into
            // HasMorePages. With an empty grid, the first page prints only the client bar, and the
            // job ends after it.
            if (currentRow >= tablicaMapy.Count) parametry.currentElementIndex = 1;
            else parametry.currentElementIndex = 0;
        }

        /// <summary>
        /// Only pages of the first band get the client name label; printing it moves CursorY down,
        /// so PrintArray's grid starts beneath it.
        /// </summary>
        private void PrintKlientBar()
        {
            if (currentRow == 0)
            {
                BraroRa.Wydruki.PrintInstruction.PrintTextParameter parametry = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
                parametry.czcionka = new Font("Arial", 12, FontStyle.Bold);
                parametry.kolor = Color.White;
                parametry.text = _parametry.klient.Name;

                BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.PrintLabel(
                    BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                    BraroRa.Wydruki.PrintInstruction.CursorY,
                    parametry,
                    BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty,
                    10,
                    Color.Black,
                    false);
            }
        }

        /// <summary>
        /// Splits the area below CursorY into a 10 by 6 grid: cell width is the area width divided
        /// by 10, and cell height is the remaining height divided by 6. Grid cell (startY+iy,
        /// startX+ix) is drawn into each slot, and cells past the grid's end are skipped by
        /// PrintElement.
        /// </summary>
        private void PrintArray(int startX, int startY)
        {
            SizeF elementSize = new SizeF(
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / columnMaxCount,
                (BraroRa.Wydruki.PrintInstruction.obszarZadruku.Height - BraroRa.Wydruki.PrintInstruction.CursorY) / rowsMaxCount);

            for (int iy = 0; iy < rowsMaxCount; iy++)
            {
                for (int ix = 0; ix < columnMaxCount; ix++)
                {
                    Rectangle pole = new Rectangle(
                        Convert.ToInt32(BraroRa.Wydruki.PrintInstruction.obszarZadruku.Left + (elementSize.Width * ix)),
                        Convert.ToInt32(BraroRa.Wydruki.PrintInstruction.CursorY + (elementSize.Height * iy)),
                        Convert.ToInt32(elementSize.Width),
                        Convert.ToInt32(elementSize.Height)
                        );

                    PrintElement(pole, startX + ix, startY + iy);
                }
            }
        }

        /// <summary>
        /// Draws one grid cell inside pole. The upper two fifths, inset by lineWidth, hold a framed
        /// box with a title strip and an icon strip, and the lower part holds the wrapped
        /// description. Silver connector lines of lineThickness run to the cell edges, so the lines
        /// of neighbouring cells meet.
        /// </summary>
        private void PrintElement(Rectangle pole, int x, int y)
        {
            int lineWidth = 8;
            int lineThickness = 8;

            // Out-of-range coordinates and null padding cells draw nothing; Empty cells fall
            // through every branch and also draw nothing.
            if (tablicaMapy.Count <= y) return;
            if (tablicaMapy[y].Count <= x) return;

            var rysunek = tablicaMapy[y][x];

            if (rysunek == null) return;

            if (rysunek.typ == rysunekTyp.Obiekt)
            {
                #region dom

                // Short stub at the top centre of the cell, meeting the line that a parent with
                // children draws past the bottom of its own cell.
                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(
                    new Pen(Color.Silver, lineThickness),
                    pole.Left + pole.Width / 2,
                    pole.Top,
                    pole.Left + pole.Width / 2,
                    pole.Top + lineWidth);

                Rectangle rysunekTop = pole;

                rysunekTop.Offset(lineWidth, lineWidth);
                // Example for a 100×150 cell: rysunekTop is 84×60 at offset (+8,+8), and
                // rysunekBottom starts at +68 with height 75, so it ends at +143.
                rysunekTop.Size = new Size(rysunekTop.Width - lineWidth * 2, pole.Height * 2 / 5);

                Rectangle rysunekBottom = pole;

                rysunekBottom.Offset(lineWidth, pole.Height * 2 / 5 + lineWidth);
                rysunekBottom.Size = new Size(pole.Width - lineWidth * 2, pole.Height - pole.Height / 2);

                // The title strip is the top 40% of the box (24 px in the example), and the icon
                // strip is the rest (36 px).
                Rectangle RectTitle = new Rectangle(
                    rysunekTop.X,
                    rysunekTop.Y,
                    rysunekTop.Width,
                    Convert.ToInt32(rysunekTop.Height * 0.4));
                var rectIcon = new Rectangle(
                    rysunekTop.X,
                    RectTitle.Bottom,
                    rysunekTop.Width,
                    rysunekTop.Bottom - RectTitle.Bottom);

                // Square at the right end of the title strip, with a side equal to the strip
                // height, holding the dom icon; it is filled silver first when the element has
                // children.
                RectangleF rectNumer = new RectangleF(
                    rysunekTop.Right - (rysunekTop.Height * 0.4f),
                    rysunekTop.Top,
                    rysunekTop.Height * 0.4f,
                    rysunekTop.Height * 0.4f);

                if (rysunek.hasChildren)
                {
                    //wypełnienie
                    BraroRa.Wydruki.PrintInstruction.kartka.Graphics.FillRectangle(new SolidBrush(Color.Silver), rectNumer);
                }

                //Rysowanie ikony
                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawImage(dom, rectNumer);

                //rysowanie lini
                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(Pens.Black, rectNumer.X, rectNumer.Y, rectNumer.X, rectNumer.Bottom);

                // rectNumer is reused as the part of the title strip left of the square, where
                // number/count is centred in a font two thirds of the strip height (16 px in the
                // example).
                rectNumer = new RectangleF(
                    rysunekTop.Left,
                    rysunekTop.Top,
                    rectNumer.Left - rysunekTop.Left,
                    rectNumer.Height);

                //Rysowanie tekstu
                StringFormat formatText = new StringFormat();
                formatText.Alignment = StringAlignment.Center;
                formatText.LineAlignment = StringAlignment.Center;

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawString(
                    rysunek.number.ToString() + "/" + rysunek.count.ToString(),
                    new Font("Arial", (rysunekTop.Height * 0.4f) * 2 / 3, GraphicsUnit.Pixel),
                    new SolidBrush(Color.Black),
                    rectNumer,
                    formatText);

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(
                    new Pen(Color.Black, 1),
                    rysunekTop.Left,
                    rysunekTop.Top + (rysunekTop.Height * 0.4f),
                    rysunekTop.Right,
                    rysunekTop.Top + (rysunekTop.Height * 0.4f));

                // The gniazdo icon is scaled to 60% of the icon strip height (22 px of 36 in the
                // example) and centred vertically in it.
                int hSymbol = Convert.ToInt32(rectIcon.Height * 0.6);

                Rectangle gniazdoRect = new Rectangle(
                    rectIcon.X,
                    rectIcon.Top + ((rectIcon.Height - hSymbol) / 2),
                    rectIcon.Width,
                    hSymbol);

                var gniazdoResized = BraroRaTools.ResizeProportionalImage(gniazdo, gniazdoRect.Size);

                //Rysowanie tekstu
                formatText = new StringFormat();
                formatText.LineAlignment = StringAlignment.Near;

                string s_iloscPunktow = " x " + rysunek.iloscPunktow.ToString();

                var fontIcon = new Font("Arial", gniazdoRect.Height, GraphicsUnit.Pixel);
                var measureSizeText = BraroRa.Wydruki.PrintInstruction.kartka.Graphics.MeasureString(
                    s_iloscPunktow,
                    fontIcon);

                // The icon and the " x N" text are centred as one group, so the free width left
                // over is split evenly on each side.
                float offsetPointCount = gniazdoRect.X + (gniazdoRect.Width - gniazdoResized.Width - measureSizeText.Width) / 2;

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawImage(gniazdoResized, offsetPointCount, gniazdoRect.Top);
                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawString(
                    s_iloscPunktow,
                    fontIcon,
                    new SolidBrush(Color.Black),
                    offsetPointCount + gniazdoResized.Width,
                    gniazdoRect.Top,
                    formatText);

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawRectangle(
                    new Pen(Color.Black),
                    rysunekTop);

                // Line from the top of the description area to lineWidth past the cell bottom,
                // reaching the line at the top of the first child's cell in the next row.
                if (rysunek.hasChildren)
                {
                    BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(
                        new Pen(Color.Silver, lineThickness),
                        pole.Left + pole.Width / 2,
                        rysunekBottom.Top,
                        pole.Left + pole.Width / 2,
                        rysunekBottom.Bottom + lineWidth);
                }

                //rysowanie opisu obiektu
                Font font = new Font("Arial", rysunekBottom.Height / 8f, GraphicsUnit.Pixel);
                // The description font is an eighth of the area height; LineLimit shows only whole
                // lines, and text that does not fit ends with an ellipsis.
                formatText = new StringFormat();
                formatText.Alignment = StringAlignment.Center;
                formatText.Trimming = StringTrimming.EllipsisCharacter;
                formatText.FormatFlags =
                    StringFormatFlags.FitBlackBox |
                    StringFormatFlags.DisplayFormatControl |
                    StringFormatFlags.MeasureTrailingSpaces |
                    StringFormatFlags.LineLimit;

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawString(
                    rysunek.opis,
                    font,
                    new SolidBrush(Color.Black),
                    rysunekBottom,
                    formatText);
                #endregion
            }
            else if (tablicaMapy[y][x].typ == rysunekTyp.Podobiekt)
            {
                #region drzwi

                // Podobiekt cells use the same geometry as Obiekt cells, but with the drzwi icon,
                // a rounded frame and connector lines chosen by sibling position.
                Rectangle rysunekTop = pole;

                rysunekTop.Offset(lineWidth, lineWidth);
                rysunekTop.Size = new Size(rysunekTop.Width - lineWidth * 2, pole.Height * 2 / 5);

                Rectangle rysunekBottom = pole;

                rysunekBottom.Offset(lineWidth, pole.Height * 2 / 5 + lineWidth);
                rysunekBottom.Size = new Size(pole.Width - lineWidth * 2, pole.Height - pole.Height / 2);

                //rysowanie lini pomiedzy grupami
                if (rysunek.number == 1)
                {
                    // Only the first sibling draws the vertical line down from the cell top, where
                    // the parent's line arrives.
                    BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(
                    new Pen(Color.Silver, lineThickness),
                    pole.Left + pole.Width / 2,
                    pole.Top,
                    pole.Left + pole.Width / 2,
                    rysunekTop.Top);
                }

                //rysowanie lini pomiedzy grupami 2
                if (rysunek.number < rysunek.count)
                {
                    // Every sibling except the last draws a line out to the right cell edge, and
                    // every sibling except the first draws one in from the left edge, both at the
                    // box's mid-height; KreskaPozioma cells between them use the same height, so
                    // the lines join.
                    BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(
                    new Pen(Color.Silver, lineThickness),
                    rysunekTop.Right,
                    rysunekTop.Top + rysunekTop.Height / 2,
                    pole.Right,
                    rysunekTop.Top + rysunekTop.Height / 2);
                }

                if (rysunek.number > 1)
                {
                    BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(
                    new Pen(Color.Silver, lineThickness),
                    pole.Left,
                    rysunekTop.Top + rysunekTop.Height / 2,
                    rysunekTop.Left,
                    rysunekTop.Top + rysunekTop.Height / 2);
                }

                Rectangle RectTitle = new Rectangle(
                    rysunekTop.X,
                    rysunekTop.Y,
                    rysunekTop.Width,
                    Convert.ToInt32(rysunekTop.Height * 0.4));
                var rectIcon = new Rectangle(
                    rysunekTop.X,
                    RectTitle.Bottom,
                    rysunekTop.Width,
                    rysunekTop.Bottom - RectTitle.Bottom);

                RectangleF rectNumer = new RectangleF(
                    rysunekTop.Right - (rysunekTop.Height * 0.4f),
                    rysunekTop.Top,
                    rysunekTop.Height * 0.4f,
                    rysunekTop.Height * 0.4f);

                if (rysunek.hasChildren)
                {
                    //wypełnienie
                    BraroRa.Wydruki.PrintInstruction.kartka.Graphics.FillRectangle(new SolidBrush(Color.Silver), rectNumer);
                }

                //Rysowanie ikony
                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawImage(drzwi, rectNumer);

                //rysowanie lini
                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(Pens.Black, rectNumer.X, rectNumer.Y, rectNumer.X, rectNumer.Bottom);

                rectNumer = new RectangleF(
                    rysunekTop.Left,
                    rysunekTop.Top,
                    rectNumer.Left - rysunekTop.Left,
                    rectNumer.Height);

                //Rysowanie tekstu
                StringFormat formatText = new StringFormat();
                formatText.Alignment = StringAlignment.Center;
                formatText.LineAlignment = StringAlignment.Center;

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawString(
                    rysunek.number.ToString() + "/" + rysunek.count.ToString(),
                    new Font("Arial", (rysunekTop.Height * 0.4f) * 2 / 3, GraphicsUnit.Pixel),
                    new SolidBrush(Color.Black),
                    rectNumer,
                    formatText);

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(
                    new Pen(Color.Black, 1),
                    rysunekTop.Left,
                    rysunekTop.Top + (rysunekTop.Height * 0.4f),
                    rysunekTop.Right,
                    rysunekTop.Top + (rysunekTop.Height * 0.4f));

                int hSymbol = Convert.ToInt32(rectIcon.Height * 0.6);

                Rectangle gniazdoRect = new Rectangle(
                    rectIcon.X,
                    rectIcon.Top + ((rectIcon.Height - hSymbol) / 2),
                    rectIcon.Width,
                    hSymbol);

                var gniazdoResized = BraroRaTools.ResizeProportionalImage(gniazdo, gniazdoRect.Size);

                //Rysowanie tekstu
                formatText = new StringFormat();
                formatText.LineAlignment = StringAlignment.Near;

                string s_iloscPunktow = " x " + rysunek.iloscPunktow.ToString();

                var fontIcon = new Font("Arial", gniazdoRect.Height, GraphicsUnit.Pixel);
                var measureSizeText = BraroRa.Wydruki.PrintInstruction.kartka.Graphics.MeasureString(s_iloscPunktow, fontIcon);

                float offsetPointCount = gniazdoRect.X + (gniazdoRect.Width - gniazdoResized.Width - measureSizeText.Width) / 2;

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawImage(gniazdoResized, offsetPointCount, gniazdoRect.Top);
                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawString(s_iloscPunktow, fontIcon, new SolidBrush(Color.Black), offsetPointCount + gniazdoResized.Width, gniazdoRect.Top, formatText);

                // Rounded frame with corner size 5, in place of the plain rectangle used for
                // Obiekt.
                BraroRa.Wydruki.PrintInstruction.RoundRectangle(
                    Pens.Black,
                    rysunekTop.X,
                    rysunekTop.Y,
                    rysunekTop.Width,
                    rysunekTop.Height,
                    5);

                if (rysunek.hasChildren)
                {
                    BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(new Pen(Color.Silver, lineThickness), pole.Left + pole.Width / 2, rysunekBottom.Top, pole.Left + pole.Width / 2, rysunekBottom.Bottom + lineWidth);
                }

                //rysowanie opisu obiektu
                Font font = new Font("Arial", rysunekBottom.Height / 8f, GraphicsUnit.Pixel);
                formatText = new StringFormat();
                formatText.Alignment = StringAlignment.Center;
                formatText.Trimming = StringTrimming.EllipsisCharacter;
                formatText.FormatFlags =
                    StringFormatFlags.FitBlackBox |
                    StringFormatFlags.DisplayFormatControl |
                    StringFormatFlags.MeasureTrailingSpaces |
                    StringFormatFlags.LineLimit;

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawString(
                    rysunek.opis,
                    font,
                    new SolidBrush(Color.Black),
                    rysunekBottom,
                    formatText);
                #endregion
            }
            else if (tablicaMapy[y][x].typ == rysunekTyp.KreskaPozioma)
            {
                // Horizontal connector across the whole cell width, at the mid-height of where a
                // box would be.
                Rectangle rysunekTop = pole;

                rysunekTop.Offset(lineWidth, lineWidth);
                rysunekTop.Size = new Size(rysunekTop.Width - lineWidth * 2, pole.Height * 2 / 5);

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(
                    new Pen(Color.Silver, lineThickness),
                    pole.Left,
                    rysunekTop.Top + rysunekTop.Height / 2,
                    pole.Right,
                    rysunekTop.Top + rysunekTop.Height / 2);

                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.Flush();
            }
        }

        protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // kartka is set first because all drawing goes through
            // PrintInstruction.kartka.Graphics; printing continues while PrintCurrentElement
            // leaves currentElementIndex at 0.
            BraroRa.Wydruki.PrintInstruction.kartka = e;
            SetPrinterPageUnit(e.Graphics);
            PrintCurrentElement(e);
            e.HasMorePages = (parametry.currentElementIndex == 0);
        }

        protected override void OnQueryPageSettings(System.Drawing.Printing.QueryPageSettingsEventArgs e)
        {
            // Every page of the map is printed in landscape.
            e.PageSettings.Landscape = true;
        }

        protected override void OnEndPrint(System.Drawing.Printing.PrintEventArgs e)
        {
            // multiPageView gets the tile column and tile row of the last page drawn, for example
            // (3, 2) for a map that took three tiles across and two bands down.
            parametry.multiPageView = new Point(iloscKartekKolumn, iloscKartekWierszy);

            pageCount = page;

            base.OnEndPrint(e);
        }

        /// <summary>
        /// PrintElement has branches only for Obiekt, Podobiekt and KreskaPozioma, so Empty and
        /// KreskaPionowa cells draw nothing.
        /// </summary>
        enum rysunekTyp
        {
            Empty = 0,
            Obiekt,
            Podobiekt,
            KreskaPozioma,
            KreskaPionowa
        }

        /// <summary>
        /// One grid cell: opis is the element's Text, shown in the description area; iloscPunktow
        /// is printed as " x N"; level is the recursion depth, which is -1 for top-level elements.
        /// </summary>
        class rysunek
        {
            internal rysunekTyp typ = rysunekTyp.Empty;
            internal string opis;
            internal int number = 0;
            internal int count = 0;
            internal int testPoint = 0;
            internal bool hasChildren = false;
            internal int iloscPunktow = 0;
            internal int level;
        }
    }

    class printTreeMapParameterPrint : BraroRa.Wydruki.ParametryDrukuClass
    {
        /// <summary>
        /// klient.Name heads the pages of the first band, and klient.elementy is the tree that
        /// becomes the map.
        /// </summary>
        internal SendStructure.Klient klient = null;

        /// <summary>
        /// Called with each element's Key; the Count of its result is printed in that element's
        /// cell. When the delegate is null, every count is 0.
        /// </summary>
        internal classTreeMapPrinter.getElementTestPointDelegat iloscPunktowPomiarowych = null;

        /// <summary>
        /// Sets a new colour scheme, constructed with false, on these parameters before creating
        /// the renderer bound to them.
        /// </summary>
        internal override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            this.schematKolorow = new BraroRa.Wydruki.ColorSchematClassBase(false);
            return new printDocument_printTreeMap(this);
        }

        /// <summary>
        /// True only once the renderer has printed every band and set currentElementIndex to 1.
        /// </summary>
        internal override bool HasMoreElements()
        {
            return (currentElementIndex == 1);
        }
    }
}
