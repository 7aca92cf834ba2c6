/*
 * Defines named selection rules for GST return sections: each GSTFilter holds an include list and
 * an exclude list of GSTFilterConfition objects, and CanPass decides whether one GstrEntry belongs
 * to that section. Most filters are built inline as static fields. Three (gstr3b_RCMNet,
 * gstr3b_Inword_RCM, gstr3b_AllOtherITC) start empty and are filled by the static constructor,
 * which works because C# runs every static field initializer before the static constructor body,
 * so the filters it copies from already exist. A filter rejects an entry if any exclude condition
 * passes, and otherwise accepts it if any include condition passes.
 */
using System.Collections.Generic;
using System.Linq;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// A filter is an OR of include conditions, vetoed by an OR of exclude conditions. Each static
    /// field is a single shared instance, so every caller that reads it sees the same object.
    /// </summary>
    public class GSTFilter
    {
        /// <summary>
        /// Alternatives for acceptance: one passing condition is enough. An empty array makes
        /// CanPass return false for every entry, which is the state of the three filters that start
        /// empty until the static constructor has filled them.
        /// </summary>
        public GSTFilterConfition[] include;
        /// <summary>
        /// Checked before include, and one passing condition rejects the entry. Within this class,
        /// only gstr3b_Inword_RCM gets any entries here.
        /// </summary>
        public GSTFilterConfition[] exclude;

        #region Sale/Ouwrd Supply

        #region GSTR3B

        #region 3.1 (a)
        /// <summary>
        /// 3.1(a) and 3.1(c) set the same voucher types and the same PartyTypes_not set and differ
        /// only in taxability: 0 here, 1 or 2 there.
        /// </summary>
        public static GSTFilter gstr3b_taxable_sale = new GSTFilter() { include = new GSTFilterConfition[] { new GSTFilterConfition() { vouTypes = new HashSet<int>() { 6, 16 }, taxability = new HashSet<int>() { 0 }, PartyTypes_not = new HashSet<int>() { 5, 4 } } } };

        #endregion

        #region 3.1 (b)

        /// <summary>
        /// Takes exactly the party types that 3.1(a) and 3.1(c) leave out through PartyTypes_not,
        /// with the same voucher types. It sets no taxability, unlike those two.
        /// </summary>
        public static GSTFilter gstr3b_zerorated_sale = new GSTFilter() { include = new GSTFilterConfition[] { new GSTFilterConfition() { PartyTypes = new HashSet<int>() { 5, 4 }, vouTypes = new HashSet<int>() { 6, 16 } } } };


        #endregion

        #region 3.1 (c)

        public static GSTFilter gstr3b_nullexmpt_sale = new GSTFilter() { include = new GSTFilterConfition[] { new GSTFilterConfition() { PartyTypes_not = new HashSet<int>() { 5, 4 }, taxability = new HashSet<int>() { 1, 2 }, vouTypes = new HashSet<int>() { 6, 16 } } } };


        #endregion

        #region 3.1 (d)

        /// <summary>
        /// Sets neither PartyTypes nor PartyTypes_not, unlike 3.1(a) to (c). Only taxability 3 and
        /// the voucher types are given.
        /// </summary>
        public static GSTFilter gstr3b_non_gst_sale = new GSTFilter() { include = new GSTFilterConfition[] { new GSTFilterConfition() { taxability = new HashSet<int>() { 3 }, vouTypes = new HashSet<int>() { 6, 16 } } } };


        #endregion

        #region GSTR1 - 4B2B

        /// <summary>
        /// Four alternatives. The first admits party types 1 and 3 with taxability 0. The last
        /// admits the same party types with no taxability but vouHasTaxEntry true, so a voucher for
        /// those parties can qualify by either route. Party types 5 and 6 qualify by voucher type 6
        /// alone.
        /// </summary>
        public static GSTFilter gstr1_b2b = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    PartyTypes = new HashSet<int>() { 1, 3 },
                    taxability = new HashSet<int>() { 0 },
                    vouTypes = new HashSet<int>() { 6 }
                },
                new GSTFilterConfition()
                {
                    PartyTypes = new HashSet<int>() { 5 },
                    vouTypes = new HashSet<int>() { 6 }
                },
                new GSTFilterConfition()
                {
                    PartyTypes = new HashSet<int>() { 6 },
                    vouTypes = new HashSet<int>() { 6 }
                },
                new GSTFilterConfition()
                {
                    PartyTypes = new HashSet<int>() { 1, 3 },
                    vouTypes = new HashSet<int>() { 6 },
                    vouHasTaxEntry=true
                }
            }
        };
        #endregion

        #region GSTR1 - 5 B2C_Large

        /// <summary>
        /// Matches the first condition of gstr1_B2CSmall except that isGstLarge is true here and
        /// false there, so that flag decides which of the two filters an out-of-state voucher of
        /// type 6 falls into.
        /// </summary>
        public static GSTFilter gstr1_B2CLarge = new GSTFilter()
        {
            include = new GSTFilterConfition[]
                    {
                        new GSTFilterConfition()
                        {
                            vouTypes = new HashSet<int>() { 6 },
                            PartyLocatins  = new HashSet<int>() { 1 }, // OUT OF STATE
                            isGstLarge=true,
                            taxability = new HashSet<int>() { 0 },
                            PartyTypes = new HashSet<int>() { 0, 2 }
                        }
                    }
        };
        #endregion

        #region GSTR1 - 6 B2C_Small/Others

        /// <summary>
        /// Voucher types 6 and 16 each get an out-of-state and an in-state condition. Only the
        /// out-of-state ones test a size flag: isGstLarge for type 6 and isSrcGstLarge for type 16.
        /// The in-state conditions set neither flag.
        /// </summary>
        public static GSTFilter gstr1_B2CSmall = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 6 },
                    PartyLocatins  = new HashSet<int>() { 1 },    // OUT OF STATE
                    isGstLarge=false,
                    taxability = new HashSet<int>() { 0 },
                    PartyTypes = new HashSet<int>() { 0, 2 }
                },
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 6 },
                    PartyLocatins  = new HashSet<int>() { 0 },    // IN STATE
                    taxability = new HashSet<int>() { 0 },
                    PartyTypes = new HashSet<int>() { 0, 2 }
                },
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 16 },
                    PartyLocatins  = new HashSet<int>() { 1 },    // OUT OF STATE
                    isSrcGstLarge=false,
                    taxability = new HashSet<int>() { 0 },
                    PartyTypes = new HashSet<int>() { 0, 2 }
                },
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 16 },
                    PartyLocatins  = new HashSet<int>() { 0 },    // IN STATE
                    taxability = new HashSet<int>() { 0 },
                    PartyTypes = new HashSet<int>() { 0, 2 }
                }
            }
        };
        #endregion

        #region GSTR1 - 9B CDNR - Registered

        /// <summary>
        /// Same party types and taxability as the first gstr1_b2b condition, but for voucher type
        /// 16 instead of 6.
        /// </summary>
        public static GSTFilter gstr1_cdnr = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    PartyTypes = new HashSet<int>() { 1, 3 },
                    taxability = new HashSet<int>() { 0 },
                    vouTypes = new HashSet<int>() {16}
                }
            }
        };


        #endregion

        #region GSTR1 - 9B CDNR - Unregistered

        /// <summary>
        /// The complement of the third gstr1_B2CSmall condition: the same location, party types,
        /// taxability and voucher type, with isSrcGstLarge true instead of false.
        /// </summary>
        public static GSTFilter gstr1_cdnur = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    PartyLocatins = new HashSet<int>() { 1 }, // OUT OF STATE                    
                    isSrcGstLarge=true,
                    PartyTypes = new HashSet<int>() { 0, 2 },
                    taxability = new HashSet<int>() { 0 },
                    vouTypes = new HashSet<int>() { 16 }
                }
            }
        };

        #endregion

        #region GSTR1 - 6A EXP
        
        /// <summary>
        /// Only party type 4 and voucher type 6. anx1_Exp uses the same party type but adds voucher
        /// type 16 and taxability 0.
        /// </summary>
        public static GSTFilter gstr1_export = new GSTFilter()
        {
            include = new GSTFilterConfition[]
                    {
                        new GSTFilterConfition()
                        {
                            PartyTypes = new HashSet<int>() { 4 },
                            vouTypes = new HashSet<int>() { 6 }
                        }
                    }
        };
        #endregion


        #endregion
        
        #region HSN
        /// <summary>
        /// Together with gstr1_hsn_b2c, this splits taxability-0 vouchers of types 6 and 16 by
        /// party type: 1, 3, 5 and 6 here, and 0 and 2 there. Party type 4 appears in neither
        /// filter.
        /// </summary>
        public static GSTFilter gstr1_hsn_b2b = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    PartyTypes = new HashSet<int>() { 1, 3, 5, 6 },
                    taxability = new HashSet<int>() { 0 },
                    vouTypes = new HashSet<int>(){6,16}
                }
            }
        };
        /// <summary>
        /// The party-type counterpart of gstr1_hsn_b2b, with the same taxability and voucher types.
        /// </summary>
        public static GSTFilter gstr1_hsn_b2c = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    PartyTypes = new HashSet<int>() { 0, 2 },
                    taxability = new HashSet<int>() { 0 },
                    vouTypes = new HashSet<int>(){6,16}
                }
            }
        };
        #endregion

        #region ANX1 B2C
        /// <summary>
        /// anx1_B2C and anx1_B2B share voucher types, taxability and isRCM false, and differ only
        /// in party types: 0 and 2 here, 1 and 3 there.
        /// </summary>
        public static GSTFilter anx1_B2C = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 6, 16 },
                    PartyTypes = new HashSet<int>() { 0, 2 },
                    taxability = new HashSet<int>() { 0 },
                    isRCM = false
                }
            }
        };
        #endregion

        #region ANX1 B2B

        /// <summary>
        /// Same as anx1_B2C except for party types 1 and 3.
        /// </summary>
        public static GSTFilter anx1_B2B = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 6, 16 },
                    PartyTypes = new HashSet<int>() { 1, 3 },
                    taxability = new HashSet<int>() { 0 },
                    isRCM = false
                }
            }
        };
        #endregion

        #region ANX1 EXP

        /// <summary>
        /// anx1_Exp, anx1_Sez and anx1_DExp are the same except for the single party type: 4, 5 and
        /// 6 respectively.
        /// </summary>
        public static GSTFilter anx1_Exp = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 6, 16 },
                    PartyTypes = new HashSet<int>() { 4 },
                    taxability = new HashSet<int>() { 0 }
                }
            }

        };
        #endregion

        #region ANX1 SEZ

        /// <summary>
        /// Party type 5 only; otherwise identical to anx1_Exp.
        /// </summary>
        public static GSTFilter anx1_Sez = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 6, 16 },
                    PartyTypes = new HashSet<int>() {5},
                    taxability = new HashSet<int>() { 0 }
                }
            }
        };
        #endregion

        #region ANX1 DEXP

        /// <summary>
        /// Party type 6 only; otherwise identical to anx1_Exp.
        /// </summary>
        public static GSTFilter anx1_DExp = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 6, 16 },
                    PartyTypes = new HashSet<int>() { 6 },
                    taxability = new HashSet<int>() { 0 }
                }
            }
        };
        #endregion

        #region ANX1 EXM REVERSE

        /// <summary>
        /// The isRCM true side of the isRCM false condition in anx1_B2C and anx1_B2B. It sets no
        /// party type, so it is not confined to any party group.
        /// </summary>
        public static GSTFilter anx1_Rev = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 6, 16 },
                    isRCM=true,
                    taxability = new HashSet<int>() { 0 }
                }
            }
        };
        #endregion

        #endregion


        #region ITC

        /// <summary>
        /// Unlike the other filters in this region, this condition sets no vouTypes. It is selected
        /// by isNoITC, taxability 0 and party types 0, 1 and 2.
        /// </summary>
        public static GSTFilter gstr3b_no_itc_sale = new GSTFilter()
        {
            include = new GSTFilterConfition[]
                    {
                        new GSTFilterConfition()
                        {
                            isNoITC=true,
                            taxability = new HashSet<int>() { 0 },
                            PartyTypes = new HashSet<int>() { 1, 2, 0 }
                        }
                    }
        };

        /// <summary>
        /// Out-of-state vouchers of types 6 and 16 with taxability 0 for party types 0 and 2.
        /// gstr3b_comp_sale applies the same test to party type 3.
        /// </summary>
        public static GSTFilter gstr3b_urd_sale = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = new HashSet<int>() { 6, 16 },
                    PartyTypes = new HashSet<int>() { 0, 2 },
                    PartyLocatins  = new HashSet<int>() { 1 }, // OUT OF STATE
                    taxability=new HashSet<int>(){0}
                }
            }
        };

        /// <summary>
        /// Same as gstr3b_urd_sale except for party type 3.
        /// </summary>
        public static GSTFilter gstr3b_comp_sale = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    PartyTypes = new HashSet<int>() { 3 },
                    vouTypes = new HashSet<int>() { 6, 16 },
                    PartyLocatins  = new HashSet<int>() { 1 }, // OUT OF STATE
                    taxability=new HashSet<int>(){0}
                }
            }
        };

        /// <summary>
        /// gstr3b_RCMfromRD and gstr3b_RCMfromURD both require isRCMLiable and split on isUrdRCM.
        /// Only this one also restricts party types, to 6 and 1.
        /// </summary>
        public static GSTFilter gstr3b_RCMfromRD = new GSTFilter()
        {
            include = new GSTFilterConfition[]
                    {
                        new GSTFilterConfition()
                        {
                            vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                            isRCMLiable = true,
                            isUrdRCM = false,
                            PartyTypes = new HashSet<int>() { 6, 1 }
                        }
                    }
        };

        /// <summary>
        /// With no party-type set, this filter is selected by isRCMLiable, isUrdRCM and the inward
        /// voucher types.
        /// </summary>
        public static GSTFilter gstr3b_RCMfromURD = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                    isRCMLiable = true,
                    isUrdRCM = true,
                }
            }
        };

        /// <summary>
        /// Sets the same four fields as gstr3b_ImpService, so an entry that passes one passes the
        /// other. Its conditions are also copied into gstr3b_RCMNet, so such an entry counts in
        /// both filters.
        /// </summary>
        public static GSTFilter gstr3b_RCMImpService = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                    PartyTypes = new HashSet<int>() { 4 },
                    isService  = true,
                    taxability = new HashSet<int>() { 0 }
                }
            }
        };

        /// <summary>
        /// Starts with no conditions and is filled by the static constructor as the union of the
        /// RCMfromRD, RCMfromURD and RCMImpService conditions.
        /// </summary>
        public static GSTFilter gstr3b_RCMNet = new GSTFilter();

        /// <summary>
        /// Two alternatives for non-service imports. The party type 4 condition needs only
        /// isService false. The party type 5 condition also needs isSezBoe true. The third
        /// gstr3b_AllOtherITC condition takes party type 5 goods with isSezBoe false.
        /// </summary>
        public static GSTFilter gstr3b_ImpGoods = new GSTFilter()
        {
            include = new GSTFilterConfition[]
                    {
                        new GSTFilterConfition()
                        {
                            vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                            PartyTypes = new HashSet<int>() { 4 },
                            taxability = new HashSet<int>() { 0 },
                            isService  =false,
                        },
                        new GSTFilterConfition()
                        {
                            vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                            PartyTypes = new HashSet<int>() { 5 },
                            taxability = new HashSet<int>() { 0 },
                            isService  = false,
                            isSezBoe=true
                        }
                    }
        };

        /// <summary>
        /// Its conditions are added to gstr3b_Inword_RCM's exclude list in the static constructor,
        /// together with those of gstr3b_ImpGoods.
        /// </summary>
        public static GSTFilter gstr3b_ImpService = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                    PartyTypes = new HashSet<int>() { 4 },
                    taxability = new HashSet<int>() { 0 },
                    isService  = true
                }
            }
        };

        /// <summary>
        /// Filled in the static constructor with exclusions and one include condition. Until then
        /// it rejects every entry.
        /// </summary>
        public static GSTFilter gstr3b_Inword_RCM = new GSTFilter();

        /// <summary>
        /// Filled in the static constructor with three include conditions.
        /// </summary>
        public static GSTFilter gstr3b_AllOtherITC = new GSTFilter();

        /// <summary>
        /// Locations 1 and 2 here against 0 in gstr3b_Local_nil_composition_exempt, with the same
        /// three conditions in each. Only the third condition, for party types 0 and 2, requires
        /// isRCMLiable false. The party type 3 condition accepts taxability 0, 1 or 2.
        /// </summary>
        public static GSTFilter gstr3b_OS_nil_composition_exempt = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                    taxability = new HashSet<int>() { 2, 1 },
                    PartyLocatins = new HashSet<int>() { 1, 2 }
                },
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                    PartyTypes = new HashSet<int>() { 3 },
                    taxability = new HashSet<int>() { 0, 2, 1},
                    PartyLocatins = new HashSet<int>() { 1, 2 }
                },
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                    PartyLocatins = new HashSet<int>() { 1, 2 },
                    PartyTypes = new HashSet<int>() { 0, 2 },
                    taxability = new HashSet<int>() { 0, 2, 1},
                    isRCMLiable=false
                }
            }
        };

        /// <summary>
        /// The location-0 counterpart of gstr3b_OS_nil_composition_exempt, with matching
        /// conditions.
        /// </summary>
        public static GSTFilter gstr3b_Local_nil_composition_exempt = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                    taxability = new HashSet<int>() { 2, 1 },
            PartyLocatins = new HashSet<int>() { 0 }

                },
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                    PartyTypes = new HashSet<int>() { 3 },
                    taxability = new HashSet<int>() { 0, 2, 1},
                    PartyLocatins = new HashSet<int>() { 0 }
                },
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                            PartyLocatins = new HashSet<int>() { 0 },
                            PartyTypes = new HashSet<int>() { 0, 2 },
                            taxability = new HashSet<int>() { 0, 2, 1},
                    isRCMLiable=false
                }
            }
        };

        /// <summary>
        /// Same location split as the nil/exempt pair: locations 1 and 2 here and 0 in
        /// gstr3b_Local_nonGST, both limited to taxability 3.
        /// </summary>
        public static GSTFilter gstr3b_OS_nonGST = new GSTFilter()
                {
                    include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                    taxability = new HashSet<int>() { 3 },
                    PartyLocatins = new HashSet<int>() { 1, 2 }
                }
            }
        };

        /// <summary>
        /// Location-0 counterpart of gstr3b_OS_nonGST.
        /// </summary>
        public static GSTFilter gstr3b_Local_nonGST = new GSTFilter()
        {
            include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                    taxability = new HashSet<int>() { 3 },
                    PartyLocatins = new HashSet<int>() { 0 }
                }
            }
        };

        #endregion

        #region  Purchase Regsiter

        /// <summary>
        /// Uses GSTFilterConfition.B2BInwordSupplyVTypes instead of inwordSupplyVTypes, which the
        /// other inward filters use.
        /// </summary>
        public static GSTFilter purc_reg = new GSTFilter()
                {
                    include = new GSTFilterConfition[]
            {
                new GSTFilterConfition()
                {
                    vouTypes = GSTFilterConfition.B2BInwordSupplyVTypes,
                    PartyTypes = new HashSet<int>() { 1, 3, 5, 6 }
                }
            }
        };

        #endregion


        /// <summary>
        /// Runs once, after all static field initializers, so the filters it reads are already
        /// built. The composite filters get their conditions here because they are built from other
        /// filters' arrays.
        /// </summary>
        static GSTFilter()
        {
            // Appends each source filter's conditions by reference, so gstr3b_RCMNet passes an
            // entry when any of the three source filters' include conditions would. The source
            // filters' own exclude lists are not copied.
            gstr3b_RCMNet.Include(gstr3b_RCMfromRD.include);
            gstr3b_RCMNet.Include(gstr3b_RCMfromURD.include);
            gstr3b_RCMNet.Include(gstr3b_RCMImpService.include);

            // The exclusions are added before the include condition. Order within the constructor
            // does not affect CanPass, because exclusions are always checked first. For example,
            // an entry that passes a gstr3b_ImpService condition and is also RCM-liable with
            // isNoITC false is still rejected.
            gstr3b_Inword_RCM.Exclude(gstr3b_ImpGoods.include);
            gstr3b_Inword_RCM.Exclude(gstr3b_ImpService.include);
            // The only include condition: an inward voucher that is RCM-liable with isNoITC false.
            gstr3b_Inword_RCM.Include(new GSTFilterConfition()
            {
                vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                isRCMLiable = true,
                isNoITC = false
            });

            // Party types 1 and 6 with taxability 0, requiring both isNoITC false and isRCM false.
            gstr3b_AllOtherITC.Include(new GSTFilterConfition()
            {
                vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                PartyTypes = new HashSet<int>() { 1, 6 },
                taxability = new HashSet<int>() { 0 },
                isNoITC = false,
                isRCM = false
            });
            // Party type 5 services. Unlike the previous condition, this one does not set isRCM.
            gstr3b_AllOtherITC.Include(new GSTFilterConfition()
            {
                vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                PartyTypes = new HashSet<int>() { 5 },
                isService = true,
                taxability = new HashSet<int>() { 0 },
                isNoITC = false
            });
            // Party type 5 goods with isSezBoe false. The second gstr3b_ImpGoods condition takes
            // those with isSezBoe true.
            gstr3b_AllOtherITC.Include(new GSTFilterConfition()
            {
                vouTypes = GSTFilterConfition.inwordSupplyVTypes,
                PartyTypes = new HashSet<int>() { 5 },
                isService = false,
                isSezBoe = false,
                taxability = new HashSet<int>() { 0 },
                isNoITC = false
            });
        }

        /// <summary>
        /// Starts with empty arrays rather than null so that CanPass, Include and Exclude can
        /// iterate or copy them straight away.
        /// </summary>
        public GSTFilter()
        {
            include = new GSTFilterConfition[] { };
            exclude = new GSTFilterConfition[] { };
        }

        /// <summary>
        /// Stores the given arrays as they are, so the caller and the filter share them. Passing
        /// null makes CanPass throw NullReferenceException when it iterates, and makes Include or
        /// Exclude throw ArgumentNullException from ToList.
        /// </summary>
        public GSTFilter(GSTFilterConfition[] include, GSTFilterConfition[] exclude)
        {
            this.include = include;
            this.exclude = exclude;
        }

        /// <summary>
        /// Builds a new array with the condition appended instead of changing the old one. Code
        /// still holding the previous array keeps seeing its old contents.
        /// </summary>
        private void Exclude(GSTFilterConfition condition)
        {
            List<GSTFilterConfition> lst = exclude.ToList();
            lst.Add(condition);
            exclude = lst.ToArray();
        }
        /// <summary>
        /// Appends every element of list after the existing exclusions. Later changes to list
        /// itself are not seen, because the elements are copied into a new array.
        /// </summary>
        private void Exclude(GSTFilterConfition[] list)
        {
            List<GSTFilterConfition> lst = exclude.ToList();
            lst.AddRange(list);
            exclude = lst.ToArray();
        }
        /// <summary>
        /// Same copy-and-append as Exclude, but for the include array.
        /// </summary>
        private void Include(GSTFilterConfition condition)
        {
            List<GSTFilterConfition> lst = include.ToList();
            lst.Add(condition);
            include = lst.ToArray();
        }
        /// <summary>
        /// Used by the static constructor to merge other filters' condition arrays into a composite
        /// filter.
        /// </summary>
        private void Include(GSTFilterConfition[] list)
        {
            List<GSTFilterConfition> lst = include.ToList();
            lst.AddRange(list);
            include = lst.ToArray();
        }

        /// <summary>
        /// Exclusions have priority over inclusions. Within each list, the first passing condition
        /// decides and the rest are not evaluated. An entry that matches nothing is rejected, and
        /// so is every entry when include is empty.
        /// </summary>
        public bool CanPass(GstrEntry entry)
        {
            // Checked first so that a match here overrides any include condition.
            foreach (GSTFilterConfition excludeItem in exclude)
            {
                if (excludeItem.CanPass(entry) == true)
                {
                    return false;
                }
            }
            // Reached only when no exclusion passed.
            foreach (GSTFilterConfition includeItem in include)
            {
                if (includeItem.CanPass(entry) == true)
                {
                    return true;
                }
            }
            // No include condition passed, or there were none.
            return false;
        }

    }
}
