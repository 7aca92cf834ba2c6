/*
 * Shows a custom-field panel in an OK/Cancel dialog. The constructor stores the context, value
 * map, enabled flag and hidden-field list, Load hands them to the panel, and ReadData has the
 * panel read its values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.PanelFields;
using GARTEVEX.Core.ObjList;


namespace Gartevex.LorroVik.Forms.CusFld
{
    public partial class frmCFEditDialog : af
    {
        private CFContextId context;
        private Dictionary<Guid, string> data;
        private bool isEnabled;
        private List<Guid> hiddenFields;


        public frmCFEditDialog(CFContextId context, Dictionary<Guid, string> data, bool isEnabled, List<Guid> hiddenFields)
            : base()
        {
       
            this.context = context; 
            this.data = data;
            this.isEnabled = isEnabled;
            this.hiddenFields = hiddenFields;
            InitializeComponent();
        }

        private void frmCFEditDialog_Load(object sender, EventArgs e)
        {
            this.fldCusFld.SetContext(context, data, hiddenFields);
            // EnaDis is called only for a disabled dialog; an enabled one leaves the panel in its
            // default state.
            if (!isEnabled)
            {
                this.fldCusFld.EnaDis(isEnabled);
            }
            this.fldCusFld.Focus();
        }

        public override void ReadData()
        {
            fldCusFld.ReadValues();
        }
    }
}
