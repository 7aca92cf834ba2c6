/*
 * Grid of csGroups on the generic object list form, with no extra buttons; all handling comes from
 * the base form.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

using Gartevex.LorroVik;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.Cnf;
using Gartevex.LorroVik.Forms.ObjInfo;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public partial class frmcsGroupGrid : ObjListForm
    {
        /// <summary>
        /// An empty button string adds no buttons beyond the base form's own.
        /// </summary>
        public frmcsGroupGrid(ObjListMode mode, 
                                Guid defValue, 
                                SelectionCriteria sc) : 
                                            base(mode, OLManager.csGroups, 
                                                        defValue, sc, 
                                                        true, true, true, "")
        {
            InitializeComponent();
        }
    }
}
