using System;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Fixed id of a report column. It names the column wherever settings are stored (widths,
    /// sort, filter, computed column expressions), so it must not change between versions.
    /// </summary>
    public class BrColId
    {
        public Guid id;

        public BrColId(Guid id)
        {
            this.id = id;
        }

        /// <summary>
        /// From the text form written by ToString, as stored in computed column expressions.
        /// </summary>
        public BrColId(string id)
        {
            // Text that is not a Guid throws FormatException.
            this.id = new Guid(id);
        }

        /// <summary>
        /// A column made for a date (e.g. one column per rate change date); the same date always
        /// gives the same id.
        /// </summary>
        public BrColId(DateTime date)
        {
            // Ticks fill bytes 8 to 15 and bytes 0 to 7 stay zero. Kind is not part of Ticks, so a
            // UTC date and a local date with equal ticks give the same id.
            byte[] b = new byte[16];
            BitConverter.GetBytes(date.Ticks).CopyTo(b, 8);
            this.id = new Guid(b);
        }

        public bool IsSame(BrColId other)
        {
            // Ids are equal when their Guids match. Null never matches.
            return other != null && other.id == this.id;
        }

        public override bool Equals(object obj)
        {
            return this.IsSame(obj as BrColId);
        }

        public override int GetHashCode()
        {
            return this.id.GetHashCode();
        }

        public override string ToString()
        {
            return this.id.ToString();
        }
    }
}
