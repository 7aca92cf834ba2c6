namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// One fold (group of consecutive sorted records with the same value) of a report. Only the
    /// innermost folds hold lines: lineIndex is the data line where they start and lineCount the
    /// number of lines. The screen indexes are set by LoadedBrowser.ComputeFolderLines (-1: not
    /// on screen).
    /// </summary>
    public class BrFold
    {
        public string id;
        public string title;
        public int indent;
        public bool isExpanded;
        public int lineIndex;
        public int lineCount;
        public int recCount;
        public int ScreenTitleIndex = -1;
        public int ScreenTotalIndex = -1;
        public int screenDataIndex = -1;
        public FoldCell[] cells;
        public RunningTotal[] totals;
        /// <summary>
        /// This is the byte length of one line in the record buffer, taken from the report so
        /// AddRecord can step from line to line.
        /// </summary>
        private int recLength;

        public BrFold(LoadedBrowser br, string id, string title, int indent, int lineIndex)
        {
            this.id = id;
            this.title = title;
            this.indent = indent;
            this.lineIndex = lineIndex;
            this.isExpanded = false;
            this.recLength = br.recLength;
            this.cells = new FoldCell[br.cols.Length];
            this.totals = new RunningTotal[br.cols.Length];
            for (int i = 0; i < br.cols.Length; i++)
            {
                // Each report column gets its own running total, of that column's total type.
                this.totals[i] = new RunningTotal(br.cols[i].totalType);
            }
        }

        public void SetCellValue(int col, FoldCell cell)
        {
            this.cells[col] = cell;
        }

        /// <summary>
        /// Adds the lines of the record at rec: they run up to the line carrying the last-line
        /// bit (2) in its line attribute word.
        /// </summary>
        public unsafe void AddRecord(sbyte* rec)
        {
            // The first int of each line is its attribute word. If the third line has bit 2 set, n
            // is 3. The record must contain such a line, because the loop has no other stop.
            int n = 1;
            while ((*(int*)(rec + (long)(n - 1) * this.recLength) & 2) == 0)
            {
                n++;
            }
            // lineCount accumulates over records. recCount is not changed here.
            this.lineCount += n;
        }
    }
}
