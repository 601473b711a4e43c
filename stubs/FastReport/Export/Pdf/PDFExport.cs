// Part of the report library's stand-in: writes the filled report as a plain PDF, written by hand:
// A4 pages of text lines in Helvetica (WinAnsiEncoding); letters outside that code page (Polish
// ą, ę, ł, ś, ż, ...) are written as their plain base letters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase
    {
        private const int LinesPerPage = 64;

        internal override void Export(IList<string> lines, string fileName)
        {
            var pages = new List<string>();
            // Pages here are fixed runs of 64 text lines, and a report with no lines still yields
            // one empty page. FastReport instead lays out PDF pages from the report's own page
            // designs.
            for (int first = 0; first < Math.Max(1, lines.Count); first += LinesPerPage)
            {
                var content = new StringBuilder("BT /F1 9 Tf 11 TL 40 800 Td\n");
                for (int i = first; i < Math.Min(lines.Count, first + LinesPerPage); i++)
                    content.Append('(').Append(PdfText(lines[i])).Append(") Tj T*\n");
                content.Append("ET\n");
                pages.Add(content.ToString());
            }

            var objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            var kids = new StringBuilder();
            for (int p = 0; p < pages.Count; p++)
                kids.Append(4 + 2 * p).Append(" 0 R ");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int p = 0; p < pages.Count; p++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents "
                    + (5 + 2 * p) + " 0 R >>");
                objects.Add("<< /Length " + Latin1.GetByteCount(pages[p]) + " >>\nstream\n" + pages[p] + "endstream");
            }

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            foreach (string obj in objects)
            {
                offsets.Add(Latin1.GetByteCount(pdf.ToString()));
                pdf.Append(offsets.Count).Append(" 0 obj\n").Append(obj).Append("\nendobj\n");
            }
            int xref = Latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int off in offsets)
                pdf.Append(off.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n")
               .Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(fileName, Latin1.GetBytes(pdf.ToString()));
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private static readonly Encoding WinAnsi = Encoding.GetEncoding(1252, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);

        /// <summary>A PDF string's body: WinAnsi bytes, with \ ( ) and bytes above 127 escaped.</summary>
        private static string PdfText(string line)
        {
            var sb = new StringBuilder();
            foreach (char c in line)
            {
                byte b = WinAnsiByte(c);
                if (b == '\\' || b == '(' || b == ')')
                    sb.Append('\\').Append((char)b);
                else if (b < 32 || b > 126)
                    sb.Append('\\').Append(Convert.ToString(b, 8).PadLeft(3, '0'));
                else
                    sb.Append((char)b);
            }
            return sb.ToString();
        }

        private static byte WinAnsiByte(char c)
        {
            if (c == '\u00A0')
                return (byte)' ';
            try
            {
                return WinAnsi.GetBytes(new[] { c })[0];
            }
            catch (EncoderFallbackException)
            {
                if (c == 'ł') return (byte)'l';
                if (c == 'Ł') return (byte)'L';
                string plain = c.ToString().Normalize(NormalizationForm.FormD);
                return plain[0] < 128 ? (byte)plain[0] : (byte)'?';
            }
        }
    }
}
