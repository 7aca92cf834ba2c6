/*
 * Abstract base for PDF elements, holding stroke and fill colors, an X/Y position and an object ID
 * behind plain get/set properties. Subclasses supply getText.
 */
using System;


namespace sharpPDF
{
    internal abstract class pdfElement : IWritable
    {
        #region Variable Declaration
            /// <summary>
            /// Both colors start as csNoColor, so an element has no stroke or fill until one is
            /// assigned.
            /// </summary>
            protected pdfColor _strokeColor = new pdfColor(sharpPDF.Enumerators.predefinedColor.csNoColor);
            protected pdfColor _fillColor = new pdfColor(sharpPDF.Enumerators.predefinedColor.csNoColor);

            protected int _coordX;
            protected int _coordY;

            protected int _objectID;
        #endregion

        #region Properties Declaration
            public pdfColor strokeColor
            {
                get { return _strokeColor; }
                set { _strokeColor = value; }
            }

            public pdfColor fillColor
            {
                get { return _fillColor; }
                set { _fillColor = value; }
            }
        #endregion

        #region PdfDocument Defined Properties
            public int coordX
            {
                get { return _coordX; }
                set { _coordX = value; }
            }

            public int coordY
            {
                get { return _coordY; }
                set { _coordY = value; }
            }

            public int objectID
            {
                get { return _objectID; }
                set { _objectID = value; }
            }

            /// <summary>
            /// Each concrete element returns its own text form here.
            /// </summary>
            public abstract String getText();
        #endregion
    }
}
