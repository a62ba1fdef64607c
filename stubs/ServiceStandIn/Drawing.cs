// Stand-in for the vendor's web services for this project: the images the server returns, drawn
// with System.Drawing (libgdiplus under Mono) as PNG: shipping labels (addresses, mail class,
// postage and an Interleaved 2 of 5 tracking barcode), customs forms, SCAN forms and container
// labels; and a small one-page text PDF for the global shipping labels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ServiceStandIn
{
    public class LabelText
    {
        public string[] From, To;
        public string MailClass, Postage, Date, Details, Tracking, Size, Dpi, Reference;
        public bool Test;
    }

    /// <summary>A white page measured in inches, drawn at the requested resolution.</summary>
    class Page : IDisposable
    {
        public readonly Bitmap Bitmap;
        public readonly Graphics G;
        public readonly float Dpi, Width, Height;

        public Page(string size, string dpi, float defaultWidth, float defaultHeight)
        {
            Width = defaultWidth; Height = defaultHeight;
            string[] wh = (size ?? "").ToLowerInvariant().Split('x');
            float w, h;
            if (wh.Length == 2 && float.TryParse(wh[0], NumberStyles.Float, CultureInfo.InvariantCulture, out w)
                && float.TryParse(wh[1], NumberStyles.Float, CultureInfo.InvariantCulture, out h) && w >= 2 && h >= 2 && w <= 11 && h <= 17)
            { Width = w; Height = h; }
            float d;
            Dpi = float.TryParse(dpi, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && d >= 100 && d <= 300 ? d : 203;
            Bitmap = new Bitmap((int)(Width * Dpi), (int)(Height * Dpi));
            Bitmap.SetResolution(Dpi, Dpi);
            G = Graphics.FromImage(Bitmap);
            G.Clear(Color.White);
            G.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        }

        public float P(float inches) => inches * Dpi;
        public Font Font(float points, bool bold = false) => new Font(FontFamily.GenericSansSerif, points * Dpi / 72f, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>Draws the non-empty lines from (x, y) inches down and returns the y below them.</summary>
        public float Lines(IEnumerable<string> lines, float x, float y, float points, bool bold = false)
        {
            using (Font f = Font(points, bold))
                foreach (string l in lines.Where(l => !string.IsNullOrWhiteSpace(l)))
                {
                    G.DrawString(l.Trim(), f, Brushes.Black, P(x), P(y));
                    y += points * 1.25f / 72f;
                }
            return y;
        }

        public void Rule(float y, float thickness = 0.02f) => G.FillRectangle(Brushes.Black, 0, P(y), Bitmap.Width, P(thickness));
        public void Box(float x, float y, float w, float h) { using (var pen = new Pen(Color.Black, P(0.02f))) G.DrawRectangle(pen, P(x), P(y), P(w), P(h)); }

        /// <summary>Interleaved 2 of 5 bars for a string of digits (a leading 0 evens an odd count), centred in the box.</summary>
        public void Barcode(string digits, float x, float y, float w, float h)
        {
            digits = new string((digits ?? "").Where(char.IsDigit).ToArray());
            if (digits.Length % 2 == 1) digits = "0" + digits;
            string[] codes = { "nnwwn", "wnnnw", "nwnnw", "wwnnn", "nnwnw", "wnwnn", "nwwnn", "nnnww", "wnnwn", "nwnwn" };
            var widths = new List<int> { 1, 1, 1, 1 };   // start: bar space bar space
            for (int i = 0; i < digits.Length; i += 2)
                for (int k = 0; k < 5; k++)
                {
                    widths.Add(codes[digits[i] - '0'][k] == 'w' ? 3 : 1);
                    widths.Add(codes[digits[i + 1] - '0'][k] == 'w' ? 3 : 1);
                }
            widths.AddRange(new[] { 3, 1, 1 });           // stop: wide bar, space, bar
            float module = Math.Max(1, (int)(P(w) / widths.Sum()));
            float left = P(x) + (P(w) - module * widths.Sum()) / 2;
            for (int i = 0; i < widths.Count; i++)
            {
                if (i % 2 == 0) G.FillRectangle(Brushes.Black, left, P(y), module * widths[i], P(h));
                left += module * widths[i];
            }
        }

        /// <summary>
        /// The page as PNG with its resolution in a pHYs chunk after the header (Mono saves none),
        /// so a reader sizes the image as the label size asked for, 4x6 inches at any dpi.
        /// </summary>
        public byte[] Png()
        {
            byte[] png;
            using (var ms = new MemoryStream())
            {
                Bitmap.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            uint ppm = (uint)Math.Round(Dpi / 0.0254);
            byte[] chunk = Be(9).Concat(Encoding.ASCII.GetBytes("pHYs")).Concat(Be(ppm)).Concat(Be(ppm)).Concat(new byte[] { 1 }).ToArray();
            uint crc = 0xffffffff;
            for (int i = 4; i < chunk.Length; i++)
            {
                crc ^= chunk[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
            }
            return png.Take(33).Concat(chunk).Concat(Be(~crc)).Concat(png.Skip(33)).ToArray();
        }

        static byte[] Be(uint v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        public void Dispose() { G.Dispose(); Bitmap.Dispose(); }
    }

    public static class Drawing
    {
        public static string MailClassTitle(string mailClass)
        {
            switch ((mailClass ?? "").ToUpperInvariant())
            {
                case "PRIORITY": return "PRIORITY MAIL";
                case "PRIORITYEXPRESS": return "PRIORITY MAIL EXPRESS";
                case "FIRST": return "FIRST-CLASS";
                case "PARCELSELECT": return "PARCEL SELECT";
                case "RETAILGROUND": return "RETAIL GROUND";
                case "MEDIAMAIL": return "MEDIA MAIL";
                case "LIBRARYMAIL": return "LIBRARY MAIL";
                case "CRITICALMAIL": return "CRITICAL MAIL";
                case "PRIORITYMAILINTERNATIONAL": return "PRIORITY MAIL INTERNATIONAL";
                case "PRIORITYMAILEXPRESSINTERNATIONAL": return "PRIORITY MAIL EXPRESS INTL";
                case "FIRSTCLASSMAILINTERNATIONAL":
                case "FIRSTCLASSPACKAGEINTERNATIONALSERVICE": return "FIRST-CLASS INTERNATIONAL";
                default: return (mailClass ?? "").ToUpperInvariant();
            }
        }

        static string Spaced(string tracking) =>
            string.Join(" ", Enumerable.Range(0, (tracking.Length + 3) / 4).Select(i => tracking.Substring(i * 4, Math.Min(4, tracking.Length - i * 4))));

        public static byte[] Label(LabelText t)
        {
            using (var p = new Page(t.Size, t.Dpi, 4, 6))
            {
                float w = p.Width, h = p.Height;
                p.Box(0.05f, 0.05f, w - 0.1f, h - 0.1f);
                p.Box(w - 1.55f, 0.15f, 1.4f, 0.9f);
                p.Lines(new[] { "POSTAGE", t.Postage, t.Date }, w - 1.45f, 0.2f, 9, true);
                p.Lines(t.From.Concat(new[] { t.Reference == null ? null : "Ref: " + t.Reference }), 0.15f, 0.15f, 7);
                p.Rule(1.2f);
                p.Lines(new[] { t.MailClass }, 0.15f, 1.27f, t.MailClass.Length > 16 ? 11 : 16, true);
                p.Lines(new[] { t.Details }, 0.15f, 1.62f, 7);
                p.Rule(1.85f);
                p.Lines(new[] { "SHIP TO:" }, 0.15f, 2.0f, 8, true);
                p.Lines(t.To, 0.45f, 2.2f, 11, true);
                float barTop = h - 1.7f;
                p.Rule(barTop);
                p.Lines(new[] { "USPS TRACKING #" }, w / 2 - 0.6f, barTop + 0.08f, 8, true);
                p.Barcode(t.Tracking, 0.25f, barTop + 0.32f, w - 0.5f, 0.85f);
                p.Lines(new[] { Spaced(t.Tracking) }, w / 2 - 1.3f, barTop + 1.22f, 9, true);
                if (t.Test)
                    using (Font f = p.Font(26, true))
                    using (var b = new SolidBrush(Color.FromArgb(140, Color.Gray)))
                    {
                        p.G.TranslateTransform(p.P(0.4f), p.P(h * 0.7f));
                        p.G.RotateTransform(-55);
                        p.G.DrawString("SAMPLE - DO NOT MAIL", f, b, 0, 0);
                        p.G.ResetTransform();
                    }
                return p.Png();
            }
        }

        public static byte[] CustomsForm(LabelText t, string contents, string signer, IEnumerable<string[]> items)
        {
            using (var p = new Page(t.Size, t.Dpi, 4, 6))
            {
                p.Box(0.05f, 0.05f, p.Width - 0.1f, p.Height - 0.1f);
                float y = p.Lines(new[] { "CUSTOMS DECLARATION", "Tracking " + Spaced(t.Tracking) }, 0.15f, 0.15f, 10, true);
                y = p.Lines(new[] { "From:" }.Concat(t.From), 0.15f, y + 0.1f, 7);
                y = p.Lines(new[] { "To:" }.Concat(t.To), 0.15f, y + 0.1f, 7);
                p.Rule(y + 0.05f);
                y = p.Lines(new[] { "Contents: " + (contents ?? "") }, 0.15f, y + 0.12f, 8, true);
                y = p.Lines(new[] { "Description / Qty / Weight oz / Value $ / Origin" }, 0.15f, y + 0.05f, 7, true);
                y = p.Lines(items.Select(i => string.Join(" / ", i.Select(s => s ?? ""))), 0.15f, y, 7);
                p.Lines(new[] { "Signed: " + (signer ?? ""), "Date: " + t.Date }, 0.15f, y + 0.2f, 8);
                return p.Png();
            }
        }

        public static byte[] ScanForm(string id, string account, string[] from, List<Txn> pieces, string dpi)
        {
            using (var p = new Page("8.5x11", dpi, 8.5f, 11))
            {
                float y = p.Lines(new[] { "USPS SCAN FORM 5630 (Shipment Confirmation Acceptance Notice)" }, 0.5f, 0.4f, 13, true);
                y = p.Lines(new[] { "Account " + account + "    Date " + DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "    Pieces " + pieces.Count }, 0.5f, y + 0.05f, 9);
                y = p.Lines(from, 0.5f, y + 0.1f, 9);
                p.Barcode(id, 0.5f, y + 0.15f, 4.5f, 0.8f);
                y = p.Lines(new[] { id }, 2.0f, y + 1.0f, 10, true);
                p.Rule(y + 0.1f);
                float points = Math.Max(4, Math.Min(9, (p.Height - y - 0.8f) * 72f / 1.25f / Math.Max(1, pieces.Count + 1)));
                y = p.Lines(new[] { "Tracking number                 Mail class            ZIP      Postage" }, 0.5f, y + 0.2f, points, true);
                p.Lines(pieces.Select(t => string.Format(CultureInfo.InvariantCulture, "{0,-30} {1,-20} {2,-8} {3,8:0.00}", t.Tracking, t.MailClass, t.ToZip, t.Postage)), 0.5f, y, points);
                return p.Png();
            }
        }

        public static byte[] ContainerLabel(string[] from, string tracking, int pieces, int number, int of, string size)
        {
            using (var p = new Page(size, "203", 4, 6))
            {
                p.Box(0.05f, 0.05f, p.Width - 0.1f, p.Height - 0.1f);
                float y = p.Lines(from, 0.15f, 0.15f, 8);
                p.Rule(y + 0.1f);
                y = p.Lines(new[] { "PRESORT CONTAINER", "Container " + number + " of " + of, pieces + " pieces" }, 0.15f, y + 0.2f, 14, true);
                p.Barcode(tracking, 0.25f, y + 0.3f, p.Width - 0.5f, 0.9f);
                p.Lines(new[] { Spaced(tracking) }, p.Width / 2 - 1.3f, y + 1.3f, 9, true);
                return p.Png();
            }
        }

        /// <summary>A 4x6 inch one-page PDF with the lines in Helvetica.</summary>
        public static byte[] Pdf(IEnumerable<string> lines)
        {
            var content = new StringBuilder("BT /F1 10 Tf 12 TL 20 410 Td\n");
            foreach (string l in lines)
                content.Append("(" + (l ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
            content.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 288 432] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + Encoding.ASCII.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
