/*
 * Each test builds a form or control, shows it, runs Application.DoEvents so pending layout is
 * done, then finds child controls by name and compares their bounds or the measured size of sample
 * text. Tests that need company data open a company with TestEngine.NewCompany, and the rest only
 * call TestEngine.Start. Each failure message carries the bounds or sizes involved, so a broken
 * layout reports its numbers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Forms.Browser;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.SpTax;
using Gartevex.LorroVik.Forms.VouEdit;
using Gartevex.LorroVik.PanelControls;
using Gartevex.POS;
using Xunit;

namespace Gartevex.Tests.FormsA
{
    // Screens laid out as a user sees them under Xvfb: the first screen, the sided amount and
    // quantity fields of an item, the cash counter, the sort dialog, and a figure, the note and
    // reminder lines, the item line's rates, the picked-item count and the item code's caption in
    // the designers' font (stubs/Fonts/setup.sh) in their fixed-size labels.
    [Collection("Database")]
    public class LayoutTests
    {
        /// <summary>
        /// Searches all descendants. Indexing [0] throws when no control has the name, which fails
        /// the test.
        /// </summary>
        static Control Find(Control c, string name)
        {
            return c.Controls.Find(name, true)[0];
        }

        [Fact]
        public void TheFirstScreenShowsItsButtonsAndHelpBesideTheCompanyList()
        {
            TestEngine.Start();
            using (Form f = new Form { ClientSize = new Size(900, 534) })
            {
                Panel host = new Panel { Dock = DockStyle.Fill };
                // As the main window holds it: hidden at its size there, then set to width 0 and
                // docked to fill before it is shown.
                pcFirstScreen fs = new pcFirstScreen { Size = new Size(231, 448), Visible = false };
                host.Controls.Add(fs);
                f.Controls.Add(host);
                f.Show();
                // Width 0 comes first, then Dock Fill, then Visible, matching the order the main
                // window uses; docking then sizes the screen to the host panel.
                fs.Width = 0;
                fs.Dock = DockStyle.Fill;
                fs.Visible = true;
                // Lets queued layout and paint messages run before any bounds are read.
                Application.DoEvents();
                Control list = Find(fs, "panCompList"), help = Find(fs, "panSideBar");
                Control grid = Find(fs, "CompList"), buttons = Find(fs, "panCompListButtons");
                // The designer lets the list and the help bar share one pixel.
                Assert.True(list.Right <= help.Left + 1, "list " + list.Bounds + ", help " + help.Bounds);
                // The grid must end at or before the left edge of the button panel, with no
                // overlap.
                Assert.True(grid.Right <= buttons.Left, "grid " + grid.Bounds + ", buttons " + buttons.Bounds);
            }
        }

        [Fact]
        public void AnItemsOpeningQuantityAndValueShowDrAndCrBesideTheirBoxes()
        {
            using (TestEngine.NewCompany("Layout Traders"))
            {
                ItemInfo item = new ItemInfo();
                item.SetDefaults();
                item.id = Guid.Empty;
                using (frmItemInfo f = new frmItemInfo(item))
                {
                    f.Show();
                    Application.DoEvents();
                    foreach (string field in new[] { "fldOpBal", "fldOpVal" })
                    {
                        Control fld = Find(f, field);
                        Control box = Find(fld, "textbox"), dr = Find(fld, "rbDr"), cr = Find(fld, "rbCr");
                        // Dr may begin up to 4 pixels inside the box's right edge, and Cr up to 1
                        // pixel inside Dr's.
                        Assert.True(dr.Left >= box.Right - 4, field + ": Dr at " + dr.Bounds + ", box " + box.Bounds);
                        Assert.True(cr.Left >= dr.Right - 1, field + ": Cr at " + cr.Bounds + ", Dr " + dr.Bounds);
                    }
                }
            }
        }

        [Fact]
        public void TheCashCounterKeepsItsButtonsOnScreenBesideTheBill()
        {
            TestEngine.Start();
            using (Form f = new Form { ClientSize = new Size(900, 506) })
            {
                // As the main window holds it: at its small size there until it is brought forward.
                ucPOS pos = new ucPOS { Location = new Point(28, 252), Size = new Size(132, 110) };
                f.Controls.Add(pos);
                f.Show();
                Application.DoEvents();
                // After the first layout at the small size, the control is given the whole client
                // area, and the second DoEvents lays it out again.
                pos.Bounds = new Rectangle(0, 0, 900, 506);
                Application.DoEvents();
                // The button panel is the parent of b_close. The bill is the acEditGrid among the
                // direct children; if there is none, bill stays null and the assert throws.
                Control buttons = Find(pos, "b_close").Parent;
                Control bill = null;
                foreach (Control c in pos.Controls)
                    if (c is Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid)
                        bill = c;
                Assert.True(buttons.Right <= pos.ClientSize.Width, "buttons at " + buttons.Bounds);
                Assert.True(bill.Right <= buttons.Left, "bill at " + bill.Bounds + ", buttons " + buttons.Bounds);
            }
        }

        [Fact]
        public void TheSortDialogShowsAscendingAndDescendingOnOneRow()
        {
            TestEngine.Start();
            using (Form f = new Form())
            {
                ucSortColumn col = new ucSortColumn();
                f.Controls.Add(col);
                f.Show();
                Application.DoEvents();
                Control buttons = Find(col, "panButtons");
                Control asc = buttons.Controls[0], desc = buttons.Controls[1];
                // The same Top means one row, and Descending must also end within the panel's
                // client width.
                Assert.True(desc.Top == asc.Top && desc.Right <= buttons.ClientSize.Width, "Descending at " + desc.Bounds + " in " + buttons.ClientSize);
            }
        }

        [Fact]
        public void TheAdjustAmountDialogsFiguresFitTheirLabelsInTheDesignersFont()
        {
            using (TestEngine.NewCompany("Font Traders"))
            using (frmOSBAmount f = new frmOSBAmount(1200m, 0m, -600m, 0m, VouEditOSBAction.none))
            {
                // Mono draws no line of a label that is shorter than the line.
                Control bal = Find(f, "lblBal");
                // The sample text matches the 1200 passed to the dialog, measured in the label's
                // own font against its client area.
                Size text = TextRenderer.MeasureText("1,200.00", bal.Font);
                Assert.True(text.Height <= bal.ClientSize.Height && text.Width <= bal.ClientSize.Width, bal.Font.Name + ": " + text + " in " + bal.ClientSize);
            }
        }

        [Fact]
        public void TheNoteAndReminderLinesShowWhole()
        {
            using (TestEngine.NewCompany("Note Traders"))
            using (Form f = new Form())
            {
                // At its size in the voucher form, the smallest that holds it.
                pcRemdNote rn = new pcRemdNote { Size = new Size(530, 50) };
                f.Controls.Add(rn);
                // Initialize is called after the control is added to the form and before it is
                // shown.
                rn.Initialize(1, Guid.NewGuid(), "Call before the 5th");
                f.Show();
                Application.DoEvents();
                foreach (string name in new[] { "lblNote", "lblReminder" })
                {
                    Control lbl = Find(rn, name);
                    Size text = TextRenderer.MeasureText(lbl.Text, lbl.Font);
                    // Each label must be tall enough for its text, and the text's bottom must stay
                    // inside the parent row.
                    Assert.True(text.Height <= lbl.ClientSize.Height && lbl.Top + text.Height <= lbl.Parent.ClientSize.Height,
                        name + ": " + text + " in " + lbl.Bounds + " of a row of " + lbl.Parent.ClientSize);
                }
            }
        }

        [Fact]
        public void TheRatesTheItemCountAndTheCodeCaptionHoldALine()
        {
            using (TestEngine.NewCompany("Rate Traders"))
            {
                // The split wraps a new aSplitInfo, and its defaults are set through split.aSplit.
                CashedASplitInfo split = new CashedASplitInfo(new aSplitInfo());
                split.aSplit.SetDefaults();
                using (frmISplit item = new frmISplit(new VoucherInfo(), null, DateTime.Today, split, -1, true, null, 0, null, null))
                using (frmEditTaxCalc tax = new frmEditTaxCalc())
                using (aqItemCode code = new aqItemCode { Font = new Font("Microsoft Sans Serif", 9F) }) // as in the barcode dialog
                {
                    foreach (Control lbl in new[] { Find(item, "lblRateDefault"), Find(item, "lblRatePrList"), Find(item, "lblRateLaset"),
                        Find(tax, "lblItemCount"), Find(code, "lblOtherLabel") })
                    {
                        // Only the height is checked here, unlike the dialog figure, where the
                        // width is checked as well.
                        Size text = TextRenderer.MeasureText("1,000.00", lbl.Font);
                        Assert.True(text.Height <= lbl.ClientSize.Height, lbl.Name + ": " + text + " in " + lbl.ClientSize);
                    }
                }
            }
        }
    }
}
