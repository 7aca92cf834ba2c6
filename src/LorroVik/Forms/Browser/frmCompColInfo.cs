/*
 * Edits one computed browser column: its title, its description and a formula typed with
 * single-letter column names. ColLegend assigns those letters to numeric ordinary columns and to
 * the other computed columns. It leaves out any computed column whose stored formula refers to the
 * one being edited. Stored formulas are tab-separated tokens with column references written as
 * [id]; ToEditString and ToStorageString convert between the two forms. Each edit is
 * trial-evaluated with sample values so errors show at once.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;

using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Browsers;
using Gartevex.Engine.ExpEval;

namespace Gartevex.LorroVik.Forms.Browser
{
  public class ColLegend
  {
    public Dictionary<string, Object> evalParams;

    public string ledgentText;

    public Dictionary<string, BrColId> colLookup;

    public Dictionary<BrColId, string> colNames;

    /// <summary>
    /// colIndex is a position among computed columns, and adding nonCompCols turns it into a
    /// position in br.cols. A colIndex equal to compCols.list.Count, as for a new column, matches
    /// no entry, so no column is marked dependent.
    /// </summary>
    public ColLegend(LoadedBrowser br, int colIndex, int nonCompCols, out String szWarning)
    {
      szWarning = "";

      char identifier = 'A';
      colIndex += nonCompCols;

      HashSet<int> dependents;
      dependents = new HashSet<int>();
      for (int j = 0; j < br.compCols.list.Count; j++)
      {
        if (j + nonCompCols != colIndex)
        {
          String[] parts = br.compCols.list[j].expr.Split('\t');
          for (int k = 0; k < parts.Length; k++)
          {
            // A token is a column reference when it is bracketed with something inside. If it
            // names the edited column, column j depends on it and is kept out of the legend.
            if (parts[k].Length > 2 && parts[k][0] == '[' && parts[k][parts[k].Length - 1] == ']' &&
                colIndex - nonCompCols < br.compCols.list.Count &&
                new BrColId(parts[k].Substring(1, parts[k].Length - 2)).Equals(new BrColId(br.compCols.list[colIndex - nonCompCols].id)))
            {
              dependents.Add(j + nonCompCols);
              if (szWarning == "")
              {
                szWarning = "You cannot use following column(s) in the formula as theie value depends on this column:\r\n";
              }
              else
              {
                szWarning += ", ";
              }
              szWarning += br.compCols.list[j].title;
            }
          }
        }
      }

      ledgentText = "";
      evalParams = new Dictionary<string, object>();
      colLookup = new Dictionary<string, BrColId>();
      colNames = new Dictionary<BrColId, string>();
      for (int j = 0; j < nonCompCols; j++)
      {
        if (br.cols[j].type == ColumnType.CT_SAMT ||
            br.cols[j].type == ColumnType.CT_UAMT ||
            br.cols[j].type == ColumnType.CT_RATE ||
            br.cols[j].type == ColumnType.CT_UQTY ||
            br.cols[j].type == ColumnType.CT_SQTY)
        {
          // Letters run from 'A' in column order. For example, ordinary columns Date, Amount
          // (CT_SAMT) and Qty (CT_SQTY), plus computed Margin and Total with Total being edited,
          // give A = Amount, B = Qty and C = Margin. The 12.2 values serve only as sample inputs
          // for the trial evaluation.
          evalParams[identifier + ""] = 12.2M;
          ledgentText += identifier + "\t" + br.cols[j].title + "\r\n";
          colNames[br.cols[j].id] = identifier + "";
          colLookup[identifier + ""] = br.cols[j].id;
          identifier++;
        }
      }
      for (int j = 0; j < br.compCols.list.Count; j++)
      {
        if (colIndex != j + nonCompCols && !dependents.Contains(j + nonCompCols))
        {
          evalParams[identifier + ""] = 12.2;
          ledgentText += identifier + "\t" + br.compCols.list[j].title + "\r\n";
          colNames[new BrColId(br.compCols.list[j].id)] = identifier + "";
          colLookup[identifier + ""] = new BrColId(br.compCols.list[j].id);
          identifier++;
        }
      }

      if (szWarning == "")
      {
        szWarning = "The ledgend shows only numeric columns.";
      }
    }

    /// <summary>
    /// Converts a stored formula to edit form. Bracketed ids known to the legend become letters,
    /// and all tokens are joined without separators, so "[x]\t*\t2" with x lettered A becomes
    /// "A*2". Unknown ids stay in bracket form.
    /// </summary>
    public string ToEditString(string expr)
    {
      string[] parts = expr.Split('\t');
      for (int j = 0; j < parts.Length; j++)
      {
        if (parts[j].Length > 2 && parts[j][0] == '[' && parts[j][parts[j].Length - 1] == ']')
        {
          BrColId index = new BrColId(parts[j].Substring(1, parts[j].Length - 2));
          if (colNames.ContainsKey(index))
          {
            parts[j] = colNames[index];
          }
        }
      }
      string res = "";
      for (int j = 0; j < parts.Length; j++)
      {
        res = res + parts[j];
      }
      return res;
    }

    public string ToStorageString(string expr)
    {
      string res = "";
      var ops = new List<string>() { "+", "-", "/", "*", "(", ")" };
      // The capturing group makes Regex.Split keep the operators as tokens, so "A*(B+2)" splits
      // into A, *, "", (, B, +, 2, ), "".
      String delimiters = "(" + String.Join("|", ops.Select(d => Regex.Escape(d)).ToArray()) + ")";

      String[] parts = Regex.Split(expr, delimiters);

      foreach (string p in parts)
      {
        // A tab is added only after non-empty output, so a leading empty token adds nothing. Later
        // empty tokens become empty tab-separated entries, which ToEditString joins back to
        // nothing.
        if (res != "")
        {
          res += "\t";
        }
        // Letters match after trimming and upper-casing. Numbers, operators and unknown names are
        // stored as typed, spaces included.
        if (colLookup.ContainsKey(p.ToUpper().Trim()))
        {
          res += "[" + colLookup[p.ToUpper().Trim()] + "]";
        }
        else
        {
          res += p;
        }
      }

      return res;
    }
  }

  public partial class frmCompColInfo : af
  {
    compColDef info;
    LoadedBrowser br;
    ColLegend led;

    public frmCompColInfo(int nonCompCols, int colIndex, compColDef info, LoadedBrowser br)
    {
      this.info = info;
      this.br = br;

      String errorMessage;
      led = new ColLegend(br, colIndex, nonCompCols, out errorMessage);

      InitializeComponent();

      // These limits are set after InitializeComponent, which assigns 32767 to all three fields.
      fldTitle.MaxLength = 60;
      fldExpr.MaxLength = 120;
      fldDescr.MaxLength = 120;

      lblWarn.Text = errorMessage;
    }

    protected override void SetValues()
    {
      fldTitle.Set(info.title);
      fldDescr.Set(info.descr);
      fldExpr.Set(led.ToEditString(info.expr));
    }

    public override void ReadData()
    {
      info.title = fldTitle.Get();
      info.descr = fldDescr.Get();
      // Upper-casing first lets lower-case letters match the legend's keys.
      info.expr = led.ToStorageString(fldExpr.Get().ToUpper());
    }

    private void frmCompColInfo_Load(object sender, EventArgs e)
    {
      lxtLegend.Text = led.ledgentText;
    }

    private void fldExpr_aqValueChanged()
    {
      try
      {
        // Parse or evaluation errors raise an exception whose message is shown, and a successful
        // evaluation hides the label. The computed result is discarded.
        Expression c = new Expression(fldExpr.Get().ToUpper(), EvaluateOptions.IgnoreCase);
        c.Parameters = led.evalParams;
        c.Evaluate();
        lblError.Visible = false;
      }
      catch (Exception ex)
      {
        lblError.Text = ex.Message;
        lblError.Visible = true;
      }
    }
  }
}
