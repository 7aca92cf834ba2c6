using System.Collections.Generic;
using System.Text;

namespace Gartevex.LorroVik.Engine.BarCodeGen
{
    /// <summary>
    /// Interleaved 2 of 5: an even count of digits, taken in pairs; the first digit of a pair is
    /// written in the bars and the second in the spaces between them. Start "1010", stop "1101"
    /// (narrow one module, wide two).
    /// </summary>
    internal class Interleaved2of5 : IBarcode
    {
        /// <summary>
        /// Five elements of each digit, 'W' wide and 'N' narrow.
        /// </summary>
        static readonly string[] Patterns =
        {
            "NNWWN", "WNNNW", "NWNNW", "WWNNN", "NNWNW", "WNWNN", "NWWNN", "NNNWW", "WNNWN", "NWNWN"
        };

        readonly string raw;
        readonly List<string> errors = new List<string>();
        string encoded;

        public Interleaved2of5(string data)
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
                if (c < '0' || c > '9')
                    throw new System.Exception("BC:" + c + " cannot be encoded in Interleaved 2 of 5 (digits only).");
            if (raw.Length % 2 != 0)
                throw new System.Exception("Interleaved 2 of 5 needs an even number of digits.");
            StringBuilder sb = new StringBuilder("1010");
            for (int i = 0; i < raw.Length; i += 2)
            {
                string bars = Patterns[raw[i] - '0'], spaces = Patterns[raw[i + 1] - '0'];
                for (int k = 0; k < 5; k++)
                {
                    sb.Append(bars[k] == 'W' ? "11" : "1");
                    sb.Append(spaces[k] == 'W' ? "00" : "0");
                }
            }
            sb.Append("1101");
            return sb.ToString();
        }
    }
}
