/*
 * Static helpers for the forms layer. When the type is first used, it parses the built-in skin
 * definition text, selects skin 0 and slices the sort-marker images, and from then on it reapplies
 * the saved skin whenever the selected user changes. It caches GDI fonts for the whole run and PDF
 * fonts per document; GetPDFFont returns null until StartPDFDoc has supplied a document. Other
 * helpers fill tree views with menu, voucher and saved-report nodes whose Tag strings carry a
 * prefix and an id, walk control trees to attach help tips to grids, and draw filled or bordered
 * rounded boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.Common;
using Gartevex.Core.Browsers.Printing;
using Gartevex.Core.OLHelper;
using Gartevex.Printing.VouPrn;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers.Printing;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.Core.Browsers;
using PdfFileWriter;
using Gartevex.LorroVik.Engine.BaloonHelp;

namespace Gartevex.UI.other
{
    public static class UIUtils
    {
        /// <summary>
        /// Public size and position constants for callers; nothing in this class reads them.
        /// </summary>
        public const int video_width  = 1024;
        public const int video_height = 768;
        public const int video_pos_x  = 10;
        public const int video_pos_y  = 10;

        public const int test_width = 1400;
        public const int test_height = 750;
        public const int test_pos_x = 10;
        public const int test_pos_y = 10;

        /// <summary>
        /// Four 8x8 images cut from one resource strip by GetImages. The slicing order is
        /// AssendFirst, AssendRest, DisendFirst, DisendRest, which differs from the declaration
        /// order here.
        /// </summary>
        public static Bitmap SortMarekrAssendFirst;
        public static Bitmap SortMarekrDisendFirst;
        public static Bitmap SortMarekrAssendRest;
        public static Bitmap SortMarekrDisendRest;

        /// <summary>
        /// Shared instances that differ only in horizontal alignment. Every caller gets the same
        /// object, so changing a property on one changes it for all later drawing.
        /// </summary>
        public static StringFormat sfLeft;
        public static StringFormat sfRight;
        public static StringFormat sfCenter;

        /// <summary>
        /// aqcols is replaced on every SelectSkin call; skinlist holds what aqSkinDef parsed out of
        /// CannedDef.
        /// </summary>
        public static UIColors          aqcols;
        public static string            CannedDef;
        public static aqSkinDef         skinlist;

        /// <summary>
        /// An id at or past the end of the skin list falls back to skin 0; for example, with four
        /// skins an id of 7 selects skin 0.
        /// </summary>
        public static void SelectSkin(int id)
        {
            if (id >= skinlist.skins.Count)
            {
                id = 0;
            }
            // aqcols is assigned before SkinChanged is raised, so handlers of that event already
            // read the new colors.
            aqcols = new UIColors(skinlist.tmpl[skinlist.skins[id].tmpl], new UIColors(skinlist.skins[id].def, null));
			EngineEvents.SkinChanged();
        }

        static UIUtils()
        {
            // Built-in definition text handed to aqSkinDef below. The leading lines beginning with
            // ';' describe its own syntax.
            CannedDef = @";
; this is comment
; <type> <name> <args> ...
; 
; color commands
; r - Red
; g - Green
; b - Blue
;
; l - Luminosity
; s - Saturation
; h - Hue
;
;
> tmpl

c br_back [219.219.219]
sb br_back [219.219.219]

p br_back 1 | br_back

sb br_hdrftr [46.0.91]
sb br_hdrftr_sel [23.0.45]
sb br_hdrftr_sort [127.27.155]



sb br_hdrftr_txt [255.255.128]
sb br_hdrftr_txt_sel [255.255.255]

sb br_cell_sel [170.170.255]
sb br_cell_row [230.230.255]
sb br_cell [255.255.255]

sb br_cell_txt_sel [0.0.0]
sb br_cell_txt_row [0.0.0]
sb br_cell_txt [0.0.0]

sb br_fold [0.170.255]
sb br_fold_sel [170.170.255]
sb br_fold_title [0.170.255]
sb br_fold_total [0.170.255]

sb br_fold_txt [0.0.0]
sb br_fold_txt_sel [0.0.0]
sb br_fold_txt_title [0.0.255]
sb br_fold_txt_total [0.0.255]



sb list_odd [255.255.255]
sb list_even [242.242.242]
sb list_dim [226.226.226]
sb list_sel_row [128.214.255]
sb list_sel_cell [120.244.255]
sb list_dim_sel_row [128.128.128]
sb list_dim_sel_cell [181.182.242]
sb list_sel_nofocus [222.222.222]

sb list_hdrftr [181.182.242]
p list_hf_line_left 1 |list_hdrftr;l%105
p list_hf_line_right 1 |list_hdrftr;l%80

sb list_hdrftr_nofocus [181.181.181]
sb list_hdrftr_text [0.0.0]

p list_edit_border 1 | [100.100.100]

sb list_txt_hl [0.0.255]
sb list_txt_err [255.0.0]
sb list_txt_warning [204.112.0]

sb list_txt [0.0.0]
sb list_txt_dim [190.190.190]

;sb spliter_back [170.170.255]
sb spliter_back [0.0.0]

c red [255.0.0]
sb red red
p red 1 | red

c btn [170.170.220]

sb btn_n btn ; l%120
; borders
p btn_n_border 1 | btn;l%12
; left top and right bottom inner borders
p btn_n_lt 1 | btn;l%82
p btn_n_rb 1 | btn;l%82
sb btn_n_text [0.0.0]

gb btn_m btn;r%70;g%70;l%120 | btn
p btn_m_lt 1 | btn;l%120;s%30
p btn_m_rb 1 | btn;l%80;s%30
p btn_m_border 1 | btn;l%22
sb btn_m_text [0.0.0]


gb btn_p  btn;l%130 | btn;l%110
p btn_p_lt 1 | btn;l%80;s%30
p btn_p_rb 1 | btn;l%120;s%30
p btn_p_border 1 | btn;l%22
sb btn_p_text [0.0.0]

sb btn_d btn;s%20 
p btn_d_lt 1 | btn;l%10;s%16
p btn_d_rb 1 | btn;l%20;s%30
p btn_d_border 1 | btn;s%2
sb btn_d_text [80.80.80]

c dlg [203.203.203]

sb dlg_back_fixed_size [0.0.216]
sb dlg_back dlg
sb dlg_ctrls [216.216.216]
sb dlg_btn dlg
gb dlg_ttl_back  [0.0.255];l%60 | 45~[0.0.255] | 60~dlg_back | dlg_back
gb dlg_ttl_back_inactive  [185.185.185] | 45~[185.185.185] | 60~dlg_back | dlg_back
c dlg_ttl_txt [255.255.255]

sb hkey_bg [0.0.255]
sb hkey_text [255.255.0]

sb grp_box_text [0.0.0]
p grp_box_border 1 | [120.120.120]
sb grp_box_border [120.120.120]

sb tab_bg dlg_back

;break aa aa
sb fld_focus [242.242.242]
p fld_focus 1 | [242.242.242]

sb fld_error [255.222.201]
p fld_error 1 | [255.222.201]

sb fld_warning [255.230.150]
p fld_warning 1 | [255.230.150]


p fld_shadow1 1 | [242.242.242];l%30
p fld_shadow2 1 | [242.242.242];l%50

c fld_txt btn;s%20;l%20
p fld_ob_lt 1 | btn;l%82
p fld_ob_rb 1 | btn;l%82
p fld_ib_lt 1 | btn;l%115
p fld_ib_rb 1 | btn;l%115

sb fld_f_bg btn;l%200
c fld_f_txt btn;s%20;l%20
p fld_f_ob_lt 1 | btn;l%55
p fld_f_ob_rb 1 | btn;l%55
p fld_f_ib_lt 1 | btn;l%115
p fld_f_ib_rb 1 | btn;l%80

sb fld_e_bg btn;g%30;b%30;r%160;l%200
c fld_e_txt btn;s%20;l%20
p fld_e_ob_lt 1 | btn;l%82
p fld_e_ob_rb 1 | btn;l%82
p fld_e_ib_lt 1 | btn;l%115
p fld_e_ib_rb 1 | btn;l%115

sb fld_fe_bg btn;g%30;b%30;r%160;l%200
c fld_fe_txt btn;s%20;l%20
p fld_fe_ob_lt 1 | btn;l%55
p fld_fe_ob_rb 1 | btn;l%55
p fld_fe_ib_lt 1 | btn;l%115
p fld_fe_ib_rb 1 | btn;l%80


sb fld_d_bg btn;s%20
c fld_d_txt btn;s%20;l%20
p fld_d_ob_lt 1 | btn;s%12;l%20
p fld_d_ob_rb 1 | btn;s%12;l%20
p fld_d_ib_lt 1 | btn;s%20
p fld_d_ib_rb 1 | btn;s%20

sb fld_fd_bg btn;s%20
c fld_df_txt btn;s%20;l%20
p fld_fd_ob_lt 1 | btn;l%55
p fld_fd_ob_rb 1 | btn;l%55
p fld_fd_ib_lt 1 | btn;l%115
p fld_fd_ib_rb 1 | btn;l%80


c mainScreen dlg;l%130;s%90
c ms_back mainScreen
c ms_box mainScreen;s%50;l%120
c ms_short_cut_back mainScreen;s%40;l%120



c contextMenuBack [250.250.250]
c buttonPressedBegin [248.181.106]
c buttonPressedEnd [255.208.134]
c buttonPressedMiddle [251.140.60]
c buttonSelectedBegin [255.255.222]
c buttonSelectedEnd [255.203.136]
c buttonSelectedMiddle [255.225.172]
c menuItemSelectedBegin [255.213.103]
c menuItemSelectedEnd [255.228.145]
c checkBack [255.227.149]
c gripDark [111.157.217]
c gripLight [255.255.255]
c imageMargin [233.238.238]
c menuBorder [134.134.134]
c overflowBegin [167.204.251]
c overflowEnd [101.147.207]
c overflowMiddle [167.204.251]
c menuToolBack [191.219.255]
c separatorDark [154.198.255]
c separatorLight [255.255.255]
c statusStripLight [215.229.247]
c statusStripDark [172.201.238]
c toolStripBorder [111.157.217]
c toolStripContentEnd [164.195.235]
c toolStripBegin [227.239.255]
c toolStripEnd [152.186.230]
c toolStripMiddle [222.236.255]
c buttonBorder [121.153.194]


>> Blue, tmpl

;c btn [120.120.230]
;c dlg [140.140.120]

>> Red, tmpl

;c btn [220.80.80]
;c dlg [140.40.20]

>> Gray, tmpl

;c btn [120.120.120]
;c dlg [130.130.130]

";


            // Parsing has to come before SelectSkin(0), because SelectSkin indexes skinlist.skins
            // and skinlist.tmpl.
            skinlist = new aqSkinDef(CannedDef);
            SelectSkin(0);

            sfLeft = new StringFormat()
            {
                Alignment = StringAlignment.Near
            };
            sfRight = new StringFormat()
            {
                Alignment = StringAlignment.Far
            };
            sfCenter = new StringFormat()
            {
                Alignment = StringAlignment.Center
            };
            // The sort-marker images are ready once the static constructor finishes, before any
            // caller can read those fields.
            GetImages();
            // Subscribed last, so a user change cannot reach SelectSkin before skinlist exists.
            EngineEvents.OnSelectedUserChanged += new EngineStateChangeEvent(SelectedUserChanged);
        }
        /// <summary>
        /// Applies the skin index saved in the user configuration; an index past the end of the
        /// list becomes 0 inside SelectSkin.
        /// </summary>
        private static void SelectedUserChanged()
        {
            Gartevex.UI.other.UIUtils.SelectSkin(GARTEVEX.Core.OLHelper.UserConfigManager.config.selectedSkin);
        }
        /// <summary>
        /// Magenta is made transparent on the whole strip before cloning, so every slice keeps that
        /// transparency. The rectangle moves 8 pixels right per slice (x = 0, 8, 16, 24), so the
        /// strip must be at least 32 by 8 pixels or Clone fails.
        /// </summary>
        static private void GetImages()
        {
            Bitmap ipk = Gartevex.Properties.Resources.imgSortMarker;
            ipk.MakeTransparent(System.Drawing.Color.Magenta);
            Rectangle rect = new Rectangle();
            rect.Y = 0;
            rect.X = 0;
            rect.Width = 8;
            rect.Height = 8;
            SortMarekrAssendFirst = ipk.Clone(rect, ipk.PixelFormat);
            rect.X += 8;
            SortMarekrAssendRest = ipk.Clone(rect, ipk.PixelFormat);
            rect.X += 8;
            SortMarekrDisendFirst = ipk.Clone(rect, ipk.PixelFormat);
            rect.X += 8;
            SortMarekrDisendRest = ipk.Clone(rect, ipk.PixelFormat);
            rect.X += 8;
        }
        /// <summary>
        /// Returns true only when the text has a '.' and that dot is not inside the current
        /// selection. For example, with "12.5": selecting "." (start 2, length 1) gives false,
        /// selecting "12" gives true, and with no selection it gives true. With no dot at all it
        /// returns false without reading the selection.
        /// </summary>
        internal static bool HasDecimalPointInTextField(acTextBox textbox)
        {
            bool ret = textbox.Text.IndexOf('.') != -1;
            if (ret && textbox.SelectionLength > 0)
            {
                // SelectionStart and SelectionLength come from the same text box, so the substring
                // stays within Text.
                string selected = textbox.Text.Substring(textbox.SelectionStart, textbox.SelectionLength);
                if (selected.IndexOf('.') != -1)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// FromArgb with three components yields an opaque color, so any alpha stored in aqColor is
        /// dropped here. GetAqColor does copy alpha, so a half-transparent color sent through
        /// GetAqColor and then back through this method comes out opaque.
        /// </summary>
        internal static System.Drawing.Color GetGDIColor(AqColor aqColor)
        {
            return System.Drawing.Color.FromArgb(aqColor.r, aqColor.g, aqColor.b);
        }
        internal static AqColor GetAqColor(System.Drawing.Color color)
        {
            AqColor ret = new AqColor();
            ret.a = color.A;
            ret.r = color.R;
            ret.g = color.G;
            ret.b = color.B;
            return ret;
        }

        /// <summary>
        /// gdiFonts is keyed by AqFont.GdiIndex and is never cleared. pdfFonts is keyed by PdfIndex
        /// and is valid only for the PdfDocument held in Document.
        /// </summary>
        private static Dictionary<string, System.Drawing.Font>  gdiFonts = new Dictionary<string,System.Drawing.Font>();
        private static Dictionary<string, PdfFont>              pdfFonts = new Dictionary<string, PdfFont>();
        private static PdfDocument                              Document = null;

        /// <summary>
        /// Maps the two flags to GDI styles; with both set it returns Bold | Italic, and with
        /// neither it returns Regular.
        /// </summary>
        private static System.Drawing.FontStyle Style(AqFont font)
        {
            if (font.IsBold)
            {
                if (font.IsItalic)
                {
                    return System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
                }
                return System.Drawing.FontStyle.Bold;
            }
            if (font.IsItalic)
            {
                return System.Drawing.FontStyle.Italic;
            }
            return System.Drawing.FontStyle.Regular;
        }
        /// <summary>
        /// Creates the font on the first request for a key and returns the same cached instance
        /// afterwards. A size of 0 is replaced by 8. Because every caller shares the instance,
        /// disposing it would break later callers that get it from the cache.
        /// </summary>
        internal static System.Drawing.Font GetGdiFont(AqFont font)
        {
            if (!gdiFonts.ContainsKey(font.GdiIndex()))
            {
                // Name, size and style are read only when the key is first seen; later AqFont
                // objects with the same GdiIndex get this first font.
                gdiFonts[font.GdiIndex()] = new System.Drawing.Font(font.Name, font.Size == 0 ? 8 : font.Size, Style(font));
            }
            return gdiFonts[font.GdiIndex()];
        }
        /// <summary>
        /// Returns null when no document has been set through StartPDFDoc, so callers must handle a
        /// null font.
        /// </summary>
        internal static PdfFont GetPDFFont(AqFont font)
        {
            if (Document == null)
            {
                return null;
            }
            if (!pdfFonts.ContainsKey(font.PdfIndex()))
            {
                // Always created as Regular, whatever the bold or italic flags say. The fonts
                // belong to the current Document, and the cache is cleared when StartPDFDoc
                // sets a new one.
                pdfFonts[font.PdfIndex()] = new PdfFont(Document, font.Name, System.Drawing.FontStyle.Regular, false);
            }
            return pdfFonts[font.PdfIndex()];
        }

        /// <summary>
        /// The cache is cleared before the document is swapped, so fonts bound to the previous
        /// document are never handed out for the new one. Passing null makes GetPDFFont return null
        /// from then on.
        /// </summary>
        internal static void StartPDFDoc(PdfDocument Document)
        {
            pdfFonts.Clear();
            UIUtils.Document = Document;
        }

        /// <summary>
        /// Rebuilds the tree from scratch: one "Menu Commands" node with a null Tag, and under it
        /// the subcommands of root. The text and command of root itself are not shown in the tree.
        /// </summary>
        internal static void FillTreeWithCommands(System.Windows.Forms.TreeView treeView, AqCommand root)
        {
            treeView.Nodes.Clear();
            System.Windows.Forms.TreeNode rootnode = new System.Windows.Forms.TreeNode("Menu Commands");
            rootnode.Tag = null;
            treeView.Nodes.Add(rootnode);

            if (root.subCommands != null)
            {
                foreach (AqCommand cmd in root.subCommands)
                {
                    FillTreeWithCommandsRec(cmd, rootnode.Nodes);
                }
            }
        }

        /// <summary>
        /// An entry whose strid is "-" is skipped together with all of its subcommands. Other
        /// entries get their text from StrTable and a Tag holding the command string; an empty
        /// command gives a null Tag, so a Tag check tells groups apart from runnable commands.
        /// </summary>
        private static void FillTreeWithCommandsRec(AqCommand cmd, System.Windows.Forms.TreeNodeCollection nodes)
        {
            if (cmd.strid != "-")
            {
                System.Windows.Forms.TreeNode tn = nodes.Add(StrTable.GetString(cmd.strid));
                tn.Tag = cmd.cmd == "" ? null : cmd.cmd;
                if (cmd.subCommands != null)
                {
                    foreach (AqCommand sub in cmd.subCommands)
                    {
                        FillTreeWithCommandsRec(sub, tn.Nodes);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one node per built-in voucher type for indexes 1 through 26; index 0 is not
        /// included. Each Tag is "av:" followed by the VouDef id, and custom vouchers are then
        /// added under the same parent node.
        /// </summary>
        internal static void AddVoucherCommands(System.Windows.Forms.TreeView tree)
        {
            System.Windows.Forms.TreeNode addvou = tree.Nodes.Add("Add Voucher");
            for (int i = 1; i < 27; i++)
            {
                addvou.Nodes.Add("Add " + const_voutype.GetName(i) + " voucher").Tag = "av:" + VouDef.def[i].id;
            }
            AddCusVouCommands(addvou);
        }

        /// <summary>
        /// Adds nothing at all when no saved browser is visible. Otherwise it makes a "Saved
        /// Browser" node with one Tag "sbr:" + id node per entry.
        /// </summary>
        public static void AddSavedReports(System.Windows.Forms.TreeView tvBrowList)
        {
            OLManager.SavedBrows.Enable(new SelectionCriteria(scType.all));

            List<SavedBrowInfo> list = OLManager.SavedBrows.GetVisibleList();
            if (list.Count < 1)
                return;

            // These are static fields of SavedBrowInfo, so the sort settings stay in force for any
            // later sort of SavedBrowInfo lists.
            SavedBrowInfo.sortCol = new Int32[] { 1, -1, -1 };
            SavedBrowInfo.isDescending = new bool[] { false, false, false };
            list.Sort();

            System.Windows.Forms.TreeNode SaveBrowAll = tvBrowList.Nodes.Add("Saved Browser");
            System.Windows.Forms.TreeNode CurrCat = SaveBrowAll;
            String CurrCatDef = "";

            // A new category node starts each time an entry's category differs from the one
            // before. Entries of one category therefore share a node only where the sort has
            // placed them side by side; for example, categories A, A, B, A give three category
            // nodes. Entries with an empty category that come before any other category are added
            // straight under the top node, because CurrCatDef starts as "".
            foreach (SavedBrowInfo info in list)
            {
                if (info.category != CurrCatDef)
                {
                    CurrCatDef = info.category;
                    CurrCat = SaveBrowAll.Nodes.Add(CurrCatDef);
                }
                TreeNode tNode = new TreeNode(info.name);
                tNode.Tag = "sbr:" + info.id;
                CurrCat.Nodes.Add(tNode);
            }
        }

        /// <summary>
        /// Enables every custom voucher first, then adds a "Custom Vouchers" group only when at
        /// least one is visible. Each node Tag is "acv:" followed by the voucher id.
        /// </summary>
        internal static void AddCusVouCommands(System.Windows.Forms.TreeNode addvou)
        {
            OLManager.cusVous.EnableAll(true);

            if (OLManager.cusVous.GetVisibleCount() > 0)
            {
                System.Windows.Forms.TreeNode cvas = addvou.Nodes.Add("Custom Vouchers");

                // The count is read again on every pass, and cusVous is indexed from 0 up to that
                // visible count.
                for (int i = 0; i < OLManager.cusVous.GetVisibleCount(); i++)
                {
                    cvas.Nodes.Add("Add " + OLManager.cusVous[i].name + " voucher").Tag = "acv:" + OLManager.cusVous[i].id;
                }
            }
        }

        /// <summary>
        /// Depth-first, pre-order, and lazy: each control is yielded before its children. Controls
        /// inside a BaseField are not visited, though the BaseField itself is. For a form holding a
        /// Panel (which contains a TextBox) and then a BaseField, the order is Panel, TextBox,
        /// BaseField.
        /// </summary>
        public static IEnumerable<System.Windows.Forms.Control> AllControls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control ctrl in parent.Controls)
            {
                yield return ctrl;
                if (ctrl.HasChildren && !(ctrl is BaseField))
                {
                    foreach (System.Windows.Forms.Control fld in UIUtils.AllControls(ctrl))
                    {
                        yield return fld;
                    }
                }
            }
        }

        /// <summary>
        /// For each acEditGrid reached by AllControls, adds ten tips whose names are the grid's
        /// Name followed by a child control name. Grids inside a BaseField are never reached, and
        /// two grids sharing a Name add duplicate keys.
        /// </summary>
        public static void AddInDlgHelpForControls(System.Windows.Forms.Control parent, IDHInfo hlp)
        {
            foreach (Control ctrl in AllControls(parent))
            {
                if (ctrl is acEditGrid)
                {
                    hlp.tips.AddRange(new List<IDHTip>{
                        new IDHTip{ names = new String[]{ctrl.Name + ".cmdFilter"},text="Shows only those lines that match the search criteria."},
                        new IDHTip{ names = new String[]{ctrl.Name + ".cmdFitCol"},text="Adjusts the column withs such that they fit in the width of the list."},
                        new IDHTip{ names = new String[]{ctrl.Name + ".lblMatchCount"},text="Shows the number of matching entries found while searching."},
                        new IDHTip{ names = new String[]{ctrl.Name + ".cmdClearSearch"},text="Clear the search."},
                        new IDHTip{ names = new String[]{ctrl.Name + ".cmdFindNext"},text="Go to the next occurrence of the text searched."},
                        new IDHTip{ names = new String[]{ctrl.Name + ".cmdFindPrev"},text="Go to the previous occurrence of the text searched."},
                        new IDHTip{ names = new String[]{ctrl.Name + ".cmdShowAll"},text="When filtered, list shows only those entries that match the search criteria. Use this button to show all entries"},
                        new IDHTip{ names = new String[]{ctrl.Name + ".cmdEditSeq"},text="In editable list, use this button to change the editing sequence between column first or row first."},
                        new IDHTip{ names = new String[]{ctrl.Name + ".cmdExport"},text="Export the list contents to MS Excel or CSV file."},
                        new IDHTip{ names = new String[]{ctrl.Name + ".cmdAddCol"},text="Use this button to add a new column to the list."}
                    });
                }
            }
        }

        /// <summary>
        /// Builds the outline clockwise from the top-left: upper-left arc (180 to 270 degrees), top
        /// edge, upper-right arc, right edge, lower-right arc, bottom edge, lower-left arc, then
        /// left edge. A corner is rounded only when both radii are positive and its flag is set;
        /// otherwise its edges run to the exact corner. For example, rect (0,0,100,50) with both
        /// radii 10 gives an upper-left arc inside (0,0,20,20), and the top edge runs from (10,0)
        /// to (90,0).
        /// </summary>
        private static GraphicsPath MakeRoundedRect(RectangleF rect, float xradius, float yradius, bool round_ul, bool round_ur, bool round_lr, bool round_ll)
        {
            PointF point1, point2;
            GraphicsPath path = new GraphicsPath();
            if (xradius > 0 && yradius > 0 && round_ul != false)
            {
                RectangleF corner = new RectangleF(rect.X, rect.Y, 2 * xradius, 2 * yradius);
                path.AddArc(corner, 180, 90);
                point1 = new PointF(rect.X + xradius, rect.Y);
            }
            else
            {
                point1 = new PointF(rect.X, rect.Y);
            }

            if (xradius > 0 && yradius > 0 && round_ur != false)
            {
                point2 = new PointF(rect.Right - xradius, rect.Y);
            }
            else
            {
                point2 = new PointF(rect.Right, rect.Y);
            }
            // Each edge starts where the previous arc ended and stops where the next arc begins,
            // so the lines and arcs join into one outline.
            path.AddLine(point1, point2);

            if (xradius > 0 && yradius > 0 && round_ur != false)
            {
                RectangleF corner = new RectangleF(rect.Right - 2 * xradius, rect.Y, 2 * xradius, 2 * yradius);
                path.AddArc(corner, 270, 90);
                point1 = new PointF(rect.Right, rect.Y + yradius);
            }
            else
            {
                point1 = new PointF(rect.Right, rect.Y);
            }

            if (xradius > 0 && yradius > 0 && round_lr != false)
            {
                point2 = new PointF(rect.Right, rect.Bottom - yradius);
            }
            else
            {
                point2 = new PointF(rect.Right, rect.Bottom);
            }
            path.AddLine(point1, point2);

            if (xradius > 0 && yradius > 0 && round_lr != false)
            {
                RectangleF corner = new RectangleF(rect.Right - 2 * xradius, rect.Bottom - 2 * yradius, 2 * xradius, 2 * yradius);
                path.AddArc(corner, 0, 90);
                point1 = new PointF(rect.Right - xradius, rect.Bottom);
            }
            else
            {
                point1 = new PointF(rect.Right, rect.Bottom);
            }

            if (xradius > 0 && yradius > 0 && round_ll != false)
            {
                point2 = new PointF(rect.X + xradius, rect.Bottom);
            }
            else
            {
                point2 = new PointF(rect.X, rect.Bottom);
            }
            path.AddLine(point1, point2);

            if (xradius > 0 && yradius > 0 && round_ll != false)
            {
                RectangleF corner = new RectangleF(rect.X, rect.Bottom - 2 * yradius, 2 * xradius, 2 * yradius);
                path.AddArc(corner, 90, 90);
                point1 = new PointF(rect.X, rect.Bottom - yradius);
            }
            else
            {
                point1 = new PointF(rect.X, rect.Bottom);
            }

            if (xradius > 0 && yradius > 0 && round_ul != false)
            {
                point2 = new PointF(rect.X, rect.Y + yradius);
            }
            else
            {
                point2 = new PointF(rect.X, rect.Y);
            }
            path.AddLine(point1, point2);

            // Closing the figure joins the end of the left edge back to the start of the
            // upper-left arc.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Does nothing when there is neither a border nor a fill. The fill is drawn before the
        /// border, so the border stays visible on top of it.
        /// </summary>
        public static void DrawRoundedRectangle(Graphics g, Int32 x, Int32 y, Int32 w, Int32 h, VPBoxInfo box)
        {
            if (!box.border && box.fillColor==System.Drawing.Color.Transparent)
            {
                return;
            }
            RectangleF rect = new RectangleF((float)x, (float)y, (float)w, (float)h);
            using (Pen pen = new Pen(box.borderColor, box.thickness))
            {
                // All four corners use the same radius, so a zero radius gives a plain rectangle
                // path.
                GraphicsPath path = MakeRoundedRect(rect, (float)box.radious, (float)box.radious, true, true, true, true);

                if (box.fillColor != System.Drawing.Color.Transparent)
                {
                    g.FillPath(new System.Drawing.SolidBrush(box.fillColor), path);
                }
                if (box.border)
                {
                    // Separate side lines are used only when the radius is 0 and at least one side
                    // is turned off. With a nonzero radius the side flags are ignored and the
                    // whole outline is drawn.
                    if (box.radious == 0 && (!box.l_border || !box.t_border || !box.r_border || !box.b_border))
                    {
                        float pad = box.thickness / 2f;
                        if (box.l_border)
                        {
                            g.DrawLine(pen, rect.X, rect.Y - pad, rect.X, rect.Y + rect.Height + pad);
                        }
                        if (box.t_border)
                        {
                            g.DrawLine(pen, rect.X - pad, rect.Y, rect.X + rect.Width + pad, rect.Y);
                        }
                        if (box.r_border)
                        {
                            g.DrawLine(pen, rect.X + rect.Width, rect.Y - pad, rect.X + rect.Width, rect.Y + rect.Height + pad);
                        }
                        if (box.b_border)
                        {
                            g.DrawLine(pen, rect.X - pad, rect.Y + rect.Height, rect.X + rect.Width + pad, rect.Y + rect.Height);
                        }
                    }
                    else
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
        }

        /// <summary>
        /// Uses VPFMessage for a VPFException and Message for any other exception, then shows the
        /// text through MsgBox with the "e_exc" key and the operation name.
        /// </summary>
        internal static void ShowException(string opr, Exception ex)
        {
            String msg = "";
            if (ex is VPFException)
            {
                msg = ((VPFException)ex).VPFMessage;
            }
            else
            {
                msg = ex.Message;
            }
            LorroVik.Engine.Common.MsgBox.Show("e_exc", opr, msg);
        }
    }
}
