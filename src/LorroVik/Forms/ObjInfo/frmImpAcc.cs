/*
 * Creates accounts from tabular data pasted from the clipboard. Reading the clipboard fills data,
 * shows it in listRaw and offers its columns in three combos for name, parent and opening balance.
 * UpdateScreen stores the chosen columns in ImpAccEntry.dp, runs BGFindErrors through eng.BGProc,
 * and then either enables "t_crea_acc" or selects the first failing row. That button runs
 * BGCreateAccounts on the same data and closes with OK. Double-clicking a row opens frmImpAccLine
 * on it and validates again after OK.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmImpAcc : af
    {
        /// <summary>
        /// Created once in the constructor, refilled by every clipboard read, and passed as the
        /// argument to both background workers.
        /// </summary>
        ImportAccRawData data;

        /// <summary>
        /// Static because the static worker BGFindErrors writes them; UpdateScreen reads them after
        /// BGProc.
        /// </summary>
        static int errCount = 0;         
        static int accCount = 0;         
        /// <summary>
        /// Index in data.list of the first failing row, or -1 when none fails.
        /// </summary>
        static int firstErrorLine;


        public frmImpAcc()
        {
            InitializeComponent();
            data = new ImportAccRawData();
        }


        #region BGCreate
        /// <summary>
        /// Each entry advances the progress once, ignored ones included, so the step count equals
        /// list.Count. Rows are not rechecked here; UpdateScreen enables the button only when
        /// errCount is zero.
        /// </summary>
        static void BGCreateAccounts(Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            AqProgress prg = (AqProgress)sender;
            ImportAccRawData dt = (ImportAccRawData)e.Argument;

            prg.BeginStep(dt.list.Count);
            AccountInfo acc;

            foreach (ImpAccEntry item in dt.list)
            {
                acc = new AccountInfo();
                if (item.isIgnored == false)
                {
                    // Defaults are applied first, so the three values below overwrite them.
                    acc.SetDefaults();
                    acc.name = item.GetName();
                    acc.parent = item.GetParent();
                    acc.openingbalance = item.GetOpbal();
                    OLManager.Accounts.gcAdd(acc);
                }
                prg.DoneOneMore();
            }
        }
	    #endregion

        #region BGFindError
        /// <summary>
        /// Example: rows ok, ignored, bad, bad give accCount 1, errCount 2 and firstErrorLine 2.
        /// CanCreateAcc receives the row index and the whole list.
        /// </summary>
        static void BGFindErrors(Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            AqProgress prg = (AqProgress)sender;
            ImportAccRawData dt = (ImportAccRawData)e.Argument;

            prg.BeginStep(dt.list.Count);
            
            // Reset needed because the static fields keep the previous run's values.
            firstErrorLine = -1;
            errCount = 0;
            accCount = 0;
            for (int i = 0; i < dt.list.Count; i++)
            {
                if (dt.list[i].isIgnored == false)
                {
                    if (dt.list[i].CanCreateAcc(i, dt.list) == true)
                    {
                        accCount++;
                    }
                    else
                    {
                        errCount++;
                        if (firstErrorLine == -1)
                        {
                            firstErrorLine = i;
                        }
                    }
                }
                prg.DoneOneMore();
            }
        }
	    #endregion
	    
        public override void ProcessButton(string btn)
        {
 	         switch (btn)
            {
                case "t_crea_acc":
                     GARTEVEX.Core.Common.eng.BGProc("Creating Accounts", 
                           new string[] { "Creating Accounts" },
                           this.data, 
                           new System.ComponentModel.DoWorkEventHandler(BGCreateAccounts), false);
                     
                     this.DialogResult = DialogResult.OK;
                     this.Close();
                     break;
            }
        }


        #region UpdateScreen
        void UpdateScreen()
        {
            // Disabled first so that every early return below leaves it disabled.
            DisableButton("t_crea_acc");

            if (data.IsEmpty == true)
            {
                pfInfo.aqStrID = "sml_accimp_nodata";
                return;
            }

            // Written to the static ImpAccEntry.dp, which the entries use when validated. Example:
            // name 0, parent 2, opening balance 2 fails the check below because parent equals
            // opening balance.
            ImpAccEntry.dp.colName = cmbName.GetInt();
            ImpAccEntry.dp.colParent = cmbParent.GetInt();
            ImpAccEntry.dp.colOpbal = cmbOpBal.GetInt();

            bool isValid = ImpAccEntry.dp.colName != -1 && ImpAccEntry.dp.colParent != -1 && ImpAccEntry.dp.colOpbal != -1 &&
                           ImpAccEntry.dp.colName != ImpAccEntry.dp.colParent &&  ImpAccEntry.dp.colName != ImpAccEntry.dp.colOpbal &&
                           ImpAccEntry.dp.colParent != ImpAccEntry.dp.colOpbal;

            // Stored before the validity return, so the flag is updated even when the columns are
            // invalid.
            ImpAccEntry.dp.isBlankZero = ckhBlankZero.Checked;
                           

            if (isValid == false)
            {
                pfInfo.aqStrID = "sml_accimp_selcol";
                return;
            }

            GARTEVEX.Core.Common.eng.BGProc("Ditecting Errors", 
                   new string[] { "Ditecting Errors" },
                   this.data, 
                   new System.ComponentModel.DoWorkEventHandler(BGFindErrors), false);

            
            // errCount here is the value BGFindErrors set during this call.
            if (errCount == 0)
            {
                EnableButton("t_crea_acc");  
                pfInfo.aqStrID = "@" + System.String.Format(Gartevex.Core.Common.StrTable.GetString("sml_accimp_crea"), accCount);
            }
            else
            {
                pfInfo.aqStrID = "@" + System.String.Format(Gartevex.Core.Common.StrTable.GetString("sml_accimp_err"), errCount);

                if (firstErrorLine != -1)
                {
                    listRaw.SetSelectedIndex(firstErrorLine);
                }

            }
            // The grid refreshes after validation in both branches, but not on the early returns.
            listRaw.DataChanged(null);
        } 
	    #endregion
	

        private void frmImpAcc_Load(object sender, EventArgs e)
        {
            UpdateScreen();
        }

        private void cmdReadCB_Click(object sender, EventArgs e)
        {
            data.ReadClipboard();
            listRaw.Init(data);

            QList l = data.GetColumnQIList();

            cmbName.DataSource = l;
            cmbName.FillList();
            
            cmbParent.DataSource = l;
            cmbParent.FillList();

            cmbOpBal.DataSource = l;
            cmbOpBal.FillList();

            UpdateScreen();  
        }

        private void listRaw_aqDoubleClick(object id)
        {
            // The id must be a boxed int, and -1 means no row.
            if (id != null && id is int)
            {
                int i = (int)id;
                if (i!=-1)
                {
                    frmImpAccLine frm = new frmImpAccLine(data, i);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        UpdateScreen();
                    }
                }
            }
        }

        private void listRaw_Load(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged only if the value changes, which then runs
            // UpdateScreen.
            ckhBlankZero.Checked = true;
        }

        private void ckhBlankZero_CheckedChanged(object sender, EventArgs e)
        {
            UpdateScreen();
        }
       
    }

    #region AccCreateDS
    /// <summary>
    /// Column selection for the import; UpdateScreen treats -1 as no column chosen.
    /// </summary>
    public class accDetectParam
    {
        public int colName;
        public int colParent;
        public int colOpbal;
        public bool isBlankZero;
        public accDetectParam()
        {
            colName = -1; colParent = -1; colOpbal = 1; isBlankZero = true;
        }
    }
    #endregion
}
