using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using GARTEVEX.Core.OLHelper;
using Gartevex.UI.other;

namespace Gartevex.Internal
{
    /// <summary>
    /// Internal skin editor. Lists the lines of a skin template or skin definition; a colour line
    /// picked from the list gets its editor, and each change is written back into the loaded skin
    /// list and shown at once through the selected skin. The edited text can be copied out.
    /// </summary>
    public partial class dlgEdSkinScr : Form
    {
        /// <summary>
        /// One entry per template, then one per skin; a key of a template, or null for a skin.
        /// </summary>
        private List<string> partTmpl = new List<string>();
        /// <summary>
        /// Index-aligned with partTmpl and cmbPart.Items; -1 for templates.
        /// </summary>
        private List<int> partSkin = new List<int>();
        /// <summary>
        /// rawLines, lines and lstLines.Items are index-aligned for the selected part.
        /// </summary>
        private List<string> rawLines = new List<string>();
        private List<SkinLine> lines = new List<SkinLine>();
        /// <summary>
        /// -1 when no line is selected; LineChanged then does nothing.
        /// </summary>
        private int curLine = -1;

        public dlgEdSkinScr()
        {
            InitializeComponent();
        }

        private void dlgEdSkinScr_Load(object sender, EventArgs e)
        {
            // Templates first, then skins, in the same order as the combo items, because the combo
            // index reads both lists.
            foreach (string t in UIUtils.skinlist.tmpl.Keys)
            {
                partTmpl.Add(t);
                partSkin.Add(-1);
                cmbPart.Items.Add("Template: " + t);
            }
            for (int i = 0; i < UIUtils.skinlist.skins.Count; i++)
            {
                partTmpl.Add(null);
                partSkin.Add(i);
                cmbPart.Items.Add("Skin: " + UIUtils.skinlist.skins[i].name);
            }
            if (cmbPart.Items.Count > 0)
                cmbPart.SelectedIndex = 0;
        }

        private string GetPartText(int part)
        {
            if (partTmpl[part] != null)
                return UIUtils.skinlist.tmpl[partTmpl[part]];
            return UIUtils.skinlist.skins[partSkin[part]].def;
        }

        private void SetPartText(int part, string text)
        {
            if (partTmpl[part] != null)
                UIUtils.skinlist.tmpl[partTmpl[part]] = text;
            else
                UIUtils.skinlist.skins[partSkin[part]].def = text;
        }

        private void cmbPart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears before the early return, so a lost selection leaves no stale line editors.
            rawLines.Clear();
            lines.Clear();
            lstLines.Items.Clear();
            editStack.Controls.Clear();
            curLine = -1;
            if (cmbPart.SelectedIndex == -1)
                return;

            // A trailing newline yields an empty last line.
            foreach (string l in GetPartText(cmbPart.SelectedIndex).Replace("\r", "").Split('\n'))
            {
                rawLines.Add(l);
                lines.Add(new SkinLine(l));
                lstLines.Items.Add(l);
            }
        }

        private void lstLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            curLine = lstLines.SelectedIndex;
            editStack.Controls.Clear();
            if (curLine != -1 && lines[curLine].CanEdit)
                lines[curLine].CreateControls(editStack, LineChanged);
        }

        private void LineChanged()
        {
            if (curLine == -1)
                return;
            rawLines[curLine] = lines[curLine].GetText();
            lstLines.Items[curLine] = rawLines[curLine];

            StringBuilder sb = new StringBuilder();
            foreach (string l in rawLines)
                sb.Append(l).Append('\n');
            // Trailing blank lines are trimmed and one \n is added, so "a\nb\n\n" is stored as
            // "a\nb\n".
            SetPartText(cmbPart.SelectedIndex, sb.ToString().TrimEnd('\n') + "\n");

            // Reselecting the current skin reapplies it, so the edit shows at once.
            UIUtils.SelectSkin(UserConfigManager.config.selectedSkin);
        }

        private void cmdCopy_Click(object sender, EventArgs e)
        {
            // Copies the stored text, which LineChanged already holds up to date.
            if (cmbPart.SelectedIndex != -1)
                Clipboard.SetText(GetPartText(cmbPart.SelectedIndex));
        }
    }
}
