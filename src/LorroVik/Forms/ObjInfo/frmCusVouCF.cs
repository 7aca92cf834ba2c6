/*
 * Lets the user choose which custom fields of one context stay visible. On load it lists the
 * context's fields by name and checks each one not in the hidden list. ReadData then turns the
 * unchecked fields back into a hidden list, stored in result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmCusVouCF : af
    {
        CFContextId context;
        List<Guid> hiddenCusFld;
        public List<Guid> result;

        /// <summary>
        /// Load fills this and ReadData reuses it, so both walk the same fields in the same order.
        /// </summary>
        List<CFContextInfo> cntxFldList;

        public frmCusVouCF(CFContextId context, List<Guid> hiddenCusFld)
        {
            this.context = context;
            this.hiddenCusFld = hiddenCusFld;
            InitializeComponent();
        }

        bool IsInList(Guid id, List<Guid> list)
        {
            foreach(Guid l in list)
                if (l == id)
                    return true;

            return false;
        }

        /// <summary>
        /// Each item is cast to Guid in the loop, so the list must hold only Guids.
        /// </summary>
        bool IsInList(Guid id, List<object> list)
        {
            foreach (Guid l in list)
                if (l == id)
                    return true;

            return false;
        }

        private void frmCusVouCF_Load(object sender, EventArgs e)
        {
            QList cflist = new QList();

            cntxFldList = OLManager.CFContexts.GetCFList(context.type, context.groupId, context.vouType);
            CusFldDefInfo cfi;
            foreach(CFContextInfo i in cntxFldList)
            {
                cfi = (CusFldDefInfo)OLManager.CusFldDefs.gcGet(i.cfId);
                cflist.Add(cfi.name, cfi.id);
            }

            fldList.DataSource = cflist;
            fldList.FillList();

            List<object> vis = new List<object>();
            foreach (CFContextInfo i in cntxFldList)
            {
                if (!IsInList(i.cfId, hiddenCusFld))
                    vis.Add(i.cfId);
            }

            fldList.Set(vis);
        }


        public override void ReadData()
        {
            result = new List<Guid>();
            List<object> ids = fldList.Get();

            foreach (CFContextInfo i in cntxFldList)
            {
                // Unchecked fields are the hidden ones: with fields A, B and C and only B checked,
                // result is A then C.
                if (!IsInList(i.cfId, ids))
                    result.Add(i.cfId);
            }
        }
    }
}
