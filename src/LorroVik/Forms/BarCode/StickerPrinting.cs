/*
 * Prints barcode stickers onto an IPrintSurface one page at a time, in a grid whose size, margins
 * and gaps come from BarCodeDef. The caller calls PrintNextPage repeatedly. Each call fills one
 * page with up to xNumStickers*yNumStickers stickers, resumes from the entry and copy counters
 * kept in fields, and returns whether entries remain. PrintSticker loads an item's name, code,
 * custom fields, default price and encoded barcode image only when the item changes, and caches
 * them in the cur* fields that DrawLineSegment reads. Items that fail are remembered so their
 * remaining copies are skipped, and messages and counts are collected in the public fields.
 */
namespace Gartevex.LorroVik.Forms.BarCode
{
    using System;
    using Gartevex.Browsers.Printing;
    using System.Collections.Generic;
    using System.Drawing;
    using Gartevex.LorroVik.Engine.BarCodeGen;
    using GARTEVEX.Core.ObjList;
    using Gartevex.Printing.VouPrn;
    using GARTEVEX.Core.Browsers.Printing;
    using System.Windows.Forms;

    public class BarcodeStickerPrinter
    {
        /// <summary>
        /// Entries are walked in list order, and each one yields qty stickers of its item.
        /// </summary>
        private List<BarcodePrintEntry> stickers;
        private IPrintSurface surface;
        /// <summary>
        /// iItem and iSticker survive between PrintNextPage calls, so the next page resumes at the
        /// same entry and copy number.
        /// </summary>
        private int iItem;
        private int iSticker;
        /// <summary>
        /// Starts as Guid.Empty, so the first sticker always triggers a data load in PrintSticker.
        /// </summary>
        private Guid curItem;
        private string curItemName;
        private string curItemCode;
        /// <summary>
        /// Owned by this class: PrintSticker disposes it before loading another item's image.
        /// </summary>
        private Image curBarCodeImage;
        private CachedCustomFields curCusData;
        private string curPrice;
        /// <summary>
        /// Holds the ids of items that failed once, so later copies return false without another
        /// lookup or encode attempt.
        /// </summary>
        private HashSet<Guid> errorItems;
        /// <summary>
        /// Built lazily on the first page because measuring text heights needs the surface.
        /// </summary>
        private BarCodeTextLineInfo[] lineinfo;
        public List<string> errors;
        public int succCount;
        public int failCount;

        public BarcodeStickerPrinter(List<BarcodePrintEntry> stickers, IPrintSurface surface)
        {
            this.stickers = stickers;
            this.surface = surface;
            this.iItem = 0;
            this.iSticker = 0;
            this.succCount = 0;
            this.failCount = 0;
            this.curItem = System.Guid.Empty;
            this.curBarCodeImage = null;
            this.lineinfo = null;
            this.errors = new List<String>();
            this.errorItems = new HashSet<Guid>();
        }

        /// <summary>
        /// Binds the Graphics to the surface before the line heights are measured, so the
        /// measurements and the drawing use this device context.
        /// </summary>
        public bool PrintNextPage(Graphics gr)
        {
            surface.SetDC(gr);
            if (lineinfo == null)
            {
                lineinfo = new BarCodeTextLineInfo[4];
                lineinfo[0] = new BarCodeTextLineInfo(surface, 0);
                lineinfo[1] = new BarCodeTextLineInfo(surface, 1);
                lineinfo[2] = new BarCodeTextLineInfo(surface, 2);
                lineinfo[3] = new BarCodeTextLineInfo(surface, 3);
            }
            return PrintNextPage();
        }

        /// <summary>
        /// A failed sticker raises failCount but not qty, so the next sticker takes its slot. For
        /// example, on a 3x4 grid an entry of 5 copies whose item has no code gives 5 failures and
        /// leaves all 12 slots for later entries. Returns true while entries remain, meaning the
        /// caller should request another page.
        /// </summary>
        internal bool PrintNextPage()
        {
            int qty = 0;
            if (lineinfo == null)
            {
                lineinfo = new BarCodeTextLineInfo[4];
                lineinfo[0] = new BarCodeTextLineInfo(surface, 0);
                lineinfo[1] = new BarCodeTextLineInfo(surface, 1);
                lineinfo[2] = new BarCodeTextLineInfo(surface, 2);
                lineinfo[3] = new BarCodeTextLineInfo(surface, 3);
            }

            surface.BeginPage(BarCodeDef.prWidth, BarCodeDef.prHeight);
            while (qty < BarCodeDef.xNumStickers * BarCodeDef.yNumStickers && iItem < stickers.Count)
            {
                if (PrintSticker(qty, iItem, iSticker))
                {
                    succCount++;
                    qty++;
                }
                else
                {
                    failCount++;
                }
                iSticker++;
                // The copy counter advances whether the sticker printed or not. Once all copies of
                // an entry are done, the loop moves to the next entry.
                if (iSticker >= stickers[iItem].qty)
                {
                    iSticker = 0;
                    iItem++;
                }
            }
            surface.EndPage();
            return iItem < stickers.Count;
        }

        /// <summary>
        /// Slots are numbered row by row. The width is the page width minus the margins and the
        /// gaps between columns, divided by the column count, and integer division truncates.
        /// Example: width 2000, margins 50 and 50, 3 columns, gap 20 gives (2000-100-40)/3 = 620;
        /// index 4 then gives xPos 1, yPos 1, X = 50+1*(20+620) = 690.
        /// </summary>
        private Rectangle GetRect(int index)
        {
            Rectangle rect = new Rectangle();
            int xPos = index % BarCodeDef.xNumStickers;
            int yPos = index / BarCodeDef.xNumStickers;

            rect.Width = (BarCodeDef.prWidth - BarCodeDef.margineLeft - BarCodeDef.margineRight - (BarCodeDef.xNumStickers - 1) * BarCodeDef.xGap) / BarCodeDef.xNumStickers;
            rect.Height = (BarCodeDef.prHeight - BarCodeDef.margineTop - BarCodeDef.margineBottom - (BarCodeDef.yNumStickers - 1) * BarCodeDef.yGap) / BarCodeDef.yNumStickers;

            rect.X = BarCodeDef.margineLeft + xPos * (BarCodeDef.xGap + rect.Width);
            rect.Y = BarCodeDef.margineTop + yPos * (BarCodeDef.yGap + rect.Height);

            return rect;
        }

        /// <summary>
        /// Returns false without drawing when the item failed earlier or fails now.
        /// </summary>
        private bool PrintSticker(int index, int iItem, int iSticker)
        {
            Rectangle rect = GetRect(index);

            if (errorItems.Contains(stickers[iItem].itemid)) return false;

            // Reloads only when the item differs from the previous sticker's, so consecutive
            // copies reuse the cached text and image.
            if (stickers[iItem].itemid != curItem)
            {
                if (curBarCodeImage != null)
                {
                    curBarCodeImage.Dispose();
                    curBarCodeImage = null;
                }

                // The cached ids switch before the lookup, so the check after this block tests the
                // newly requested item.
                curItem = stickers[iItem].itemid;
                var data = (ItemInfo)OLManager.Items.gcGet(stickers[iItem].itemid);

                if (data != null)
                {
                    curItemName = data.name;
                    curItemCode = data.code;

                    curCusData = new CachedCustomFields();
                    curCusData.Read(data.id);

                    curPrice = OLManager.plHeaders.GetDefaultPrice(data.id);

                    if (string.IsNullOrEmpty(data.code))
                    {
                        errorItems.Add(stickers[iItem].itemid);
                        errors.Add("Item '" + data.name + "' does not have code.");
                    }
                    else
                    {
                        try
                        {
                            Barcode b = new Barcode();
                            // The bitmap is requested at res/300 of the sticker size. For example,
                            // a 600-wide slot gives a 400-pixel-wide image that is 50 pixels high.
                            int res = 200;

                            // Upper-cased for Code 39, which has no lowercase letters.
                            curBarCodeImage = b.Encode((TYPE)BarCodeDef.encoding, BarCodeDef.encoding == (int)TYPE.CODE39 ? data.code.ToUpper() : data.code,
                                    Color.Black,
                                    Color.Transparent,
                                    (int)(rect.Width * res / 300.0),
                                    (int)(75.0 * res / 300.0));
                        }
                        catch (Exception exp)
                        {
                            curBarCodeImage = null;

                            string err;
                            // A "BC:" message carries the rejected character at index 3, and the
                            // length check guarantees that Substring(3,1) exists. Any unrecognised
                            // message is shown as is.
                            if (exp.Message.Length > 3 && exp.Message.StartsWith("BC:"))
                            {
                                err = "Invalid character '" + exp.Message.Substring(3, 1) + "' in code for item '" + data.name + "'.";
                            }
                            else if (exp.Message.Length > 2 && exp.Message.StartsWith("BW:"))
                            {
                                err = "The sticker size is too small to fit the code for item '" + data.name + "'.";
                            }
                            else
                            {
                                err = exp.Message;
                            }

                            errorItems.Add(stickers[iItem].itemid);
                            errors.Add(err);
                        }
                    }
                }
                else
                {
                    // An item that is not found is marked failed without adding a message to
                    // errors.
                    errorItems.Add(stickers[iItem].itemid);
                }
            }

            // This also catches failures recorded just above. The text lines and the barcode are
            // then stacked from the slot top by adding up the heights of the lines above each one.
            if (errorItems.Contains(curItem)) return false;

            // barcode text
            DrawLine(0, 0, rect);
            // text 1
            DrawLine(1, lineinfo[0].height, rect);
            // barcode
            surface.AddImage(curBarCodeImage, new Rectangle(rect.X, rect.Y + lineinfo[0].height + lineinfo[1].height, rect.Width, 75));
            // text 2
            DrawLine(2, lineinfo[0].height + lineinfo[1].height + BarCodeDef.barcodeHeight, rect);
            // text 3
            DrawLine(3, lineinfo[0].height + lineinfo[1].height + BarCodeDef.barcodeHeight + lineinfo[2].height, rect);

            return true;
        }

        /// <summary>
        /// Each segment gets a box 3000 units wider than the slot. The left box keeps X, the centre
        /// box moves 1500 left and the right box moves 3000 left, so the anchor stays put. Example:
        /// slot X=100, width 600; the centre box X=-1400, width 3600 has its middle at 400, the
        /// slot's middle, and the right box ends at 700, the slot's right edge.
        /// </summary>
        private void DrawLine(int lineindex, int yPos, Rectangle rect)
        {
            Rectangle rect2 = rect;

            // draw left
            rect2.Y += yPos;
            rect2.Width += 3000;
            DrawLineSegment(BarCodeDef.text[lineindex, 0], rect2, HorizontalAlignment.Left);

            // draw center
            rect2 = rect;
            rect2.Y += yPos;
            rect2.Width += 3000;
            rect2.X -= 1500;
            DrawLineSegment(BarCodeDef.text[lineindex, 1], rect2, HorizontalAlignment.Center);

            // draw right
            rect2 = rect;
            rect2.Y += yPos;
            rect2.Width += 3000;
            rect2.X -= 3000;
            DrawLineSegment(BarCodeDef.text[lineindex, 2], rect2, HorizontalAlignment.Right);
        }

        /// <summary>
        /// Type codes: 0 literal text, 1 item name, 2 item code, 3 custom field, 4 default price;
        /// any other value gives empty text. Empty text draws nothing.
        /// </summary>
        private void DrawLineSegment(BarCodeTextEntry txtEntry, Rectangle rect, HorizontalAlignment allignment)
        {
            string txt;

            if (txtEntry.type == 0) txt = txtEntry.text;
            else if (txtEntry.type == 2) txt = curItemCode;
            else if (txtEntry.type == 1) txt = curItemName;
            else if (txtEntry.type == 4) txt = curPrice;
            else if (txtEntry.type == 3)
            {
                // A missing custom field value becomes empty, so nothing is drawn for it.
                txt = curCusData.GetValue(txtEntry.cusFld);
                if (txt == null) txt = "";
            }
            else txt = "";

            if (!string.IsNullOrEmpty(txt))
            {
                surface.AddText(txt, txtEntry.font, Color.Black,
                                                rect.X,
                                                rect.Y,
                                                rect.Width,
                                                2000,
                                                allignment,
                                                0,
                                                new VPBoxInfo());
            }
        }
    }

    /// <summary>
    /// A line's height is the tallest font among its three segments that are in use, measured on
    /// the sample "012". A segment counts unless it is literal text with an empty string, so an
    /// unused line gets height 0 and the lines below move up.
    /// </summary>
    public class BarCodeTextLineInfo
    {
        public int height;

        public BarCodeTextLineInfo(IPrintSurface surface, int lineindex)
        {
            height = 0;
            for (int index = 0; index < 3; index++)
            {
                if (BarCodeDef.text[lineindex, index].type != 0 || !string.IsNullOrEmpty(BarCodeDef.text[lineindex, index].text))
                {
                    int tmp_hight = surface.GetTextHeight("012", 3000, BarCodeDef.text[lineindex, index].font);
                    if (tmp_hight > height) height = tmp_hight;
                }
            }
        }
    }

    public class BarcodePrintEntry
    {
        public Guid itemid;
        public int qty;
    }
}
