/*
 * Internal PDF object kinds Other, Dictionary and Stream; Other is the default.
 */
using System.Collections.Generic;

namespace PdfFileWriter
{
    enum ObjectType
    {
        Other,
        Dictionary,
        Stream
    }
}
