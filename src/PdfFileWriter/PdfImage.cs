/*
 * Redraws a GDI+ image onto a white 24-bit bitmap of the same pixel size, encodes that as JPEG
 * bytes and adds the result to its document's image list.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PdfFileWriter
{
    /// <summary>
    /// An image of the document, kept as JPEG. Transparent parts come out white.
    /// </summary>
    public class PdfImage
    {
        public PdfDocument Document;
        public int WidthPix;
        public int HeightPix;
        internal byte[] Data;
        internal string ResourceCode;
        internal int ObjectNumber;

        public PdfImage(PdfDocument Document, Image Image)
        {
            this.Document = Document;
            WidthPix = Image.Width;
            HeightPix = Image.Height;
            using (Bitmap bmp = new Bitmap(WidthPix, HeightPix, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawImage(Image, 0, 0, WidthPix, HeightPix);
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Jpeg);
                    Data = ms.ToArray();
                }
            }
            Document.Images.Add(this);
            // The count is read after the Add, so the first image of a document gets X1 and the
            // next X2; unlike font codes, these are numbered per document.
            ResourceCode = "X" + Document.Images.Count;
        }
    }
}
