/*
 * Lets the user pick a value for each of fifteen combo boxes and stores those values in
 * Options.splitFields, keyed by each box's Tag string. SetValues gives every box the same list
 * from const_split_fields_visibality and shows its stored value. ReadData writes each box's
 * integer back under the same key.
 */
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class frmVouEdOpt : af
    {
        AqQComboBox[] itemEntryFields;

        public frmVouEdOpt()
        {
            InitializeComponent();

            // Only the boxes listed here are loaded and saved; a new box must be added to this
            // array as well.
            itemEntryFields = new AqQComboBox[] { cmdISplitFld01, cmdISplitFld02,
                cmdISplitFld03, cmdISplitFld04, cmdISplitFld05,
                cmdISplitFld06, cmdISplitFld07, cmdISplitFld08,
                cmdISplitFld09, cmdISplitFld10, cmdISplitFld11,
                cmdISplitFld12, cmdISplitFld13, cmdISplitFld14,
                cmdISplitFld15
            };
        }

        #region af Overrides
        public override void ReadData()
        {
            foreach (AqQComboBox item in itemEntryFields)
            {
                // Each box's Tag must hold a string key, or this cast throws.
                Options.splitFields.Set((string)item.Tag, item.GetInt());
            }
        }


        protected override void SetValues()
        {
            // One list object is shared as the DataSource of all fifteen boxes.
            QList onoff = const_split_fields_visibality.GetQList();
            
            foreach (AqQComboBox item in itemEntryFields)
            {
                item.DataSource = onoff;
                item.FillList();
                item.Set(Options.splitFields.Get((string)item.Tag));
            }
        }

        #endregion
    }
}
