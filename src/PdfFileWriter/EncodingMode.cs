/*
 * QR code mode values 0 to 15, matching the four-bit mode field; Auto is 16, outside that field,
 * and is not itself a mode.
 */
using System;

namespace PdfFileWriter
{
    enum EncodingMode
    {
        Terminator = 0,
        Numeric = 1,
        AlphaNumeric = 2,
        Append = 3,
        Byte = 4,
        FNC1First = 5,
        Unknown6 = 6,
        Unknown7 = 7,
        Kanji = 8,
        FNC1Second = 9,
        Unknown10 = 10,
        Unknown11 = 11,
        Unknown12 = 12,
        Unknown13 = 13,
        Unknown14 = 14,
        Unknown15 = 15,
        Auto = 16
    }

}
