/*
 * Shows a godown's fields in one column. InitializeComponent places nine string fields through
 * AddField, which moves y and the tab index along, and then sizes the panels and the form from the
 * final y. SetValues and ReadData copy each field to and from info.
 */
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    /// <summary>
    /// A godown's name, description and address; the form the godown list opens for GodownInfo.
    /// </summary>
    public class frmGodownInfo : ObjEditForm
    {
        private readonly GodownInfo info;
        private AqString fldName, fldDescr, fldCmpName, fldAddr1, fldAddr2, fldCity, fldState, fldCountry, fldPin;

        public frmGodownInfo(object obj)
            : base(OLManager.Godowns, obj)
        {
            info = (GodownInfo)obj;
            InitializeComponent();
        }

        /// <summary>
        /// With nine fields y ends at 10 + 9 × 30 = 280. That gives panCtrls a height of 280,
        /// panExHelp 288 and the client area 327.
        /// </summary>
        private void InitializeComponent()
        {
            fldName = new AqString();
            fldDescr = new AqString();
            fldCmpName = new AqString();
            fldAddr1 = new AqString();
            fldAddr2 = new AqString();
            fldCity = new AqString();
            fldState = new AqString();
            fldCountry = new AqString();
            fldPin = new AqString();
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            SuspendLayout();
            int y = 10, tab = 0;
            AddField(fldName, "t_name", 60, ref y, ref tab);
            AddField(fldDescr, "t_descr", 120, ref y, ref tab);
            AddField(fldCmpName, "@Company Name", 60, ref y, ref tab);
            AddField(fldAddr1, "t_addr1", 120, ref y, ref tab);
            AddField(fldAddr2, "t_addr2", 120, ref y, ref tab);
            AddField(fldCity, "t_city", 30, ref y, ref tab);
            AddField(fldState, "t_state", 30, ref y, ref tab);
            AddField(fldCountry, "t_country", 30, ref y, ref tab);
            AddField(fldPin, "t_pin", 30, ref y, ref tab);
            fldName.Name = "fldName";
            fldName.AqIsTrimed = true;
            fldName.IsFieldRequired = true;
            panExHelp.Size = new Size(461, y + 8);
            panCtrls.Size = new Size(366, y);
            panButtons.Location = new Point(374, 4);
            panButtons.Size = new Size(83, y);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(461, y + 47);
            Name = "frmGodownInfo";
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// y and tab are passed by ref, so each call places its field 30 px below the previous one
        /// with the next tab index.
        /// </summary>
        private void AddField(AqString fld, string strId, int maxLength, ref int y, ref int tab)
        {
            fld.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fld.aqStrID = strId;
            fld.BackColor = Color.Transparent;
            fld.LableAlignID = "1";
            fld.Location = new Point(9, y);
            fld.Margin = new Padding(1);
            fld.Size = new Size(346, 31);
            fld.TabIndex = tab++;
            fld.MaxLength = maxLength;
            panCtrls.Controls.Add(fld);
            y += 30;
        }

        protected override void SetValues()
        {
            fldName.Set(info.name);
            fldDescr.Set(info.descr);
            fldCmpName.Set(info.cmpName);
            fldAddr1.Set(info.addr1);
            fldAddr2.Set(info.addr2);
            fldCity.Set(info.city);
            fldState.Set(info.state);
            fldCountry.Set(info.country);
            fldPin.Set(info.pincode);
        }

        public override void ReadData()
        {
            info.name = fldName.Get();
            info.descr = fldDescr.Get();
            info.cmpName = fldCmpName.Get();
            info.addr1 = fldAddr1.Get();
            info.addr2 = fldAddr2.Get();
            info.city = fldCity.Get();
            info.state = fldState.Get();
            info.country = fldCountry.Get();
            info.pincode = fldPin.Get();
        }
    }
}
