/*
 * Lists items from OLManager.Items, with its own add, edit and CSV import flows and extra export
 * columns. Adding checks the item count limit, opens frmItemInfo, stamps audit fields and sets tax
 * data. It then adds the item and writes the records keyed by its id: custom fields, opening
 * quantities, units, default prices, session log and an optional reminder. Column layout is kept
 * in ej, read from and written to the "lcc" dialog attribute, and pushed into the shared custom
 * field buffer, which is released when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using System.Windows.Forms;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.Other;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmItemGrid : ObjListForm
    {
        private IContainer components = null;
        public frmItemGrid(LorroVik.Engine.Forms.ObjListMode mode, Guid defValue, SelectionCriteria sc)
            : base(mode, OLManager.Items, defValue, sc, true, true, true, "b_imp_csv")
        {
            InitializeComponent();
            FeatureAccessId = "Item";
            // The custom field buffer lives on OLManager.Items, so it is created only if none
            // exists yet. frmAccountGrid_FormClosing releases its buffers.
            if (OLManager.Items.cfBuffer == null)
                OLManager.Items.cfBuffer = new CusFldDataBuffer();

            // The import button is hidden unless the current user has the "impItem" feature.
            if (!OLManager.Users.access.HasAccessToFeature("impItem"))
            {
                HideButton("b_imp_csv");
            }
        }

        public override void ProcessButton(string btn)
        {

            switch (btn)
            {
                case "b_add":
                    // When the item count limit is reached, a message is shown and no dialog
                    // opens.
                    if (!Gartevex.Core.Common.LiteLimits.Check(Gartevex.Core.Common.LiteLimitTypes.ItemCount))
                    {
                        Gartevex.Engine.EngineUIProvider.ShowLiteLimitMessage(Core.Common.LiteLimits.GetErrorText(Core.Common.LiteLimitTypes.ItemCount));
                        return;
                    }
                    else
                    {
                        ItemInfo item = new ItemInfo();
                        item.SetDefaults();
                        item.id = Guid.Empty;
                        frmItemInfo f = new frmItemInfo(item);
                        if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {

                            // Creator and editor are both set to the selected user and the current
                            // time, and only after the dialog closes with OK.
                            item.createdby = OLManager.Users.SelectedUserId;
                            item.createdon = DateTime.Now;
                            item.editdby = OLManager.Users.SelectedUserId;
                            item.editon = DateTime.Now;

                            // Without India GST, the tax category is derived from the dialog's tax
                            // groups before the add. With GST, the dialog's rate list is applied
                            // after the add instead.
                            if (!CompSettingManager.settings.IsIndiaGST)
                            {
                                CalcList taxGrps = new CalcList(f.taxGroupList);
                                item.taxCat = OLManager.TaxCats.GetCatId(taxGrps);
                            }

                            objList.gcAdd(item);

                            if (CompSettingManager.settings.IsIndiaGST)
                            {
                                OLManager.gstRatess.ApplyRateList(item.id, f.GstRateList);
                            }

                            // Everything from here on is keyed by item.id and written only after
                            // gcAdd: custom data, opening balances, units, default sale and
                            // purchase prices, the session counter and the log.
                            f.CusData.AddNew(item.id);
                            OLManager.ItemOpQtys.SetOpBalValInfo(item.id, f.opBalInfoList);
                            f.units.Save();
                            OLManager.plHeaders.SetDefaultPrices(item.id, f.salePrice, f.purcPrice);
                            Company.sessionCounts.itemAdd++;
                            OLManager.SessionDets.Log(ieSecAction.ADD_ITEM, item.id);

                            //Add the reminder
                            if (f.remind != null)
                            {
                                // The reminder is attached to the item before it is added. A
                                // comment entry is added only when the comment text is not empty,
                                // and then the reminders are reloaded.
                                f.remind.atchobj = item.id;
                                OLManager.Reminders.AddWithExsisingId(f.remind);
                                if (!String.IsNullOrEmpty(f.remindComment))
                                {
                                    RemindrEntryInfo rEntry = OLManager.RemindrEntrys.GetNewComment(f.remindComment);
                                    rEntry.remid = f.remind.id;
                                    OLManager.RemindrEntrys.AddNew(rEntry);
                                }
                                OLManager.Reminders.ReloadReminders();
                            }

                            // The grid refresh comes last, after all related records are written.
                            ListDataChanged(item.id);
                        }
                    }
                    break;
                case "b_edit":
                    // Does nothing when no row is selected. pBrPanel.ItemEdit opens the editor and
                    // reports whether anything changed through its result and its out flag.
                    Guid id = list.GetSelectedGuid();
                    if (id != Guid.Empty)
                    {
                        bool modified;
                        if (Gartevex.LorroVik.PanelControls.pBrPanel.ItemEdit(id, sc, out modified))
                        {
                            ListDataChanged(id);
                        }
                        else if (modified)
                        {
                            // When ItemEdit returns false but reports a change, the item list is
                            // cached again before the grid refreshes.
                            OLManager.Items.CacheList();
                            ListDataChanged(id);
                        }
                    }
                    break;
                case "b_imp_csv":
                    ImportItemHelper helper = new ImportItemHelper();
                    frmImpCSV fi = new frmImpCSV(helper);
                    if (fi.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        ListDataChanged(null);
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        /// <summary>
        /// A saved "lcc" attribute restores the column layout into ej and into the custom field
        /// buffer.
        /// </summary>
        protected override void SetDlgAttribs(Dictionary<string, string> attribs)
        {
            if (attribs.ContainsKey("lcc"))
            {
                ej = LccDef.strtoobj(attribs["lcc"]);
                OLManager.Items.cfBuffer.SetLCC(ej);
            }
        }
        /// <summary>
        /// A null or empty layout removes the "lcc" key, so no empty layout string is saved.
        /// </summary>
        protected override void GetDlgAttribs(Dictionary<string, string> attribs)
        {
            if (ej == null || ej.Count == 0)
            {
                if (attribs.ContainsKey("lcc"))
                    attribs.Remove("lcc");
            }
            else
                attribs["lcc"] = LccDef.objtostr(ej);
        }

        /// <summary>
        /// Opens the column chooser on ej, creating the list if it is null. On OK the grid is
        /// rebuilt with the new columns and the buffer gets the same layout.
        /// </summary>
        void list_EditColumns()
        {
            if (ej == null)
                ej = new List<LccDef>();
            frmGridCols f = new frmGridCols(new List<int>() { 1 }, ej, 0);
            if (f.ShowDialog() == DialogResult.OK)
            {
                list.Init(listData, ej);
                OLManager.Items.cfBuffer.SetLCC(ej);
            }
        }
        /// <summary>
        /// Releases the shared custom field buffers when the form closes.
        /// </summary>
        private void frmAccountGrid_FormClosing(object sender, FormClosingEventArgs e)
        {
            OLManager.Items.cfBuffer.ReleaseBuffers();
        }
        /// <summary>
        /// Each delete increments the session delete count and logs the item id.
        /// </summary>
        public override void EntryDeleted(Guid id)
        {
            Company.sessionCounts.itemDel++;
            OLManager.SessionDets.Log(ieSecAction.DELETE_ITEM, id);
        }

        /// <summary>
        /// The three export handlers each add two columns, sale price then purchase price. Adding a
        /// column means changing the title, data row and totals handlers together so they stay in
        /// step.
        /// </summary>
        private void list_aqExpCustomTitle(Gartevex.Core.Common.ExportFile exp, System.Guid id)
        {
            exp.AddTitle("Sale Price");
            exp.AddTitle("Purchase Price");
        }

        /// <summary>
        /// Reads both default prices for the row's item id and writes them in the same order as the
        /// titles.
        /// </summary>
        private void list_aqExpCustomDataRow(Gartevex.Core.Common.ExportFile exp, System.Guid id)
        {
            decimal salePrice, purcPrice;
            OLManager.plHeaders.GetDefaultPrices(id, out salePrice, out purcPrice);
            exp.WriteUAmt(salePrice, 0);
            exp.WriteUAmt(purcPrice, 0);
        }

        /// <summary>
        /// One AddSum call per extra column, matching the two titles above.
        /// </summary>
        private void list_aqExpCustomTotals(Gartevex.Core.Common.ExportFile exp, System.Guid id)
        {
            exp.AddSum(-1);
            exp.AddSum(-1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.aqFontSize = 9;
            this.list.Location = new System.Drawing.Point(5, 25);
            this.list.Size = new System.Drawing.Size(651, 389);
            this.list.TabIndex = 3;
            this.list.aqExpCustomDataRow += new Gartevex.LorroVik.Engine.Controls.acEditGrid.ExportCustom(this.list_aqExpCustomDataRow);
            this.list.aqExpCustomTotals += new Gartevex.LorroVik.Engine.Controls.acEditGrid.ExportCustom(this.list_aqExpCustomTotals);
            this.list.EditColumns += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.list_EditColumns);
            this.list.aqExpCustomTitle += new Gartevex.LorroVik.Engine.Controls.acEditGrid.ExportCustom(this.list_aqExpCustomTitle);
            // 
            // panButtons
            // 
            this.panButtons.Size = new System.Drawing.Size(70, 401);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(669, 409);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // frmItemGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 511);
            this.Name = "frmItemGrid";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccountGrid_FormClosing);
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
