/*
 * Edits a CFListItems value list as one text block with one value per line, and writes the
 * trimmed, sorted, non-blank lines back into the same object on ReadData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.CusFld
{
    public partial class frmEditCFListItems : af
    {
        private GARTEVEX.Core.ObjList.CFListItems items;

        public frmEditCFListItems(CFListItems items)
        {
            this.items = items;
            InitializeComponent();
        }
        /// <summary>
        /// Each value is followed by CRLF, so the text ends with a line break and an empty list
        /// gives an empty block.
        /// </summary>
        protected override void SetValues()
        {
            int i;
            string val = "";
            for (i = 0; i < items.items.Count; i++)
            {
                val += items.items[i] + "\r\n";
            }
            this.fldItems.Set(val);
        }

        public override void ReadData()
        {
            this.items.items = new List<string>();
            int i;
            // Splitting on '\n' leaves '\r' on each piece, which Trim removes. Example: "b\r\n\r\n
            // a\r\n" yields b and a; blank lines are dropped, giving [a, b] after the sort.
            string[] vals = this.fldItems.Get().Split('\n');
            for (i = 0; i < vals.Length; i++)
            {
                if (vals[i].Trim() != "")
                    this.items.Add(vals[i].Trim());
            }
            this.items.items.Sort();
        }

        private void frmEditCFListItems_Shown(object sender, EventArgs e)
        {
            fldItems.Home();
        }
    }
}
