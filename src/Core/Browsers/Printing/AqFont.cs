/*
 * Describes a font by name, size and bold/italic flags, and builds colon-separated string keys
 * from it.
 */
namespace GARTEVEX.Core.Browsers.Printing
{
    public class AqFont
    {
        public string Name { get; set; }
        public float Size { get; set; }
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }

        public AqFont()
        {
            this.Name = "Arial";
            this.Size = 9;
        }

        public AqFont(string name, int size)
        {
            this.Name = name;
            this.Size = size;
        }

        /// <summary>
        /// Arial size 9 bold gives "Arial:9.00:B:N". PdfIndex leaves the size out, so every size of
        /// one face shares a key there.
        /// </summary>
        public string GdiIndex()
        {
            return this.Name + ":" + this.Size.ToString("0.00") + ":" + (this.IsBold ? "B" : "N") + ":" + (this.IsItalic ? "I" : "N");
        }

        public string PdfIndex()
        {
            return this.Name + ":" + (this.IsBold ? "B" : "N") + ":" + (this.IsItalic ? "I" : "N");
        }

        /// <summary>
        /// An independent copy, so changing the result leaves this font untouched.
        /// </summary>
        public AqFont GetCopy()
        {
            AqFont ret = new AqFont();
            ret.Name = this.Name;
            ret.Size = this.Size;
            ret.IsBold = this.IsBold;
            ret.IsItalic = this.IsItalic;
            return ret;
        }

    }
}
