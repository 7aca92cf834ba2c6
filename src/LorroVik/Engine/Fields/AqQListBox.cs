/*
 * A list field whose value is the id of a QListItem, not the item itself. FillList copies the
 * QList's items into the inner ListBox and then shows the stored value by finding the item with a
 * matching id. Reading the field takes the selected item's id, or the list's default id when
 * nothing is selected. Double clicks raise aqDoubleClick with the item's id.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Engine.Fields
{
    /// <summary>
    /// List field filled from a QList; its value is the id of the selected item. A double click on
    /// an item raises aqDoubleClick with its id.
    /// </summary>
    public class AqQListBox : BaseField
    {
        QList dataSource;
        /// <summary>
        /// Set by FillList, so the fill on Load is skipped once the list has been filled
        /// explicitly.
        /// </summary>
        bool filled;
        private ListBox listbox;

        ItemDoubleClicked dbl;
        public event ItemDoubleClicked aqDoubleClick
        {
            add { dbl += value; }
            remove { dbl -= value; }
        }

        public AqQListBox()
        {
            InitializeComponent();
        }

        [DefaultValue(null)]
        public QList DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public void FillList()
        {
            // The old flag is restored afterwards rather than cleared, so a call nested inside
            // another value update keeps the outer setting.
            bool old = isSettingValue;
            isSettingValue = true;
            listbox.BeginUpdate();
            listbox.Items.Clear();
            if (dataSource != null)
                foreach (QListItem it in dataSource.data)
                    listbox.Items.Add(it);
            listbox.EndUpdate();
            isSettingValue = old;
            filled = true;
            DisplayValue();
        }

        int IndexOfId(object id)
        {
            // A null value matches no item, so it leaves nothing selected.
            if (id == null) return -1;
            for (int i = 0; i < listbox.Items.Count; i++)
                if (AqQComboBox.SameId(((QListItem)listbox.Items[i]).id, id)) return i;
            return -1;
        }

        object DefaultId
        {
            get { return dataSource == null ? null : dataSource.defValue; }
        }

        protected override void FldSetDefaultValue()
        {
            SetValue(DefaultId);
        }

        protected override void ShowDisplayValue()
        {
            // A value missing from the list gives -1, which clears the selection.
            listbox.SelectedIndex = IndexOfId(GetValue());
        }

        protected override void ShowEditValue()
        {
            ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            // With no selection this stores the default id, which is null when there is no data
            // source.
            SetValueNoUpdate(listbox.SelectedIndex < 0 ? DefaultId : ((QListItem)listbox.SelectedItem).id);
        }

        public override bool FldIsBlank()
        {
            return IndexOfId(GetValue()) < 0;
        }

        public void Set(object id)
        {
            SetValue(id);
        }

        public int GetInt()
        {
            object v = GetValue();
            // An enum value converts to its underlying number; any other type, and null, gives -1.
            return v is int || v is Enum ? Convert.ToInt32(v) : -1;
        }

        public Guid GetGuid()
        {
            object v = GetValue();
            return v is Guid ? (Guid)v : Guid.Empty;
        }

        private void listbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void listbox_DoubleClick(object sender, EventArgs e)
        {
            if (listbox.SelectedIndex >= 0 && dbl != null)
                dbl(((QListItem)listbox.SelectedItem).id);
        }

        private void AqQListBox_Load(object sender, EventArgs e)
        {
            if (!DesignMode && !filled && dataSource != null)
                FillList();
        }

        private void InitializeComponent()
        {
            this.listbox = new ListBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            this.panControl.Controls.Add(this.listbox);
            this.listbox.Dock = DockStyle.Fill;
            this.listbox.BorderStyle = BorderStyle.FixedSingle;
            this.listbox.IntegralHeight = false;
            this.listbox.FormattingEnabled = true;
            this.listbox.Name = "listbox";
            this.listbox.TabIndex = 0;
            this.listbox.SelectedIndexChanged += new EventHandler(this.listbox_SelectedIndexChanged);
            this.listbox.DoubleClick += new EventHandler(this.listbox_DoubleClick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "AqQListBox";
            this.Load += new EventHandler(this.AqQListBox_Load);
            this.panControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
