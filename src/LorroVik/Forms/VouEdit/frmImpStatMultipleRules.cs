/*
 * Shows a caller-supplied list of detection rules in a grid, and calls AcceptDialog when
 * "b_use_rule" is pressed. The constructor wraps the list before the designer builds the grid.
 * Load binds the grid to that wrapper, and each grid value change re-checks whether "b_use_rule"
 * may be enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.VouEdit {
    public partial class frmImpStatMultipleRules : Gartevex.LorroVik.Engine.Forms.af {
        List<AccDetectRuleInfo> rules;
        AccDetectRuleList adRules;

        public frmImpStatMultipleRules(List<AccDetectRuleInfo> rules) {
            this.rules = rules;
            adRules = new AccDetectRuleList();
            // The wrapper holds the caller's list object itself rather than a copy.
            adRules.list = rules;
            InitializeComponent();
        }

        private void frmImpStatMultipleRules_Load(object sender, EventArgs e) {
            list.Init(adRules, null);
        }

        public override void ProcessButton(string btn) {
            int grow = list.GetSelectedIndex();
            switch (btn) {
                case "b_use_rule":
                    this.AcceptDialog();
                    break;
                default:
                    break;
            }
        }

        private void EnaDis() {
            int grow = list.GetSelectedIndex();
            // -1 means no row is selected, so the rule button is disabled.
            if (grow == -1)
                this.DisableButton("b_use_rule");
            else
                this.EnableButton("b_use_rule");
        }

        private void list_aqValueChanged() {
            this.EnaDis();
        }
    }
}
