/*
 * A date field typed as text, in which DataBase.MinDate stands for blank. MinDate is the default,
 * Clear sets it, it displays as an empty box, and FldIsBlank tests for it. FldValidateAndReadValue
 * parses the text relative to ReferanceDate, rejects dates below a lower limit, and stores the
 * date only when no error was raised. The dump methods pass the raw text through without parsing
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Engine.Fields
{
    public class AqDate : BaseField
    {
        private IContainer components;
        private Controls.acTextBox textbox;
        /// <summary>
        /// Passed to Util.TryParseDate as the reference date for parsing; the constructor sets it
        /// to the current time.
        /// </summary>
        public DateTime ReferanceDate;

        public AqDate()
        {
            ReferanceDate = DateTime.Now;
            InitializeComponent();
        }

        protected override void FldSetDefaultValue()
        {
            this.SetValue(DataBase.MinDate);
        }

        public override void SelectAll()
        {
            textbox.SelectAll();
        }

        protected override void ShowDisplayValue()
        {
            // The display and edit formats differ only through the two Util formatters, and
            // MinDate shows as an empty box in both.
            if ((DateTime)GetValue() == DataBase.MinDate)
            {
                textbox.Text = "";
            }
            else
            {
                textbox.Text = Util.DateToStringDisp((DateTime)GetValue());
            }
        }

        protected override void ShowEditValue()
        {
            if ((DateTime)GetValue() == DataBase.MinDate)
            {
                textbox.Text = "";
            }
            else
            {
                textbox.Text = Util.DateToStringEdit((DateTime)GetValue());
            }
        }

        public override void Clear()
        {
            this.SetValue(DataBase.MinDate);
        }

        /// <summary>
        /// Chooses the lower limit: 1 January 1900 when true, otherwise the company's books start
        /// date.
        /// </summary>
        [DefaultValue(false)]
        public bool IsNonAccounting { get; set; }
        protected override void FldValidateAndReadValue()
        {
            DateTime dt = DataBase.MinDate;
            // Empty or all-space text stores the blank sentinel and sets no error.
            if (textbox.Text.Trim() == "")
            {
                this.SetValueNoUpdate(DataBase.MinDate);
                return;
            }
            if (!Util.TryParseDate(textbox.Text, out dt, ReferanceDate))
            {
                this.Error = "Invalid Date";
            }
            // Both later steps test whether Error is empty, so they assume it is empty on entry. A
            // failed parse skips the range check and the store, leaving the old value in place.
            if (this.Error == "")
            {
                DateTime minDate;
                if (IsNonAccounting)
                {
                    minDate = new DateTime(1900, 1, 1);
                }
                else
                {
                    minDate = Company.info.bksStartDate;
                }
                // Example: an input one day before minDate sets the error and nothing is stored,
                // while an input equal to minDate passes.
                if (dt < minDate)
                    this.Error = "Date cannot be earlier that " + Util.DateToStringDisp(minDate);
            }
            if (this.Error == "")
            {
                this.SetValueNoUpdate(dt);
            }
        }

        protected override bool ControlPanelAdjusted()
        {
            panControl.Height = textbox.Height;
            return true;
        }

        public override bool FldIsBlank()
        {
            return (DateTime)GetValue() == DataBase.MinDate;
        }

        public void Set(DateTime val)
        {
            this.SetValue(val);
        }

        public DateTime Get()
        {
            this.ValidateAndReadValue();
            return (DateTime)GetValue();
        }

        void textbox_TextChanged(object sender, EventArgs e)
        {
            this.ValueChanged();
        }

        public override string GetDumpVal()
        {
            return textbox.Text;
        }
        /// <summary>
        /// Writes the raw text and raises ValueChanged without parsing it here.
        /// </summary>
        public override void SetDumpVal(string val)
        {
            textbox.Text = val;
            this.ValueChanged();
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
            this.textbox = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.textbox);
            this.panControl.Size = new System.Drawing.Size(148, 23);
            // 
            // textbox
            // 
            this.textbox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textbox.Location = new System.Drawing.Point(0, 0);
            this.textbox.Name = "textbox";
            this.textbox.Size = new System.Drawing.Size(148, 20);
            this.textbox.TabIndex = 2;
            this.textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // AqDate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqDate";
            this.Size = new System.Drawing.Size(210, 24);
            this.panControl.ResumeLayout(false);
            this.panControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
