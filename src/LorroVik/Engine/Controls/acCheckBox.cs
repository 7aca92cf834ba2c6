using System.ComponentModel;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Engine.Controls
{
    /// <summary>
    /// Check box whose text comes from the string table by ID, so UpdateText can reload it.
    /// </summary>
    public class acCheckBox : CheckBox, ITextUpdater
    {
        public acCheckBox()
        {
            // Flat style is set at construction; the text comes only from the string table.
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        }

        private string _strid;

        [DefaultValue("none")]
        public string aqStrID
        {
            get { return _strid; }
            set
            {
                _strid = value;
                Text = StrTable.GetString(_strid);
            }
        }

        public void UpdateText()
        {
            // Reads the same id again, so a new string table takes effect without setting aqStrID.
            Text = StrTable.GetString(_strid);
        }
    }
}
