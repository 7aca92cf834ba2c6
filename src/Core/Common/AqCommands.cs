/*
 * Holds the program's command tree, a static hierarchy of AqCommand nodes that the static
 * constructor builds once and indexes into a lookup dictionary, and builds per-user views from it.
 * GetMainMenu and GetBrowserCommands copy a subtree through CopyCmdToMenuRec. That copy drops
 * internal, GST-mismatched, network-only and unavailable-feature items and marks leaves without
 * access as disabled. CleanupMenuRec then prunes emptied groups and redundant separators.
 * GetMainMenu also adds saved browsers and script menus to its copy and filters the result a
 * second time. NameFromCmd and CmdFromName convert "sbr:" and "acv:" commands between id and name
 * forms, GetCommandName gives display text, Find searches the static tree, and Initialize links
 * engine state events to a menu-changed notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;

using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.AqScript;

namespace Gartevex.Core.Common
{
    /// <summary>
    /// All state is static. The static constructor assigns root and lookup before any member runs.
    /// The menu getters return AqCommand objects created with new, so callers change those copies
    /// and not the nodes of root.
    /// </summary>
    public static class AqCommands
    {
        /// <summary>
        /// Top of the static tree. Its only child is b_ua_menucmd, the subtree GetMainMenu copies.
        /// FindRec walks from here.
        /// </summary>
        public static AqCommand root;
        /// <summary>
        /// Filled by root.AddToLookup in the static constructor. GetCommandName probes it with a
        /// full command string. Commands it doesn't contain fall through to the prefix parsing
        /// there.
        /// </summary>
        public static Dictionary<string, AqCommand> lookup;

        #region public methods
        /// <summary>
        /// Turns an id-based command into its name form, e.g. "sbr:&lt;guid&gt;" becomes "sbr:"
        /// plus the saved browser's name, and "acv:&lt;guid&gt;" becomes "acv:" plus the custom
        /// voucher's name; CmdFromName reverses it. Text without a colon, or with any other prefix,
        /// comes back unchanged. An sbr or acv command whose id isn't a valid GUID, isn't found or
        /// throws during lookup yields an empty string instead.
        /// </summary>
        public static string NameFromCmd(string cmd)
        {
            if (cmd.IndexOf(':') != -1)
            {
                // Only cmdparts[1] is used, so anything after a second colon is ignored.
                string[] cmdparts = cmd.Split(':');
                switch (cmdparts[0])
                {
                    case "sbr":
                        if (Util.IsValidGuidString(cmdparts[1]))
                        {
                            try
                            {
                                // The GUID parse, lookup and cast sit inside the try, so a wrong
                                // object type or a lookup exception falls through to the empty
                                // result rather than escaping to the caller.
                                SavedBrowInfo info = (SavedBrowInfo)OLManager.SavedBrows.gcGet(new Guid(cmdparts[1]));
                                if (info != null) return "sbr:" + info.name;
                            }
                            catch { }
                        }
                        // Reached when the id is malformed, unknown or its lookup threw; callers
                        // get "" rather than the original command.
                        return "";

                    case "acv":
                        // Same rule as the sbr case, written as an early return: a malformed id
                        // gives "".
                        if (!Util.IsValidGuidString(cmdparts[1])) return "";

                        try
                        {
                            cusVouInfo info = (cusVouInfo)OLManager.cusVous.gcGet(new Guid(cmdparts[1]));
                            if (info != null) return "acv:" + info.name;
                        }
                        catch { }
                        return "";
                }
            }

            // Reached with no colon, or with a prefix other than sbr or acv, so a command such as
            // "mc:opt" passes through unchanged.
            return cmd;
        }

        /// <summary>
        /// Inverse of NameFromCmd. It resolves the name after "sbr:" or "acv:" to an id through
        /// GetId, which reports a miss as Guid.Empty, and rebuilds the command around that GUID.
        /// Unmatched prefixes and colon-free text return unchanged, and an unresolved name returns
        /// "". A name containing ':' is split too, so only the part before its first colon is
        /// looked up.
        /// </summary>
        public static string CmdFromName(string name)
        {
            if (name.IndexOf(':') != -1)
            {
                string[] nameparts = name.Split(':');
                switch (nameparts[0])
                {
                    case "sbr":
                        Guid sbrguid = OLManager.SavedBrows.GetId(nameparts[1]);
                        // String concatenation uses Guid.ToString(), the 36-character hyphenated
                        // form that new Guid(...) in NameFromCmd parses back, so the two methods
                        // round-trip.
                        if (sbrguid != Guid.Empty) return "sbr:" + sbrguid;
                        return "";

                    case "acv":
                        // Custom vouchers follow the same Guid.Empty-means-missing rule as saved
                        // browsers.
                        Guid cusvouGuid = OLManager.cusVous.GetId(nameparts[1]);
                        if (cusvouGuid != Guid.Empty) return "acv:" + cusvouGuid;
                        return "";
                }

            }
            return name;
        }
        #endregion

        #region module: setting up menu commands



        /// <summary>
        /// Runs once, before the first use of any member, so root and lookup are ready without an
        /// explicit call. Declaration order in the initializer below is menu order.
        /// </summary>
        static AqCommands()
        {
          
            AqCommand rv = new AqCommand("root", "");
            // Groups are declared with an empty command and a subCommands list. Separators use
            // strid "-" with an empty command. Leaves carry an "mc:" command or, in the reports
            // tree, use the single-argument constructor. Some strids repeat: "mnu_taxes" appears
            // under data and under reports, and "mnu_rpt" names both the reports group and its
            // first item.
            rv.subCommands = new List<AqCommand>()
            {
                new AqCommand("b_ua_menucmd", "")
                {
                    // Of the flags set below, CopyCmdToMenuRec reads isInternal, isGSTOnly,
                    // isNonGSTOnly, needNetworkMode and unRelFeature, and CleanupMenuRec later
                    // prunes whatever those tests empty out. Runs of separators, such as the three
                    // in a row in the registers group, are collapsed by that cleanup.
                    subCommands = new List<AqCommand> {
                        #region menu Mun_Internal

                        new AqCommand("mun_internal","")
                        {
                            // Every item here is isInternal, so CopyCmdToMenuRec drops them all.
                            // The emptied group is then removed by CleanupMenuRec, and FindRec
                            // refuses to descend into this group by its strid.
                            subCommands = new List<AqCommand>
                            {
                                new AqCommand("@POS","mc:pos"){isInternal = true},
                                new AqCommand("mnu_cmpClone","mc:cmpClone"){isInternal = true},

                                new AqCommand("@Reset Preview Request","mc:resetPreview"){isInternal = true},
                                new AqCommand("@Test Web Query","mc:testWebQuery"){isInternal = true},
                                new AqCommand("@vouprn","mc:vouprn"){isInternal = true},
                                new AqCommand("@Edit Skin","mc:skinEdit"){isInternal = true},
                                new AqCommand("@Temp Form","mc:tmpFrm"){isInternal = true},
                                new AqCommand("@Add Vou","mc:tmpAddVou"){isInternal = true},
                                new AqCommand("@Load Vou","mc:tmpLoadVou"){isInternal = true},



                                new AqCommand("@Add Voucher for Every Day","mc:tmpAddVouDay"){isInternal = true},
                                new AqCommand("@Create DN Paper","mc:dnpap"){isInternal = true},
                                new AqCommand("@Import from Text File","mc:imptxt"){isInternal = true},
                                new AqCommand("@Close All Browsers","mc:closeallbrow"){isInternal = true},
                                new AqCommand("@Object Lists","mc:objlist"){isInternal = true},
                                new AqCommand("@Test Timings","mc:testTimings"){isInternal = true},
                                new AqCommand("@Edit Config","mc:editconfig"){isInternal = true},
                                new AqCommand("mnu_taxCalcSale","mc:taxCalcSale"){isInternal = true},
                                new AqCommand("@Apply GST Sale Types to vouchers","mc:applyGSTspType"){isInternal = true},
                                new AqCommand("@Add GST Objects","mc:addGSTObj"){isInternal = true},
                                new AqCommand("@Create GST Test Data","mc:gstTest"){isInternal = true},
                                new AqCommand("@Canned Scripts","mc:cannedScripts"){isInternal = true},

                            }
                        },
                        #endregion

                        #region menuu Mun_main
                        new AqCommand("mnu_cmp","")
                        {
                           subCommands=new List<AqCommand>
                           {
                                new AqCommand("mnu_cmpClose","mc:cmpClose"){isAvailableInReadonly = true},
                                new AqCommand("mnu_cmpNew","mc:cmpNew"){},
                                new AqCommand("mnu_cmpEdit","mc:cmpEdit"){featureAccess = "ModifyCompany"},
                                new AqCommand("mnu_cmpLock","mc:cmpLock"){isAvailableInReadonly = true,isAdminOnlyTask = true},
                                new AqCommand("mnu_cmpRegNo","mc:cmpRegNo"){},
                                new AqCommand("mnu_posConfig","mc:posConfig"){},
                                new AqCommand("-",""),
                                new AqCommand("mnu_prevYear","mc:prevYear"){isAvailableInReadonly = true,featureAccess = "ChangeYear"},
                                new AqCommand("mnu_nextYear","mc:nextYear"){isAvailableInReadonly = true,featureAccess = "ChangeYear"},
                                new AqCommand("mnu_createYear","mc:createYear"){featureAccess = "CreateYear"},

                                new AqCommand("-",""),
                                new AqCommand("mnu_rebuild","mc:rebuild"){},
                                new AqCommand("mnu_usage","mc:usage"){isAvailableInReadonly = true},
                                new AqCommand("-",""),
                                new AqCommand("mnu_swuser","mc:swuser"){isAvailableInReadonly = true},
                                new AqCommand("mnu_changepw","mc:changepw"){},

                                new AqCommand("mnu_rmdr","mc:rmdr"){},
                                new AqCommand("mnu_search","mc:search"){isAvailableInReadonly = true},
                           }
                        },
                        #endregion

                        #region data
                        new AqCommand("mnu_data","")
                        {
                            subCommands = new List<AqCommand>
                            {
                                new AqCommand("mnu_dtGrp","mc:dtGrp"),
                                new AqCommand("mnu_dtAcc","mc:dtAcc"),
                                new AqCommand("mnu_dtParty","mc:dtParty"),

                                new AqCommand("-",""),

                                new AqCommand("mnu_dtCsGrp","mc:dtCsGrp"){needCostCenterOn = true},
                                new AqCommand("mnu_dtCsDef","mc:dtCsDef"){needCostCenterOn = true},

                                new AqCommand("-",""),

                                new AqCommand("mnu_dtIGrp","mc:dtIGrp"){needInventoryOn = true},
                                new AqCommand("mnu_dtItems","mc:dtItems"){needInventoryOn = true},
                                new AqCommand("mnu_dtGodown","mc:dtGodown"){needInventoryOn = true},
                                new AqCommand("mnu_dtPrList","mc:dtPrList"){needInventoryOn = true,featureAccess = "PriceList"},
                                new AqCommand("mnu_dtMRP","mc:dtMRP"){needInventoryOn = true,featureAccess = "PriceList"},
                                new AqCommand("mnu_dtForceBal","mc:dtForceBal"){needInventoryOn = true,featureAccess = "StockCheck"},

                                new AqCommand("-",""),

                                new AqCommand("mnu_dtVou","mc:dtVou"){},
                                new AqCommand("mnu_dtVouCount","mc:dtVouCount"){},
                                new AqCommand("mnu_dtStock","mc:dtStock"){featureAccess = "StockInHand"},
                                new AqCommand("mnu_dtMultVou","mc:dtMultVou"),
                                new AqCommand("mnu_cbVou","mc:dtCbVou"),
                                new AqCommand("mnu_dtSearchVou","mc:dtSearchVou"){unRelFeature=URF.vousearch},

                                new AqCommand("-",""),

                                new AqCommand("mnu_dtLock","mc:dtLock"){featureAccess = "LockData"},

                                #region taxes
                                new AqCommand("mnu_taxes","")
                                {
                                    subCommands = new List<AqCommand>
                                    {
                                        new AqCommand("mnu_saleType","mc:saleType"){featureAccess = "TaxCalc"},
                                        new AqCommand("mnu_saleTaxCalcs","mc:saleTaxCalcs"){featureAccess = "TaxCalc"},
                                        new AqCommand("mnu_purcType","mc:purcType"){featureAccess = "TaxCalc"},
                                        new AqCommand("mnu_purcTaxCalcs","mc:purcTaxCalcs"){featureAccess = "TaxCalc"},
                                        new AqCommand("-",""),
                                        new AqCommand("mnu_taxGrp","mc:taxGrp"){featureAccess = "TaxCalc",isNonGSTOnly=true},
                                        new AqCommand("mnu_aplyTaxGrp","mc:aplyTaxGrp"){featureAccess = "ApplyTaxCalc"},
                                        new AqCommand("mnu_taxGrpEdit","mc:taxGrpEdit"){featureAccess = "ApplyTaxCalc",isNonGSTOnly=true},
                                        new AqCommand("-",""),
                                        new AqCommand("mnu_adjjv","mc:adjjv"){isAvailableInReadonly = true,isGSTOnly=true},
                                        new AqCommand("mnu_gstscreen","mc:gstscreen"){isAvailableInReadonly=true,isGSTOnly=true},
                                        new AqCommand("mnu_reconGstr2","mc:reconGstr2"){isAvailableInReadonly=true,isGSTOnly=true},
                                        new AqCommand("mnu_purcRecon","mc:purcRecon"){isAvailableInReadonly=true,isGSTOnly=true}

                                    }
                                },
                                #endregion

                             }
                        },
                        #endregion

                        #region menu - reports
                        new AqCommand("mnu_rpt","")
                        {
                            subCommands = new List<AqCommand>()
                            {
                                new AqCommand("mnu_rpt","mc:rpt"){isAvailableInReadonly = true},
                                new AqCommand("mnu_csvTmpl","mc:csv_tmpl"){unRelFeature=URF.csv_templates},

                                new AqCommand("-",""),

                                #region stat
                                new AqCommand("rmt_stat","")
                                {
                                    subCommands = new List<AqCommand> {
                                        new AqCommand("tb"){},
                                        new AqCommand("pl"){},
                                        new AqCommand("bs"){},
                                        new AqCommand("rcptPymt"){},
                                        new AqCommand("-",""){},
                                        new AqCommand("CashFlow"){},
                                        new AqCommand("ratios"){},
                                    }
                                },
                                #endregion

                                #region accounts
                                new AqCommand("rmt_acc","")
                                {
                                    subCommands = new List<AqCommand>
                                    {
                                        new AqCommand("AccLedger"),
                                        new AqCommand("AccLedgerMult"),
                                        new AqCommand("AccBalSlabs"),
                                        new AqCommand("AccAbstract"),
                                        new AqCommand("TabLedger"),
                                        new AqCommand("AccMonthlySummary"),
                                        new AqCommand("VouTypeSumm"),
                                        new AqCommand("-",""),
                                        new AqCommand("GrpDetails"){},
                                        new AqCommand("GrpLedger"),
                                        new AqCommand("GrpBalSlabs"),
                                        new AqCommand("-",""),
                                        new AqCommand("VouListAcc"),
                                        new AqCommand("acclist"),
                                        new AqCommand("partylist"),
                                    }
                                },
                                #region registers
                                new AqCommand("rmt_reg","")
                                {
                                    subCommands = new List<AqCommand> 
                                    {
                                        new AqCommand("db_ms"),
                                        new AqCommand("ctra_ms"),
                                        new AqCommand("jrnl_ms"),
                                        new AqCommand("pymt_ms"),
                                        new AqCommand("rcpt_ms"),
                                        new AqCommand("-",""){},
                                        new AqCommand("rmt_reg_sale","")
                                        {
                                            subCommands = new List<AqCommand> 
                                            {
                                                new AqCommand("sale_ms"),
                                                new AqCommand("sale_tbl"),
								                new AqCommand("sale_tbl_cnf"),
                                                new AqCommand("-",""){},
                                                new AqCommand("sret_ms"),
                                                new AqCommand("srdc_ms"),
                                                new AqCommand("sale_ret_tbl"),
								                new AqCommand("sale_ret_tbl_cnf"),
                                                new AqCommand("-",""){},
                                                new AqCommand("sale_profit_ms")
                                            }
                                        },
                                        new AqCommand("rmt_reg_purc","")
                                        {
                                            subCommands = new List<AqCommand> 
                                            {
                                                new AqCommand("purc_ms"),
                                                new AqCommand("purc_tbl"),
								                new AqCommand("purc_tbl_cnf"),
                                                new AqCommand("-",""){},
                                                new AqCommand("pret_ms"),
                                                new AqCommand("prdc_ms"),
                                                new AqCommand("purc_ret_tbl"),
								                new AqCommand("purc_ret_tbl_cnf"),
                                            }
                                        },
                                        new AqCommand("rmt_reg_exp","")
                                        {
                                            subCommands = new List<AqCommand>
                                            {
                                                new AqCommand("crexp_ms"),
                                                new AqCommand("exp_tbl"),
                                                new AqCommand("exp_tbl_cnf"),
                                                new AqCommand("-",""){},
                                                new AqCommand("ceret_ms"),
                                                new AqCommand("exp_ret_tbl"),
								                new AqCommand("exp_ret_tbl_cnf")
                                            }
                                        },
                                        new AqCommand("rmt_reg_astpr","")
                                        {
                                            subCommands = new List<AqCommand> 
                                            {
                                                new AqCommand("crast_ms"),
                                                new AqCommand("crast_tbl"),
                                                new AqCommand("crast_tbl_cnf"),
                                                new AqCommand("-",""){},
                                                new AqCommand("astret_ms"),
                                                new AqCommand("astp_ret_tbl"),
								                new AqCommand("astp_ret_tbl_cnf")
                                            }
                                        },
                                        new AqCommand("-",""),
                                        new AqCommand("prod_ms"),
                                        new AqCommand("-",""),
                                        new AqCommand("chot_ms"),
                                        new AqCommand("chin_ms"),
                                        new AqCommand("-",""),
                                        new AqCommand("poin_ms"),
                                        new AqCommand("poot_ms"),
                                        new AqCommand("-",""),
                                        new AqCommand("qtot_ms"),
                                        new AqCommand("qtin_ms"),
                                        new AqCommand("-",""),
                                        new AqCommand("-",""),
                                        new AqCommand("-",""),

                                        new AqCommand("reg_tbl"){},

                                    }
                                },
                                #endregion

                                new AqCommand("rmt_osb","")
                                {
                                    subCommands = new List<AqCommand>
                                    {
                                        new AqCommand("osbSale"),
                                        new AqCommand("osbPurc"),
                                        new AqCommand("-",""){},
                                        new AqCommand("osbrec"),
                                        new AqCommand("osbpay"),
                                        new AqCommand("-",""){},
                                        new AqCommand("osbparty"),
                                        new AqCommand("osbSaleParty"),
                                        new AqCommand("osbPurcParty"),
                                    }
                                },

                                new AqCommand("-",""),
                                 #endregion

                                #region items
                                new AqCommand("rmt_inv","")
                                {
                                    subCommands = new List<AqCommand>
                                    {
                                        new AqCommand("itemlist"),
                                        new AqCommand("rmt_osd_sale","")
                                        {
                                            subCommands = new List<AqCommand>
                                            {
                                                new AqCommand("osdQuotout"),
                                                new AqCommand("osdPoin"),
                                                new AqCommand("osdDcout"),
                                                new AqCommand("osdSale"),
                                                new AqCommand("osdSaleRet"),
                                                new AqCommand("osdSaleRetDC")
                                            }
                                        },
                                        new AqCommand("rmt_osd_purc","")
                                        {
                                            subCommands = new List<AqCommand>
                                            {
                                                new AqCommand("osdQuotin"),
                                                new AqCommand("osdPoout"),
                                                new AqCommand("osdDcin"),
                                                new AqCommand("osdPurc"),
                                                new AqCommand("osdPurcRet"),
                                                new AqCommand("osdPurcRetDC")
                                            }
                                        },
                                        new AqCommand("stklvl"),
                                        new AqCommand("ItemLedger"),
                                        new AqCommand("purcRequ"),
                                        new AqCommand("stkval"),
                                        new AqCommand("stkEval"),
                                        new AqCommand("otheritems"),
                                        new AqCommand("stklvlgodown"),
                                        new AqCommand("stklvlgodowns"),
                                        new AqCommand("-",""),
                                        new AqCommand("gtr_ms"),
                                        new AqCommand("-",""),
                                        new AqCommand("ItemRegParty"),
                                        new AqCommand("SaleSummaryByItem"),
                                        new AqCommand("OpBatches"),
                                        new AqCommand("db_batchdet"),
                                    }
                                },
                                #endregion

                                new AqCommand("rmt_prlist","")
                                {
                                    subCommands = new List<AqCommand>
                                    {
                                        new AqCommand("PlDefSP"),
                                        new AqCommand("PlAllUnits"),
                                    }
                                },
                                new AqCommand("-",""), 

                                new AqCommand("mnu_taxes","")
                                {
                                    subCommands = new List<AqCommand>()
                                    {
                                        new AqCommand("TaxCalcMatrix"),
                                        new AqCommand("brSaleTaxCalc"),
                                        new AqCommand("brPurcTaxCalc")
                                    }
                                },

                                new AqCommand("rmt_gst","")
                                {
                                    unRelFeature = URF.gstreports,
                                    subCommands = new List<AqCommand>()
                                    {
                                        new AqCommand("-",""),
                                        new AqCommand("GSTR1"),
                                        new AqCommand("GSTR2"),
                                        new AqCommand("GSTR1OutInv"),
                                        new AqCommand("GSTR1BtoC"),
                                        new AqCommand("GSTR1BtoCL"),
                                        new AqCommand("GSTR1CDNotes"),
                                        new AqCommand("GSTR1CDNotesURDLarge"),
                                        new AqCommand("GSTR2InInv"),
                                        new AqCommand("GSTR2InCDNotes")
                                        
                                    }
                                },

                                new AqCommand("-",""),
                                new AqCommand("brDeprNew"),
                                new AqCommand("brRem"),
                                new AqCommand("tbcslst"),
                                new AqCommand("plcslst"),
                                new AqCommand("brRecVou")
                            }

                        }

                            ,
                        #endregion

                        #region admin
                        new AqCommand("mnu_admin","")
                        {
                            subCommands = new List<AqCommand>()
                            {
                                new AqCommand("mnu_users","mc:users"){isAdminOnlyTask =true},
                                new AqCommand("mnu_roles","mc:roles"){isAdminOnlyTask =true},
                                new AqCommand("mnu_impstat","mc:impstat"){featureAccess = "ImpStat"},
                                new AqCommand("mnu_impvou","mc:impvou"),
                                new AqCommand("-",""),
                                new AqCommand("mnu_cusfld","mc:cusfld"){featureAccess = "CusFld"},
                                new AqCommand("mnu_vnumSer","mc:vnumSer"){featureAccess = "VNumSer"},
                                new AqCommand("mnu_cusVou","mc:cusVou"){featureAccess = "CusVou"},
                                new AqCommand("mnu_scripts", "mc:scripts"){featureAccess = "Scripts"},
                                new AqCommand("mnu_bcdef","mc:bcdef"){featureAccess = "BcDef"},
                                new AqCommand("mnu_printbc","mc:printbc"){featureAccess = "BcPrint"},
                                new AqCommand("-",""),
                                new AqCommand("mnu_prodProc","mc:prodProc"){isAdminOnlyTask =true}
                            }

                        },
                        #endregion

                        #region help
                        new AqCommand("mnu_cust","")
                        {
                            subCommands =new List<AqCommand>()
                            {
                                new AqCommand("mnu_hkey","mc:hkey"), 
                                new AqCommand("mnu_cfcontext","mc:cfcontext"), 

                                new AqCommand("mnu_vpfmt","mc:vpfmt"){featureAccess = "VPrnFmt"},
                                new AqCommand("mnu_rpthdr","mc:rpthdr"){featureAccess = "HdrFtr"},
                                new AqCommand("mnu_opt","mc:opt"),

                                new AqCommand("-",""),
                                new AqCommand("mnu_lang_eng","mc:lang_english"){unRelFeature=URF.multilingual},
                                new AqCommand("mnu_lang_marathi","mc:lang_marathi"){unRelFeature=URF.multilingual},
                                new AqCommand("-",""),
                                new AqCommand("mnu_sbr","mc:sbr"),
                                new AqCommand("mnu_stdrem","mc:stdrem"),
                            }
                        },
                        new AqCommand("mnu_help","")
                        {
                            subCommands =new List<AqCommand>()
                            {
                                new AqCommand("mnu_calc","mc:calc"), 
                                new AqCommand("mnu_qhelp","mc:qhelp"), 
                                new AqCommand("mnu_about","mc:about"), 
                                new AqCommand("-",""),
                                new AqCommand("mnu_chkupdates","mc:chkupdates"),
                                new AqCommand("mnu_aqlic","mc:aqlic")
                            }
                        }
                        #endregion
                    }
                }
            };
            // The tree is assembled on a local and only published to root once complete.
            root = rv;

            // Created before AddToLookup, which fills the dictionary it is given. GetCommandName
            // calls ContainsKey on it with no null check, so it must exist before that method
            // runs.
            lookup = new Dictionary<string, AqCommand>();
            // Indexes the static tree only. Items that GetMainMenu adds to its copies are added to
            // those copies, not to root.
            root.AddToLookup(lookup);
        }

        /// <summary>
        /// Has the EngineStateChangeEvent shape so it can be attached to engine events. It rebuilds
        /// nothing itself and only forwards to EngineEvents.MainMenuChanged.
        /// </summary>
        private static void RecreateMenu()
        {
            EngineEvents.MainMenuChanged();
        }

        /// <summary>
        /// Attaches RecreateMenu to the user, saved-browser, language, accounting-year and
        /// company-open events, all states that the built menu depends on, such as access rights,
        /// saved browsers, display strings, GST settings and the last-year check. Each call adds
        /// one more subscription per event, so calling this twice makes each event raise
        /// MainMenuChanged twice.
        /// </summary>
        public static void Initialize()
        {
            EngineEvents.OnSelectedUserChanged += new EngineStateChangeEvent(RecreateMenu);
            EngineEvents.OnSavedBrowserChanged += new EngineStateChangeEvent(RecreateMenu);
            EngineEvents.OnLanguageChanged += new EngineStateChangeEvent(RecreateMenu);
            EngineEvents.OnAccountingYearChanged += new EngineStateChangeEvent(RecreateMenu);
            EngineEvents.OnCompanyOpen += new EngineStateChangeEvent(RecreateMenu);
        }
        #endregion

        #region module : Command - related methods

        /// <summary>
        /// get a suitable command name for a command
        /// </summary>
        public static string GetCommandName(string cmd)
        {
            // A command found in lookup is named by its strid's localized string, or by "" when
            // the strid is empty. Other commands are parsed by prefix. A null command skips both
            // branches and returns "".
            if ((cmd != null) && lookup.ContainsKey(cmd))
            {
                if (String.IsNullOrEmpty(lookup[cmd].strid))
                {
                    return "";
                }
                else
                    return StrTable.GetString(lookup[cmd].strid);
            }
            else if (cmd != null)
            {
                // Exactly two parts are required: "sbr:a:b" splits into three and returns "", as
                // does a command with no colon that isn't in lookup.
                string[] cmdparts = cmd.Split(':');
                if (cmdparts.Length == 2)
                {
                    // "sbr" and "acv" go to their object lists and "av" to VouDef, each receiving
                    // the text after the colon. "av" is resolved here although NameFromCmd and
                    // CmdFromName leave it unconverted.
                    switch (cmdparts[0])
                    {
                        case "sbr": return OLManager.SavedBrows.GetCommandName(cmdparts[1]);
                        case "acv": return OLManager.cusVous.GetCommandName(cmdparts[1]);
                        case "av": return VouDef.GetCommandName(cmdparts[1]);
                    }
                }
            }
            return "";
        }

        #endregion

        #region module: Preferapply methods for interface forms

        /// <summary>
        /// Builds the current user's menu in two passes. The first pass copies and filters
        /// b_ua_menucmd, then adds saved browsers and script menus to that copy. The second pass
        /// copies and filters the augmented tree again, so the added items obey the same access,
        /// feature and separator rules as the static ones.
        /// </summary>
        public static AqCommand GetMainMenu(bool forMenuStrip)
        {
            // Starts from a new node copied from b_ua_menucmd and fills it with filtered copies of
            // its children, so the additions below go into this copy.
            AqCommand cmd = new AqCommand (root.Find("b_ua_menucmd"));
            CopyAndCleanupMenu( cmd, root.Find("b_ua_menucmd"));
// fill up savedbrowsers list menu
            AqCommand rptcmd = cmd.Find("mnu_rpt");

            // Saved browsers are appended under the copied reports group. They are filtered along
            // with everything else in the second pass.
            OLManager.SavedBrows.AddSavedBrowsersToMenu (rptcmd);

            AqCommand accmenu = cmd.Find("mnu_cmp");
            // Separator placed ahead of any script items. If the script adds nothing it ends up
            // last in the group, and the second CleanupMenuRec removes it.
            accmenu.subCommands.Add(new AqCommand("-",""));
            // The script function AddScriptMenus receives the company group under the parameter
            // name "menu".
            AqScriptManager.CallFunc("AddScriptMenus", new Dictionary<string, object>{
                {"menu",accmenu}
            });

            AqCommand fullmenu = cmd;
            // Second pass over the augmented copy. This result replaces cmd, and the first copy is
            // not returned.
            cmd = new AqCommand(fullmenu.Find("b_ua_menucmd"));
            CopyAndCleanupMenu(cmd, fullmenu.Find("b_ua_menucmd"));

            // Callers not building a menu strip get the menu before the create-year and licence
            // items are removed.
            if (!forMenuStrip) return cmd;

	        // Create Year stays only when Company.IsLastYear() is true. The loop removes the first
	        // mc:createYear entry and stops, and it does nothing if filtering already dropped that
	        // entry.
	        if (!Company.IsLastYear()) 
	        {
		        AqCommand cmpmenu = cmd.Find("mnu_cmp");
                for(int i=0;i<cmpmenu.subCommands.Count;i++)
                {
                    if (cmpmenu.subCommands[i].cmd=="mc:createYear")
                    {
                        cmpmenu.subCommands.RemoveAt(i);
                        break;
                    }
                }
	        }

            // The mc:aqlic help item is removed when the licence info's UserId is -1, using the
            // same remove-first-match-and-stop loop.
            if (GartevexLicence.info.UserId == -1)
            {
                AqCommand helpmenu = cmd.Find("mnu_help");
                for (int i = 0; i < helpmenu.subCommands.Count; i++)
                {
                    if (helpmenu.subCommands[i].cmd == "mc:aqlic")
                    {
                        helpmenu.subCommands.RemoveAt(i);
                        break;
                    }
                }
            }

            return cmd;
        }

        /// <summary>
        /// Returns a new, fixed toolbar tree on each call. It does not pass through
        /// CopyAndCleanupMenu, so no access, GST or feature filter is applied and separators stay
        /// exactly as written. Its flags are set apart from the matching entries in root
        /// (mc:prevYear has no featureAccess here), so editing one list doesn't change the other.
        /// </summary>
        public static AqCommand GetToolbarCommands()
        {
            AqCommand icons = new AqCommand("root");
            icons.subCommands = new List<AqCommand> 
            {
                new AqCommand("mnu_prevYear","mc:prevYear"){isAvailableInReadonly = true},
                new AqCommand("mnu_nextYear","mc:nextYear"){isAvailableInReadonly = true},
                new AqCommand("mnu_rmdr","mc:rmdr"){},
                new AqCommand("mnu_cmpClose","mc:cmpClose"){isAvailableInReadonly = true},
                new AqCommand("-",""),
                //----acc
                new AqCommand("mnu_dtAcc","mc:dtAcc"),
                new AqCommand("mnu_dtItems","mc:dtItems"),
                new AqCommand("mnu_dtVou","mc:dtVou"),
                new AqCommand("-",""),
                //----reports
                new AqCommand("rm_tb","br:tb"){isAvailableInReadonly = true},
                new AqCommand("rm_pl","br:pl"){isAvailableInReadonly = true},
                new AqCommand("rm_bs","br:bs"){isAvailableInReadonly = true},

                new AqCommand("-",""),
                //-------- setup
                new AqCommand("mnu_hkey","mc:hkey"){},
                new AqCommand("mnu_opt","mc:opt"){},

                new AqCommand("mnu_rpt","mc:rpt"){isAvailableInReadonly = true},
                new AqCommand("mnu_qhelp","mc:qhelp"){isAvailableInReadonly = true}
            };

            return icons;
        }

        /// <summary>
        /// Filtered copy of the reports group for browser use. It passes the same filters and
        /// separator cleanup as the main menu but gets no saved-browser or script additions. The
        /// string passed to Find is the strid shared by the reports group and its first item.
        /// </summary>
        public static AqCommand GetBrowserCommands()
        {
            AqCommand rptcmd = root.Find("mnu_rpt");
            AqCommand newmenu = new AqCommand(rptcmd);
            CopyAndCleanupMenu(newmenu, rptcmd);

            return newmenu;
        }

        /// <summary>
        /// Prunes a copied menu in place, depth first. Children are cleaned before they are tested,
        /// so a group whose items were all filtered out becomes childless and is removed itself.
        /// Separators are then tidied: a leading one, one directly after another, and a trailing
        /// one are removed. Example: [-, a, -, -, b, -] becomes [a, -, b].
        /// </summary>
        static void CleanupMenuRec(AqCommand menu)
        {
            // Leaves have nothing to clean, and the separator passes below need a list.
            if (menu.subCommands == null) return;

            for (int i = 0; i < menu.subCommands.Count; i++)
            {
                CleanupMenuRec(menu.subCommands[i]);
                // An entry with no command and no children is an emptied group. Separators match
                // this test too, so the strid check keeps them for the separator pass.
                if (String.IsNullOrEmpty (menu.subCommands[i].cmd))
                {
                    if ((menu.subCommands[i].subCommands==null) || (menu.subCommands[i].subCommands.Count == 0))
                    {
                        if (menu.subCommands[i].strid != "-")
                        {
                            menu.subCommands.RemoveAt(i);
                            // Step back after RemoveAt so the element that shifted into index i is
                            // examined next.
                            i--;
                        }
                    }
                }
            }

            // Starting at -1 makes a separator at index 0 count as directly after a previous one,
            // so a leading separator is removed.
            int lastsep = -1;

            for (int i = 0; i < menu.subCommands.Count; i++)
            {
                if (menu.subCommands[i].strid == "-")
                {
                    // A separator right after the last kept separator, or at the start, adds
                    // nothing. lastsep moves only when a separator is kept, so separators with an
                    // item between them both stay.
                    if (lastsep + 1 == i)
                    {
                        menu.subCommands.RemoveAt(i);
                        i--;
                    }
                    else
                        lastsep = i;
                }
            }

            // A single check is enough, because after the pass no two separators are adjacent and
            // at most one can be last.
            if (menu.subCommands.Count > 0)
                if (menu.subCommands[menu.subCommands.Count - 1].strid == "-")
                    menu.subCommands.RemoveAt(menu.subCommands.Count - 1);
        }

        /// <summary>
        /// Copying must finish before cleanup, because cleanup judges each group by how many of its
        /// children survived the filters.
        /// </summary>
        static void CopyAndCleanupMenu(AqCommand menu, AqCommand root)
        {
            // The parameter root shadows the static field, so both calls work on the subtree
            // passed in, not on AqCommands.root.
            CopyCmdToMenuRec(menu,root);
            CleanupMenuRec(menu);
        }

        /// <summary>
        /// Appends a filtered copy of each child of root to menu and recurses into groups. An item
        /// is excluded when it is internal, or disabled while the user config hides inactive menus,
        /// or its GST flag doesn't fit the company's IsIndiaGST setting, or it needs network mode
        /// on an SQL CE data path, or its unRelFeature is set and not available. An excluded item
        /// is skipped together with its whole subtree. root.subCommands must be non-null; the
        /// recursion is only entered for items that have a list.
        /// </summary>
        static void CopyCmdToMenuRec(AqCommand menu, AqCommand root)
        {
            foreach (AqCommand item in root.subCommands)
            {
                // Created inside the loop, so a source with no children leaves menu's list as it
                // was; CleanupMenuRec then returns early on a null list.
                if (menu.subCommands == null) menu.subCommands = new List<AqCommand>();

                bool excludeItem = false;
                // A node with children is always enabled. A leaf is disabled when
                // HasAccessToCommand rejects its command, and it is still copied with isDiabled
                // set unless it is excluded below.
                bool isDisabled = !((item.subCommands != null && item.subCommands.Count > 0) || OLManager.Users.access.HasAccessToCommand(item.cmd));

                if (item.isInternal) excludeItem = true;

                if (isDisabled && UserConfigManager.config.hideInactiveMenus) excludeItem = true;
                // isNonGSTOnly and isGSTOnly are opposite tests on the same setting. In a GST
                // company, mnu_taxGrp is dropped and mnu_gstscreen kept; otherwise it is the
                // reverse.
                if (item.isNonGSTOnly && CompSettingManager.settings.IsIndiaGST) excludeItem = true;
                if (item.needNetworkMode && DataPath.IsSQLCE) excludeItem = true;
                if (item.isGSTOnly && !CompSettingManager.settings.IsIndiaGST) excludeItem = true;
                // Set on a group, as on the GST reports group, this one test drops the group and
                // every report beneath it.
                if (item.unRelFeature != URF.None && !Util.IsAvailable(item.unRelFeature)) excludeItem = true;

                if (!excludeItem)
                {
                    menu.subCommands.Add(new AqCommand(item) { isDiabled = isDisabled  });
                    // Recurses into the node just appended (the last in the list), so its children
                    // come from item's children through the same filters.
                    if (item.subCommands!=null) CopyCmdToMenuRec(menu.subCommands[menu.subCommands.Count - 1], item);
                }
            }
        }
        #endregion

        #region methods used by search navigation

        /// <summary>
        /// Collects leaves whose display name, or the StrTable string stored under "mk_" plus the
        /// strid, matches the condition. Each leaf is added at most once, labeled with its display
        /// name. It walks the static root, not a filtered copy, so only access rights and the
        /// mun_internal group limit the results. GST, feature and network flags are not applied,
        /// and the saved-browser and script items that GetMainMenu adds are not searched.
        /// </summary>
        private static void FindRec(AqCommand menu, ComboSearchCondition sc, List<QSearchItem> rv)
        {
            // Separators are neither matched nor descended into.
            if (menu.strid == "-") return;
            bool isAccessible;
            // Only a null command skips the access check. Groups declared with "" still go through
            // HasAccessToCommand, and a refused group hides its whole subtree from the search.
            if (menu.cmd == null) isAccessible = true;
            else
                isAccessible = OLManager.Users.access.HasAccessToCommand(menu.cmd);

            if (isAccessible)
            {
                // A childless node is treated as a leaf. A leaf whose command is null counts as
                // accessible but is never added to the results.
                if ((menu.subCommands == null) || (menu.subCommands.Count == 0))
                {
                    string name = menu.strid;
                    if (menu.cmd != null)
                    {
                        // The display text is upper-cased before IsMatch is called.
                        string nameupper = StrTable.GetString(name).ToUpper();
                        if (sc.IsMatch(nameupper))
                        {
                            rv.Add(new QSearchItem(menu.cmd, StrTable.GetString(name)));
                            return;
                        }

                        // Fallback tested only when an "mk_" string exists for this strid; a hit
                        // is still listed under the normal display name, not under the "mk_" text.
                        if (StrTable.HasString("mk_" + name))
                        {
                            nameupper = StrTable.GetString("mk_" + name).ToUpper();
                            if (sc.IsMatch(nameupper))
                            {
                                rv.Add(new QSearchItem(menu.cmd, StrTable.GetString(name)));
                                return;
                            }
                        }
                    }
                }
                else if (menu.strid != "mun_internal")
                {
                    // Groups other than mun_internal are searched in declaration order, which is
                    // the order the results are returned in.
                    foreach (AqCommand item in menu.subCommands)
                    {
                        FindRec(item, sc, rv);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for search navigation: returns matching commands in tree order, or an empty
        /// list when nothing matches. The ComboSearchCondition is built once from findtext and
        /// shared by the whole walk.
        /// </summary>
        public static List<QSearchItem> Find(string findtext)
        {
            List<QSearchItem> rv = new List<QSearchItem>();
            ComboSearchCondition sc = new ComboSearchCondition(findtext);
            FindRec(root, sc, rv);
            return rv;
        }
        #endregion
  }
}
