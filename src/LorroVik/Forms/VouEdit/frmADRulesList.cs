/*
 * Shows the rules of an AccDetectRuleList in a grid and handles add, edit and delete buttons; each
 * action changes adRules.list in place and then tells the grid which row changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using GARTEVEX.Core.Common;


using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public class frmADRulesList : af
    {
        AccDetectRuleList adRules;
        AccDetectRuleInfo info;

        private IContainer components;
        private acEditGrid list;

        public frmADRulesList(AccDetectRuleList adRules)
        {
            this.adRules = adRules;
            InitializeComponent();
        }

        private void frmADRulesList_Load(object sender, EventArgs e)
        {
            // Binding happens on Load because InitializeComponent must have created the grid
            // first.
            list.Init(adRules, null);
        }

        public override void ProcessButton(string btn)
        {
            frmADRulesInfo frm;
            int index;

            switch (btn)
            {
                case "b_add":
                info = new AccDetectRuleInfo();
                frm = new frmADRulesInfo(info);
                // The new rule is appended only if the dialog returns OK; on cancel it is dropped.
                if (frm.ShowDialog() != DialogResult.OK) return;
                adRules.list.Add(info);
                // The new row's index is Count - 1; with 3 rules before adding, Count becomes 4
                // and row 3 is refreshed.
                list.DataChanged(adRules.list.Count - 1);
                break;

                case "b_edit":
                index = list.GetSelectedInt();
                // An index of -1 means no row is selected, so the button does nothing.
                if (index == -1) return;
                // The stored rule itself is passed, so the dialog's ReadData edits the list entry
                // directly.
                frm = new frmADRulesInfo(adRules.list[index]);
                if (frm.ShowDialog() != DialogResult.OK) return;
                list.DataChanged(index);
                break;

                case "b_del":
                index = list.GetSelectedInt();
                if (index == -1) return;
                if (MsgBox.Show("y_del_adrule") != Gartevex.Core.UIProvider.MessageResponce.yes) return; //DELETE CONFIRM
                // Removal only happens after the user confirms.
                adRules.list.RemoveAt(index);
                list.DataChanged(index);
                break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.list = new acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new Point(0, 39);
            this.panExHelp.Size = new Size(757, 352);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new Point(4, 4);
            this.panCtrls.Size = new Size(662, 344);
            // 
            // panButtons
            // 
            this.panButtons.Location = new Point(670, 4);
            this.panButtons.Size = new Size(83, 281);
            // 
            // panAnch
            // 
            this.panAnch.Location = new Point(670, 289);
            this.panAnch.Size = new Size(83, 59);
            // 
            // list
            // 
            this.list.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.list.aqCusPaintWidht = 0;
            this.list.BorderStyle = BorderStyle.FixedSingle;
            this.list.Enabled = false;
            this.list.Location = new Point(7, 6);
            this.list.Name = "list";
            this.list.Size = new Size(647, 330);
            this.list.TabIndex = 0;
            // 
            // frmADRulesList
            // 
            this.aqButtons = "b_close||b_add|b_edit|b_del";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(757, 391);
            this.ControlBox = false;
            this.Name = "frmADRulesList";
            this.Load += new EventHandler(this.frmADRulesList_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
