using System;
using System.Collections.Generic;

namespace PdfFileWriter
{
    /// <summary>
    /// Other is 0. This type is distinct from Gartevex.Engine.ExpEval.Domain.ValueType despite the
    /// shared name.
    /// </summary>
    enum ValueType
    {
        Other,
        String,
        Dictionary
    }
}
