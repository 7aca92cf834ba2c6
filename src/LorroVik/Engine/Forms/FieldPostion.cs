using System;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Forms
{
    /// <summary>
    /// Represents location of the control 
    /// </summary>
    public class FieldPostion: IComparable
    {
        #region data

        /// <summary>
        /// control
        /// </summary>
        public Control ctr;

        /// <summary>
        /// absoulte x location
        /// </summary>
        private int x;

        /// <summary>
        /// absolute y locataion
        /// </summary>
        private int y;

        /// <summary>
        /// tab order
        /// </summary>
        private int tord;

        #endregion data

        #region ctor

        /// <summary>
        /// new instance
        /// </summary>
        public FieldPostion(Control ctr, Control root)
        {
            this.ctr = ctr;
            this.x = ctr.Left;
            this.y = ctr.Top;
            this.tord = ctr.TabIndex;

            // Adds each ancestor's offset up to, but not including, root. A control at (5, 8) in a
            // panel at (100, 40) inside root gives (105, 48). root must be an ancestor, or the
            // walk reaches null and throws.
            for (Control ii = ctr.Parent; ii != root; ii = ii.Parent)
            {
                x += ii.Left;
                y += ii.Top;
            }
        }

        #endregion ctor

        #region over-rides

        /// <summary>
        /// to string
        /// </summary>
        public override string ToString()
        {
            return x + "," + y + " : (" + tord + ") " + ctr.Name;
        }

        #endregion over-ride

        #region IComparable Members

        /// <summary>
        /// Orders top to bottom, then left to right, then by TabIndex; any other object compares as
        /// equal.
        /// </summary>
        public int CompareTo(object o)
        {
            FieldPostion f2 = o as FieldPostion;

            if (f2 != null)
            {
//first by y pos, then on x pos, then on order
                if (this.y != f2.y)
                    return (this.y.CompareTo(f2.y));
                if (this.x != f2.x)
                    return (this.x.CompareTo(f2.x));
                return (this.tord.CompareTo(f2.tord));
            }

            return 0;
        }

        #endregion IComparable Members
    }
}
