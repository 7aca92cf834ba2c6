/*
 * Builds balloon help for dialogs from an embedded text block, then from an optional idh.txt next
 * to the executable, into a static dictionary keyed by dialog name. It can also write that help
 * back out in the same text format. The format is line-based: '>' starts a dialog section, '='
 * starts a tip for comma-separated control names, '~' sets attributes of the current tip, ';'
 * marks a comment, and any other non-blank line adds to the tip text. Read must run before
 * HasHelp, GetHelp or GetString can find anything. IDHTip.GetString and GetAttribString produce
 * text that Parse and ProcessAttribs read back to the same tip settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Engine.BaloonHelp
{
   public static class InDlgHelp
    {
        /// <summary>
        /// Built-in help parsed first on every Read. Attribute lines follow the tip they modify:
        /// "~i" marks the tip inside its control, "~L,s4" places it left with box size 4, and "~t"
        /// places it on top.
        /// </summary>
        static string szText = @"
>firstScreen
=chkReadOnly
If you turn this check box on and open a company, GARTEVEX will open it in a read-only mode, i.e. you can view all the data such as accounts, vouchers, reports etc. but you cannot alter it or cannot add any new data.
This mode can be useful if you just want to take a look at some reports and want to make sure that you do not accidentally change anything.
=lblDataPath
Data path is a location where GARTEVEX data (companies) are stored. Data path can either be a directory or a SQL Server database.
=CompList
This is a list of companies available in the selected data path.
=cmdDataPath
Use this button to change the data path.
=lblVersion
GARTEVEX Version
=cmdCreate
Create a new company
=cmdSelect
Open the selected company from the list
=cmdRestore
Restore already backed-up company data.
=cmdImpTxt
This feature is for importing data that has been exported from older versions of GARTEVEX.
=cmdBackup
Use this to backup data of selected companies. Please note, you can select multiple companies and backup them at once.


>mainform
=lblVouCount
Number of vouchers in the current accounting year.
=lblVersion
GARTEVEX Version
=panSearch
Click here to search for GARTEVEX commands. You can also press F3.
=mc:prevYear
Switch to previous accounting year.
=mc:nextYear
Switch to next accounting year.
=mc:rmdr
Open Reminders
=mc:cmpClose
Close the selected company
=mc:dtAcc
Open accounts list
=mc:dtItems
Open items list
=mc:dtVou
Add vouchers
=br:tb
Open Trial Balance
=br:pl
Open Profit and Loss Account
=br:bs
Open Balance Sheet
=mc:hkey
Customize hotkeys
=mc:opt
Open Options screen
=panDB.lblVersion
Displays version number
=panDB.cmdCustomize
Click this button to customize the dashboard. You can add shortcrust to frequently used commands on dashboard.

>reports
=cmdCusFld
Add a custom field column.
=cmdRefresh
Re-generate the report data.
=cmdOptions
Open options for the report.
=cmdSave
Save the report attributes such as visible columns, column sequence, filters, custom field columns etc. as a saved report.
Every time you open the report in the future, these attributes will be applied and the data will be re-generated.
	
>frmAccountGrid
=list
~i
This list shows all the accounts in the company.
=b_lock_ulock
~L,s4
When your accounting for particular account is finalised you can lock it to avoid accidental changes to the data.
You can Unlock the account so that you can start entering data for it.
=b_imp_csv
You can create a list of account in excel and import it in GARTEVEX using this button.


>frmNewComp

=fldGSTN
Specify the GST identification number (GSTIN) in this field.

=chkGST
GARTEVEX supports GST calculations for Indian Goods and Services Tax act. If you are accounting for a company operation in India and is Registered or Composition dealer, turn this check box on.

=fldMonth
This is the month from which accounting year start. It varies from country to country. In India, accounting year starts from April while in many countries like the USA it starts from January.

=fldYear
~t
Enter the year from which you want to maintain your company's books of accounts. Take care as going forward you can not change the starting year.

=fldPass1,fldPass2
Enter the password to open the company. Remember / write down the password in safe place as you would not be able to open the company unless the correct password is entered.

If there is no threat of unauthorised access to the company data, you may leave the passwords blank.

=gnCurrency
Currency is typically divided in two denominations. higher denominations is multiple of lower denominations.
For example Indian currency is expressed in Rupee and Paise, while United Kingdom has Pounds and Pence.
Specify the higher and lower denominations names and the number of decimal places required in currency.
=gbAddress
Enter the address of the company in these fields.

>frmDataPath

=grpCE
You can store your data in a specific directory. To use this option, you do not need SQL Server database installed on your computer. In this mode only one user can use a company at any given time.

=fldDir
Specify the name of directory where data is stored.

=fldBackupPath
Specify the name of directory where GARTEVEX data is automatically backed-up.

=grpSQL
To use this option, you need SQL Server installed on one of the computers in your local area network (lan). Also the GARTEVEX Manager must be running on the computer with is having SQL Server.

=fldServer
Please specify the name of the computer where SQL Server is installed.

=fldRecDataPath
This list shows the recurrently used data paths.

=cmdClearRecList
Use this button to clear the list of recent data paths.
    ";

        /// <summary>
        /// Maps a dialog name to its tips. A later section with the same name replaces the earlier
        /// one whole, so an idh.txt section for a dialog overrides the built-in section instead of
        /// merging with it.
        /// </summary>
        static Dictionary<string, IDHInfo> help = new Dictionary<string,IDHInfo>();
       
        public static void Read()
        {
            // A fresh dictionary, so calling Read again rebuilds the help from scratch rather than
            // adding to what an earlier call left.
            help = new Dictionary<string,IDHInfo>();
            // Splitting on '\n' alone leaves a trailing '\r' on CRLF lines; Parse removes it with
            // Trim.
            Parse(szText.Split('\n'));
            
            // Any I/O exception, such as a missing idh.txt, is swallowed, leaving only the
            // built-in help. A parse error in the file is handled inside Parse, and that clears
            // the built-in entries too.
            try
            {
                System.IO.StreamReader file = new System.IO.StreamReader(Application.StartupPath+"\\idh.txt");
                string[] sz = file.ReadToEnd().Split('\n');
                Parse(sz);
                file.Close();
            }
            catch{}
        }

        /// <summary>
        /// Works as a small state machine. inf is the open dialog section, curTip the tip being
        /// filled. A tip is added to its section only when the next '=' or '&gt;' line or the end
        /// of input arrives, and a section is stored only on the next '&gt;' or at the end.
        /// </summary>
        private static void Parse(string[] lines) 
        {
            IDHInfo inf = null;
            IDHTip curTip = null;

            string curDlg = null;

            int p = 0;
            try
            {
                while (p < lines.Length)
                {
                    // p is incremented before the line is used, so in the error message p equals
                    // the 1-based number of the failing line.
                    string l = lines[p++].Trim();

                    // Blank lines are dropped, so paragraph breaks inside a tip are lost. The
                    // fldPass1 tip's two paragraphs become two lines joined by one "\n".
                    if (l == "") continue;
                    if (l.StartsWith(";")) continue;

                    // An attribute line with no preceding '=' passes a null tip, and a recognised
                    // attribute then throws, which ends in the error path below.
                    if (l.StartsWith("~"))
                    {
                        ProcessAttribs(curTip, l.Substring(1).Trim());
                        continue;
                    }

                    if (l.StartsWith(">"))
                    {
                        if (inf != null && curTip != null)
                        {
                            inf.tips.Add(curTip); curTip = null;
                        }
                        // Assignment rather than Add, so a repeated dialog name overwrites without
                        // throwing.
                        if (inf != null) help[curDlg] = inf;

                        inf = new IDHInfo();
                        curDlg = l.Substring(1).Trim();
                        continue;
                    }
                    if (l.StartsWith("="))
                    {
                        // A tip written before any '>' line has no section to join and is dropped
                        // when the next tip begins.
                        if (inf != null && curTip != null) inf.tips.Add(curTip);

                        curTip = new IDHTip();

                        // Empty names are removed in two passes, one to count and one to fill:
                        // "=a,,b" yields ["a","b"], and "=fldPass1,fldPass2" gives one tip shared
                        // by both controls.
                        string[] names = l.Substring(1).Trim().Split(',');

                        int nCount = 0;
                        for (int i = 0; i < names.Length; i++)
                            if (names[i].Trim() != "") nCount++;

                        curTip.names = new string[nCount];
                        int nCur = 0;

                        for (int i = 0; i < names.Length; i++)
                            if (names[i].Trim() != "")
                                curTip.names[nCur++] = names[i].Trim();

                        curTip.text = "";
                        continue;
                    }

                    // A text line before the first '=' line finds curTip null and throws, so text
                    // must follow a tip header.
                    if (curTip.text != "") curTip.text += "\n";
                    curTip.text += l;

                }

                // Commits the last tip and section, which no later marker line would close.
                if (inf != null && curTip != null) inf.tips.Add(curTip);
                if (inf != null) help[curDlg] = inf;
            }
            catch (Exception ex)
            {
                // Any exception empties the whole dictionary, discarding every dialog, including
                // ones from an earlier Parse call.
                MsgBox.Show("e_str", "Error reading idh.txt. In dialog help will not be available.\r\n\r\n" + ex.Message + "\r\n\r\nAt line number " + p);
                help = new Dictionary<string, IDHInfo>();
            }
        }
        /// <summary>
        /// Applies comma-separated, case-insensitive attributes. Position letters combine with the
        /// current position: "T,L" sets top, then L sees top and makes topleft; "L,T" arrives at
        /// topleft as well. L or R on any other position, even topright, gives plain left or right.
        /// </summary>
        private static void ProcessAttribs(IDHTip curTip, string cmd)
        {
            int at = 0;
            string[] atties = cmd.Split(',');
            foreach (string a in atties)
            {
                if (a.Trim() == "") continue;
                switch (a.Trim().ToUpper())
                {
                    case "L":
                        if (curTip.pos == TipPos.top) curTip.pos = TipPos.topleft; else if (curTip.pos == TipPos.bottom) curTip.pos = TipPos.bottomleft; else curTip.pos = TipPos.left;
                        continue;
                    case "R":
                        if (curTip.pos == TipPos.top) curTip.pos = TipPos.topright; else if (curTip.pos == TipPos.bottom) curTip.pos = TipPos.bottomright; else curTip.pos = TipPos.right;
                        continue;
                    case "T":
                        if (curTip.pos == TipPos.left) curTip.pos = TipPos.topleft; else if (curTip.pos == TipPos.right) curTip.pos = TipPos.topright; else curTip.pos = TipPos.top;
                        continue;
                    case "B":
                        if (curTip.pos == TipPos.left) curTip.pos = TipPos.bottomleft; else if (curTip.pos == TipPos.right) curTip.pos = TipPos.bottomright; else curTip.pos = TipPos.bottom;
                        continue;
                    case "I": curTip.IsInside = true; continue;
                    case "C": curTip.pos = TipPos.center; continue;
                }
                // Numeric attributes are a letter followed by an integer: "s4" sets boxsize to 4
                // and "Q2" sets seqnum to 2. Tokens starting with any other letter are ignored.
                switch (a.Trim().ToUpper()[0])
                {
                    case 'X':
                    case 'Y':
                    case 'S':
                    case 'Q':
                        at = GetIntArg(a.Trim().Substring(1));
                        break;
                }
                switch (a.Trim().ToUpper()[0])
                {
                    case 'X': curTip.xOff = at; break;
                    case 'Y': curTip.yOff = at; break;
                    case 'S': curTip.boxsize = at; break;
                    case 'Q': curTip.seqnum = at; break;
                }

            }
        }
        /// <summary>
        /// Returns 0 for text that is not an integer, so "X" or "Xabc" gives an offset of 0.
        /// </summary>
        private static int GetIntArg(string str)
        {
            int i;
            if (!int.TryParse(str, out i)) i = 0;
            return i;
        }

        /// <summary>
        /// Builds idh.txt-style text for one dialog: its known tips, then a stub for each control
        /// with no tip yet. ctrlText and ctrlTypes are read at the same index as ctrlNames, so
        /// neither may be shorter than ctrlNames.
        /// </summary>
        public static string GetString(string dlgName, List<string> ctrlNames, List<string> ctrlText, List<string> ctrlTypes) 
        {
            HashSet<string> misssingCtrls = new HashSet<string>();
            // Starts with every control name. Each known tip removes its names while it is written
            // out, so what remains are the controls without help.
            foreach (string s in ctrlNames) misssingCtrls.Add(s);

            string sz;
            if (help.ContainsKey(dlgName)) sz = help[dlgName].GetString(dlgName, ctrlNames, misssingCtrls);
            else sz = ">" + dlgName +"\r\n";

            for (int i = 0; i < ctrlNames.Count; i++)
            {
                // Skips controls already covered, in-place editor controls named "ipe" or "ipe_…",
                // and panels, in-place edit controls and scrollbars.
                if (!misssingCtrls.Contains(ctrlNames[i]) || 
                    ctrlNames[i]=="ipe" || ctrlNames[i].StartsWith("ipe_") || 
                    ctrlTypes[i] == "Panel" || ctrlTypes[i] == "ucInPlaceEdit" ||
                    ctrlTypes[i] == "HScrollBar" || ctrlTypes[i] == "VScrollBar") continue;  
                
                sz += "; TODO \r\n";
                sz += "; " + ctrlText[i] + " ("+ctrlTypes[i]+")\r\n";
                sz += "=" + ctrlNames[i] + "\r\n";
                sz += "\r\n";
            }

            return sz;
        }

        internal static bool HasHelp(string id)
        {
            return help.ContainsKey(id);
        }

        /// <summary>
        /// Returns a new IDHInfo with its own list but the same IDHTip objects. Editing the list
        /// leaves the dictionary alone, while changing a tip changes the stored one. An unknown id
        /// gives no tips and ShowAtOnce false.
        /// </summary>
        internal static IDHInfo GetHelp(string id)
        {
            IDHInfo rv = new IDHInfo();
            if (help.ContainsKey(id))
            {
                foreach (IDHTip t in help[id].tips) rv.tips.Add(t);
                // Nothing in Parse sets ShowAtOnce, so sections read from text carry false.
                rv.ShowAtOnce = help[id].ShowAtOnce;
            }
            return rv;
        }
    }

    /// <summary>
    /// One dialog's help: its tips in file order and a ShowAtOnce flag.
    /// </summary>
    public class IDHInfo
    {
        public List<IDHTip> tips;
        public bool ShowAtOnce;
        public IDHInfo()
        {
            tips = new List<IDHTip>();
        }

        /// <summary>
        /// Writes the '&gt;' header and then each tip. As a side effect each tip removes its names
        /// from misssingCtrls, which InDlgHelp.GetString relies on.
        /// </summary>
        public string GetString(string dlgName, List<string> ctrlNames, HashSet<string> misssingCtrls) 
        {
            string sz = ">" + dlgName + "\r\n";
            foreach (IDHTip t in tips)
            {
                sz += t.GetString(misssingCtrls);
            }
            return sz;
        }

    }
    
    /// <summary>
    /// One balloon tip shared by one or more control names. A boxsize of 1000 and a seqnum of -1
    /// are the constructor defaults and count as "not set" when attributes are written.
    /// </summary>
    public class IDHTip
    {
        public string[] names;
        public object[] ctrls;
        public TipPos pos;
        public string text;
        public int xOff, yOff, boxsize, seqnum;
        public bool IsInside;

        public IDHTip()
        {
            boxsize = 1000;
            seqnum = -1;
        }

        /// <summary>
        /// Copies every setting but ctrls. A non-null ctrlName prefixes each name, so "panDB" with
        /// "lblVersion" gives "panDB.lblVersion", the dotted form seen in the mainform section. A
        /// null ctrlName keeps the names, still in a new array.
        /// </summary>
        internal IDHTip GetCopy(string ctrlName)
        {
            IDHTip rv = new IDHTip();
            rv.names = new string[this.names.Length];
            for (int i = 0; i < names.Length; i++)
                if (ctrlName == null) rv.names[i] = this.names[i];
                else rv.names[i] = ctrlName + "." + this.names[i];
            rv.pos = this.pos;
            rv.text = this.text;
            rv.xOff = this.xOff;
            rv.yOff = this.yOff;
            rv.boxsize = this.boxsize;
            rv.seqnum = this.seqnum;
            rv.IsInside = this.IsInside;
            return rv;
        }
        /// <summary>
        /// A tip on fldPass1 and fldPass2 placed left with box size 4 produces
        /// "=fldPass1,fldPass2", then "~L,S4", then the text with "\n" widened to "\r\n". The '~'
        /// line is left out when no attribute differs from the defaults.
        /// </summary>
        internal string GetString(HashSet<string> misssingCtrls)
        {
            string str = "=";
            bool comma = false;
            string attr = GetAttribString();
            foreach (string s in names)
            {
                if (comma) str += ",";
                str += s;
                comma = true;
                misssingCtrls.Remove(s);
            }
            str += "\r\n";
            if (attr != "") str += "~" + attr + "\r\n";
            str += text.Replace("\n","\r\n");
            str += "\r\n";
            return str;
        }

        /// <summary>
        /// Appends a flag with a comma separator; an empty flag leaves rv unchanged.
        /// </summary>
        string AddAttr(string attr, string rv)
        {
            if (attr == "") return rv;
            if (rv != "") rv += ",";
            rv += attr;
            return rv;
        }
        /// <summary>
        /// Zero values are skipped, so an X or Y offset of 0 writes nothing. Reading the tip back
        /// still gives 0, the field's default.
        /// </summary>
        string AddAttr(string attr, int val, string rv)
        {
            if (attr == "") return rv;
            if (val == 0) return rv;
            if (rv != "") rv += ",";
            rv += attr + val;
            return rv;
        }
        
        /// <summary>
        /// Produces the attribute string ProcessAttribs reads. Combined positions come out as two
        /// letters, like "T,L", which ProcessAttribs turns back into topleft.
        /// </summary>
        string GetAttribString()
        {
            string rv = "";

            switch (this.pos)
            {
                case TipPos.left:
                    rv = AddAttr("L", rv);
                    break;
                case TipPos.top:
                    rv = AddAttr("T", rv);
                    break;
                case TipPos.right:
                    rv = AddAttr("R", rv);
                    break;
                case TipPos.bottom:
                    rv = AddAttr("B", rv);
                    break;
                case TipPos.topleft:
                    rv = AddAttr("T,L", rv);
                    break;
                case TipPos.topright:
                    rv = AddAttr("T,R", rv);
                    break;
                case TipPos.bottomleft:
                    rv = AddAttr("B,L", rv);
                    break;
                case TipPos.bottomright:
                    rv = AddAttr("B,R", rv);
                    break;
                case TipPos.center:
                    rv = AddAttr("C", rv);
                    break;
            }

            if (IsInside) rv = AddAttr("I", rv);


            rv = AddAttr("X", this.xOff, rv);
            rv = AddAttr("Y", this.yOff, rv);

            // The defaults are left out so that unchanged tips get no '~' line, and the
            // constructor restores them when the text is read back.
            if (this.boxsize != 1000) rv = AddAttr("S", this.boxsize, rv);
            if (this.seqnum != -1) rv = AddAttr("Q", this.seqnum, rv);

            return rv;

        }

    }
}
