/*
 * Edits an item's other units and its default purchase and sale units. Changes go into
 * result_units, a copy from GetCopy that callers read back through that public field; the item's
 * default unit ids are written only in ReadData. Each add, edit, delete or activity change updates
 * result_units and calls FillList to rebuild the grid and both combos. Meanwhile curDefPurcUnit
 * and curDefSaleUnit keep the chosen defaults across those rebuilds.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.ObjInfo {
    public partial class frmOtherUnits : af {
        ItemInfo item;
        public OtherUnitsEditHelper result_units;
        Guid curDefPurcUnit;
        Guid curDefSaleUnit;
        private bool SettingControls;

        public frmOtherUnits(ItemInfo item, OtherUnitsEditHelper units) {
            this.item = item;
            result_units = units.GetCopy();
            InitializeComponent();
        }

        /// <summary>
        /// SettingControls mutes both aqValueChanged handlers while the combos are refilled and
        /// set, so these programmatic changes cannot overwrite the remembered defaults. GetQList
        /// receives each combo's current default.
        /// </summary>
        void FillList() {
            SettingControls = true;
            list.Init(result_units.GetList(), null);
            cmdDefPurc.DataSource = result_units.units.GetQList(curDefPurcUnit);
            cmdDefPurc.FillList();
            cmdDefPurc.Set(curDefPurcUnit);
            cmdDefSale.DataSource = result_units.units.GetQList(curDefSaleUnit);
            cmdDefSale.FillList();
            cmdDefSale.Set(curDefSaleUnit);
            SettingControls = false;
        }

        /// <summary>
        /// The remembered defaults must be seeded from the item before FillList, which sets the
        /// combos from them.
        /// </summary>
        private void frmOtherUnits_Load(object sender, EventArgs e) {
            curDefPurcUnit = item.defPurcUnit;
            curDefSaleUnit = item.defSaleUnit;
            FillList();
        }

        public override void ReadData() {
            item.defPurcUnit = cmdDefPurc.GetGuid();
            item.defSaleUnit = cmdDefSale.GetGuid();
        }

        /// <summary>
        /// Each handled button records its change with MarkChanged, Add or Delete before FillList
        /// refreshes the view. Buttons not listed here do nothing.
        /// </summary>
        public override void ProcessButton(string btn) {
            switch (btn) {
                case "b_set_active": {
                        unitsInfo info1 = result_units.units.Get(list.GetSelectedGuid());
                        if (info1 != null) {
                            info1.inactive = false;
                            result_units.MarkChanged(info1);
                            FillList();
                        }
                        return;
                    }
                case "b_set_inactive": {
                        unitsInfo info1 = result_units.units.Get(list.GetSelectedGuid());
                        if (info1 != null) {
                            info1.inactive = true;
                            result_units.MarkChanged(info1);
                            FillList();
                        }
                        return;
                    }
                case "b_add": {
                        unitsInfo info = new unitsInfo();
                        info.SetDefaults();
                        // The new unit joins result_units only when the dialog closes with OK;
                        // otherwise it is dropped.
                        frmUnitInfo frm = new frmUnitInfo(info, true, item.prUnit, result_units, Guid.Empty);
                        if (frm.ShowDialog() == DialogResult.OK) {
                            result_units.Add(info);
                            FillList();
                        }
                        return;
                    }
                case "b_edit": {
                        unitsInfo info = result_units.units.Get(list.GetSelectedGuid());
                        if (info != null) {
                            frmUnitInfo frm = new frmUnitInfo(info, result_units.IsNew(info), item.prUnit, result_units, list.GetSelectedGuid());
                            if (frm.ShowDialog() == DialogResult.OK) {
                                result_units.MarkChanged(info);
                                FillList();
                            }
                        }
                        return;
                    }
                // Only units that IsNew reports as new can be removed; any other unit shows a
                // message and stays, though it can still be set inactive.
                case "b_del": {
                        unitsInfo info = result_units.units.Get(list.GetSelectedGuid());
                        if (info != null) {
                            if (result_units.IsNew(info)) {
                                result_units.Delete(info);
                                FillList();
                            } else {
                                MsgBox.Show("e_nodel_old_unit");
                            }
                        }
                        return;
                    }
            }
        }

        /// <summary>
        /// An inactive unit cannot be a default. The purchase combo is checked first, then the sale
        /// combo, focusing whichever fails; base validation runs only when both pass.
        /// </summary>
        public override bool ValidateValues() {
            if (result_units.IsInactive(cmdDefPurc.GetGuid())) {
                MsgBox.Show("e_nodef_unit_inactive");
                cmdDefPurc.Focus();
                return false;
            }
            if (result_units.IsInactive(cmdDefSale.GetGuid())) {
                MsgBox.Show("e_nodef_unit_inactive");
                cmdDefSale.Focus();
                return false;
            }
            return base.ValidateValues();
        }

        /// <summary>
        /// Records user picks only; changes made while FillList runs are ignored.
        /// </summary>
        private void cmdDefPurc_aqValueChanged() {
            if (SettingControls) {
                return;
            }
            curDefPurcUnit = cmdDefPurc.GetGuid();
        }

        private void cmdDefSale_aqValueChanged() {
            if (SettingControls) {
                return;
            }
            curDefSaleUnit = cmdDefSale.GetGuid();
        }
    }
}
