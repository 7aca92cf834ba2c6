using System.Collections.Generic;

namespace Gartevex.Core.ObjList
{
    /// <summary>
    /// A set of ints kept in the order they were added, such as the voucher types a filter
    /// condition takes.
    /// </summary>
    public class IntSet
    {
        /// <summary>
        /// This keeps insertion order. Add scans the list, so each Add costs time in proportion to
        /// Count.
        /// </summary>
        public List<int> intList = new List<int>();

        public int Count
        {
            get { return intList.Count; }
        }

        /// <summary>
        /// A value already in the set is not added again.
        /// </summary>
        public void Add(int val)
        {
            // Duplicates are dropped, so Count is the number of distinct values.
            if (!intList.Contains(val))
                intList.Add(val);
        }

        public void Clear()
        {
            intList.Clear();
        }

        /// <summary>
        /// The names of the voucher types in the set, comma separated.
        /// </summary>
        public string ToVouTypeList()
        {
            List<string> names = new List<string>();
            foreach (int t in intList)
                names.Add(GARTEVEX.Core.ObjList.const_voutype.GetName(t));
            return string.Join(", ", names.ToArray());
        }
    }
}
