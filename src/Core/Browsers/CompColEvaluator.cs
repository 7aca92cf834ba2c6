using System;
using System.Collections.Generic;
using Gartevex.Engine.ExpEval;
using GARTEVEX.Core.Common;
namespace GARTEVEX.Core.Browsers
{
    //just a struct
    public class compColExpr
    {
        public compColExpr()
        {
            srcVars = new List<string>();
        }
        public string szExpr;
        public string name;
        public int col;
        public List<string> srcVars;
        public Expression ex;
    }
    //just a struct
    public class preEvalColInfo
    {
        public string name;
        public int col;
    }

    //this class evaluates all computed columns, for a given browser condition
    //as they are restructured- since columns that depend on columns have to
    //be recalculated post restructuring, then we can't really cache the evaluator
    //of a computed column once it's no longer valid
    //so, create an evluator right when you detect during restructuring that ComputeColumns will be called
    //then, call ComputeColumns for each loadedbrowser- this will recalculate every computed column once
    //for brCond computers, a smarter algo would: 1) detect that cols aren't changed (brCond only depends
    //on whether the item is selected for sales or purchase) and calculate computed cols on the fly, once
    //for each item. that would've been faster than this evaluator, but we still follow this algo for sake
    //of uniformity
    public class CompColEvaluator
    {
        Dictionary<string, object> CompColParams;
        List<preEvalColInfo> preevalcols;
        public List<compColExpr> exprList;
        bool hasCompCols;
        char nextName;
        public string GetNextName()
        {
            // Names are single letters starting at 'A', one per distinct source column, so a
            // report with more than 26 referenced columns runs past 'Z' into other characters.
            string chst = "" + nextName;
            nextName++;
            // The placeholder value 10d exists only so the parameter is defined before any real
            // value is stored. ComputeColumns overwrites it for every name before evaluating.
            CompColParams[chst] = 10d;
            return chst;
        }
        public CompColEvaluator(LoadedBrowser br)
        {
            if (br.compCols == null || br.compCols.list.Count == 0)
            {
                hasCompCols = false;
                return;
            }
            
            //have to descend to evaluate order
            //start with exprs without any columns that depend on other columns
            //and keep going down till we're out of columns that depend only on columns we've evaluated
            bool pending = true;
            CompColParams = new Dictionary<string, object>();
            exprList = new List<compColExpr>();
            hasCompCols = true;
            // Computed columns are assumed to be the last entries of br.cols, in the same order as
            // compCols.list, so computed column i sits at nRegularCols + i.
            int nRegularCols = br.cols.Length - br.compCols.list.Count;
            preevalcols = new List<preEvalColInfo>();
            int i,s;
            string[] arr;
            int colnum;
            nextName = 'A';
            Dictionary<int, string> cache = new Dictionary<int, string>();
            string name;
            Dictionary<int, compColExpr> cols=new Dictionary<int,compColExpr>();
            // Each sweep visits every computed column not yet scheduled. Sweeps repeat while the
            // previous sweep scheduled at least one column, so a column becomes evaluable once its
            // dependencies were scheduled in an earlier sweep or earlier in list order.
            while (pending)
            {
                pending = false;
                for (i = 0; i < br.compCols.list.Count; i++)
                {
                    if (cols.ContainsKey(nRegularCols + i))
                    {
                        continue;
                    }
                    // Expressions are stored as tab-separated tokens. A token written as [id] is a
                    // column reference, and anything else is copied into the expression text as
                    // written.
                    arr = br.compCols.list[i].expr.Split('\x09');
                    bool good = true;
                    for (s = 0; s < arr.Length && good != false; s++)
                    {
                        if (arr[s].Length > 2 && arr[s][0] == '[' && arr[s][arr[s].Length - 1] == ']')
                        {
                            colnum = br.FindColumnIndex(new BrColId(arr[s].Substring(1, arr[s].Length - 2)));
                            if (colnum != -1)
                            {
                                // The cache maps a column index to its single-letter variable, so
                                // a column referenced several times, or by several expressions, is
                                // read or named only once.
                                if (!cache.ContainsKey(colnum))
                                {
                                    if (colnum < nRegularCols)
                                    {
                                        //if its a regular column
                                        name = GetNextName();
                                        preevalcols.Add(new preEvalColInfo() { name = name, col = colnum });
                                        cache[colnum] = name;
                                    }
                                    else if (cols.ContainsKey(colnum))
                                    {
                                        //or we know there's a running computation for it that'll have to be for either this step
                                        if (cols[colnum].name == null)
                                        {
                                            name = GetNextName();
                                            cols[colnum].name = name;
                                            cache[colnum] = name;
                                        }
                                    }
                                    else
                                    {
                                        //or there's no chance we're going to find an evaluator for it, so
                                        //don't schedule this expression, we're going down
                                        good = false;
                                    }
                                }//found name in cache
                            }//col exists
                            else
                            {
                                // A reference to an unknown column drops the whole expression, so
                                // its cell is never written.
                                good = false;
                            }
                        }//is col name
                    }//for vars in expr
                    if (good)
                    {
                        //schedule calculation for this epxression
                        pending = true;
                        compColExpr expr = new compColExpr();
                        exprList.Add(expr);
                        expr.szExpr = "";
                        expr.col = nRegularCols + i;
                        // The second pass rebuilds the text with variable letters in place of [id]
                        // tokens. For example, "[Qty]\t*\t[Rate]" becomes "A*B" when those columns
                        // received A and B.
                        arr = br.compCols.list[i].expr.Split('\x09');
                        for (s = 0; s < arr.Length && good != false; s++)
                        {
                            if (arr[s].Length > 2 && arr[s][0] == '[' && arr[s][arr[s].Length - 1] == ']')
                            {
                                colnum = br.FindColumnIndex(new BrColId(arr[s].Substring(1, arr[s].Length - 2)));
                                if (colnum != -1)
                                {
                                    expr.szExpr += cache[colnum];
                                    expr.srcVars.Add(cache[colnum]);
                                }
                                else
                                {
                                    expr.szExpr += arr[s];
                                }
                            }
                            else
                            {
                                expr.szExpr += arr[s];
                            }
                        }
                        cols[nRegularCols + i] = expr;
                    }
                }//for compcols
            }//while
            foreach (compColExpr x in exprList)
            {
                x.ex = new Expression(x.szExpr);
                // All expressions share one parameter dictionary. Writing a value into it before
                // Evaluate is how inputs and results of other columns reach each expression.
                x.ex.Parameters = CompColParams;
            }
        }
        public unsafe void ComputeColumns(LoadedBrowser br)
        {
            if (!hasCompCols)
            {
                return;
            }
            object res;
            foreach (preEvalColInfo x in preevalcols)
            {
                // Regular column values are refreshed from the current line before any expression
                // is evaluated, and exprList order guarantees dependencies are evaluated first.
                CompColParams[x.name] = br.GetDataFromLine(br.pLine, x.col);
            }
            int i;
            foreach (compColExpr x in exprList)
            {
                for (i = 0; i < x.srcVars.Count; i++)
                {
                    // A null input skips evaluation. The loop leaves i short of srcVars.Count,
                    // which is what the check below tests.
                    if (CompColParams[x.srcVars[i]] == null)
                    {
                        break;
                    }
                }
                if (i == x.srcVars.Count)
                {
                    try
                    {
                        res = x.ex.Evaluate();
                        // Only decimal results are written, so a result of any other type leaves
                        // the cell unchanged but is still published to dependent expressions.
                        if (res is decimal)
                        {
                            br.SetCell(x.col, (decimal)res);
                        }
                    }
                    catch
                    {
                        res = null;
                        //since evaluation fails (div by 0, etc.)
                        //we leave the result that fails null
                    }
                }
                else
                {
                    //we know that since one of the depdendecies of this column is 
                    //null (no account for it for example) that the output will be null, then going further
                    //is pointless
                    res = null;
                }
                if (x.name != null)
                {
                    // A failed or skipped evaluation publishes null, so every column depending on
                    // it is skipped as well instead of reusing the previous line's value.
                    CompColParams[x.name] = res;
                }
            }
        }
    }
}
