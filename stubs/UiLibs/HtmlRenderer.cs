// Stand-in for the outside HTML rendering library (namespaces System.Drawing.Html and System.Windows.Forms):
// a small renderer for div/p/br/b/strong/i/em/sub/sup/ul/ol/li, inline font-family/font-size/font-weight/font-style,
// HTML entities and word wrapping; plus HtmlPanel, a Panel whose Text is HTML.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;

namespace System.Drawing.Html
{
    public static class HtmlRenderer
    {
        internal class Frag { public string Text; public Font Font; public float X, Y, H, Asc, Raise; }

        class Style
        {
            public string Tag, Family; public float Size, Indent; public bool Bold, Italic; public int Script;
            public Style Open(string tag) { var s = (Style)MemberwiseClone(); s.Tag = tag; return s; }
        }

        static readonly Regex Tokens = new Regex(@"<!--.*?-->|<[^>]*>|[^<]+", RegexOptions.Singleline);
        static readonly Regex TagRx = new Regex(@"^<\s*(/?)\s*([!a-zA-Z0-9]+)(.*?)(/?)\s*>$", RegexOptions.Singleline);
        static readonly Regex StyleAttr = new Regex(@"style\s*=\s*(?:""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase);
        static readonly HashSet<string> Blocks = new HashSet<string> { "div", "p", "ul", "ol", "li", "tr", "table", "h1", "h2", "h3", "h4", "h5", "h6" };
        static readonly HashSet<string> Voids = new HashSet<string> { "br", "img", "hr", "meta", "link", "input", "!doctype" };
        static readonly HashSet<string> Hidden = new HashSet<string> { "style", "script", "head", "title" };
        static readonly char[] Ws = { ' ', '\t', '\r', '\n' };
        static readonly Dictionary<string, Font> Fonts = new Dictionary<string, Font>();
        static readonly StringFormat Fmt = MakeFormat();

        static StringFormat MakeFormat()
        {
            var f = (StringFormat)StringFormat.GenericTypographic.Clone();
            f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
            return f;
        }

        public static void Render(Graphics g, string html, PointF location, float width)
            => Render(g, html, location, width, SystemFonts.DefaultFont, Color.Black);

        internal static void Render(Graphics g, string html, PointF location, float width, Font baseFont, Color color)
        {
            using (var brush = new SolidBrush(color))
                foreach (var f in Layout(g, html, width, baseFont, out _))
                    g.DrawString(f.Text, f.Font, brush, location.X + f.X, location.Y + f.Y, Fmt);
        }

        static Font GetFont(Style s)
        {
            var fs = (s.Bold ? FontStyle.Bold : 0) | (s.Italic ? FontStyle.Italic : 0);
            string key = s.Family + "|" + s.Size + "|" + fs;
            lock (Fonts)
            {
                if (!Fonts.TryGetValue(key, out var font))
                {
                    try { font = new Font(s.Family, s.Size, fs, GraphicsUnit.Point); }
                    catch (ArgumentException) { font = new Font(SystemFonts.DefaultFont.FontFamily, s.Size, fs, GraphicsUnit.Point); }
                    Fonts[key] = font;
                }
                return font;
            }
        }

        static void ApplyCss(Style s, string css)
        {
            foreach (var decl in css.Split(';'))
            {
                int c = decl.IndexOf(':');
                if (c < 0) continue;
                string name = decl.Substring(0, c).Trim().ToLowerInvariant(), val = decl.Substring(c + 1).Trim().Trim('\'', '"');
                if (name == "font-family") s.Family = val.Split(',')[0].Trim(' ', '\'', '"');
                else if (name == "font-size")
                {
                    var m = Regex.Match(val, @"^([0-9.]+)\s*(pt|px|em)?", RegexOptions.IgnoreCase);
                    if (m.Success && float.TryParse(m.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) && v > 0)
                    {
                        string unit = m.Groups[2].Value.ToLowerInvariant();
                        s.Size = unit == "px" ? v * 0.75f : unit == "em" ? v * s.Size : v;
                    }
                }
                else if (name == "font-weight") s.Bold = val.StartsWith("bold") || (int.TryParse(val, out int w) && w >= 600);
                else if (name == "font-style") s.Italic = val == "italic" || val == "oblique";
            }
        }

        internal static List<Frag> Layout(Graphics g, string html, float width, Font baseFont, out SizeF size)
        {
            var frags = new List<Frag>();
            var line = new List<Frag>();
            var stack = new List<Style> { new Style { Tag = "", Family = baseFont.FontFamily.Name, Size = baseFont.SizeInPoints } };
            float x = 0, y = 0, maxW = 0, baseH = baseFont.GetHeight(g);
            bool space = false;
            int hidden = 0;
            Style cur() => stack[stack.Count - 1];

            void NewLine(bool forced)
            {
                if (line.Count == 0)
                {
                    if (forced) y += GetFont(cur()).GetHeight(g);
                }
                else
                {
                    float asc = 0, desc = 0;
                    foreach (var f in line) { asc = Math.Max(asc, f.Asc + f.Raise); desc = Math.Max(desc, f.H - f.Asc - f.Raise); }
                    foreach (var f in line) f.Y = y + asc - f.Asc - f.Raise;
                    y += asc + desc;
                    maxW = Math.Max(maxW, x);
                    frags.AddRange(line);
                    line.Clear();
                }
                x = cur().Indent;
                space = false;
            }

            void Add(string text, float at)
            {
                var s = cur();
                var font = GetFont(s);
                var ff = font.FontFamily;
                float h = font.GetHeight(g);
                float asc = h * ff.GetCellAscent(font.Style) / ff.GetLineSpacing(font.Style);
                line.Add(new Frag { Text = text, Font = font, X = at, H = h, Asc = asc, Raise = s.Script > 0 ? h * 0.5f : s.Script < 0 ? -h * 0.25f : 0 });
            }

            void Word(string w)
            {
                var font = GetFont(cur());
                float ww = g.MeasureString(w, font, PointF.Empty, Fmt).Width;
                float sw = space && line.Count > 0 ? g.MeasureString(" ", font, PointF.Empty, Fmt).Width : 0;
                if (line.Count > 0 && x + sw + ww > width) { NewLine(false); sw = 0; }
                Add(w, x + sw);
                x += sw + ww;
                space = false;
            }

            foreach (Match tok in Tokens.Matches(html ?? ""))
            {
                string t = tok.Value;
                if (t.StartsWith("<!--")) continue;
                var m = TagRx.Match(t);
                if (m.Success)
                {
                    string name = m.Groups[2].Value.ToLowerInvariant();
                    bool close = m.Groups[1].Value == "/";
                    if (Hidden.Contains(name)) { hidden = Math.Max(0, hidden + (close ? -1 : 1)); continue; }
                    if (close)
                    {
                        if (Blocks.Contains(name)) NewLine(false);
                        int i = stack.FindLastIndex(s => s.Tag == name);
                        if (i > 0) stack.RemoveRange(i, stack.Count - i);
                        if (name == "p" || name == "ul" || name == "ol") y += baseH / 2;
                        x = line.Count == 0 ? cur().Indent : x;
                        continue;
                    }
                    if (name == "br") { NewLine(true); continue; }
                    if (Blocks.Contains(name)) NewLine(false);
                    if (Voids.Contains(name) || m.Groups[4].Value == "/") continue;
                    var st = cur().Open(name);
                    switch (name)
                    {
                        case "b": case "strong": st.Bold = true; break;
                        case "i": case "em": st.Italic = true; break;
                        case "sub": st.Script = -1; st.Size *= 0.7f; break;
                        case "sup": st.Script = 1; st.Size *= 0.7f; break;
                        case "ul": case "ol": st.Indent += 20; break;
                    }
                    var sa = StyleAttr.Match(m.Groups[3].Value);
                    if (sa.Success) ApplyCss(st, sa.Groups[1].Success ? sa.Groups[1].Value : sa.Groups[2].Value);
                    stack.Add(st);
                    x = line.Count == 0 ? st.Indent : x;
                    if (name == "li") Add("\u2022", Math.Max(0, st.Indent - 12));
                    continue;
                }
                if (hidden > 0) continue;
                string text = WebUtility.HtmlDecode(t);
                if (text.Length == 0) continue;
                if (Array.IndexOf(Ws, text[0]) >= 0) space = true;
                var words = text.Split(Ws, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < words.Length; i++)
                {
                    if (i > 0) space = true;
                    Word(words[i]);
                }
                if (Array.IndexOf(Ws, text[text.Length - 1]) >= 0) space = true;
            }
            NewLine(false);
            size = new SizeF(maxW, y);
            return frags;
        }
    }
}

namespace System.Windows.Forms
{
    using System.Drawing;
    using System.Drawing.Html;

    /// <summary>A panel that shows its Text as HTML; AutoScrollMinSize is the laid-out size.</summary>
    public class HtmlPanel : Panel
    {
        float _layoutWidth = 10000;

        public HtmlPanel()
        {
            DoubleBuffered = true;
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get => base.Text;
            set { base.Text = value; LayoutHtml(); Invalidate(); }
        }

        void LayoutHtml()
        {
            int w = MaximumSize.Width > 0 ? MaximumSize.Width : ClientSize.Width > 0 ? ClientSize.Width : 10000;
            _layoutWidth = Math.Max(1, w - Padding.Horizontal);
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                HtmlRenderer.Layout(g, Text, _layoutWidth, Font, out SizeF size);
                AutoScrollMinSize = new Size((int)Math.Ceiling(size.Width) + Padding.Horizontal, (int)Math.Ceiling(size.Height) + Padding.Vertical);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            HtmlRenderer.Render(e.Graphics, Text, new PointF(Padding.Left + AutoScrollPosition.X, Padding.Top + AutoScrollPosition.Y), _layoutWidth, Font, ForeColor);
        }
    }
}
