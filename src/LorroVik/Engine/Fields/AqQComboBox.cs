using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Engine.Fields
{
    /// <summary>
    /// Drop-down list field filled from a QList. Its value is the id of the chosen item (an int,
    /// a Guid, a decimal or a string, as the list holds). Typing a letter picks the next item
    /// starting with it. An id that is not in the list shows as no choice and reads back as the
    /// list's default id.
    /// </summary>
    public class AqQComboBox : BaseField
    {
        QList dataSource;
        bool filled;
        private acComboBox combobox;

        public AqQComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The items; FillList shows them (done at load when not done before).
        /// </summary>
        [DefaultValue(null)]
        public QList DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        /// <summary>
        /// Puts the items of DataSource in the list and shows the current value among them.
        /// </summary>
        public void FillList()
        {
            // The flag is restored to its old value, not cleared. A fill during an outer set keeps
            // that set's flag.
            bool old = isSettingValue;
            isSettingValue = true;
            combobox.BeginUpdate();
            combobox.Items.Clear();
            if (dataSource != null)
                foreach (QListItem it in dataSource.data)
                    combobox.Items.Add(it);
            combobox.EndUpdate();
            isSettingValue = old;
            filled = true;
            // Before filling the value cannot be found among the items, so it is shown again now.
            DisplayValue();
        }

        /// <summary>
        /// Index of the item whose id equals id, -1 when none does.
        /// </summary>
        int IndexOfId(object id)
        {
            if (id == null) return -1;
            for (int i = 0; i < combobox.Items.Count; i++)
            {
                QListItem it = (QListItem)combobox.Items[i];
                if (SameId(it.id, id)) return i;
            }
            return -1;
        }

        /// <summary>
        /// Ids match when equal, or when both are whole numbers of the same value (an enum value
        /// matches its number).
        /// </summary>
        internal static bool SameId(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            // An enum member of value 2 matches the int 2. Other numeric types match only by
            // Equals, so 2m does not match 2.
            return (a is int || a is Enum) && (b is int || b is Enum) && Convert.ToInt64(a) == Convert.ToInt64(b);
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
            combobox.SelectedIndex = IndexOfId(GetValue());
        }

        protected override void ShowEditValue()
        {
            ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            // No choice reads back as DefaultId, which is null when there is no list.
            SetValueNoUpdate(combobox.SelectedIndex < 0 ? DefaultId : ((QListItem)combobox.SelectedItem).id);
        }

        public override bool FldIsBlank()
        {
            // Blank means the value is not among the items, which is also the case before
            // FillList.
            return IndexOfId(GetValue()) < 0;
        }

        protected override bool ControlPanelAdjusted()
        {
            panControl.Height = combobox.Height;
            return true;
        }

        public override void SelectAll()
        {
            combobox.Focus();
        }

        public void Set(object id)
        {
            SetValue(id);
        }

        /// <summary>
        /// Chooses the item with this name; a name not in the list leaves no choice.
        /// </summary>
        public void SetName(string name)
        {
            // With duplicate names the first wins. An unknown name falls back to DefaultId.
            object id = DefaultId;
            if (dataSource != null)
                foreach (QListItem it in dataSource.data)
                    if (it.name == name) { id = it.id; break; }
            SetValue(id);
        }

        public string GetName()
        {
            int i = IndexOfId(GetValue());
            return i < 0 ? "" : ((QListItem)combobox.Items[i]).name;
        }

        public int GetInt()
        {
            object v = GetValue();
            // Any non-whole value, null included, gives -1.
            return v is int || v is Enum ? Convert.ToInt32(v) : -1;
        }

        public Guid GetGuid()
        {
            object v = GetValue();
            return v is Guid ? (Guid)v : Guid.Empty;
        }

        public decimal GetAmount()
        {
            object v = GetValue();
            // Null, Guid and string ids give 0; other ids go through Convert.ToDecimal.
            if (v == null || v is Guid || v is string) return 0m;
            return Convert.ToDecimal(v);
        }

        public acComboBox GetControl()
        {
            return combobox;
        }

        private void combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void AqQComboBox_Load(object sender, EventArgs e)
        {
            // A DataSource set after load is shown only when FillList is called.
            if (!DesignMode && !filled && dataSource != null)
                FillList();
        }

        private void InitializeComponent()
        {
            this.combobox = new acComboBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            this.panControl.Controls.Add(this.combobox);
            this.combobox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.combobox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox.FlatStyle = FlatStyle.Flat;
            this.combobox.FormattingEnabled = true;
            this.combobox.Location = new System.Drawing.Point(0, 0);
            this.combobox.Name = "combobox";
            this.combobox.Size = new System.Drawing.Size(170, 23);
            this.combobox.TabIndex = 0;
            this.combobox.SelectedIndexChanged += new EventHandler(this.combobox_SelectedIndexChanged);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "AqQComboBox";
            this.Load += new EventHandler(this.AqQComboBox_Load);
            this.panControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
