/*
 * A drop-down field on BaseField that holds a string chosen from an acComboBox. Its items come
 * from DataSource, which is copied into the combo once when the control loads at run time, so the
 * list must be set before Load. ShowDisplayValue writes the value into the combo's text and
 * FldValidateAndReadValue reads the text back, while changes to the text or the selection report
 * ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqListCombo : BaseField
    {
        /// <summary>
        /// A null list means the combo gets no items at Load, and entries added to the list after
        /// Load never reach the combo.
        /// </summary>
        private List<string> dataSource;

        public List<string> DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public AqListCombo()
        {
            InitializeComponent();
        }

        [DefaultValue(-1)]
        public int MaxLength
        {
            get
            {
                return this.combobox.MaxLength;
            }
            set
            {
                this.combobox.MaxLength = value;
            }
        }

        protected override void FldSetDefaultValue()
        {
            SetValue("");
        }
                
        public override void SelectAll()
        {            
            combobox.SelectAll();   
        }

        protected override void ShowDisplayValue()
        {
            combobox.Text = (string)GetValue();
        }

        protected override void ShowEditValue()
        {
            ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            // The stored value is whatever text the combo shows when the value is read, not the
            // selected index.
            SetValueNoUpdate(combobox.Text);
        }

        protected override bool ControlPanelAdjusted()
        {
            // The panel is exactly as tall as the combo, 23 with the designer size.
            panControl.Height = combobox.Height;            
            return true;
        }

        public override bool FldIsBlank()
        {
            return ((string)GetValue() == "");
        }

        public void Set(String val)
        {
            SetValue(val);
        }

        public String Get()
        {
            ValidateAndReadValue();
            return (string)GetValue();
        }

        public Controls.acComboBox GetControl()
        {
            return combobox;
        }

        private void combobox_TextChanged(object sender, EventArgs e)
        {
            // Picking an item can change both the text and the index, so one pick may report
            // ValueChanged twice.
            ValueChanged();
        }

        private void AqListCombo_Load(object sender, EventArgs e)
        {
            // The DesignMode check keeps the designer from filling in items, and each string is
            // added in list order.
            if (!this.DesignMode && this.dataSource != null)
            {
                for (int i = 0; i < dataSource.Count; i++)
                {
                    this.combobox.Items.Add(this.dataSource[i]);
                }
            }
        }
        
        private void combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }        
    }
}
