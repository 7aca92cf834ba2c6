/*
 * Flat radio button whose caption is looked up in StrTable from the string id held in aqStrID.
 * UpdateText, from ITextUpdater, repeats that lookup.
 */
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Engine.Controls
{
    class acRadioButton : RadioButton, ITextUpdater
    {
        public acRadioButton()
        {
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        }

        private string _strid;

        [DefaultValue("none")]
        public string aqStrID
        {
            get
            {
                return _strid;
            }
            set
            {
                _strid = value;
                Text = StrTable.GetString(_strid);
            }
        }

        public void UpdateText()
        {
            // Re-reads the caption for the stored id without assigning a new id.
            Text = StrTable.GetString(_strid);
        }
    }
}
