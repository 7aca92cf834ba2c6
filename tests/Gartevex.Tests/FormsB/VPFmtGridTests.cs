/*
 * Opens the voucher printing formats grid in manage mode over an empty list and checks that Enable
 * Scripting starts disabled. It then adds a format and calls ObjListForm's private ListDataChanged
 * with the new id, the same refresh that b_add performs. After that the button must be both
 * visible and enabled.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.ObjList;
using Xunit;

namespace Gartevex.Tests.FormsB
{
    // Customize > Voucher Printing Formats (frmVPFmtGrid) and its Enable Scripting button.
    [Collection("Database")]
    public class VPFmtGridTests
    {
        [Fact]
        public void EnableScriptingCanBeClickedForAFormatAddedToAnEmptyList()
        {
            using (TestEngine.NewCompany("Format Traders"))
            using (frmVPFmtGrid f = new frmVPFmtGrid(ObjListMode.manage, Guid.Empty, new SelectionCriteria(scType.all)))
            {
                f.Show();
                Application.DoEvents();
                Control button = f.Controls.Find("b_ena_scr", true)[0];
                // With no format in the list, the button starts disabled.
                Assert.False(button.Enabled);

                // As b_add does once the new format is saved: the list is refreshed onto it.
                VPFmtInfo fmt = new VPFmtInfo();
                fmt.SetDefaults();
                fmt.name = "Sale Bill";
                OLManager.VPFmts.gcAdd(fmt);
                // ListDataChanged is declared on the base ObjListForm, so the lookup uses that
                // type rather than frmVPFmtGrid.
                typeof(ObjListForm).GetMethod("ListDataChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { fmt.id });
                // DoEvents lets the refreshed list and the button state settle before the check.
                Application.DoEvents();
                Assert.True(button.Visible && button.Enabled);
            }
        }
    }
}
