using System;

namespace sharpPDF
{
    /// <summary>
    /// An object that gives its own PDF text.
    /// </summary>
    internal interface IWritable
    {
        String getText();
    }
}
