/*
 * Shows an OK/Cancel dialog that asks for a godown and a date, both marked required. SetValues
 * starts the godown search empty, and ReadData copies the two field values into the public
 * result_godown and result_date fields for the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.ForceBal
{
    public class frmForceBalHeader : af
    {
        /// <summary>
        /// Set only by ReadData; until then it keeps the default Guid.Empty.
        /// </summary>
        public Guid result_godown;
        public DateTime result_date;

        public frmForceBalHeader()
        {
            InitializeComponent();
        }

        protected override void SetValues()
        {
            // Starts with no godown selected; fldDate is not set here and keeps whatever value
            // AqDate starts with.
            fldGodown.Set(Guid.Empty);
        }
        /// <summary>
        /// Update class properties with form's fields values
        /// </summary>
        public override void ReadData()
        {
            result_godown = fldGodown.Get();
            result_date = fldDate.Get();
        }

        #region Dispose, InitializeComponent
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldGodown = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(425, 177);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldGodown);
            this.panCtrls.Controls.Add(this.fldDate);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(330, 169);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(338, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 169);
            // 
            // fldGodown
            // 
            this.fldGodown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldGodown.aqStrID = "t_godown";
            this.fldGodown.BackColor = System.Drawing.Color.Transparent;
            this.fldGodown.DataSource = "godown";
            this.fldGodown.Error = "";
            this.fldGodown.IsFieldRequired = true;
            this.fldGodown.LableAlignID = "1";
            this.fldGodown.Location = new System.Drawing.Point(15, 124);
            this.fldGodown.Margin = new System.Windows.Forms.Padding(1);
            this.fldGodown.Name = "fldGodown";
            this.fldGodown.Size = new System.Drawing.Size(300, 26);
            this.fldGodown.TabIndex = 25;
            // 
            // fldDate
            // 
            this.fldDate.aqStrID = "@Date";
            this.fldDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDate.Error = "";
            this.fldDate.IsFieldRequired = true;
            this.fldDate.LableAlignID = "1";
            this.fldDate.Location = new System.Drawing.Point(15, 94);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(195, 26);
            this.fldDate.TabIndex = 24;
            // 
            // frmForceBalHeader
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(425, 216);
            this.ControlBox = false;
            this.Name = "frmForceBalHeader";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Searches the godown data source; ReadData reads its selection back as a Guid.
        /// </summary>
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldGodown;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldDate;
        #endregion
        #endregion
    }
}
