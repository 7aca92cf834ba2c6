/*
 * Form field that holds a Guid picked from a named object list, showing the record's name in a
 * text box and turning typed names back into ids. DataSource binds the field to a list from
 * OLManager, and that one object serves as both IGridData and IObjList. Typed text becomes the
 * stored id only when validation runs, so until then the text and the value can differ. An empty
 * Guid stands for no selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.ComponentModel;
using Gartevex;

using Gartevex.UI.other;
using Gartevex.LorroVik.Forms.Other;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqObjGrid : BaseField
    {
        /// <summary>
        /// Name passed to OLManager when the data source is set, kept so the getter can return it.
        /// </summary>
        private string dataSource;
        private IGridData listData;
        private IObjList objList;

        public AqObjGrid()
            : base()
        {
            InitializeComponent();
        }

        #region Properties...

        [Browsable(true)]
        [DisplayName("Data source")]
        public string DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
                // In the designer no list is looked up, so listData and objList stay null until
                // the property is set at run time.
                if (!DesignMode)
                {
                    // The returned list must implement both interfaces; a list of another type
                    // makes the cast throw.
                    listData = (IGridData)OLManager.GetObjList(dataSource);
                    objList = (IObjList)listData;
                }

            }
        }
        #endregion

        protected override void FldSetDefaultValue()
        {
            SetValue(Guid.Empty);
            textbox.Text = "";
        }

        public override void SelectAll()
        {
            textbox.SelectAll();
        }

        #region Show value...
        protected override void ShowDisplayValue()
        {
            // An empty value leaves the text untouched, so typed text that matched nothing stays
            // visible.
            if ((Guid)GetValue() == Guid.Empty)
                return;
            textbox.Text = objList.GetName((Guid)GetValue());
        }
        protected override void ShowEditValue()
        {
            if ((Guid)GetValue() == Guid.Empty)
                return;
            textbox.Text = objList.GetName((Guid)GetValue());
        }
        #endregion

        public override void Clear()
        {
            SetValue(Guid.Empty);
            textbox.Text = "";
        }

        #region Set & Get values

        /// <summary>
        /// Compares the id the current text would resolve to against the stored value and raises
        /// ValueChanged when they differ; the id itself is stored later by FldValidateAndReadValue.
        /// </summary>
        private void SetNewValue()
        {
            Guid oldVal = (Guid)GetValue();

            Guid id = objList.GetId(textbox.Text);
            if (id != oldVal)
                ValueChanged();
        }

        #endregion

        protected override void FldValidateAndReadValue()
        {
            // Blank or whitespace-only text clears any error and stores the empty Guid, so a blank
            // field passes validation here.
            if (textbox.Text.Trim() == "")
            {
                this.Error = "";
                SetValue(Guid.Empty);
                return;
            }

            // The looked-up id is stored even when empty, so an unmatched name leaves the value
            // empty and sets an error naming the field's label.
            Guid id = objList.GetId(textbox.Text);
            SetValue(id);

            if (id == Guid.Empty)
                this.Error = String.Format(StrTable.GetString("err_invalid_fld"), label.Text);
        }

        protected override bool ControlPanelAdjusted()
        {
            panControl.Height = textbox.Height;
            return true;
        }

        /// <summary>
        /// Blankness comes from the stored Guid, not the text, so typing that has not been
        /// validated still counts as blank.
        /// </summary>
        public override bool FldIsBlank()
        {
            return ((Guid)GetValue() == Guid.Empty);
        }

        public void Set(Guid val)
        {
            SetValue(val);
        }
        public Guid Get()
        {
            // Validation runs first so the returned Guid follows the current text rather than the
            // last stored value.
            ValidateAndReadValue();
            return (Guid)GetValue();
        }

        private void textbox_TextChanged(object sender, EventArgs e)
        {
            SetNewValue();
        }

        #region Implement Dump/Restore methods

        public override string GetDumpVal()
        {
            return textbox.Text;
        }

        public override void SetDumpVal(string val)
        {
            // Restoring sets only the text; the Guid is resolved when validation next runs.
            textbox.Text = val;
            ValueChanged();
        }
        #endregion

        private void textbox_Leave(object sender, EventArgs e)
        {
        }
    }
}
