/*
 * Lets the user edit a list of percentage split entries, each pairing a csId with a percentage, or
 * view the list inherited from an ancestor group instead. The constructor copies the incoming list
 * into cachedCsDef, and adding and deleting work only on that copy. CanAcceptData writes the copy
 * back into the caller's list. Every change goes through UpdateScreen, which rebuilds the grid,
 * the totals and the OK-button state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gartevex.LorroVik.Engine.Forms;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmCsDef : af
    {
        /// <summary>
        /// The caller's list; it is refilled in place only by CanAcceptData, so until then it stays
        /// as it was passed.
        /// </summary>
        List<csDefSplitInfo> orgList = null;
        /// <summary>
        /// Working copy of orgList that the add and delete handlers edit.
        /// </summary>
        List<csDefSplitInfo> cachedCsDef = null;

        /// <summary>
        /// Name of the group the inherited splits come from, set by GetInheritedGridData; empty
        /// when the walk found no group.
        /// </summary>
        string InheritSource = "";

        /// <summary>
        /// True means the object keeps its own splits; false means they are inherited and the
        /// detail panel is disabled.
        /// </summary>
        public bool noInheritCsSplit = false;

        /// <summary>
        /// Starting group for the inheritance walk; GetInheritedGridData overwrites it as it climbs
        /// the chain.
        /// </summary>
        Guid parent = Guid.Empty; // inherit parent 

        public frmCsDef(List<csDefSplitInfo> orgList, bool noInheritCsSplit, Guid parent)
        {
            this.orgList = orgList;
            this.noInheritCsSplit = noInheritCsSplit;
            this.parent = parent;
            
            cachedCsDef = new List<csDefSplitInfo>();
            foreach (csDefSplitInfo csDef in orgList)
            {
                // Each entry is copied, so edits never touch the caller's objects before
                // acceptance.
                cachedCsDef.Add(csDef.GetCopy());
            }
            
            InitializeComponent();
        }

        /// <summary>
        /// Sum of the percentages in whichever list was last loaded into the grid; it drives the
        /// totals and the OK-button state.
        /// </summary>
        decimal totalPerc = 0;
        /// <summary>
        /// csIds already in the own list, rebuilt by GetGridData and used to hide them from the
        /// csId search field.
        /// </summary>
        HashSet<Guid> usedIds;
        public EditGridData GetGridData()
        {
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>
                {
                    new GridColumn(){ Title = "t_ccent", type = ColumnType.CT_STRING, Width = 150},
                    new GridColumn(){ Title = "t_amt", Width = 100, type = ColumnType.CT_UAMT }
                }

            );

            totalPerc = 0;
            OLManager.csDefs.EnableAll(false);
            usedIds = new HashSet<Guid>();

            // Row index i equals the cachedCsDef index, which cmdDel_Click relies on when it
            // removes by the selected row.
            for (int i = 0; i < cachedCsDef.Count; i++)
            {
                data.BegingRow(i);

                data.AddCell(OLManager.csDefs.GetName(cachedCsDef[i].csId));
                data.AddCell(cachedCsDef[i].perc);

                usedIds.Add(cachedCsDef[i].csId);
                
               
                // Example: entries of 60 and 30 give a totalPerc of 90.
                totalPerc += cachedCsDef[i].perc;
                
                
                data.EndRow();
                
            }
            return data;
       }


        public EditGridData GetInheritedGridData()
        {
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>
                {
                    new GridColumn(){ Title = "t_ccent", type = ColumnType.CT_STRING, Width = 150},
                    new GridColumn(){ Title = "t_amt", Width = 100, type = ColumnType.CT_UAMT }
                }

            );

            Guid inheritId = Guid.Empty;
            // Climbs the group chain from parent and stops at the first group marked
            // noInheritCsSplit, whose splits are then shown. It also stops when a lookup returns
            // null, leaving inheritId as Guid.Empty and InheritSource empty.
            for (int i = 0; ; i++)
            {
                GroupInfo g = (GroupInfo)OLManager.Groups.gcGet(parent);
                
                if (g == null)
                {
                    InheritSource = "";
                    break;
                }

                if (g.noInheritCsSplit == true)
                {
                    InheritSource = g.name;
                    inheritId = g.id;
                    break;
                }

                parent = g.parent;
            }
        
            List<csDefSplitInfo> list = OLManager.csDefSplits.LoadList(inheritId);
            // Reset here so that totalPerc counts only the inherited rows.
            totalPerc = 0;

            for (int i = 0; i < list.Count; i++)
            {
                data.BegingRow(i);

                data.AddCell(OLManager.csDefs.GetName(list[i].csId));
                data.AddCell(list[i].perc);

                totalPerc += list[i].perc;

                data.EndRow();
            }
            return data;
        }

        /// <summary>
        /// Rebuilds the grid from the inherited list or the own list, then derives the totals. With
        /// a total of 90, fldDestr shows 90.00 and fldRemain shows 10.00. With 110, the error label
        /// replaces fldRemain and OK is disabled.
        /// </summary>
        void UpdateScreen()
        {
            if (noInheritCsSplit == false)
            {
                grid.Init(GetInheritedGridData(), null);
                lblInheritSource.Text = (InheritSource == "") ? "No parent to inherit from" :
                    "Inherited from '" + InheritSource + "'";
            }
            else
            {
                grid.Init(GetGridData(), null);
                
                lblInheritSource.Text = "";
            }
            // Excludes the ids already used, so the same csId cannot be added twice.
            fldCCenter.sc = new SelectionCriteria(scType.obj_hash_not) {idHash = usedIds};
            
            fldCCenter.SetFilter(fldCCenter.sc);
            // OK is re-enabled first, so an earlier over-100 state does not persist after entries
            // are removed.
            EnableButton("b_ok");
            
            fldDestr.Set( totalPerc.ToString("0.00"));
            if (totalPerc > 100)
            {
                lblError.Visible = true;
                fldRemain.Visible = false;
                DisableButton("b_ok");


            }
            else
            {
                lblError.Visible = false;
                fldRemain.Visible = true;
                fldRemain.Set((100 - totalPerc).ToString("0.00"));
            }

            fldInherate.Set(!noInheritCsSplit);
            // Detail editing is possible only for the object's own splits.
            panDetails.Enabled = noInheritCsSplit;

        }

        private void frmCsDef_Load(object sender, EventArgs e)
        {
            
            UpdateScreen();
         
        }


        /// <summary>
        /// Returns false when no csId is selected or the percentage is zero. After adding, it
        /// pre-fills the percentage with what is left: with 90 distributed it proposes 10, and
        /// above 100 it clears the field.
        /// </summary>
        bool AddEntry()
        {
            if (fldCCenter.Get() == Guid.Empty || fldPercent.Get() == 0.0M)
            {
                return false;
            }

            csDefSplitInfo csd = new csDefSplitInfo() { perc = fldPercent.Get(), csId = fldCCenter.Get() };
            cachedCsDef.Add(csd);


            UpdateScreen();

            if (totalPerc <= 100)
            {
                fldPercent.Set(100 - totalPerc);
            }
            else
            {
                fldPercent.Clear();
            }
            return true;
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            AddEntry();
          
        }

        /// <summary>
        /// Returns true only when Enter on the percentage field added an entry and focus moved back
        /// to the csId search.
        /// </summary>
        protected override bool GetNextControl(Control focusedCtrl)
        {
            // carrige return on fld percent adds the entry
            if (focusedCtrl == fldPercent)
            {
               if ( AddEntry())
               {
                   fldCCenter.Focus();
                   return true;
               }
            }

            return false;
        }


        /// <summary>
        /// Replaces the caller's list contents with copies of the working list. It always returns
        /// true, so the over-100 check rests only on the disabled OK button.
        /// </summary>
        public override bool CanAcceptData()
        {
            orgList.Clear();
            foreach (csDefSplitInfo csd in cachedCsDef)
            {
                orgList.Add(csd.GetCopy());
            }
            return true;
        }

        private void fldInherate_aqValueChangedByUser()
        {
            // The check box means inherit, so its value is stored inverted.
            noInheritCsSplit = !fldInherate.Get();
            

            UpdateScreen();
        }

        private void cmdDel_Click(object sender, EventArgs e)
        {
            // Deleting is ignored while the splits are inherited.
            if (noInheritCsSplit == false) return;

            // A value of -1 means no row is selected.
            int idx = grid.GetSelectedInt();

            if (idx != -1)
            {
                cachedCsDef.RemoveAt(idx);
                UpdateScreen();
            }

        }
    }
}
