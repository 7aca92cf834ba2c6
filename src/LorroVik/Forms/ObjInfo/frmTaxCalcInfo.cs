/*
 * Edits a tax calculation: its name, description and a grid of tax entries, with a preview pane
 * built from the object's preview markup. SetValues decodes the stored object before filling the
 * fields, and ReadData writes the fields back and then re-encodes it. Add, Edit and Delete change
 * calc.taxCalc.entries in place, then rebuild the grid from GetList and refresh the preview. When
 * the calculation is already in use, the three entry buttons are disabled and a notice is shown.
 * Otherwise the notice is hidden and the details panel moves up into its space.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Forms.SpTax;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmTaxCalcInfo : Gartevex.LorroVik.Engine.Forms.ObjEditForm
    {
        public frmTaxCalcInfo(object obj)
            : base(OLManager.TaxCalcs, obj)
        {
            InitializeComponent();

            calc = (TaxCalcInfo)obj;

            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;

            if (OLManager.TaxCalcs.IsUsed(calc.id))
            {
                cmdAdd.Enabled = false;
                cmdEdit.Enabled = false;
                cmdDel.Enabled = false;
            }
            else
            {
                panDetails.Top = msgNoEdit.Top;
                msgNoEdit.Visible = false;
            }
        }
        private GARTEVEX.Core.ObjList.TaxCalcInfo calc;

        protected override void SetValues()
        {
            calc.Decode();
            fldName.Set(calc.name);
            fldDescr.Set(calc.descr);
            list.Init(calc.taxCalc.GetList());
        }

        public override void ReadData()
        {
            calc.name = fldName.Get();
            calc.descr = fldDescr.Get();
            calc.Code();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // The new entry is added to the list before the dialog opens because frmTaxCalcEntry
            // takes the list and an index. On cancel it is removed from the end, so the list is
            // left as it was.
            TaxCalcEnrty te = new TaxCalcEnrty();
            te.acc = Guid.Empty;

            calc.taxCalc.entries.Add(te);
            frmTaxCalcEntry frm = new frmTaxCalcEntry(calc.taxCalc.entries, calc.taxCalc.entries.Count-1);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                list.Init(calc.taxCalc.GetList());
                UpdatePreview();
            }
            else
                calc.taxCalc.entries.RemoveAt(calc.taxCalc.entries.Count-1);
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            // A value of -1 means no row is selected, and the click is ignored.
            int sel = list.GetSelectedInt();
            if (sel != -1)
            {
                frmTaxCalcEntry frm = new frmTaxCalcEntry(calc.taxCalc.entries, sel);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    list.Init(calc.taxCalc.GetList());
                    UpdatePreview();
                }
            }
        }

        private void cmdDel_Click(object sender, EventArgs e)
        {
            int sel = list.GetSelectedInt();
            if (sel != -1)
            {
                // The grid's selected index is used directly as the position in entries.
                calc.taxCalc.entries.RemoveAt(sel);
                list.Init(calc.taxCalc.GetList());
                UpdatePreview();
            }

        }

        private void UpdatePreview()
        {
            smlPreview.SMLText = calc.GetPreviewSML();
        }

        private void frmTaxCalcInfo_Load(object sender, EventArgs e)
        {
            // Shows the name of the calculation's sale type beside the caption, then draws the
            // first preview.
            lblSaleType.Text = OLManager.spTypes.GetName(calc.spType);
            UpdatePreview();
        }
    }
}
