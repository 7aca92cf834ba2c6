using System.Collections.Generic;

namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// Collects names for a message as one comma separated list; with quote set each name is put
    /// in single quotes, with a maximum only that many are listed and the rest counted.
    /// </summary>
    public class CSVList
    {
        private List<string> list;
        private bool quote;
        private int max;

        public CSVList() : this(false)
        {
        }

        public CSVList(bool quote)
        {
            this.quote = quote;
            this.max = int.MaxValue;
            list = new List<string>();
        }

        /// <summary>
        /// The constructor that takes a maximum never quotes names.
        /// </summary>
        public CSVList(int max) : this(false)
        {
            this.max = max;
        }

        public void Add(string str)
        {
            // Quotes are added when a name is added, and Count includes every name added.
            list.Add(quote ? "'" + str + "'" : str);
        }

        /// <summary>
        /// All names added, listed or not.
        /// </summary>
        public int Count
        {
            get { return list.Count; }
        }

        public string GetListString()
        {
            if (list.Count <= max)
                return string.Join(", ", list.ToArray());
            // For example, with a maximum of 2, adding a, b, c and d gives "a, b and 2 more". A
            // maximum below 0 makes GetRange throw.
            return string.Join(", ", list.GetRange(0, max).ToArray()) + " and " + (list.Count - max) + " more";
        }

        public override string ToString()
        {
            return GetListString();
        }
    }
}
