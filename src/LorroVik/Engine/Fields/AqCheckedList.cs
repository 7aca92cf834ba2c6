/*
 * A multi-select field that shows the items of a QList in a checked list box and exchanges the ids
 * of the checked items. FillList copies the QList rows into the box; this happens on Load outside
 * design mode, or when a caller invokes it after changing DataSource. Set checks the rows whose id
 * matches a given Guid or int, and Get collects the ids of checked rows. Both work on the list box
 * directly, not through the base value store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace Gartevex.LorroVik.Engine.Fields
{
    public class AqCheckedList : BaseField
    {
        QList dataSource;
        private IContainer components;
        private CheckedListBox listbox;

        public AqCheckedList()
        {
            InitializeComponent();
        }

        public QList DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        /// <summary>
        /// Rebuilds the list from scratch, so any existing checks are lost; a null DataSource
        /// leaves the box empty.
        /// </summary>
        public void FillList()
        {
            listbox.Items.Clear();
            if (dataSource != null)
            {
                for (int n = 0; n < dataSource.data.Count; n++)
                    listbox.Items.Add(dataSource.data[n]);
            }
        }

        public bool FillingItems { get; set; }

        /// <summary>
        /// While FillingItems is true, the state the list box proposes is kept. Otherwise the new
        /// state is set to the opposite of the current one, and an indeterminate item keeps its
        /// proposed state.
        /// </summary>
        private void list_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (FillingItems)
            {
                return;
            }
            switch (e.CurrentValue)
            {
                case CheckState.Checked:
                    e.NewValue=CheckState.Unchecked;
                    break;
                case CheckState.Unchecked:
                    e.NewValue=CheckState.Checked;
                    break;
            }
        }

        public CheckedListBox GetControl()
        {
            return listbox;
        }

        /// <summary>
        /// Clears every check before applying the ids in val, so a null or empty val leaves nothing
        /// checked.
        /// </summary>
        public void Set(List<object> val)
        {
            for (int n = 0; n < listbox.Items.Count; n++)
                listbox.SetItemChecked(n, false);
            
            if (val != null)
            {
                foreach (object obj in val)
                {
                    for (int nL = 0; nL < listbox.Items.Count; nL++)
                    {
                        QListItem itm = listbox.Items[nL] as QListItem;
                        if (itm != null)
                        {
                            // A row matches only when both ids are Guid or both are int, with
                            // equal values. An id of any other type, or a row that is not a
                            // QListItem, is never checked.
                            if (itm.id is Guid && obj is Guid && ((Guid)itm.id == (Guid)obj)
                                || itm.id is int && obj is int && ((int)itm.id == (int)obj))
                            {
                                listbox.SetItemChecked(nL, true);
                            }
                        }
                    }
                }
            }
        }

        public List<object> Get()
        {
            List<object> lst=new List<object>();
            // Checked rows that are not QListItem are skipped, so the result can be shorter than
            // the number of checked rows.
            foreach (object obj in listbox.CheckedItems)
            {
                QListItem itm = obj as QListItem;
                if (itm != null)
                {
                    lst.Add(itm.id);
                }
            }
            return lst;
        }

        public override bool FldIsBlank()
        {
            return Get().Count==0;
        }

        private void AqCheckedList_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                FillList();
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listbox = new System.Windows.Forms.CheckedListBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.listbox);
            this.panControl.Size = new System.Drawing.Size(170, 166);
            // 
            // listbox
            // 
            this.listbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listbox.CheckOnClick = true;
            this.listbox.IntegralHeight = false;
            this.listbox.Location = new System.Drawing.Point(0, 0);
            this.listbox.Name = "listbox";
            this.listbox.Size = new System.Drawing.Size(170, 166);
            this.listbox.TabIndex = 1;
            this.listbox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.list_ItemCheck);
            // 
            // AqCheckedList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqCheckedList";
            this.Size = new System.Drawing.Size(232, 167);
            this.Load += new System.EventHandler(this.AqCheckedList_Load);
            this.panControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
