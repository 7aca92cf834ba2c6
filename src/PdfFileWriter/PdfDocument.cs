/*
 * Holds the page size, scale and the lists of pages, fonts and images, and writes them all out as
 * one PDF file. CreateFile first gives every object a number and then writes the objects into a
 * memory buffer in that same numeric order, recording each one's byte offset. The cross-reference
 * table lists those offsets in sequence. Every page uses the same resource dictionary naming all
 * fonts and images. Only once the whole file is built is the buffer copied to the target stream.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace PdfFileWriter
{
    /// <summary>
    /// A PDF document built page by page and written out by CreateFile. Positions given to pages
    /// and contents are in user units, ScaleFactor points each, measured from the bottom-left
    /// corner as PDF does.
    /// </summary>
    public class PdfDocument
    {
        public double ScaleFactor;
        public double PageWidth;
        public double PageHeight;
        internal List<PdfPage> Pages = new List<PdfPage>();
        internal List<PdfFont> Fonts = new List<PdfFont>();
        internal List<PdfImage> Images = new List<PdfImage>();

        /// <summary>
        /// Default page size in user units of ScaleFactor points.
        /// </summary>
        public PdfDocument(double Width, double Height, double ScaleFactor)
        {
            this.ScaleFactor = ScaleFactor;
            PageWidth = Width;
            PageHeight = Height;
        }

        public PdfDocument(double Width, double Height, UnitOfMeasure UnitOfMeasure)
            : this(Width, Height, UnitInPoints(UnitOfMeasure))
        {
        }

        /// <summary>
        /// Any other unit counts as one point per user unit.
        /// </summary>
        public static double UnitInPoints(UnitOfMeasure unit)
        {
            switch (unit)
            {
                case UnitOfMeasure.Inch: return 72.0;
                case UnitOfMeasure.cm: return 72.0 / 2.54;
                case UnitOfMeasure.mm: return 72.0 / 25.4;
            }
            return 1.0;
        }

        /// <summary>
        /// Invariant culture keeps the decimal point a '.', whatever the machine's locale. Trailing
        /// zeros are dropped, so 2.5 gives "2.5" and 3 gives "3".
        /// </summary>
        internal static string Num(double v)
        {
            return Math.Round(v, 3).ToString("0.###", CultureInfo.InvariantCulture);
        }

        public void CreateFile(string FileName)
        {
            // The file is closed by the using block; the Stream overload leaves its stream open.
            using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                CreateFile(fs);
        }

        /// <summary>
        /// Writes the document: catalog, page tree, fonts, images, pages and their contents, the
        /// cross-reference table and the trailer.
        /// </summary>
        public void CreateFile(Stream stream)
        {
            // A document with no pages gets one blank page.
            if (Pages.Count == 0)
                new PdfPage(this);
            // Object numbers: 1 catalog, 2 page tree, then fonts, images, and two per page.
            int next = 3;
            foreach (PdfFont f in Fonts) f.ObjectNumber = next++;
            foreach (PdfImage i in Images) i.ObjectNumber = next++;
            foreach (PdfPage p in Pages) { p.ObjectNumber = next++; p.ContentsNumber = next++; }

            List<long> offsets = new List<long>();
            MemoryStream ms = new MemoryStream();
            // Writes text as ASCII. Binary image and content data go to the buffer directly.
            Action<string> w = s => { byte[] b = Encoding.ASCII.GetBytes(s); ms.Write(b, 0, b.Length); };
            // Offsets are recorded in write order, so objects must be written in ascending number
            // order, or the cross-reference table will point at the wrong objects.
            Action<int, string> obj = (n, body) => { offsets.Add(ms.Position); w(n + " 0 obj\n" + body + "\nendobj\n"); };

            w("%PDF-1.4\n");
            ms.Write(new byte[] { (byte)'%', 0xE2, 0xE3, 0xCF, 0xD3, (byte)'\n' }, 0, 6);

            obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
            StringBuilder kids = new StringBuilder();
            foreach (PdfPage p in Pages) kids.Append(p.ObjectNumber + " 0 R ");
            obj(2, "<< /Type /Pages /Kids [ " + kids + "] /Count " + Pages.Count + " >>");

            foreach (PdfFont f in Fonts)
                obj(f.ObjectNumber, "<< /Type /Font /Subtype /Type1 /BaseFont /" + f.BaseFont + (f.IsSymbolic ? "" : " /Encoding /WinAnsiEncoding") + " >>");

            foreach (PdfImage i in Images)
            {
                offsets.Add(ms.Position);
                // The image data is passed through as JPEG bytes under DCTDecode, and Length is
                // its byte count.
                w(i.ObjectNumber + " 0 obj\n<< /Type /XObject /Subtype /Image /Width " + i.WidthPix + " /Height " + i.HeightPix +
                    " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + i.Data.Length + " >>\nstream\n");
                ms.Write(i.Data, 0, i.Data.Length);
                w("\nendstream\nendobj\n");
            }

            StringBuilder fontRes = new StringBuilder();
            foreach (PdfFont f in Fonts) fontRes.Append("/" + f.ResourceCode + " " + f.ObjectNumber + " 0 R ");
            StringBuilder imgRes = new StringBuilder();
            foreach (PdfImage i in Images) imgRes.Append("/" + i.ResourceCode + " " + i.ObjectNumber + " 0 R ");
            string resources = "<< /ProcSet [/PDF /Text /ImageC] /Font << " + fontRes + ">> /XObject << " + imgRes + ">> >>";

            foreach (PdfPage p in Pages)
            {
                // MediaBox is in points: an A4 page of 210 by 297 mm becomes 595.276 by 841.89.
                obj(p.ObjectNumber, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(p.Width * ScaleFactor) + " " + Num(p.Height * ScaleFactor) +
                    "] /Resources " + resources + " /Contents " + p.ContentsNumber + " 0 R >>");
                byte[] content = p.GetContents();
                offsets.Add(ms.Position);
                w(p.ContentsNumber + " 0 obj\n<< /Length " + content.Length + " >>\nstream\n");
                ms.Write(content, 0, content.Length);
                w("\nendstream\nendobj\n");
            }

            long xref = ms.Position;
            StringBuilder x = new StringBuilder();
            // Entry 0 is the required free head with generation 65535. Each entry is a 10-digit
            // offset, a 5-digit generation and a type letter.
            x.Append("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) x.Append(o.ToString("0000000000") + " 00000 n \n");
            // Size counts object 0 as well. startxref gives the byte offset of the "xref" keyword
            // recorded just before it.
            x.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            w(x.ToString());
            ms.WriteTo(stream);
        }
    }
}
