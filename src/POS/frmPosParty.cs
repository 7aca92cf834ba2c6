/*
 * Dialog that shows a party account lookup preset to the given party and, once ReadData runs, puts
 * the chosen account in result_party.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.Common;
using System.Windows.Forms;

using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.OLHelper;

namespace Gartevex.POS
{
    public class frmPosParty : af
    {
        private Guid curParty;
        /// <summary>
        /// Stays Guid.Empty until ReadData runs.
        /// </summary>
        public Guid result_party;
        public frmPosParty(Guid curParty)
        {
            this.curParty = curParty;
            // The criteria are built first but assigned only after InitializeComponent, because
            // fldAcc does not exist before it.
            var sc = new SelectionCriteria(scType.party_entry) { vouType = 6 };

            InitializeComponent();
            fldAcc.sc = sc;
        }

        protected override void SetValues()
        {
            fldAcc.Set(curParty);
        }

        public override void ReadData()
        {
            // Reads whatever the lookup holds; the designer marks fldAcc as required.
            result_party = fldAcc.Get();
        }

        private System.ComponentModel.IContainer components = null;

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
            this.fldAcc = new Gartevex.LorroVik.Engine.Fields.AqObjList();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(470, 455);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAcc);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(375, 447);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(383, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 384);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(383, 392);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldAcc
            // 
            this.fldAcc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldAcc.aqStrID = "b_party_acc";
            this.fldAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldAcc.DataSource = "account";
            this.fldAcc.Error = "";
            this.fldAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldAcc.IsFieldRequired = true;
            this.fldAcc.LableAlignID = null;
            this.fldAcc.Location = new System.Drawing.Point(5, 6);
            this.fldAcc.Margin = new System.Windows.Forms.Padding(1);
            this.fldAcc.Name = "fldAcc";
            this.fldAcc.Size = new System.Drawing.Size(365, 435);
            this.fldAcc.TabIndex = 1;
            // 
            // frmPosParty
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 494);
            this.ControlBox = false;
            this.Name = "frmPosParty";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Fields.AqObjList fldAcc;
    }
}
