/*
 * A multiline code editor field with a narrow gutter panel that marks the caret's line with an
 * image. Text passes to and from the base value unchanged, and every edit raises ValueChanged.
 * Caret moves seen on key-up and mouse-move are reported through aqCursorPosChanged only when the
 * position differs from the last report. GoToLine jumps the caret to a 1-based line number.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Engine.Fields
{
    public class AqCodeBox : BaseField
    {
        /// <summary>
        /// Backing delegate for aqCursorPosChanged; the event's explicit accessors add and remove
        /// handlers here, and ReportCursorPosChange invokes it.
        /// </summary>
        ValueChanged fu;
        private IContainer components;
        private Controls.acTextBox textbox;
        private Controls.acDBufPanel panCurLine;

        public event ValueChanged aqCursorPosChanged{
            add {
                fu += value;
            }
            remove {
                fu -= value;
            }
        }

        /// <summary>
        /// Last position passed to handlers. Starting at -1 makes the first check always report,
        /// because SelectionStart is never negative.
        /// </summary>
        int reportedCursorPos = -1;

        public AqCodeBox()
        {
            NeedsReturn = true;
            InitializeComponent();
            textbox.MouseWheel += new MouseEventHandler(textbox_MouseWheel);
        }

        /// <summary>
        /// Wheel scrolling moves the text under an unchanged caret index, so the gutter is
        /// repainted to follow the line's new position.
        /// </summary>
        void textbox_MouseWheel(object sender, MouseEventArgs e)
        {
            panCurLine.Invalidate();
        }

        protected override void FldSetDefaultValue()
        {
            this.SetValue("");
        }

        public override void SelectAll()
        {
            textbox.SelectAll();
        }

        protected override void ShowDisplayValue()
        {
            textbox.Text = (string)GetValue();
        }

        protected override void ShowEditValue()
        {
            this.ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            this.SetValueNoUpdate(textbox.Text);
        }

        public override bool FldIsBlank()
        {
            return (string)GetValue()=="";
        }

        public void Set(string val)
        {
            this.SetValue(val);
        }

        public string Get()
        {
            this.ValidateAndReadValue();
            return (string)GetValue();
        }

        void textbox_TextChanged(object sender, EventArgs e)
        {
            this.ValueChanged();
        }

        public TextBox GetControl()
        {
            return textbox;
        }

        public void Home()
        {
            textbox.SelectionStart = 0;
            textbox.SelectionLength = 0;
        }
        internal void GoToLine(int errLineNumber)
        {
            try
            {
                // Callers pass 1-based numbers while TextBox lines are 0-based. An out-of-range
                // line throws and the empty catch swallows it, so the box still takes focus but
                // the caret stays where it was.
                errLineNumber--;
                textbox.Focus();
                textbox.SelectionStart = textbox.GetFirstCharIndexFromLine(errLineNumber);
                textbox.SelectionLength = 0;
                textbox.ScrollToCaret();
                panCurLine.Invalidate();
            }
            catch { }
        }

        void ReportCursorPosChange()
        {
            int nPos = textbox.SelectionStart;
            if( nPos!=reportedCursorPos){
                reportedCursorPos = nPos;
                // The gutter is repainted here only when at least one handler is attached.
                if (fu != null)
                {
                    fu();
                    panCurLine.Invalidate();
                }    
            }
        }

        private void textbox_KeyUp(object sender, KeyEventArgs e)
        {
            ReportCursorPosChange();
        }

        private void textbox_MouseMove(object sender, MouseEventArgs e)
        {
            ReportCursorPosChange();
        }

        private void panCurLine_Paint(object sender, PaintEventArgs e)
        {
            Point pt;
            // GetPositionFromCharIndex gives the caret's client coordinates, and only Y is used,
            // so the image sits level with the caret line at the gutter's left edge.
            pt=textbox.GetPositionFromCharIndex(textbox.SelectionStart);
            e.Graphics.DrawImage(Gartevex.Properties.Resources.iCurLine, 0, pt.Y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textbox = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.panCurLine = new Gartevex.LorroVik.Engine.Controls.acDBufPanel();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.panCurLine);
            this.panControl.Controls.Add(this.textbox);
            this.panControl.Size = new System.Drawing.Size(170, 113);
            // 
            // textbox
            // 
            this.textbox.AcceptsReturn = true;
            this.textbox.AcceptsTab = true;
            this.textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.textbox.Location = new System.Drawing.Point(18, 0);
            this.textbox.Multiline = true;
            this.textbox.Name = "textbox";
            this.textbox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textbox.Size = new System.Drawing.Size(152, 110);
            this.textbox.TabIndex = 2;
            this.textbox.WordWrap = false;
            this.textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            this.textbox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textbox_MouseMove);
            this.textbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyUp);
            // 
            // panCurLine
            // 
            this.panCurLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panCurLine.BackColor = System.Drawing.Color.Gainsboro;
            this.panCurLine.Location = new System.Drawing.Point(0, 0);
            this.panCurLine.Name = "panCurLine";
            this.panCurLine.Size = new System.Drawing.Size(18, 110);
            this.panCurLine.TabIndex = 3;
            this.panCurLine.Paint += new System.Windows.Forms.PaintEventHandler(this.panCurLine_Paint);
            // 
            // AqCodeBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqCodeBox";
            this.Size = new System.Drawing.Size(232, 114);
            this.panControl.ResumeLayout(false);
            this.panControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
