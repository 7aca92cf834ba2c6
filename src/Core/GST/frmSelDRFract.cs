/*
 * Lets the user pick one date-range fraction from a list passed into the constructor. FillList
 * shows each fraction as a grid row with its from date, to date and registration type name, using
 * the list index as the row id. The OK button is enabled only while the grid reports a selected
 * row. ReadData maps the selected row id back to the list and stores that fraction in result, or
 * null when no row is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Core.GST
{
    public class frmSelDRFract : af
    {
        private List<dateRangeFraction> fractlist;
        private string func;
        /// <summary>
        /// Set by ReadData: the selected fraction, or null when no row is selected.
        /// </summary>
        public dateRangeFraction result;
        private IContainer components;
        private acEditGrid Grid;
        private pfSML smlHelp;

        public frmSelDRFract(List<dateRangeFraction> fractlist, string func)
        {
            this.fractlist = fractlist;
            this.func = func;
            InitializeComponent();
        }

        private void frmSelDRFract_Load(object sender, EventArgs e)
        {
            // The string table entry is a format string, and func fills its first placeholder.
            smlHelp.SMLText = string.Format(Gartevex.Core.Common.StrTable.GetString("sml_sel_dr_frag"), (object)func);
            FillList();
        }

        private void Grid_aqDoubleClick(object id)
        {
            // Double-clicking a row accepts the dialog directly through the base form's
            // AcceptDialog.
            AcceptDialog();
        }

        private void FillList()
        {
            EditGridData gridData = new EditGridData();
            List<GridColumn> columns = new List<GridColumn>();
            GridColumn colFrom = new GridColumn();
            colFrom.Title = "t_from";
            colFrom.Width = 150;
            colFrom.@type = ColumnType.CT_DATE;
            columns.Add(colFrom);
            GridColumn colTo = new GridColumn();
            colTo.Title = "t_to";
            colTo.Width = 150;
            colTo.@type = ColumnType.CT_DATE;
            columns.Add(colTo);
            GridColumn colRegType = new GridColumn();
            colRegType.Title = "t_reg_type";
            colRegType.Width = 150;
            colRegType.@type = ColumnType.CT_STRING;
            columns.Add(colRegType);
            gridData.Init(columns);
            for (int i = 0; i < fractlist.Count; i++)
            {
                // The row id is the list index i, so GetSelectedInt later returns an index into
                // fractlist.
                gridData.BegingRow((object)i);
                gridData.AddCell((object)fractlist[i].from);
                gridData.AddCell((object)fractlist[i].to);
                // The grid shows the registration type's name from iePartyType.GetName, not its
                // raw value.
                string typeName = iePartyType.GetName(fractlist[i].regtype);
                gridData.AddCell((object)typeName);
                gridData.EndRow();
            }
            Grid.Init((IGridData)gridData, (List<LccDef>)null);
            // Runs once after Init so the OK button's state matches the grid's initial selection.
            Grid_aqValueChanged();
        }

        private void Grid_aqValueChanged()
        {
            int selectedInt = Grid.GetSelectedInt();
            // A value of -1 means no row is selected.
            if (selectedInt == -1)
            {
                DisableButton("b_ok");
            }
            else
            {
                EnableButton("b_ok");
            }
        }

        public override void ReadData()
        {
            int selectedInt = Grid.GetSelectedInt();
            if (selectedInt == -1)
            {
                result = null;
            }
            else
            {
                result = fractlist[selectedInt];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The "b_ok" name used by EnableButton and DisableButton is one of the buttons declared in
        /// aqButtons here.
        /// </summary>
        private void InitializeComponent()
        {
            Grid = new acEditGrid();
            smlHelp = new pfSML();
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            this.SuspendLayout();
            panExHelp.Location = new Point(0, 39);
            panExHelp.Size = new Size(484, 395);
            panCtrls.Controls.Add((Control)smlHelp);
            panCtrls.Controls.Add((Control)Grid);
            panCtrls.Location = new Point(4, 4);
            panCtrls.Size = new Size(389, 387);
            panButtons.Location = new Point(397, 4);
            panButtons.Size = new Size(83, 324);
            panAnch.Location = new Point(397, 332);
            panAnch.Size = new Size(83, 59);
            Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Grid.aqCusPaintWidht = 0;
            Grid.aqMultiSelect = true;
            Grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Grid.Location = new Point(6, 94);
            Grid.Name = "Grid";
            Grid.Size = new Size(377, 286);
            Grid.TabIndex = 1020;
            Grid.aqValueChanged += new ValueChanged(Grid_aqValueChanged);
            Grid.aqDoubleClick += new ItemDoubleClicked(Grid_aqDoubleClick);
            smlHelp.aqStrID = null;
            smlHelp.BackColor = Color.Transparent;
            smlHelp.Location = new Point(7, 12);
            smlHelp.Name = "smlHelp";
            smlHelp.Size = new Size(375, 71);
            smlHelp.SMLText = "";
            smlHelp.TabIndex = 1021;
            aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 434);
            ControlBox = false;
            this.Name = "frmSelDRFract";
            Load += new EventHandler(frmSelDRFract_Load);
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
