/*
 * Edits a signed quantity as an unsigned figure plus Dr and Cr radio buttons, working the same way
 * as the signed amount field but with variable decimal places. dp is the minimum number of places
 * used for display and validation. EnteredDp is the number of places the user actually typed,
 * ignoring trailing zeros. Display uses the larger of the two, with EnteredDp capped at 4.
 * FindEnteredDP recounts EnteredDp on every text change, on leaving the box and in Set.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Gartevex.UI.other;
using Gartevex.LorroVik.Forms.Other;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Engine.Fields {
  public class AqSQty : BaseField {
    /// <summary>
    /// Places used by validation and as the minimum shown.
    /// </summary>
    public int dp = 4;
    /// <summary>
    /// Places found in the last text or value, ignoring trailing zeros.
    /// </summary>
    public int EnteredDp = 0;

    private IContainer components;
    private acTextBox textbox;
    private acRadioButton rbDr;
    private acRadioButton rbCr;

    public AqSQty() {
      InitializeComponent();
    }

    /// <summary>
    /// Redisplays only when the field lacks focus, so text being typed is not replaced.
    /// </summary>
    public void SetDp(int dp) {
      this.dp = dp;
      if (!HasFocus) {
        DisplayValue();
      }
    }

    protected override void FldSetDefaultValue() {
      SetValue((decimal)0);
    }

    public override void SelectAll() {
      textbox.SelectAll();
    }

    private decimal GetAbsAmount() {
      decimal val = (decimal)GetValue();
      if (val < 0) {
        rbDr.Checked = false;
        rbCr.Checked = true;
        return 0 - val;
      }

      else if (val > 0) {
        rbDr.Checked = true;
        rbCr.Checked = false;
      }
      else {
        rbCr.Checked = false;
        rbDr.Checked = false;
      }
      return val;
    }

    protected override void ShowDisplayValue() {
      // For example, dp 2 with typed text "1.125" gives EnteredDp 3, so three places are shown. An
      // EnteredDp of 6 is cut to 4.
      if (EnteredDp > 4) {
        EnteredDp = 4;
      }
      textbox.Text = GetAbsAmount().uQty(EnteredDp > dp ? EnteredDp : dp);
    }

    protected override void ShowEditValue() {
      if (EnteredDp > 4) {
        EnteredDp = 4;
      }
      textbox.Text = GetAbsAmount().qtyEdStr(EnteredDp > dp ? EnteredDp : dp);
    }

    protected override void FldValidateAndReadValue() {
      if (textbox.Text.Trim() == "") {
        SetValueNoUpdate((decimal)0);
        rbCr.Checked = false;
        rbDr.Checked = false;
        return;

      }
      decimal val;
      // Validation uses dp, not EnteredDp.
      string error = Util.ValidateAmount(textbox.Text.Trim(), dp, out val, IsFieldRequired);

      if (error != "") {
        Error = error;
        return;
      }

      if (rbCr.Checked) {
        val = 0 - val;
      }
      if (val != 0 && (rbDr.Checked == false) && (rbCr.Checked == false)) {
        Error = "Please select side (Dr-Debit, Cr-Credit)";
        return;
      }
      SetValueNoUpdate(val);
    }

    protected override bool ControlPanelAdjusted() {
      panControl.Height = textbox.Height;
      return true;
    }

    public override bool FldIsBlank() {
      return false;
    }

    public void Set(decimal val) {
      isInEditMode = false; //dont want to fire the edit events
      // Counts places from the absolute value formatted to four places. If that yields "1.5000",
      // the trailing zeros are trimmed and EnteredDp becomes 1.
      FindEnteredDP(val.abs().qtyEdStr(4));

      SetValue(val);
    }

    public decimal Get() {
      ValidateAndReadValue();
      return (decimal)GetValue();
    }

    void textbox_TextChanged(object sender, EventArgs e) {
      FindEnteredDP(textbox.Text);
      ValueChanged();
    }

    /// <summary>
    /// Has no D or C keys, so the side is set only with the radio buttons, and letters are dropped.
    /// </summary>
    private void textbox_KeyPress(object sender, KeyPressEventArgs e) {
      bool hasDP = UIUtils.HasDecimalPointInTextField(textbox);
      if (e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == '/' || e.KeyChar == '*') {
        e.Handled = true;
        decimal d = 0;
        if (decimal.TryParse(textbox.Text.Trim(), out d) && d != 0) {
          frmCalc frm = new frmCalc(e.KeyChar, d);
          if (frm.ShowDialog() == DialogResult.OK) {
            Set(frm.result_answer.abs());
            ValueChanged();
            textbox.Select(textbox.Text.Length, 0);
            return;
          }
        }
        return;
      }
      else if (((e.KeyChar < '0' || e.KeyChar > '9') &&
          e.KeyChar != '\b' && e.KeyChar != '.') ||
          (e.KeyChar == '.' && hasDP == true)) {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Counts the characters after the first '.' once trailing zeros are trimmed. "3.1400" gives 2,
    /// "5." gives 0, and "7" gives 0.
    /// </summary>
    private void FindEnteredDP(string txt) {
      if (txt.IndexOf('.') == -1) {
        EnteredDp = 0;
        return;
      }
      txt = txt.Substring(txt.IndexOf('.') + 1);
      txt = txt.TrimEnd('0');
      EnteredDp = txt.Length;
    }

    /// <summary>
    /// Recounts on leaving so EnteredDp matches the final text.
    /// </summary>
    private void textbox_Leave(object sender, EventArgs e) {
      FindEnteredDP(textbox.Text);
    }

    /// <summary>
    /// Returns the raw, unvalidated text.
    /// </summary>
    public string EnteredValue() {
      return textbox.Text;
    }

    private void rbCr_CheckedChanged(object sender, EventArgs e) {
      ValueChanged();
    }

    private void rbDr_CheckedChanged(object sender, EventArgs e) {
      ValueChanged();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.textbox = new acTextBox();
      this.rbDr = new acRadioButton();
      this.rbCr = new acRadioButton();
      this.panControl.SuspendLayout();
      this.SuspendLayout();
      this.panControl.Controls.Add(this.rbCr);
      this.panControl.Controls.Add(this.rbDr);
      this.panControl.Controls.Add(this.textbox);
      this.textbox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.textbox.BorderStyle = BorderStyle.FixedSingle;
      this.textbox.Location = new Point(0, 0);
      this.textbox.Name = "textbox";
      this.textbox.Size = new Size(85, 20);
      this.textbox.TabIndex = 2;
      this.textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
      this.textbox.Leave += new System.EventHandler(this.textbox_Leave);
      this.textbox.KeyPress += new KeyPressEventHandler(this.textbox_KeyPress);
      this.rbDr.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.rbDr.aqStrID = "t_dr_short";
      this.rbDr.AutoSize = true;
      this.rbDr.FlatStyle = FlatStyle.Flat;
      this.rbDr.Location = new Point(85, 3);
      this.rbDr.Name = "rbDr";
      this.rbDr.Size = new Size(39, 17);
      this.rbDr.TabIndex = 3;
      this.rbDr.Text = "<t_dr_short NOT FOUND>";
      this.rbDr.UseVisualStyleBackColor = true;
      this.rbDr.CheckedChanged += new System.EventHandler(this.rbDr_CheckedChanged);
      this.rbCr.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.rbCr.aqStrID = "t_cr_short";
      this.rbCr.AutoSize = true;
      this.rbCr.FlatStyle = FlatStyle.Flat;
      this.rbCr.Location = new Point(124, 3);
      this.rbCr.Name = "rbCr";
      this.rbCr.Size = new Size(42, 17);
      this.rbCr.TabIndex = 3;
      this.rbCr.Text = "<t_cr_short NOT FOUND>";
      this.rbCr.UseVisualStyleBackColor = true;
      this.rbCr.CheckedChanged += new System.EventHandler(this.rbCr_CheckedChanged);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Name = "AqSQty";
      this.panControl.ResumeLayout(false);
      this.panControl.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }

}
