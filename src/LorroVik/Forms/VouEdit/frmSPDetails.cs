/*
 * Extends the party-change dialog for sale and purchase vouchers with an IGST check box and an
 * Edit Addresses button. Address edits go into working copies held in the form's fields, and the
 * voucher's addresses are not touched until ReadData runs. The copies are read from the voucher
 * only on the first edit, so a second edit resumes from the result of the first. ReadData always
 * writes the IGST choice, but writes the addresses only after an accepted edit; when shipping is
 * the billing address, it stores the billing id as the shipping id.
 */
using System;
using System.Drawing;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// Party details of a sale or purchase voucher: the party, its billing and shipping addresses
    /// and the sale/purchase type (frmChangeParty), the IGST choice, and the voucher's own copy of
    /// the addresses (Edit Addresses). AddressEdited tells that the copy was changed.
    /// </summary>
    public class frmSPDetails : frmChangeParty
    {
        private readonly VoucherInfo vou;
        private readonly VouEditInfo edInfo;
        private readonly AqCheckBox fldForceIgst;

        /// <summary>
        /// Working copies of the addresses and their ids. They are filled from the voucher on the
        /// first Edit Addresses and replaced by each accepted edit after that.
        /// </summary>
        private AddressInfo addrBilling, addrShipping;
        private Guid idAddrBilling, idAddrShipping;
        private bool shipAddrIsBillAddr;

        /// <summary>
        /// Set once an address edit is accepted. It stops later edits from re-reading the voucher,
        /// and it tells ReadData to write the copies back.
        /// </summary>
        public bool AddressEdited;

        public frmSPDetails(CusVouDet cvDef, VoucherInfo vou, VouEditInfo edInfo)
            : base(PartyCriteria(cvDef, vou), vou)
        {
            this.vou = vou;
            this.edInfo = edInfo;
            AddressEdited = false;

            // The check box sits just below the existing controls, and the panel and form grow by
            // 30 pixels to make room for it. It is shown only when the company settings use Indian
            // GST.
            fldForceIgst = new AqCheckBox();
            fldForceIgst.aqStrID = "t_force_igst";
            fldForceIgst.BackColor = Color.Transparent;
            fldForceIgst.Location = new Point(3, panCtrls.Height + 2);
            fldForceIgst.Size = new Size(panCtrls.Width - 6, 26);
            fldForceIgst.Visible = Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST;
            panCtrls.Height += 30;
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + 30);
            panCtrls.Controls.Add(fldForceIgst);
            // Adds t_ed_addrs, which ProcessButton handles here instead of passing it to the base
            // form.
            aqButtons = "b_ok|b_cancel||t_ed_addrs";
        }

        /// <summary>
        /// The parties offered are those the voucher could be added with: the custom voucher's
        /// groups when it restricts them, else the party accounts for the voucher type.
        /// </summary>
        private static SelectionCriteria PartyCriteria(CusVouDet cvDef, VoucherInfo vou)
        {
            // A custom voucher that restricts parties takes precedence over the voucher type's
            // list. cvDef may be null, and then the type decides.
            if (cvDef != null && cvDef.cvdInv != null && cvDef.cvdInv.isRestrictParty)
                return new SelectionCriteria(scType.grplist) { grplist = cvDef.cvdInv.partyRistrict };
            return new SelectionCriteria(scType.party_entry) { vouType = vou.hdr.type };
        }

        protected override void SetValues()
        {
            base.SetValues();
            fldForceIgst.Set(vou.hdr.forceIgst);
        }

        public override void ProcessButton(string btn)
        {
            if (btn == "t_ed_addrs")
            {
                EditAddresses();
                return;
            }
            base.ProcessButton(btn);
        }

        /// <summary>
        /// Picks the starting address in order: the voucher's own address, then the saved address
        /// with that id, then a new address with defaults. The result is therefore never null.
        /// </summary>
        private static AddressInfo CopyOf(AddressInfo own, Guid id)
        {
            AddressInfo a = own != null ? own.GetCopy() : null;
            if (a == null)
            {
                AddressInfo saved = OLManager.Addresss.Get(id);
                a = saved != null ? saved.GetCopy() : null;
            }
            if (a == null)
            {
                a = new AddressInfo();
                a.SetDefaults();
            }
            return a;
        }

        private void EditAddresses()
        {
            // Only the first edit reads from the voucher and edInfo. After an accepted edit, the
            // dialog reopens on the form's copies.
            if (!AddressEdited)
            {
                addrBilling = CopyOf(vou.addrBiiling, vou.hdr.billAddr);
                addrShipping = CopyOf(vou.addrShipping, vou.hdr.shipAddr);
                idAddrBilling = vou.hdr.billAddr;
                idAddrShipping = vou.hdr.shipAddr;
                shipAddrIsBillAddr = edInfo.shipAddrIsBillAddr;
            }
            // aSplit[0] requires the voucher to have at least one split; its account is passed to
            // the address dialog.
            frmEditVouAddr f = new frmEditVouAddr(addrBilling, addrShipping, vou.hdr.partyType,
                vou.aSplit[0].aSplit.acc, shipAddrIsBillAddr, idAddrBilling, idAddrShipping);
            // A cancelled dialog keeps the previous copies and leaves AddressEdited as it was.
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                addrBilling = f.addrBiiling;
                addrShipping = f.addrShipping;
                idAddrBilling = f.idAddrBiiling;
                idAddrShipping = f.idAddrShipping;
                shipAddrIsBillAddr = f.shipAddrIsBillAddr;
                AddressEdited = true;
            }
        }

        public override void ReadData()
        {
            base.ReadData();
            vou.hdr.forceIgst = fldForceIgst.Get();
            if (AddressEdited)
            {
                vou.addrBiiling = addrBilling;
                vou.hdr.billAddr = idAddrBilling;
                edInfo.shipAddrIsBillAddr = shipAddrIsBillAddr;
                // When shipping is the billing address, the voucher keeps no separate shipping
                // copy, and its shipping id points at the billing id.
                vou.addrShipping = shipAddrIsBillAddr ? null : addrShipping;
                vou.hdr.shipAddr = shipAddrIsBillAddr ? idAddrBilling : idAddrShipping;
            }
        }
    }
}
