/*
 * Lists one pFilterCondition entry for each filter that brFilter.FilterLookup gives for a column's
 * type, stacked in a scrolling pVertStack, and tracks the checked entry. Fill rebuilds the list
 * from a browser column and its current condition. Checking an entry unchecks all others and
 * raises ConditionChanged, as does any value change in an entry. GetCondition returns the checked
 * entry's condition, or noneCondition.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Panels;

namespace Gartevex.LorroVik.PanelControls
{
    public class pFilterList : UserControl
    {
        /// <summary>
        /// Raised with null sender and null arguments, so subscribers read the new state through
        /// GetCondition.
        /// </summary>
        public EventHandler ConditionChanged;
        /// <summary>
        /// Fallback of type none that GetCondition returns when no entry supplies a condition.
        /// </summary>
        public static ColumnCondition noneCondition = new ColumnCondition { 
            type = FilterCondition.none ,
            valAmt1 = 0,
            valAmt2 = 0,
            valStrCheck = "",
            valStrDisp = ""
        };
        /// <summary>
        /// Null until an entry is checked; Fill resets it.
        /// </summary>
        private pFilterCondition checkedCtrl;

        private System.ComponentModel.IContainer components;
        private pVertStack vertical;

        public pFilterList()
        {
            InitializeComponent();

            checkedCtrl = null;
        }

        public void ClearList()
        {
            vertical.Controls.Clear();
        }

        internal void Fill(LoadedBrowser br, List<ColumnCondition> condList, int colIndex)
        {
            vertical.Controls.Clear();
            // Reset so that no entry from a previously shown column stays selected after the
            // controls are cleared.
            checkedCtrl = null;
            // Column types with no lookup entry leave the list empty, so GetCondition then returns
            // noneCondition.
            if (brFilter.FilterLookup.ContainsKey(br.cols[colIndex].type))
            {
                for (int i = 0; i < brFilter.FilterLookup[br.cols[colIndex].type].Count; i++)
                {
                    // condList is indexed with the same colIndex as br.cols, so it needs an
                    // element for every column index used.
                    pFilterCondition pCond = new pFilterCondition(brFilter.FilterLookup[br.cols[colIndex].type][i], condList[colIndex]);
                    pCond.ConditionChecked += new EventHandler(ConditionChecked);
                    pCond.ValueChanged += new EventHandler(ValueChanged);
                    // If several entries report checked, the last one added stays selected.
                    if (pCond.Checked())
                    {
                        checkedCtrl = pCond;
                    }
                    vertical.Controls.Add(pCond);
                    UITools.RegisterNewControls(pCond);
                }
            }
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            if (ConditionChanged != null)
            {
                ConditionChanged(null, null);
            }
        }

        private void ConditionChecked(object sender, EventArgs e)
        {
            checkedCtrl = (pFilterCondition)sender;
            for (int i = 0; i < vertical.Controls.Count; i++)
            {
                if (vertical.Controls[i] != sender)
                {
                    ((pFilterCondition)vertical.Controls[i]).Uncheck();
                }
            }

            if (ConditionChanged != null)
            {
                ConditionChanged(null, null);
            }
        }

        internal ColumnCondition GetCondition()
        {
            if (checkedCtrl == null)
            {
                return noneCondition;
            }

            // A checked entry that yields null also falls back to noneCondition.
            return checkedCtrl.GetCondition() ?? noneCondition;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.vertical = new pVertStack();
            this.SuspendLayout();
            // 
            // vertical
            // 
            this.vertical.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.vertical.AutoScroll = true;
            this.vertical.Location = new System.Drawing.Point(0, 0);
            this.vertical.Margin = new Padding(0);
            this.vertical.Name = "vertical";
            this.vertical.Size = new System.Drawing.Size(310, 387);
            this.vertical.TabIndex = 0;
            // 
            // pFilterList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.vertical);
            this.Name = "pFilterList";
            this.Size = new System.Drawing.Size(310, 387);
            this.ResumeLayout(false);
        }
    }
}
