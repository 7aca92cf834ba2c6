/*
 * Lets the user build a list of items with sticker counts, choose an installed printer and print
 * barcode stickers. Add and Delete edit the list in place and then rebuild the grid through
 * FillList, which keeps each grid row index equal to its list index. Load fills the grid and the
 * printer choices. Print hands the list to a BarcodeStickerPrinter inside a StickerDoc, then shows
 * the success page or the error page depending on the printer's success and failure counts.
 */
#region " Using Directives "

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Browsers.Printing;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Printing.Other;

#endregion

namespace Gartevex.LorroVik.Forms.BarCode {
	public partial class frmPrintBarCodes : af {
		/// <summary>
		/// Grid row i always shows entry i, so a selected grid index can be used directly as a list
		/// index.
		/// </summary>
		private List<BarcodePrintEntry> list;
		private List<String> printers;

		/// <summary>
		/// A null list is replaced by an empty one, so Count and Add never see null. A list that is
		/// passed in is shared, so the caller sees every edit.
		/// </summary>
		public frmPrintBarCodes(List<BarcodePrintEntry> list) {
			if (list == null) {
				this.list = new List<BarcodePrintEntry>();
			} else {
				this.list = list;
			}

			HelpTag = "bg_bcode_prn";
			InitializeComponent();
		}

		void FillList() {
			EditGridData gd = new EditGridData();
			gd.Init(new List<GridColumn> {
				new GridColumn { Title = "t_item", Width = 150, type = ColumnType.CT_STRING },
				new GridColumn { Title = "t_code", Width = 150, type = ColumnType.CT_STRING },
				new GridColumn { Title = "t_num_stickers", Width = 150, type = ColumnType.CT_INT },
			});

			// The whole grid is rebuilt from the list on each call. Earlier rows are replaced, not
			// merged.
			for (int i = 0; i < list.Count; i++) {
				ItemInfo item = (ItemInfo)OLManager.Items.gcGet(list[i].itemid);
				gd.BegingRow(i); {
					gd.AddCell(item.name);
					gd.AddCell(item.code);
					gd.AddCell(list[i].qty);
				} gd.EndRow();
			}

			Grid.Init(gd, null);
		}

		void frmPrintBarCodes_Load(object sender, EventArgs e) {
			FillList();

			printers = new List<string>();
			QList ql = new QList();
			// Each printer is stored with its installation index as its value in the printer
			// field's list.
			for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++) {
				printers.Add(PrinterSettings.InstalledPrinters[i]);
				ql.Add(PrinterSettings.InstalledPrinters[i], i);
			}

			fldPrinter.DataSource = ql;
			fldPrinter.FillList();

			fldItem.sc = new SelectionCriteria(scType.all) { exAssetItems = true, exExpItems = true };
		}

		private void cmdDelASplit_Click(object sender, EventArgs e) {
			// -1 means no row is selected, and then nothing happens.
			int idx = Grid.GetSelectedInt();
			if (idx != -1) {
				list.RemoveAt(idx);
				FillList();
			}
		}

		private void cmdAdd_Click(object sender, EventArgs e) {
			Guid item = fldItem.Get();
			int qty = fldNum.Get();

			// Guid.Empty means no item was chosen, and quantities of zero or less are rejected. On
			// rejection the fields keep their input. Adding the same item twice creates two
			// separate entries.
			if (item != Guid.Empty && qty > 0) {
				// stuff our info into a new entry and refresh grid
				fldItem.Clear();
				fldNum.Clear();

				list.Add(new BarcodePrintEntry { itemid = item, qty = qty });
				FillList();
			}
		}

		private void cmdPrint_Click(object sender, EventArgs e) {
			// An empty list is stopped here, before any document or printer is created.
			if (list.Count == 0) {
				MsgBox.Show("e_prbrcode_noitem");
				return;
			}

			// create a surface & stuff it in a barcode printer
			DCSurface surface = new DCSurface(null);
			BarcodeStickerPrinter rp = new BarcodeStickerPrinter(list, surface);

			try {
				StickerDoc label = new StickerDoc(rp, fldPrinter.GetName());
				// attempt to actually print (don't think there's a way to verify if we're
				// successful or not until we call print on the doc, previewing won't help)
				label.Print();

				// update ui contents now we got feedback
				if (rp.failCount == 0) {
					panPages.SelectedPage = pageSuccess;
					lblSuccess.Text = "Successfully printed " + rp.succCount + " barcode stickers.";
				} else {
					panPages.SelectedPage = pageErrors;

					// just so we don't say "successfully printed 0 code, but failed to print..."
					if (rp.succCount == 0) {
						lblPartialSuccess.Visible = false;
					} else {
						lblPartialSuccess.Text = "Successfully printed " + rp.succCount + " barcode stickers, but";
					}

					lblErrorCount.Text = "failed to print " + rp.failCount + " stickers, for various reasons listed below.";
					foreach (string msg in rp.errors) {
						lstErrors.Items.Add(msg);
					}
				}
			} catch {
				MsgBox.Show("e_noprn", "barcodes");
			}
		}

		private void cmbPrinter_SelectedIndexChanged(object sender, EventArgs e) {

		}

		private void fldPrinter_aqValueChanged() {
			// no print button if no printer selected
			cmdPrint.Enabled = !String.IsNullOrEmpty(fldPrinter.GetName());
		}
	}
}
