/*
 * Shows one browser option as a column of checkboxes, one per value in def.vals, each with its
 * help text beneath, and makes them act as a single choice. The constructor reads the current
 * value from vals by def.id. Load builds the controls and paints the selection. A click changes
 * the held value and repaints. ReadValue writes the held value back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GARTEVEX.Core.Browsers;

using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Forms.Browser
{
    public partial class ucBrOption : UserControl
    {
        BroserOptDef def;
        brOptVals vals;
        string val;
        /// <summary>
        /// True while ShowValue changes Checked, so the CheckedChanged events this raises are
        /// ignored instead of re-entering ShowValue.
        /// </summary>
        bool IsSettingValue = false;

        Font gtFont, btFont;

        acCheckBox[] chkList;
        Label[] lblHelpList;

        public ucBrOption(BroserOptDef def, brOptVals vals)
        {
            this.def = def;
            this.vals = vals;
            InitializeComponent();

            chkList = new acCheckBox[def.vals.Count];
            lblHelpList = new Label[def.vals.Count];

            val = vals[def.id];
        }

        void ShowValue()
        {
            IsSettingValue = true;
            foreach (Control c in Controls )
            {
                if (c is acCheckBox)
                {
                    // The box whose Tag string equals val is checked and bold. Every other box is
                    // cleared and set regular, which gives radio-button behaviour.
                    if ((string)((acCheckBox)c).Tag == val)
                    {
                        ((acCheckBox)c).Checked = true;
                        ((acCheckBox)c).Font = btFont;
                    }
                    else
                    {
                        ((acCheckBox)c).Checked = false;
                        ((acCheckBox)c).Font = gtFont;
                    }
                }
            }
            IsSettingValue = false;
        }

        void CreateControls()
        {
            int y = 4;

            for (int i = 0; i < def.vals.Count; i++)
            {
                chkList[i] = new acCheckBox();
                chkList[i].AutoSize = true;
                chkList[i].FlatStyle = FlatStyle.Flat;
                chkList[i].Location = new System.Drawing.Point(3, y);
                chkList[i].Size = new System.Drawing.Size(90, 17);
                chkList[i].Text = def.vals[i].title;
                chkList[i].Tag = def.vals[i].val;
                chkList[i].TabIndex = i;
                chkList[i].UseVisualStyleBackColor = true;
                chkList[i].CheckedChanged +=new EventHandler(CheckedChanged);
                this.Controls.Add(chkList[i]);

                // Each option takes 32 pixels: the box at y, then its help label 15 below and
                // indented to x 21, then 17 more. With two options y ends at 68 and Height becomes
                // 73.
                y += 15;

                lblHelpList[i] = new Label();
                lblHelpList[i].Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                lblHelpList[i].AutoSize = true;
                lblHelpList[i].Text = def.vals[i].help;
                lblHelpList[i].Location = new System.Drawing.Point(21, y);
                lblHelpList[i].Size = new System.Drawing.Size(35, 13);
                this.Controls.Add(lblHelpList[i]);

                y += 17;
            }

            this.Height = y + 5;
        }

        private void ucBrOption_Load(object sender, EventArgs e)
        {
            CreateControls();
            // The fonts come from the first created box, so this runs after CreateControls and
            // before ShowValue, which applies them.
            gtFont = chkList[0].Font;
            btFont = new Font(chkList[0].Font, FontStyle.Bold);
            ShowValue();
        }
        
        public void ReadValue()
        {
            // Nothing reaches vals until this is called.
            vals.SetValue(def.id, val);
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
	        Control C = (Control) sender;

            if(IsSettingValue ) return;
            
            // The sender's Tag becomes the value whether the box was checked or unchecked, so
            // clicking the selected box leaves it selected after ShowValue.
            val = (string)C.Tag;
            ShowValue();
        }

    }
}
