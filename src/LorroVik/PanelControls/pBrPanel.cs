/*
 * Holds the state of one browser panel and, in this part, turns its loaded browser data into
 * export rows, builds shared drawing and hotkey resources, hooks engine events and re-sorts rows.
 * The static constructor creates the string formats, the blue pen and the hotkey list once, and
 * every instance shares them; fonts, tabs, drag state and quick-search state belong to each panel.
 * ExportToFile walks curData's visible columns and screen rows and writes a heading block, a title
 * row, one row per screen row and an optional totals row. SetModeCombo and SortData also
 * dereference curData without a null check, so it must be set before any of them runs.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.PanelControls {
  /// <summary>
  /// Panel for displaying browser data.
  /// The panel is designed in a way that we can have multiple instances of this panel in
  /// a form, seeing different data, and being controlled by different data sets. 
  /// </summary>
  public partial class pBrPanel : Gartevex.LorroVik.Engine.Panels.ap {
    private const int scrollMargin = 4;
    /// <summary>
    /// Nine command identifiers kept in a set so that membership tests are hash lookups. Six of
    /// them (bcLock, bcUnlock, bcDelVou, bcAcc, bcAddVou, bcSave) are also command names in
    /// BuildHotkeyList, and both places match on the exact string, so a renamed command has to be
    /// changed in both.
    /// </summary>
    HashSet<string> NonReadonlyCommands = new HashSet<string>() { "bcLock", "bcForceClose", "bcUnlock", "bcDelVou", "bcAcc", "bcAddVou", "bcSave", "bcEditRemd", "bcAddRemd" };
    /// <summary>
    /// Per-panel tab list. The constructor starts it empty and sets curTab to -1, which means no
    /// tab is current yet.
    /// </summary>
    List<brTabData> tabs;
    int curTab;
    /// <summary>
    /// The data set that export, mode filling and sorting all read. Every shown method dereferences
    /// it directly, so it must be assigned before they are called.
    /// </summary>
    GARTEVEX.Core.Browsers.LoadedBrowser curData;
    /// <summary>
    /// The static constructor builds the six formats once and every panel shares them. The three
    /// without "Wrap" in their names carry StringFormatFlags.NoWrap and keep text on one line; the
    /// other three allow wrapping.
    /// </summary>
    static System.Drawing.StringFormat sfLeft;
    static System.Drawing.StringFormat sfRight;
    static System.Drawing.StringFormat sfCenter;
    static System.Drawing.StringFormat sfLeftWrap;
    static System.Drawing.StringFormat sfRightWrap;
    static System.Drawing.StringFormat sfCenterWrap;
    /// <summary>
    /// A blue pen three pixels wide, created once in the static constructor and shared by all
    /// instances.
    /// </summary>
    static System.Drawing.Pen penInterstate;
    /// <summary>
    /// A one-element range array that a single panel reuses instead of allocating a new array each
    /// time.
    /// </summary>
    System.Drawing.CharacterRange[] findHighlightRange = new System.Drawing.CharacterRange[] { new System.Drawing.CharacterRange() };
    /// <summary>
    /// Built only by BuildHotkeyList from the static constructor, so it is filled once per process
    /// before the first panel exists.
    /// </summary>
    static List<HotkeyDef> browHotkeys;
    bool isDialogInitialized;
    string fontName;
    int fontSize;
    System.Drawing.Font brFont, brFontSmall, brFontSmallBold, brFontBold, brFontItalic, brFontItalicBold;
    int lineHeight;
    int numLines;
    int numDataLine;
    /// <summary>
    /// The constructor sets this to 1, which starts the panel at unscaled size.
    /// </summary>
    float zoom;
    /// <summary>
    /// The brush at index 0 is Transparent, so text drawn with that index leaves no visible mark.
    /// Indexes 1 and 2 give dark gray and red.
    /// </summary>
    static System.Drawing.Brush[] TextCols = new System.Drawing.Brush[] {
      System.Drawing.Brushes.Transparent,
      System.Drawing.Brushes.DarkGray,
      System.Drawing.Brushes.Red};
    /// <summary>
    /// Set only by the engine's closing event handler. It never resets to false once raised.
    /// </summary>
    bool GARTEVEXClosing;
    /// <summary>
    /// True only while SetModeCombo refills cmbModes. Handlers can use it to ignore change events
    /// that the refill raises.
    /// </summary>
    bool isFillingModeCombo;
    bool isDraggingColBroder;
    bool isDraggingColColHeader;
    bool hasDraggedColumn;
    int dragStartXPos;
    int dragCol;
    System.Drawing.Rectangle cellRect;
    object previewObject;
    List<GARTEVEX.Core.OLHelper.VoucherPullInfo> TargVouList;
    int failCount;
    int succCount;
    bool qsAlive;
    string qsString;
    GARTEVEX.Core.Common.ComboSearchCondition sc;
    string searchText;
    bool qsFound;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.HScrollBar hScroll;
    private System.Windows.Forms.VScrollBar vScroll;
    private Gartevex.LorroVik.Engine.Panels.pWheelPanel panRows;
    private Gartevex.LorroVik.Engine.Panels.pTabStrip brTabs;
    private System.Windows.Forms.ContextMenuStrip menuTitle;
    private System.Windows.Forms.ToolStripMenuItem cmdColHide;
    private System.Windows.Forms.ToolStripMenuItem cmdShowAllCol;
    private System.Windows.Forms.ToolStripMenuItem cmdMangeCols;
    private System.Windows.Forms.ToolStrip toolStripOne;
    private System.Windows.Forms.ToolStripButton cmdDashBoard;
    private System.Windows.Forms.ToolStripComboBox cmbModes;
    private System.Windows.Forms.ToolStripButton cmdSort;
    private System.Windows.Forms.ToolStripButton cmdPrint;
    private System.Windows.Forms.ToolStripButton cmdFilter;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton cmdRefresh;
    private System.Windows.Forms.ToolStripButton cmdSave;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton cmdAcc;
    private System.Windows.Forms.ToolStripButton cmdAddVou;
    private System.Windows.Forms.Panel panBr;
    private System.Windows.Forms.Panel PanOuter;
    private System.Windows.Forms.Panel panBrOuter;
    private Gartevex.LorroVik.Engine.Controls.acSplitter previewSplitter;
    private System.Windows.Forms.ToolStripButton cmdPreview;
    private System.Windows.Forms.ToolStripButton cmdDelVou;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripButton cmdLock;
    private System.Windows.Forms.ToolStripButton cmdUnlock;
    private System.Windows.Forms.ToolStripButton cmdOptions;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripButton cmdZoomOut;
    private System.Windows.Forms.ToolStripButton cmdColPlus;
    private System.Windows.Forms.ToolStripButton cmdClearSearch;
    private System.Windows.Forms.ToolStripButton cmdNext;
    private System.Windows.Forms.ToolStripButton cmdPrev;
    private System.Windows.Forms.ToolStripTextBox txtFind;
    private System.Windows.Forms.ToolStripLabel lblFindText;
    private System.Windows.Forms.ToolStripLabel lblFind;
    private System.Windows.Forms.Timer qsTimer;
    private System.Windows.Forms.ToolStripButton cmdExport;
    private System.Windows.Forms.ToolStripLabel lblQsNotFound;
    private System.Windows.Forms.ToolStripButton cmdColMinus;
    private System.Windows.Forms.ToolStripButton cmdZoomIn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripButton cmdQHelp;
    private System.Windows.Forms.ToolStripButton cmdBack;
    private System.Windows.Forms.ToolStripButton cmdZeroBlank;
    private System.Windows.Forms.ToolStrip toolStripTwo;
    private System.Windows.Forms.ToolStripLabel lblTitle;
    private System.Windows.Forms.ToolStripLabel lblNumRec;
    private System.Windows.Forms.ToolStripButton cmdDrNext;
    private System.Windows.Forms.ToolStripSplitButton cmdDtRange;
    private System.Windows.Forms.ToolStripMenuItem cmdDRangeWholeYear;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem cmdFirstHalf;
    private System.Windows.Forms.ToolStripMenuItem cmdSecondHalf;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem cmdFirstQuarter;
    private System.Windows.Forms.ToolStripMenuItem cmdSecondQuarter;
    private System.Windows.Forms.ToolStripMenuItem cmdThirdQuarter;
    private System.Windows.Forms.ToolStripMenuItem cmdForthQuarter;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem cmdM1;
    private System.Windows.Forms.ToolStripMenuItem cmdM2;
    private System.Windows.Forms.ToolStripMenuItem cmdM3;
    private System.Windows.Forms.ToolStripMenuItem cmdM4;
    private System.Windows.Forms.ToolStripMenuItem cmdM5;
    private System.Windows.Forms.ToolStripMenuItem cmdM6;
    private System.Windows.Forms.ToolStripMenuItem cmdM7;
    private System.Windows.Forms.ToolStripMenuItem cmdM8;
    private System.Windows.Forms.ToolStripMenuItem cmdM9;
    private System.Windows.Forms.ToolStripMenuItem cmdM10;
    private System.Windows.Forms.ToolStripMenuItem cmdM11;
    private System.Windows.Forms.ToolStripMenuItem cmdM12;
    private System.Windows.Forms.ToolStripButton cmdDrPrev;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripLabel lblUnPosted;
    private System.Windows.Forms.ToolStripButton cmdEditUserInput;
    private System.Windows.Forms.ToolStripButton cmdPercent;
    private System.Windows.Forms.ToolStripButton cmdPrintVou;
    private System.Windows.Forms.ToolStripLabel lblSelectedCount;
    private System.Windows.Forms.ToolStripLabel lblSelectedTotalLbl;
    private System.Windows.Forms.ToolStripLabel lblSelectedTotal;
    private System.Windows.Forms.ToolStripLabel lblSelectedAvgLbl;
    private System.Windows.Forms.ToolStripLabel lblSelectedAvg;
    private System.Windows.Forms.ToolStripSeparator sepTotals;
    private System.Windows.Forms.ToolStripButton cmdPrintName;
    private System.Windows.Forms.ToolStripButton cmdNextDup;
    private System.Windows.Forms.ToolStripButton cmdPrevDup;
    private System.Windows.Forms.ToolStripLabel lblSelectedCountLbl;
    private System.Windows.Forms.ToolStripButton cmdRebuildReq;
    private Gartevex.LorroVik.Engine.PanelFields.pfSML smlPreview;
    private System.Windows.Forms.ToolStripButton cmdIncomplete;
    private System.Windows.Forms.ToolStripDropDownButton cmdCols;
    private System.Windows.Forms.ToolStripMenuItem cmdCusFld;
    private System.Windows.Forms.ToolStripMenuItem cmdAddCompCol;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
    private System.Windows.Forms.ToolStripMenuItem cmdShowCols;
    private System.Windows.Forms.ToolStripMenuItem cmdFit;
    private System.Windows.Forms.ToolStripMenuItem cmdAccDetCols;
    private System.Windows.Forms.ToolStripMenuItem cmdItemDetCols;
    private System.Windows.Forms.ToolStripMenuItem cmdVouDetCols;
    private System.Windows.Forms.ToolStripButton cmdSlectId;

    /// <summary>
    /// Writes one export cell, or two cells for a split debit/credit column. When str is null and
    /// the column is an amount, quantity or rate type, drAmt and crAmt are formatted according to
    /// the column. In every other case the indented text, or an empty cell, is written. indentVals
    /// caches one prefix string per indent level, which the caller keeps across cells.
    /// </summary>
    private void WriteExcelCell(Gartevex.Core.Common.CSVFile fl, bool hasData, Dictionary<int, string> indentVals, int indent, int col, string str, decimal drAmt, decimal crAmt) {
      if (str == null) {
        if (curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_SAMT ||
                  curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_SQTY ||
                  curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_UAMT ||
                  curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_RATE ||
                  curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_UQTY) {
          string ss1;
          // A column flagged DrCrAmt or CrDrAmt always takes two cells. Both cells are written
          // even when there is no data, so the following columns stay aligned under their titles.
          if ((curData.config.colCnf[curData.visibleColumns[col].index].flags & (GARTEVEX.Core.Browsers.columnConfigFlags.DrCrAmt | GARTEVEX.Core.Browsers.columnConfigFlags.CrDrAmt)) != 0) {
            if (hasData) {
              string ss2;
              // Only CT_SAMT values go through aAmt. The other four numeric types use aQty with
              // the column's numDecPoints.
              if (curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_SAMT) {
                ss1 = drAmt.aAmt();
                ss2 = crAmt.aAmt();
              } else {
                ss1 = drAmt.aQty(curData.cols[curData.visibleColumns[col].index].numDecPoints);
                ss2 = crAmt.aQty(curData.cols[curData.visibleColumns[col].index].numDecPoints);
              }
              string s1, s2;
              // DrCrAmt puts the debit value first and CrDrAmt puts the credit value first. For
              // example, with CrDrAmt, drAmt 100 and crAmt 0, the cells come out as the formatted
              // 0 and then the formatted 100. This matches the title order that ExportToFile
              // writes.
              if ((curData.config.colCnf[curData.visibleColumns[col].index].flags & GARTEVEX.Core.Browsers.columnConfigFlags.DrCrAmt) != 0) {
                s1 = ss1;
                s2 = ss2;
              } else {
                s1 = ss2;
                s2 = ss1;
              }
              fl.Add(s1);
              fl.Add(s2);
            } else {
              fl.Add("");
              fl.Add("");
            }
          } else {
            if (hasData) {
              ss1 = drAmt.aAmt();
              // A non-split column gets a single cell holding the sum of the two amounts; for
              // example, 100 and -30 give 70. For the signed types the second argument is 2 when
              // the column has AmtNegative and 1 otherwise.
              switch (curData.cols[curData.visibleColumns[col].index].type) {
                case GARTEVEX.Core.Common.ColumnType.CT_SAMT:
                  ss1 = (drAmt + crAmt).sAmt((curData.cols[curData.visibleColumns[col].index].flags & GARTEVEX.Core.Browsers.columnFlags.AmtNegative) != 0 ? 2 : 1);
                  break;
                case GARTEVEX.Core.Common.ColumnType.CT_UAMT:
                  ss1 = (drAmt + crAmt).uAmt();
                  break;
                case GARTEVEX.Core.Common.ColumnType.CT_RATE:
                  ss1 = (drAmt + crAmt).ToStrTrim();
                  break;
                case GARTEVEX.Core.Common.ColumnType.CT_SQTY:
                  ss1 = (drAmt + crAmt).sQty(curData.cols[curData.visibleColumns[col].index].numDecPoints, (curData.cols[curData.visibleColumns[col].index].flags & GARTEVEX.Core.Browsers.columnFlags.AmtNegative) != 0 ? 2 : 1);
                  break;
                case GARTEVEX.Core.Common.ColumnType.CT_UQTY:
                  ss1 = (drAmt + crAmt).uQty(curData.cols[curData.visibleColumns[col].index].numDecPoints);
                  break;

              }
              fl.Add(ss1);
            } else {
              fl.Add("");
            }
          }
          return;
        }
      }
      if (hasData && str != null) {
        // Each prefix is two spaces per indent level and is built only the first time that level
        // is seen. For example, indent 3 gives six spaces, which are then reused for every later
        // cell at level 3.
        if (!indentVals.ContainsKey(indent)) {
          indentVals[indent] = "";
          for (int i = 0; i < indent; ++i) {
            indentVals[indent] += "  ";
          }
        }
        fl.Add(indentVals[indent] + str);
      } else {
        // This branch also covers a null str on a column that is not numeric, so that column still
        // gets one empty cell.
        fl.Add("");
      }
    }


    /// <summary>
    /// Exports the panel's visible view. Begin receives a name made from the company name, the data
    /// title and the parameters' dr value. When Begin returns null, nothing else runs.
    /// </summary>
    public void ExportToFile() {
      var fl = Gartevex.Core.Common.ExportFile.Begin(GARTEVEX.Core.OLHelper.Company.info.name + " - " + curData.title + " - " + curData.prms.dr.ToStringFileName());
      if (fl != null) {
        fl.AddTab(curData.VisibleTitle);
        // Each heading is given visibleColumns.Count as its column span.
        fl.AddHeading(GARTEVEX.Core.OLHelper.Company.info.name, 14, true, curData.visibleColumns.Count);
        fl.AddHeading(curData.title, 12, true, curData.visibleColumns.Count);
        fl.AddHeading(curData.prms.dr.ToString(), 12, false, curData.visibleColumns.Count);
        fl.EndRow();
        // Split columns get a title plus two sub-labels. Quantity columns use In/Out and other
        // columns use Debit/Credit, in the same order that WriteExcelCell and the typed writers
        // place the values.
        for (int col = 0; col < curData.visibleColumns.Count; ++col) {
          if ((curData.config.colCnf[curData.visibleColumns[col].index].flags & GARTEVEX.Core.Browsers.columnConfigFlags.DrCrAmt) != 0) {
            if (curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_SQTY)
              fl.AddTitle(curData.cols[curData.visibleColumns[col].index].title, "(In)", "(Out)");
            else
              fl.AddTitle(curData.cols[curData.visibleColumns[col].index].title, "(Debit)", "(Credit)");
          } else if ((curData.config.colCnf[curData.visibleColumns[col].index].flags & GARTEVEX.Core.Browsers.columnConfigFlags.CrDrAmt) != 0) {
            if (curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_SQTY)
              fl.AddTitle(curData.cols[curData.visibleColumns[col].index].title, "(Out)", "(In)");
            else
              fl.AddTitle(curData.cols[curData.visibleColumns[col].index].title, "(Credit)", "(Debit)");
          } else {
            fl.AddTitle(curData.cols[curData.visibleColumns[col].index].title);
          }
        }
        fl.EndRow();
        // Loops over the screen rows rather than the data lines. GetScreenRowType maps each row to
        // a row type and an underlying line. Only DataRow writes cells, but EndRow still runs for
        // every row type, so the other row types come out as empty rows.
        for (int row = 0; row < curData.numVisibleLines; ++row) {
          GARTEVEX.Core.Browsers.ScreenRowType sr;
          int line;
          curData.GetScreenRowType(row, out sr, out line);
          switch (sr) {
            case GARTEVEX.Core.Browsers.ScreenRowType.DataRow: {
                uint attr, deformatterFlags;
                // A row with attribute bit 0x100 is written as one string looked up by its line
                // index in lineLookup. When that index has no entry, an empty string is written.
                if ((curData.GetVisibleRowAttribs(line) & 0x100u) != 0) {
                  string s;
                  int lai = curData.GetLineIndex(line);
                  if (curData.lineLookup.ContainsKey(lai))
                    s = curData.lineLookup[lai];
                  else
                    s = "";
                  fl.WriteString(s, 0);
                } else {
                  for (int col = 0; col < curData.visibleColumns.Count; ++col) {
                    if (curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_SAMT ||
                             curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_SQTY ||
                             curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_UAMT ||
                             curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_RATE ||
                             curData.cols[curData.visibleColumns[col].index].type == GARTEVEX.Core.Common.ColumnType.CT_UQTY) {
                      object o = curData.GetVisibleCellData(line, col, out attr, out deformatterFlags);
                      // A typed writer is used only when bit 1 of deformatterFlags is set and the
                      // cell holds a decimal. The signed writers also receive the column's
                      // DrCrAmt/CrDrAmt bits, so the writer can produce the split layout.
                      if ((deformatterFlags & 1) != 0 && o != null && o is decimal) {
                        decimal d = (decimal)o;
                        switch (curData.cols[curData.visibleColumns[col].index].type) {
                          case GARTEVEX.Core.Common.ColumnType.CT_SQTY:
                            fl.WriteSQty(d, curData.config.colCnf[curData.visibleColumns[col].index].flags & (GARTEVEX.Core.Browsers.columnConfigFlags.DrCrAmt | GARTEVEX.Core.Browsers.columnConfigFlags.CrDrAmt), curData.cols[curData.visibleColumns[col].index].numDecPoints, deformatterFlags);
                            break;
                          case GARTEVEX.Core.Common.ColumnType.CT_UQTY:
                            fl.WriteUQty(d, curData.cols[curData.visibleColumns[col].index].numDecPoints, deformatterFlags);
                            break;
                          case GARTEVEX.Core.Common.ColumnType.CT_SAMT:
                            fl.WriteSAmt(d, curData.config.colCnf[curData.visibleColumns[col].index].flags & (GARTEVEX.Core.Browsers.columnConfigFlags.DrCrAmt | GARTEVEX.Core.Browsers.columnConfigFlags.CrDrAmt), deformatterFlags);
                            break;
                          case GARTEVEX.Core.Common.ColumnType.CT_UAMT:
                            fl.WriteUAmt(d, deformatterFlags);
                            break;
                          case GARTEVEX.Core.Common.ColumnType.CT_RATE:
                            fl.WriteRate(d, deformatterFlags);
                            break;
                        }
                      } else {
                        // An empty value is written once, and a second time for a split column, so
                        // that the cell count matches the two-part title.
                        fl.WriteString("", deformatterFlags);
                        if (curData.IsSplitColumn(col))
                          fl.WriteString("", deformatterFlags);
                      }
                    } else {
                      string s = curData.GetVisibleCellString(line, col, out attr, out deformatterFlags);
                      fl.WriteString(s, deformatterFlags);
                    }
                  }
                }
                break;
              }
          }
          fl.EndRow();
        }
        // A totals block is written only when the data has total lines. It starts with a blank row
        // and then writes one entry per visible column.
        if (curData.nLinesTotals != 0) {
          fl.EndRow();
          for (int col = 0; col < curData.visibleColumns.Count; ++col) {
            var tot = curData.cols[curData.visibleColumns[col].index].totals;
            switch (tot.totalType) {
              case GARTEVEX.Core.Browsers.TotalType.none:
                // A column with no total still skips two cells when it is split, so the totals
                // line up with the title row.
                fl.Skip();
                if (curData.IsSplitColumn(col))
                  fl.Skip();
                break;
              case GARTEVEX.Core.Browsers.TotalType.integer:
                fl.Skip();
                break;
              case GARTEVEX.Core.Browsers.TotalType.uamt:
                fl.WriteUAmt(tot.total, 2);
                break;
              case GARTEVEX.Core.Browsers.TotalType.samt:
                // A split signed total writes the debit and credit totals in the same order as the
                // column's title. A non-split total writes the net value; for example, debit 500
                // and credit 200 give 300.
                if (curData.IsSplitColumn(col)) {
                  if ((curData.config.colCnf[curData.visibleColumns[col].index].flags & GARTEVEX.Core.Browsers.columnConfigFlags.DrCrAmt) != 0) {
                    fl.WriteUAmt(tot.drTotal, 2);
                    fl.WriteUAmt(tot.crTotal, 2);
                  } else {
                    fl.WriteUAmt(tot.crTotal, 2);
                    fl.WriteUAmt(tot.drTotal, 2);
                  }
                } else {
                  fl.WriteSAmt(tot.drTotal - tot.crTotal, GARTEVEX.Core.Browsers.columnConfigFlags.None, 2);
                }
                break;
              case GARTEVEX.Core.Browsers.TotalType.uqty:
                fl.WriteUQty(tot.total, curData.cols[curData.visibleColumns[col].index].numDecPoints, 2);
                break;
              case GARTEVEX.Core.Browsers.TotalType.sqty:
                if (curData.IsSplitColumn(col)) {
                  if ((curData.config.colCnf[curData.visibleColumns[col].index].flags & GARTEVEX.Core.Browsers.columnConfigFlags.DrCrAmt) != 0) {
                    fl.WriteUQty(tot.drTotal, curData.cols[curData.visibleColumns[col].index].numDecPoints, 2);
                    fl.WriteUQty(tot.crTotal, curData.cols[curData.visibleColumns[col].index].numDecPoints, 2);
                  } else {
                    fl.WriteUQty(tot.crTotal, curData.cols[curData.visibleColumns[col].index].numDecPoints, 2);
                    fl.WriteUQty(tot.drTotal, curData.cols[curData.visibleColumns[col].index].numDecPoints, 2);
                  }
                } else {
                  fl.WriteSQty(tot.drTotal - tot.crTotal, GARTEVEX.Core.Browsers.columnConfigFlags.None, curData.cols[curData.visibleColumns[col].index].numDecPoints, 2);
                }
                break;
            }
          }
          fl.EndRow();
        }
        // Completes the export. It is reached only when Begin returned a file.
        fl.End();
      }
    }


    /// <summary>
    /// Fills the shared hotkey list with fifteen entries. Each entry pairs a command name string
    /// with a key and two boolean flags. The names are matched as exact strings, so they must stay
    /// in step with the command identifiers used elsewhere in the panel.
    /// </summary>
    private static void BuildHotkeyList() {
      browHotkeys = new List<HotkeyDef>() {
        new HotkeyDef("bcHideCol", System.Windows.Forms.Keys.H, true, false),
        new HotkeyDef("bcSave", System.Windows.Forms.Keys.S, false, true),
        new HotkeyDef("bcFilter", System.Windows.Forms.Keys.Q, false, true),
        new HotkeyDef("bcRefresh", System.Windows.Forms.Keys.F5, false, false),
        new HotkeyDef("bcAddVou", System.Windows.Forms.Keys.V, false, true),
        new HotkeyDef("bcDelVou", System.Windows.Forms.Keys.D, true, false),
        new HotkeyDef("bcLock", System.Windows.Forms.Keys.L, true, false),
        new HotkeyDef("bcUnlock", System.Windows.Forms.Keys.U, true, false),
        new HotkeyDef("bcAcc", System.Windows.Forms.Keys.A, false, true),
        new HotkeyDef("bcZeorBlank", System.Windows.Forms.Keys.Z, true, false),
        new HotkeyDef("bcFitCol", System.Windows.Forms.Keys.W, true, false),
        new HotkeyDef("bcPrint", System.Windows.Forms.Keys.P, true, false),
        new HotkeyDef("bcCopyVou", System.Windows.Forms.Keys.C, false, true),
        new HotkeyDef("bcDRange", System.Windows.Forms.Keys.R, true, false),
        new HotkeyDef("bcPrintName", System.Windows.Forms.Keys.N, true, false),
      };
    }

    /// <summary>
    /// Event for exchaning the LastTabClosed event between the various panels.
    /// </summary>
    public event LastTabClosed LastTabClosed;

    /// <summary>
    /// Event for exchaning the VoucherSelected event between the various panels.
    /// </summary>
    public event VoucherSelected voucherSelected;

    /// <summary>
    /// Runs once, before the first instance is created or any static member is used, and builds the
    /// formats, pen and hotkeys that all panels share.
    /// </summary>
    static pBrPanel() {
      sfLeft = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap);
      sfLeft.Alignment = System.Drawing.StringAlignment.Near;

      sfRight = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap);
      sfRight.Alignment = System.Drawing.StringAlignment.Far;

      sfCenter = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap);
      sfCenter.Alignment = System.Drawing.StringAlignment.Center;

      sfLeftWrap = new System.Drawing.StringFormat();
      sfLeftWrap.Alignment = System.Drawing.StringAlignment.Near;

      sfRightWrap = new System.Drawing.StringFormat();
      sfRightWrap.Alignment = System.Drawing.StringAlignment.Far;

      sfCenterWrap = new System.Drawing.StringFormat();
      sfCenterWrap.Alignment = System.Drawing.StringAlignment.Center;

      penInterstate = new System.Drawing.Pen(System.Drawing.Brushes.Blue, 3);
      BuildHotkeyList();
    }

    private void UserChanged() {
      // Keeps the preview button in step with the ShowPreview setting of the user who is now
      // selected.
      cmdPreview.Checked = GARTEVEX.Core.OLHelper.UserConfigManager.config.ShowPreview;
    }
    public pBrPanel() {
      // Called before InitializeComponent, so the font parameters are settled before the designer
      // controls are created.
      ConfirmValidFontParams();
      zoom = 1;
      InitializeComponent();
      tabs = new List<brTabData>();
      curTab = -1;
      isDialogInitialized = false;
      // Both events are static engine events, so they hold a reference to this panel for as long
      // as the handlers stay attached.
      GARTEVEX.Core.Common.EngineEvents.OnSelectedUserChanged += new GARTEVEX.Core.Common.EngineStateChangeEvent(UserChanged);
      GARTEVEX.Core.Common.EngineEvents.onGARTEVEXClosing += new GARTEVEX.Core.Common.EngineStateChangeEvent(onGARTEVEXClosing);
    }
    private void onGARTEVEXClosing() {
      this.GARTEVEXClosing = true;
    }

    /// <summary>
    /// Hides the mode selector when the browser definition has a null mode list, or fewer than two
    /// modes, because there is then nothing to choose. Otherwise it clears the items and refills
    /// them, so modes from earlier data do not remain, and then selects the current mode by name.
    /// </summary>
    private void SetModeCombo() {
      isFillingModeCombo = true;

      if (curData.brDef.modes == null || curData.brDef.modes.Length < 2) {
        cmbModes.Visible = false;
      } else {
        cmbModes.Visible = true;
        cmbModes.Items.Clear();
        foreach (var m in curData.brDef.modes)
          cmbModes.Items.Add(m.name);
        // Setting Text can raise the combo's change events. isFillingModeCombo is still true at
        // this point, so handlers can tell that the change came from the refill and not from the
        // user.
        cmbModes.Text = curData.prms.ModeName;
      }
      isFillingModeCombo = false;
    }

    /// <summary>
    /// Sorts the rows of the current data set again, keeping the line under 
    /// the current position indicator selected.
    /// </summary>
    private void SortData() {
      uint row, col;
      // Records the id of the selected line before sorting. Only ids that are Guids are carried
      // across the sort.
      object selectedLineId = curData.GetSelectedLineId(out row, out col);
      Guid lineId = Guid.Empty;
      if (selectedLineId != null && selectedLineId is Guid)
        lineId = (Guid)selectedLineId;
      curData.SortData();
      if (lineId != Guid.Empty) {
        //Find the row of the current selected line id, and make that the selected row after sorting
        for (int i = 0; i < curData.numVisibleLines; ++i) {
          selectedLineId = curData.GetLineId(i, out row, out col);
          if (selectedLineId != null && selectedLineId is Guid && lineId == (Guid)selectedLineId) {
            curData.curRow = i;
            // The selection is reduced to the single restored row, so any multi-row selection made
            // before the sort is dropped.
            curData.SelectedLines.Clear();
            curData.SelectedLines.Add(i);
            break;
          }
        }
        SelectionChanged();
      } else {
        // With no line to restore, the screen is only redrawn and no selection change is
        // signalled.
        UpdateBrowserScreen();
      }
      // The duplicate-navigation buttons appear only while at least one sort column is set.
      cmdNextDup.Visible = cmdPrevDup.Visible = curData.sortOpt.nCols > 0;
    }

  }
}
