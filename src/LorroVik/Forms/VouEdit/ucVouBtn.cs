using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// One standard voucher type on the add-voucher screen: a button with the type's name and a
    /// key that presses it (1-9 for types 1 to 9, then a, b, ... for 10 on).
    /// </summary>
    public class ucVouBtn : UserControl
    {
        private readonly Button btn;
        private int vouType;

        public event dVouButtonClicked VouButtonClicked;

        public ucVouBtn()
        {
            btn = new Button();
            btn.Dock = DockStyle.Fill;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.TextAlign = ContentAlignment.MiddleLeft;
            btn.UseVisualStyleBackColor = false;
            btn.BackColor = Color.Transparent;
            btn.Click += new EventHandler(btn_Click);
            Controls.Add(btn);
        }

        [DefaultValue(0)]
        public int VouType
        {
            get { return vouType; }
            set
            {
                // vouType is stored first because HotKey reads it while the caption is built.
                vouType = value;
                // Type 3 gives a caption like "[3]  " followed by the type name. Zero or a
                // negative type leaves the button blank.
                btn.Text = vouType > 0 ? "[" + HotKey + "]  " + const_voutype.GetName(vouType) : "";
            }
        }

        /// <summary>
        /// The key that presses this button; '\0' while no type is set.
        /// </summary>
        public char HotKey
        {
            get
            {
                if (vouType <= 0) return '\0';
                // Type 12 gives 'a' + 2, which is 'c'.
                return vouType < 10 ? (char)('0' + vouType) : (char)('a' + vouType - 10);
            }
        }

        /// <summary>
        /// Presses the button when key is its hot key (any case) and it can be used.
        /// </summary>
        public bool ProcessKey(char key)
        {
            if (vouType <= 0 || !Visible || !Enabled) return false;
            // HotKey is always lowercase, so pressing 'C' matches type 12.
            if (char.ToLowerInvariant(key) != HotKey) return false;
            OnVouButtonClicked();
            return true;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // A click and a matching key both raise the event through the same method.
            OnVouButtonClicked();
        }

        private void OnVouButtonClicked()
        {
            if (VouButtonClicked != null)
                VouButtonClicked(vouType);
        }
    }
}
