/*
 * Dialog that saves the current browser view as a saved browser. Fields are filled from info for a
 * new save, or from cursbr when re-saving. On accept the values go back into info, which is then
 * added as a new entry or written over cursbr's entry. The account choice appears only when the
 * definition has an accIdSC. Each successful save raises SavedBrowserChanged.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Engine;
using Gartevex.Core;
using Gartevex.Core.Common;
using GARTEVEX.Core.Browsers;
using System.Resources;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.Browser 
{
    public partial class frmSaveBrower : af
    {
        /// <summary>
        /// Receives the user's entries on accept, even when the save is then rejected as a
        /// duplicate.
        /// </summary>
        public SavedBrowInfo info;
	    /// <summary>
	    /// Null when saving a new browser, which also hides the overwrite choice.
	    /// </summary>
	    SavedBrowInfo cursbr;
        LoadedBrowser lbr;
        BroserDef def;
        dateRange dr;

        public frmSaveBrower(SavedBrowInfo info, SavedBrowInfo cursbr, LoadedBrowser lbr)
        {
            this.info = info;
            this.cursbr = cursbr;
            this.def = BrowserManager.GetDef(lbr.prms.id);
            InitializeComponent();
            // The designer sets DataSource to null and MaxLength to 32767, so these values must be
            // set after InitializeComponent.
            fldCategory.DataSource = OLManager.SavedBrows.GetCategoryList();
            fldName.MaxLength = 60;
            fldCategory.MaxLength = 25;
            dr = lbr.prms.dr;
        }

        public override bool CanAcceptData()
        {
            info.name = fldName.Get();
            info.category = fldCategory.Get();
            info.ispublic = fldIsPublic.Get();
            // Choice 1 is the ask-for-account option, so the stored account is cleared to
            // Guid.Empty.
            if (def.accIdSC != null && fAskAccount.Get() == 1)
            {
                info.accId = Guid.Empty;
            }
            if (cursbr == null)
            {
                // In every branch a duplicate returns false before anything is written.
                if (OLManager.SavedBrows.IsDuplicate(info))
                    return false;
                OLManager.SavedBrows.gcAdd(info);
                EngineEvents.SavedBrowserChanged();
            }
            else if (fldOverright.Get() == 1)
            {
                if (OLManager.SavedBrows.IsDuplicate(info))
                    return false;
                OLManager.SavedBrows.gcAdd(info);
                EngineEvents.SavedBrowserChanged();
            }
            else
            {
                // Reusing cursbr's id makes gcSet target the existing entry instead of adding a
                // new one.
                info.id = cursbr.id;
                if (OLManager.SavedBrows.IsDuplicate(info))
                    return false;
                OLManager.SavedBrows.gcSet(info);
                EngineEvents.SavedBrowserChanged();
            }
            return true;
        }

        protected override void SetValues()
        {
            if (cursbr == null)
            {
                fldOverright.Visible = false;
                fldName.Set(info.name);
                fldCategory.Set(info.category);
                fldIsPublic.Set(info.ispublic);
            }
            else
            {
                // Defaults to choice 0, which overwrites the existing entry.
                fldOverright.Set(0);
                fldName.Set(cursbr.name);
                fldCategory.Set(cursbr.category);
                fldIsPublic.Set(cursbr.ispublic);
            }
            if (def.accIdSC == null)
            {
                fAskAccount.Visible = false;
            }
            else
            {
                fAskAccount.aqButtons = "@Always open for account " + OLManager.Accounts.GetName(info.accId) + "|@Ask for the account while opening the browser";
                if (cursbr != null)
                {
                    // An existing entry with no account preselects the ask option, matching how
                    // CanAcceptData clears accId.
                    if (cursbr.accId == Guid.Empty)
                        fAskAccount.Set(1);
                }
            }
        }

        public override void ReadData()
        {
            base.ReadData();
        }

        private void frmSaveBrower_Load(object sender, EventArgs e)
        {
        }
    }
}
