using System;
using System.Collections.Generic;

namespace Gartevex.LorroVik.Engine.BarCodeGen
{
    /// <summary>
    /// Only getters are declared, so callers can read the encoding result but cannot set it.
    /// </summary>
    internal interface IBarcode
    {
        //Prop String Encoded_Value
        string Encoded_Value
        {
            get;
        }

        //Prop String RawData
        string RawData
        {
            get;
        }

        //Prop List<String> Errors
        List<string> Errors
        {
            get;
        }
    }
}
