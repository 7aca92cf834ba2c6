using System;
using System.Drawing;

namespace Gartevex.LorroVik.Engine.BarCodeGen
{
    /// <summary>
    /// Draws a linear barcode. The code is built as a row of modules (bar or space), each module
    /// drawn as the same whole number of pixels, as wide as fits; the code is centred in the image
    /// on the background colour. A code that cannot be drawn throws an exception whose message
    /// starts "BC:" and the offending character when the data holds a character the symbology
    /// lacks, and "BW:" when the width is smaller than the code.
    /// </summary>
    public class Barcode
    {
        /// <summary>
        /// The modules of the last code, '1' a bar and '0' a space.
        /// </summary>
        public string EncodedValue { get; private set; }

        internal static IBarcode Encoder(TYPE type, string data)
        {
            switch (type)
            {
                case TYPE.CODE39: return new Code39(data);
                case TYPE.CODE128: return new Code128(data);
                case TYPE.Interleaved2of5: return new Interleaved2of5(data);
            }
            throw new Exception("Unsupported barcode type " + type + ".");
        }

        /// <summary>
        /// The image of data in the given symbology and size.
        /// </summary>
        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            if (string.IsNullOrEmpty(data))
                throw new Exception("There is no data to encode.");
            string modules = Encoder(type, data).Encoded_Value;
            EncodedValue = modules;
            int moduleWidth = width / modules.Length;
            if (moduleWidth < 1 || height < 1)
                throw new Exception("BW:" + modules.Length + " pixels are needed, " + width + " given.");
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(backColor);
                int x = (width - moduleWidth * modules.Length) / 2;
                using (SolidBrush b = new SolidBrush(foreColor))
                {
                    int i = 0;
                    while (i < modules.Length)
                    {
                        int n = 1;
                        while (i + n < modules.Length && modules[i + n] == modules[i]) n++;
                        if (modules[i] == '1')
                            g.FillRectangle(b, x + i * moduleWidth, 0, n * moduleWidth, height);
                        i += n;
                    }
                }
            }
            return bmp;
        }
    }
}
