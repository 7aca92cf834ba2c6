/*
 * Single-line text field whose value is the text box's string, optionally trimmed when read back.
 * On Load it applies a '#' password mask if IsPassword is set and warns when MaxLength is outside
 * 1 to 30000. Get reads the text back before returning it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Gartevex.LorroVik.Engine.Controls;
namespace Gartevex.LorroVik.Engine.Fields {
  public class AqString : BaseField {
    private IContainer components;
    private acTextBox textbox;

    public AqString() {
      InitializeComponent();
    }

    [DefaultValue(false)]
    public bool IsPassword {
      get;
      set;
    }

    [DefaultValue(false)]
    public bool AqIsTrimed {
      get;
      set;
    }


    /// <summary>
    /// Passes straight through to the text box's own limit.
    /// </summary>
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

    protected override void ShowDisplayValue() {
      textbox.Text = (string)GetValue();
    }

    protected override void ShowEditValue() {
      ShowDisplayValue();
    }

    /// <summary>
    /// Trimming happens only on read, and display shows the stored value as it is.
    /// </summary>
    protected override void FldValidateAndReadValue() {
      if (AqIsTrimed) {
        SetValueNoUpdate(textbox.Text.Trim());
      }
      else {
        SetValueNoUpdate(textbox.Text);
      }
    }

    protected override bool ControlPanelAdjusted() {
      panControl.Height = textbox.Height;
      return true;
    }

    /// <summary>
    /// Both null and "" count as blank, while whitespace counts as blank only after a trimmed read.
    /// </summary>
    public override bool FldIsBlank() {
      string str = (string)this.GetValue();
      return (string.IsNullOrEmpty(str));
    }

    public override void SelectAll() {
      textbox.SelectAll();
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

    /// <summary>
    /// IsPassword is checked only at Load, so setting it later does not mask the text. The WinForms
    /// default limit of 32767 is above 30000, so the warning shows unless MaxLength is set.
    /// </summary>
    private void AqString_Load(object sender, EventArgs e) {
      if (IsPassword) {
        textbox.PasswordChar = '#';
      }
      if (MaxLength <= 0 || MaxLength > 30000) {
        SetWarning("Max Width not set");
      }
    }

    internal TextBox GetControl() {
      return textbox;
    }

    /// <summary>
    /// Writes the text box directly, and the stored value changes only on the next read.
    /// </summary>
    public override void SetDumpVal(string val) {
      textbox.Text = val;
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
      this.panControl.SuspendLayout();
      this.SuspendLayout();
      this.panControl.Controls.Add(this.textbox);
      this.textbox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.textbox.BorderStyle = BorderStyle.FixedSingle;
      this.textbox.Location = new Point(0, 0);
      this.textbox.Name = "textbox";
      this.textbox.Size = new Size(170, 20);
      this.textbox.TabIndex = 1;
      this.textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Name = "AqString";
      this.Load += new System.EventHandler(this.AqString_Load);
      this.panControl.ResumeLayout(false);
      this.panControl.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
