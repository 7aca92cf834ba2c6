using System.Collections.Generic;
using System.Text;

namespace Gartevex.LorroVik.Engine.BarCodeGen
{
    /// <summary>
    /// Code 39: digits, upper-case letters and "-. $/+%", framed by '*'. Each character is nine
    /// elements (bar, space, ...), three of them wide; characters are parted by a narrow space.
    /// Narrow is one module, wide two.
    /// </summary>
    internal class Code39 : IBarcode
    {
        const string Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";

        /// <summary>
        /// The nine elements of each character of Alphabet, first element in the highest bit,
        /// 1 for wide.
        /// </summary>
        static readonly int[] Patterns =
        {
            0x034, 0x121, 0x061, 0x160, 0x031, 0x130, 0x070, 0x025, 0x124, 0x064,
            0x109, 0x049, 0x148, 0x019, 0x118, 0x058, 0x00D, 0x10C, 0x04C, 0x01C,
            0x103, 0x043, 0x142, 0x013, 0x112, 0x052, 0x007, 0x106, 0x046, 0x016,
            0x181, 0x0C1, 0x1C0, 0x091, 0x190, 0x0D0, 0x085, 0x184, 0x0C4, 0x0A8,
            0x0A2, 0x08A, 0x02A, 0x094
        };

        readonly string raw;
        readonly List<string> errors = new List<string>();
        string encoded;

        public Code39(string data)
        {
            raw = data;
        }

        public string RawData { get { return raw; } }
        public List<string> Errors { get { return errors; } }

        public string Encoded_Value
        {
            get
            {
                if (encoded == null) encoded = Encode();
                return encoded;
            }
        }

        string Encode()
        {
            foreach (char c in raw)
                if (c == '*' || Alphabet.IndexOf(c) < 0)
                    throw new System.Exception("BC:" + c + " cannot be encoded in Code 39.");
            StringBuilder sb = new StringBuilder();
            string framed = "*" + raw + "*";
            for (int i = 0; i < framed.Length; i++)
            {
                if (i > 0) sb.Append('0');
                int p = Patterns[Alphabet.IndexOf(framed[i])];
                for (int e = 8; e >= 0; e--)
                {
                    char m = (8 - e) % 2 == 0 ? '1' : '0';
                    sb.Append(m);
                    if ((p & (1 << e)) != 0) sb.Append(m);
                }
            }
            return sb.ToString();
        }
    }
}
