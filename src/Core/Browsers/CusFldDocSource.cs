using System;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// A column that holds document ids whose custom fields can be shown. While a line is
    /// written, curRecId is the id written in that column; Read loads that document's custom
    /// field values once per document.
    /// </summary>
    public class CusFldDocSource
    {
        public ColCFSrcDef src;
        public int colId;
        public Guid curRecId;
        public bool isUsed;
        public CachedCustomFields cusData;
        /// <summary>
        /// The id last read; it starts empty so the first real id always reads.
        /// </summary>
        private Guid readId;

        public CusFldDocSource(ColCFSrcDef src, int colId)
        {
            this.src = src;
            this.colId = colId;
            this.curRecId = Guid.Empty;
            this.readId = Guid.Empty;
            this.cusData = new CachedCustomFields();
        }

        public void Read()
        {
            // Nothing is read when the column is unused, the line has no id, or the id is the one
            // last read, so consecutive lines of one document read once.
            if (!this.isUsed || this.curRecId == Guid.Empty || this.curRecId == this.readId)
            {
                return;
            }
            this.cusData.Read(this.curRecId);
            // Set only after the read returns; if Read throws, the next call tries the same
            // document again.
            this.readId = this.curRecId;
        }
    }
}
