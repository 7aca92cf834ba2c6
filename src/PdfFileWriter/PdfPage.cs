using System.Collections.Generic;
using System.IO;

namespace PdfFileWriter
{
    /// <summary>
    /// A page of the document, added to it on creation; its contents are the PdfContents made on
    /// it, in the order they were made.
    /// </summary>
    public class PdfPage
    {
        public PdfDocument Document;
        public double Width;
        public double Height;
        internal int ObjectNumber;
        internal int ContentsNumber;
        internal List<PdfContents> Contents = new List<PdfContents>();

        /// <summary>
        /// Takes the document's default size as it is when the page is made.
        /// </summary>
        public PdfPage(PdfDocument Document)
            : this(Document, Document.PageWidth, Document.PageHeight)
        {
        }

        public PdfPage(PdfDocument Document, double Width, double Height)
        {
            this.Document = Document;
            this.Width = Width;
            this.Height = Height;
            // Adding itself to the document is what puts the page in the file; pages come out in
            // creation order.
            Document.Pages.Add(this);
        }

        internal byte[] GetContents()
        {
            MemoryStream ms = new MemoryStream();
            // Every contents ends its operators with a newline, so plain concatenation keeps them
            // apart.
            foreach (PdfContents c in Contents)
            {
                byte[] b = c.GetBytes();
                ms.Write(b, 0, b.Length);
            }
            return ms.ToArray();
        }
    }
}
