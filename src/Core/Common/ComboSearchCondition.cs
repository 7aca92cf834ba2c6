/*
 * Matches candidates against a search string, ignoring case. The search string is upper-cased and
 * split on spaces, and a candidate matches only if it contains every word as a substring. GetRank
 * scores a candidate by the position of its first word that starts with the first search word.
 */
using System;

namespace GARTEVEX.Core.Common
{
    public class ComboSearchCondition
    {
        private string[] words;
        private matchCharacterRange[] findHighlightRange;
        public ComboSearchCondition(string str)
        {
            // An empty search string or repeated spaces produce empty words, which IndexOf finds
            // at position 0 in any string.
            words = str.ToUpper().Split(' ');
            if (words.Length > 0)
                findHighlightRange = new matchCharacterRange[words.Length];
        }

        /// <summary>
        /// Fills the shared array in word order with the first position of each word. The same
        /// array is returned by every call, so a later call overwrites earlier results. Returns
        /// null as soon as any word is missing.
        /// </summary>
        public matchCharacterRange[] GetMatch(string str)
        {
            for (int i = 0; i < words.Length; i++)
            {
                int ind = str.ToUpper().IndexOf(words[i]);
                if (ind == -1)
                    return null;
                else
                {
                    findHighlightRange[i].First = ind;
                    findHighlightRange[i].Length = words[i].Length;
                }
            }
            return findHighlightRange;
        }

        public bool IsMatch(string str)
        {
            for (int i = 0; i < words.Length; i++)
            {
                if (str.ToUpper().IndexOf(words[i]) == -1)
                    return false;
            }
            return true;
        }

        public bool IsEmpty
        {
            get { return words.Length == 0; }
        }

        /// <summary>
        /// Only the first search word is used. For example, search "AB" against "X ABC Y" gives
        /// rank 1 (the second word), and when no word starts with "AB" the rank is 1000.
        /// </summary>
        internal int GetRank(string str)
        {
            string[] words = str.ToUpper().Split(' ');
            int i = 0;
            foreach (string wo in words)
            {
                if (wo.Length >= this.words[0].Length &&
                    wo.Substring(0, this.words[0].Length).ToUpper() == this.words[0])
                    return i;
                i++;
            }
            return 1000;
        }
    }
}
