/*
 * Holds one browser's grid data. A generator fills fixed-size binary lines through BeginRec,
 * BeginLine, Write or SetCell, EndLine and EndRec. These buffer the lines in unmanaged memory,
 * append them to a BrowserDataFile and keep column totals. Each line starts with a 4-byte line
 * attribute, then each column has a 4-byte cell attribute and its value, at offsets set by
 * ComputeColumnOffsets. After generation, DoneGeneration either filters the file into lineIndeices
 * or runs an external merge sort that also filters and builds folds; screen rows then map to data
 * rows through folds and lineIndeices. Column order, widths, visibility and Dr/Cr split display
 * live in config.colCnf, and cells are read back through a one-row cache in pLine.
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.Browsers;
using Gartevex.Core.GST;
using Gartevex.Core.OLHelper;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GARTEVEX.Core.Browsers
{
    public partial class LoadedBrowser
    {
        public Dictionary<string, object> GeneratorParams;
        public bool Incomplete;
        /// <summary>
        /// Identifiers for special rows. When a data row's id column holds one of these GUIDs,
        /// GetDataRowId returns the matching string constant instead of the GUID.
        /// </summary>
        public const string szRowId_EditItem = "szRowId_EditItem";
        public const string szRowId_EditAcc = "szRowId_EditAcc";
        public const string szRowId_ForcedBalance = "szRowId_ForcedBalance";
        public static readonly Guid guidRowId_EditItem = new Guid("c6ccafaa-a3f9-4948-b6b3-e5b5013e6430");
        public static readonly Guid guidRowId_EditAcc = new Guid("544fcbc9-0659-47c1-a191-b282cfb6ba69");
        public static readonly Guid guidRowId_ForcedBalance = new Guid("e79c5aea-d824-4741-bf49-7bec908f0918");
		private const int BrowserIndent = 4;

		/// <summary>
		/// Fold (group) list. When it has entries, ComputeFolderLines lays out the screen rows
		/// instead of mapping them one to one to data lines.
		/// </summary>
		public BrFolds folds;
		/// <summary>
		/// All columns in storage order: definition columns, then attribute columns, custom field
		/// columns and computed columns, as built by CreateColumnArray.
		/// </summary>
		public brCol[] cols;
		/// <summary>
		/// Layout id of the column definition last passed to Init. If the next Init brings a
		/// different id, custom fields, computed columns, sort and filter are dropped.
		/// </summary>
		public string ColLayout;
		public List<CusFldDocSource> cfSrcList;
		public HashSet<int> SelectedLines;
		/// <summary>
		/// allCheckedIds keeps every checked voucher id across regenerations. visibleCheckedIds is
		/// the subset seen in lines written since then, and EndRec refills it.
		/// </summary>
		public HashSet<Guid> allCheckedIds;
		public HashSet<Guid> visibleCheckedIds;
		/// <summary>
		/// For each column, the slot 0, 1 or 2 (account, item, voucher) in attrSrcIds that an id
		/// written to that column fills, or -1 if none.
		/// </summary>
		public int[] attrValIndex;
		public bool hasAccAttrCol;
		public bool hasItemAttrCol;
		public bool hasVouAttrCol;
		public string[] attrSrcName;
		/// <summary>
		/// For each column, the index into cfSrcList of the document source fed by ids written to
		/// that column, or -1 if none.
		/// </summary>
		private int[] cfDocSrcIndex;
		public List<visibleCol> visibleColumns;
		/// <summary>
		/// rec is the unmanaged buffer holding the lines of the record being built. pRec points to
		/// its start, bufSize is its capacity in lines, and curLine is the line being written, or
		/// -1 between records.
		/// </summary>
		private IntPtr rec;
		private int curLine;
		private int bufSize;
		/// <summary>
		/// Bytes per line: 4 for the line attribute plus the attribute and value sizes of every
		/// column.
		/// </summary>
		public int recLength;
		private unsafe sbyte* pRec;
		/// <summary>
		/// During generation this points at the line being written. Afterwards it is the read
		/// buffer for the row cached in bufferedRow.
		/// </summary>
		public unsafe sbyte* pLine;
		/// <summary>
		/// Number of leading lines that sorting and filtering keep in place at the top.
		/// </summary>
		public int topFixedRows;
		public string entryName;
		public BrowserDataFile dataFile;
		public bool isPercMode;
		public decimal percRef;
		/// <summary>
		/// Zero-based count of records begun; -1 before the first BeginRec.
		/// </summary>
		public int curRecord;
		private bool bufferAllocated;
		/// <summary>
		/// Pixel width reserved left of the first column for attribute icons and checkboxes; see
		/// Init.
		/// </summary>
		public int samasWidth;
		public int checkBoxOffset;
		public int vouAttribOffset;
		public int curRow;
		public int curCol;
		public int topRow;
		public int leftPixel;
		public int nLinesTitles;
		public int nLinesTotals;
		public bool isVouList;
		public bool hasCheckboxes;
		public bool isOsDocBr;
		public bool canRearrageCols;
		public bool canSort;
		public bool canAddCompCol;
		public bool canFilter;
		public int numDataLines;
		public int numVisibleLines;
		/// <summary>
		/// Counts records, not lines, that passed the status filter or the row filter.
		/// </summary>
		public int numFiltertedLines;
		public string title;
		public uint[] VisibleAttribs;
		public bool UserParamsChanged;
		public SavedBrowInfo sbr;
		/// <summary>
		/// Physical data file row currently held in pLine, or -1 when nothing is cached.
		/// </summary>
		private int bufferedRow;
		public bool isGeneratingData;
		public AqProgress prog;
		private int reportedLines;
		public brConfig config;
		public brOptVals optVals;
		public GroupDetails grpDet;
		public brCreateParams prms;
		public BroserDef brDef;
		public BrAttrList attrList;
		public BrCusFldList cfList;
		public compColList compCols;
		public brFilter filter;
		public SortOptions sortOpt;
		private string SavedFilter;
		/// <summary>
		/// Cache of GST attribute values per voucher id; RegenerateData clears it.
		/// </summary>
		private Dictionary<Guid, int> gstAttribs;
		/// <summary>
		/// Ids of folds that were expanded before regeneration; RestoreFolds applies them again.
		/// </summary>
		private HashSet<string> expandedFolds;
		public Dictionary<int, string> lineLookup;
		public BroserModeDef curMode;
		private CompColEvaluator compColEval;
		/// <summary>
		/// Column config saved by column id across a regeneration, so settings follow their columns
		/// even if column indexes shift.
		/// </summary>
		private Dictionary<string, colConfig> savedColConfig;
		public int visibleUnposted;
		public int visibleCanceled;
		public int hiddenUnposted;
		public int hiddenCanceled;
		public bool hasNoEffect;
		public uint commonAttr;
		private bool ShowPosted;
		private bool ShowUnposted;
		private bool ShowCancelled;
		public bool showLocked;
		public bool showUnLocked;
		/// <summary>
		/// Column index that the next Write or Skip uses; BeginLine resets it to 0.
		/// </summary>
		private int nextWriteCell;
		public bool FitColumnRequired;
		/// <summary>
		/// Sort options kept while data is regenerated. RegenerateData sets it, and it is cleared
		/// once generation is done.
		/// </summary>
		private SortOptions pushedSortOpt;
		/// <summary>
		/// When not null, maps visible data row numbers to physical line numbers in the data file.
		/// It lists only lines that passed the filter, with the top fixed rows first.
		/// </summary>
		private List<int> lineIndeices;
		private IntPtr hBuffer;
		/// <summary>
		/// Sorting workspace: sortBuffer holds up to sortBufferSize lines read from the data file,
		/// InpBuffer holds one record read from the merge input, and FixedRowBuffer holds the top
		/// fixed rows.
		/// </summary>
		private unsafe sbyte* sortBuffer;
		private int sortBufferSize;
		private IntPtr hInpBuffer;
		private unsafe sbyte* InpBuffer;
		private int InpBufferSize;
		private IntPtr hFixedRowBuffer;
		private unsafe sbyte* FixedRowBuffer;
		/// <summary>
		/// Lines of the data file already used up by sorting or filtering, counted from the start
		/// of the file and starting after the fixed rows.
		/// </summary>
		private int linesSorted;
		/// <summary>
		/// Lines belonging to complete records in the current chunk, as computed by
		/// LoadDataForSorting.
		/// </summary>
		private int chunkSize;
		/// <summary>
		/// One entry per complete record in sortBuffer: the position of its first line and its line
		/// count. Sorting reorders these entries, not the lines themselves.
		/// </summary>
		private RecIndex[] recIndex;
		private int recCount;
		/// <summary>
		/// Merge input (the previous partial result) and output files used by the external sort.
		/// </summary>
		private BrowserDataFile InputFile;
		private BrowserDataFile OutputFile;
		private bool inpRecAvailable;
		private int linesInInpRec;
		/// <summary>
		/// Records and lines written by the final flush, fixed rows included.
		/// </summary>
		private int FFrecCount;
		private int FFlineCount;
		/// <summary>
		/// Ids last written to the account, item and voucher id columns of the current line;
		/// EndLine uses them to fill attribute columns.
		/// </summary>
		private Guid[] attrSrcIds = new Guid[3];

		/// <summary>
		/// Returns a voucher's GST attribute value, reading the voucher and its taxes only on the
		/// first request for that id. If the voucher or its tax details can't be read, the fixed
		/// value 128 is cached and returned. Later calls don't retry until RegenerateData clears
		/// the cache.
		/// </summary>
		public int GetGstAttribs(Guid id)
		{
			if (!gstAttribs.ContainsKey(id))
			{
				VoucherInfo voucherInfo = VoucherList.Read(id);
				if (voucherInfo == null)
				{
					gstAttribs[id] = 128;
				}
				else
				{
					VTDetails voucherTaxes = VTC.GetVoucherTaxes(voucherInfo, voucherInfo.hdr.date, null, null);
					if (voucherTaxes == null)
					{
						gstAttribs[id] = 128;
					}
					else
					{
						gstAttribs[id] = voucherTaxes.vouGstAttr;
					}
				}
			}
			return gstAttribs[id];
		}

		/// <summary>
		/// Rebuilds the filter object from the saved text and copies its status switches into the
		/// fields that CanWriteVoucher checks. Parsing receives this browser, so it must run after
		/// CreateColumnArray. Without a filter, only posted vouchers are shown, both locked and
		/// unlocked.
		/// </summary>
		public void RestoreFilter()
		{
			if (!string.IsNullOrEmpty(this.SavedFilter))
			{
				this.filter = brFilter.strtoobj(this.SavedFilter, this);
			}
			else
			{
				this.filter = null;
			}
			if (this.filter == null)
			{
				this.ShowPosted = true;
				this.ShowUnposted = false;
				this.ShowCancelled = false;
				this.showLocked = true;
				this.showUnLocked = true;
				return;
			}
			this.ShowPosted = this.filter.showPosted;
			this.ShowUnposted = this.filter.showUnposted;
			this.ShowCancelled = this.filter.showCancelled;
			this.showLocked = this.filter.showLocked;
			this.showUnLocked = this.filter.showUnLocked;
		}

		/// <summary>
		/// Stores the filter as text, so it can be parsed again against the column array built by
		/// the next Init or regeneration.
		/// </summary>
		public void SaveFilter()
		{
			if (this.filter == null)
			{
				this.SavedFilter = null;
				return;
			}
			this.SavedFilter = this.filter.objtostr();
		}

		/// <summary>
		/// Marks every fold whose id SaveFolds recorded as expanded. Matching is by id because
		/// sorting creates new fold objects. The saved set is then cleared, so a second call does
		/// nothing.
		/// </summary>
		public void RestoreFolds()
		{
			if (this.expandedFolds != null)
			{
				foreach (string id in this.expandedFolds)
				{
					foreach (BrFold brFold in this.folds.list)
					{
						if (brFold.id == id)
						{
							brFold.isExpanded = true;
						}
					}
				}
			}
			this.expandedFolds = null;
		}

		/// <summary>
		/// Records the ids of expanded folds. With no folds, the set is empty.
		/// </summary>
		public void SaveFolds()
		{
			this.expandedFolds = new HashSet<string>();
			if (this.folds != null && this.folds.list != null)
			{
				foreach (BrFold brFold in this.folds.list)
				{
					if (brFold.isExpanded)
					{
						this.expandedFolds.Add(brFold.id);
					}
				}
			}
		}

		/// <summary>
		/// When a saved browser is given, takes its user settings: custom fields, computed columns,
		/// sort options and filter text. The filter stays as text until Init has built the columns
		/// it refers to. An empty filter or sort string means none. The column array and data
		/// buffers are created by Init, not here.
		/// </summary>
		public LoadedBrowser(brCreateParams prms, SavedBrowInfo sbr)
		{
			if (sbr != null)
			{
				this.cfList = BrCusFldList.strtoobj(sbr.cusfld);
				this.compCols = compColList.strtoobj(sbr.compcols);
				if (sbr.filter == "")
				{
					this.SavedFilter = null;
				}
				else
				{
					this.SavedFilter = sbr.filter;
				}
				if (sbr.sortopt != "")
				{
					this.sortOpt = SortOptions.strtoobj(sbr.sortopt);
				}
				else
				{
					this.sortOpt = new SortOptions();
				}
			}
			else
			{
				this.cfList = new BrCusFldList();
				this.compCols = new compColList();
				this.filter = null;
				this.sortOpt = new SortOptions();
			}
			this.prms = prms;
			this.attrList = new BrAttrList(this);
			this.cols = null;
			this.bufferAllocated = false;
			this.UserParamsChanged = false;
			this.folds = new BrFolds();
			this.brDef = BrowserManager.GetDef(prms.id);
			this.curRow = 0;
			this.curCol = 0;
			this.topRow = 0;
			this.sbr = sbr;
			this.allCheckedIds = new HashSet<Guid>();
			this.visibleCheckedIds = new HashSet<Guid>();
			this.gstAttribs = new Dictionary<Guid, int>();
			this.optVals = new brOptVals();
			// Loaded after prms and sbr are set, because both loaders receive this browser.
			this.optVals.Load(this);
			this.grpDet = new GroupDetails();
			this.grpDet.Load(this);
			this.lineLookup = new Dictionary<int, string>();
		}

		/// <summary>
		/// Reads this browser's current mode definition from BrowserManager.
		/// </summary>
		public void RefreshModeInfo()
		{
			this.curMode = BrowserManager.GetCurMode(this);
		}

		/// <summary>
		/// Builds cols from the layout's column definitions followed by attribute, custom field and
		/// computed columns, and stores each extra column's index back into its list entry. For
		/// example, 5 definitions, 2 attributes, 1 custom field and 1 computed column put the
		/// definitions at 0 to 4, the attributes at 5 and 6, the custom field at 7 and the computed
		/// column at 8. It also builds the lookup arrays that pass ids written to definition
		/// columns on to custom field sources and attribute slots.
		/// </summary>
		private void CreateColumnArray(List<ColDef> coldef)
		{
			int i;
			this.cfSrcList = new List<CusFldDocSource>();
			this.cols = new brCol[coldef.Count + this.attrList.list.Count + this.cfList.list.Count + this.compCols.list.Count];
			this.cfDocSrcIndex = new int[this.cols.Length];
			for (i = 0; i < this.cols.Length; i++)
			{
				this.cfDocSrcIndex[i] = -1;
			}
			this.hasAccAttrCol = false;
			this.hasItemAttrCol = false;
			this.hasVouAttrCol = false;
			this.attrValIndex = new int[this.cols.Length];
			for (i = 0; i < this.cols.Length; i++)
			{
				this.attrValIndex[i] = -1;
			}
			// Default source names. A definition column of that source type can replace them with
			// its own name.
			this.attrSrcName = new string[3];
			this.attrSrcName[0] = "Account";
			this.attrSrcName[1] = "Item";
			this.attrSrcName[2] = "Voucher";
			for (i = 0; i < coldef.Count; i++)
			{
				this.cols[i] = new brCol(coldef[i].id, coldef[i].title, coldef[i].type, coldef[i].len, coldef[i].flags, coldef[i].numDecPoints, coldef[i].defCharWidth);
				this.cols[i].AppendAmtSrcCol = coldef[i].AppendAmtSrcCol;
				if (coldef[i].alignment.HasValue)
				{
					this.cols[i].alignment = coldef[i].alignment.Value;
				}
				// A column that carries a document id gets its own custom field source.
				// cfDocSrcIndex links the column to that source so SetCell(Guid) can pass the id
				// on.
				if (coldef[i].cfSource != null)
				{
					this.cfSrcList.Add(new CusFldDocSource(coldef[i].cfSource, i));
					this.cfDocSrcIndex[i] = this.cfSrcList.Count - 1;
				}
				// Writing to an id column of account, item or voucher type fills slot 0, 1 or 2 of
				// attrSrcIds.
				if (coldef[i].attrSrcType != AttrSrcType.none)
				{
					switch (coldef[i].attrSrcType)
					{
					case AttrSrcType.accounts:
						this.attrValIndex[i] = 0;
						this.hasAccAttrCol = true;
						if (coldef[i].attrSrcName != null)
						{
							this.attrSrcName[0] = coldef[i].attrSrcName;
						}
						break;
					case AttrSrcType.items:
						this.attrValIndex[i] = 1;
						this.hasItemAttrCol = true;
						if (coldef[i].attrSrcName != null)
						{
							this.attrSrcName[1] = coldef[i].attrSrcName;
						}
						break;
					case AttrSrcType.vouchers:
						this.attrValIndex[i] = 2;
						this.hasVouAttrCol = true;
						if (coldef[i].attrSrcName != null)
						{
							this.attrSrcName[2] = coldef[i].attrSrcName;
						}
						break;
					}
				}
			}
			i = 0;
			// Attribute columns follow the definition columns, and each attribute entry records
			// its column index.
			while (i < this.attrList.list.Count)
			{
				brCol brCol = brAttrCols.GetColumn(this.attrList.list[i].attrId);
				this.cols[i + coldef.Count] = brCol;
				this.attrList.list[i].col = i + coldef.Count;
				i++;
			}
			for (i = 0; i < this.cfList.list.Count; i++)
			{
				// Marks the document sources that at least one custom field reads from.
				for (int j = 0; j < this.cfSrcList.Count; j++)
				{
					if (this.cfList.list[i].docIdColIndex == this.cfSrcList[j].colId)
					{
						this.cfSrcList[j].isUsed = true;
					}
				}
				CusFldDefInfo cusFldDefInfo = (CusFldDefInfo)OLManager.CusFldDefs.gcGet(this.cfList.list[i].cusFldId);
				brCol brCol2;
				// The custom field's type picks the column kind: 2 is a date, 3 and 4 are amounts,
				// 6 is an integer, 7 to 11 are quantities with 0 to 4 decimals, 12 is a flag, and
				// any other type is a 50-character string.
				switch (cusFldDefInfo.type)
				{
				case 2:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_DATE, -1, columnFlags.None, 4, -1);
					break;
				case 3:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_SAMT, -1, columnFlags.None, 4, -1);
					break;
				case 4:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_UAMT, -1, columnFlags.None, 4, -1);
					break;
				case 6:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_INT, -1, columnFlags.None, 4, -1);
					break;
				case 7:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_SQTY, -1, columnFlags.None, 0, -1);
					break;
				case 8:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_SQTY, -1, columnFlags.None, 1, -1);
					break;
				case 9:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_SQTY, -1, columnFlags.None, 2, -1);
					break;
				case 10:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_SQTY, -1, columnFlags.None, 3, -1);
					break;
				case 11:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_SQTY, -1, columnFlags.None, 4, -1);
					break;
				case 12:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_FLAG, -1, columnFlags.None, 0, -1);
					break;
				case 1:
				case 5:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_STRING, 50, columnFlags.None, 4, -1);
					break;
				default:
					brCol2 = new brCol(new BrColId(cusFldDefInfo.id), cusFldDefInfo.name, ColumnType.CT_STRING, 50, columnFlags.None, 4, -1);
					break;
				}
				this.cols[i + coldef.Count + this.attrList.list.Count] = brCol2;
				this.cfList.list[i].col = i + coldef.Count + this.attrList.list.Count;
			}
			// Computed columns come last and are always signed amount columns.
			for (i = 0; i < this.compCols.list.Count; i++)
			{
				brCol brCol3 = new brCol(new BrColId(this.compCols.list[i].id), this.compCols.list[i].title, ColumnType.CT_SAMT, -1, columnFlags.None, 4, -1);
				this.cols[i + coldef.Count + this.cfList.list.Count + this.attrList.list.Count] = brCol3;
				this.compCols.list[i].col = i + coldef.Count + this.cfList.list.Count + this.attrList.list.Count;
			}
			// The evaluator is created only after every column exists, because it receives this
			// browser with the finished array.
			this.compCols.cols = this.cols;
			this.compColEval = new CompColEvaluator(this);
		}

		/// <summary>
		/// Keys each column's config by its id text, so RestoreColumnConfigById can find it after
		/// the columns are rebuilt in a different order or number.
		/// </summary>
		private void SaveColumnConfigById()
		{
			this.savedColConfig = new Dictionary<string, colConfig>();
			for (int i = 0; i < this.cols.Length; i++)
			{
				this.savedColConfig[this.cols[i].id.ToString()] = this.config.colCnf[i];
			}
		}

		/// <summary>
		/// Copies saved configs to the columns with matching ids. A column without a saved entry
		/// has its flags cleared, so it is neither hidden nor split. The saved map is used once and
		/// then dropped.
		/// </summary>
		private void RestoreColumnConfigById()
		{
			if (this.savedColConfig != null)
			{
				for (int i = 0; i < this.cols.Length; i++)
				{
					if (this.savedColConfig.ContainsKey(this.cols[i].id.ToString()))
					{
						this.config.colCnf[i] = this.savedColConfig[this.cols[i].id.ToString()];
					}
					else
					{
						this.config.colCnf[i].flags = columnConfigFlags.None;
					}
				}
				this.savedColConfig = null;
			}
		}

		/// <summary>
		/// Prepares the browser for a new generation run. It builds columns for the given layout,
		/// restores the filter and settings, frees the previous run's resources, computes the line
		/// layout, and allocates a one-line buffer and a new data file. Call it before any
		/// BeginRec. prog must already be set, because a progress step begins here.
		/// </summary>
		public unsafe void Init(LoadedBrInitParams initparams)
		{
			// A different layout changes the columns, so custom fields, computed columns, sort and
			// filter that point at old column indexes are dropped.
			if (this.ColLayout != null && this.ColLayout != initparams.colDef.colLayoutId)
			{
				this.pushedSortOpt = null;
				this.cfList = new BrCusFldList();
				this.compCols = new compColList();
				this.sortOpt = new SortOptions();
				this.filter = null;
				this.SavedFilter = null;
			}
			this.CreateColumnArray(initparams.colDef.coldef);
			this.RestoreFilter();
			this.SelectedLines = new HashSet<int>();
			this.nLinesTitles = initparams.nLinesTitles;
			this.nLinesTotals = initparams.nLinesTotals;
			this.VisibleAttribs = initparams.VisibleAttribs;
			this.isVouList = initparams.isVouList;
			this.hasCheckboxes = initparams.hasCheckboxes;
			this.isOsDocBr = initparams.isOsDocBr;
			this.topFixedRows = initparams.topFixedRows;
			this.entryName = initparams.entryName;
			// Starts negative so the count reaches zero once the fixed rows' records have begun,
			// and from then on counts only data records.
			this.numFiltertedLines = -this.topFixedRows;
			this.canSort = initparams.canSort;
			this.canAddCompCol = initparams.canAddCompCol;
			this.canFilter = initparams.canFilter;
			this.canRearrageCols = initparams.canRearrageCols;
			this.visibleUnposted = 0;
			this.visibleCanceled = 0;
			this.hiddenUnposted = 0;
			this.hiddenCanceled = 0;
			// Destroy runs before ColLayout takes the new id, so it saves the previous run's
			// settings while the old layout id is still in place.
			this.Destroy();
			this.ColLayout = initparams.colDef.colLayoutId;
			this.recLength = this.ComputeColumnOffsets();
			// Width left of the columns: 20 pixels for attribute icons when any are shown, 20 more
			// for voucher lists under India GST, and 20 for checkboxes. With all three, samasWidth
			// is 60.
			this.checkBoxOffset = ((this.VisibleAttribs.Length <= 0) ? 0 : 20);
			this.vouAttribOffset = 0;
			if (this.isVouList && CompSettingManager.settings.IsIndiaGST)
			{
				this.checkBoxOffset += 20;
				this.vouAttribOffset += 20;
			}
			this.samasWidth = this.checkBoxOffset + (this.hasCheckboxes ? 20 : 0);
			this.config = new brConfig();
			// Load reports whether the columns need fitting to the panel. Settings saved before
			// regeneration then override the loaded config, matched by column id.
			this.FitColumnRequired = this.config.Load(this);
			this.RestoreColumnConfigById();
			if (!this.canRearrageCols)
			{
				this.config.ResetColumnRearrengment();
			}
			this.prog.BeginStep();
			this.reportedLines = 0;
			// The line buffer starts with room for one line. BeginLine grows it by 10 lines when a
			// record needs more.
			this.bufSize = 1;
			this.rec = Marshal.AllocHGlobal((IntPtr)(this.recLength * this.bufSize));
			this.bufferAllocated = true;
			this.pRec = (sbyte*)(void*)this.rec;
			this.curLine = -1;
			this.dataFile = new BrowserDataFile(this.recLength);
			this.dataFile.Create();
			this.numDataLines = 0;
			this.leftPixel = 0;
			this.title = "";
			this.bufferedRow = -1;
			this.curRecord = -1;
			if (this.filter != null)
			{
				this.filter.ConfirmColumnCount();
			}
		}

		public bool CanGetDefaultPreview()
		{
			return this.isVouList;
		}

		/// <summary>
		/// For a voucher list, offers a voucher preview of the selected row when its id cell holds
		/// a non-empty GUID. Every other case returns a preview of type none.
		/// </summary>
		public brPreviewObject GetDefaultPreview()
		{
			brPreviewObject brPreviewObject = new brPreviewObject();
			brPreviewObject.type = brPreviewObjectType.none;
			if (this.isVouList)
			{
				uint num;
				uint num2;
				object selectedLineId = this.GetSelectedLineId(out num, out num2);
				brPreviewObject.type = brPreviewObjectType.voucher;
				if (selectedLineId is Guid)
				{
					brPreviewObject.id = (Guid)selectedLineId;
				}
				else
				{
					brPreviewObject.id = Guid.Empty;
				}
				if (brPreviewObject.id == Guid.Empty)
				{
					brPreviewObject.type = brPreviewObjectType.none;
				}
			}
			return brPreviewObject;
		}

		/// <summary>
		/// A saved browser shows its saved name instead of the generated title.
		/// </summary>
		public string VisibleTitle
		{
			get
			{
				if (this.sbr == null)
				{
					return this.title;
				}
				return this.sbr.name;
			}
		}

		/// <summary>
		/// Ends a generation run. Only when a data file was created is it deleted and are the
		/// config, options, group details and attribute list saved; an unsaved browser also records
		/// its mode as the default for its id. The line buffer is freed only while bufferAllocated
		/// is set, and clearing the flag stops a second free.
		/// </summary>
		public void Destroy()
		{
			if (this.dataFile != null && this.dataFile.IsCreated)
			{
				this.dataFile.CloseAndDelete();
				this.config.Save(this);
				this.optVals.Save(this);
				this.grpDet.Save(this);
				this.attrList.Save(this);
				if (this.sbr == null)
				{
					UserConfigManager.config.SetDefBrowserMode(this.prms.id, this.prms.ModeName);
				}
			}
			if (this.bufferAllocated)
			{
				Marshal.FreeHGlobal(this.rec);
				this.bufferAllocated = false;
			}
		}

		/// <summary>
		/// Sets each column's byte offset within a line and returns the line length. A line starts
		/// with a 4-byte line attribute; each column then takes a 4-byte cell attribute followed by
		/// its value, sized by its type. For a GUID column followed by a signed amount column, the
		/// GUID column sits at 4, the amount at 24 (4 + 4 + 16), and the line is 44 bytes.
		/// </summary>
		private int ComputeColumnOffsets()
		{
			int num = 0;
			num += 4;
			for (int i = 0; i < this.cols.Length; i++)
			{
				this.cols[i].ofs = num;
				num += 4;
				ColumnType type = this.cols[i].type;
				switch (type)
				{
				case ColumnType.CT_GUID:
				case ColumnType.CT_COSTCENTER:
				case ColumnType.CT_MIXED:
				case ColumnType.CT_CUSVTYPE:
				case ColumnType.CT_ITEM:
				case ColumnType.CT_ITEM_GRP:
				case ColumnType.CT_USER:
				case ColumnType.CT_TAX_GROUP:
				case ColumnType.CT_TAX_CALC:
				case ColumnType.CT_GODOWN:
				case ColumnType.CT_ACCOUNT:
				case ColumnType.CT_GROUP:
					// Id-like types store a 16-byte GUID.
					num += Marshal.SizeOf(default(Guid));
					continue;
				case ColumnType.CT_DATE:
				case ColumnType.CT_DATETIME:
					num += Marshal.SizeOf(0L);
					continue;
				case ColumnType.CT_FLAG:
					num += Marshal.SizeOf(false);
					continue;
				default:
					if (type != ColumnType.CT_FRACT)
					{
						switch (type)
						{
						case ColumnType.CT_SAMT:
						case ColumnType.CT_UAMT:
						case ColumnType.CT_RATE:
						case ColumnType.CT_SQTY:
						case ColumnType.CT_UQTY:
							num += Marshal.SizeOf(new decimal(0));
							continue;
						}
						switch (type)
						{
						case ColumnType.CT_INT:
							num += Marshal.SizeOf(0);
							continue;
						case ColumnType.CT_VOUTYPE:
							num += Marshal.SizeOf(0);
							continue;
						case ColumnType.CT_STRING:
							// Strings take two bytes per character up to len, plus 6 bytes, which
							// leaves room for the terminating zero that SetCell writes. A
							// 50-character column takes 106 bytes.
							num += this.cols[i].len * 2 + 6;
							continue;
						case ColumnType.CT_DRANGE_MONTH:
						case ColumnType.CT_DRANGE:
							// Date ranges store the From ticks and then the To ticks.
							num += Marshal.SizeOf(0L) * 2;
							continue;
						case ColumnType.CT_REMLFA:
							num += Marshal.SizeOf(0);
							continue;
						}
					}
					else
					{
						num += Marshal.SizeOf(new decimal(0));
					}
					continue;
				}
			}
			return num;
		}

		/// <summary>
		/// Zeroes the current line, so every cell starts with attribute 0 (no value) and a zero
		/// value.
		/// </summary>
		public unsafe void InitBuf()
		{
			sbyte* ptr = this.pLine;
			for (int i = 0; i < this.recLength; i++)
			{
				*(ptr++) = 0;
			}
		}

		/// <summary>
		/// Decides whether a voucher's lines go into the browser, counting hidden and shown
		/// canceled and unposted vouchers along the way. The lock filter is checked first, so
		/// vouchers it drops are not counted. When a shown voucher is canceled, unposted or dated
		/// before the books start, hasNoEffect is set and commonAttr gets the fixed value 1048584
		/// for the caller to apply.
		/// </summary>
		public bool CanWriteVoucher(VouHeaderInfo vou)
		{
			this.hasNoEffect = false;
			this.commonAttr = 0U;
			if (vou.locked)
			{
				if (!this.showLocked)
				{
					return false;
				}
			}
			else if (!this.showUnLocked)
			{
				return false;
			}
			// A canceled voucher follows the canceled switch even if it is also unposted.
			if (vou.IsCanceled)
			{
				if (this.ShowCancelled)
				{
					this.visibleCanceled++;
					this.hasNoEffect = true;
					this.commonAttr = 1048584U;
				}
				else
				{
					this.hiddenCanceled++;
					return false;
				}
			}
			else if (vou.IsUnposted)
			{
				if (this.ShowUnposted)
				{
					this.visibleUnposted++;
					this.hasNoEffect = true;
					this.commonAttr = 1048584U;
				}
				else
				{
					this.hiddenUnposted++;
					return false;
				}
			}
			else
			{
				if (!this.ShowPosted)
				{
					return false;
				}
			}
			if (vou.date < Company.info.bksStartDate)
			{
				this.commonAttr = 1048584U;
				this.hasNoEffect = true;
			}
			return true;
		}

		/// <summary>
		/// Writes a record with one empty line, which still takes up a data line.
		/// </summary>
		public void SkipLine()
		{
			this.BeginRec();
			this.BeginLine();
			this.EndRec();
		}

		/// <summary>
		/// Writes a one-line record whose values fill columns in order from 0, each with attr
		/// added. Only Guid, decimal and string values are written. A value of any other type is
		/// passed over without using a column, so later values move one column left. Values beyond
		/// the column count are dropped. EndLine is not called, so custom field, attribute and
		/// computed columns stay empty.
		/// </summary>
		public void WriteRecord(uint attr, params object[] list)
		{
			this.BeginRec();
			this.BeginLine();
			int num = 0;
			foreach (object obj in list)
			{
				if (num < this.cols.Length)
				{
					if (obj is Guid)
					{
						this.SetCell(num++, (Guid)obj, attr);
					}
					else if (obj is decimal)
					{
						this.SetCell(num++, (decimal)obj, attr);
					}
					else if (obj is string)
					{
						this.SetCell(num++, (string)obj, attr);
					}
				}
			}
			this.EndRec();
		}

		/// <summary>
		/// Starts a new record. Any open record is closed first, so a generator that never calls
		/// EndRec still has its last record flushed by the next BeginRec.
		/// </summary>
		public void BeginRec()
		{
			this.EndRec();
			this.curLine = -1;
			this.curRecord++;
			this.numFiltertedLines++;
		}

		/// <summary>
		/// Adds a line to the current record and points pLine at it, growing the buffer when it is
		/// full. Reallocation may move the buffer, so pRec is refreshed before pLine is computed
		/// from it. The first line of a record gets line attribute bit 1, which LoadDataForSorting
		/// uses to find record starts. The ids collected for custom fields and attributes are
		/// cleared, so one line's values never carry into the next.
		/// </summary>
		public unsafe void BeginLine()
		{
			this.curLine++;
			if (this.curLine >= this.bufSize)
			{
				this.bufSize += 10;
				this.rec = Marshal.ReAllocHGlobal(this.rec, (IntPtr)(this.recLength * this.bufSize));
				this.pRec = (sbyte*)(void*)this.rec;
			}
			this.pLine = this.pRec + this.curLine * (long)this.recLength;
			this.InitBuf();
			if (this.curLine == 0)
			{
				sbyte* lineAttrPtr = this.pLine;
				*(int*)lineAttrPtr |= 1;
			}
			for (int i = 0; i < this.cfSrcList.Count; i++)
			{
				this.cfSrcList[i].curRecId = Guid.Empty;
			}
			this.attrSrcIds[0] = Guid.Empty;
			this.attrSrcIds[1] = Guid.Empty;
			this.attrSrcIds[2] = Guid.Empty;
			this.nextWriteCell = 0;
		}

		/// <summary>
		/// Fills the current line's derived cells from the ids written to it. Each custom field
		/// source reads its document, and the custom field values are parsed into their columns by
		/// type. Attribute columns are then filled from attrSrcIds. Computed columns are evaluated
		/// last, so they can use the other cells. A value that fails to parse leaves its cell
		/// without a value.
		/// </summary>
		public void EndLine()
		{
			foreach (CusFldDocSource current in this.cfSrcList)
			{
				current.Read();
			}
			for (int i = 0; i < this.cfList.list.Count; i++)
			{
				if (this.cfSrcList[this.cfDocSrcIndex[this.cfList.list[i].docIdColIndex]].curRecId != Guid.Empty)
				{
					string value = this.cfSrcList[this.cfDocSrcIndex[this.cfList.list[i].docIdColIndex]].cusData.GetValue(this.cfList.list[i].cusFldId);
					if (value != null)
					{
						int cfType = this.cfList.list[i].cfType;
						switch (cfType)
						{
						case 1:
						case 5:
							this.SetCell(this.cfList.list[i].col, value);
							break;
						case 2:
							this.SetCell(this.cfList.list[i].col, Util.StoreFmtToDate(value));
							break;
						case 3:
						{
							decimal value2;
							if (decimal.TryParse(value, out value2))
							{
								this.SetCell(this.cfList.list[i].col, value2);
							}
							break;
						}
						case 4:
						{
							decimal value3;
							if (decimal.TryParse(value, out value3))
							{
								this.SetCell(this.cfList.list[i].col, value3);
							}
							break;
						}
						case 6:
						{
							int value4;
							if (int.TryParse(value, out value4))
							{
								this.SetCell(this.cfList.list[i].col, value4);
							}
							break;
						}
						case 7:
						case 8:
						case 9:
						case 10:
						case 11:
						{
							decimal value5;
							if (decimal.TryParse(value, out value5))
							{
								this.SetCell(this.cfList.list[i].col, value5);
							}
							break;
						}
						case 12:
							// A flag custom field is true only for the exact text Yes.
							this.SetCell(this.cfList.list[i].col, value == "Yes");
							break;
						}
					}
				}
			}
			for (int j = 0; j < this.attrList.list.Count; j++)
			{
				brAttrCols.SetCell(this, this.attrList.list[j], this.attrSrcIds);
			}
			this.compColEval.ComputeColumns(this);
		}

		/// <summary>
		/// Closes the current record. It marks the last line with bit 2, appends all the record's
		/// lines to the data file, and adds every cell whose attribute lacks bit 8 to its column's
		/// running total. Signed totals are split by sign: values 100 and -30 give drTotal 100 and
		/// crTotal 30, shown net as 70. Progress is reported each time another 100 lines have been
		/// written; with 250 lines, the count reported is 2.
		/// </summary>
		public unsafe void EndRec()
		{
			if (this.curLine != -1)
			{
				sbyte* lineAttrPtr = this.pLine;
				*(int*)lineAttrPtr |= 2;
				this.dataFile.WriteN(this.pRec, this.curLine + 1);
				for (int i = 0; i <= this.curLine; i++)
				{
					// In voucher lists, column 0 holds the voucher id. A voucher checked before
					// regeneration is marked checked again when it reappears.
					if (this.isVouList)
					{
						Guid item = *(Guid*)(this.pRec + i * (long)this.recLength + this.cols[0].ofs + 4);
						if (this.allCheckedIds.Contains(item))
						{
							this.visibleCheckedIds.Add(item);
						}
					}
					for (int j = 0; j < this.cols.Length; j++)
					{
						if ((*(int*)(this.pRec + i * (long)this.recLength + this.cols[j].ofs) & 8) == 0)
						{
							TotalType totalType = this.cols[j].totalType;
							switch (totalType)
							{
							case TotalType.integer:
								this.cols[j].allTotals.itotal += *(int*)(this.pRec + i * (long)this.recLength + this.cols[j].ofs + 4);
								break;
							case TotalType.uamt:
							case TotalType.uqty:
								this.cols[j].allTotals.total += *(decimal*)(this.pRec + i * (long)this.recLength + this.cols[j].ofs + 4);
								break;
							case TotalType.samt:
							case TotalType.sqty:
								if (*(decimal*)(this.pRec + i * (long)this.recLength + this.cols[j].ofs + 4) < new decimal(0))
								{
									this.cols[j].allTotals.crTotal -= *(decimal*)(this.pRec + i * (long)this.recLength + this.cols[j].ofs + 4);
								}
								else
								{
									this.cols[j].allTotals.drTotal += *(decimal*)(this.pRec + i * (long)this.recLength + this.cols[j].ofs + 4);
								}
								break;
							}
						}
					}
				}
				this.numDataLines += this.curLine + 1;
				if (this.numDataLines / 100 > this.reportedLines)
				{
					this.reportedLines = this.numDataLines / 100;
					this.prog.DoneSoFar(this.reportedLines);
				}
				this.curLine = -1;
			}
		}

		/// <summary>
		/// Data file index of the line being written: the lines already written plus the position
		/// inside the open record.
		/// </summary>
		public int CurrentLineIndex()
		{
			return this.numDataLines + this.curLine;
		}

		/// <summary>
		/// Replaces one cell of a line already in the data file and corrects the column's running
		/// total by removing the old value and adding the new one. For a signed amount going from
		/// -20 to 50, crTotal falls by 20 and drTotal rises by 50. The file position is pushed and
		/// popped, so sequential writing continues where it left off. pLine serves as the scratch
		/// line, and val must be of the type the column stores.
		/// </summary>
		public unsafe void PatchCell(int line, int col, object val)
		{
			this.dataFile.PushPos();
			this.dataFile.ReadAt(this.pLine, line);
			TotalType totalType = this.cols[col].totalType;
			switch (totalType)
			{
			case TotalType.integer:
				this.cols[col].allTotals.itotal -= *(int*)(this.pLine + this.cols[col].ofs + 4);
				this.cols[col].allTotals.itotal += (int)val;
				break;
			case TotalType.uamt:
			case TotalType.uqty:
				this.cols[col].allTotals.total -= *(decimal*)(this.pLine + this.cols[col].ofs + 4);
				this.cols[col].allTotals.total += (decimal)val;
				break;
			case TotalType.samt:
			case TotalType.sqty:
				if (*(decimal*)(this.pLine + this.cols[col].ofs + 4) < new decimal(0))
				{
					this.cols[col].allTotals.crTotal += *(decimal*)(this.pLine + this.cols[col].ofs + 4);
				}
				else
				{
					this.cols[col].allTotals.drTotal -= *(decimal*)(this.pLine + this.cols[col].ofs + 4);
				}
				if ((decimal)val < new decimal(0))
				{
					this.cols[col].allTotals.crTotal -= (decimal)val;
				}
				else
				{
					this.cols[col].allTotals.drTotal += (decimal)val;
				}
				break;
			}
			ColumnType type = this.cols[col].type;
			switch (type)
			{
			case ColumnType.CT_GUID:
			case ColumnType.CT_COSTCENTER:
			case ColumnType.CT_CUSVTYPE:
			case ColumnType.CT_ITEM:
			case ColumnType.CT_ITEM_GRP:
			case ColumnType.CT_USER:
			case ColumnType.CT_TAX_GROUP:
			case ColumnType.CT_TAX_CALC:
			case ColumnType.CT_GODOWN:
			case ColumnType.CT_ACCOUNT:
			case ColumnType.CT_GROUP:
				this.SetCell(col, (Guid)val);
				break;
			case ColumnType.CT_DATE:
			case ColumnType.CT_DATETIME:
				this.SetCell(col, (DateTime)val);
				break;
			case ColumnType.CT_FLAG:
				this.SetCell(col, (bool)val);
				break;
			default:
				if (type != ColumnType.CT_FRACT)
				{
					switch (type)
					{
					case ColumnType.CT_SAMT:
					case ColumnType.CT_UAMT:
					case ColumnType.CT_RATE:
					case ColumnType.CT_SQTY:
					case ColumnType.CT_UQTY:
						this.SetCell(col, (decimal)val);
						break;
					default:
						switch (type)
						{
						case ColumnType.CT_INT:
						case ColumnType.CT_VOUTYPE:
							this.SetCell(col, (int)val);
							break;
						case ColumnType.CT_STRING:
							this.SetCell(col, (string)val);
							break;
						}
						break;
					}
				}
				else
				{
					this.SetCell(col, (decimal)val);
				}
				break;
			}
			this.dataFile.WriteAt(this.pLine, line);
			this.dataFile.PopPos();
		}

		/// <summary>
		/// SetCell overloads without attr keep the cell's existing attribute bits and add bit 1,
		/// which marks the cell as holding a value. Overloads with attr replace the attribute with
		/// attr plus bit 1.
		/// </summary>
		public unsafe void SetCell(int col, bool val)
		{
			sbyte* cellAttrPtr = this.pLine + this.cols[col].ofs;
			*(int*)cellAttrPtr |= 1;
			*(bool*)(this.pLine + this.cols[col].ofs + 4) = val;
		}

		public unsafe void SetCell(int col, bool val, uint attr)
		{
			*(int*)(this.pLine + this.cols[col].ofs) = (int)(attr | 1U);
			*(bool*)(this.pLine + this.cols[col].ofs + 4) = val;
		}

		public unsafe void SetCell(int col, int val)
		{
			sbyte* cellAttrPtr = this.pLine + this.cols[col].ofs;
			*(int*)cellAttrPtr |= 1;
			*(int*)(this.pLine + this.cols[col].ofs + 4) = val;
		}

		public unsafe void SetCell(int col, int val, uint attr)
		{
			*(int*)(this.pLine + this.cols[col].ofs) = (int)(attr | 1U);
			*(int*)(this.pLine + this.cols[col].ofs + 4) = val;
		}

		/// <summary>
		/// Sets the raw attribute without adding bit 1, so the value counts as present only if attr
		/// already has that bit.
		/// </summary>
		public unsafe void SetCellAttr(int col, uint attr)
		{
			*(int*)(this.pLine + this.cols[col].ofs) = (int)attr;
		}

		public unsafe void SetCell(int col, decimal val)
		{
			sbyte* cellAttrPtr = this.pLine + this.cols[col].ofs;
			*(int*)cellAttrPtr |= 1;
			*(decimal*)(this.pLine + this.cols[col].ofs + 4) = val;
		}

		public unsafe void SetCell(int col, decimal val, uint attr)
		{
			*(int*)(this.pLine + this.cols[col].ofs) = (int)(attr | 1U);
			*(decimal*)(this.pLine + this.cols[col].ofs + 4) = val;
		}

		/// <summary>
		/// Writes attr exactly as given, whereas SetCell(col, decimal, attr) always adds bit 1.
		/// </summary>
		public unsafe void SetCellGivenAttr(int col, decimal val, uint attr)
		{
			*(int*)(this.pLine + this.cols[col].ofs) = (int)attr;
			*(decimal*)(this.pLine + this.cols[col].ofs + 4) = val;
		}

		/// <summary>
		/// Besides storing the id, passes it to the custom field source and attribute slot linked
		/// to this column, so EndLine can look up that document's fields.
		/// </summary>
		public unsafe void SetCell(int col, Guid val)
		{
			sbyte* cellAttrPtr = this.pLine + this.cols[col].ofs;
			*(int*)cellAttrPtr |= 1;
			*(Guid*)(this.pLine + this.cols[col].ofs + 4) = val;
			if (this.cfDocSrcIndex[col] != -1)
			{
				this.cfSrcList[this.cfDocSrcIndex[col]].curRecId = val;
			}
			if (this.attrValIndex[col] != -1)
			{
				this.attrSrcIds[this.attrValIndex[col]] = val;
			}
		}

		public unsafe void SetCell(int col, Guid val, uint attr)
		{
			*(int*)(this.pLine + this.cols[col].ofs) = (int)(attr | 1U);
			*(Guid*)(this.pLine + this.cols[col].ofs + 4) = val;
			if (this.cfDocSrcIndex[col] != -1)
			{
				this.cfSrcList[this.cfDocSrcIndex[col]].curRecId = val;
			}
			if (this.attrValIndex[col] != -1)
			{
				this.attrSrcIds[this.attrValIndex[col]] = val;
			}
		}

		public unsafe void SetCell(int col, long val)
		{
			sbyte* cellAttrPtr = this.pLine + this.cols[col].ofs;
			*(int*)cellAttrPtr |= 1;
			*(long*)(this.pLine + this.cols[col].ofs + 4) = val;
		}

		public unsafe void SetCell(int col, DateTime val, uint attr)
		{
			*(int*)(this.pLine + this.cols[col].ofs) = (int)(attr | 1U);
			*(long*)(this.pLine + this.cols[col].ofs + 4) = val.Ticks;
		}

		public unsafe void SetCell(int col, DateTime val)
		{
			sbyte* cellAttrPtr = this.pLine + this.cols[col].ofs;
			*(int*)cellAttrPtr |= 1;
			*(long*)(this.pLine + this.cols[col].ofs + 4) = val.Ticks;
		}

		/// <summary>
		/// Stores the From ticks first and the To ticks 8 bytes later, matching the 16 bytes that
		/// ComputeColumnOffsets reserves.
		/// </summary>
		public unsafe void SetCell(int col, dateRange val)
		{
			sbyte* cellAttrPtr = this.pLine + this.cols[col].ofs;
			*(int*)cellAttrPtr |= 1;
			*(long*)(this.pLine + this.cols[col].ofs + 4) = val.From.Ticks;
			*(long*)(this.pLine + this.cols[col].ofs + 4 + Marshal.SizeOf(0L)) = val.To.Ticks;
		}

		/// <summary>
		/// Copies at most len UTF-16 characters and ends them with a zero character. A 60-character
		/// string in a 50-character column keeps only its first 50 characters.
		/// </summary>
		public unsafe void SetCell(int col, string str, uint attr)
		{
			int num = (str.Length <= this.cols[col].len) ? str.Length : this.cols[col].len;
			*(int*)(this.pLine + this.cols[col].ofs) = (int)(attr | 1U);
			short* ptr = (short*)(this.pLine + this.cols[col].ofs + 4);
			for (int i = 0; i < num; i++)
			{
				*(ptr++) = (short)str[i];
			}
			*(ptr++) = 0;
		}

		public unsafe void SetCell(int col, string str)
		{
			int num = (str.Length <= this.cols[col].len) ? str.Length : this.cols[col].len;
			sbyte* cellAttrPtr = this.pLine + this.cols[col].ofs;
			*(int*)cellAttrPtr |= 1;
			short* ptr = (short*)(this.pLine + this.cols[col].ofs + 4);
			for (int i = 0; i < num; i++)
			{
				*(ptr++) = (short)str[i];
			}
			*(ptr++) = 0;
		}

		/// <summary>
		/// The Write overloads fill the column at nextWriteCell and advance it, so a generator
		/// writes a line's cells left to right without passing indexes.
		/// </summary>
		public void Write(int val)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val);
		}

		public void Write(decimal val)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val);
		}

		public void Write(decimal val, uint attr)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val, attr);
		}

		public void Write(int val, uint attr)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val, attr);
		}

		public void Write(Guid val)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val);
		}

		public void Write(Guid val, uint attr)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val, attr);
		}

		public void Write(long val)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val);
		}

		public void Write(DateTime val)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val);
		}

		public void Write(dateRange val)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val);
		}

		public void Write(string val)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val);
		}

		/// <summary>
		/// Leaves the next column empty and moves on.
		/// </summary>
		public void Skip()
		{
			this.nextWriteCell++;
		}

		public void SetNextWriteCell(int NextWriteCell)
		{
			this.nextWriteCell = NextWriteCell;
		}

		public void Write(string val, uint attr)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val, attr);
		}

		public void Write(DateTime val, uint attr)
		{
			int col;
			this.nextWriteCell = (col = this.nextWriteCell) + 1;
			this.SetCell(col, val, attr);
		}

		/// <summary>
		/// Adds attrib to the next cell's attribute without marking a value, then moves on.
		/// DumpAndReasetTotals uses it for columns that have no totals.
		/// </summary>
		public unsafe void Skip(uint attrib)
		{
			sbyte* cellAttrPtr = this.pLine + this.cols[this.nextWriteCell].ofs;
			*(int*)cellAttrPtr |= (int)attrib;
			this.nextWriteCell++;
		}

		/// <summary>
		/// row is a physical data file line, not mapped through lineIndeices. The line is read into
		/// pLine and cached in bufferedRow. If the read fails or the column isn't a string column,
		/// the result is empty.
		/// </summary>
		public unsafe string GetString(int row, int col)
		{
			if (row != this.bufferedRow && this.dataFile.ReadAt(this.pLine, row))
			{
				this.bufferedRow = row;
			}
			if (row == this.bufferedRow && this.cols[col].type == ColumnType.CT_STRING)
			{
				return new string((char*)(this.pLine + this.cols[col].ofs + 4));
			}
			return "";
		}

		/// <summary>
		/// Uses the same caching as GetString. Only CT_DATE columns give a date; anything else
		/// gives DataBase.MinDate.
		/// </summary>
		public unsafe DateTime GetDate(int row, int col)
		{
			if (row != this.bufferedRow && this.dataFile.ReadAt(this.pLine, row))
			{
				this.bufferedRow = row;
			}
			if (row == this.bufferedRow && this.cols[col].type == ColumnType.CT_DATE)
			{
				return new DateTime(*(long*)(this.pLine + this.cols[col].ofs + 4));
			}
			return DataBase.MinDate;
		}

		/// <summary>
		/// Only CT_GUID columns give an id; other id-like types, such as accounts, return
		/// Guid.Empty here.
		/// </summary>
		public unsafe Guid GetGuid(int row, int col)
		{
			if (row != this.bufferedRow && this.dataFile.ReadAt(this.pLine, row))
			{
				this.bufferedRow = row;
			}
			if (row == this.bufferedRow && this.cols[col].type == ColumnType.CT_GUID)
			{
				return *(Guid*)(this.pLine + this.cols[col].ofs + 4);
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Loads a visible data row into pLine, first mapping it through lineIndeices when a filter
		/// is active.
		/// </summary>
		public unsafe void BufferRow(int row)
		{
			if (this.lineIndeices != null)
			{
				row = this.lineIndeices[row];
			}
			if (row != this.bufferedRow)
			{
				this.dataFile.ReadAt(this.pLine, row);
				this.bufferedRow = row;
			}
		}

		/// <summary>
		/// col is a position among the visible columns and is converted to a column index.
		/// </summary>
		public string GetVisibleCellString(int row, int col, out uint lineAttr, out uint cellAttr)
		{
			return this.GetAbsCellString(row, this.visibleColumns[col].index, out lineAttr, out cellAttr);
		}

		/// <summary>
		/// Returns the display name of an id in a mixed column. The cell attribute bits under mask
		/// 3840 choose the list that names the id. Value 3072 instead compares the id with the
		/// MixedColumnIDs constants to get fixed labels. An unmatched id or category gives an empty
		/// string.
		/// </summary>
		private string GetMixedString(Guid id, uint cellAttr)
		{
			switch (cellAttr & 3840U)
			{
			case 256U:
				return OLManager.IGroups.GetName(id);
			case 512U:
				return OLManager.Items.GetNameForBrowser(id);
			case 1024U:
				return OLManager.Groups.GetName(id);
			case 2048U:
				return OLManager.Accounts.GetNameForBrowser(id);
			case 3072U:
				if (id == MixedColumnIDs.GrossProftCo)
				{
					return "Gross Profit c/o";
				}
				if (id == MixedColumnIDs.GrossLossCo)
				{
					return "Gross Loss c/o";
				}
				if (id == MixedColumnIDs.GrossProftBf)
				{
					return "Gross Profit b/f";
				}
				if (id == MixedColumnIDs.GrossLossBf)
				{
					return "Gross Loss b/f";
				}
				if (id == MixedColumnIDs.NetProft)
				{
					return "Net Profit";
				}
				if (id == MixedColumnIDs.NetLoss)
				{
					return "Net Loss";
				}
				if (id == MixedColumnIDs.OpeningStock)
				{
					return "Opening Stock";
				}
				if (id == MixedColumnIDs.ClosingStock)
				{
					return "Closing Stock";
				}
				if (id == MixedColumnIDs.Total)
				{
					return "Total";
				}
				if (id == MixedColumnIDs.OpBalDiff)
				{
					return "Opening Balance Difference";
				}
				if (id == MixedColumnIDs.UnAdjLoss)
				{
					return "Un-Adjusted Loss";
				}
				if (id == MixedColumnIDs.UnAdjProfit)
				{
					return "Un-Adjusted Profit";
				}
				if (id == MixedColumnIDs.MadeLoss)
				{
					return "Loss Incurred During Year";
				}
				if (id == MixedColumnIDs.MadeProfit)
				{
					return "Profit Made During Year";
				}
				if (id == MixedColumnIDs.PrevLoss)
				{
					return "Loss Carried from Previous Year";
				}
				if (id == MixedColumnIDs.PrevProfit)
				{
					return "Profit Carried from Previous Year";
				}
				if (id == MixedColumnIDs.AdjLoss)
				{
					return "Adjusted Loss";
				}
				if (id == MixedColumnIDs.AdjProfit)
				{
					return "Adjusted Profit";
				}
				if (id == MixedColumnIDs.Assets)
				{
					return "Assets";
				}
				if (id == MixedColumnIDs.Liability)
				{
					return "Liabilities";
				}
				if (id == MixedColumnIDs.Debit)
				{
					return "Debit";
				}
				if (id == MixedColumnIDs.Credit)
				{
					return "Credit";
				}
				if (id == MixedColumnIDs.AssetsLib)
				{
					return "Assets / Liabilities";
				}
				if (id == MixedColumnIDs.Revenue)
				{
					return "Revenue Accounts";
				}
				if (id == MixedColumnIDs.Receipts)
				{
					return "Receipts";
				}
				if (id == MixedColumnIDs.Payments)
				{
					return "Payments";
				}
				break;
			}
			return "";
		}

		/// <summary>
		/// Reads one cell from a line in any buffer and returns it boxed as the column's type. A
		/// cell whose attribute lacks bit 1 gives null, so empty cells can be told apart from zero
		/// values.
		/// </summary>
		public unsafe object GetDataFromLine(sbyte* pLine, int col)
		{
			if ((*(int*)(pLine + this.cols[col].ofs) & 1) == 0)
			{
				return null;
			}
			ColumnType type = this.cols[col].type;
			switch (type)
			{
			case ColumnType.CT_GUID:
			case ColumnType.CT_COSTCENTER:
			case ColumnType.CT_MIXED:
			case ColumnType.CT_CUSVTYPE:
			case ColumnType.CT_ITEM:
			case ColumnType.CT_ITEM_GRP:
			case ColumnType.CT_USER:
			case ColumnType.CT_TAX_GROUP:
			case ColumnType.CT_TAX_CALC:
			case ColumnType.CT_GODOWN:
			case ColumnType.CT_ACCOUNT:
			case ColumnType.CT_GROUP:
				return *(Guid*)(pLine + this.cols[col].ofs + 4);
			case ColumnType.CT_DATE:
			case ColumnType.CT_DATETIME:
				return new DateTime(*(long*)(pLine + this.cols[col].ofs + 4));
			case ColumnType.CT_FLAG:
				// Only the first byte is tested, which is where SetCell(bool) writes the value.
				return *(sbyte*)(pLine + this.cols[col].ofs + 4) != 0;
			case ColumnType.CT_FRACT:
			case ColumnType.CT_SAMT:
			case ColumnType.CT_UAMT:
			case ColumnType.CT_RATE:
			case ColumnType.CT_SQTY:
			case ColumnType.CT_UQTY:
				return *(decimal*)(pLine + this.cols[col].ofs + 4);
			case ColumnType.CT_INT:
			case ColumnType.CT_VOUTYPE:
				return *(int*)(pLine + this.cols[col].ofs + 4);
			case ColumnType.CT_STRING:
				return new string((char*)(pLine + this.cols[col].ofs + 4));
			case ColumnType.CT_DRANGE_MONTH:
			case ColumnType.CT_DRANGE:
				return new dateRange(new DateTime(*(long*)(pLine + this.cols[col].ofs + 4)), new DateTime(*(long*)(pLine + this.cols[col].ofs + 4 + Marshal.SizeOf(0L))));
			default:
				return "TO DO";
			}
		}

		/// <summary>
		/// Returns the line attribute of a visible row, loading the row into the one-row cache if
		/// needed.
		/// </summary>
		private unsafe uint GetAbsRowAttribs(int row)
		{
			if (this.lineIndeices != null)
			{
				row = this.lineIndeices[row];
			}
			if (row != this.bufferedRow)
			{
				this.dataFile.ReadAt(this.pLine, row);
				this.bufferedRow = row;
			}
			return (uint)(*(int*)this.pLine);
		}

		/// <summary>
		/// Maps a visible data row to its physical line; without a filter the two are the same.
		/// </summary>
		public int GetLineIndex(int row)
		{
			if (this.lineIndeices != null)
			{
				return this.lineIndeices[row];
			}
			return row;
		}

		/// <summary>
		/// Reads a cell of a visible data row, where col is a column index, and returns both
		/// attributes through the out parameters. Unlike GetDataFromLine, it returns the stored
		/// value even when bit 1 is clear, so an empty cell reads as zero, an empty string or
		/// Guid.Empty.
		/// </summary>
		public unsafe object GetAbsCellData(int row, int col, out uint lineAttr, out uint cellAttr)
		{
			if (this.lineIndeices != null)
			{
				row = this.lineIndeices[row];
			}
			if (row != this.bufferedRow)
			{
				this.dataFile.ReadAt(this.pLine, row);
				this.bufferedRow = row;
			}
			cellAttr = (uint)(*(int*)(this.pLine + this.cols[col].ofs));
			lineAttr = (uint)(*(int*)this.pLine);
			ColumnType type = this.cols[col].type;
			switch (type)
			{
			case ColumnType.CT_GUID:
			case ColumnType.CT_COSTCENTER:
			case ColumnType.CT_MIXED:
			case ColumnType.CT_CUSVTYPE:
			case ColumnType.CT_ITEM:
			case ColumnType.CT_ITEM_GRP:
			case ColumnType.CT_USER:
			case ColumnType.CT_TAX_GROUP:
			case ColumnType.CT_TAX_CALC:
			case ColumnType.CT_GODOWN:
			case ColumnType.CT_ACCOUNT:
			case ColumnType.CT_GROUP:
				return *(Guid*)(this.pLine + this.cols[col].ofs + 4);
			case ColumnType.CT_DATE:
			case ColumnType.CT_DATETIME:
				return new DateTime(*(long*)(this.pLine + this.cols[col].ofs + 4));
			case ColumnType.CT_FLAG:
				return *(sbyte*)(this.pLine + this.cols[col].ofs + 4) != 0;
			case ColumnType.CT_FRACT:
			case ColumnType.CT_SAMT:
			case ColumnType.CT_UAMT:
			case ColumnType.CT_RATE:
			case ColumnType.CT_SQTY:
			case ColumnType.CT_UQTY:
				return *(decimal*)(this.pLine + this.cols[col].ofs + 4);
			case ColumnType.CT_INT:
			case ColumnType.CT_VOUTYPE:
				return *(int*)(this.pLine + this.cols[col].ofs + 4);
			case ColumnType.CT_STRING:
				return new string((char*)(this.pLine + this.cols[col].ofs + 4));
			case ColumnType.CT_DRANGE_MONTH:
			case ColumnType.CT_DRANGE:
				return new dateRange(new DateTime(*(long*)(this.pLine + this.cols[col].ofs + 4)), new DateTime(*(long*)(this.pLine + this.cols[col].ofs + 4 + Marshal.SizeOf(0L))));
			default:
				return "TO DO";
			}
		}

		/// <summary>
		/// Same as the overload above, but does not return the attributes.
		/// </summary>
		public unsafe object GetAbsCellData(int row, int col)
		{
			if (this.lineIndeices != null)
			{
				row = this.lineIndeices[row];
			}
			if (row != this.bufferedRow)
			{
				this.dataFile.ReadAt(this.pLine, row);
				this.bufferedRow = row;
			}
			ColumnType type = this.cols[col].type;
			switch (type)
			{
			case ColumnType.CT_GUID:
			case ColumnType.CT_COSTCENTER:
			case ColumnType.CT_MIXED:
			case ColumnType.CT_CUSVTYPE:
			case ColumnType.CT_ITEM:
			case ColumnType.CT_ITEM_GRP:
			case ColumnType.CT_USER:
			case ColumnType.CT_TAX_GROUP:
			case ColumnType.CT_TAX_CALC:
			case ColumnType.CT_GODOWN:
			case ColumnType.CT_ACCOUNT:
			case ColumnType.CT_GROUP:
				return *(Guid*)(this.pLine + this.cols[col].ofs + 4);
			case ColumnType.CT_DATE:
			case ColumnType.CT_DATETIME:
				return new DateTime(*(long*)(this.pLine + this.cols[col].ofs + 4));
			case ColumnType.CT_FLAG:
				return *(sbyte*)(this.pLine + this.cols[col].ofs + 4) != 0;
			case ColumnType.CT_FRACT:
			case ColumnType.CT_SAMT:
			case ColumnType.CT_UAMT:
			case ColumnType.CT_RATE:
			case ColumnType.CT_SQTY:
			case ColumnType.CT_UQTY:
				return *(decimal*)(this.pLine + this.cols[col].ofs + 4);
			case ColumnType.CT_INT:
			case ColumnType.CT_VOUTYPE:
				return *(int*)(this.pLine + this.cols[col].ofs + 4);
			case ColumnType.CT_STRING:
				return new string((char*)(this.pLine + this.cols[col].ofs + 4));
			case ColumnType.CT_DRANGE_MONTH:
			case ColumnType.CT_DRANGE:
				return new dateRange(new DateTime(*(long*)(this.pLine + this.cols[col].ofs + 4)), new DateTime(*(long*)(this.pLine + this.cols[col].ofs + 4 + Marshal.SizeOf(0L))));
			default:
				return "TO DO";
			}
		}

		public object GetVisibleCellData(int row, int col, out uint lineAttr, out uint cellAttr)
		{
			return this.GetAbsCellData(row, this.visibleColumns[col].index, out lineAttr, out cellAttr);
		}

		public uint GetVisibleRowAttribs(int row)
		{
			return this.GetAbsRowAttribs(row);
		}

		/// <summary>
		/// Passes curRow to GetAbsCellData as a data row, so it is mapped through lineIndeices but
		/// not through folds.
		/// </summary>
		public Guid GetSelectedCellGuid()
		{
			uint num;
			uint num2;
			object absCellData = this.GetAbsCellData(this.curRow, this.visibleColumns[this.curCol].index, out num, out num2);
			if (absCellData is Guid)
			{
				return (Guid)absCellData;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Right edge of the last visible column. It needs at least one visible column and offsets
		/// from ComputePixOffsets.
		/// </summary>
		public int PixelWidth
		{
			get
			{
				return this.visibleColumns[this.visibleColumns.Count - 1].pixOfs + this.config.colCnf[this.visibleColumns[this.visibleColumns.Count - 1].index].pixWidth;
			}
		}

		/// <summary>
		/// Lays out the visible columns left to right after a margin of 4 pixels per fold indent
		/// level plus samasWidth. With MaxIndent 2 and samasWidth 40, the first column starts at
		/// 48, and each later column starts at the previous offset plus the previous width.
		/// </summary>
		public void ComputePixOffsets()
		{
			int num = this.folds.MaxIndent * 4 + this.samasWidth;
			foreach (visibleCol current in this.visibleColumns)
			{
				current.pixOfs = num;
				num += this.config.colCnf[current.index].pixWidth;
			}
		}

		/// <summary>
		/// Rebuilds the visible column list. It repeatedly picks the not-yet-chosen column with the
		/// lowest order that is neither internal nor hidden, then renumbers the chosen columns'
		/// orders 0, 1, 2 and so on. Orders 5, 2 and 9 on columns 0, 1 and 2 give the visible
		/// sequence 1, 0, 2 with orders 0, 1, 2. Hidden and internal columns keep their old order
		/// values. curCol is pulled back inside the new list.
		/// </summary>
		public void RebuildVisibleCols()
		{
			Dictionary<int, bool> dictionary = new Dictionary<int, bool>();
			this.visibleColumns = new List<visibleCol>();
			int num = 0;
			while (num != -1)
			{
				// Columns with equal order keep index order, because only a strictly lower order
				// replaces the current pick.
				int num2 = 2147483647;
				num = -1;
				for (int i = 0; i < this.cols.Length; i++)
				{
					if (!dictionary.ContainsKey(i) && (this.cols[i].flags & columnFlags.Internal) != columnFlags.Internal && (this.config.colCnf[i].flags & columnConfigFlags.Hidden) == 0 && this.config.colCnf[i].order < num2)
					{
						num = i;
						num2 = this.config.colCnf[i].order;
					}
				}
				if (num != -1)
				{
					visibleCol visibleCol = new visibleCol();
					visibleCol.index = num;
					this.config.colCnf[num].order = this.visibleColumns.Count;
					this.visibleColumns.Add(visibleCol);
					dictionary[num] = true;
				}
			}
			if (this.curCol + 1 > this.visibleColumns.Count)
			{
				this.curCol = this.visibleColumns.Count - 1;
			}
			this.ComputePixOffsets();
		}

		/// <summary>
		/// Switches a column between single display and Dr/Cr or Cr/Dr split display. Entering
		/// split display doubles the width and leaving it halves it, so 120 pixels become 240 and
		/// then 120 again. Moving between the two split kinds keeps the width. When both flags are
		/// passed, CrDrAmt wins.
		/// </summary>
		public void SetAmountColFlags(int col, columnConfigFlags flags)
		{
			if ((this.config.colCnf[col].flags & (columnConfigFlags.DrCrAmt | columnConfigFlags.CrDrAmt)) == 0 && (flags & (columnConfigFlags.DrCrAmt | columnConfigFlags.CrDrAmt)) != 0)
			{
				this.config.colCnf[col].pixWidth *= 2;
			}
			if ((this.config.colCnf[col].flags & (columnConfigFlags.DrCrAmt | columnConfigFlags.CrDrAmt)) != 0 && (flags & (columnConfigFlags.DrCrAmt | columnConfigFlags.CrDrAmt)) == 0)
			{
				this.config.colCnf[col].pixWidth /= 2;
			}
			if ((flags & columnConfigFlags.CrDrAmt) != 0)
			{
				this.config.colCnf[col].flags |= columnConfigFlags.CrDrAmt;
				this.config.colCnf[col].flags &= ~columnConfigFlags.DrCrAmt;
			}
			else if ((flags & columnConfigFlags.DrCrAmt) != 0)
			{
				this.config.colCnf[col].flags &= ~columnConfigFlags.CrDrAmt;
				this.config.colCnf[col].flags |= columnConfigFlags.DrCrAmt;
			}
			else
			{
				this.config.colCnf[col].flags &= ~columnConfigFlags.CrDrAmt;
				this.config.colCnf[col].flags &= ~columnConfigFlags.DrCrAmt;
			}
			this.ComputePixOffsets();
		}

		/// <summary>
		/// Does nothing when fewer than two columns are visible, so at least one column always
		/// stays visible.
		/// </summary>
		public void HideColumn(int col)
		{
			if (this.visibleColumns.Count < 2)
			{
				return;
			}
			this.config.colCnf[col].flags |= columnConfigFlags.Hidden;
			this.RebuildVisibleCols();
		}

		/// <summary>
		/// For a saved browser owned by another user, the list holds the columns the owner's saved
		/// config leaves visible. Otherwise it holds the columns hidden in the current config.
		/// Custom field columns the current user may not view are then forced hidden in the config
		/// and removed from the list.
		/// </summary>
		public List<int> GetHiddenCols()
		{
			List<int> list = new List<int>();
			if (this.sbr != null && this.sbr.IsOwnedBySomeoneElse())
			{
				brConfig brConfig = brConfig.strtoobj(this.sbr.config, this.cols.Length);
				for (int i = 0; i < this.cols.Length; i++)
				{
					if (i < brConfig.colCnf.Length && (brConfig.colCnf[i].flags & columnConfigFlags.Hidden) == 0)
					{
						list.Add(i);
					}
				}
			}
			else
			{
				for (int i = 0; i < this.cols.Length; i++)
				{
					if ((this.config.colCnf[i].flags & columnConfigFlags.Hidden) == columnConfigFlags.Hidden)
					{
						list.Add(i);
					}
				}
			}
			for (int i = 0; i < this.cfList.list.Count; i++)
			{
				if (!OLManager.Users.access.CanViewCF(this.cfList.list[i].cusFldId))
				{
					this.config.colCnf[this.cfList.list[i].col].flags |= columnConfigFlags.Hidden;
					if (list.Contains(this.cfList.list[i].col))
					{
						list.Remove(this.cfList.list[i].col);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Unhides every column. A browser owned by another user stays limited to the columns
		/// visible in the owner's saved config, and columns beyond that config's length are hidden.
		/// Custom field columns the user may not view are hidden again before the visible list is
		/// rebuilt.
		/// </summary>
		public void ShowAllColumns()
		{
			if (this.sbr != null && this.sbr.IsOwnedBySomeoneElse())
			{
				brConfig brConfig = brConfig.strtoobj(this.sbr.config, this.cols.Length);
				for (int i = 0; i < this.cols.Length; i++)
				{
					if (i >= brConfig.colCnf.Length || (brConfig.colCnf[i].flags & columnConfigFlags.Hidden) != 0)
					{
						this.config.colCnf[i].flags |= columnConfigFlags.Hidden;
					}
					else
					{
						this.config.colCnf[i].flags &= ~columnConfigFlags.Hidden;
					}
				}
			}
			else
			{
				for (int i = 0; i < this.cols.Length; i++)
				{
					this.config.colCnf[i].flags &= ~columnConfigFlags.Hidden;
				}
			}
			for (int i = 0; i < this.cfList.list.Count; i++)
			{
				if (!OLManager.Users.access.CanViewCF(this.cfList.list[i].cusFldId))
				{
					this.config.colCnf[this.cfList.list[i].col].flags |= columnConfigFlags.Hidden;
				}
			}
			this.RebuildVisibleCols();
		}

		/// <summary>
		/// Swaps the order values of a visible column and its left neighbour, then rebuilds the
		/// list. Returns false for the leftmost column.
		/// </summary>
		public bool MoveColumnToLeft(int col)
		{
			if (col > 0)
			{
				int order = this.config.colCnf[this.visibleColumns[col].index].order;
				this.config.colCnf[this.visibleColumns[col].index].order = this.config.colCnf[this.visibleColumns[col - 1].index].order;
				this.config.colCnf[this.visibleColumns[col - 1].index].order = order;
				this.RebuildVisibleCols();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Swaps the order values of a visible column and its right neighbour, then rebuilds the
		/// list. Returns false for the rightmost column.
		/// </summary>
		public bool MoveColumnToRight(int col)
		{
			if (col + 1 < this.visibleColumns.Count)
			{
				int order = this.config.colCnf[this.visibleColumns[col].index].order;
				this.config.colCnf[this.visibleColumns[col].index].order = this.config.colCnf[this.visibleColumns[col + 1].index].order;
				this.config.colCnf[this.visibleColumns[col + 1].index].order = order;
				this.RebuildVisibleCols();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Widens every visible column by a twentieth of its width, by at least 1 pixel, with a
		/// floor of 10 pixels. 200 becomes 210, and 15 becomes 16.
		/// </summary>
		public void ColumnWidthPlus()
		{
			foreach (visibleCol current in this.visibleColumns)
			{
				int num = this.config.colCnf[current.index].pixWidth / 20;
				if (num < 1)
				{
					num = 1;
				}
				this.config.colCnf[current.index].pixWidth += num;
				if (this.config.colCnf[current.index].pixWidth < 10)
				{
					this.config.colCnf[current.index].pixWidth = 10;
				}
			}
			this.ComputePixOffsets();
		}

		/// <summary>
		/// Narrows every visible column by a twentieth of its width, by at least 1 pixel, and never
		/// below 10 pixels. 200 becomes 190.
		/// </summary>
		public void ColumnWidthMinus()
		{
			foreach (visibleCol current in this.visibleColumns)
			{
				int num = this.config.colCnf[current.index].pixWidth / 20;
				if (num < 1)
				{
					num = 1;
				}
				this.config.colCnf[current.index].pixWidth -= num;
				if (this.config.colCnf[current.index].pixWidth < 10)
				{
					this.config.colCnf[current.index].pixWidth = 10;
				}
			}
			this.ComputePixOffsets();
		}

		/// <summary>
		/// Scales the visible columns in proportion to fill panWidth less samasWidth, and gives the
		/// last column whatever remains so the widths add up exactly. With panWidth 1040,
		/// samasWidth 40 and widths 100 and 300, the first becomes 250 and the last 750. Each width
		/// has a floor of 10, and fractions are dropped before the remainder goes to the last
		/// column.
		/// </summary>
		public void FitColumns(int panWidth)
		{
			int num = 0;
			int num2 = 0;
			panWidth -= this.samasWidth;
			foreach (visibleCol current in this.visibleColumns)
			{
				num += this.config.colCnf[current.index].pixWidth;
			}
			int i;
			for (i = 0; i < this.visibleColumns.Count - 1; i++)
			{
				this.config.colCnf[this.visibleColumns[i].index].pixWidth = (int)((double)((double)panWidth * (double)this.config.colCnf[this.visibleColumns[i].index].pixWidth) / (double)num);
				if (this.config.colCnf[this.visibleColumns[i].index].pixWidth < 10)
				{
					this.config.colCnf[this.visibleColumns[i].index].pixWidth = 10;
				}
				num2 += this.config.colCnf[this.visibleColumns[i].index].pixWidth;
			}
			this.config.colCnf[this.visibleColumns[i].index].pixWidth = panWidth - num2;
			if (this.config.colCnf[this.visibleColumns[i].index].pixWidth < 10)
			{
				this.config.colCnf[this.visibleColumns[i].index].pixWidth = 10;
			}
			this.ComputePixOffsets();
		}

		/// <summary>
		/// Applies delta but keeps the width at least 20, and returns the delta actually applied so
		/// the caller can track the drag. A 30-pixel column dragged by -25 gets delta -10 and ends
		/// at 20 pixels.
		/// </summary>
		public int ChangeColWidth(int col, int delta)
		{
			if (this.config.colCnf[col].pixWidth + delta < 20)
			{
				delta = 20 - this.config.colCnf[col].pixWidth;
			}
			this.config.colCnf[col].pixWidth += delta;
			this.ComputePixOffsets();
			return delta;
		}

		/// <summary>
		/// Regenerates without keeping pushedSortOpt. Unlike RegenerateData, it does not save the
		/// filter, folds or column settings first.
		/// </summary>
		public void RegenerateDataClearSortFilter()
		{
			this.pushedSortOpt = null;
			BrowserManager.GenerateData(this);
		}

		/// <summary>
		/// Keeps the current sort, filter text, expanded folds and per-column settings across a
		/// fresh generation. It also clears the GST cache, so voucher taxes are read again.
		/// </summary>
		public void RegenerateData()
		{
			this.pushedSortOpt = this.sortOpt;
			this.SaveFilter();
			this.SaveFolds();
			this.SaveColumnConfigById();
			this.gstAttribs = new Dictionary<Guid, int>();
			BrowserManager.GenerateData(this);
		}

		/// <summary>
		/// Assigns screen rows to the folds that share the indent of the fold at index, recursing
		/// into deeper folds, and advances index past them. An expanded fold gets a title row, then
		/// rows for its own data lines, then its child folds. A collapsed fold gets only a title
		/// row, and all its descendants get -1. Starting after 1 fixed row, an expanded fold with 3
		/// lines and a collapsed child gives title row 1, data rows 2 to 4, child title row 5, and
		/// numVisibleLines 6.
		/// </summary>
		public void ComputeFolderLines(ref int index)
		{
			int foldId;
			int indent = this.folds.list[index].indent;
			while (index < this.folds.list.Count && this.folds.list[index].indent == indent)
			{
				if (this.folds.list[index].isExpanded)
				{
					foldId = index;
					this.folds.list[foldId].ScreenTitleIndex = this.numVisibleLines;
					this.numVisibleLines++;
					if (this.folds.list[foldId].lineCount > 0)
					{
						this.folds.list[foldId].screenDataIndex = this.numVisibleLines;
						this.numVisibleLines += this.folds.list[foldId].lineCount;
					}
					index++;
					if (index < this.folds.list.Count && this.folds.list[index].indent > indent)
					{
						this.ComputeFolderLines(ref index);
					}
					// This layout gives fold totals no screen row.
					this.folds.list[foldId].ScreenTotalIndex = -1;
				}
				else
				{
					this.folds.list[index].ScreenTitleIndex = this.numVisibleLines;
					this.numVisibleLines++;
					this.folds.list[index].ScreenTotalIndex = -1;
					this.folds.list[index].screenDataIndex = -1;
					index++;
					while (index < this.folds.list.Count && this.folds.list[index].indent > indent)
					{
						this.folds.list[index].ScreenTitleIndex = -1;
						this.folds.list[index].ScreenTotalIndex = -1;
						this.folds.list[index].screenDataIndex = -1;
						index++;
					}
				}
			}
		}

		/// <summary>
		/// Counts screen rows. Without folds, there is one per data line, or one per filtered line.
		/// With folds, it is the fixed rows plus the rows placed by ComputeFolderLines. The visible
		/// columns are rebuilt afterwards, because fold indentation changes their offsets.
		/// </summary>
		public void ComputeVisibleLines()
		{
			if (this.folds.list.Count == 0)
			{
				if (this.lineIndeices == null)
				{
					this.numVisibleLines = this.numDataLines;
				}
				else
				{
					this.numVisibleLines = this.lineIndeices.Count;
				}
			}
			else
			{
				this.numVisibleLines = this.topFixedRows;
				int index = 0;
				this.ComputeFolderLines(ref index);
			}
			this.RebuildVisibleCols();
		}

		/// <summary>
		/// Finishes a generation run. It hides custom fields the user may not view. With no sort
		/// set, it then filters the data. Otherwise it sorts, which also filters and rebuilds
		/// folds, and re-expands the folds saved before regeneration.
		/// </summary>
		public void DoneGeneration()
		{
			if (this.pushedSortOpt != null)
			{
				this.pushedSortOpt = null;
			}
			for (int i = 0; i < this.cfList.list.Count; i++)
			{
				if (!OLManager.Users.access.CanViewCF(this.cfList.list[i].cusFldId))
				{
					this.config.colCnf[this.cfList.list[i].col].flags |= columnConfigFlags.Hidden;
				}
			}
			this.ComputeVisibleLines();
			// The first count above uses the previous filter map. The map is then cleared so
			// filtering or sorting starts from physical lines, and each path counts again.
			this.lineIndeices = null;
			if (this.sortOpt.nCols == 0)
			{
				this.ApplyFilter();
				return;
			}
			this.SortData();
			this.RestoreFolds();
			this.ComputeVisibleLines();
		}

		public void GetScreenRowType(int r, out ScreenRowType type, out int index)
		{
			type = ScreenRowType.Error;
			index = -1;
			if (this.numVisibleLines == 0)
			{
				type = ScreenRowType.Error;
				index = -1;
				return;
			}
			if (this.folds.list.Count == 0)
			{
				type = ScreenRowType.DataRow;
				index = r;
				return;
			}
			if (r < this.topFixedRows)
			{
				type = ScreenRowType.DataRow;
				index = r;
				return;
			}
			for (int i = 0; i < this.folds.list.Count; i++)
			{
				if (this.folds.list[i].ScreenTitleIndex == r)
				{
					if (this.folds.list[i].isExpanded)
					{
						index = i;
						type = ScreenRowType.ExpandedFoldTitle;
						return;
					}
					index = i;
					type = ScreenRowType.ColapsedFold;
					return;
				}
				else if (this.folds.list[i].ScreenTotalIndex == r)
				{
					index = i;
					type = ScreenRowType.ExpandedFoldTotals;
					return;
				}
				else if (this.folds.list[i].screenDataIndex != -1 && r >= this.folds.list[i].screenDataIndex && r < this.folds.list[i].screenDataIndex + this.folds.list[i].lineCount)
				{
					index = r - this.folds.list[i].screenDataIndex + this.folds.list[i].lineIndex;
					type = ScreenRowType.DataRow;
					return;
				}
			}
		}

		/// <summary>
		/// Finds the data row shown at a screen row. Failing that, it returns the first data row of
		/// a later fold with visible lines, and sets isHidden because the row itself is not visible
		/// data. A total row starts the search at the next fold. When nothing follows, it returns
		/// 0.
		/// </summary>
		public int GetNextDataRowIndexByScreenRow(int r, out bool isHidden)
		{
			isHidden = false;
			if (this.folds.list.Count == 0)
			{
				return r;
			}
			int i;
			for (i = 0; i < this.folds.list.Count; i++)
			{
				if (this.folds.list[i].ScreenTitleIndex == r)
				{
					break;
				}
				if (this.folds.list[i].ScreenTotalIndex == r)
				{
					i++;
					break;
				}
				if (this.folds.list[i].screenDataIndex != -1 && r >= this.folds.list[i].screenDataIndex && r < this.folds.list[i].screenDataIndex + this.folds.list[i].lineCount)
				{
					isHidden = !this.IsFoldDataVisible(i);
					return r - this.folds.list[i].screenDataIndex + this.folds.list[i].lineIndex;
				}
			}
			isHidden = true;
			while (i < this.folds.list.Count)
			{
				if (this.folds.list[i].screenDataIndex != -1 && this.folds.list[i].lineCount > 0)
				{
					return this.folds.list[i].lineIndex;
				}
				i++;
			}
			return 0;
		}

		/// <summary>
		/// Maps a data row back to its screen row through the fold whose line range holds it.
		/// foldIndex is set even when that fold's data isn't on screen, in which case -1 is
		/// returned.
		/// </summary>
		public int GetScreenLineByDataIndex(int index, out int foldIndex)
		{
			foldIndex = -1;
			if (this.folds.list.Count == 0)
			{
				return index;
			}
			int i;
			for (i = 0; i < this.folds.list.Count; i++)
			{
				if (index >= this.folds.list[i].lineIndex && index < this.folds.list[i].lineIndex + this.folds.list[i].lineCount)
				{
					break;
				}
			}
			if (i < this.folds.list.Count)
			{
				foldIndex = i;
				if (this.folds.list[i].screenDataIndex != -1)
				{
					return this.folds.list[i].screenDataIndex + index - this.folds.list[i].lineIndex;
				}
			}
			return -1;
		}

		/// <summary>
		/// Walks back through the fold list from foldId to the nearest fold at indent 0. If any
		/// fold met on the way, including the starting one, is collapsed, the data counts as
		/// hidden.
		/// </summary>
		public bool IsFoldDataVisible(int foldId)
		{
			int num = foldId;
			while (num >= 0)
			{
				if (!this.folds.list[num].isExpanded)
				{
					return false;
				}
				if (this.folds.list[num].indent == 0)
				{
					break;
				}
				num--;
			}
			return true;
		}

		/// <summary>
		/// Expands every fold from foldId back to the nearest fold at indent 0, so its data becomes
		/// visible, then recounts screen rows.
		/// </summary>
		public void ExpandFold(int foldId)
		{
			int num = foldId;
			while (num >= 0)
			{
				this.folds.list[num].isExpanded = true;
				if (this.folds.list[num].indent == 0)
				{
					break;
				}
				num--;
			}
			this.ComputeVisibleLines();
		}

		/// <summary>
		/// Lists the titles and indexes of all non-internal columns, hidden ones included.
		/// </summary>
		public QList GetSelectableColumns()
		{
			QList qList = new QList();
			for (int i = 0; i < this.cols.Length; i++)
			{
				if ((this.cols[i].flags & columnFlags.Internal) == 0)
				{
					qList.Add(this.cols[i].title, i);
				}
			}
			return qList;
		}

		/// <summary>
		/// Reads a column of the current screen row after mapping through folds. Non-data rows give
		/// Guid.Empty. GetStringForColumn and GetDateForColumn work the same way with their own
		/// empty values.
		/// </summary>
		public Guid GetGuidForColumn(int col)
		{
			ScreenRowType screenRowType;
			int r;
			this.GetScreenRowType(this.curRow, out screenRowType, out r);
			if (screenRowType != ScreenRowType.DataRow)
			{
				return Guid.Empty;
			}
			return this.GetGuid(r, col);
		}

		public string GetStringForColumn(int col)
		{
			ScreenRowType screenRowType;
			int r;
			this.GetScreenRowType(this.curRow, out screenRowType, out r);
			if (screenRowType != ScreenRowType.DataRow)
			{
				return "";
			}
			return this.GetString(r, col);
		}

		public DateTime GetDateForColumn(int col)
		{
			ScreenRowType screenRowType;
			int r;
			this.GetScreenRowType(this.curRow, out screenRowType, out r);
			if (screenRowType != ScreenRowType.DataRow)
			{
				return DataBase.MinDate;
			}
			return this.GetDate(r, col);
		}

		public object GetSelectedLineId()
		{
			uint num;
			uint num2;
			return this.GetSelectedLineId(out num, out num2);
		}

		public object GetSelectedLineId(out uint lineAttr, out uint cellAttr)
		{
			return this.GetLineId(this.curRow, out lineAttr, out cellAttr);
		}

		/// <summary>
		/// Returns the id of the data row at a screen row. Fold rows give null with zero
		/// attributes.
		/// </summary>
		public object GetLineId(int linenum, out uint lineAttr, out uint cellAttr)
		{
			ScreenRowType screenRowType;
			int datarow;
			this.GetScreenRowType(linenum, out screenRowType, out datarow);
			if (screenRowType == ScreenRowType.DataRow)
			{
				return this.GetDataRowId(datarow, out lineAttr, out cellAttr);
			}
			lineAttr = 0U;
			cellAttr = 0U;
			return null;
		}

		/// <summary>
		/// Takes the row id from the nearest column with the HasId flag at or left of the current
		/// visible column, so a row can carry several ids and the cursor picks one. The leftward
		/// search goes by column index, not visible order. The special row GUIDs are returned as
		/// their string constants. No data, or no such column, gives null.
		/// </summary>
		public object GetDataRowId(int datarow, out uint lineAttr, out uint cellAttr)
		{
			if (this.numDataLines < 1)
			{
				lineAttr = 0U;
				cellAttr = 0U;
				return null;
			}
			int num = this.visibleColumns[this.curCol].index;
			while (num >= 0 && (this.cols[num].flags & columnFlags.HasId) == 0)
			{
				num--;
			}
			if (num >= 0)
			{
				object absCellData = this.GetAbsCellData(datarow, num, out lineAttr, out cellAttr);
				if (absCellData != null && absCellData is Guid)
				{
					if ((Guid)absCellData == LoadedBrowser.guidRowId_EditAcc)
					{
						absCellData = "szRowId_EditAcc";
					}
					else if ((Guid)absCellData == LoadedBrowser.guidRowId_EditItem)
					{
						absCellData = "szRowId_EditItem";
					}
					else if ((Guid)absCellData == LoadedBrowser.guidRowId_ForcedBalance)
					{
						absCellData = "szRowId_ForcedBalance";
					}
				}
				return absCellData;
			}
			lineAttr = 0U;
			cellAttr = 0U;
			return null;
		}

		public string GetSavedBrowserConfig()
		{
			if (this.sbr != null)
			{
				return this.sbr.config;
			}
			return null;
		}

		/// <summary>
		/// Key for stored user settings. A saved browser uses its own id. An unsaved one combines
		/// the browser id and the column layout, so each layout keeps its own settings.
		/// </summary>
		public string GetUserCnfId()
		{
			if (this.sbr == null)
			{
				return string.Concat(new object[]
				{
					this.prms.id,
					"_",
					this.ColLayout
				});
			}
			return this.sbr.id.ToString();
		}

		/// <summary>
		/// Version paired with that key: the saved browser's version or the definition's version.
		/// </summary>
		public int GetUserCnfVersion()
		{
			if (this.sbr == null)
			{
				return this.brDef.version;
			}
			return this.sbr.version;
		}

		/// <summary>
		/// A mode change alters the columns, so the filter, custom fields, computed columns and
		/// sort that refer to them are dropped.
		/// </summary>
		public void ModeChanged()
		{
			this.filter = null;
			this.cfList = new BrCusFldList();
			this.compCols = new compColList();
			this.sortOpt = new SortOptions();
		}

		/// <summary>
		/// Adds bits to the current line's attribute.
		/// </summary>
		public unsafe void SetAttribute(uint attr)
		{
			int* ptr = (int*)this.pLine;
			*ptr |= (int)attr;
		}

		public bool IsIdCheched(Guid vouId)
		{
			return this.visibleCheckedIds.Contains(vouId);
		}

		/// <summary>
		/// Checking adds the id to both sets, so the mark survives regeneration. UncheckId removes
		/// it from both.
		/// </summary>
		public void CheckId(Guid vouId)
		{
			this.visibleCheckedIds.Add(vouId);
			this.allCheckedIds.Add(vouId);
		}

		public void UncheckId(Guid vouId)
		{
			if (this.visibleCheckedIds.Contains(vouId))
			{
				this.visibleCheckedIds.Remove(vouId);
			}
			if (this.allCheckedIds.Contains(vouId))
			{
				this.allCheckedIds.Remove(vouId);
			}
		}

		/// <summary>
		/// Returns -1 when no column has that id.
		/// </summary>
		public int FindColumnIndex(BrColId id)
		{
			for (int i = 0; i < this.cols.Length; i++)
			{
				if (id.IsSame(this.cols[i].id))
				{
					return i;
				}
			}
			return -1;
		}

		internal bool IsSplitColumn(int col)
		{
			return (this.config.colCnf[this.visibleColumns[col].index].flags & (columnConfigFlags.DrCrAmt | columnConfigFlags.CrDrAmt)) != 0;
		}

		/// <summary>
		/// Sub-headers of a split column. Dr/Cr puts Debit (In for quantities) on the left and
		/// Credit (Out) on the right; Cr/Dr is the reverse. Other columns get empty text.
		/// </summary>
		internal string GetLeftTitleString(int col)
		{
			if (this.cols[this.visibleColumns[col].index].type == ColumnType.CT_SAMT)
			{
				if ((this.config.colCnf[this.visibleColumns[col].index].flags & columnConfigFlags.DrCrAmt) != 0)
				{
					return "Debit";
				}
				if ((this.config.colCnf[this.visibleColumns[col].index].flags & columnConfigFlags.CrDrAmt) != 0)
				{
					return "Credit";
				}
			}
			else if (this.cols[this.visibleColumns[col].index].type == ColumnType.CT_SQTY)
			{
				if ((this.config.colCnf[this.visibleColumns[col].index].flags & columnConfigFlags.DrCrAmt) != 0)
				{
					return "In";
				}
				if ((this.config.colCnf[this.visibleColumns[col].index].flags & columnConfigFlags.CrDrAmt) != 0)
				{
					return "Out";
				}
			}
			return "";
		}

		internal string GetRightTitleString(int col)
		{
			if (this.cols[this.visibleColumns[col].index].type == ColumnType.CT_SAMT)
			{
				if ((this.config.colCnf[this.visibleColumns[col].index].flags & columnConfigFlags.DrCrAmt) != 0)
				{
					return "Credit";
				}
				if ((this.config.colCnf[this.visibleColumns[col].index].flags & columnConfigFlags.CrDrAmt) != 0)
				{
					return "Debit";
				}
			}
			else if (this.cols[this.visibleColumns[col].index].type == ColumnType.CT_SQTY)
			{
				if ((this.config.colCnf[this.visibleColumns[col].index].flags & columnConfigFlags.DrCrAmt) != 0)
				{
					return "Out";
				}
				if ((this.config.colCnf[this.visibleColumns[col].index].flags & columnConfigFlags.CrDrAmt) != 0)
				{
					return "In";
				}
			}
			return "";
		}

		/// <summary>
		/// Formats a running total for the totals area. Signed totals in a split column fill four
		/// cells: the top row shows the debit and credit sums, and the bottom row shows the net on
		/// the larger side. With drTotal 100 and crTotal 30 in Dr/Cr order, top left shows 100, top
		/// right 30, bottom left 70, and bottom right nothing; Cr/Dr swaps left and right. A signed
		/// total in an unsplit column shows the net, dr minus cr, as one signed value.
		/// </summary>
		internal void GetTotalStrings(RunningTotal tot, int c, out string str, out string strTl, out string strTr, out string strBl, out string strBr)
		{
			str = null;
			strTl = null;
			strTr = null;
			strBl = null;
			strBr = null;
			if (tot.totalType == TotalType.uamt)
			{
				str = tot.total.uAmt();
				return;
			}
			if (tot.totalType == TotalType.samt)
			{
				if ((this.config.colCnf[c].flags & (columnConfigFlags.DrCrAmt | columnConfigFlags.CrDrAmt)) != 0)
				{
					string text = tot.drTotal.uAmt();
					string text2 = tot.crTotal.uAmt();
					string text3;
					string text4;
					// Equal sums put the zero net on the debit side.
					if (tot.crTotal > tot.drTotal)
					{
						text3 = null;
						text4 = (tot.crTotal - tot.drTotal).uAmt();
					}
					else
					{
						text3 = (tot.drTotal - tot.crTotal).uAmt();
						text4 = null;
					}
					if ((this.config.colCnf[c].flags & columnConfigFlags.DrCrAmt) != 0)
					{
						strTl = text;
						strTr = text2;
						strBl = text3;
						strBr = text4;
					}
					else
					{
						strTl = text2;
						strTr = text;
						strBl = text4;
						strBr = text3;
					}
				}
				else
				{
					str = (tot.drTotal - tot.crTotal).sAmt();
				}
			}
			else if (tot.totalType == TotalType.uqty)
			{
				str = tot.total.uQty(this.cols[c].numDecPoints);
			}
			else if (tot.totalType == TotalType.sqty)
			{
				if ((this.config.colCnf[c].flags & (columnConfigFlags.DrCrAmt | columnConfigFlags.CrDrAmt)) != 0)
				{
					string text = tot.drTotal.uQty(this.cols[c].numDecPoints);
					string text2 = tot.crTotal.uQty(this.cols[c].numDecPoints);
					string text3;
					string text4;
					if (tot.crTotal > tot.drTotal)
					{
						text3 = null;
						text4 = (tot.crTotal - tot.drTotal).uQty(this.cols[c].numDecPoints);
					}
					else
					{
						text3 = (tot.drTotal - tot.crTotal).uQty(this.cols[c].numDecPoints);
						text4 = null;
					}
					if ((this.config.colCnf[c].flags & columnConfigFlags.DrCrAmt) != 0)
					{
						strTl = text;
						strTr = text2;
						strBl = text3;
						strBr = text4;
					}
					else
					{
						strTl = text2;
						strTr = text;
						strBl = text4;
						strBr = text3;
					}
				}
				else
				{
					str = (tot.drTotal - tot.crTotal).sQty(this.cols[c].numDecPoints);
				}
			}
			else if (tot.totalType == TotalType.integer)
			{
				str = tot.itotal.ToString();
			}
		}

		/// <summary>
		/// Returns display text for a cell. In a split signed amount or quantity column, the value
		/// goes left or right by its sign and the column's order, right aligned. Other columns go
		/// through GetAbsCellString with the column's own alignment.
		/// </summary>
		internal void GetAbsCellStrings(int row, int col, out string str, out string strl, out string strr, out ColumnAlignment align, out uint lineAttrb, out uint cellAttrib)
		{
			str = null;
			strl = null;
			strr = null;
			if ((this.cols[col].type == ColumnType.CT_SAMT || this.cols[col].type == ColumnType.CT_SQTY) && (this.config.colCnf[col].flags & (columnConfigFlags.DrCrAmt | columnConfigFlags.CrDrAmt)) != 0)
			{
				align = ColumnAlignment.right;
				object absCellData = this.GetAbsCellData(row, col, out lineAttrb, out cellAttrib);
				// A split cell shows text only when it holds a value (bit 1) and bit 4 is clear.
				if ((cellAttrib & 1u) != 0u && (cellAttrib & 4u) == 0u && absCellData is decimal)
				{
					decimal num = (decimal)absCellData;
					string text;
					if (this.cols[col].type == ColumnType.CT_SAMT)
					{
						// Percentage mode shows the value relative to percRef: 25 with percRef 200
						// shows 12.5.
						if (this.isPercMode)
						{
							text = (num / this.percRef * new decimal(100)).aAmt();
						}
						else
						{
							text = num.aAmt();
						}
					}
					else
					{
						text = num.aQty(this.cols[col].numDecPoints);
					}
					// Dr/Cr order puts positive values left and negative values right; Cr/Dr does
					// the opposite.
					if ((this.config.colCnf[col].flags & columnConfigFlags.DrCrAmt) != 0)
					{
						if (num < new decimal(0))
						{
							strr = text;
						}
						else
						{
							strl = text;
						}
					}
					else if (num < new decimal(0))
					{
						strl = text;
					}
					else
					{
						strr = text;
					}
				}
				return;
			}
			align = this.cols[col].alignment;
			str = this.GetAbsCellString(row, col, out lineAttrb, out cellAttrib);
		}

		internal void GetVisibleCellStrings(int row, int col, out string str, out string strl, out string strr, out ColumnAlignment align, out uint lineAttrb, out uint cellAttrib)
		{
			this.GetAbsCellStrings(row, this.visibleColumns[col].index, out str, out strl, out strr, out align, out lineAttrb, out cellAttrib);
		}

		/// <summary>
		/// Keys the text by numDataLines. While a record is open, that is the data file index of
		/// the record's first line, because EndRec adds the record's lines only when it closes.
		/// </summary>
		public void SetLineLookupString(string str)
		{
			this.lineLookup[this.numDataLines] = str;
		}

		/// <summary>
		/// Writes a one-line record holding the current column totals with attribute 16, then
		/// zeroes the totals so they start again for the rows that follow. Signed columns write dr
		/// minus cr. EndRec also adds this line to the running totals, which is why the reset comes
		/// after EndRec.
		/// </summary>
		internal void DumpAndReasetTotals()
		{
			this.BeginRec();
			this.BeginLine();
			for (int i = 0; i < this.cols.Length; i++)
			{
				TotalType totalType = this.cols[i].totalType;
				switch (totalType)
				{
				case TotalType.integer:
					this.Write(this.cols[i].allTotals.itotal, 16u);
					break;
				case TotalType.uamt:
				case TotalType.uqty:
					this.Write(this.cols[i].allTotals.total, 16u);
					break;
				case TotalType.samt:
				case TotalType.sqty:
					this.Write(this.cols[i].allTotals.drTotal - this.cols[i].allTotals.crTotal, 16u);
					break;
				default:
					this.Skip(16u);
					break;
				}
			}
			// EndLine fills the computed and derived cells of the totals line.
			this.EndLine();
			this.EndRec();
			for (int i = 0; i < this.cols.Length; i++)
			{
				TotalType totalType = this.cols[i].totalType;
				switch (totalType)
				{
				case TotalType.integer:
					this.cols[i].allTotals.Reset();
					break;
				case TotalType.uamt:
				case TotalType.uqty:
					this.cols[i].allTotals.Reset();
					break;
				case TotalType.samt:
				case TotalType.sqty:
					this.cols[i].allTotals.Reset();
					break;
				}
			}
		}

		/// <summary>
		/// Returns IntPtr.Zero instead of throwing when the allocation fails.
		/// </summary>
		private IntPtr TryAllocatingMemory(int size)
		{
			IntPtr result;
			try
			{
				IntPtr intPtr = Marshal.AllocHGlobal(size);
				result = intPtr;
			}
			catch
			{
				result = IntPtr.Zero;
			}
			return result;
		}

		/// <summary>
		/// Allocates a 10-line record buffer and the largest sort buffer that fits, up to the whole
		/// data file. It first probes for that size plus a quarter, shrinking the size by a fifth
		/// after each failure. It then frees the probe and allocates the exact size. With 1000
		/// lines it tries 1250 lines; if that fails, the size drops to 800 and it tries 1000, and
		/// so on. recIndex gets one entry per buffer line. numFiltertedLines is reset here, and
		/// filtering then counts it up.
		/// </summary>
		private unsafe bool TryAllocatingBuffers()
		{
			this.hBuffer = IntPtr.Zero;
			this.numFiltertedLines = 0;
			this.InpBufferSize = 10;
			this.hInpBuffer = this.TryAllocatingMemory(this.recLength * this.InpBufferSize);
			if (this.hInpBuffer == IntPtr.Zero)
			{
				return false;
			}
			this.InpBuffer = (sbyte*)(void*)this.hInpBuffer;
			this.sortBufferSize = this.numDataLines;
			while (this.hBuffer == IntPtr.Zero)
			{
				this.hBuffer = this.TryAllocatingMemory(this.recLength * (this.sortBufferSize + this.sortBufferSize / 4));
				if (this.hBuffer == IntPtr.Zero)
				{
					this.sortBufferSize -= this.sortBufferSize / 5;
				}
			}
			Marshal.FreeHGlobal(this.hBuffer);
			this.recIndex = new RecIndex[this.sortBufferSize];
			this.hBuffer = this.TryAllocatingMemory(this.recLength * this.sortBufferSize);
			if (this.hBuffer == IntPtr.Zero)
			{
				return false;
			}
			this.sortBuffer = (sbyte*)(void*)this.hBuffer;
			return true;
		}

		private unsafe void LoadDataForSorting()
		{
			this.chunkSize = this.numDataLines - this.linesSorted;
			if (this.chunkSize > this.sortBufferSize)
			{
				this.chunkSize = this.sortBufferSize;
			}
			this.dataFile.ReadNAt(this.sortBuffer, this.chunkSize, this.linesSorted);
			this.recCount = 0;
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			for (int i = 0; i < this.chunkSize; i++)
			{
				if ((*(int*)(this.sortBuffer + (long)i * (long)this.recLength) & 1) != 0)
				{
					num = 0;
					num2 = i;
				}
				num++;
				if ((*(int*)(this.sortBuffer + (long)i * (long)this.recLength) & 2) != 0)
				{
					this.recIndex[this.recCount].index = num2;
					this.recIndex[this.recCount].count = num;
					this.recCount++;
					num3 += num;
				}
			}
			this.chunkSize = num3;
		}

		/// <summary>
		/// Returns true when rec1 must come strictly before rec2. It compares the sort columns in
		/// priority order, and a descending column reverses which sign of CompareColumn wins.
		/// Records equal on every sort column give false.
		/// </summary>
		private unsafe bool RecordsNeedSwapping(sbyte* rec1, sbyte* rec2)
		{
			for (int i = 0; i < this.sortOpt.nCols; i++)
			{
				int num = this.CompareColumn(rec1, rec2, this.sortOpt.cols[i].col);
				if (num != 0)
				{
					if (this.sortOpt.cols[i].isDesending)
					{
						return num > 0;
					}
					return num < 0;
				}
			}
			return false;
		}

		/// <summary>
		/// Quicksort over the recIndex entries between left and right. Records move only as index
		/// entries. The pivot is remembered as the buffer position of the middle record's first
		/// line, so it stays valid while entries are swapped. The first scan stops at right and the
		/// second at left, which keeps both inside the range.
		/// </summary>
		private unsafe void qsort(int left, int right)
		{
			int num = left;
			int num2 = right;
			int index = this.recIndex[left + (right - left) / 2].index;
			do
			{
				while (this.RecordsNeedSwapping(this.sortBuffer + (long)this.recIndex[num].index * (long)this.recLength, this.sortBuffer + (long)index * (long)this.recLength))
				{
					if (num >= right)
					{
						break;
					}
					num++;
				}
				while (this.RecordsNeedSwapping(this.sortBuffer + (long)index * (long)this.recLength, this.sortBuffer + (long)this.recIndex[num2].index * (long)this.recLength) && num2 > left)
				{
					num2--;
				}
				if (num <= num2)
				{
					RecIndex recIndex = this.recIndex[num2];
					this.recIndex[num2] = this.recIndex[num];
					this.recIndex[num] = recIndex;
					num++;
					num2--;
				}
			}
			while (num <= num2);
			if (left < num2)
			{
				this.qsort(left, num2);
			}
			if (num < right)
			{
				this.qsort(num, right);
			}
		}

		private void SortDataLoadedInMemory()
		{
			this.qsort(0, this.recCount - 1);
		}

		/// <summary>
		/// Reads one whole record from the merge input into InpBuffer, line by line, until a line
		/// with bit 2 (the last line of a record). inpRecAvailable becomes false at the end of the
		/// input.
		/// </summary>
		private unsafe void ReadInpRec()
		{
			this.linesInInpRec = 0;
			do
			{
				if (!this.InputFile.Read(this.InpBuffer + (long)this.linesInInpRec * (long)this.recLength))
				{
					break;
				}
				this.linesInInpRec++;
			}
			while ((this.InpBuffer[(this.linesInInpRec - 1) * this.recLength] & 2) == 0);
			this.inpRecAvailable = (this.linesInInpRec > 0);
		}

		/// <summary>
		/// Writes the sorted first chunk to the output file in recIndex order, used when there is
		/// no earlier result to merge with.
		/// </summary>
		private unsafe void FlushOutFile()
		{
			if (this.OutputFile.Create())
			{
				for (int i = 0; i < this.recCount; i++)
				{
					this.OutputFile.WriteN(this.sortBuffer + (long)this.recIndex[i].index * (long)this.recLength, this.recIndex[i].count);
				}
			}
		}

		/// <summary>
		/// Merges the previous sorted result with the sorted current chunk into a new output file,
		/// record by record. A chunk record is written first only when it sorts strictly before the
		/// input record, so on ties, records from earlier chunks stay ahead.
		/// </summary>
		private unsafe void MergeOutFile()
		{
			this.InputFile.Rewind();
			if (this.OutputFile.Create())
			{
				this.ReadInpRec();
				int i = 0;
				while (this.inpRecAvailable)
				{
					if (i < this.recCount)
					{
						if (this.RecordsNeedSwapping(this.sortBuffer + (long)this.recIndex[i].index * (long)this.recLength, this.InpBuffer))
						{
							this.OutputFile.WriteN(this.sortBuffer + (long)this.recIndex[i].index * (long)this.recLength, this.recIndex[i].count);
							i++;
						}
						else
						{
							this.OutputFile.WriteN(this.InpBuffer, this.linesInInpRec);
							this.ReadInpRec();
						}
					}
					else
					{
						this.OutputFile.WriteN(this.InpBuffer, this.linesInInpRec);
						this.ReadInpRec();
					}
				}
				while (i < this.recCount)
				{
					this.OutputFile.WriteN(this.sortBuffer + (long)this.recIndex[i].index * (long)this.recLength, this.recIndex[i].count);
					i++;
				}
			}
		}

		/// <summary>
		/// Writes the top fixed rows to the final output first. When a filter is set, they open
		/// lineIndeices, and they are always counted as passed.
		/// </summary>
		private unsafe void FFWriteFixedRecords()
		{
			if (this.topFixedRows != 0)
			{
				for (int i = 0; i < this.topFixedRows; i++)
				{
					if (this.lineIndeices != null)
					{
						this.lineIndeices.Add(i);
					}
				}
				this.numFiltertedLines += this.topFixedRows;
				this.FFrecCount += this.topFixedRows;
				this.OutputFile.WriteN(this.FixedRowBuffer, this.topFixedRows);
				this.FFlineCount += this.topFixedRows;
			}
		}

		/// <summary>
		/// Starts the final pass: resets the counters, starts fold building, and creates
		/// lineIndeices only when a filter is set.
		/// </summary>
		private void FFBegin()
		{
			this.FFrecCount = 0;
			this.FFlineCount = 0;
			FoldCreator.Begin(this);
			if (this.filter == null)
			{
				this.lineIndeices = null;
				return;
			}
			this.lineIndeices = new List<int>();
		}

		/// <summary>
		/// Adds the lines of a record that passed the filter to filteredTotals, using the same
		/// rules as EndRec: cells with bit 8 are skipped, and signed values are split into debit
		/// and credit by sign.
		/// </summary>
		private unsafe void UpdateFilteredTotals(sbyte* rec, int lineCount)
		{
			for (int i = 0; i < this.cols.Length; i++)
			{
				TotalType totalType = this.cols[i].totalType;
				switch (totalType)
				{
				case TotalType.integer:
				{
					int num = 0;
					for (int j = 0; j < lineCount; j++)
					{
						if ((*(int*)(rec + j * (long)this.recLength + this.cols[i].ofs) & 8) == 0)
						{
							num += *(int*)(rec + j * (long)this.recLength + this.cols[i].ofs + 4);
						}
					}
					this.cols[i].filteredTotals.itotal += num;
					break;
				}
				case TotalType.uamt:
				case TotalType.uqty:
				{
					decimal d = new decimal(0);
					for (int j = 0; j < lineCount; j++)
					{
						if ((*(int*)(rec + j * (long)this.recLength + this.cols[i].ofs) & 8) == 0)
						{
							d += *(decimal*)(rec + j * (long)this.recLength + this.cols[i].ofs + 4);
						}
					}
					this.cols[i].filteredTotals.total += d;
					break;
				}
				case TotalType.samt:
				case TotalType.sqty:
				{
					decimal d2 = new decimal(0);
					decimal d3 = new decimal(0);
					for (int j = 0; j < lineCount; j++)
					{
						if ((*(int*)(rec + j * (long)this.recLength + this.cols[i].ofs) & 8) == 0)
						{
							decimal num2 = *(decimal*)(rec + j * (long)this.recLength + this.cols[i].ofs + 4);
							if (num2 < new decimal(0))
							{
								d3 -= num2;
							}
							else
							{
								d2 += num2;
							}
						}
					}
					this.cols[i].filteredTotals.drTotal += d2;
					this.cols[i].filteredTotals.crTotal += d3;
					break;
				}
				}
			}
		}

		/// <summary>
		/// Final-pass step for one record. If the record passes the filter, its lines are listed in
		/// lineIndeices, FoldCreator receives it with its line position in the output file, and the
		/// filtered totals are updated. Every record is written to the output either way, so the
		/// data file keeps all lines and lineIndeices selects the visible ones. index counts lines
		/// after the fixed rows, so topFixedRows is added to get the file line.
		/// </summary>
		private unsafe void FFFlush(sbyte* pData, int lineCount, int index)
		{
			if (this.filter == null || this.filter.CanPass(pData, lineCount, this.recLength))
			{
				for (int i = 0; i < lineCount; i++)
				{
					if (this.lineIndeices != null)
					{
						this.lineIndeices.Add(index + i + this.topFixedRows);
					}
				}
				FoldCreator.ProcessRecord(pData, this.FFlineCount, lineCount);
				if (this.filter != null)
				{
					this.UpdateFilteredTotals(pData, lineCount);
				}
				this.numFiltertedLines++;
				this.FFrecCount++;
			}
			this.OutputFile.WriteN(pData, lineCount);
			this.FFlineCount += lineCount;
		}

		private void FFEnd()
		{
			FoldCreator.End();
		}

		/// <summary>
		/// Final pass when all the data fit in one chunk: writes the fixed rows, then every sorted
		/// record through FFFlush.
		/// </summary>
		private unsafe void FinalFlushOutFile()
		{
			this.FFBegin();
			int num = 0;
			if (this.OutputFile.Create())
			{
				this.FFWriteFixedRecords();
				for (int i = 0; i < this.recCount; i++)
				{
					this.FFFlush(this.sortBuffer + (long)this.recIndex[i].index * (long)this.recLength, this.recIndex[i].count, num);
					num += this.recIndex[i].count;
				}
				this.FFEnd();
			}
		}

		/// <summary>
		/// Final pass when earlier chunks exist. It merges as MergeOutFile does, but sends every
		/// record through FFFlush, so filtering, folds and totals follow the sorted order.
		/// </summary>
		private unsafe void FinalMergeOutFile()
		{
			this.InputFile.Rewind();
			this.FFBegin();
			int num = 0;
			if (this.OutputFile.Create())
			{
				this.FFWriteFixedRecords();
				this.ReadInpRec();
				int i = 0;
				while (this.inpRecAvailable)
				{
					if (i < this.recCount)
					{
						if (this.RecordsNeedSwapping(this.sortBuffer + (long)this.recIndex[i].index * (long)this.recLength, this.InpBuffer))
						{
							this.FFFlush(this.sortBuffer + (long)this.recIndex[i].index * (long)this.recLength, this.recIndex[i].count, num);
							num += this.recIndex[i].count;
							i++;
						}
						else
						{
							this.FFFlush(this.InpBuffer, this.linesInInpRec, num);
							num += this.linesInInpRec;
							this.ReadInpRec();
						}
					}
					else
					{
						this.FFFlush(this.InpBuffer, this.linesInInpRec, num);
						num += this.linesInInpRec;
						this.ReadInpRec();
					}
				}
				while (i < this.recCount)
				{
					this.FFFlush(this.sortBuffer + (long)this.recIndex[i].index * (long)this.recLength, this.recIndex[i].count, num);
					num += this.recIndex[i].count;
					i++;
				}
				this.FFEnd();
			}
		}

		/// <summary>
		/// Copies the top fixed rows aside and makes sorting start after them, so they stay at the
		/// top of the sorted file. Returns false only when their buffer can't be allocated.
		/// </summary>
		private unsafe bool ReadFixedRowData()
		{
			this.linesSorted = this.topFixedRows;
			if (this.topFixedRows == 0)
			{
				this.hFixedRowBuffer = IntPtr.Zero;
			}
			else
			{
				this.hFixedRowBuffer = this.TryAllocatingMemory(this.recLength * this.topFixedRows);
				if (this.hFixedRowBuffer == IntPtr.Zero)
				{
					return false;
				}
				this.FixedRowBuffer = (sbyte*)(void*)this.hFixedRowBuffer;
				this.dataFile.ReadNAt(this.FixedRowBuffer, this.topFixedRows, 0);
			}
			return true;
		}

		/// <summary>
		/// Sorts the data file by sortOpt with an external merge sort. Each pass loads a chunk of
		/// complete records, sorts it in memory, and writes it out or merges it with the previous
		/// result; one pass's output becomes the next pass's input. The last pass also filters,
		/// builds folds and computes filtered totals, and its output replaces the data file. Fewer
		/// than two lines, or no sort columns, leave the data untouched, but the folds are cleared
		/// either way.
		/// </summary>
		public void SortData()
		{
			for (int i = 0; i < this.cols.Length; i++)
			{
				this.cols[i].filteredTotals.Reset();
			}
			this.folds = new BrFolds();
			if (this.numDataLines < 2)
			{
				return;
			}
			if (this.sortOpt.nCols == 0)
			{
				return;
			}
			if (this.InputFile == null)
			{
				this.InputFile = new BrowserDataFile(this.recLength);
			}
			if (this.OutputFile == null)
			{
				this.OutputFile = new BrowserDataFile(this.recLength);
			}
			if (this.TryAllocatingBuffers() && this.ReadFixedRowData())
			{
				try
				{
					while (this.linesSorted < this.numDataLines)
					{
						this.LoadDataForSorting();
						this.SortDataLoadedInMemory();
						// No merge input yet means this is the first chunk.
						if (!this.InputFile.IsCreated)
						{
							if (this.linesSorted + this.chunkSize >= this.numDataLines)
							{
								this.FinalFlushOutFile();
							}
							else
							{
								this.FlushOutFile();
							}
						}
						else if (this.linesSorted + this.chunkSize >= this.numDataLines)
						{
							this.FinalMergeOutFile();
						}
						else
						{
							this.MergeOutFile();
						}
						// After the last pass, the sorted file replaces the data file. Otherwise,
						// the new output is reopened as the input for the next merge.
						if (this.linesSorted + this.chunkSize >= this.numDataLines)
						{
							this.OutputFile.Close();
							this.dataFile.CloseAndDelete();
							this.dataFile.Open(this.OutputFile);
						}
						else
						{
							this.OutputFile.Close();
							if (this.InputFile.IsCreated)
							{
								this.InputFile.CloseAndDelete();
							}
							this.InputFile.OpenForReading(this.OutputFile);
						}
						this.linesSorted += this.chunkSize;
					}
				}
				catch (Exception)
				{
				}
			}
			if (this.hBuffer != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(this.hBuffer);
			}
			if (this.hInpBuffer != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(this.hInpBuffer);
			}
			if (this.hFixedRowBuffer != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(this.hFixedRowBuffer);
			}
			this.ComputeVisibleLines();
			if (this.InputFile.IsCreated)
			{
				this.InputFile.Close();
			}
			this.InputFile = null;
			if (this.OutputFile.IsCreated)
			{
				this.OutputFile.Close();
			}
			this.OutputFile = null;
			// The one-row cache is dropped because line numbers now refer to the sorted file.
			this.bufferedRow = -1;
			foreach (brCol column in this.cols)
			{
				// The totals shown follow the filter: filtered totals when a filter is set, all
				// totals when none is.
				column.totals = ((this.filter == null) ? column.allTotals : column.filteredTotals);
			}
		}

		/// <summary>
		/// Without sorting, builds lineIndeices from the records that pass the filter, reading the
		/// data file chunk by chunk, and sums the filtered totals. Fixed rows always come first.
		/// Without a filter, lineIndeices is null and all totals are shown.
		/// </summary>
		public unsafe void ApplyFilter()
		{
			for (int i = 0; i < this.cols.Length; i++)
			{
				this.cols[i].filteredTotals.Reset();
			}
			if (this.filter != null)
			{
				this.lineIndeices = new List<int>();
				this.linesSorted = 0;
				if (this.TryAllocatingBuffers())
				{
					try
					{
						int num = 0;
						for (int i = 0; i < this.topFixedRows; i++)
						{
							this.lineIndeices.Add(num);
							num++;
							this.linesSorted++;
						}
						while (this.linesSorted < this.numDataLines)
						{
							this.LoadDataForSorting();
							for (int i = 0; i < this.recCount; i++)
							{
								if (this.filter.CanPass(this.sortBuffer + (long)this.recIndex[i].index * (long)this.recLength, this.recIndex[i].count, this.recLength))
								{
									for (int j = 0; j < this.recIndex[i].count; j++)
									{
										this.lineIndeices.Add(num + j);
									}
									this.numFiltertedLines++;
									this.UpdateFilteredTotals(this.sortBuffer + (long)this.recIndex[i].index * (long)this.recLength, this.recIndex[i].count);
								}
								// num tracks the physical line of each record, so rejected records
								// still advance it.
								num += this.recIndex[i].count;
							}
							// chunkSize holds only the lines of complete records, so a record cut
							// at the chunk end is read again with the next chunk.
							this.linesSorted += this.chunkSize;
						}
					}
					catch (Exception)
					{
					}
				}
				if (this.hBuffer != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(this.hBuffer);
				}
				if (this.hInpBuffer != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(this.hInpBuffer);
				}
				foreach (brCol column in this.cols)
				{
					column.totals = column.filteredTotals;
				}
			}
			else
			{
				this.lineIndeices = null;
				foreach (brCol column in this.cols)
				{
					column.totals = column.allTotals;
				}
			}
			this.ComputeVisibleLines();
		}
	}
}
