using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.BarCodeGen;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls.acTabs;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.UI.other;
using Xunit;

namespace Gartevex.Tests.UIEngine
{
    public class SkinTests
    {
        // A skin's own colour wins over the template's, also inside entries derived from it.
        [Fact]
        public void SkinOverridesReachDerivedEntries()
        {
            string tmpl = "c btn [100.100.100]\nsb btn_n btn;l%50\np btn_border 2 | btn;r%50\n";
            UIColors c = new UIColors(tmpl, new UIColors("c btn [200.0.0]\n", null));
            Assert.Equal(Color.FromArgb(200, 0, 0).ToArgb(), c.GetColor("btn").ToArgb());
            Assert.Equal(Color.FromArgb(100, 0, 0).ToArgb(), c.GetSolidBrush("btn_n").Color.ToArgb());
            Pen p = c.GetPen("btn_border");
            Assert.Equal(2f, p.Width);
            Assert.Equal(Color.FromArgb(100, 0, 0).ToArgb(), p.Color.ToArgb());
            Assert.True(c.colors.ContainsKey("btn"));
            Assert.Equal(Color.Black.ToArgb(), c.GetColor("no_such").ToArgb());
        }

        // The program's own skin text loads when the UI starts (the static set-up also cuts the
        // sort markers out of their image strip).
        [Fact]
        public void CannedSkinLoadsAtStartUp()
        {
            Assert.Equal(3, UIUtils.skinlist.skins.Count);
            Assert.Equal("Gray", UIUtils.skinlist.skins[2].name);
            Assert.Equal(Color.FromArgb(203, 203, 203).ToArgb(), UIUtils.aqcols.GetColor("dlg_back").ToArgb());
            Assert.NotNull(UIUtils.SortMarekrDisendRest);
        }
    }

    public class MsgBoxTests
    {
        // The id's prefix makes the kind of message and its default answer.
        [Fact]
        public void PrefixPicksKindAndDefaultButton()
        {
            System.Collections.Generic.List<MsgButton> b;
            Assert.Equal(msgtype.error, MsgBox.GetKind("e_dup", out b));
            Assert.Single(b);
            Assert.Equal(msgtype.question, MsgBox.GetKind("y_exit", out b));
            Assert.True(b.Find(x => x.isDefault).resp == MsgResponce.yes);
            Assert.Equal(msgtype.question, MsgBox.GetKind("n_delvou", out b));
            Assert.True(b.Find(x => x.isDefault).resp == MsgResponce.no);
            Assert.Equal(msgtype.info, MsgBox.GetKind("i_restored", out b));
        }
    }

    public class FieldTests
    {
        static AqQComboBox Combo()
        {
            AqQComboBox f = new AqQComboBox();
            f.DataSource = new QList("a|b|c");
            f.FillList();
            f.SetDefaultValue();
            f.InitComplete();
            return f;
        }

        // The value is the chosen item's id; an enum matches its number; an unknown name is no
        // choice, which a required field rejects.
        [Fact]
        public void ComboValueAndValidation()
        {
            AqQComboBox f = Combo();
            Assert.True(f.FldIsBlank());
            f.Set(DayOfWeek.Monday);
            Assert.Equal("b", f.GetName());
            f.SetName("c");
            Assert.Equal(2, f.GetInt());
            f.SetName("zz");
            Assert.Equal(-1, f.GetInt());
            f.IsFieldRequired = true;
            f.ForceFieldRead();
            f.ValidateAndReadValue();
            Assert.NotEqual("", f.Error);
        }

        [Fact]
        public void ComboUserChoiceIsReadAndReported()
        {
            AqQComboBox f = Combo();
            int byUser = 0;
            f.aqValueChangedByUser += () => byUser++;
            f.Set(0);
            Assert.Equal(0, byUser);
            f.GetControl().SelectedIndex = 2;
            Assert.Equal(1, byUser);
            Assert.Equal(2, f.GetInt());
        }

        // Showing a search field's list leaves the focus in the field's text box, so the keys
        // typed next go on into it (Mono's Form takes the focus when shown).
        [Fact]
        public void DroppedListLeavesTheFocusInTheTextBox()
        {
            using (Form f = new Form())
            using (PopupWindow list = new PopupWindow(new ListBox { TabStop = false }))
            {
                TextBox t = new TextBox();
                f.Controls.Add(t);
                f.Show();
                t.Focus();
                Application.DoEvents();
                list.Show(new Point(0, 40));
                Application.DoEvents();
                Assert.True(t.Focused);
            }
        }

        // In a sided quantity cell (the stock check's forced balance) D ticks the quantity's own
        // Dr, not the hidden amount editor's.
        [Fact]
        public void SidedQuantityCellTakesItsSideFromD()
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Gartevex.LorroVik.Engine.Controls.acEditGrid.ucInPlaceEdit ed = new Gartevex.LorroVik.Engine.Controls.acEditGrid.ucInPlaceEdit();
            Func<string, Control> field = n => (Control)ed.GetType().GetField(n, flags).GetValue(ed);
            typeof(Control).GetMethod("OnKeyPress", flags).Invoke(field("ipe_txtSQty_nulbl"), new object[] { new KeyPressEventArgs('d') });
            Assert.True(((RadioButton)field("ipe_rbDrQty_nulbl")).Checked);
        }

        // A sided quantity cell takes a decimal point even when the hidden amount editor still
        // holds one from an earlier amount cell (the godown split's balance after its value).
        [Fact]
        public void SidedQuantityCellTakesItsOwnDecimalPoint()
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var ed = new Gartevex.LorroVik.Engine.Controls.acEditGrid.ucInPlaceEdit();
            Func<string, Control> field = n => (Control)ed.GetType().GetField(n, flags).GetValue(ed);
            field("ipe_txtSAmt").Text = "100.00";
            field("ipe_txtSQty_nulbl").Text = "2";
            var e = new KeyPressEventArgs('.');
            typeof(Control).GetMethod("OnKeyPress", flags).Invoke(field("ipe_txtSQty_nulbl"), new object[] { e });
            Assert.False(e.Handled);
        }

        // An operator key in a sided quantity cell opens the calculator on the quantity, and the
        // answer comes back into the quantity with its side.
        [Fact]
        public void SidedQuantityCellTakesTheCalculatorsAnswer()
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var ed = new Gartevex.LorroVik.Engine.Controls.acEditGrid.ucInPlaceEdit();
            Func<string, Control> field = n => (Control)ed.GetType().GetField(n, flags).GetValue(ed);
            field("ipe_txtSQty_nulbl").Text = "2";
            using (Timer answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form o in Application.OpenForms)
                        if (o is Gartevex.LorroVik.Forms.Other.frmCalc) { ((Control)o.GetType().GetField("txtExpr", flags).GetValue(o)).Text = "2 * 3"; typeof(Gartevex.LorroVik.Engine.Forms.af).GetMethod("AcceptDialog", flags).Invoke(o, null); return; }
                };
                answer.Start();
                typeof(Control).GetMethod("OnKeyPress", flags).Invoke(field("ipe_txtSQty_nulbl"), new object[] { new KeyPressEventArgs('*') });
            }
            Assert.Equal("6", field("ipe_txtSQty_nulbl").Text);
            Assert.True(((RadioButton)field("ipe_rbDrQty_nulbl")).Checked);
        }

        // A date cell's editor takes the separators a date is typed with, as the date field does;
        // "/" is not a calculator key there.
        [Fact]
        public void DateCellTakesASeparator()
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var ed = new Gartevex.LorroVik.Engine.Controls.acEditGrid.ucInPlaceEdit();
            var e = new KeyPressEventArgs('/');
            typeof(Control).GetMethod("OnKeyPress", flags).Invoke(ed.GetType().GetField("ipe_txtDate", flags).GetValue(ed), new object[] { e });
            Assert.False(e.Handled);
        }

        // An arrow key while a cell is edited stores the edit in that cell's own column first.
        [Fact]
        public void ArrowKeyStoresTheEditInItsOwnColumn()
        {
            var d = new EditGridData();
            d.Init(new System.Collections.Generic.List<GridColumn> { new GridColumn { Title = "t_name", type = ColumnType.CT_STRING, IsEditable = true }, new GridColumn { Title = "t_descr", type = ColumnType.CT_STRING, IsEditable = true } });
            d.BegingRow(1); d.AddCell("a"); d.AddCell("b"); d.EndRow();
            using (Form f = new Form())
            {
                var g = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid { aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit };
                f.Controls.Add(g);
                f.Show();
                g.GetType().GetMethod("Init", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(IGridData), typeof(System.Collections.Generic.List<LccDef>) }, null).Invoke(g, new object[] { d, null });
                int col = -1;
                g.aqSetData += (r, c, v) => { col = c; return true; };
                g.SetSelectedIndex(0);
                g.ProcessKey(Keys.F2);
                g.ProcessKey(Keys.Right);
                Assert.Equal(0, col);
            }
        }

        // Text that names no item is an error, so a line can't be kept without its item.
        [Fact]
        public void ItemFieldRefusesTextThatNamesNoItem()
        {
            using (TestEngine.NewCompany("Counter Traders"))
            using (Form f = new Form())
            {
                var soap = new GARTEVEX.Core.ObjList.ItemInfo();
                soap.SetDefaults();
                soap.name = "Soap";
                soap.parent = GARTEVEX.Core.ObjList.IGroupList.PDG_ITEMROOT;
                GARTEVEX.Core.ObjList.OLManager.Items.gcAdd(soap);
                AqPosItem fld = new AqPosItem();
                f.Controls.Add(fld);
                f.Show();
                fld.DataSource = "item";
                fld.sc = new GARTEVEX.Core.ObjList.SelectionCriteria(GARTEVEX.Core.ObjList.scType.all);
                fld.SetDataSource();
                fld.SetDefaultValue();
                fld.InitComplete();
                fld.SetDumpVal("Sope");
                Assert.NotEqual("", fld.Error);
                fld.SetDumpVal("Soap");
                Assert.Equal("", fld.Error);
            }
        }

        // A burst of fast keys ended by Return is a scan; hand typing is not.
        [Fact]
        public void BarcodeScanIsAFastBurst()
        {
            AcBarcode f = new AcBarcode();
            DateTime t = new DateTime(2024, 1, 1);
            for (int i = 0; i < 5; i++) f.KeyTyped(t.AddMilliseconds(i * 10));
            Assert.True(f.EndsScan(t.AddMilliseconds(50)));
            Assert.False(f.EndsScan(t.AddMilliseconds(500)));
            for (int i = 0; i < 5; i++) f.KeyTyped(t.AddSeconds(10 + i));
            Assert.False(f.EndsScan(t.AddSeconds(14).AddMilliseconds(10)));
        }
    }

    public class BarcodeTests
    {
        // Code 39 frames the data in '*' (narrow one module, wide two, characters parted by a
        // narrow space); bad characters and too narrow images are refused as the sticker printing
        // reads them ("BC:" + character, "BW:").
        [Fact]
        public void Code39ModulesAndRefusals()
        {
            Barcode b = new Barcode();
            using (Image img = b.Encode(TYPE.CODE39, "A", Color.Black, Color.White, 200, 30))
                Assert.Equal(200, img.Width);
            Assert.Equal(38, b.EncodedValue.Length);
            Assert.StartsWith("1001011011010", b.EncodedValue);
            Exception e = Assert.ThrowsAny<Exception>(() => b.Encode(TYPE.CODE39, "ab", Color.Black, Color.White, 200, 30));
            Assert.StartsWith("BC:a", e.Message);
            e = Assert.ThrowsAny<Exception>(() => b.Encode(TYPE.CODE39, "ABCDEFGH", Color.Black, Color.White, 50, 30));
            Assert.StartsWith("BW:", e.Message);
            Assert.ThrowsAny<Exception>(() => b.Encode(TYPE.Interleaved2of5, "123", Color.Black, Color.White, 200, 30));
        }
    }

    public class LayoutTests
    {
        // A container stands for its inner edge, a sibling for its facing edge; a free side
        // keeps the size.
        [Fact]
        public void PlaceControlBetweenReferences()
        {
            Panel box = new Panel { Size = new Size(200, 100) };
            Panel top = new Panel { Bounds = new Rectangle(0, 0, 200, 20) };
            Panel c = new Panel();
            Button b = new Button { Size = new Size(50, 20) };
            box.Controls.Add(top);
            box.Controls.Add(c);
            box.Controls.Add(b);
            UITools.PlaceControl(c, box, top, box, box, 5);
            Assert.Equal(new Rectangle(5, 25, 190, 70), c.Bounds);
            Assert.Equal(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, c.Anchor);
            UITools.PlaceControl(b, null, box, box, null, 4);
            Assert.Equal(new Rectangle(146, 4, 50, 20), b.Bounds);
        }

        [Fact]
        public void TabChangeCanBeRefused()
        {
            acTabControl tabs = new acTabControl();
            acTabPage p0 = new acTabPage(), p1 = new acTabPage();
            tabs.Controls.Add(p0);
            tabs.Controls.Add(p1);
            int changed = 0;
            bool refuse = true;
            tabs.TabChanged += (s, e) => changed++;
            tabs.TabChanging += (s, e) => e.Cancel = refuse;
            tabs.SelectedTab = p1;
            Assert.Same(p0, tabs.SelectedTab);
            refuse = false;
            tabs.SelectedIndex = 1;
            Assert.Same(p1, tabs.SelectedTab);
            Assert.Equal(1, changed);
        }
    }

    public class SmlTests
    {
        // The lines that open and close a voucher preview's table set its columns and take no
        // room of their own.
        [Fact]
        public void TableDirectivesAreNotShownAsText()
        {
            using (Gartevex.LorroVik.Engine.PanelFields.pfSML p = new Gartevex.LorroVik.Engine.PanelFields.pfSML())
            {
                p.SMLText = "Widget|3\nTotal|300";
                int rows = p.GetContentHeight(400);
                p.SMLText = ">table Item~~~~~~|>Qty~~\nWidget|3\nTotal|300\n>endtable\n";
                Assert.Equal(rows, p.GetContentHeight(400));
            }
        }

        // A word's last letter, and a right-aligned cell's, is drawn whole: as far right as the
        // same text drawn unclipped.
        [Fact]
        public void LastLettersAreDrawnWhole()
        {
            using (Gartevex.LorroVik.Engine.PanelFields.pfSML p = new Gartevex.LorroVik.Engine.PanelFields.pfSML())
            {
                p.Size = new Size(200, 40);
                const TextFormatFlags nc = TextFormatFlags.NoPrefix | TextFormatFlags.NoClipping;
                p.SMLText = "debit";
                Assert.Equal(Ink(b => TextRenderer.DrawText(Graphics.FromImage(b), "debit", p.Font, new Point(4, 3), Color.Black, nc | TextFormatFlags.NoPadding)),
                    Ink(b => p.DrawToBitmap(b, new Rectangle(0, 0, 200, 40))));
                p.SMLText = "Credit|90.00";    // the cell is 86 px wide after a first column of 102
                Assert.Equal(Ink(b => TextRenderer.DrawText(Graphics.FromImage(b), "90.00", p.Font, new Rectangle(106, 0, 86, 40), Color.Black, nc | TextFormatFlags.Right)),
                    Ink(b => p.DrawToBitmap(b, new Rectangle(0, 0, 200, 40))));
            }
        }

        // The rightmost column with dark ink.
        static int Ink(Action<Bitmap> draw)
        {
            using (Bitmap bm = new Bitmap(200, 40))
            {
                using (Graphics g = Graphics.FromImage(bm)) g.Clear(Color.White);
                draw(bm);
                for (int x = bm.Width - 1; x >= 0; x--)
                    for (int y = 0; y < bm.Height; y++)
                        if (bm.GetPixel(x, y).GetBrightness() < 0.5f) return x;
                return -1;
            }
        }
    }
}
