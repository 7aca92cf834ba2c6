/*
 * Label whose text comes from the string table by ID: setting aqStrID looks the text up at once,
 * and UpdateText repeats the lookup with the stored ID.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Engine.Controls
{
    class acLabel : Label, ITextUpdater
    {
        string _strid;

        [System.ComponentModel.DefaultValue("none")]
        public string aqStrID
        {
            get { return _strid; }
            set { _strid = value; Text = StrTable.GetString(_strid); }
        }

        public void UpdateText()
        {
            Text = StrTable.GetString(_strid);
        }
    }
}
