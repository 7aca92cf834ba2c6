using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using System.Xml.Serialization;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using System;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Print Format - Information Storage
    /// </summary>
    public class VPFmtInfo : IComparable
    {
        #region Fields

        /// <summary>
        /// Columns on which the formats are sorted, -1 ends the list
        /// </summary>
        public static int[] sortCol;

        /// <summary>
        /// Whether each sort column is sorted descending
        /// </summary>
        public static bool[] isDescending;

        /// <summary>
        /// Search condition used to rank formats by list order
        /// </summary>
        public static ComboSearchCondition sc;

        /// <summary>
        /// Gets and sets the name of the format (user can rename this)
        /// </summary>
        public string name;

        /// <summary>
        /// Gets and sets the unique Id of the format
        /// </summary>
        public Guid id;

        /// <summary>
        /// Gets and sets whether the format is deleted
        /// </summary>
        public bool deleted;

        /// <summary>
        /// Gets and sets whether the format is inactive
        /// </summary>
        public bool inactive;

        /// <summary>
        /// Gets and sets description of the format
        /// </summary>
        public string descr;

        /// <summary>
        /// Gets and sets uring token string of how user designed the format
        /// </summary>
        public string def;

        /// <summary>
        /// Gets and sets reference to the voucher of type VPFormat which contains the sample
        /// value for dynamic fields
        /// </summary>
        public Guid samplevou;

        /// <summary>
        /// Gets and sets width of the paper (physical width)
        /// </summary>
        public int width;

        /// <summary>
        /// Gets and sets height of the paper (physical height)
        /// </summary>
        public int height;

        /// <summary>
        /// Gets and sets no of copies to be printed
        /// </summary>
        public string copies;

        /// <summary>
        /// Gets and sets whether to ask the user continuously
        /// </summary>
        public bool askPrint;

        /// <summary>
        /// Gets and sets the default printer to which to print
        /// </summary>
        public string defPrinter;

        /// <summary>
        /// Gets and sets which are the vouchers this format applies to
        /// </summary>
        public string appliesTo;

        /// <summary>
        /// Gets and sets whether this format is scripted (i.e., need to be parsed from
        /// token string
        /// </summary>
        public bool isScripted;

        /// <summary>
        /// Gets and sets detailed options (not currently used)
        /// </summary>
        public string szOptions;

        /// <summary>
        /// Gets and sets that this format is non-gst
        /// </summary>
        public bool nonGst;

        /// <summary>
        /// Gets and sets decoded <c>appliesTo</c>
        /// </summary>
        public VPFApplyList applyList;
        /// <summary>
        /// Gets and sets decoded <c>szOptions</c>
        /// </summary>

        public VPFOptions options;


        #endregion


        #region IComparable Members

        /// <summary>
        /// Compares with another format
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Walks at most 8 sort columns in order. It stops at the first column that differs, or
            // at a -1 entry, so sortCol must hold either a -1 or at least 8 entries. If every
            // column ties, the result is 0.
            int ret;
            int i;

            VPFmtInfo info = obj as VPFmtInfo;
            ret = 0;
            for (i = 0; ret == 0 && i < 8; i++)
            {
                if (sortCol[i] == -1)
                    break;
                ret = CompareColumns(info, sortCol[i], isDescending[i]);
            }
            return ret;
        }

        /// <summary>
        /// Compares two format info structures based on a given column
        /// </summary>
        /// <param name="info"></param>
        /// <param name="colId"></param>
        /// <param name="isDescending"></param>
        /// <returns></returns>
        private int CompareColumns(VPFmtInfo info, int colId, bool isDescending)
        {
            // Column ids from VPFmtList.cols.Count upward are custom columns, offset by that
            // count. For example, with 3 built-in columns, colId 5 is custom column 2.
            if (colId >= VPFmtList.cols.Count)
                return OLManager.VPFmts.CompareCustomColumns(id, info.id, colId - VPFmtList.cols.Count, isDescending);

            // Descending order swaps the operands instead of negating the result. Both branches
            // must keep the same set of cases.
            if (isDescending)
            {
                switch (colId)
                {
                    case -4: // list order
                        // An empty or missing search condition makes all formats rank equal, so
                        // the next sort column decides.
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        else
                        {
                            int rank = sc.GetRank(info.name);
                            return rank.CompareTo(sc.GetRank(name));
                        }
                    case -2: // inactive
                        return info.inactive.CompareTo(this.inactive);
                    case 0: // name
                        return info.name.CompareTo(this.name);
                    case 1: // description
                        return info.descr.CompareTo(this.descr);
                    case 2: // non-gst
                        return info.nonGst.CompareTo(this.nonGst);
                }
            }
            else
            {
                switch (colId)
                {
                    case -4: // list order
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        else
                            return sc.GetRank(name).CompareTo(sc.GetRank(info.name));
                    case -2: // inactive
                        return inactive.CompareTo(info.inactive);
                    case 0: // name
                        return name.CompareTo(info.name);
                    case 1: // description
                        return descr.CompareTo(info.descr);
                    case 2: // non-gst
                        return nonGst.CompareTo(info.nonGst);
                }
            }
            // Column ids with no case here (for example -1 or -3) compare as equal.
            return 0;
        }

        #endregion

        /// <summary>
        /// String representation of this format
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return name;
        }

        #region Operations

        /// <summary>
        /// Sets the default values
        /// </summary>
        public void SetDefaults()
        {
            // Only the encoded fields are reset. applyList and options are left as they are until
            // Decode runs.
            name = "";
            id = Guid.Empty;
            deleted = false;
            inactive = false;
            descr = "";
            def = "";
            samplevou = Guid.Empty;
            width = 0;
            height = 0;
            copies = "";
            askPrint = false;
            defPrinter = "";
            appliesTo = "";
            isScripted = false;
            szOptions = "";
            nonGst = false;
        }


        #endregion

        /// <summary>
        /// Gets a deep copy of this
        /// </summary>
        /// <returns></returns>
        public VPFmtInfo GetCopy()
        {
            // The copy carries the encoded appliesTo and szOptions strings. Its applyList and
            // options are the empty ones from the constructor until Decode is called on it.
            VPFmtInfo ret = new VPFmtInfo();
            ret.SetDefaults();

            ret.name = name;
            ret.id = id;
            ret.deleted = deleted;
            ret.inactive = inactive;
            ret.descr = descr;
            ret.def = def;
            ret.samplevou = samplevou;
            ret.width = width;
            ret.height = height;
            ret.copies = copies;
            ret.askPrint = askPrint;
            ret.defPrinter = defPrinter;
            ret.appliesTo = appliesTo;
            ret.isScripted = isScripted;
            ret.szOptions = szOptions;
            ret.nonGst = nonGst;

            return ret;
        }
        /// <summary>
        /// Constructor to instantiate decoded structures
        /// </summary>
        public VPFmtInfo()
        {
            // The decoded structures are never null, so DoesApply and GetVoucherType can run
            // before any Decode.
            this.applyList = new VPFApplyList();
            this.options = new VPFOptions();
        }

        /// <summary>
        /// Decodes structures
        /// Normally not used, application decodes once and refreshes when required
        /// </summary>
        public void Decode()
        {
            // Rebuilds the decoded objects from the strings. Unsaved changes made to applyList or
            // options are replaced.
            applyList = VPFApplyList.strtoobj(appliesTo);
            options = VPFOptions.strtoobj(szOptions);
        }

        /// <summary>
        /// Encodes structures
        /// Normally not used, application encodes once and refreshes when required
        /// </summary>
        public void Code()
        {
            // Overwrites appliesTo and szOptions from the decoded objects. An edit made directly
            // to the strings is lost here.
            appliesTo = applyList.objtostr();
            szOptions = options.objtostr();
        }

        /// <summary>
        /// Function to help code when voucher is new (hdr is null)
        /// That is to determine which format to use when new voucher is created
        /// </summary>
        /// <param name="hdr"></param>
        /// <param name="vouType"></param>
        /// <returns></returns>
        internal bool DoesApply(VouHeaderInfo hdr, int vouType)
        {
            // The first matching entry decides the result. The non-GST mismatch returns false at
            // once, without looking at later entries.
            foreach (VPFApplyInfo info in applyList.lst)
            {
                // With no header, only the voucher type is checked. The first entry of that type
                // applies.
                if (hdr == null)
                {
                    if (info.vouType == vouType)
                        return true;
                    else
                        continue;
                }


                // we found applies to entry
                if (info.vouType == hdr.type && info.cvId == hdr.cvId)
                {
                    // An entry whose spType is Guid.Empty matches any header spType.
                    if (info.spType == Guid.Empty || info.spType == hdr.spType)
                    {
                        if (VouDef.def[hdr.type].kind != VouKind.sale && VouDef.def[hdr.type].kind != VouKind.purc)
                            return true; // sptype does not matter unless its sale/purchase, so no doubt

                        // this is sale/purchase, so nongst should match
                        if ((OLManager.spTypes.isNonGst(hdr.spType) && nonGst == false)
                            || (OLManager.spTypes.isNonGst(hdr.spType) == false && nonGst == true))
                            return false; // nongst do not match, regular break statement will require even stricter
                        // verification, out of place over here, so making it just a return false
                        if (!VouDef.def[hdr.type].postItemsOnFlag || info.cvId != Guid.Empty)
                            return true; // if postItemsOnFlag can exist, only in challans for cvId variation
                        // This is reached only for sale or purchase with postItemsOnFlag set and
                        // an entry cvId of Guid.Empty. Here the entry's cumChallan must equal
                        // hdr.postItems.
                        if (hdr.postItems == info.cumChallan)
                            return true; // else, cumulative challan should match
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Function to return number of copies and properties
        /// </summary>
        /// <returns></returns>
        public List<VPFCopyInfo> GetCopyInfoList()
        {
            List<VPFCopyInfo> ret = new List<VPFCopyInfo>();

            // Each newline-separated line is one copy record. Blank lines and records that
            // strToObj turns into null are skipped, so an empty copies string gives an empty list.
            string[] csvin = copies.Split('\n');
            foreach (string szIn in csvin)
            {
                if (szIn != "")
                {
                    VPFCopyInfo info = VPFCopyInfo.strToObj(szIn);
                    if (info != null)
                        ret.Add(info);
                }
            }
            return ret;
        }

        /// <summary>
        /// Static converter function, converts list of copy info to token string for data-transfer
        /// </summary>
        /// <param name="copies"></param>
        /// <returns></returns>
        public static string CopiesToStr(List<VPFCopyInfo> copies)
        {
            // Every record gets a trailing newline, including the last. Two copies give "a\nb\n",
            // and GetCopyInfoList drops the empty piece after the final newline.
            string szout = "";
            foreach (VPFCopyInfo info in copies)
                szout += info.objToStr() + "\n";
            return szout;
        }

        /// <summary>
        /// Function to return the voucher type to which this format belongs, if that cannot be
        /// uniquely determined, it will return -1
        /// </summary>
        /// <returns></returns>
        public int GetVoucherType()
        {
            return applyList.GetVoucherType();
        }
    }
}
