/*
 * Sets From and To to the current month when the form's values are set. Recompute checks that From
 * is not after To, builds an AdjJVList for that range and replaces the panel's contents with one
 * ucAdjJv per voucher.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// Works out the GST adjustment vouchers for a date range (AdjJVList) and shows one panel per
    /// kind of voucher, from which it is added, corrected or deleted. The range starts as the
    /// current month.
    /// </summary>
    public class frmAdjJV : af
    {
        private System.ComponentModel.IContainer components = null;
        private AqDate fldFrom;
        private AqDate fldTo;
        private acButton cmdGo;
        private FlowLayoutPanel panJVs;

        public frmAdjJV()
        {
            InitializeComponent();
        }

        protected override void SetValues()
        {
            DateTime today = DateTime.Today;
            fldFrom.Set(new DateTime(today.Year, today.Month, 1));
            // From is the month's first day and To its last, whatever day today is.
            fldTo.Set(Util.GetMonthsLastDay(today));
        }

        private void cmdGo_Click(object sender, EventArgs e)
        {
            // Errors from the last run are cleared first, so a stale message does not stay after
            // valid input.
            fldFrom.Error = fldTo.Error = "";
            // Equal dates are allowed; on a reversed range the old panels stay as they were.
            if (fldFrom.Get() > fldTo.Get())
            {
                fldFrom.Error = "To date cannot be earlier than From date";
                fldFrom.Focus();
                return;
            }
            AdjJVList jvs = new AdjJVList(new dateRange(fldFrom.Get(), fldTo.Get()));
            // The previous vouchers' panels are removed before the new list is shown.
            panJVs.Controls.Clear();
            foreach (AdjJV jv in jvs.jvs)
            {
                ucAdjJv uc = new ucAdjJv(jv);
                // Each panel's width is set once, at creation, from the container's current client
                // width.
                uc.Width = panJVs.ClientSize.Width - 25;
                panJVs.Controls.Add(uc);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fldFrom = new AqDate();
            this.fldTo = new AqDate();
            this.cmdGo = new acButton();
            this.panJVs = new FlowLayoutPanel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(715, 437);
            this.panCtrls.Controls.Add(this.fldFrom);
            this.panCtrls.Controls.Add(this.fldTo);
            this.panCtrls.Controls.Add(this.cmdGo);
            this.panCtrls.Controls.Add(this.panJVs);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(620, 429);
            this.panButtons.Location = new System.Drawing.Point(628, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 429);
            this.fldFrom.aqStrID = "t_from";
            this.fldFrom.BackColor = System.Drawing.Color.Transparent;
            this.fldFrom.Error = "";
            this.fldFrom.Location = new System.Drawing.Point(6, 7);
            this.fldFrom.Name = "fldFrom";
            this.fldFrom.Size = new System.Drawing.Size(144, 31);
            this.fldFrom.TabIndex = 0;
            this.fldTo.aqStrID = "t_to";
            this.fldTo.BackColor = System.Drawing.Color.Transparent;
            this.fldTo.Error = "";
            this.fldTo.Location = new System.Drawing.Point(156, 7);
            this.fldTo.Name = "fldTo";
            this.fldTo.Size = new System.Drawing.Size(144, 31);
            this.fldTo.TabIndex = 1;
            this.cmdGo.aqStrID = "t_recompute";
            this.cmdGo.BackColor = System.Drawing.Color.Transparent;
            this.cmdGo.FlatAppearance.BorderSize = 0;
            this.cmdGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdGo.Location = new System.Drawing.Point(310, 10);
            this.cmdGo.Name = "cmdGo";
            this.cmdGo.Size = new System.Drawing.Size(109, 25);
            this.cmdGo.TabIndex = 2;
            this.cmdGo.Text = "Recompute";
            this.cmdGo.UseVisualStyleBackColor = true;
            this.cmdGo.Click += new System.EventHandler(this.cmdGo_Click);
            this.panJVs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panJVs.AutoScroll = true;
            this.panJVs.FlowDirection = FlowDirection.TopDown;
            this.panJVs.WrapContents = false;
            this.panJVs.BorderStyle = BorderStyle.FixedSingle;
            this.panJVs.Location = new System.Drawing.Point(6, 44);
            this.panJVs.Name = "panJVs";
            this.panJVs.Size = new System.Drawing.Size(606, 377);
            this.panJVs.TabIndex = 3;
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(715, 476);
            this.ControlBox = false;
            this.Name = "frmAdjJV";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
