/*
 * Builds the tree of GST statements used for drill-in. Static builders create GSTStatment nodes,
 * attach named filters or nested statements to them, and give some nodes command objects holding a
 * handler and a label. GetRoot calls the other builders and picks the return statements by its
 * regtype argument. The static GSTDetails field is shared state that GetGstr4 reads, so it must be
 * assigned before GetGstr4 runs, including through GetRoot. Export writes the Annexure 1 workbook
 * by filtering the passed return data once per sheet, sorting and grouping it, and writing one row
 * per resulting entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;

namespace Gartevex.Core.GST 
{
    /// <summary>
    /// Handler signature for statement commands: it takes the return details a statement works on
    /// and returns nothing. Export at the end of this class has this shape and is passed as the
    /// handler of the Annexure 1 command.
    /// </summary>
    public delegate void fpGSTRCommandFunc(GSTReturnDetails data);

    /// <summary>
    /// Plays two roles. Its IGridData members return fixed empty or default values. Its static
    /// builders assemble the statement tree. None of the builders read or write instance state, so
    /// they can be called without an instance.
    /// </summary>
    public class DrillinListData : IGridData
    {
        /// <summary>
        /// One value shared by every instance and by all the static builders. GetGstr4 dereferences
        /// it to read the period in dr, so a null value there throws NullReferenceException.
        /// </summary>
        public static GSTReturnDetails GSTDetails;
        /// <summary>
        /// Reports zero rows, so a plain instance shows an empty grid. The count, columns, cell
        /// data, cell attributes, Sort and GetDrillinAction are virtual so derived grids can supply
        /// real content.
        /// </summary>
        public virtual int GetVisibleCount() { return 0; }
        /// <summary>
        /// Creates a new empty list on every call, so a caller that adds columns to the result does
        /// not change what later calls return.
        /// </summary>
        public virtual List<GridColumn> GetColumns() { return new List<GridColumn>(); }
        /// <summary>
        /// The list passed in is ignored and nothing is stored.
        /// </summary>
        public void SetLlc(List<LccDef> lcc) { }
        /// <summary>
        /// No row ever reports an error or a warning. The matching argument arrays are null rather
        /// than empty, so callers must handle null.
        /// </summary>
        public string GetRowError(int row) { return null; }
        public object[] GetRowErrorArgs(int row) { return null; }
        public string GetRowWarning(int row) { return null; }
        public object[] GetRowWarningArgs(int row) { return null; }
        public virtual object GetCellData(int row, int col) { return null; }
        /// <summary>
        /// Footer cells are always null. Unlike the cell data and attribute methods, this one is
        /// not virtual.
        /// </summary>
        public object GetFooterData(int row, int col) { return null; }
        public virtual int GetCellAttrib(int row, int col) { return 0; }
        /// <summary>
        /// Returns row 0 for any id, including null, so a lookup never reports a missing key.
        /// </summary>
        public int Find(object id) { return 0; }
        /// <summary>
        /// The key of a row is its own index boxed as an object, e.g. GetKey(3) returns the boxed
        /// int 3.
        /// </summary>
        public object GetKey(int index) { return index; }
        public virtual void Sort(int[] sortCol, bool[] isDescending) { }
        /// <summary>
        /// The search condition is dropped, and the column and direction arrays go to the virtual
        /// Sort. A derived class that overrides that Sort therefore serves both overloads.
        /// </summary>
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending) { Sort(sortCol, isDescending); }

        /// <summary>
        /// Outward supply statement with one export command and two sections whose filters are
        /// taken from gc fields.
        /// </summary>
        public static GSTStatment OutwardSupply()
        {
            // Passing a command array attaches actions to this statement. Nested groups elsewhere
            // pass null instead.
            GSTStatment outS = new GSTStatment("Outward Supply", new GSTRCommand[] { 
                    new GSTRCommand{  fp = OutwardSupplyExcelExport.Export, name = "Export to Excel"}
                });
            outS.Add("b2b (Sale to Registered Customers)", gc.f1B2BAll);
            outS.Add("b2c (Sale to Unregistered Customers)", gc.f1B2CAll);
            return outS;
        }

        
        /// <summary>
        /// Two HSN summaries over different voucher-type sets. The boolean given to GSTHSNSummary
        /// is true for the sale summary and false for the purchase one. Each summary is added as a
        /// ready-made object rather than as a title and filter pair.
        /// </summary>
        public static GSTStatment HSNSummary()
        {
            GSTStatment outS = new GSTStatment("HSN Summary");
            // The filter has a single include condition, and that condition sets only vouTypes.
            outS.Add(new GSTHSNSummary("Outward Supply (Sale)", true, new GSTFilter()
                {
                    include = new GSTFilterConfition[]{
                        new GSTFilterConfition()
                        {
                            // Voucher types 6 and 16. The same pair selects vouchers for all
                            // twelve nil rated, exempted and non GST filters in GetGstr1.
                            vouTypes = new HashSet<int>(new int[] { 6, 16 })
                        }
                    }
                }));
            outS.Add(new GSTHSNSummary("Inward Supply (Purchase)", false, new GSTFilter()
                {
                    include = new GSTFilterConfition[]{
                        new GSTFilterConfition()
                        {
                            // Eight voucher types, grouped two per line. No other field of this
                            // condition is set, so party, location and taxability do not narrow
                            // the purchase summary here.
                            vouTypes = new HashSet<int>(new int[] { 
                                4, 17, 
                                14, 15, 
                                25, 26,
                                3, 2
                            })
                        }
                    }
                }));
            return outS;
        }

        /// <summary>
        /// Shows how statements nest. A filter passed to Add with a title forms a leaf. A
        /// GSTStatment passed to Add becomes a child node that holds its own titled filters.
        /// </summary>
        public static GSTStatment GetNewReturnDetails()
        {
            GSTStatment NewReturn1 = new GSTStatment("New Return");
            GSTFilter f3a = new GSTFilter()
            {
                include = new GSTFilterConfition[]{
                           new GSTFilterConfition(){
                                // Party types 2 and 0 and voucher type 6 are set on one condition
                                // object, in contrast to listing several include conditions.
                                PartyTypes = new HashSet<int>(new int[]{2, 0}),
                                vouTypes = new HashSet<int>(new int[]{6})
                           }
                        }
            };
            NewReturn1.Add("3A- Supplies to unregisterd persons", f3a);
            // The services filter and the goods filter built next differ only in isService, true
            // here and false below. Both use party type 1 and voucher type 6, so together they
            // split the same entries into two groups.
            GSTFilter f3bs = new GSTFilter()
            {
                include = new GSTFilterConfition[]{
                           new GSTFilterConfition(){
                                PartyTypes = new HashSet<int>(new int[]{1}),
                                vouTypes = new HashSet<int>(new int[]{6}),
                                isService = true
                           }
                        }
            };
            GSTFilter f3bg = new GSTFilter()
            {
                include = new GSTFilterConfition[]{
                           new GSTFilterConfition(){
                                PartyTypes = new HashSet<int>(new int[]{1}),
                                vouTypes = new HashSet<int>(new int[]{6}),
                                isService = false
                           }
                        }
            };
            // The goods and services filters are grouped under their own statement rather than
            // added to NewReturn1 directly, so they form one sub-tree titled 3B.
            GSTStatment f3b = new GSTStatment("3B - Supplies to Registered Persons");
            f3b.Add("Services", f3bs);
            f3b.Add("Goods", f3bg);
            NewReturn1.Add(f3b);
            return NewReturn1;
        }
        
        /// <summary>
        /// GSTR-4 statement with totals turned off, four sections whose filters come from gc
        /// fields, and a single export command for the template.
        /// </summary>
        public static GSTStatment GetGstr4()
        {
            GSTStatment g4 = new GSTStatment("GSTR-4", new GSTRCommand[]{
                new GSTRCommand{  fp = GSTR4ExcelExport.Export, name = "Export to Excel Template"}
            });
            g4.NoTotals = true;
            g4.Add("4-A&B (B2B) Inward supplies received from a registered supplier", gc.f4B2B_purc);
            g4.Add("4C (B2BUR)  Inward supplies received from unregistered supplier" ,gc.f4B2BUR_purc);
            g4.Add("5B (CDNR) - Debit Notes/Credit Note (Registered)", gc.f4cdnr);
            g4.Add("5B (CDNUR) - Debit Notes/Credit Note (Unregistered)" ,gc.f4cdnur);
            // Fetches the composition rate bands for the period in GSTDetails.dr. GSTDetails must
            // already be assigned, or this line throws before any section is returned.
            List<OLHelper.dateRangeFraction> drs = CompSettingManager.settings.GetCompositionRateBands(DrillinListData.GSTDetails.dr);
            // Two null entries are appended after the sections. GetGstr1, GetIFF and GetGstrAnx1
            // end with the same two appends, while GetGstr3B appends one.
            g4.data.Add(null);
            g4.data.Add(null);
            return g4;
       }

        /// <summary>
        /// GSTR-1 statement. It has six sections from predefined static GSTFilter fields, then one
        /// nested statement with twelve nil rated, exempted and non GST filters, added after them.
        /// </summary>
        public static GSTStatment GetGstr1()
        {
            GSTStatment gstr1 = new GSTStatment("GSTR-1", new GSTRCommand[]{
                new GSTRCommand{  fp = GSTR1ExcelExport.Export, name = "Export to Excel"}
            });
            gstr1.NoTotals = true;
            gstr1.Add("b2b (Sale to Registered Customers)", GSTFilter.gstr1_b2b);
            gstr1.Add("b2c Large", GSTFilter.gstr1_B2CLarge);
            gstr1.Add("b2c Small", GSTFilter.gstr1_B2CSmall);
            gstr1.Add("cdnr", GSTFilter.gstr1_cdnr);
            gstr1.Add("cdnur", GSTFilter.gstr1_cdnur);
            gstr1.Add("Exports", GSTFilter.gstr1_export);
            // Nested group for the nil rated, exempted and non GST breakdown. It receives a null
            // command array, so it has no export of its own.
            GSTStatment gstr4 = new GSTStatment("Nil Rated Exempted and Non GST Supplies", null);
            // Each of the twelve filters below combines one taxability value (2, 1 or 3), one
            // party location (1 or 0) and one party-type pair ({1, 3} or {0, 2}). The title given
            // to Add states the pairing. For example, taxability 2, location 1 and types {1, 3} is
            // titled Inter-state Nil Rated Supplies to Registered Persons.
            GSTEntryFilter f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[]{ 6, 16}),
                taxability = new HashSet<int>(new int[]{ 2 }),
                PartyLocatins = new HashSet<int>(new int[]{1}),
                PartyTypes = new HashSet<int>(new int[]{1, 3}),
                vouHasTaxEntry = false,
            };
            gstr4.Add("Inter-state Nil Rated Supplies to Registered Persons", f4n);
            // f4n is reassigned to a fresh object for every section, so each Add receives its own
            // filter instance. Editing one filter later therefore cannot change the filter of an
            // earlier section.
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 1 }),
                PartyLocatins = new HashSet<int>(new int[] { 1 }),
                PartyTypes = new HashSet<int>(new int[] { 1, 3 }),
                vouHasTaxEntry = false
            };
            gstr4.Add("Inter-state Exempted Supplies to Registered Persons", f4n);
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 3 }),
                PartyLocatins = new HashSet<int>(new int[] { 1 }),
                PartyTypes = new HashSet<int>(new int[] { 1, 3 }),
                vouHasTaxEntry = false,
            };
            gstr4.Add("Inter-state Non GST Supplies to Registered Persons", f4n);
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 2 }),
                PartyLocatins = new HashSet<int>(new int[] { 0 }),
                PartyTypes = new HashSet<int>(new int[] { 1, 3 }),
                vouHasTaxEntry = false
            };
            gstr4.Add("Intra-state Nil Rated Supplies to Registered Persons", f4n);
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 1 }),
                PartyLocatins = new HashSet<int>(new int[] { 0 }),
                PartyTypes = new HashSet<int>(new int[] { 1, 3 }),
                vouHasTaxEntry = false
            };
            gstr4.Add("Intra-state Exempted Supplies to Registered Persons", f4n);
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 3 }),
                PartyLocatins = new HashSet<int>(new int[] { 0 }),
                PartyTypes = new HashSet<int>(new int[] { 1, 3 }),
                vouHasTaxEntry = false,
            };
            gstr4.Add("Intra-state Non GST Supplies to Registered Persons", f4n);
            // From here on the party types are {0, 2}, and vouHasTaxEntry is not set in any of the
            // remaining six filters. The first six filters all set it to false.
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 2 }),
                PartyLocatins = new HashSet<int>(new int[] { 1 }),
                PartyTypes = new HashSet<int>(new int[] { 0, 2 }),
            };
            gstr4.Add("Inter-state Nil Rated Supplies to Unregistered Persons", f4n);
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 1 }),
                PartyLocatins = new HashSet<int>(new int[] { 1 }),
                PartyTypes = new HashSet<int>(new int[] { 0, 2 }),
            };
            gstr4.Add("Inter-state Exempted Supplies to Unregistered Persons", f4n);
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 3 }),
                PartyLocatins = new HashSet<int>(new int[] { 1 }),
                PartyTypes = new HashSet<int>(new int[] { 0, 2 }),
            };
            gstr4.Add("Inter-state Non GST Supplies to Unregistered Persons", f4n);
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 2 }),
                PartyLocatins = new HashSet<int>(new int[] { 0 }),
                PartyTypes = new HashSet<int>(new int[] { 0, 2 }),
            };
            gstr4.Add("Intra-state Nil Rated Supplies to Unregistered Persons", f4n);
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 1 }),
                PartyLocatins = new HashSet<int>(new int[] { 0 }),
                PartyTypes = new HashSet<int>(new int[] { 0, 2 }),
            };
            gstr4.Add("Intra-state Exempted Supplies to Unregistered Persons", f4n);
            f4n = new GSTEntryFilter()
            {
                vouTypes = new HashSet<int>(new int[] { 6, 16 }),
                taxability = new HashSet<int>(new int[] { 3 }),
                PartyLocatins = new HashSet<int>(new int[] { 0 }),
                PartyTypes = new HashSet<int>(new int[] { 0, 2 }),
            };
            gstr4.Add("Intra-state Non GST Supplies to Unregistered Persons", f4n);
            // The breakdown is attached only after all twelve filters have been added to it, and
            // it becomes the last child of the GSTR-1 statement.
            gstr1.Add(gstr4);
            gstr1.data.Add(null); 
            gstr1.data.Add(null);
            return gstr1;
        }


        /// <summary>
        /// IFF reuses the static GSTR-1 b2b and cdnr filters, so a change to either filter affects
        /// both statements. Its export command uses ExportIFF rather than the GSTR-1 Export.
        /// </summary>
        public static GSTStatment GetIFF()
        {
            GSTStatment iff = new GSTStatment("IFF", new GSTRCommand[]{
                new GSTRCommand{  fp = GSTR1ExcelExport.ExportIFF, name = "Export to Excel"}
            });
            iff.NoTotals = true;
            iff.Add("b2b (Sale to Registered Customers)", GSTFilter.gstr1_b2b);
            iff.Add("cdnr", GSTFilter.gstr1_cdnr);
            iff.data.Add(null);
            iff.data.Add(null);
            return iff;
        }

        /// <summary>
        /// GSTR-3B sections follow the return's table numbering. The three 3.1 (d) reverse charge
        /// lines are grouped in a nested statement. The statement carries two commands, one
        /// exporting details and one filling the template.
        /// </summary>
        public static GSTStatment GetGstr3B()
        {
            GSTStatment gstr3B = new GSTStatment("GSTR-3B", new GSTRCommand[]{
                new GSTRCommand{  fp = GSTR3bExcelExport.ExportDetails, name = "Export Details to Excel"},
                new GSTRCommand{  fp = GSTR3bExcelExport.Export, name = "Export to Excel Template"}
            });
            gstr3B.NoTotals = true;
            gstr3B.Add("3.1 (a) Outward taxable supplies (other than zero rated, nil rated and exempted)", GSTFilter.gstr3b_taxable_sale);
            gstr3B.Add("3.1 (b) Outward taxable supplies (zero rated)", GSTFilter.gstr3b_zerorated_sale);
            gstr3B.Add("3.1 (c) Other outward supplies (Nil rated, exempted)", GSTFilter.gstr3b_nullexmpt_sale);
            // A null command array gives the 3.1 (d) group no commands of its own. Its three
            // filters are the static reverse charge filters on GSTFilter.
            GSTStatment r31d = new GSTStatment("3.1 (d) Inward supplies (liable to reverse charge)", null);
            r31d.Add("Inward supplies from URD exceeding daily limit", GSTFilter.gstr3b_RCMfromURD);
            r31d.Add("Inward supplies from regierred suppliers", GSTFilter.gstr3b_RCMfromRD);
            r31d.Add("Import of Service", GSTFilter.gstr3b_RCMImpService);
            gstr3B.Add(r31d);
            gstr3B.Add("3.1 (e) Non-GST outward supplies", GSTFilter.gstr3b_non_gst_sale);
            gstr3B.Add("3.2 Interstate supplies made to Unregistered Persons", GSTFilter.gstr3b_urd_sale);
            gstr3B.Add("3.2 Interstate supplies made to Composition Taxable Persons", GSTFilter.gstr3b_comp_sale);
            gstr3B.Add("4.a (1) Import of Goods", GSTFilter.gstr3b_ImpGoods);
            gstr3B.Add("4.a (2) Import of Services", GSTFilter.gstr3b_ImpService);
            gstr3B.Add("4.a (3) Inward supplies liable to reverse charge (other than 1 & 2 above)", GSTFilter.gstr3b_Inword_RCM);
            gstr3B.Add("4.a (5) All other ITC", GSTFilter.gstr3b_AllOtherITC);
            gstr3B.Add("4.d (1) Ineligible ITC", GSTFilter.gstr3b_no_itc_sale);
            gstr3B.Add("5 Inter-State supplies From a supplier under composition scheme, Exempt and Nil rated", GSTFilter.gstr3b_OS_nil_composition_exempt);
            gstr3B.Add("5 Intra-state supplies From a supplier under composition scheme, Exempt and Nil rated", GSTFilter.gstr3b_Local_nil_composition_exempt);
            gstr3B.Add("5 Inter-State supplies Non GST supply", GSTFilter.gstr3b_OS_nonGST);
            gstr3B.Add("5 Intra-state supplies Non GST supply", GSTFilter.gstr3b_Local_nonGST);
            // A single trailing null here, where the other return statements append two.
            gstr3B.data.Add(null);
            return gstr3B;
        }

        /// <summary>
        /// Top-level tree of all lists and statements. regtype only decides which return statements
        /// come last. A value of 1 adds GSTR-1, IFF, GSTR-3B and Annexure 1. Any other value adds
        /// only GSTR-4, which also makes GSTDetails a precondition for this call.
        /// </summary>
        public static GSTStatment GetRoot(int regtype)
        {
            GSTStatment root = new GSTStatment("<ROOT>", null);
            root.data.Add(null);
            root.data.Add(null);
            // An empty GSTEntryFilter sets no conditions. The error list below differs from it
            // only by hasError = true.
            root.Add("All entries", new GSTEntryFilter());
            GSTEntryFilter f = new GSTEntryFilter() { hasError = true };
            root.Add("All Entries with Error", f);
            root.data.Add(null);
            // The outward supply and HSN summary statements are appended straight to data rather
            // than added with a title through Add, since each already carries its own title.
            root.data.Add(OutwardSupply());
            root.data.Add(HSNSummary());
            root.data.Add(null);
            // This Add overload takes an array of entry filters. The two payment lists mirror each
            // other: the first sets nonGstPay and passes null for nonPartyPay, and the second does
            // the reverse. Assigning null means both flags have nullable types.
            root.Add("Payments Not Reported in GST returns", new GSTEntryFilter[] {
                new GSTEntryFilter {
                    nonGstPay = true,
                    nonPartyPay = null
                }
            });
            root.Add("All Payments Not Reported in GST returns (Except Payments to parties)", new GSTEntryFilter[] {
                new GSTEntryFilter {
                    nonPartyPay = true,
                    nonGstPay = null
                }
            });
            root.Add("Entries Ignored as GST Rates are not set", new GSTEntryFilter { ignored = true });
            // Unlike the entry-filter lists above, this one uses a GSTFilter with a single include
            // condition whose only set field is nonGstSPType.
            root.Add("Entries Ignored as Non-GST Sale/Purchase Type Used", new GSTFilter()
                {
                    include = new GSTFilterConfition[]{
                        new GSTFilterConfition()
                        {
                            nonGstSPType = true
                        }
                    }
                });
            root.data.Add(null);
            // A heading entry, followed by the purchase register. That register gets its own
            // export command through the extra argument of Add.
            root.AddTitle("Statments");
            root.Add("Purchase Register", GSTFilter.purc_reg,
                new GSTRCommand{  fp = PurchaseRegisterExcelExport.Export, name = "Export to Excel"}
            );
            root.data.Add(null);
            if (regtype == 1)
            {
                root.data.Add(GetGstr1());
                root.data.Add(GetIFF());
                root.data.Add(GetGstr3B());
                // The Annexure 1 statement carries the Export command defined at the end of this
                // class.
                root.data.Add(GetGstrAnx1());
            }
            else
            {
                // GetGstr4 reads GSTDetails.dr, so on this branch GSTDetails must be set before
                // GetRoot is called.
                root.data.Add(GetGstr4());
            }
            return root;
        }

        /// <summary>
        /// Returns null for every index unless a derived type overrides it.
        /// </summary>
        public virtual DrillinAction GetDrillinAction(int index) { return null; }


        /// <summary>
        /// Annexure 1 statement with six sections built from the static anx1 filters. Its export
        /// handler is Export below, which applies the same six filters again, one per sheet, so a
        /// filter change shows in both the tree and the workbook.
        /// </summary>
        public static GSTStatment GetGstrAnx1()
        {
            GSTStatment gstr1 = new GSTStatment("GSTR Annexure 1", new GSTRCommand[]{
                new GSTRCommand{  fp = Export, name = "Export to Excel"}
            });
            gstr1.NoTotals = true;
            gstr1.Add("Supplies made to consumers and un-registered persons (Net of debit notes, credit notes)", GSTFilter.anx1_B2C);
            gstr1.Add("Supplies made to registered persons (other than those attracting reverse charge) (including edit of rejected documents)", GSTFilter.anx1_B2B);
            gstr1.Add("Exports with payment of tax and Without payment of tax", GSTFilter.anx1_Exp);
            gstr1.Add("Supplies to SEZ units/developers with payment of tax and without payment of tax (including edit of rejected documents)", GSTFilter.anx1_Sez);
            gstr1.Add("Deemed exports ", GSTFilter.anx1_DExp);
            gstr1.Add(" Inward supplies attracting reverse charge  (to be reported by recipient, GSTIN wise, net of debit/credit notes and advances paid, if any)  ", GSTFilter.anx1_Rev);
            gstr1.data.Add(null);
            gstr1.data.Add(null);
            return gstr1;
        }

        /// <summary>
        /// Writes the Annexure 1 workbook for the period in data.dr. Each data sheet is opened with
        /// AddWorkSheet, then rows are written cell by cell in the order of its tab-separated
        /// header columns, and each row ends with NL. Adding or removing a column therefore means
        /// changing the header string and the write calls together.
        /// </summary>
        public static void Export(GSTReturnDetails data)
        {
            Gartevex.BelsaRen.XLFile xls = new Gartevex.BelsaRen.XLFile();
            // The file name joins the company name, the ANX1 tag and the period's file-name form.
            // When BeginWrite returns false, nothing is written and Close is not reached.
            if (xls.BeginWrite(Company.info.name + " - ANX1 - " + data.dr.ToStringFileName()))
            {
                // The Read Me sheet holds only the company name and the GST number, placed on two
                // lines separated by NL.
                xls.AddWorkSheet("Read Me");
                xls.Write(Company.info.name);
                xls.NL();
                xls.Write(Company.info.gstnNum);
                // The three strings are a short sheet name, a table title and one header line
                // whose columns are separated by tab characters.
                xls.AddWorkSheet("B2C", "3A. Supplies made to consumers and un-registered persons (Net of debit notes, credit notes)",
                    "Place of Supply*\t" +
                    "Differential % of Tax Rate*\t" +
                    "Supply Covered Under Sec 7 of IGST Act*\t" +
                    "Rate*\t" +
                    "Taxable Value*\t" +
                    "Integrated Tax\t" +
                    "Central Tax\t" +
                    "State/UT Tax\t" +
                    "Cess"
                );
                // Every sheet filters the original data argument, not the previous xd, so one
                // sheet's filter never narrows the next. xd is simply reassigned each time.
                GSTReturnDetails xd = data.Filter(GSTFilter.anx1_B2C);
                // The same key array is passed as both SortAndGroup arguments, so entries are
                // ordered and grouped by the same four keys. B2B, EXP, SEZ and DE share one key
                // array, and REV uses six keys.
                xd = xd.SortAndGroup(new int[] { 7, 14, 22, 21 }, new int[] { 7, 14, 22, 21 });
                foreach (GstrEntry d in xd.data)
                {
                    xls.WriteState(d.state);
                    // The differential rate is written with two decimals. For example, a
                    // ratePercent of 65 becomes "65.00" and 100 becomes "100.00".
                    xls.Write(d.rates.ratePercent.ToString("0.00"));
                    // Writes Yes when isIgstForced is true and No otherwise. The B2B, DE and REV
                    // sheets use the same mapping.
                    xls.Write(d.isIgstForced ? "Yes" : "No");
                    xls.WriteA(d.rates.GetIGSTRate());
                    // The taxable value is written through WriteN with the company's currency
                    // digit count. The three Skip calls after it step past the integrated, central
                    // and state tax columns.
                    xls.WriteN(d.asesAmt, Company.info.currencyDigits);
                    xls.Skip();
                    xls.Skip();
                    xls.Skip();
                    // A zero cess moves past the cess column with Skip. A nonzero cess writes
                    // cess.aAmt().
                    if (d.cess != 0) xls.Write(d.cess.aAmt()); else xls.Skip();
                    xls.Write(d.gstnECom);
                    xls.NL();
                }

                xls.AddWorkSheet("B2B", "3B. Supplies made to registered persons (other than those attracting reverse charge) (including edit of rejected documents)",
                    "GSTIN/UIN of Recipient*\t" +
                    "Trade/Legal  Name\t" +
                    "Document Type*\t" +
                    "Document Number*\t" +
                    "Document Date*\t" +
                    "Document Value*\t" +
                    "Place of Supply*\t" +
                    "Differential % of Tax Rate*\t" +
                    "Supply Covered Under Sec 7 of IGST Act*\t" +
                    "HSN Code\t" +
                    "Rate*\t" +
                    "Taxable Value*\t" +
                    "Integrated Tax\t" +
                    "Central Tax\t" +
                    "State/UT Tax\t" +
                    "Cess"
                );
                // The same pattern follows for B2B: filter the full data, sort and group, then one
                // row per resulting entry.
                xd = data.Filter(GSTFilter.anx1_B2B);
                xd = xd.SortAndGroup(new int[] { -12, 14, 22, 11 }, new int[] { -12, 14, 22, 11 });
                foreach (GstrEntry d in xd.data)
                {
                    xls.Write(d.gstn);
                    xls.Write(d.partyname);
                    // Voucher type 6 is written as Invoice, and any other voucher type that passes
                    // the filter as Credit Note. The EXP, SEZ and DE sheets use the same test.
                    xls.Write(d.vouType == 6 ? "Invoice" : "Credit Note");
                    xls.Write(d.vounum);
                    xls.WriteDD_MM_YYYY(d.date);
                    // The document value uses WriteA with the currency digit count, while the B2C
                    // sheet wrote its taxable value with WriteN.
                    xls.WriteA(d.invValue, Company.info.currencyDigits);
                    xls.WriteState(d.state);
                    xls.Write(d.rates.ratePercent.ToString("0.00"));
                    xls.Write(d.isIgstForced ? "Yes" : "No");
                    xls.Write(d.hsn);
                    xls.WriteA(d.rates.GetIGSTRate());
                    xls.WriteA(d.asesAmt, Company.info.currencyDigits);
                    xls.Skip();
                    xls.Skip();
                    xls.Skip();
                    // With a zero cess nothing is written here, and NL ends the row right after
                    // the three skipped tax cells.
                    if (d.cess != 0) xls.Write(d.cess.aAmt());
                    xls.NL();
                }

                xls.AddWorkSheet("EXP", "3C&3D. Exports with payment of tax and Without payment of tax",
                    "Document Type*\t" +
                    "Document Number*\t" +
                    "Document Date*\t" +
                    "Document Value*\t" +
                    "Export Type*\t" +
                    "Port Code\t" +
                    "Shipping Bill Number\t" +
                    "Shipping Bill Date\t" +
                    "HSN Code*\t" +
                    "Rate*\t" +
                    "Taxable Value*\t" +
                    "Integrated Tax\t" +
                    "Cess"
                );
                xd = data.Filter(GSTFilter.anx1_Exp);
                xd = xd.SortAndGroup(new int[] { -12, 14, 22, 11 }, new int[] { -12, 14, 22, 11 });
                foreach (GstrEntry d in xd.data)
                {
                    xls.Write(d.vouType == 6 ? "Invoice" : "Credit Note");
                    xls.Write(d.vounum);
                    xls.WriteDD_MM_YYYY(d.date);
                    xls.WriteA(d.invValue, Company.info.currencyDigits);
                    // isExpWithTax selects WPAY, otherwise WOPAY. The SEZ sheet uses the same
                    // mapping for its GST Payment Type column.
                    xls.Write(d.isExpWithTax ? "WPAY" : "WOPAY");
                    xls.Write(d.iePortCode);
                    xls.Write(d.ieBillNum);
                    // The shipping bill number and date come from the entry's ie fields, and the
                    // port code is written just before them.
                    xls.WriteDD_MM_YYYY(d.ieDate);
                    xls.Write(d.hsn);
                    xls.WriteA(d.rates.GetIGSTRate());
                    xls.WriteA(d.asesAmt, Company.info.currencyDigits);
                    // One Skip here, matching the single Integrated Tax column that EXP has before
                    // Cess.
                    xls.Skip();
                    if (d.cess != 0) xls.Write(d.cess.aAmt());
                    xls.NL();
                }

                xls.AddWorkSheet("SEZ", "3E&3F. Supplies to SEZ units/developers with payment of tax and without payment of tax (including edit of rejected documents)",
                    "GSTIN of Recipient*\t" +
                    "Trade/Legal  Name\t" +
                    "Document Type*\t" +
                    "Document Number*\t" +
                    "Document Date*\t" +
                    "Document Value*\t" +
                    "Place of Supply*\t" +
                    "GST Payment Type*\t" +
                    "Differential % of Tax Rate*\t" +
                    "Would You Claim Refund*\t" +
                    "HSN Code*\t" +
                    "Rate*\t" +
                    "Taxable Value*\t" +
                    "Integrated Tax\t" +
                    "Cess"
                );
                xd = data.Filter(GSTFilter.anx1_Sez);
                xd = xd.SortAndGroup(new int[] { -12, 14, 22, 11 }, new int[] { -12, 14, 22, 11 });
                foreach (GstrEntry d in xd.data)
                {
                    xls.Write(d.gstn);
                    xls.Write(d.partyname);
                    xls.Write(d.vouType == 6 ? "Invoice" : "Credit Note");
                    xls.Write(d.vounum);
                    xls.WriteDD_MM_YYYY(d.date);
                    xls.WriteA(d.invValue, Company.info.currencyDigits);
                    xls.WriteState(d.state);
                    // The payment type sits before the differential rate here, following the SEZ
                    // header order, which differs from B2B and DE.
                    xls.Write(d.isExpWithTax ? "WPAY" : "WOPAY");
                    xls.Write(d.rates.ratePercent.ToString("0.00"));
                    // An empty string fills the Would You Claim Refund column. The DE sheet does
                    // the same.
                    xls.Write("");
                    xls.Write(d.hsn);
                    xls.WriteA(d.rates.GetIGSTRate());
                    xls.WriteA(d.asesAmt, Company.info.currencyDigits);
                    xls.Skip();
                    if (d.cess != 0) xls.Write(d.cess.aAmt());
                    xls.NL();
                }

                xls.AddWorkSheet("DE", "3G. Deemed exports ",
                    "GSTIN of Recipient*\t" +
                    "Trade/Legal  Name\t" +
                    "Document Type*\t" +
                    "Document Number*\t" +
                    "Document Date*\t" +
                    "Document Value*\t" +
                    "Place of Supply*\t" +
                    "Differential % of Tax Rate*\t" +
                    "Supply Covered Under Sec 7 of IGST Act*\t" +
                    "Would You Claim Refund*\t" +
                    "HSN Code*\t" +
                    "Rate*\t" +
                    "Taxable Value*\t" +
                    "Integrated Tax\t" +
                    "Central Tax\t" +
                    "State/UT Tax\t" +
                    "Cess"
                );
                xd = data.Filter(GSTFilter.anx1_DExp);
                xd = xd.SortAndGroup(new int[] { -12, 14, 22, 11 }, new int[] { -12, 14, 22, 11 });
                foreach (GstrEntry d in xd.data)
                {
                    xls.Write(d.gstn);
                    xls.Write(d.partyname);
                    xls.Write(d.vouType == 6 ? "Invoice" : "Credit Note");
                    xls.Write(d.vounum);
                    xls.WriteDD_MM_YYYY(d.date);
                    xls.WriteA(d.invValue, Company.info.currencyDigits);
                    xls.WriteState(d.state);
                    xls.Write(d.rates.ratePercent.ToString("0.00"));
                    xls.Write(d.isIgstForced ? "Yes" : "No");
                    xls.Write("");
                    xls.Write(d.hsn);
                    xls.WriteA(d.rates.GetIGSTRate());
                    xls.WriteA(d.asesAmt, Company.info.currencyDigits);
                    xls.Skip();
                    xls.Skip();
                    xls.Skip();
                    if (d.cess != 0) xls.Write(d.cess.aAmt());
                    xls.NL();
                }

                xls.AddWorkSheet("REV", "3H. Inward supplies attracting reverse charge  (to be reported by recipient, GSTIN wise, net of debit/credit notes and advances paid, if any)",
                    "GSTIN/PAN of Supplier*\t" +
                    "Trade/Legal  Name\t" +
                    "Place of Supply*\t" +
                    "Differential % of Tax Rate*\t" +
                    "Supply Covered Under Sec 7 of IGST Act*\t" +
                    "Supply Type\t" +
                    "HSN Code\t" +
                    "Rate*\t" +
                    "Taxable Value*\t" +
                    "Integrated Tax\t" +
                    "Central Tax\t" +
                    "State/UT Tax\t" +
                    "Cess"
                );
                xd = data.Filter(GSTFilter.anx1_Rev);
                // REV groups by six keys. It begins with 4 and 6 and ends with 11, and the keys
                // 14, 22 and 21 also appear in the B2C array.
                xd = xd.SortAndGroup(new int[] { 4, 6, 14, 22, 21, 11 }, new int[] { 4, 6, 14, 22, 21, 11 });
                foreach (GstrEntry d in xd.data)
                {
                    xls.Write(d.gstn);
                    xls.Write(d.partyname);
                    xls.WriteState("");
                    xls.Write(d.rates.ratePercent.ToString("0.00"));
                    xls.Write(d.isIgstForced ? "Yes" : "No");
                    // Party location 0 is written as Intra-State, and any other value as
                    // Inter-State.
                    xls.Write(d.PartyLocatin == 0 ? "Intra-State" : "Inter-State");
                    xls.Write(d.hsn);
                    xls.WriteA(d.rates.GetIGSTRate());
                    xls.WriteA(d.asesAmt, Company.info.currencyDigits);
                    xls.Skip();
                    xls.Skip();
                    xls.Skip();
                    if (d.cess != 0) xls.Write(d.cess.aAmt());
                    xls.NL();
                }
                xls.AddWorkSheet("IMPS", "3I. Import of services (net of credit/debit notes and advances paid, if any)",
                    "Place of Supply*\t" +
                    "HSN Code*\t" +
                    "Rate*\t" +
                    "Taxable Value*\t" +
                    "Integrated Tax\t" +
                    "Cess"
                );
                xls.AddWorkSheet("IMPG", "3J. Import of goods ",
                    "Document Type*\t" +
                    "Port Code*\t" +
                    "Bill of Entry Number*\t" +
                    "Bill of Entry Date*\t" +
                    "Bill of Entry Value*\t" +
                    "Place of Supply*\t" +
                    "HSN Code*\t" +
                    "Rate*\t" +
                    "Taxable Value*\t" +
                    "Integrated Tax Paid\t" +
                    "Cess Paid"
                );
                xls.AddWorkSheet("IMPGSEZ", "3K. Import of goods from SEZ units on a Bill of Entry",
                    "GSTIN of Supplier*\t" +
                    "Trade/Legal  Name\t" +
                    "Document Type*\t" +
                    "Port Code*\t" +
                    "Bill of Entry Number*\t" +
                    "Bill of Entry Date*\t" +
                    "Bill of Entry Value*\t" +
                    "Place of Supply*\t" +
                    "HSN Code*\t" +
                    "Rate*\t" +
                    "Taxable Value*\t" +
                    "Integrated Tax Paid\t" +
                    "Cess Paid"
                );
                xls.AddWorkSheet("ECOM", "4. Details of the supplies made through e-commerce operators liable to collect TCS under section 52 (out of the outward supplies declared in table 3)",
                    "GSTIN of E-com*\t" +
                    "Trade/Legal  Name\t" +
                    "Value of Supplies*\t" +
                    "Value of Suppies Returned*\t" +
                    "Net Value of Supplies\t" +
                    "Integrated Tax\t" +
                    "Central Tax\t" +
                    "State/UT Tax\t" +
                    "Cess"
                );
                xls.AddWorkSheet("master", "master");

                // Close sits inside the BeginWrite branch, so it runs only after a file has been
                // opened, once all sheets have been added.
                xls.Close();
            }
        }
    }

    
}
