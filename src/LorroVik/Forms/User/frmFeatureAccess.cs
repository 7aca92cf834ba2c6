/*
 * Lets a user's feature permissions be edited as checkboxes, where each checkbox's Tag string is a
 * key in the DeniedFeatures map of the UserAccess object passed in. SetValues copies that map onto
 * the boxes, ticking a box when its key is absent. ReadData copies the boxes back into the same
 * object in place. A ticked box means allowed and an unticked box means denied.
 */
using GARTEVEX;
using GARTEVEX.Core.OLHelper;
using System.Windows.Forms;
using System.Collections.Generic;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Forms.User
{
  public partial class frmFeatureAccess : Gartevex.LorroVik.Engine.Forms.af
  {
    public frmFeatureAccess(GARTEVEX.Core.OLHelper.UserAccess ua)
    {
      InitializeComponent();
      // The reference is kept, not copied, so ReadData's changes land on the caller's UserAccess
      // object.
      this.ua = ua;
    }

    private void ShowFeatureFlag(acCheckBox cb)
    {
      // Only the key's presence matters, not its stored value. For example, if "ItemDel" is
      // present, the Item Delete box shows unticked.
      cb.Checked = !ua.DeniedFeatures.ContainsKey((string)cb.Tag);
    }

    private void ReadFeatureFlag(acCheckBox cb)
    {
      if(cb.Checked == false)
      {
        // The indexer adds the key, or overwrites it with true if it is already present.
        ua.DeniedFeatures[(string)cb.Tag] = true;
      }
      else
      {
        // Removing the key is what grants the feature. The guard skips boxes whose key was never
        // denied.
        if(ua.DeniedFeatures.ContainsKey((string)cb.Tag))
        {
          ua.DeniedFeatures.Remove((string)cb.Tag);
        }
      }
    }

    /// <summary>
    /// Each box must also appear in ReadData, or its state would be shown but never saved.
    /// </summary>
    protected override void SetValues()
    {
      ShowFeatureFlag(uaModifyCompany);

      ShowFeatureFlag(uaRegNoAdd);
      ShowFeatureFlag(uaRegNoEdit);
      ShowFeatureFlag(uaRegNoDel);
      ShowFeatureFlag(uaChangeYear);
      ShowFeatureFlag(uaCreateYear);

      ShowFeatureFlag(uaGrpAdd);
      ShowFeatureFlag(uaGrpEdit);
      ShowFeatureFlag(uaGrpDel);

      ShowFeatureFlag(uaiGrpAdd);
      ShowFeatureFlag(uaiGrpEdit);
      ShowFeatureFlag(uaiGrpDel);

      ShowFeatureFlag(uaItemAdd);
      ShowFeatureFlag(uaItemEdit);
      ShowFeatureFlag(uaItemDel);

      ShowFeatureFlag(uaGodownAdd);
      ShowFeatureFlag(uaGodownEdit);
      ShowFeatureFlag(uaGodownDel);

      ShowFeatureFlag(uaLockData);

      ShowFeatureFlag(uaTaxCalc);

      ShowFeatureFlag(uaCusFld);
      ShowFeatureFlag(uaVNumSer);
      ShowFeatureFlag(uaCusVou);
      ShowFeatureFlag(uaScripts);
      ShowFeatureFlag(uaVPrnFmt);
      ShowFeatureFlag(uaHdrFtr);
      ShowFeatureFlag(uaPriceList);
      ShowFeatureFlag(uaStockCheck);
      ShowFeatureFlag(uaStockInHand);
      ShowFeatureFlag(uaApplyTaxCalc);

      ShowFeatureFlag(uaBrCSVExp);
      ShowFeatureFlag(uaBrPrint);
      
      ShowFeatureFlag(uaImpStat);
      ShowFeatureFlag(ucBcDef);
      ShowFeatureFlag(ucBcPrint);
      ShowFeatureFlag(uaImpAcc);
      ShowFeatureFlag(uaImpItem);
    }

    /// <summary>
    /// Only keys belonging to this form's checkboxes are added or removed. Any other entries in
    /// DeniedFeatures are left as they were.
    /// </summary>
    public override void ReadData()
    {
      ReadFeatureFlag(uaModifyCompany);

      ReadFeatureFlag(uaRegNoAdd);
      ReadFeatureFlag(uaRegNoEdit);
      ReadFeatureFlag(uaRegNoDel);
      ReadFeatureFlag(uaChangeYear);
      ReadFeatureFlag(uaCreateYear);

      ReadFeatureFlag(uaGrpAdd);
      ReadFeatureFlag(uaGrpEdit);
      ReadFeatureFlag(uaGrpDel);

      ReadFeatureFlag(uaiGrpAdd);
      ReadFeatureFlag(uaiGrpEdit);
      ReadFeatureFlag(uaiGrpDel);

      ReadFeatureFlag(uaItemAdd);
      ReadFeatureFlag(uaItemEdit);
      ReadFeatureFlag(uaItemDel);

      ReadFeatureFlag(uaGodownAdd);
      ReadFeatureFlag(uaGodownEdit);
      ReadFeatureFlag(uaGodownDel);

      ReadFeatureFlag(uaLockData);

      ReadFeatureFlag(uaTaxCalc);

      ReadFeatureFlag(uaCusFld);
      ReadFeatureFlag(uaVNumSer);
      ReadFeatureFlag(uaCusVou);
      ReadFeatureFlag(uaScripts);
      ReadFeatureFlag(uaVPrnFmt);
      ReadFeatureFlag(uaHdrFtr);
      ReadFeatureFlag(uaPriceList);
      ReadFeatureFlag(uaStockCheck);
      ReadFeatureFlag(uaStockInHand);
      ReadFeatureFlag(uaApplyTaxCalc);

      ReadFeatureFlag(uaBrCSVExp);
      ReadFeatureFlag(uaBrPrint);

      ReadFeatureFlag(uaImpStat);
      ReadFeatureFlag(ucBcDef);
      ReadFeatureFlag(ucBcPrint);
      ReadFeatureFlag(uaImpAcc);
      ReadFeatureFlag(uaImpItem);
    }
  }
}
