/*
 * Holds the global page header and footer setup for reports: a normal, an even-page and a
 * first-page header, a normal and an even-page footer, three flags saying whether the variants
 * apply, and a fixed set of logo images. Reset builds a default header and footer and leaves the
 * variants empty. Set applies a configuration string on top of the current state and Get produces
 * one, while logos travel separately as base64 strings through SetLogo and GetLogo. StreamImage
 * owns each logo's decoded image and the stream it came from.
 */
using System;
using System.Text;
using System.IO;
using GARTEVEX.Core.Common;
using Gartevex.Core.UIProvider;

namespace GARTEVEX.Core.Browsers.Printing
{
    public static class ReportStationary
    {
        /// <summary>
        /// The number of logo slots; HdrFtrItem.dser folds larger logo indexes to 0.
        /// </summary>
        public const int MAX_LOGOS = 6;
        public static HeaderFooter Header;
        public static HeaderFooter EvenHeader;
        public static HeaderFooter FirstHeader;
        public static HeaderFooter Footer;
        public static HeaderFooter EvenFooter;
        public static bool HasDifferentEvenHeader;
        public static bool HasDifferentFirstPageHeader;
        public static bool HasDifferentEvenFooter;
        public static StreamImage[] LogoStreams;

        static ReportStationary()
        {
            Reset();
        }

        /// <summary>
        /// Unlike BarCodeDef.Set, this does not reset first, so flags absent from cnf keep their
        /// current values and each block read replaces only the columns it contains. Logos are not
        /// part of this string.
        /// </summary>
        public static void Set(string cnf)
        {
            DeSerializer dsr = new DeSerializer(cnf);

            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;

                if (dsr.IsBegin)
                {
                    switch (dsr.Tag)
                    {
                        case "hdr":
                            Header.dser(dsr);
                            break;
                        case "ehdr":
                            EvenHeader.dser(dsr);
                            break;
                        case "fhdr":
                            FirstHeader.dser(dsr);
                            break;
                        case "ftr":
                            Footer.dser(dsr);
                            break;
                        case "eftr":
                            EvenFooter.dser(dsr);
                            break;
                    }
                    continue;
                }

                switch (dsr.Tag)
                {
                    case "diffEvenHdr": HasDifferentEvenHeader = dsr.BoolVal; break;
                    case "difffirstHdr": HasDifferentFirstPageHeader = dsr.BoolVal; break;
                    case "diffEvenFooter": HasDifferentEvenFooter = dsr.BoolVal; break;
                }
            }
        }

        /// <summary>
        /// Flags come first, then one block per non-null header or footer under the tags Set
        /// recognises. Logos are left out and are saved through GetLogo.
        /// </summary>
        public static string Get()
        {
            Serializer sr = new Serializer();

            sr.Add("diffEvenHdr", HasDifferentEvenHeader);
            sr.Add("difffirstHdr", HasDifferentFirstPageHeader);
            sr.Add("diffEvenFooter", HasDifferentEvenFooter);

            if (Header != null)
                Header.ser(sr, "hdr");
            if (EvenHeader != null)
                EvenHeader.ser(sr, "ehdr");
            if (FirstHeader != null)
                FirstHeader.ser(sr, "fhdr");
            if (Footer != null)
                Footer.ser(sr, "ftr");
            if (EvenFooter != null)
                EvenFooter.ser(sr, "eftr");

            return sr.GetString();
        }

        /// <summary>
        /// The default header has the company name and address on the left, three blank lines and
        /// the report name centred, and the date range on the right. ComputeHeight takes the
        /// tallest column: centred 55·3+65 = 230 against left 65+55 = 120 and right 55, so the
        /// header is 230. Each footer column sums to 55+65 = 120. The even and first-page variants
        /// stay empty with height 0.
        /// </summary>
        public static void Reset()
        {
            Header = new HeaderFooter();
            EvenHeader = new HeaderFooter();
            FirstHeader = new HeaderFooter();
            Footer = new HeaderFooter();
            EvenFooter = new HeaderFooter();

            Header.left.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 14) { IsBold = true },
                text = "{company->name}",
                height = 65
            });
            Header.left.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 9) { IsBold = true},
                text = "{company->address}",
                height = 55
            });

            Header.centered.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 9),
                text = "",
                height = 55
            });
            Header.centered.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 9),
                text = "",
                height = 55
            });
            Header.centered.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 9),
                text = "",
                height = 55
            });
            Header.centered.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 12) { IsBold = true },
                text = "{reportname}",
                height = 65
            });

            Header.right.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 9),
                text = "{daterange->from} to {daterange->to}",
                height = 55
            });
            Header.ComputeHeight();

            Footer.left.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 9),
                text = "",
                height = 55
            });
            Footer.left.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 8),
                text = "Printed On : {date_printed}",
                height = 65
            });

            Footer.right.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 9),
                text = "",
                height = 55
            });
            Footer.right.Add(new HdrFtrItem()
            {
                font = new AqFont("Arial", 8),
                text = "Page : {pgnum}",
                height = 65
            });
            Footer.ComputeHeight();

            HasDifferentEvenHeader = false;
            HasDifferentFirstPageHeader = false;
            HasDifferentEvenFooter = false;

            int i;
            // Existing logos are released before the array is replaced, so their images and
            // streams are disposed on reset.
            if (LogoStreams != null)
            {
                for (i = 0; i < LogoStreams.Length; i++)
                    LogoStreams[i].Delete();
            }
            LogoStreams = new StreamImage[MAX_LOGOS];
            for (i = 0; i < LogoStreams.Length; i++)
                LogoStreams[i] = new StreamImage();
        }

        /// <summary>
        /// index must be 0 to MAX_LOGOS-1, otherwise the array access throws. An empty cnf clears
        /// the slot, and a string that can't be decoded or loaded leaves the slot empty instead of
        /// throwing.
        /// </summary>
        public static void SetLogo(int index, string cnf)
        {
            if (cnf == "")
            {
                LogoStreams[index].Delete();
                return;
            }
            try
            {
                LogoStreams[index].Create(cnf);
            }
            catch
            {
                LogoStreams[index].Delete();
            }
        }

        public static string GetLogo(int index)
        {
            return LogoStreams[index].GetString();
        }
    }

    /// <summary>
    /// Owns one image and the stream it was made from. The stream stays open until Delete, which
    /// releases both together.
    /// </summary>
    public class StreamImage
    {
        public object img;
        public Stream stream;

        /// <summary>
        /// Works on an empty instance too. Nulling both fields makes GetString report the slot as
        /// empty.
        /// </summary>
        public void Delete()
        {
            if (img != null)
                UIProvider.DisposeImage(img);
            if (stream != null)
                stream.Dispose();
            this.img = null;
            this.stream = null;
        }

        /// <summary>
        /// Opens the file read-only and keeps the file stream open until Delete.
        /// </summary>
        public void Load(string filename)
        {
            Delete();
            this.stream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            this.img = UIProvider.CreateImageFromStream(this.stream);
        }

        /// <summary>
        /// Replaces any current image with one decoded from a base64 string.
        /// Convert.FromBase64String throws FormatException on invalid text, which SetLogo turns
        /// into an empty slot.
        /// </summary>
        public void Create(string cnf)
        {
            Delete();
            byte[] b = Convert.FromBase64String(cnf);
            stream = new MemoryStream(b, 0, b.Length);
            stream.Write(b, 0, b.Length);
            this.img = UIProvider.CreateImageFromStream(this.stream);
        }

        /// <summary>
        /// Re-encodes the current image through UIProvider into base64, the form Create accepts. It
        /// returns an empty string when there is no image or saving fails.
        /// </summary>
        public string GetString()
        {
            if (img == null)
                return "";

            try
            {
                MemoryStream memstream = new MemoryStream();
                UIProvider.SaveImageToStream(this.img, memstream);

                byte[] b = memstream.ToArray();
                string savedStr = Convert.ToBase64String(b);

                memstream.Close();
                memstream.Dispose();

                return savedStr;
            }
            catch (System.Exception)
            {
                return "";
            }
        }
    }
}
