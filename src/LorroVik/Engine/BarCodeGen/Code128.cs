using System.Collections.Generic;
using System.Text;

namespace Gartevex.LorroVik.Engine.BarCodeGen
{
    /// <summary>
    /// Code 128: runs of four or more digits are written in code set C (two digits a symbol), the
    /// rest in code set B (printable ASCII). Each symbol is three bars and three spaces of one to
    /// four modules (eleven modules); a modulo-103 check symbol and the stop symbol end the code.
    /// </summary>
    internal class Code128 : IBarcode
    {
        /// <summary>
        /// Element widths of symbols 0-105 (bar, space, bar, space, bar, space) and of the stop
        /// symbol (106, with a final bar).
        /// </summary>
        static readonly string[] Patterns =
        {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"
        };

        const int CodeC = 99, CodeB = 100, StartB = 104, StartC = 105, Stop = 106;

        readonly string raw;
        readonly List<string> errors = new List<string>();
        string encoded;

        public Code128(string data)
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

        static int DigitRun(string s, int at)
        {
            int n = 0;
            while (at + n < s.Length && s[at + n] >= '0' && s[at + n] <= '9') n++;
            return n;
        }

        /// <summary>
        /// The symbol values of the data, start symbol first, without check and stop.
        /// </summary>
        internal List<int> Symbols()
        {
            foreach (char c in raw)
                if (c < ' ' || c > '~')
                    throw new System.Exception("BC:" + c + " cannot be encoded in Code 128.");
            List<int> v = new List<int>();
            int set = 0;
            int i = 0;
            while (i < raw.Length)
            {
                int run = DigitRun(raw, i);
                // A digit run goes to set C when it is long enough to save space (the whole data
                // may be a shorter even run); an odd run leaves its first digit in set B.
                bool useC = run >= 4 || (run == raw.Length && run >= 2 && run % 2 == 0);
                if (useC)
                {
                    if (run % 2 != 0)
                    {
                        if (set != CodeB) { v.Add(set == 0 ? StartB : CodeB); set = CodeB; }
                        v.Add(raw[i] - ' ');
                        i++;
                        run--;
                    }
                    if (set != CodeC) { v.Add(set == 0 ? StartC : CodeC); set = CodeC; }
                    for (int k = 0; k < run; k += 2)
                        v.Add((raw[i + k] - '0') * 10 + (raw[i + k + 1] - '0'));
                    i += run;
                }
                else
                {
                    if (set != CodeB) { v.Add(set == 0 ? StartB : CodeB); set = CodeB; }
                    v.Add(raw[i] - ' ');
                    i++;
                }
            }
            if (v.Count == 0) v.Add(StartB);
            return v;
        }

        string Encode()
        {
            List<int> v = Symbols();
            int check = v[0];
            for (int k = 1; k < v.Count; k++) check += v[k] * k;
            v.Add(check % 103);
            v.Add(Stop);
            StringBuilder sb = new StringBuilder();
            foreach (int s in v)
            {
                string p = Patterns[s];
                for (int e = 0; e < p.Length; e++)
                    sb.Append(e % 2 == 0 ? '1' : '0', p[e] - '0');
            }
            return sb.ToString();
        }
    }
}
