/*
 * A field whose value is a set of Guids. The user selects rows in a grid bound to the object list
 * named by DataSource and moves them into a selected list, or back out of it. The items list holds
 * the value, and lstSelected is a view of it rebuilt and sorted by name on every change. Set looks
 * up names through objList, so DataSource must be set before Set or the value comes out empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.LorroVik.Engine.Fields
{
    public class AqObjMultiSel : BaseField
    {
        string dataSource;
        /// <summary>
        /// sc is applied only when the source is set, so changing sc later has no effect until
        /// DataSource is set again. A null or empty name is ignored.
        /// </summary>
        public string DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (!DesignMode && !string.IsNullOrEmpty(dataSource))
                {
                    listData = (IGridData)OLManager.GetObjList(dataSource);
                    objList = (IObjList)listData;
                    objList.Enable(sc);
                    grid.Init(listData, null);
                }
            }
        }

        IGridData listData;
        IObjList objList;
        public SelectionCriteria sc;

        /// <summary>
        /// The field's value. Each entry pairs a display name with an id.
        /// </summary>
        List<SelectedItem> items = new List<SelectedItem>();

        private IContainer components;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private acButton cmdRemove;
        private acButton cmdAdd;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid grid;
        private acListBox lstSelected;

        public AqObjMultiSel()
        {
            InitializeComponent();
            sc = SelectionCriteria.all;
        }

        private void AqObjMultiSel_Load(object sender, EventArgs e)
        {
            // items exists from construction, so a value set before Load is kept here.
            if (listData != null)
                grid.Init(listData, null);
            FillList();
        }

        /// <summary>
        /// Sorts items in place by name, so Get also returns ids in name order after each refill.
        /// </summary>
        void FillList()
        {
            lstSelected.Items.Clear();
            items.Sort();
            foreach (SelectedItem item in items)
                lstSelected.Items.Add(item);
        }

        /// <summary>
        /// Each grid Guid is checked by a linear scan of items. If A is already present and A and B
        /// are selected, only B is added.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            List<Guid> selectedList = grid.GetSelectedGuidList();
            foreach (Guid id in selectedList)
            {
                int i = 0;
                for (; i < items.Count; i++)
                    if (items[i].id == id) break;
                if (i == items.Count)
                {
                    SelectedItem newItem = new SelectedItem(objList.GetName(id), id);
                    items.Add(newItem);
                }
            }
            FillList();
        }

        /// <summary>
        /// Removal works by reference, because SelectedItem does not override Equals and the list
        /// box holds the same objects as items.
        /// </summary>
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            foreach (object obj in lstSelected.SelectedItems)
                items.Remove((SelectedItem)obj);
            FillList();
        }

        /// <summary>
        /// Replaces the whole selection without removing duplicates. When objList is null it
        /// silently leaves the selection empty.
        /// </summary>
        public void Set(List<Guid> val)
        {
            items.Clear();
            if (objList != null)
            {
                foreach (Guid id in val)
                    items.Add(new SelectedItem(objList.GetName(id), id));
            }
            FillList();
        }

        public List<Guid> Get()
        {
            List<Guid> ret = new List<Guid>();
            foreach (SelectedItem item in items)
                ret.Add(item.id);
            return ret;
        }

        public override bool FldIsBlank()
        {
            return Get().Count == 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.splitContainer2 = new SplitContainer();
            this.cmdRemove = new acButton();
            this.cmdAdd = new acButton();
            this.lstSelected = new acListBox();
            this.panControl.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.splitContainer1);
            this.panControl.Margin = new Padding(0);
            this.panControl.Size = new Size(772, 448);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.BackColor = Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.grid);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(772, 448);
            this.splitContainer1.SplitterDistance = 452;
            this.splitContainer1.TabIndex = 0;
            // 
            // grid
            // 
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.aqMultiSelect = true;
            this.grid.BorderStyle = BorderStyle.FixedSingle;
            this.grid.Location = new Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new Size(450, 445);
            this.grid.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.cmdRemove);
            this.splitContainer2.Panel1.Controls.Add(this.cmdAdd);
            this.splitContainer2.Panel2.Controls.Add(this.lstSelected);
            this.splitContainer2.Size = new Size(316, 448);
            this.splitContainer2.SplitterDistance = 83;
            this.splitContainer2.TabIndex = 0;
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = AnchorStyles.None;
            this.cmdRemove.aqStrID = "b_left_remove";
            this.cmdRemove.BackColor = Color.Transparent;
            this.cmdRemove.FlatAppearance.BorderSize = 0;
            this.cmdRemove.FlatStyle = FlatStyle.Flat;
            this.cmdRemove.Location = new Point(3, 192);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new Size(77, 25);
            this.cmdRemove.TabIndex = 0;
            this.cmdRemove.Text = "<< Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.Click += new EventHandler(this.cmdRemove_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = AnchorStyles.None;
            this.cmdAdd.aqStrID = "b_add_right";
            this.cmdAdd.BackColor = Color.Transparent;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = FlatStyle.Flat;
            this.cmdAdd.Location = new Point(3, 161);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new Size(77, 25);
            this.cmdAdd.TabIndex = 0;
            this.cmdAdd.Text = "Add >>";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new EventHandler(this.cmdAdd_Click);
            // 
            // lstSelected
            // 
            this.lstSelected.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstSelected.BorderStyle = BorderStyle.FixedSingle;
            this.lstSelected.FormattingEnabled = true;
            this.lstSelected.IntegralHeight = false;
            this.lstSelected.ItemHeight = 15;
            this.lstSelected.Location = new Point(0, 0);
            this.lstSelected.Name = "lstSelected";
            this.lstSelected.SelectionMode = SelectionMode.MultiSimple;
            this.lstSelected.Size = new Size(229, 445);
            this.lstSelected.TabIndex = 0;
            // 
            // AqObjMultiSel
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "AqObjMultiSel";
            this.Size = new Size(837, 449);
            this.Load += new EventHandler(this.AqObjMultiSel_Load);
            this.panControl.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// A name and id pair. It sorts by name with string.CompareTo, and ToString gives the list box
    /// its display text.
    /// </summary>
    class SelectedItem : IComparable
    {
        public string name;
        public Guid id;
        public SelectedItem(string name, Guid id)
        {
            this.name = name;
            this.id = id;
        }

        public int CompareTo(object obj)
        {
            return this.name.CompareTo(((SelectedItem)obj).name);
        }

        public override string ToString()
        {
            return name;
        }
    }
}
