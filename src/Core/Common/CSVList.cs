using System.Collections.Generic;

namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// Collects names for a message as one comma separated list; with quote set each name is put
    /// in single quotes.
    /// </summary>
    public class CSVList
    {
        private List<string> list;
        private bool quote;

        public CSVList() : this(false)
        {
        }

        public CSVList(bool quote)
        {
            this.quote = quote;
            list = new List<string>();
        }

        public void Add(string str)
        {
            list.Add(quote ? "'" + str + "'" : str);
        }

        public int Count
        {
            get { return list.Count; }
        }

        public string GetListString()
        {
            return string.Join(", ", list.ToArray());
        }

        public override string ToString()
        {
            return GetListString();
        }
    }
}
