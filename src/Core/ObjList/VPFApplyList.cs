/*
 * Holds a list of voucher-application entries and a set of print options, and converts both to and
 * from a tagged string through the shared Serializer and DeSerializer. VPFApplyList.strtoobj walks
 * the token stream and passes each "entry" block to VPFApplyInfo.dser, which reads fields until
 * that block ends. objtostr writes each entry back through VPFApplyInfo.ser, so the tag names in
 * ser and dser must match. GetEGList and ToString turn entries into display text, resolving Guids
 * through the lookups on OLManager. VPFOptions does the same string round trip for flat fields
 * with no enclosing block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    public class VPFApplyList
    {
        /// <summary>
        /// Entries in stored order; the order matters because GetVoucherType reads only the first
        /// one.
        /// </summary>
        public List<VPFApplyInfo> lst;

        public VPFApplyList()
        {
            lst = new List<VPFApplyInfo>();
        }

        
        public static VPFApplyList strtoobj(string str)
        {
            VPFApplyList lst = new VPFApplyList();

            DeSerializer dsr = new DeSerializer(str);

            // dser consumes tokens up to and including the entry's own end marker, so any end
            // marker reached here stops parsing of the whole list.
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                {
                    break;
                }
                if (dsr.IsBegin)
                {
                    // Only blocks tagged "entry" become items; begin markers with other tags
                    // produce nothing.
                    switch (dsr.Tag)
                    {
                        case "entry":
                            lst.lst.Add(VPFApplyInfo.dser(dsr));
                            break;
                    }
                }
            }
            return lst;
        }

        public string objtostr()
        {
            Serializer sr = new Serializer();

            // Entries are written in list order with no outer wrapper block, which is the shape
            // strtoobj reads back.
            for (int i = 0; i < lst.Count; i++)
            {
                lst[i].ser(sr);
            }

            return sr.GetString();
        }

        public EditGridData GetEGList()
        {

            EditGridData egd = new EditGridData();
            // Defines three columns, and the loop below adds exactly three cells per row; the
            // column list and the AddCell calls must stay in step.
            egd.Init(new List<GridColumn>()
               {
                 new GridColumn()
                 {
                     Title="f_vou_type",
                     type=ColumnType.CT_STRING,
                     Width=130
                 },
                   
                 new GridColumn()
                 {
                     Title="on_cusvou",
                     type=ColumnType.CT_STRING,
                      Width=130
                 },
                  new GridColumn()
                 {
                     Title="ct_sp_type",
                     type=ColumnType.CT_STRING,
                      Width=130
                 },
                });

            for (int i = 0; i < lst.Count; i++)
            {
                egd.BegingRow(i);
                egd.AddCell(lst[i].GetVouTypeName());
                
                // Guid.Empty means no customer voucher is set, so the cell is left blank instead
                // of being looked up.
                if(lst[i].cvId==Guid.Empty)
                {
                    egd.AddCell("");
                }
                else
                {
                    egd.AddCell(OLManager.cusVous.GetName(lst[i].cvId));
                }
                if (lst[i].spType == Guid.Empty)
                {
                    egd.AddCell("");
                }
                else
                {
                    egd.AddCell(OLManager.spTypes.GetName(lst[i].spType));
                }
                egd.EndRow();
            }

            return egd;
        }

        internal int GetVoucherType()
        {
            // An empty list falls back to 1; otherwise the first entry's vouType is returned and
            // later entries are not consulted.
            if (lst.Count == 0)
                return 1;
            return lst[0].vouType;
        }
    }

    public class VPFApplyInfo
    {
        public int vouType;
        public Guid cvId;
        public Guid spType;
        public bool cumChallan;
        /// <summary>
        /// cumChallan starts true, so an entry whose stored text lacks that tag is read back as
        /// true.
        /// </summary>
        public VPFApplyInfo()
        {
            cumChallan = true;
        }
        internal void ser(Serializer sr)
        {
            // Opens an "entry" block that sr.End() closes; strtoobj recognises entries only by
            // this tag.
            sr.Begin("entry");

            sr.Add("vouType", vouType);
            sr.Add("cumChallan", cumChallan);
            sr.Add("cvId", cvId);
            sr.Add("spType", spType);

            sr.End();
        }

        public string GetVouTypeName()
        {
            string str = const_voutype.GetName(vouType);
            // Only types 6, 4, 16 and 17 get a suffix. For example, vouType 4 with cumChallan
            // false yields the type name followed by " (only invoice)", while vouType 1 yields the
            // bare name.
            if (vouType == 6 || vouType == 4 || vouType == 16 || vouType == 17)
            {
                if (cumChallan)
                {
                    str += " (invoice cum challan)";
                }
                else
                {
                    str += " (only invoice)";
                }
            }
            return str;
        }

        public override string ToString()
        {
            string str;
            // A set customer voucher name replaces the voucher type name. " of <name> type" is
            // appended whenever spType is set, so both parts can appear together.
            if(cvId==Guid.Empty)
            {
                str = GetVouTypeName();
            }
            else
            {
                str = OLManager.cusVous.GetName(cvId);
            }

            if(spType!=Guid.Empty)
            {
                str += " of " + OLManager.spTypes.GetName(spType) + " type";
            }

            return str;
        }
        
        /// <summary>
        /// Expects the caller to have just read the entry's begin marker. Fields are assigned by
        /// tag in any order, unknown tags are ignored, and missing tags keep their defaults (0,
        /// Guid.Empty, true).
        /// </summary>
        internal static VPFApplyInfo dser(DeSerializer dsr)
        {
            VPFApplyInfo obj = new VPFApplyInfo();
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                {
                    break;
                }
                // Only non-begin tokens carry field values here.
                if (!dsr.IsBegin)
                {
                    switch (dsr.Tag)
                    {
                        case "vouType":
                            obj.vouType = dsr.NumVal;
                            break;
                        case "cvId":
                            obj.cvId = dsr.GuidVal;
                            break;
                            
                        case "spType":
                            obj.spType = dsr.GuidVal;
                            break;
                        case "cumChallan":
                            obj.cumChallan = dsr.BoolVal;
                            break;

                    }
                }
            }
            return obj;
        }
    }

    public class VPFOptions
    {
        public const int styleCount = 3;

        public int margin;
        public int invPartyDet;
        public int partyDet;
        public int fontSize;
        public int header;
        public int style;

        public int gstSpTableDef;
        public int nonGstSpTableDef;
        
        public int gstSpTotalAndSigDef;
        public int nonGstSpTotalAndSigDef;

        public string notes;

        public VPFOptions()
        {
            // Every numeric option defaults to zero except fontSize, which defaults to 9. notes
            // starts as an empty string rather than null, so a fresh object serialises a string
            // value.
            margin = 0;
            fontSize = 9;
            header = 0;
            gstSpTableDef = 0;
            nonGstSpTableDef = 0;
            style = 0;
            invPartyDet = 0;
            partyDet=0;
            gstSpTotalAndSigDef = 0;
            nonGstSpTotalAndSigDef = 0;
            notes="";
        }

        public static VPFOptions strtoobj(string str)
        {
            VPFOptions vpfOpt = new VPFOptions();
            DeSerializer dsr = new DeSerializer(str);

            // Unlike list parsing, this loop does not stop at an end marker and runs until GetNext
            // returns false. Unknown tags are ignored, and absent tags keep the constructor
            // defaults.
            while (dsr.GetNext())
            {
                if (dsr.IsBegin)
                {
                }
                else
                {
                    switch (dsr.Tag)
                    {
                        case "margin":
                            vpfOpt.margin = dsr.NumVal;
                            break;
                       
                        case "invPartyDet":
                            vpfOpt.invPartyDet = dsr.NumVal;
                            break;

                        case "partyDet":
                            vpfOpt.partyDet = dsr.NumVal;
                            break;

                        case "fontSize":
                            vpfOpt.fontSize = dsr.NumVal;
                            break;
                        
                        case "header":
                            vpfOpt.header = dsr.NumVal;
                            break;


                        case "gstSpTableDef":
                            vpfOpt.gstSpTableDef = dsr.NumVal;
                            break;
                        case "nonGstSpTableDef":
                            vpfOpt.nonGstSpTableDef = dsr.NumVal;
                            break;


                        case "gstSpTotalAndSigDef":
                            vpfOpt.gstSpTotalAndSigDef = dsr.NumVal;
                            break;
                        case "nonGstSpTotalAndSigDef":
                            vpfOpt.nonGstSpTotalAndSigDef = dsr.NumVal;
                            break;

                        case "style":
                            vpfOpt.style = dsr.NumVal;
                            break;
                        case "notes":
                            vpfOpt.notes = dsr.StrVal;
                            break;
                    }
                }

            }

            return vpfOpt;
        }

        public string objtostr()
        {
            // Fields are written flat with no Begin/End block. Their order is free because
            // strtoobj matches on tag names, but each tag string must equal its case label there.
            Serializer sr = new Serializer();
            sr.Add("margin", margin);
            sr.Add("invPartyDet", invPartyDet);
            sr.Add("partyDet", partyDet);
            sr.Add("fontSize", fontSize);
            sr.Add("header",header);
            sr.Add("gstSpTableDef",gstSpTableDef);
            sr.Add("nonGstSpTableDef", nonGstSpTableDef);
            sr.Add("gstSpTotalAndSigDef",gstSpTotalAndSigDef);
            sr.Add("nonGstSpTotalAndSigDef", nonGstSpTotalAndSigDef);
            sr.Add("style",style);
            sr.Add("notes",notes);
            return sr.GetString();
        }

    }

}
