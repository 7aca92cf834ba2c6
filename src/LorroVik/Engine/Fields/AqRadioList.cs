/*
 * Shows a row or column of radio buttons built from a pipe-separated list and stores the field
 * value as the index of the checked button, where -1 means none. Assigning aqButtons rebuilds the
 * buttons. ShowDisplayValue pushes the stored index onto the buttons, and FldValidateAndReadValue
 * reads the first checked index back. Get reads the buttons before it returns, and the dump
 * methods turn the index into text and back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Engine.Fields {
  public class AqRadioList : BaseField {
    List<acRadioButton> rblist;

    private string _aqButtons;
    private bool _isVertical;

    private IContainer components;
    private FlowLayoutPanel panButtons;

    public AqRadioList() {
      InitializeComponent();
    }

    /// <summary>
    /// Splits _aqButtons on '|' and makes one button per entry, so "A|B|C" gives buttons at indexes
    /// 0, 1 and 2. Each label is a string table lookup prefixed with "@". Old buttons are cleared
    /// from the panel and the list is replaced, and _aqButtons must not be null here because Split
    /// would throw.
    /// </summary>
    private void CreateButtons() {
      string[] btnList = _aqButtons.Split('|');
      rblist = new List<acRadioButton>();
      panButtons.Controls.Clear();

      for (int i = 0; i < btnList.Length; i++) {
        acRadioButton rb = new acRadioButton();

        // Only the first button starts checked and acts as the tab stop.
        if (i == 0) {
          rb.TabStop = true;
          rb.Checked = true;
        }

        rb.aqStrID = "@" + Gartevex.Core.Common.StrTable.GetString(btnList[i]);
        rb.AutoSize = true;
        rb.CheckedChanged += new System.EventHandler(rb_CheckedChanged);
        rb.Margin = new Padding(1);
        rblist.Add(rb);
        panButtons.Controls.Add(rb);
        // A flow break after each button puts every button on its own line.
        if (_isVertical) {
          panButtons.SetFlowBreak(rb, true);
        }
      }
    }

    public string aqButtons {
      get { return _aqButtons; }
      set {
        _aqButtons = value;
        CreateButtons();
      }
    }

    [DefaultValue(false)]
    public bool aqIsVertical {
      get { return _isVertical; }
      set {
        _isVertical = value;
        // Rebuilds only once a list exists, because CreateButtons cannot handle a null list.
        if (_aqButtons != null) {
          CreateButtons();
        }
      }
    }

    /// <summary>
    /// -1 matches no button index, so the default is no selection.
    /// </summary>
    protected override void FldSetDefaultValue() {
      SetValue(-1);
    }

    protected override void ShowDisplayValue() {
      int draw = (int)GetValue();

      // A button is checked only when its index equals the value, so -1 or an out-of-range value
      // clears every button.
      for (int i = 0; i < rblist.Count; i++) {
        if (draw == i) {
          rblist[i].Checked = true;
        }
        else {
          rblist[i].Checked = false;
        }
      }
    }

    protected override void ShowEditValue() {
      ShowDisplayValue();
    }

    protected override void FldValidateAndReadValue() {
      int val = -1;
      // The first checked button wins, and if none is checked the value stays -1.
      for (int i = 0; i < rblist.Count; i++) {
        if (rblist[i].Checked) {
          val = i;
          break;
        }
      }

      SetValueNoUpdate(val);
    }

    public override bool FldIsBlank() {
      return ((int)GetValue() == -1);
    }

    public override void Clear() {
      Set(-1);
    }

    public void Set(int val) {
      SetValue(val);
    }

    public int Get() {
      ValidateAndReadValue();
      return (int)GetValue();
    }

    /// <summary>
    /// Every generated button is wired here, so one click can raise ValueChanged twice, once for
    /// the unchecked button and once for the checked one.
    /// </summary>
    void rb_CheckedChanged(object sender, EventArgs e) {
      ValueChanged();
    }

    public override string GetDumpVal() {
      return ((int)this.GetValue()).ToString();
    }

    /// <summary>
    /// Text that fails to parse selects index 0, not -1. "2" selects the third button.
    /// </summary>
    public override void SetDumpVal(string val) {
      int i;
      try {
        i = int.Parse(val);
      }
      catch (Exception) {
        i = 0;
      }
      Set(i);
      ValueChanged();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.panButtons = new FlowLayoutPanel();
      this.panControl.SuspendLayout();
      this.SuspendLayout();
      this.panControl.Controls.Add(this.panButtons);
      this.panButtons.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                  | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.panButtons.Location = new Point(0, 0);
      this.panButtons.Name = "panButtons";
      this.panButtons.Size = new Size(170, 23);
      this.panButtons.TabIndex = 1;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Name = "AqRadioList";
      this.panControl.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
