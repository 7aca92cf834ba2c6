/*
 * Two configuration dialogs. The first asks for the folder where screen captures go. It checks
 * that the folder is writable before storing it in Config, writing the config and closing. The
 * second edits the licence expiry date: SetValues loads the date into the date field, and ReadData
 * writes it back to the licence, saves the licence, copies its serialized form into
 * Config.SampleInfo and writes the config.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.Internal
{
    public class frmCapturePath : Form
    {
        private IContainer components;
        private TextBox txtCapturePath;
        private Label label1;
        private Button cmdOK;

        public frmCapturePath()
        {
            InitializeComponent();
        }

        private void frmCapturePath_Load(object sender, EventArgs e)
        {
            // A null or empty stored path is replaced in the box by a default folder; Config
            // itself is not changed until OK succeeds.
            if(string.IsNullOrEmpty(Config.CapturePath))
                txtCapturePath.Text = @"c:\aqCapture";
            else
                txtCapturePath.Text = Config.CapturePath;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // When this check returns false, the dialog stays open and Config is left as it was.
            if (Util.IsDirectoryWritable(txtCapturePath.Text, "capture path"))
            {
                Config.CapturePath = txtCapturePath.Text;
                Config.WriteConfig(false);
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtCapturePath = new TextBox();
            this.label1 = new Label();
            this.cmdOK = new Button();
            this.SuspendLayout();
            // 
            // txtCapturePath
            // 
            this.txtCapturePath.Location = new Point(10, 25);
            this.txtCapturePath.Name = "txtCapturePath";
            this.txtCapturePath.Size = new Size(296, 20);
            this.txtCapturePath.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(251, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Directory to where captured screen shots are stored";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(231, 51);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // frmCapturePath
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(315, 82);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCapturePath);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmCapturePath";
            this.ShowIcon = false;
            this.Text = "apture Path";
            this.Load += new EventHandler(this.frmCapturePath_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class frmEditConfig : af
    {
        private IContainer components;
        private AqDate licExpDate;

        public frmEditConfig()
        {
            InitializeComponent();
        }

        protected override void SetValues()
        {
            licExpDate.Set(GartevexLicence.info.dcLic.ExpDate);
        }
        public override void  ReadData()
        {
            // Order matters here: the licence object is updated before it is saved and serialized,
            // so SampleInfo carries the new date.
            GartevexLicence.info.dcLic.ExpDate = licExpDate.Get();
            GartevexLicence.SaveLicence();
            Config.SampleInfo = GartevexLicence.info.objtostr();
            Config.WriteConfig(false);            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.licExpDate = new AqDate();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new Point(0, 39);
            this.panExHelp.Size = new Size(669, 432);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.licExpDate);
            this.panCtrls.Location = new Point(4, 4);
            this.panCtrls.Size = new Size(574, 424);
            // 
            // panButtons
            // 
            this.panButtons.Location = new Point(582, 4);
            this.panButtons.Size = new Size(83, 424);
            // 
            // licExpDate
            // 
            this.licExpDate.aqStrID = "@Licence Expairy Date";
            this.licExpDate.BackColor = Color.Transparent;
            this.licExpDate.Error = "";
            this.licExpDate.LableAlignID = null;
            this.licExpDate.Location = new Point(55, 92);
            this.licExpDate.Name = "licExpDate";
            this.licExpDate.Size = new Size(210, 26);
            this.licExpDate.TabIndex = 0;
            // 
            // frmEditConfig
            // 
            this.aqButtons = "b_ok";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(669, 471);
            this.ControlBox = false;
            this.Name = "frmEditConfig";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
