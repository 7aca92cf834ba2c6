/*
 * Collects the party account, sale or purchase type, billing and shipping address, posting mode
 * and GST import/export details needed before a voucher of type vouType is created, and hands them
 * to the caller through the public result_ fields. The constructor lays out the form from
 * VouDef.def[vouType] and Config, Load locks a preset type and shows only the export-tax or
 * bill-of-entry group, and every change of account or of the with-BOE choice re-runs
 * fldAcc_aqValueChanged to refill addresses and enable the import/export fields. CanAcceptData
 * checks the result_ fields that ReadData fills, so they reflect the dialog only after ReadData
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.UIProvider;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;
using Gartevex.Core.GST;

namespace Gartevex.LorroVik.Forms.VouEdit {
    public partial class frmSelParty : af {
        /// <summary>
        /// Index into VouDef.def, also compared with the literal values 4, 6 and 16 below, and
        /// passed to scripts as "vouType".
        /// </summary>
        int vouType;

        /// <summary>
        /// True only when gbPostItems is visible and "Add an Invoice cum Challan" is checked.
        /// </summary>
        public bool result_post_items;

        public Guid result_acc;
        public Guid result_spType;
        public Guid result_billto;
        public Guid result_shipto;
        public bool result_isExpWithTaxes;
        public bool result_isImpWithBOE;
        /// <summary>
        /// Preset type from the caller; when not Guid.Empty, Load puts it into fldSPType and
        /// disables that field.
        /// </summary>
        public Guid spType;
        /// <summary>
        /// Starts at 2 in the constructor and is overwritten in ReadData only for a non-ECom
        /// account under sundry creditors or debtors.
        /// </summary>
        public int result_partyType;
        public string result_shipnum;
        public DateTime result_shipdate;
        public string result_portcode;
        public bool result_forceIgst;
        protected override void AddScriptParams(Dictionary<string, object> scriptParams) {
            scriptParams["vouType"] = vouType;
        }
        public frmSelParty(SelectionCriteria sc, int vouType, Guid spType) {
            this.vouType = vouType;
            this.spType = spType;
            // The controls touched below are created here, so this call must come before them.
            InitializeComponent();

            fldAcc.sc = sc;

            // Overrides the designer's 32767, limiting port code to 6 characters and shipping bill
            // number to 10.
            fldPortCode.MaxLength = 6;
            fldShpNum.MaxLength = 10;

            result_billto = Guid.Empty;
            result_shipto = Guid.Empty;
            result_partyType = 2;

            fldSPType.sc = new SelectionCriteria(scType.spTypeGstNonGst);
            // The same type list serves sales and purchases; isPurc and the purchase caption
            // switch it over for purchase vouchers.
            fldSPType.sc.isPurc = VouDef.def[vouType].kind == VouKind.purc;
            if (VouDef.def[vouType].kind == VouKind.purc) {
                fldSPType.aqStrID = "ct_purc_type";
            }

            if (!VouDef.def[vouType].postItemsOnFlag) {
                // Reclaims the space of the hidden posting group: with designer positions
                // gbPostItems.Bottom is 422+55=477 and fldSPType.Bottom is 367+51=418, so
                // everything below moves down 59 and fldAcc grows from 292 to 351.
                int extraHeight = gbPostItems.Bottom - fldSPType.Bottom;
                fldSPType.Top += extraHeight;
                fldBillTo.Top += extraHeight;
                fldShipTo.Top += extraHeight;
                fldAcc.Height += extraHeight;
                fldForceIgst.Top += extraHeight;
                gbPostItems.Visible = false;
            }
            if (VouDef.def[vouType].noShippingBillingAddr) {
                // Grows fldAcc down to where the hidden bill-to box ended; either way this is 39
                // (341-302 with designer positions, 400-361 after the block above).
                int extraHeight = fldBillTo.Bottom - fldAcc.Bottom;
                fldAcc.Height += extraHeight;
                fldBillTo.Visible = false;
            }

            if (VouDef.def[vouType].postItemsOnFlag) {
                // For vouType 6 and 4 the last choice is remembered in Config flags, which
                // ReadData writes back; other types default to invoice cum challan.
                if (vouType == 6) {
                    if (Config.saleNoPostItems) {
                        rbInvoice.Checked = true;
                    } else {
                        rbInvoiceChallan.Checked = true;
                    }
                } else if (vouType == 4) {
                    if (Config.purcNoPostItems) {
                        rbInvoice.Checked = true;
                    } else {
                        rbInvoiceChallan.Checked = true;
                    }
                } else {
                    rbInvoiceChallan.Checked = true;
                }
            }

            if (!CompSettingManager.settings.IsIndiaGST) {
                gbImpExp.Visible = false;
                // Narrows the form by the group's width (204) so no empty column remains.
                this.Width -= gbImpExp.Width;
            }

        }
        protected override void SetValues() {
            // Picks the default type: the GST sale or purchase id when India GST is on, otherwise
            // the plain default sale or purchase type.
            if (CompSettingManager.settings.IsIndiaGST) {
                if (VouDef.def[vouType].kind == VouKind.purc) {
                    fldSPType.Set(spTypeList.spIdGstPurc);
                } else {
                    fldSPType.Set(spTypeList.spIdGstSale);
                }
            } else {
                if (VouDef.def[vouType].kind == VouKind.purc) {
                    fldSPType.Set(spTypeList.defaultPurcType);
                } else {
                    fldSPType.Set(spTypeList.defaultSaleType);
                }
            }
        }

        public override bool CanAcceptData() {
            MessageResponce warnRes = MessageResponce.yes;

            // When a tax or bill-of-entry group is enabled, one of its two options is mandatory;
            // its radios are cleared whenever the group is disabled, so this check starts from no
            // choice.
            if (gbExpTax.Enabled) {
                if (!rbWithTax.Checked && !rbLUTBond.Checked) {
                    LorroVik.Engine.Common.MsgBox.Show("e_sel_tax_type");
                    return false;
                }
            }

            if (gbBOE.Enabled) {
                if (!rbWithBOE.Checked && !rbWithoutBOE.Checked) {
                    LorroVik.Engine.Common.MsgBox.Show("e_sel_boe_type");
                    return false;
                }
            }

            // Uses result_spType, result_acc and result_billto, which ReadData sets, not the live
            // controls.
            geVouHeader res = ValidateVou.ValidateHeader(result_spType, result_acc, result_billto);
            if (res == geVouHeader.none) {
                return true;
            }
            // Any non-none outcome shows a message and accepts only on a yes answer; an outcome
            // not listed here leaves warnRes at yes and accepts.
            switch (res) {
                case geVouHeader.stateIsSame:
                    warnRes = LorroVik.Engine.Common.MsgBox.Show("n_gst_samestate", OLManager.spTypes.GetName(result_spType), OLManager.Accounts.GetName(result_acc), Company.info.addrstate);
                    break;
                case geVouHeader.stateIsDifferent:
                    warnRes = LorroVik.Engine.Common.MsgBox.Show("n_gst_diffstate", OLManager.spTypes.GetName(result_spType), OLManager.Accounts.GetName(result_acc), Company.info.addrstate);
                    break;
                case geVouHeader.noState:
                    warnRes = LorroVik.Engine.Common.MsgBox.Show("n_gst_nostate", OLManager.spTypes.GetName(result_spType), OLManager.Accounts.GetName(result_acc));
                    break;
                case geVouHeader.noAddrGstn:
                    warnRes = LorroVik.Engine.Common.MsgBox.Show("n_gst_noaddr_gstn", OLManager.spTypes.GetName(result_spType), OLManager.Accounts.GetName(result_acc));
                    break;
                case geVouHeader.noGstn:
                    warnRes = LorroVik.Engine.Common.MsgBox.Show("n_gst_nogstn", OLManager.spTypes.GetName(result_spType), OLManager.Accounts.GetName(result_acc));
                    break;
                case geVouHeader.noParty:
                    warnRes = LorroVik.Engine.Common.MsgBox.Show("n_gst_nopary", OLManager.spTypes.GetName(result_spType), OLManager.Accounts.GetName(result_acc));
                    break;
            }
            return warnRes == MessageResponce.yes;
        }

        /// <summary>
        /// Disabled controls yield neutral results: false, an empty string or DataBase.MinDate, so
        /// stale entries in them are never returned.
        /// </summary>
        public override void ReadData() {
            result_acc = fldAcc.Get();
            result_spType = fldSPType.Get();

            if (gbExpTax.Enabled) {
                result_isExpWithTaxes = rbWithTax.Checked;
            } else {
                result_isExpWithTaxes = false;
            }

            if (gbBOE.Enabled) {
                result_isImpWithBOE = rbWithBOE.Checked;
            } else {
                result_isImpWithBOE = false;
            }

            result_shipnum = fldShpNum.Enabled ? fldShpNum.Get() : "";
            result_shipdate = fldIeDate.Enabled ? fldIeDate.Get() : DataBase.MinDate;
            result_portcode = fldPortCode.Enabled ? fldPortCode.Get() : "";

            result_forceIgst = fldForceIgst.Get();

            // Stores the choice back into Config for vouType 6 or 4 so the constructor preselects
            // it next time.
            if (gbPostItems.Visible) {
                result_post_items = rbInvoiceChallan.Checked;
                if (vouType == 6) {
                    Config.saleNoPostItems = rbInvoice.Checked;
                } else if (vouType == 4) {
                    Config.purcNoPostItems = rbInvoice.Checked;
                }
            } else {
                result_post_items = false;
            }
            result_billto = fldBillTo.GetGuid();
            result_shipto = fldShipTo.GetGuid();

            AccountInfo acc = OLManager.Accounts.GetFromDatabase(result_acc);
            // A null account leaves result_partyType at its constructor default of 2.
            if (acc != null) {
                if (OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_SUNDRY_CRED) || OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_SUNDRY_DEBT)) {
                    // partyType is only stored if parent is debitors / creditors and not ECommerce.
                    if (!acc.isECom) {
                        result_partyType = acc.partyType;
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking an account accepts the dialog as the OK button would.
        /// </summary>
        private void fldAcc_aqDoubleClick(object id) {
            AcceptDialog();
        }
        /// <summary>
        /// Rebuilds everything that depends on the account: address lists, default address, and
        /// which import/export controls are enabled; gbExpTax is disabled first and re-enabled only
        /// for a sale party of type 4 or 5.
        /// </summary>
        private void fldAcc_aqValueChanged() {
            Guid acc = fldAcc.Get();
            gbExpTax.Enabled = false;
            fldBillTo.Clear();
            fldShipTo.Clear();
            if (acc == Guid.Empty) {
                // An empty account gets empty lists so addresses of the previous account cannot be
                // picked.
                fldBillTo.DataSource = new QList();
                fldBillTo.FillList();
                fldShipTo.DataSource = new QList();
                fldShipTo.FillList();
            } else {
                Guid defaultAddrID;
                QList al = OLManager.Addresss.GetList(acc, out defaultAddrID);
                fldBillTo.DataSource = al;
                fldBillTo.FillList();
                fldShipTo.DataSource = al;
                fldShipTo.FillList();

                AccountInfo accInfo = (AccountInfo)OLManager.Accounts.gcGet(acc);
                if (accInfo == null) {
                    gbImpExp.Enabled = false;
                }
                // One address is selected outright; with several, the account's default is used if
                // it has one; ECom accounts and accounts with no address are left unselected.
                if (accInfo != null && !accInfo.isECom) {
                    if (al.data.Count == 1) {
                        fldBillTo.Set(al.data[0].id);
                        fldShipTo.Set(al.data[0].id);
                    } else if (al.data.Count > 1 && defaultAddrID != Guid.Empty) {
                        fldBillTo.Set(defaultAddrID);
                        fldShipTo.Set(defaultAddrID);
                    }
                }
                if (accInfo == null) {
                    fldShpNum.Enabled = false;
                    fldIeDate.Enabled = false;
                    fldPortCode.Enabled = false;
                } else {
                    // Availability depends on vouType, party type and the with-BOE choice, which
                    // is why toggling rbWithBOE re-runs this handler.
                    if (VTC.IsShippingBOEAvailable(vouType, accInfo.partyType, rbWithBOE.Checked)) {
                        fldShpNum.Enabled = true;
                        fldIeDate.Enabled = true;
                        // Types 6 and 16 label the number as a shipping bill; all others as a bill
                        // of entry.
                        if (vouType == 6 || vouType == 16) {
                            fldShpNum.aqStrID = "t_shp_bill";
                        } else {
                            fldShpNum.aqStrID = "t_boe";
                        }
                    } else {
                        fldShpNum.Enabled = false;
                        fldIeDate.Enabled = false;
                    }
                    fldPortCode.Enabled = VTC.IsPortCodeAvailable(vouType, accInfo.partyType, rbWithBOE.Checked);
                }
                if (accInfo != null) {
                    if (VouDef.def[vouType].kind == VouKind.sale) {
                        gbExpTax.Enabled = (accInfo.partyType == 5 || accInfo.partyType == 4);
                        gbBOE.Enabled = false;
                    } else if (VouDef.def[vouType].kind == VouKind.purc) {
                        gbExpTax.Enabled = false;
                        gbBOE.Enabled = (accInfo.partyType == 5);
                    } else {
                        gbImpExp.Enabled = false;
                        gbBOE.Enabled = false;
                    }
                }
                // Disabled controls are emptied and their radios unchecked so a later re-enable
                // starts blank and CanAcceptData forces a fresh choice.
                if (!fldShpNum.Enabled) {
                    fldShpNum.Clear();
                }
                if (!fldIeDate.Enabled) {
                    fldIeDate.Clear();
                }
                if (!fldPortCode.Enabled) {
                    fldPortCode.Clear();
                }
                if (!gbBOE.Enabled) {
                    rbWithBOE.Checked = false;
                    rbWithoutBOE.Checked = false;
                }
                if (!gbExpTax.Enabled) {
                    rbLUTBond.Checked = false;
                    rbWithTax.Checked = false;
                }
            }
            // With no preset type and no account, the type is reset as well.
            if (spType == Guid.Empty && acc == Guid.Empty) {
                fldSPType.Set(Guid.Empty);
            }
        }

        private void frmSelParty_Load(object sender, EventArgs e) {
            // A preset type cannot be changed by the user.
            if (spType != Guid.Empty) {
                fldSPType.Set(spType);
                fldSPType.Enabled = false;
            }

            // Only sales show the export-tax group and only purchases the bill-of-entry group;
            // hidden groups are also disabled so CanAcceptData and ReadData ignore them.
            if (VouDef.def[vouType].kind == VouKind.sale) {
                gbExpTax.Visible = true;
            } else {
                gbExpTax.Enabled = false;
                gbExpTax.Visible = false;
            }

            if (VouDef.def[vouType].kind == VouKind.purc) {
                gbBOE.Visible = true;
            } else {
                gbBOE.Enabled = false;
                gbBOE.Visible = false;
            }
        }

        /// <summary>
        /// Shipping, date and port availability depend on this choice, so the account handler is
        /// re-run to update them.
        /// </summary>
        private void rbWithBOE_CheckedChanged(object sender, EventArgs e) {
            fldAcc_aqValueChanged();
        }
    }
}
