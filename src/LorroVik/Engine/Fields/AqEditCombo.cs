/*
 * A free-text field on an editable combo box whose drop-down list is filled from a loosely typed
 * DataSource. The stored value is the combo's text, whether typed or picked, and an empty string
 * counts as blank. The list is filled when the control loads. A DataSource assigned after that
 * refills the list at once, while one assigned before Load is only kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Engine.Fields
{
    public class AqEditCombo : BaseField
    {
        /// <summary>
        /// Guards the DataSource setter so that filling waits until Load has run.
        /// </summary>
        bool isLoaded = false;
        object dataSource;
        private IContainer components;
        private Controls.acComboBox combobox;


        public AqEditCombo()
        {
            InitializeComponent();
        }
        
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; if (isLoaded) FillList(); }
        }
        
        [DefaultValue(-1)]
        public int MaxLength
        {
            get { return combobox.MaxLength; }
            set { combobox.MaxLength = value; }
        }
        
        protected override void FldSetDefaultValue()
        {
            this.SetValue("");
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
            this.ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            // Any text is accepted; no length or list-membership check is made here.
            this.SetValueNoUpdate(combobox.Text);
        }

        protected override bool ControlPanelAdjusted()
        {
            panControl.Height = combobox.Height;
            return true;
        }

        public override bool FldIsBlank()
        {
            return (string)GetValue() == "";
        }

        public void Set(string val)
        {
            this.SetValue(val);
        }

        /// <summary>
        /// Validates first, so the result is the current combo text rather than the last stored
        /// one.
        /// </summary>
        public string Get()
        {
            this.ValidateAndReadValue();
            return (string)GetValue();
        }

        public Controls.acComboBox GetControl()
        {
            return combobox;
        }

        void combobox_TextChanged(object sender, EventArgs e)
        {
            this.ValueChanged();
        }

        /// <summary>
        /// Accepts List&lt;string&gt;, string[], a pipe-separated string, or
        /// List&lt;CFHistoryItem&gt; using each item's val. Any other type, or null, leaves the
        /// list cleared and empty, and nothing happens in design mode.
        /// </summary>
        void FillList()
        {
            if (!DesignMode)
            {
                combobox.Items.Clear();
                if (dataSource is List<string>)
                {
                    for (int n = 0; n < ((List<string>)dataSource).Count; n++)
                        combobox.Items.Add(((List<string>)dataSource)[n]);
                }
                else if (dataSource is string[])
                {
                    for (int n = 0; n < ((string[])dataSource).Length; n++)
                        combobox.Items.Add(((string[])dataSource)[n]);
                }
                else if (dataSource is string)
                {
                    // Split keeps empty parts: "A||B" yields the items A, an empty string and B,
                    // and "" yields a single empty item.
                    string[] data = ((string)dataSource).Split(new char[] { '|' });
                    for (int n = 0; n < data.Length; n++)
                        combobox.Items.Add(data[n]);
                }
                else if (dataSource is List<CFHistoryItem>)
                {
                    for (int n = 0; n < ((List<CFHistoryItem>)dataSource).Count; n++)
                        combobox.Items.Add(((List<CFHistoryItem>)dataSource)[n].val);
                }
            }
        }

        private void AqEditCombo_Load(object sender, EventArgs e)
        {
            isLoaded = true;
            FillList();
            // Warns when MaxLength is 0 or less, or above 30000, so a combo left at unlimited
            // length is flagged once it loads.
            if (MaxLength <= 0 || MaxLength > 30000)
            {
                SetWarning("Max Width not set");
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
            this.combobox = new Gartevex.LorroVik.Engine.Controls.acComboBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.combobox);
            // 
            // combobox
            // 
            this.combobox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.combobox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combobox.FormattingEnabled = true;
            this.combobox.Location = new System.Drawing.Point(0, 0);
            this.combobox.Name = "combobox";
            this.combobox.Size = new System.Drawing.Size(170, 21);
            this.combobox.TabIndex = 0;
            this.combobox.TextChanged += new System.EventHandler(this.combobox_TextChanged);
            // 
            // AqEditCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqEditCombo";
            this.Load += new System.EventHandler(this.AqEditCombo_Load);
            this.panControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
