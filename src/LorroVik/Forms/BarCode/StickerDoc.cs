/*
 * Wraps a BarcodeStickerPrinter in a PrintDocument so that printing runs sticker output page by
 * page. The constructor or SetConfig picks the printer and sets the paper size, raw kind and
 * orientation from a width and height. Each PrintPage event then passes the page Graphics, set to
 * document units, to the sticker printer. Its return value decides whether another page follows.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers.Printing;
using GARTEVEX.Core.Common;
using Brush = System.Drawing.Brush;
using Pen = System.Drawing.Pen;
using Image = System.Drawing.Image;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Gartevex.Printing.Other;

namespace Gartevex.LorroVik.Forms.BarCode {
	public class StickerDoc : PrintDocument {

		/// <summary>
		/// Holds the sticker source. Its PrintNextPage is called once per printed page.
		/// </summary>
		BarcodeStickerPrinter rp;

		public StickerDoc(BarcodeStickerPrinter rp, string prName) {
			this.rp = rp;
			this.PrintPage += new PrintPageEventHandler(this.PrintNextPage);
			this.PrinterSettings.PrinterName = prName;
			// The paper size is a third of the configured dimensions, using integer division, so a
			// width of 601 becomes 200.
			this.DefaultPageSettings.PaperSize = new PaperSize("", BarCodeDef.prWidth / 3, BarCodeDef.prHeight / 3);
			this.DefaultPageSettings.PaperSize.RawKind = Util.GetPaperSizeRawKind(BarCodeDef.prWidth, BarCodeDef.prHeight);
			this.DefaultPageSettings.Landscape = Util.IsPaperLandscape(BarCodeDef.prWidth, BarCodeDef.prHeight);
		}

		/// <summary>
		/// Repeats the constructor's page setup, using the width and height given by the caller
		/// instead of the BarCodeDef values.
		/// </summary>
		public void SetConfig(string prName, int prWidth, int prHeight) {
			this.PrinterSettings.PrinterName = prName;
			this.DefaultPageSettings.PaperSize = new PaperSize("", prWidth / 3, prHeight / 3);
			this.DefaultPageSettings.PaperSize.RawKind = Util.GetPaperSizeRawKind(prWidth, prHeight);
			this.DefaultPageSettings.Landscape = Util.IsPaperLandscape(prWidth, prHeight);
		}

		private void PrintNextPage(object sender, PrintPageEventArgs e) {
			// Document units are 1/300 inch, so the sticker printer draws in those units whatever
			// the device resolution is.
			e.Graphics.PageUnit = GraphicsUnit.Document;

			// Printing continues for as long as the sticker printer reports that entries remain.
			e.HasMorePages = this.rp.PrintNextPage(e.Graphics);
		}
	}
}
