/*
 * Draws report content onto a printed page with GDI+: bordered text blocks, labels, text with
 * subscripts, check boxes, percentage grids, data tables built from DataGridView column
 * definitions, images scaled to fit, and a footer with the page number and registration details.
 * All drawing goes through static shared state: kartka supplies the page Graphics, parametry
 * supplies printer and colour settings, and obszarZadruku is the print area. PrintFoot is where
 * obszarZadruku is taken from the page, and both the default PrintTextParameter width and the
 * page-break test for table rows read it. Most drawing methods take a start Y and return the Y
 * just below what they drew, so calls can be chained down the page. Table printing scales column
 * widths to the requested width and reports the index of the last row that fit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

#nullable disable
namespace BraroRa.Wydruki;

internal class PrintInstruction
{
	/// <summary>
	/// Holds the text, font, colour, layout width in pixels and StringFormat for one piece of text.
	/// The format is a reference shared with the caller, so changes made by PrintCheckBox persist
	/// on it.
	/// </summary>
	internal class PrintTextParameter
	{
		internal string text = "";

		internal Font czcionka = new Font("Arial", 8f);

		internal Color kolor = Color.Black;

		/// <summary>
		/// Read from the static print area when the object is created, so it reflects whatever
		/// obszarZadruku was at that moment, not at drawing time.
		/// </summary>
		internal float width_pix = obszarZadruku.Width;

		internal StringFormat format = new StringFormat();
	}

	/// <summary>
	/// Empty has no case in PrintBorder or PrintLine, so it draws nothing. Telbetor3D also adds 10
	/// pixels of padding in the text methods.
	/// </summary>
	internal enum BorderTyp
	{
		Empty,
		Soft,
		Normal,
		Telbetor3D
	}

	/// <summary>
	/// Current page's event args. Every drawing call uses its Graphics, so it must be set before
	/// any Print method runs.
	/// </summary>
	internal static PrintPageEventArgs kartka;

	internal static ParametryDrukuClass parametry;

	/// <summary>
	/// Printable rectangle minus the footer strip. Rows in PrintRows stop at its Bottom.
	/// </summary>
	internal static RectangleF obszarZadruku;

	/// <summary>
	/// Reset to the top of the print area by PrintFoot before the non-preview hard-margin shift is
	/// applied.
	/// </summary>
	internal static float CursorY;

	internal static int pageNumber;

	internal static Lang printLang;

	internal static classTableStyle staticTableStyle;

	/// <summary>
	/// Footer strip height, converted through ConvertToPixelY. It is taken off the print area and
	/// also used as the height of the footer text boxes.
	/// </summary>
	private static int FootHeight;

	private static Font FooterFont;

	/// <summary>
	/// Check box glyphs used by PrintCheckBox. They are chosen once in the static constructor.
	/// </summary>
	internal static string trueChar;

	internal static string falseChar;

	/// <summary>
	/// Per-call lookup from column DataPropertyName to display strings indexed by the stored
	/// integer. It is non-null only while PrintStaticTable2 runs.
	/// </summary>
	private static Dictionary<string, string[]> podpowiedziDataGridComboBox;

	static PrintInstruction()
	{
		staticTableStyle = new classTableStyle();
		FootHeight = 10;
		FooterFont = new Font("Arial", 8f);
		trueChar = "☑";
		falseChar = "☐";
		// On an OS whose major version is below 6, simpler filled and hollow square glyphs replace
		// the ballot box glyphs.
		if (Environment.OSVersion.Version.Major < 6)
		{
			trueChar = "■";
			falseChar = "□";
		}
	}

	/// <summary>
	/// Clamps the percentage to 0..100. For example, 25 on a 600-pixel-wide area gives 150, and 130
	/// gives the full 600.
	/// </summary>
	internal static float PercentObszarZadrukuWidth(float procent)
	{
		if (procent <= 0f)
		{
			return 0f;
		}
		if (procent >= 100f)
		{
			return obszarZadruku.Width;
		}
		return obszarZadruku.Width * procent / 100f;
	}

	/// <summary>
	/// Measures on a throwaway 10x10 bitmap set to 100 dpi instead of the page Graphics, so the
	/// size does not depend on the printer device. Callers pass a box height of 0, so only the
	/// width limits wrapping.
	/// </summary>
	internal static SizeF TextSize(string text, Font czcionak, SizeF boxSize, StringFormat format)
	{
		Bitmap bitmap = new Bitmap(10, 10);
		bitmap.SetResolution(100f, 100f);
		Graphics graphics = Graphics.FromImage(bitmap);
		SizeF result = graphics.MeasureString(text, czcionak, boxSize, format);
		graphics.Dispose();
		bitmap.Dispose();
		return result;
	}

	/// <summary>
	/// Recomputes obszarZadruku from the page, reserves the footer strip and draws the footer. It
	/// must run before anything that reads the print area for the page.
	/// </summary>
	internal static void PrintFoot(bool preview, string pageNumber)
	{
		if (kartka.PageSettings.Landscape)
		{
			// In landscape the area is built from PaperSize with its axes swapped: X comes from
			// the top margin, Y from the left margin, the width from the paper height and the
			// height from the paper width.
			obszarZadruku = new RectangleF(kartka.PageSettings.Margins.Top, kartka.PageSettings.Margins.Left, kartka.PageSettings.PaperSize.Height - kartka.PageSettings.Margins.Bottom - kartka.PageSettings.Margins.Top, kartka.PageSettings.PaperSize.Width - kartka.PageSettings.Margins.Right - kartka.PageSettings.Margins.Left);
		}
		else
		{
			obszarZadruku = kartka.MarginBounds;
		}
		obszarZadruku.Height -= BraroRaTools.ConvertToPixelY(FootHeight);
		CursorY = obszarZadruku.Y;
		if (!preview)
		{
			// On a real printer the Graphics origin sits at the hard margin, so the area is
			// shifted back by it. Preview has no such offset.
			obszarZadruku.Offset(-Convert.ToInt32(parametry.ustawieniaDrukarki.DefaultPageSettings.HardMarginX), -Convert.ToInt32(parametry.ustawieniaDrukarki.DefaultPageSettings.HardMarginY));
		}
		// The separator runs along the bottom of the shrunk area, and both footer boxes sit in the
		// reserved strip just below it.
		kartka.Graphics.DrawLine(new Pen(Color.DarkGray), obszarZadruku.X, obszarZadruku.Bottom, obszarZadruku.Right, obszarZadruku.Bottom);
		// A width of 0 measures the page number as a single unwrapped line, which sizes its
		// right-aligned box exactly.
		SizeF numberSize = kartka.Graphics.MeasureString(pageNumber, FooterFont, 0);
		RectangleF box = new RectangleF(obszarZadruku.Right - numberSize.Width, obszarZadruku.Bottom, numberSize.Width, BraroRaTools.ConvertToPixelY(FootHeight));
		StringFormat format = new StringFormat();
		format.Alignment = StringAlignment.Far;
		kartka.Graphics.DrawString(pageNumber, FooterFont, new SolidBrush(Color.Black), box, format);
		// The registration text box stops 20 pixels short of the page number so the two cannot
		// overlap.
		box = new RectangleF(obszarZadruku.X, obszarZadruku.Bottom, obszarZadruku.Width - numberSize.Width - 20f, BraroRaTools.ConvertToPixelY(FootHeight));
		format.Alignment = StringAlignment.Near;
		// Newlines in the address are replaced with spaces so it runs on in the single footer
		// line.
		kartka.Graphics.DrawString(Application.ProductName + " v" + Application.ProductVersion + " - " + printLang.ReadString("Print", "RegisterFor", "RegisteFor") + " " + Registration.UserName + "; " + Registration.Address.Replace("\n", " ") + "; " + Registration.PhoneNumber + "; " + Registration.Mail, FooterFont, new SolidBrush(Color.DarkGray), box, format);
	}

	/// <summary>
	/// Draws a frame of the chosen style around the rectangle. The rectangle is a struct copy, so
	/// resizing it here does not affect the caller.
	/// </summary>
	internal static void PrintBorder(RectangleF obszar, BorderTyp typ)
	{
		Color color = Color.Black;
		switch (typ)
		{
		case BorderTyp.Soft:
			kartka.Graphics.DrawRectangle(new Pen(color, 0.5f), obszar.X, obszar.Y, obszar.Width, obszar.Height);
			break;
		case BorderTyp.Normal:
			kartka.Graphics.DrawRectangle(new Pen(color), obszar.X, obszar.Y, obszar.Width, obszar.Height);
			break;
		case BorderTyp.Telbetor3D:
		{
			// The frame shrinks by 6 so that the frame and its shadow fit the given area. For
			// example, 100x50 gives a 94x44 frame, then grows to 97x47 for the 5-pixel lightened
			// shadow lines along the bottom and right, which start 6 pixels in from the corner.
			int shadowSize = 6;
			obszar.Width -= shadowSize;
			obszar.Height -= shadowSize;
			kartka.Graphics.DrawRectangle(new Pen(color), obszar.X, obszar.Y, obszar.Width, obszar.Height);
			color = ControlPaint.Light(color, 1.5f);
			obszar.Width += shadowSize / 2;
			obszar.Height += shadowSize / 2;
			kartka.Graphics.DrawLine(new Pen(color, 5f), obszar.X + 6f, obszar.Bottom, obszar.Right, obszar.Bottom);
			kartka.Graphics.DrawLine(new Pen(color, 5f), obszar.Right, obszar.Y + 6f, obszar.Right, obszar.Bottom);
			break;
		}
		}
	}

	/// <summary>
	/// Draws a vertical line of the given height, using a zero-width rectangle passed to PrintLine.
	/// </summary>
	internal static void PrintLineH(float x, float y, float height, BorderTyp typ)
	{
		PrintLine(new RectangleF(x, y, 0f, height), typ);
	}

	/// <summary>
	/// Draws a horizontal line of the given width, using a zero-height rectangle.
	/// </summary>
	internal static void PrintLineW(float x, float y, float width, BorderTyp typ)
	{
		PrintLine(new RectangleF(x, y, width, 0f), typ);
	}

	/// <summary>
	/// Draws from the rectangle's top-left corner to its bottom-right corner. Telbetor3D is drawn
	/// like Normal, and Empty draws nothing.
	/// </summary>
	internal static void PrintLine(RectangleF obszar, BorderTyp typ)
	{
		Color color = Color.Black;
		switch (typ)
		{
		case BorderTyp.Soft:
			kartka.Graphics.DrawLine(new Pen(color, 0.5f), obszar.X, obszar.Y, obszar.X + obszar.Width, obszar.Y + obszar.Height);
			break;
		case BorderTyp.Normal:
		case BorderTyp.Telbetor3D:
			kartka.Graphics.DrawLine(new Pen(color), obszar.X, obszar.Y, obszar.X + obszar.Width, obszar.Y + obszar.Height);
			break;
		}
	}

	/// <summary>
	/// Builds a closed path clockwise from the top edge, with four lines and four quarter arcs
	/// whose diameter is twice the radius. The arcs start at 270, 0, 90 and 180 degrees, and
	/// CloseFigure joins the last arc back to the first line. The path is disposed after drawing.
	/// </summary>
	internal static void RoundRectangle(Pen pen, float x, float y, float width, float height, float radius)
	{
		System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
		path.AddLine(x + radius, y, x + width - radius * 2f, y);
		path.AddArc(x + width - radius * 2f, y, radius * 2f, radius * 2f, 270f, 90f);
		path.AddLine(x + width, y + radius, x + width, y + height - radius * 2f);
		path.AddArc(x + width - radius * 2f, y + height - radius * 2f, radius * 2f, radius * 2f, 0f, 90f);
		path.AddLine(x + width - radius * 2f, y + height, x + radius, y + height);
		path.AddArc(x, y + height - radius * 2f, radius * 2f, radius * 2f, 90f, 90f);
		path.AddLine(x, y + height - radius * 2f, x, y + radius);
		path.AddArc(x, y, radius * 2f, radius * 2f, 180f, 90f);
		path.CloseFigure();
		kartka.Graphics.DrawPath(pen, path);
		path.Dispose();
	}

	/// <summary>
	/// Counts how many characters of the text fit in width_pix by maximumHeight once padding is
	/// taken off both sides. For example, padding 5 with Telbetor3D becomes 15, doubled to 30, so a
	/// 200x100 area becomes 170x70. It measures on the page Graphics, so the count matches the
	/// device that draws.
	/// </summary>
	internal static void PrintTextCharacterCount(float maximumHeight, PrintTextParameter parametry, BorderTyp border, float customPadding, out int characterCount)
	{
		float padding = customPadding;
		if (border == BorderTyp.Telbetor3D)
		{
			padding += 10f;
		}
		padding *= 2f;
		SizeF layoutArea = new SizeF(parametry.width_pix, maximumHeight);
		layoutArea.Height -= padding;
		layoutArea.Width -= padding;
		kartka.Graphics.MeasureString(parametry.text, parametry.czcionka, layoutArea, parametry.format, out characterCount, out var _);
	}

	/// <summary>
	/// Stacks each item vertically inside a shared padding, fills each item's box with the
	/// background and draws its text, then frames everything at the widest item's width. For
	/// example, padding 4, startY 100 and item heights 12 and 20 give posY 104, 116, 136, total
	/// 136-100+4=40, and a return value of 140.
	/// </summary>
	internal static float PrintText(float startX, float startY, List<PrintTextParameter> parametry, BorderTyp border, Color backgroundColor, float minimumHeight, float customPadding)
	{
		float padding = customPadding;
		if (border == BorderTyp.Telbetor3D)
		{
			padding += 10f;
		}
		float posY = startY + padding;
		startX += padding;
		float maxWidth = 0f;
		float totalHeight = 0f;
		for (int i = 0; i < parametry.Count; i++)
		{
			// width_pix includes the padding on both sides, so the text itself gets the remainder.
			float textWidth = parametry[i].width_pix - padding * 2f;
			if (textWidth > maxWidth)
			{
				maxWidth = textWidth;
			}
			SizeF textSize = TextSize(parametry[i].text, parametry[i].czcionka, new SizeF(textWidth, 0f), parametry[i].format);
			float height = textSize.Height;
			// Only a lone item is stretched to minimumHeight, so its background fills the box.
			// With several items, only the total is clamped below.
			if (parametry.Count == 1 && minimumHeight > height)
			{
				height = minimumHeight;
			}
			RectangleF box = new RectangleF(startX, posY, textWidth, height);
			kartka.Graphics.FillRectangle(new SolidBrush(backgroundColor), box);
			kartka.Graphics.DrawString(parametry[i].text, parametry[i].czcionka, new SolidBrush(parametry[i].kolor), box, parametry[i].format);
			posY += height;
		}
		totalHeight = posY - startY + padding;
		if (totalHeight < minimumHeight)
		{
			totalHeight = minimumHeight;
		}
		// startX was moved in by the padding, so the border subtracts it again to enclose the
		// padding.
		PrintBorder(new RectangleF(startX - padding, startY, maxWidth + 2f * padding, totalHeight), border);
		return startY + totalHeight;
	}

	internal static float PrintText(float startX, float startY, PrintTextParameter parametry, BorderTyp border, Color backgroundColor, float minimumHeight, float customPadding)
	{
		List<PrintTextParameter> list = new List<PrintTextParameter>();
		list.Add(parametry);
		return PrintText(startX, startY, list, border, backgroundColor, minimumHeight, customPadding);
	}

	/// <summary>
	/// Color.Empty has zero alpha, so the background fill paints nothing visible.
	/// </summary>
	internal static float PrintText(float startX, float startY, List<PrintTextParameter> parametry, BorderTyp border, float minimumHeight, float customPadding)
	{
		return PrintText(startX, startY, parametry, border, Color.Empty, minimumHeight, customPadding);
	}

	/// <summary>
	/// Returns the measured text height plus padding top and bottom, raised to minimumHeight,
	/// without drawing anything. For example, measured 18 with padding 3 gives 24, or minimumHeight
	/// if that is larger.
	/// </summary>
	internal static float PrintTextHeight(float startx, PrintTextParameter parametry, BorderTyp border, float minimumHeight, float customPadding)
	{
		float padding = customPadding;
		if (border == BorderTyp.Telbetor3D)
		{
			padding += 10f;
		}
		float maxWidth = 0f;
		float textWidth = parametry.width_pix - padding * 2f;
		if (textWidth > maxWidth)
		{
			maxWidth = textWidth;
		}
		SizeF textSize = TextSize(parametry.text, parametry.czcionka, new SizeF(textWidth, 0f), parametry.format);
		float height = textSize.Height;
		height += padding * 2f;
		if (minimumHeight > height)
		{
			height = minimumHeight;
		}
		return height;
	}

	internal static float PrintText(float startX, float startY, PrintTextParameter parametry, BorderTyp border, float minimumHeight, float customPadding)
	{
		List<PrintTextParameter> list = new List<PrintTextParameter>();
		list.Add(parametry);
		return PrintText(startX, startY, list, border, minimumHeight, customPadding);
	}

	/// <summary>
	/// Same result as the PrintText overload without a background colour.
	/// </summary>
	internal static float PrintTextInBox(float startX, float startY, PrintTextParameter parametry, BorderTyp border, float minimumHeight, float customPadding)
	{
		List<PrintTextParameter> list = new List<PrintTextParameter>();
		list.Add(parametry);
		return PrintText(startX, startY, list, border, minimumHeight, customPadding);
	}

	/// <summary>
	/// Shrinks the rectangle by the padding on every side, draws the text clipped to it and frames
	/// the shrunk rectangle. For example, (10,10,100,40) with padding 2 becomes (12,12,96,36) and
	/// returns 48.
	/// </summary>
	internal static float PrintTextInBox(RectangleF obszar, PrintTextParameter parametry, BorderTyp border, int padding)
	{
		if (border == BorderTyp.Telbetor3D)
		{
			padding += 10;
		}
		obszar.Offset(padding, padding);
		obszar.Height -= padding * 2;
		obszar.Width -= padding * 2;
		kartka.Graphics.DrawString(parametry.text, parametry.czcionka, new SolidBrush(parametry.kolor), obszar, parametry.format);
		PrintBorder(obszar, border);
		return obszar.Bottom;
	}

	/// <summary>
	/// The label is measured at its own width and the value at whatever remains of maxWidth, then
	/// drawn just after the label. The border spans maxWidth, and its height is the taller of the
	/// two.
	/// </summary>
	internal static float PrintLabelAndText(float startX, float startY, PrintTextParameter label, PrintTextParameter text, float maxWidth, BorderTyp border, float minimumHeight)
	{
		SizeF labelSize = TextSize(label.text, label.czcionka, new SizeF(label.width_pix, 0f), label.format);
		SizeF textSize = TextSize(text.text, text.czcionka, new SizeF(maxWidth - labelSize.Width, 0f), text.format);
		SizeF boxSize = new SizeF(maxWidth, labelSize.Height);
		if (boxSize.Height < textSize.Height)
		{
			boxSize.Height = textSize.Height;
		}
		RectangleF box = new RectangleF(startX, startY, labelSize.Width, labelSize.Height);
		kartka.Graphics.DrawString(label.text, label.czcionka, new SolidBrush(label.kolor), box, label.format);
		box = new RectangleF(startX + labelSize.Width, startY, textSize.Width, textSize.Height);
		kartka.Graphics.DrawString(text.text, text.czcionka, new SolidBrush(text.kolor), box, text.format);
		PrintBorder(new RectangleF(startX, startY, boxSize.Width, boxSize.Height), border);
		return startY + boxSize.Height;
	}

	internal static float PrintLabel(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight)
	{
		return PrintLabel(startX, startY, label, border, minimumHeight, Color.White);
	}

	/// <summary>
	/// With vertical set, each character goes on its own line by joining the characters with
	/// newlines, and this is written back into label.text. The fill and text are drawn 3 pixels
	/// right and down from the border's corner, at the same size as the border.
	/// </summary>
	internal static float PrintLabel(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight, Color backColor, bool vertical = false)
	{
		if (vertical)
		{
			label.text = string.Join("\n", label.text.ToCharArray());
		}
		SizeF size = new SizeF(TextSize(label.text, label.czcionka, new SizeF(label.width_pix, 0f), label.format));
		size.Width = label.width_pix;
		if (size.Height < minimumHeight)
		{
			size.Height = minimumHeight;
		}
		RectangleF box = new RectangleF(startX + 3f, startY + 3f, size.Width, size.Height);
		kartka.Graphics.FillRectangle(new SolidBrush(backColor), box);
		kartka.Graphics.DrawString(label.text, label.czcionka, new SolidBrush(label.kolor), box, label.format);
		PrintBorder(new RectangleF(startX, startY, size.Width, size.Height), border);
		return startY + size.Height;
	}

	/// <summary>
	/// Splits the text at sub and closing sub tags into parts keyed 0 for normal and 1 for
	/// subscript. For example, H&lt;sub&gt;2&lt;/sub&gt;O yields (0,H), (1,2), (0,O). A tag at
	/// index 0 is not matched, because the test is index &gt; 0. The width is the sum of the part
	/// widths, and the height is the tallest part plus its downward offset.
	/// </summary>
	internal static SizeF PrintTextWithFormatingCalculateSize(PrintTextParameter label)
	{
		StringFormat format = new StringFormat();
		format.Trimming = StringTrimming.None;
		format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
		string text = label.text;
		List<KeyValuePair<byte, string>> list = new List<KeyValuePair<byte, string>>();
		string tag = "<sub>";
		while (true)
		{
			int index = text.IndexOf(tag);
			if (index > 0)
			{
				if (tag == "<sub>")
				{
					list.Add(new KeyValuePair<byte, string>(0, text.Substring(0, index)));
					text = text.Substring(index + tag.Length);
					tag = "</sub>";
				}
				else if (tag == "</sub>")
				{
					list.Add(new KeyValuePair<byte, string>(1, text.Substring(0, index)));
					text = text.Substring(index + tag.Length);
					tag = "<sub>";
				}
			}
			else
			{
				list.Add(new KeyValuePair<byte, string>(0, text));
				break;
			}
			// Text that ends right after a closing tag stops here, without adding an empty
			// trailing part.
			if (text.Length == 0)
			{
				break;
			}
		}
		SizeF size = new SizeF(0f, 0f);
		int i = 0;
		for (int count = list.Count; i < count; i++)
		{
			Font font = label.czcionka;
			float offset = 0f;
			if (list[i].Key == 1)
			{
				// Subscript parts sit a quarter of the base font height lower and use a font 2
				// points smaller.
				offset = font.Height * 0.25f;
				font = new Font(font.Name, font.Size - 2f);
			}
			SizeF partSize = kartka.Graphics.MeasureString(list[i].Value, font);
			if (size.Height < partSize.Height + offset)
			{
				size.Height = offset + partSize.Height;
			}
			size.Width += partSize.Width;
		}
		return size;
	}

	/// <summary>
	/// Parses the text into normal and subscript parts the same way as the size method, then fills
	/// a background at least width_pix wide and minimumHeight tall. The parts are drawn left to
	/// right as unwrapped, unclipped strings, and subscripts are lowered by a quarter of the font
	/// height.
	/// </summary>
	internal static float PrintTextWithFormating(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight, Color backColor)
	{
		string text = label.text;
		List<KeyValuePair<byte, string>> list = new List<KeyValuePair<byte, string>>();
		string tag = "<sub>";
		while (true)
		{
			int index = text.IndexOf(tag);
			if (index > 0)
			{
				if (tag == "<sub>")
				{
					list.Add(new KeyValuePair<byte, string>(0, text.Substring(0, index)));
					text = text.Substring(index + tag.Length);
					tag = "</sub>";
				}
				else if (tag == "</sub>")
				{
					list.Add(new KeyValuePair<byte, string>(1, text.Substring(0, index)));
					text = text.Substring(index + tag.Length);
					tag = "<sub>";
				}
			}
			else
			{
				list.Add(new KeyValuePair<byte, string>(0, text));
				break;
			}
			if (text.Length == 0)
			{
				break;
			}
		}
		SizeF size = PrintTextWithFormatingCalculateSize(label);
		if (size.Height < minimumHeight)
		{
			size.Height = minimumHeight;
		}
		if (size.Width < label.width_pix)
		{
			size.Width = label.width_pix;
		}
		kartka.Graphics.FillRectangle(new SolidBrush(backColor), startX, startY, size.Width, size.Height);
		StringFormat format = new StringFormat();
		format.Trimming = StringTrimming.None;
		format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
		SolidBrush brush = new SolidBrush(label.kolor);
		float posX = startX;
		float posY = startY;
		int i = 0;
		for (int count = list.Count; i < count; i++)
		{
			Font font = label.czcionka;
			float offset = 0f;
			if (list[i].Key == 1)
			{
				offset = font.Height * 0.25f;
				font = new Font(font.Name, font.Size - 2f);
			}
			float width = kartka.Graphics.MeasureString(list[i].Value, font, 0, format).Width;
			kartka.Graphics.DrawString(list[i].Value, font, brush, new PointF(posX, posY + offset), format);
			// Each part advances X by its measured width less one pixel.
			posX += width - 1f;
		}
		kartka.Graphics.Flush();
		return startY + size.Height;
	}

	/// <summary>
	/// Draws a check glyph and a text in two passes, with the glyph first when firstBox is set. The
	/// first element is placed at startX. The second is either right-aligned against maxWidth or
	/// placed secendElementOffset after the first. For example, a 12-pixel glyph with offset 4 puts
	/// the text at startX+16. Both boxes take the full row height, and the text is vertically
	/// centred.
	/// </summary>
	internal static float PrintCheckBox(float startX, float startY, PrintTextParameter text, bool BoxChecked, float maxWidth, BorderTyp border, float minimumHeight, bool firstBox, bool secendElementToRight, float secendElementOffset)
	{
		// The glyph size is measured from trueChar and used for either glyph.
		SizeF boxSize = TextSize(trueChar, text.czcionka, new SizeF(0f, 0f), text.format);
		SizeF textSize = TextSize(text.text, text.czcionka, new SizeF(maxWidth - boxSize.Width, 0f), text.format);
		SizeF size = new SizeF(maxWidth, textSize.Height);
		if (size.Height < boxSize.Height)
		{
			size.Height = boxSize.Height;
		}
		if (minimumHeight > size.Height)
		{
			size.Height = minimumHeight;
		}
		boxSize.Height = size.Height;
		textSize.Height = size.Height;
		// These settings are written into the caller's shared format. The first element uses
		// whatever Alignment the format already has, which can be left over from an earlier call.
		text.format.LineAlignment = StringAlignment.Center;
		RectangleF box = default(RectangleF);
		for (int i = 1; i <= 2; i++)
		{
			string value;
			SizeF partSize;
			if ((i == 1 && firstBox) || (i == 2 && !firstBox))
			{
				if (BoxChecked)
				{
					value = trueChar;
				}
				else
				{
					value = falseChar;
				}
				partSize = boxSize;
			}
			else
			{
				value = text.text;
				partSize = textSize;
			}
			if (i == 1)
			{
				box = new RectangleF(startX, startY, partSize.Width, partSize.Height);
			}
			else if (secendElementToRight)
			{
				box = new RectangleF(startX + maxWidth - partSize.Width, startY, partSize.Width, partSize.Height);
				text.format.Alignment = StringAlignment.Far;
			}
			else
			{
				box = new RectangleF(box.Right + secendElementOffset, startY, partSize.Width, partSize.Height);
				text.format.Alignment = StringAlignment.Near;
			}
			kartka.Graphics.DrawString(value, text.czcionka, new SolidBrush(text.kolor), box, text.format);
		}
		PrintBorder(new RectangleF(startX, startY, size.Width, size.Height), border);
		return startY + size.Height;
	}

	/// <summary>
	/// Decodes the bytes through a stream and copies the result into a new Bitmap, so the image
	/// returned does not depend on the stream that is closed right after.
	/// </summary>
	private static Image byteArrayToImage(byte[] byteArray)
	{
		MemoryStream stream = new MemoryStream();
		Image result = null;
		try
		{
			stream.Write(byteArray, 0, byteArray.Length);
			using (Bitmap source = new Bitmap(stream))
			{
				result = new Bitmap(source);
			}
		}
		finally
		{
			stream.Close();
		}
		return result;
	}

	/// <summary>
	/// The header height is the tallest header text wrapped to its scaled column width. The whole
	/// header is filled and framed, then each visible header is drawn with a separator line at its
	/// right edge. Hidden columns take no space.
	/// </summary>
	private static float PrintStaticHeader(List<DataGridViewColumn> listaKolumn, float przelicznik, float XPosition, float YPosition, float Width)
	{
		float headerHeight = 0f;
		for (int i = 0; i < listaKolumn.Count; i++)
		{
			if (!listaKolumn[i].Visible)
			{
				continue;
			}
			float height = kartka.Graphics.MeasureString(listaKolumn[i].HeaderText, staticTableStyle.tableHeaderFont, BraroRaTools.ConvertToPixelX((double)(listaKolumn[i].MinimumWidth * przelicznik)), staticTableStyle.tableHeaderFormat).Height;
			if (height > headerHeight)
			{
				headerHeight = height;
			}
		}
		kartka.Graphics.FillRectangle(new SolidBrush(staticTableStyle.tableHeaderBackground), XPosition, YPosition, Width, headerHeight);
		Pen pen = new Pen(staticTableStyle.tableHederBorderColor);
		pen.Width = 1f;
		kartka.Graphics.DrawRectangle(pen, XPosition, YPosition, Width, headerHeight);
		for (int j = 0; j < listaKolumn.Count; j++)
		{
			if (listaKolumn[j].Visible)
			{
				float columnWidth = listaKolumn[j].MinimumWidth * przelicznik;
				RectangleF box = new RectangleF(XPosition, YPosition, columnWidth, headerHeight);
				kartka.Graphics.DrawString(listaKolumn[j].HeaderText, staticTableStyle.tableHeaderFont, new SolidBrush(staticTableStyle.tableHeaderFontColor), box, staticTableStyle.tableHeaderFormat);
				XPosition += columnWidth;
				kartka.Graphics.DrawLine(new Pen(staticTableStyle.tableHederBorderColor), XPosition, YPosition, XPosition, YPosition + headerHeight);
			}
		}
		return headerHeight;
	}

	/// <summary>
	/// A value that is not an integer gives an empty string.
	/// </summary>
	private static string GetDataGridViewComboBoxValue(string column, string value)
	{
		if (int.TryParse(value, out var result))
		{
			return GetDataGridViewComboBoxValue(column, result);
		}
		return "";
	}

	private static string GetDataGridViewComboBoxValue(string column, int value)
	{
		// Any of these cases gives an empty string: no lookup, an unknown column, or an index
		// outside the array.
		if (podpowiedziDataGridComboBox != null && podpowiedziDataGridComboBox.ContainsKey(column) && value > -1 && value < podpowiedziDataGridComboBox[column].Length)
		{
			return podpowiedziDataGridComboBox[column][value];
		}
		return "";
	}

	private static float PrintRows(List<DataGridViewColumn> listaKolumn, DataTable tabela, float przelicznik, float XPosition, float YPosition, float Width, float minimumRowHeight)
	{
		int lastRow;
		return PrintRows(listaKolumn, tabela, przelicznik, XPosition, YPosition, Width, minimumRowHeight, -1, out lastRow);
	}

	/// <summary>
	/// For each row from startRow, collects the cell values and measures the row as its tallest
	/// cell, with a floor of minimumRowHeight. It stops before the first row that would cross
	/// obszarZadruku.Bottom, then draws the vertical column lines down to the last drawn row.
	/// lastRow is the index of the last row drawn and stays 0 when none fit.
	/// </summary>
	private static float PrintRows(List<DataGridViewColumn> listaKolumn, DataTable tabela, float przelicznik, float XPosition, float YPosition, float Width, float minimumRowHeight, int startRow, out int lastRow)
	{
		float offsetX = 0f;
		// Starting at 1 places the first row one pixel below the header.
		float offsetY = 1f;
		Pen pen = new Pen(staticTableStyle.tableBorderColor);
		pen.Width = 1f;
		if (startRow < 0)
		{
			startRow = 0;
		}
		lastRow = 0;
		for (int i = startRow; i < tabela.Rows.Count; i++)
		{
			offsetX = 0f;
			float rowHeight = 0f;
			List<object> values = new List<object>();
			for (int j = 0; j < listaKolumn.Count; j++)
			{
				if (!listaKolumn[j].Visible)
				{
					// A null entry keeps the values list aligned with the column indexes used in
					// the drawing loop.
					values.Add(null);
					continue;
				}
				object value = "";
				if (!(listaKolumn[j] is DataGridViewComboBoxColumn))
				{
					if (listaKolumn[j] is DataGridViewImageColumn)
					{
						if (tabela.Rows[i][listaKolumn[j].DataPropertyName] is byte[])
						{
							value = byteArrayToImage((byte[])tabela.Rows[i][listaKolumn[j].DataPropertyName]);
						}
					}
					else
					{
						// Columns without a DataPropertyName are read by Name, which is how the
						// columns built from a bare DataTable find their data.
						string text = listaKolumn[j].DataPropertyName;
						if (string.IsNullOrEmpty(text))
						{
							text = listaKolumn[j].Name;
						}
						value = tabela.Rows[i][text].ToString();
					}
				}
				else if (podpowiedziDataGridComboBox == null)
				{
					value = tabela.Rows[i][listaKolumn[j].DataPropertyName].ToString();
					if (((DataGridViewComboBoxColumn)listaKolumn[j]).DataSource != null)
					{
						// With no lookup dictionary, the raw value is found by primary key in the
						// combo column's DataSource table, which is cast to DataTable, and that
						// row's Value column is shown. Without a primary key, the raw value stays.
						if (((DataTable)((DataGridViewComboBoxColumn)listaKolumn[j]).DataSource).PrimaryKey.Length != 0)
						{
							DataRow row = ((DataTable)((DataGridViewComboBoxColumn)listaKolumn[j]).DataSource).Rows.Find(value);
							value = ((row == null) ? "" : row["Value"]);
						}
					}
					else
					{
						value = "";
					}
				}
				else
				{
					value = GetDataGridViewComboBoxValue(listaKolumn[j].DataPropertyName, tabela.Rows[i][listaKolumn[j].DataPropertyName].ToString());
				}
				values.Add(value);
				float cellHeight = 0f;
				if (value is string)
				{
					cellHeight = kartka.Graphics.MeasureString(value.ToString(), staticTableStyle.tableFont, Convert.ToInt32(listaKolumn[j].MinimumWidth * przelicznik)).Height;
				}
				else if (value is Image)
				{
					// Image cells have a fixed height of 30 before conversion, and the image is
					// later scaled into the cell.
					cellHeight = BraroRaTools.ConvertToPixelYf(30);
				}
				if (cellHeight > rowHeight)
				{
					rowHeight = cellHeight;
				}
			}
			if (rowHeight < minimumRowHeight)
			{
				rowHeight = minimumRowHeight;
			}
			if (YPosition + offsetY + rowHeight > obszarZadruku.Bottom)
			{
				break;
			}
			kartka.Graphics.FillRectangle(new SolidBrush(staticTableStyle.tableBackground), XPosition, YPosition + offsetY, Width, rowHeight);
			kartka.Graphics.DrawLine(pen, XPosition, YPosition + offsetY + rowHeight, XPosition + Width, YPosition + offsetY + rowHeight);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Center;
			for (int k = 0; k < listaKolumn.Count; k++)
			{
				if (listaKolumn[k].Visible)
				{
					// This is the same StringFormat object, so each column's alignment overwrites
					// the previous one before its cell is drawn.
					StringFormat cellFormat = format;
					cellFormat.Alignment = BraroRaTools.ConvertAlignment(listaKolumn[k].DefaultCellStyle.Alignment);
					float columnWidth = listaKolumn[k].MinimumWidth * przelicznik;
					RectangleF cell = new RectangleF(XPosition + offsetX, YPosition + offsetY, columnWidth, rowHeight);
					if (values[k] is string)
					{
						string cellText = values[k].ToString();
						kartka.Graphics.DrawString(cellText, staticTableStyle.tableFont, new SolidBrush(staticTableStyle.tableFontColor), cell, cellFormat);
					}
					else if (values[k] is Image)
					{
						PrintProporionalImage(kartka.Graphics, (Image)values[k], cell);
					}
					offsetX += columnWidth;
				}
			}
			offsetY += rowHeight;
			lastRow = i;
		}
		offsetX = 0f;
		for (int l = 0; l < listaKolumn.Count; l++)
		{
			if (listaKolumn[l].Visible)
			{
				kartka.Graphics.DrawLine(pen, XPosition + offsetX, YPosition, XPosition + offsetX, YPosition + offsetY);
				offsetX += listaKolumn[l].MinimumWidth * przelicznik;
			}
		}
		kartka.Graphics.DrawLine(pen, XPosition + offsetX, YPosition, XPosition + offsetX, YPosition + offsetY);
		return YPosition + offsetY;
	}

	internal static float PrintStaticTable(List<DataGridViewColumn> columnsList, DataTable tabela, string sekcjaPodpowiedzi, float startX, float startY, float Width)
	{
		return PrintStaticTable2(columnsList, tabela, null, startX, startY, Width);
	}

	internal static float PrintStaticTable(List<DataGridViewColumn> columnsList, DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight)
	{
		return PrintStaticTable2(columnsList, dataTable, null, startX, startY, Width, minimumRowHeight);
	}

	/// <summary>
	/// Builds one plain DataGridViewColumn per data column with only Name set, so widths and
	/// visibility come from the column defaults.
	/// </summary>
	internal static float PrintStaticTableMultiPage(DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight, int startWithRow, out int lastRow)
	{
		List<DataGridViewColumn> list = new List<DataGridViewColumn>();
		foreach (DataColumn column in dataTable.Columns)
		{
			DataGridViewColumn gridColumn = new DataGridViewColumn();
			gridColumn.Name = column.ColumnName;
			list.Add(gridColumn);
		}
		return PrintStaticTableMultiPage(list, dataTable, null, startX, startY, Width, minimumRowHeight, startWithRow, out lastRow);
	}

	internal static float PrintStaticTableMultiPage(List<DataGridViewColumn> ColumnsList, DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight, int startWithRow, out int lastRow)
	{
		return PrintStaticTable2(ColumnsList, dataTable, null, startX, startY, Width, minimumRowHeight, startWithRow, out lastRow);
	}

	internal static float PrintStaticTable2(List<DataGridViewColumn> columnsList, DataTable dataTable, Dictionary<string, string[]> podpowiedziDoComboBox, float startX, float startY, float Width)
	{
		return PrintStaticTable2(columnsList, dataTable, podpowiedziDoComboBox, startX, startY, Width, 0f);
	}

	internal static float PrintStaticTable2(List<DataGridViewColumn> listaKolumn, DataTable tabela, Dictionary<string, string[]> podpowiedziDoComboBox, float startX, float startY, float Width, float minimumRowHeight)
	{
		int lastRow;
		return PrintStaticTable2(listaKolumn, tabela, podpowiedziDoComboBox, startX, startY, Width, minimumRowHeight, -1, out lastRow);
	}

	internal static float PrintStaticTable2(List<DataGridViewColumn> ColumnsList, DataTable dataTable, Dictionary<string, string[]> PodpowiedziDoComboBox, float startX, float startY, float Width, float minimumRowHeight, int startRow, out int lastRow)
	{
		// The combo-box lookup is held in a static field only for the length of this call and is
		// cleared afterwards; the field holds a copy, so the caller's dictionary stays intact.
		podpowiedziDataGridComboBox = (PodpowiedziDoComboBox == null) ? null : new Dictionary<string, string[]>(PodpowiedziDoComboBox, PodpowiedziDoComboBox.Comparer);
		float totalWidth = 0f;
		float posY = startY;
		float posX = startX;
		for (int i = 0; i < ColumnsList.Count; i++)
		{
			if (ColumnsList[i].Visible)
			{
				totalWidth += ColumnsList[i].MinimumWidth;
			}
		}
		// Scales visible MinimumWidth values to fill Width. For example, widths 50, 100 and 50 sum
		// to 200, so with Width 600 the factor is 3 and the middle column prints 300 wide.
		float przelicznik = Width / totalWidth;
		posY += PrintStaticHeader(ColumnsList, przelicznik, posX, posY, Width);
		posY = PrintRows(ColumnsList, dataTable, przelicznik, posX, posY, Width, minimumRowHeight, startRow, out lastRow);
		if (podpowiedziDataGridComboBox != null)
		{
			podpowiedziDataGridComboBox.Clear();
			podpowiedziDataGridComboBox = null;
		}
		return posY;
	}

	/// <summary>
	/// Column widths are the given percentages of the width, rounded to whole pixels. For example,
	/// width 500 with 20 and 80 gives 100 and 400. Each non-null cell is drawn with zero padding at
	/// the tallest cell's height, and its width_pix is overwritten. Null cells still advance X.
	/// </summary>
	private static float PrintGridRow(List<int> percentWidthColumn, PrintTextParameter[] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width)
	{
		float rowHeight = 0f;
		for (int i = 0; i < dane.Length; i++)
		{
			if (dane[i] != null)
			{
				float height = kartka.Graphics.MeasureString(dane[i].text, dane[i].czcionka, Convert.ToInt32(width * (float)percentWidthColumn[i] / 100f), dane[i].format).Height;
				if (height > rowHeight)
				{
					rowHeight = height;
				}
			}
		}
		float posX = XPosition;
		for (int j = 0; j < dane.Length; j++)
		{
			if (dane[j] != null)
			{
				dane[j].width_pix = Convert.ToInt32(width * (float)percentWidthColumn[j] / 100f);
				PrintTextInBox(new RectangleF(posX, YPosition, Convert.ToInt32(width * (float)percentWidthColumn[j] / 100f), rowHeight), dane[j], stylRamki, 0);
			}
			posX += Convert.ToInt32(width * (float)percentWidthColumn[j] / 100f);
		}
		return YPosition + rowHeight;
	}

	/// <summary>
	/// Each row starts at the previous row's bottom. No check is made against the print area.
	/// </summary>
	internal static float PrintGridText(List<int> percentWidthColumn, PrintTextParameter[][] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width)
	{
		float posY = YPosition;
		for (int i = 0; i < dane.Length; i++)
		{
			posY = PrintGridRow(percentWidthColumn, dane[i], stylRamki, XPosition, posY, width);
		}
		return posY;
	}

	/// <summary>
	/// Scales by the smaller of the width and height ratios and centres the image. For example, a
	/// 200x100 image in a 100x100 cell gives a scale of 0.5, a 100x50 image and a Y offset of 25. A
	/// null image becomes a blank bitmap of the cell's size. In black-and-white mode the image is
	/// converted to grayscale before drawing.
	/// </summary>
	internal static void PrintProporionalImage(Graphics gg, Image obrazek, RectangleF obszar)
	{
		if (obrazek == null)
		{
			obrazek = new Bitmap(Convert.ToInt32(obszar.Width), Convert.ToInt32(obszar.Height));
		}
		float scaleX = obszar.Width / (float)obrazek.Width;
		float scaleY = obszar.Height / (float)obrazek.Height;
		float scale;
		if (scaleX < scaleY)
		{
			scale = scaleX;
		}
		else
		{
			scale = scaleY;
		}
		RectangleF target = obszar;
		target.Width = (float)obrazek.Width * scale;
		target.Height = (float)obrazek.Height * scale;
		if (target.Width != obszar.Width)
		{
			target.X += (obszar.Width - target.Width) / 2f;
		}
		if (target.Height != obszar.Height)
		{
			target.Y += (obszar.Height - target.Height) / 2f;
		}
		if (parametry.schematKolorow.BlacAndWhiteMode)
		{
			obrazek = BraroRaTools.MakeColorImageToGrayscale(obrazek);
		}
		gg.DrawImage(obrazek, target);
	}
}
