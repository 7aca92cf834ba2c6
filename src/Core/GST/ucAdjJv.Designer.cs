using System.Data.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.Core.GST
{
    public class ucAdjJv : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private Label lblName;

        private Label lblCalc;

        private Label lblFound;

        private Label lblAction;

        private acButton cmdDoIt;

        private acButton cmdEntries;

        private acButton cmdDetails;

        private Panel panel1;

        private Panel panAction;

        private AdjJV jv;

        public ucAdjJv(AdjJV jv)
        {
            this.jv = jv;
            this.InitializeComponent();
        }

        private void ucAdjJv_Load(object sender, EventArgs e)
        {
            this.lblName.Text = jv.Name;
            this.lblCalc.Text = ((jv.entries.Count > 0))
                        ? "The voucher is calculated."
                        : "No voucher is required.";
            this.cmdEntries.Visible = (jv.entries.Count > 0);
            this.cmdDetails.Visible = (jv.entries.Count > 0);
            this.lblAction.Text = "";
            this.lblAction.ForeColor = System.Drawing.Color.Maroon;
            if ((jv.entries.Count > 0))
            {
                if (jv.JVFound)
                {
                    if (jv.JVMismatch)
                    {
                        this.lblFound.Text = "The voucher is already added but does not match with calculated values.";
                        this.lblAction.Text = "The vocher needs to be corrected";
                    }
                    else
                        this.lblFound.Text = "The voucher is already added";
                }
                else
                {
                    this.lblFound.Text = "";
                    this.lblAction.Text = "The vocher needs to be added";
                }
            }
            else
            {
                if (jv.JVFound)
                {
                    this.lblFound.Text = "But the voucher is already added.";
                    this.lblAction.Text = "The wrong voucher needs to be deleted";
                }
                else
                    this.lblFound.Text = "";
            }

            if ((this.lblAction.Text == ""))
            {
                this.lblAction.ForeColor = System.Drawing.Color.Black;
                this.lblAction.Text = "No Action Needed";
                this.cmdDoIt.Visible = false;
                this.panAction.BackColor = System.Drawing.Color.White;
            }
            else
            {
                this.cmdDoIt.Visible = true;
                this.panAction.BackColor = System.Drawing.Color.LightPink;
            }
        }

        private void DeleteOldJVs()
        {
            List<Guid> vlist = new List<Guid>();
            using (DbDataReader dr = DataBase.Reader(HCSQL.FindSysJV(this.jv.SysId, this.jv.dr.To)))
                while (dr.Read())
                    vlist.Add((Guid)dr[0]);

            foreach (Guid vou in vlist)
            {
                VoucherList.Delete(vou, true, true, true);
            }
        }

        private void cmdDoIt_Click(object sender, EventArgs e)
        {
            this.DeleteOldJVs();
            if ((this.jv.entries.Count > 0))
            {
                VoucherInfo v = new VoucherInfo();
                v.SetDefaults();
                v.hdr.date = Util.GetMonthsLastDay(this.jv.dr.To);
                v.hdr.sysType = this.jv.SysId;
                v.hdr.type = VTC.type_Journal;
                aSplitInfo asplit;
                foreach (AccAmt ac in jv.entries)
                {
                    if (ac.amt > 0)
                    {
                        asplit = new aSplitInfo();
                        asplit.SetDefaults();
                        asplit.id = Guid.NewGuid();
                        asplit.acc = ac.acc;
                        asplit.Amount = ac.amt;
                        v.aSplit.Add(new CashedASplitInfo(asplit));
                    }
                }
                foreach (AccAmt ac in jv.entries)
                {
                    if (ac.amt < 0)
                    {
                        asplit = new aSplitInfo();
                        asplit.SetDefaults();
                        asplit.id = Guid.NewGuid();
                        asplit.acc = ac.acc;
                        asplit.Amount = ac.amt;
                        v.aSplit.Add(new CashedASplitInfo(asplit));
                    }
                }
                v.hdr.remark = this.jv.Name + " for " + this.jv.dr;
                VoucherList.Add(v, false, false, false, false, false);
            }
            this.cmdDoIt.Text = "Done";
            this.lblAction.Text = "";
            this.panAction.BackColor = System.Drawing.Color.White;
            this.cmdDoIt.Enabled = false;
        }

        private void cmdEntries_Click(object sender, EventArgs e)
        {
            frmAdjJVEntries f = new frmAdjJVEntries(this.jv);
            f.ShowDialog();
        }

        private void cmdDetails_Click(object sender, EventArgs e)
        {
            frmAdjJVDetails f = new frmAdjJVDetails(this.jv);
            f.ShowDialog();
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblCalc = new System.Windows.Forms.Label();
            this.lblFound = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panAction = new System.Windows.Forms.Panel();
            this.cmdDoIt = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDetails = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEntries = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panel1.SuspendLayout();
            this.panAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(4, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(47, 15);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "label1";
            // 
            // lblCalc
            // 
            this.lblCalc.AutoSize = true;
            this.lblCalc.Location = new System.Drawing.Point(12, 46);
            this.lblCalc.Name = "lblCalc";
            this.lblCalc.Size = new System.Drawing.Size(35, 13);
            this.lblCalc.TabIndex = 1;
            this.lblCalc.Text = "label1";
            // 
            // lblFound
            // 
            this.lblFound.Location = new System.Drawing.Point(12, 79);
            this.lblFound.Name = "lblFound";
            this.lblFound.Size = new System.Drawing.Size(399, 24);
            this.lblFound.TabIndex = 1;
            this.lblFound.Text = "The voucher is already added but does not match with calculated values.";
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(5, 10);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(35, 13);
            this.lblAction.TabIndex = 1;
            this.lblAction.Text = "label1";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Location = new System.Drawing.Point(2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 27);
            this.panel1.TabIndex = 3;
            // 
            // panAction
            // 
            this.panAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panAction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panAction.Controls.Add(this.lblAction);
            this.panAction.Controls.Add(this.cmdDoIt);
            this.panAction.Location = new System.Drawing.Point(2, 105);
            this.panAction.Name = "panAction";
            this.panAction.Size = new System.Drawing.Size(628, 35);
            this.panAction.TabIndex = 3;
            // 
            // cmdDoIt
            // 
            this.cmdDoIt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDoIt.aqStrID = "@Do It";
            this.cmdDoIt.BackColor = System.Drawing.Color.Transparent;
            this.cmdDoIt.FlatAppearance.BorderSize = 0;
            this.cmdDoIt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDoIt.Location = new System.Drawing.Point(561, 4);
            this.cmdDoIt.Name = "cmdDoIt";
            this.cmdDoIt.Size = new System.Drawing.Size(62, 25);
            this.cmdDoIt.TabIndex = 2;
            this.cmdDoIt.Text = "Do It";
            this.cmdDoIt.UseVisualStyleBackColor = true;
            this.cmdDoIt.Click += new System.EventHandler(this.cmdDoIt_Click);
            // 
            // cmdDetails
            // 
            this.cmdDetails.aqStrID = "frmAdjJVDetails";
            this.cmdDetails.BackColor = System.Drawing.Color.Transparent;
            this.cmdDetails.FlatAppearance.BorderSize = 0;
            this.cmdDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDetails.Location = new System.Drawing.Point(314, 40);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(142, 25);
            this.cmdDetails.TabIndex = 2;
            this.cmdDetails.Text = "Calculation Details";
            this.cmdDetails.UseVisualStyleBackColor = true;
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // cmdEntries
            // 
            this.cmdEntries.aqStrID = "frmAdjJVEntries";
            this.cmdEntries.BackColor = System.Drawing.Color.Transparent;
            this.cmdEntries.FlatAppearance.BorderSize = 0;
            this.cmdEntries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEntries.Location = new System.Drawing.Point(187, 40);
            this.cmdEntries.Name = "cmdEntries";
            this.cmdEntries.Size = new System.Drawing.Size(121, 25);
            this.cmdEntries.TabIndex = 2;
            this.cmdEntries.Text = "Voucher Entries";
            this.cmdEntries.UseVisualStyleBackColor = true;
            this.cmdEntries.Click += new System.EventHandler(this.cmdEntries_Click);
            // 
            // ucAdjJv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panAction);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmdDetails);
            this.Controls.Add(this.cmdEntries);
            this.Controls.Add(this.lblFound);
            this.Controls.Add(this.lblCalc);
            this.Name = "ucAdjJv";
            this.Size = new System.Drawing.Size(633, 143);
            this.Load += new System.EventHandler(this.ucAdjJv_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panAction.ResumeLayout(false);
            this.panAction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
