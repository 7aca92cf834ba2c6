/*
 * Plain state record for a grid view: scroll position, current cell, sort keys, selected lines,
 * filter and search state.
 */
using System.Collections.Generic;

using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Engine.Controls.acEditGrid {
    public class GridSnap {
        public int TopRow;
        public int LeftPixel;
        public int curRow;
        public int curCol;

        public int[] sortCol;
        public bool[] isDescending;

        public HashSet<int> SelectedLines;
        public List<int> FilteredIndices;

        public string searchText;
        public ComboSearchCondition sc;
        public int matchCount;

        public GridSnap() {
            // These two arrays are parallel and allow up to eight sort levels, with the same index
            // used for each level.
            sortCol = new int[8];
            isDescending = new bool[8];
            SelectedLines = new HashSet<int>();
            FilteredIndices = null;
        }
    }
}
