using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.POS
{
    /// <summary>
    /// One row of the payment dialog: the number and name of a payment method (the default one in
    /// bold) with the amount paid by it.
    /// </summary>
    public class ucPosPymtSplit : UserControl
    {
        /// <summary>
        /// The payment method shown on this row, kept public along with isDefault.
        /// </summary>
        public readonly posPaymentMethod pymt;
        public readonly bool isDefault;
        private readonly Label lblName;
        private readonly AqUAmt fldAmount;
        private readonly decimal amount;

        public ucPosPymtSplit(posPaymentMethod pymt, bool isDefault, decimal amount, int number)
        {
            this.pymt = pymt;
            this.isDefault = isDefault;
            this.amount = amount;
            BackColor = Color.Transparent;
            Size = new Size(380, 34);
            Margin = new Padding(2);

            lblName = new Label();
            lblName.AutoSize = false;
            lblName.Location = new Point(4, 8);
            lblName.Size = new Size(230, 20);
            // A method with an empty name is shown under the name of its account.
            string name = string.IsNullOrEmpty(pymt.name) ? OLManager.Accounts.GetName(pymt.account) : pymt.name;
            lblName.Text = number + ". " + name;
            if (isDefault)
                lblName.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(lblName);

            fldAmount = new AqUAmt();
            fldAmount.aqStrID = "@";
            fldAmount.Location = new Point(240, 2);
            fldAmount.Size = new Size(136, 30);
            // Anchored right, so the amount field stays at the row's right edge if the row is
            // widened.
            fldAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(fldAmount);
        }

        /// <summary>
        /// Shows the amount given to the constructor; the dialog calls it after its fields got their defaults.
        /// </summary>
        public void ShowAmount()
        {
            fldAmount.Set(amount);
        }

        public decimal Amount
        {
            // This is what the field holds now, after any edit by the user, not the amount given
            // to the constructor.
            get { return fldAmount.Get(); }
        }

        public bool HasError
        {
            // Validates first, so the flag reflects the field's current text rather than an
            // earlier read.
            get { fldAmount.ValidateAndReadValue(); return fldAmount.HasError; }
        }
    }
}
