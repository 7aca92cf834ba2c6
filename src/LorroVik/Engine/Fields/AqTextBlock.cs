/*
 * Multi-line text field with a vertical scroll bar whose value is the text box contents, read
 * without trimming. The constructor sets NeedsReturn before building the controls. Get reads the
 * text back before returning it, and Home moves the caret to the start.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Engine.Fields {
  public class AqTextBlock : BaseField {
    private IContainer components;
    private acTextBox textbox;
    
    public AqTextBlock() {
      NeedsReturn = true;
      InitializeComponent();
    }

    [DefaultValue(-1)]
    public int MaxLength {
      get {
        return textbox.MaxLength;
      }
      set {
        textbox.MaxLength = value;
      }
    }

    protected override void FldSetDefaultValue() {
      SetValue("");
    }

    public override void SelectAll() {
      textbox.SelectAll();
    }

    protected override void ShowDisplayValue() {
      textbox.Text = (string)GetValue();
    }

    protected override void ShowEditValue() {
      ShowDisplayValue();
    }

    protected override void FldValidateAndReadValue() {
      SetValueNoUpdate(textbox.Text);
    }
    
    /// <summary>
    /// Only an exact "" is blank, so whitespace or line breaks count as content.
    /// </summary>
    public override bool FldIsBlank() {
      return ((string)this.GetValue() == "");
    }

    public void Set(string val) {
      SetValue(val);
    }

    public string Get() {
      ValidateAndReadValue();
      return (string)GetValue();
    }

    void textbox_TextChanged(object sender, EventArgs e) {
      ValueChanged();
    }

    public TextBox GetControl() {
      return textbox;
    }

    /// <summary>
    /// Puts the caret at the start with nothing selected.
    /// </summary>
    public void Home() {
      textbox.SelectionStart = 0;
      textbox.SelectionLength = 0;    
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.textbox = new acTextBox();
      this.panControl.SuspendLayout();
      this.SuspendLayout();
      this.panControl.Controls.Add(this.textbox);
      this.panControl.Size = new Size(170, 113);
      this.textbox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                  | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.textbox.BorderStyle = BorderStyle.FixedSingle;
      this.textbox.Location = new Point(0, 0);
      this.textbox.Multiline = true;
      this.textbox.Name = "textbox";
      this.textbox.ScrollBars = ScrollBars.Vertical;
      this.textbox.Size = new Size(170, 110);
      this.textbox.TabIndex = 2;
      this.textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Name = "AqTextBlock";
      this.Size = new Size(232, 114);
      this.panControl.ResumeLayout(false);
      this.panControl.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
