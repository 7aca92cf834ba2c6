using System;

using System.Windows.Forms;
using System.Drawing;

using Gartevex.UI.other;
using Gartevex.LorroVik.Forms.Other;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Engine.Controls.acEditGrid {
    public partial class ucInPlaceEdit : UserControl {
        ColumnType type;
        int EnteredDp;
        
        public ucInPlaceEdit() {
            InitializeComponent();
        }

        private decimal GetAbsAmount(decimal amt) {
            if (amt < 0) {
                this.ipe_rbDr.Checked = false;
                this.ipe_rbCr.Checked = true;
                return -amt;
            }
            else if (amt > 0) {
                this.ipe_rbDr.Checked = true;
                this.ipe_rbCr.Checked = false;
            }
            else {
                this.ipe_rbDr.Checked = false;
                this.ipe_rbCr.Checked = false;
            }
            return amt;
        }
        private decimal GetAbsQty(decimal qty) {
            if (qty < 0) {
                this.ipe_rbDrQty_nulbl.Checked = false;
                this.ipe_rbCrQty_nulbl.Checked = true;
                return -qty;
            } else if (qty > 0) {
                this.ipe_rbDrQty_nulbl.Checked = true;
                this.ipe_rbCrQty_nulbl.Checked = false;
            } else {
                this.ipe_rbDrQty_nulbl.Checked = false;
                this.ipe_rbCrQty_nulbl.Checked = false;
            }
            return qty;
        }
        
        private void FindEnteredDP(string txt) {
            if (txt.IndexOf('.') == -1) {
                EnteredDp = 0;
                return;
            }
            txt = txt.Substring(txt.IndexOf('.') + 1);
            txt = txt.TrimEnd(new char[] { '0' });
            EnteredDp = txt.Length;
        }

        internal void ShowField(ColumnType type, object val, Rectangle cellrect) {
            Panel p = null;
            TextBox t = null;
            panStr.Visible = false;
            panSAmt.Visible = false;
            panUAmt.Visible = false;
            panDate.Visible = false;
            panSQty_nulbl.Visible = false;
            this.type = type;
            switch (type) {
                case ColumnType.CT_STRING:
                    p = panStr;
                    this.ipe_txtStr.Text = (string)val;
                    t = ipe_txtStr;
                    break;
                case ColumnType.CT_SAMT:
                    p = panSAmt;
                    this.ipe_txtSAmt.Text = GetAbsAmount((decimal)val).ToString("0.00");
                    t = ipe_txtSAmt;
                    break;
                case ColumnType.CT_SQTY:
                    p = panSQty_nulbl;
                    decimal qty = ((QtyDecPt)val).qty;
                    FindEnteredDP(qty.abs().qtyEdStr(4));
                    if (EnteredDp > 4)
                        EnteredDp = 4;
                    this.ipe_txtSQty_nulbl.Text = GetAbsQty(qty).uQty(EnteredDp > ((QtyDecPt)val).dp ? EnteredDp : ((QtyDecPt)val).dp);
                    t = ipe_txtSQty_nulbl;
                    break;
                case ColumnType.CT_SQTY_NULBL:
                    p = panSQty_nulbl;
                    if (((QtyDecPt_nulbl)val).qty != null) {
                        decimal qty2 = (decimal)((QtyDecPt_nulbl)val).qty;
                        FindEnteredDP(qty2.abs().qtyEdStr(4));
                        if (EnteredDp > 4)
                            EnteredDp = 4;
                        this.ipe_txtSQty_nulbl.Text = GetAbsQty(qty2).uQty(EnteredDp > ((QtyDecPt_nulbl)val).dp ? EnteredDp : ((QtyDecPt_nulbl)val).dp);
                    } else {
                        this.ipe_txtSQty_nulbl.Text = "";
                        this.ipe_rbDrQty_nulbl.Checked = false;
                        this.ipe_rbCrQty_nulbl.Checked = false;
                    }
                    t = ipe_txtSQty_nulbl;
                    break;
                case ColumnType.CT_UAMT:
                    p = panUAmt;
                    this.ipe_txtUAmt.Text = GetAbsAmount((decimal)val).ToString("0.00");
                    t = ipe_txtUAmt;
                    break;
                case ColumnType.CT_DATE:
                    p = panDate;
                    if ((DateTime)val == DataBase.MinDate)
                        this.ipe_txtDate.Text = "";
                    else
                        this.ipe_txtDate.Text = Util.DateToStringEdit((DateTime)val);
                    t = ipe_txtDate;
                    break;
                case ColumnType.CT_RATE:
                case ColumnType.CT_UQTY:
                case ColumnType.CT_INT:
                    break;
            }
            p.Left = 0;
            p.Top = 0;
            p.Visible = true;
            p.Width = cellrect.Width;
            this.Width = cellrect.Width;
            this.Height = p.Height;
            this.Visible = true;
            this.Left = cellrect.Left;
            this.Top = cellrect.Top;
            if (t != null) {
                t.Focus();
                t.SelectAll();
            }
        }

        private int GetEnteredDP(string txt, out int digits) {
            digits = Util.GetEnteredDigits(txt);
            if (txt.IndexOf('.') == -1) {
                return 0;
            }
            txt = txt.Substring(txt.IndexOf('.') + 1);
            txt = txt.TrimEnd(new char[] { '0' });
            return txt.Length;
        }
        internal bool CanGetValue(out object newval, object oldval) {
            newval = null;
            decimal val;
            DateTime dt;
            int digits;
            switch (type) {
                case ColumnType.CT_DATE:
                    if (Util.TryParseDate(ipe_txtDate.Text, out dt, UserConfigManager.config.CurDate)) {
                        newval = dt;
                    } else {
                        MsgBox.Show("e_invalid_data");
                        return false;
                    }
                    break;
                case ColumnType.CT_STRING:
                    newval = ipe_txtStr.Text;
                    break;
                case ColumnType.CT_UAMT:
                    if (ipe_txtUAmt.Text.Trim() == "") {
                        newval =new decimal(0);
                    } else {
                        int dp = GetEnteredDP(ipe_txtUAmt.Text, out digits);
                        if (dp > Company.info.currencyDigits) {
                            MsgBox.Show("e_amt_dp_max", Company.info.currencyDigits);
                            return false;
                        }
                        if (digits > 12) {
                            MsgBox.Show("e_max_digits", Company.info.currencyDigits);
                            return false;
                        }
                        if (decimal.TryParse(ipe_txtUAmt.Text.Trim(), out val)) {
                            newval = val;
                        } else {
                            MsgBox.Show("e_invalid_amt");
                            return false;
                        }
                    }
                    break;
                case ColumnType.CT_SAMT:
                    if (ipe_txtSAmt.Text.Trim() == "") {
                        newval =new decimal(0);
                    } else {
                        int dp = this.GetEnteredDP(ipe_txtSAmt.Text, out digits);
                        if (dp > Company.info.currencyDigits) {
                            MsgBox.Show("e_amt_dp_max", Company.info.currencyDigits);
                            return false;
                        }
                        if (digits > 12) {
                            MsgBox.Show("e_max_digits", Company.info.currencyDigits);
                            return false;
                        }
                        if (decimal.TryParse(ipe_txtSAmt.Text.Trim(), out val)) {
                            if (ipe_rbCr.Checked) {
                                val = -val;
                            }
                            newval = val;
                        } else {
                            MsgBox.Show("e_invalid_amt");
                            return false;
                        }
                        if (val != 0 && ipe_rbDr.Checked == false && ipe_rbCr.Checked == false) {
                            MsgBox.Show("e_nocrdr");
                            return false;
                        }
                    }
                    break;
                case ColumnType.CT_SQTY:
                    int dp1 = GetEnteredDP(ipe_txtSQty_nulbl.Text, out digits);
                    if (dp1 > ((QtyDecPt)oldval).dp) {
                        MsgBox.Show("e_amt_dp_max", ((QtyDecPt)oldval).dp);
                        return false;
                    }
                    if (digits > 12) {
                        MsgBox.Show("e_max_digits", Company.info.currencyDigits);
                        return false;
                    }
                    if (decimal.TryParse(ipe_txtSQty_nulbl.Text.Trim(), out val)) {
                        if (ipe_rbCrQty_nulbl.Checked) {
                            val = -val;
                        }
                        newval = new QtyDecPt(val, ((QtyDecPt)oldval).dp);
                    } else {
                        MsgBox.Show("e_invalid_qty");
                        return false;
                    }
                    if (val != 0 && ipe_rbDrQty_nulbl.Checked == false && ipe_rbCrQty_nulbl.Checked == false) {
                        MsgBox.Show("e_nocrdr");
                        return false;
                    }
                    break;
                case ColumnType.CT_SQTY_NULBL:
                    if (ipe_txtSQty_nulbl.Text.Trim() == "") {
                        newval = new QtyDecPt_nulbl(null, ((QtyDecPt_nulbl)oldval).dp);
                    } else {
                        int dp = GetEnteredDP(ipe_txtSQty_nulbl.Text, out digits);
                        if (dp > ((QtyDecPt_nulbl)oldval).dp) {
                            MsgBox.Show("e_amt_dp_max", ((QtyDecPt_nulbl)oldval).dp);
                            return false;
                        }
                        if (digits > 12) {
                            MsgBox.Show("e_max_digits", Company.info.currencyDigits);
                            return false;
                        }
                        if (decimal.TryParse(ipe_txtSQty_nulbl.Text.Trim(), out val)) {
                            if (ipe_rbCrQty_nulbl.Checked) {
                                val = -val;
                            }
                            newval = new QtyDecPt_nulbl(val,((QtyDecPt_nulbl)oldval).dp);
                        } else {
                            MsgBox.Show("e_invalid_qty");
                            return false;
                        }
                        if (val != 0 && ipe_rbDrQty_nulbl.Checked == false && ipe_rbCrQty_nulbl.Checked == false) {
                            MsgBox.Show("e_nocrdr");
                            return false;
                        }
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        private void txtSAmt_KeyPress(object sender, KeyPressEventArgs e) {
            // The quantity box shares this handler: its C and D tick its own Cr and Dr, its own
            // text is checked for a decimal point, and the calculator works on its own text and side.
            bool qty = sender == ipe_txtSQty_nulbl;
            acTextBox box = qty ? ipe_txtSQty_nulbl : ipe_txtSAmt;
            bool dp = UIUtils.HasDecimalPointInTextField(box);
            if (e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == '/' || e.KeyChar == '*') {
                e.Handled = true;
                decimal val;
                if (decimal.TryParse(box.Text.Trim(), out val)) {
                    frmCalc dlg = new frmCalc(e.KeyChar, val);
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        box.Text = qty ? GetAbsQty(dlg.result_answer).ToString("0.####") : GetAbsAmount(dlg.result_answer).ToString("0.00");
                        box.Select(box.Text.Length, 0);
                    }
                }
            } else if (e.KeyChar == 'c' || e.KeyChar == 'C') {
                e.Handled = true;
                (qty ? this.ipe_rbCrQty_nulbl : this.ipe_rbCr).Checked = true;
            } else if (e.KeyChar == 'd' || e.KeyChar == 'D') {
                (qty ? this.ipe_rbDrQty_nulbl : this.ipe_rbDr).Checked = true;
                e.Handled = true;
            } else if (e.KeyChar >= '0' && e.KeyChar <= '9' || (e.KeyChar == 8 || e.KeyChar == '.') && !(e.KeyChar == '.' && dp == true)) {

            } else {
                e.Handled = true;
            }
        }
        private void txtUAmt_KeyPress(object sender, KeyPressEventArgs e) {
            bool dp = UIUtils.HasDecimalPointInTextField(ipe_txtUAmt);
            if (e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == '/' || e.KeyChar == '*') {
                e.Handled = true;
                decimal val;
                if (decimal.TryParse(ipe_txtUAmt.Text.Trim(), out val)) {
                    frmCalc dlg = new frmCalc(e.KeyChar, val);
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        this.ipe_txtUAmt.Text = GetAbsAmount(dlg.result_answer).ToString("0.00");
                        this.ipe_txtUAmt.Select(this.ipe_txtUAmt.Text.Length, 0);
                    }
                }
            } else if (e.KeyChar >= '0' && e.KeyChar <= '9' || (e.KeyChar == 8 || e.KeyChar == '.') && !(e.KeyChar == '.' && dp == true)) {

            } else {
                e.Handled = true;
            }
        }
    }
}
