/*
 * Edits a signed amount as an unsigned figure in a text box plus Dr and Cr radio buttons. Positive
 * values mean Dr, negative values mean Cr, and zero clears both. Showing a value goes through
 * GetAbsAmount, which sets the buttons from the sign and returns the magnitude for formatting.
 * Reading back validates the text with the company currency digits and reapplies the sign from the
 * checked button. The key handler picks the side with D or C and opens a calculator on arithmetic
 * keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.UI.other;
using Gartevex.LorroVik.Forms.Other;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Engine.Fields {
  public class AqSAmt : BaseField {
    private IContainer components;
    private acTextBox textbox;
    private acRadioButton rbDr;
    private acRadioButton rbCr;

    public AqSAmt() {
      InitializeComponent();
    }

    protected override void FldSetDefaultValue() {
      SetValue((decimal)0);
    }

    public override void SelectAll() {
      textbox.SelectAll();
    }

    /// <summary>
    /// Sets the buttons as a side effect. For example, -12.50 checks Cr and returns 12.50, while 0
    /// clears both buttons and returns 0.
    /// </summary>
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
      textbox.Text = GetAbsAmount().amtEdStr();
    }

    protected override void ShowEditValue() {
      textbox.Text = GetAbsAmount().uAmt();
    }

    protected override void FldValidateAndReadValue() {
      // Blank text reads as zero with no side selected.
      if (textbox.Text.Trim() == "") {
        SetValueNoUpdate((decimal)0);
        rbCr.Checked = false;
        rbDr.Checked = false;
        return;

      }
      decimal val;
      string error = Util.ValidateAmount(textbox.Text.Trim(), GARTEVEX.Core.OLHelper.Company.info.currencyDigits, out val, IsFieldRequired);

      // On a validation error, Error is set and the stored value is left unchanged.
      if (error != "") {
        Error = error;
        return;
      }

      if (rbCr.Checked) {
        val = 0 - val;
      }
      // A nonzero amount with no side is rejected, but zero needs no side.
      if (val != 0 && (rbDr.Checked == false) && (rbCr.Checked == false)) {
        Error = "Please select side (Use Keys D-Debit, C-Credit)";
        return;
      }
      SetValueNoUpdate(val);
    }

    protected override bool ControlPanelAdjusted() {
      panControl.Height = textbox.Height;
      return true;
    }

    /// <summary>
    /// Never blank, so a zero amount counts as filled.
    /// </summary>
    public override bool FldIsBlank() {
      return false;
    }

    public void Set(decimal val) {
      isInEditMode = false; //dont want to fire the edit events
      SetValue(val);
    }

    public decimal Get() {
      ValidateAndReadValue();
      return (decimal)GetValue();
    }

    void textbox_TextChanged(object sender, EventArgs e) {
      ValueChanged();
    }

    /// <summary>
    /// With a nonzero amount that parses, an arithmetic key opens the calculator seeded with that
    /// key and number. The absolute result is stored through Set and the caret moves to the end.
    /// Otherwise the key is swallowed and nothing else happens.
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
      else if (e.KeyChar == 'D' || e.KeyChar == 'd') {
        rbDr.Checked = true;
        rbCr.Checked = false;
        rbDr.TabStop = false;
        rbCr.TabStop = false;
        e.Handled = true;
        return;
      }
      else if (e.KeyChar == 'C' || e.KeyChar == 'c') {
        rbCr.Checked = true;
        rbDr.Checked = false;
        rbDr.TabStop = false;
        rbCr.TabStop = false;
        e.Handled = true;
        return;
      }


      else if (e.KeyChar == '\x1') { //Ctrl+A
        return;
      }
      else if (((e.KeyChar < '0' || e.KeyChar > '9') &&
          e.KeyChar != '\b' && e.KeyChar != '.') ||
          (e.KeyChar == '.' && hasDP == true)) {
        // Drops every other character except digits, backspace and a first decimal point.
        e.Handled = true;
      }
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
      this.textbox.Size = new Size(85, 21);
      this.textbox.TabIndex = 2;
      this.textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
      this.textbox.KeyPress += new KeyPressEventHandler(this.textbox_KeyPress);
      this.rbDr.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.rbDr.aqStrID = "t_dr_short";
      this.rbDr.AutoSize = true;
      this.rbDr.FlatStyle = FlatStyle.Flat;
      this.rbDr.Location = new Point(85, 3);
      this.rbDr.Name = "rbDr";
      this.rbDr.Size = new Size(39, 19);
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
      this.rbCr.Size = new Size(42, 19);
      this.rbCr.TabIndex = 3;
      this.rbCr.Text = "<t_cr_short NOT FOUND>";
      this.rbCr.UseVisualStyleBackColor = true;
      this.rbCr.CheckedChanged += new System.EventHandler(this.rbCr_CheckedChanged);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Name = "AqSAmt";
      this.panControl.ResumeLayout(false);
      this.panControl.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }

}
