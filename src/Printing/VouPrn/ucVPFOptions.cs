using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// The choices of a format that is generated rather than scripted: one list per section of
    /// the generated script (margins, styles, header, party block, item table, totals and
    /// signature), the font size of the tables and the notes. Each change is written into the
    /// format's options and reported through onOptionsChanged, so the script can be made again.
    /// </summary>
    public class ucVPFOptions : UserControl
    {
        /// <summary>
        /// Raised after every change has been written into info.options, never while SetOptions is
        /// filling the controls.
        /// </summary>
        public event EngineStateChangeEvent onOptionsChanged;

        VPFmtInfo info;
        /// <summary>
        /// Filling the lists and setting the values raises SelectedIndexChanged, ValueChanged and
        /// TextChanged. Without this flag, SetOptions would write half-filled values back and
        /// report a change for each control.
        /// </summary>
        bool isSetting;
        ComboBox cmbMargin, cmbStyle, cmbHeader, cmbPartyDet, cmbInvPartyDet, cmbTable, cmbTotals;
        NumericUpDown numFontSize;
        TextBox txtNotes;

        public ucVPFOptions()
        {
            AutoScroll = true;
            // y is the top of the next free row. Each helper moves it past what it adds: 18 per
            // label, the control's height plus 6 per list.
            int y = 4;
            cmbMargin = AddCombo("Margins", ref y);
            cmbStyle = AddCombo("Style", ref y);
            cmbHeader = AddCombo("Header", ref y);
            cmbPartyDet = AddCombo("Party Details", ref y);
            cmbInvPartyDet = AddCombo("Invoice Party Details", ref y);
            cmbTable = AddCombo("Item Table", ref y);
            cmbTotals = AddCombo("Totals and Signature", ref y);

            AddLabel("Font Size", ref y);
            // A stored size outside 3 to 50 is clamped by SetOptions before it is shown.
            numFontSize = new NumericUpDown() { Location = new Point(4, y), Width = 80, Minimum = 3, Maximum = 50 };
            numFontSize.ValueChanged += OptionChanged;
            Controls.Add(numFontSize);
            y += numFontSize.Height + 6;

            AddLabel("Notes", ref y);
            txtNotes = new TextBox() { Location = new Point(4, y), Width = 190, Height = 80, Multiline = true, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            txtNotes.TextChanged += OptionChanged;
            Controls.Add(txtNotes);
        }

        void AddLabel(string text, ref int y)
        {
            Label l = new Label() { Text = text, Location = new Point(4, y), AutoSize = true };
            Controls.Add(l);
            y += 18;
        }

        ComboBox AddCombo(string text, ref int y)
        {
            AddLabel(text, ref y);
            ComboBox c = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(4, y), Width = 190, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            c.SelectedIndexChanged += OptionChanged;
            Controls.Add(c);
            y += c.Height + 6;
            return c;
        }

        /// <summary>
        /// Fills a list with one entry per choice the generator has for that section and selects
        /// the stored one (an index past the end selects the last, as the generator reads it).
        /// </summary>
        static void Fill(ComboBox c, int count, int selected)
        {
            // With a count of 0 the list stays empty with SelectedIndex -1, and OptionChanged
            // stores that -1. Otherwise selected 7 with count 3 picks "Layout 3", and a negative
            // index picks "Layout 1".
            c.Items.Clear();
            for (int i = 0; i < count; i++)
                c.Items.Add("Layout " + (i + 1));
            if (count > 0)
                c.SelectedIndex = Math.Max(0, Math.Min(selected, count - 1));
        }

        public void SetOptions(VPFmtInfo info)
        {
            this.info = info;
            isSetting = true;
            VPFOptions o = info.options;
            Fill(cmbMargin, VPFScriptGenerator.marginDef.Length, o.margin);
            Fill(cmbStyle, VPFScriptGenerator.styleDef.Length, o.style);
            Fill(cmbHeader, VPFScriptGenerator.hederDef.Length, o.header);
            Fill(cmbPartyDet, VPFScriptGenerator.partyDetDef.Length, o.partyDet);
            Fill(cmbInvPartyDet, VPFScriptGenerator.invPartyDetDef.Length, o.invPartyDet);
            // Both the non-GST and the GST pair are stored in the options. Only the pair for the
            // format's kind is shown here and written back by OptionChanged.
            if (info.nonGst)
            {
                Fill(cmbTable, VPFScriptGenerator.NonGstSpTableDef.Length, o.nonGstSpTableDef);
                Fill(cmbTotals, VPFScriptGenerator.NonGstSpTotalAndSigDef.Length, o.nonGstSpTotalAndSigDef);
            }
            else
            {
                Fill(cmbTable, VPFScriptGenerator.GstSpTableDef.Length, o.gstSpTableDef);
                Fill(cmbTotals, VPFScriptGenerator.GstSpTotalAndSigDef.Length, o.gstSpTotalAndSigDef);
            }
            // Setting Value outside Minimum..Maximum throws, so a stored 0 shows as 3 and 80 as
            // 50.
            numFontSize.Value = Math.Max(numFontSize.Minimum, Math.Min(numFontSize.Maximum, o.fontSize));
            // Stored '|' marks show as line breaks here. OptionChanged turns them back.
            txtNotes.Text = (o.notes ?? "").Replace("|", "\r\n");
            isSetting = false;
        }

        void OptionChanged(object sender, EventArgs e)
        {
            // info is null until the first SetOptions.
            if (isSetting || info == null)
                return;
            VPFOptions o = info.options;
            // Every option is rewritten on any change. So an index clamped by Fill is saved in its
            // clamped form on the first edit of any control.
            o.margin = cmbMargin.SelectedIndex;
            o.style = cmbStyle.SelectedIndex;
            o.header = cmbHeader.SelectedIndex;
            o.partyDet = cmbPartyDet.SelectedIndex;
            o.invPartyDet = cmbInvPartyDet.SelectedIndex;
            if (info.nonGst)
            {
                o.nonGstSpTableDef = cmbTable.SelectedIndex;
                o.nonGstSpTotalAndSigDef = cmbTotals.SelectedIndex;
            }
            else
            {
                o.gstSpTableDef = cmbTable.SelectedIndex;
                o.gstSpTotalAndSigDef = cmbTotals.SelectedIndex;
            }
            o.fontSize = (int)numFontSize.Value;
            // The notes go into a one-line text command of the script, where '|' breaks the line.
            o.notes = txtNotes.Text.Replace("\r", "").Replace("\n", "|");
            if (onOptionsChanged != null)
                onOptionsChanged();
        }
    }
}
