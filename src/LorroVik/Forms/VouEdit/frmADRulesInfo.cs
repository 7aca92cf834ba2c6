/*
 * Edits one account-detection rule in a dialog: SetValues copies the rule's match text, match type
 * and account into three input fields, and ReadData writes the edited values back into the same
 * info object, so the caller sees the changes through its own reference.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.LorroVik.Engine.Fields;


using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public class frmADRulesInfo : af
    {
        AccDetectRuleInfo info;

        private IContainer components;
        private pfSML smlHelp;
        private AqRadioList fldMatchType;
        private AqString fldStr;
        private AqObjList fldAcc;

        public frmADRulesInfo(AccDetectRuleInfo info)
        {
            this.info = info;
            InitializeComponent();
            // Set after InitializeComponent because the designer code assigns 32767 and would
            // overwrite an earlier value.
            fldStr.MaxLength = 100;
        }

        protected override void SetValues()
        {
            fldStr.Set(info.GetString());
            fldMatchType.Set(info.GetMatchType());
            fldAcc.Set(info.acc);
        }

        public override void ReadData()
        {
            info.SetString(fldStr.Get(), fldMatchType.Get());
            info.acc = fldAcc.Get();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmADRulesInfo));
            this.smlHelp = new pfSML();
            this.fldStr = new AqString();
            this.fldMatchType = new AqRadioList();
            this.fldAcc = new AqObjList();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new Point(0, 39);
            this.panExHelp.Size = new Size(867, 474);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAcc);
            this.panCtrls.Controls.Add(this.fldMatchType);
            this.panCtrls.Controls.Add(this.fldStr);
            this.panCtrls.Controls.Add(this.smlHelp);
            this.panCtrls.Location = new Point(4, 4);
            this.panCtrls.Size = new Size(772, 466);
            // 
            // panButtons
            // 
            this.panButtons.Location = new Point(780, 4);
            this.panButtons.Size = new Size(83, 466);
            // 
            // smlHelp
            // 
            this.smlHelp.aqStrID = "sml_acc_rule";
            this.smlHelp.BackColor = Color.Transparent;
            this.smlHelp.IsMsgParsing = true;
            this.smlHelp.Location = new Point(7, 7);
            this.smlHelp.Name = "smlHelp";
            this.smlHelp.Size = new Size(383, 454);
            this.smlHelp.SMLText = resources.GetString("smlHelp.SMLText");
            this.smlHelp.TabIndex = 0;
            // 
            // fldStr
            // 
            this.fldStr.aqStrID = "f_match_text";
            this.fldStr.BackColor = Color.Transparent;
            this.fldStr.Error = "";
            this.fldStr.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldStr.IsFieldRequired = true;
            this.fldStr.LableAlignID = null;
            this.fldStr.Location = new Point(408, 16);
            this.fldStr.Margin = new Padding(0);
            this.fldStr.MaxLength = 32767;
            this.fldStr.Name = "fldStr";
            this.fldStr.Size = new Size(362, 31);
            this.fldStr.TabIndex = 1;
            // 
            // fldMatchType
            // 
            this.fldMatchType.aqButtons = "f_mt_literal|f_mt_and|f_mt_or|f_mt_regx";
            this.fldMatchType.aqIsVertical = true;
            this.fldMatchType.aqLabelPos = LabelPos.Top;
            this.fldMatchType.aqStrID = "f_match_type";
            this.fldMatchType.BackColor = Color.Transparent;
            this.fldMatchType.Error = "";
            this.fldMatchType.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldMatchType.IsFieldRequired = true;
            this.fldMatchType.LableAlignID = null;
            this.fldMatchType.Location = new Point(408, 49);
            this.fldMatchType.Margin = new Padding(0);
            this.fldMatchType.Name = "fldMatchType";
            this.fldMatchType.Size = new Size(362, 121);
            this.fldMatchType.TabIndex = 2;
            // 
            // fldAcc
            // 
            this.fldAcc.aqLabelPos = LabelPos.Top;
            this.fldAcc.aqStrID = "t_acc";
            this.fldAcc.BackColor = Color.Transparent;
            this.fldAcc.DataSource = "account";
            this.fldAcc.Error = "";
            this.fldAcc.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldAcc.IsFieldRequired = true;
            this.fldAcc.LableAlignID = null;
            this.fldAcc.Location = new Point(408, 179);
            this.fldAcc.Margin = new Padding(0);
            this.fldAcc.Name = "fldAcc";
            this.fldAcc.Size = new Size(362, 294);
            this.fldAcc.TabIndex = 3;
            // 
            // frmADRulesInfo
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(867, 513);
            this.ControlBox = false;
            this.Name = "frmADRulesInfo";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
