/*
 * Makes a panel whose built-in checkbox at its top-left corner switches every other child control
 * on or off. When the box changes, the handler first raises the parameterless aqValueChanged event
 * and then sets each child's Enabled to match Checked. SetCheck runs the same path, GetCheck reads
 * the box, and aqStrID passes its value down to the checkbox.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Fields;
namespace Gartevex.LorroVik.Engine.Controls
{
    class acChkGroupBox : Panel
    {
        acCheckBox checkbox;
        ValueChanged en; 
        public event ValueChanged aqValueChanged
        {
            // Synchronized locks on this instance, so add and remove calls made from different
            // threads happen one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                en += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                en -= value;
            }
        }
        public acChkGroupBox()
        {
            SetStyle(ControlStyles.UserPaint | 
                     ControlStyles.ResizeRedraw | 
                     ControlStyles.SupportsTransparentBackColor | 
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.DoubleBuffer,
                     true);
            SetStyle(ControlStyles.Opaque, false); 
            this.BackColor = System.Drawing.Color.Transparent;
            InitializeComponent();
        }
        string _strid;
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
                // This relies on the checkbox the constructor already created.
                checkbox.aqStrID = _strid;
            }
        }
        void InitializeComponent()
        {
            checkbox = new acCheckBox();
            SuspendLayout();

            checkbox.AutoSize = true;
            checkbox.FlatStyle = FlatStyle.Flat;
            checkbox.Location = new System.Drawing.Point(0, 0);
            checkbox.Size = new System.Drawing.Size(90, 17);
            checkbox.TabIndex = 0;
            checkbox.UseVisualStyleBackColor = true;
            checkbox.CheckedChanged += new System.EventHandler(checkbox_CheckedChanged);

            Controls.Add(checkbox);

            ResumeLayout();
        }
        void checkbox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (en != null)
                en();

            // Children added after construction are only updated the next time this handler runs.
            foreach (Control c in this.Controls)
            {
                if (c != checkbox)
                    c.Enabled = checkbox.Checked;
            }
        }
        public void SetCheck(bool chk)
        {
            checkbox.Checked = chk;
            // The handler is called directly so that the event fires and the children are updated
            // even when chk equals the current state.
            checkbox_CheckedChanged(null, null);
        }
        public bool GetCheck()
        {
            return checkbox.Checked;
        }
    }
}
