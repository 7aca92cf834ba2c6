/*
 * Holds the application's display options as shared static state, together with per-voucher-type
 * field rules. Options.Get writes every option through Serializer and Set reads them back through
 * DeSerializer, so both sides must use the same tags. Reset restores defaults and runs from the
 * static constructor before first use. SplitFieldConfig maps "vouchertype:field" keys to a
 * visibility code and reports whether a voucher split line lacks a required rate or amount, sale
 * account or godown. QList and QListItem form the name/id choice lists used by the constant
 * classes here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.Common
{
    public static class Options
    {
        static Options()
        {
            // Running Reset on first access means splitFields and the format strings are set
            // before any caller reads them.
            Reset();
        }
        /// <summary>
        /// Applies the option lines in cnf over the current values. Options absent from the text
        /// keep their values and unknown tags are ignored. Begin lines are skipped, and reading
        /// stops at the first end line.
        /// </summary>
        public static void Set(string cnf)
        {
            DeSerializer des=new DeSerializer(cnf);
            while (des.GetNext())
            {
                if (des.IsEnd)
                {
                    return;
                }
                if (!des.IsBegin)
                {
                    switch (des.Tag)
                    {
                        case "dateTimeDispForamt":
                            Options.dateTimeDispForamt = des.StrVal;
                            break;
                        case "dateDispForamt":
                            Options.dateDispForamt = des.StrVal;
                            break;
                        case "IsDateMMDDYY":
                            Options.IsDateMMDDYY = des.BoolVal;
                            break;
                        case "RememberGrpDetails":
                            Options.RememberGrpDetails = des.BoolVal;
                            break;
                        case "amtFormat":
                            // Read from NumVal, which is filled because Get writes amtFormat as a
                            // num line.
                            Options.amtFormat = des.NumVal;
                            break;
                        case "qtyNumDecimalPoints":
                            Options.qtyNumDecimalPoints = des.NumVal;
                            break;
                        case "splitFields":
                            Options.splitFields=new SplitFieldConfig(des.StrVal);
                            break;

                    }
                }
            }
        }
        public static string Get()
        {
            Serializer s=new Serializer();
            s.Add("IsDateMMDDYY", IsDateMMDDYY);
            s.Add("RememberGrpDetails", RememberGrpDetails);
            s.Add("amtFormat", amtFormat);
            s.Add("dateDispForamt", dateDispForamt);
            s.Add("dateTimeDispForamt", dateTimeDispForamt);
            s.Add("qtyNumDecimalPoints", qtyNumDecimalPoints);
            // All split field rules travel as one string value, produced by
            // SplitFieldConfig.GetString and parsed back by its string constructor.
            s.Add("splitFields", splitFields.GetString());
            return s.GetString();
        }

        public static void Reset()
        {
            Options.splitFields=new SplitFieldConfig();
            Options.IsDateMMDDYY=false;
            Options.RememberGrpDetails=false;
            Options.amtFormat = 0;
            Options.qtyNumDecimalPoints = 4;
            Options.dateDispForamt = "dd MMM yyyy";
            Options.dateTimeDispForamt = "dd MMM yyyy HH:mm";
        }

        public static bool IsDateMMDDYY;
        public static int amtFormat;
        public static bool RememberGrpDetails;
        public static string dateDispForamt;
        public static string dateTimeDispForamt;
        public static int qtyNumDecimalPoints;

        public static SplitFieldConfig splitFields;
    }
    /// <summary>
    /// Visibility code per "vouchertype:field" key, using the const_split_fields_visibality values;
    /// a key with no entry reads as 0, optional.
    /// </summary>
    public class SplitFieldConfig
    {
        Dictionary<string, int> cnf;

        /// <summary>
        /// Parses "key=value|" pairs, for example "4:2=1|", which sets key "4:2" to 1. A piece
        /// without exactly one '=' or with a non-integer value is skipped, including the empty
        /// piece after the trailing '|'. A repeated key keeps its last value.
        /// </summary>
        public SplitFieldConfig(string str)
        {
            string[] sa=str.Split('|');
            cnf=new Dictionary<string,int>();

            foreach (string fld in sa)
            {
                string[] fldsplit=fld.Split('=');
                int viz;
                if (fldsplit.Length == 2 && int.TryParse(fldsplit[1], out viz))
                {
                    this.Set(fldsplit[0], viz);
                }
            }
        }

        /// <summary>
        /// Every pair gets a trailing '|', e.g. "4:2=1|5:0=2|", which the string constructor
        /// accepts.
        /// </summary>
        public string GetString()
        {
            string str = "";
            foreach (var item in cnf)
            {
                str += item.Key + "=" + item.Value + "|";
            }
            return str;
        }

        public SplitFieldConfig()
        {
            cnf = new Dictionary<string, int>();
        }
        public void Set(string key, int visibality)
        {
            cnf[key] = visibality;
        }
        /// <summary>
        /// Builds the key from voucher type and field, e.g. type 4 and field 2 give "4:2".
        /// </summary>
        public void Set(int voutype, int fld, int visibality)
        {
            Set(voutype + ":" + fld, visibality);
        }
        public int Get(string key)
        {
            if (cnf.ContainsKey(key))
            {
                return cnf[key];
            }
            return 0;
        }
        /// <summary>
        /// For voucher types 6 and 4 with postItems set, every field reads as 1, mandatory,
        /// whatever is stored.
        /// </summary>
        public int Get(VoucherInfo vou, int fld)
        {
            if (vou.hdr.type == 6 || vou.hdr.type == 4)
            {
                if (vou.hdr.postItems)
                {
                    return 1;
                }
            }
            return this.Get(vou.hdr.type + ":" + fld);
        }
        /// <summary>
        /// Rate and amount are required when the voucher definition does not list them as optional,
        /// or when the rule marks them mandatory. A required pair counts as missing when either
        /// rate or amount equals 0.
        /// </summary>
        public bool IsRateAmtMissing(VoucherInfo vou, int index)
        {
            return (!VouDef.def[vou.hdr.type].OptionalFields.Contains(const_split_fields.rateamt) || this.Get(vou, const_split_fields.rateamt) == 1) &&
                    (vou.aSplit[index].aSplit.rate.eq(0) || vou.aSplit[index].aSplit.Amount.eq(0));
        }
        public bool IsSaleAccMissing(VoucherInfo vou, int index)
        {
            // Voucher definitions with HasNoAccount never report a missing sale account.
            if (VouDef.def[vou.hdr.type].HasNoAccount)
                return false;
            return ((!VouDef.def[vou.hdr.type].OptionalFields.Contains(const_split_fields.saleacc) || this.Get(vou, const_split_fields.saleacc) == 1) &&
                    (vou.aSplit[index].aSplit.acc == Guid.Empty));
        }
        public bool IsGodownRequired(VoucherInfo vou, int index)
        {
            if (vou.hdr.type == 6 || vou.hdr.type == 4)
            {
                //force voucher to have godowns always if items are posted
                if (vou.hdr.postItems)
                {
                    return true;
                }
            }
            // Same rule shape as the rate check: required unless listed as optional and not set to
            // mandatory.
            return ((!VouDef.def[vou.hdr.type].OptionalFields.Contains(const_split_fields.godown) || this.Get(vou, const_split_fields.godown) == 1));
        }
        public bool IsGodownMissing(VoucherInfo vou, int index)
        {
            // Missing means required and still Guid.Empty on that split.
            return (this.IsGodownRequired(vou, index) &&
                    (vou.aSplit[index].aSplit.godown == Guid.Empty));
        }
        public bool AreFieldsMissing(VoucherInfo vou, int index)
        {
            // Only splits whose entryType is 1 are checked; every other split reports nothing
            // missing.
            if (vou.aSplit[index].aSplit.entryType != 1)
                return false;

            // The checks run in this order and stop at the first one that reports a missing field.
            return (IsRateAmtMissing(vou, index) || IsSaleAccMissing(vou, index) || IsGodownMissing(vou, index));
        }
    }

    public class const_split_fields_visibality
    {
        public const int optional = 0;
        public const int mandatory = 1;
        public const int hide = 2;

        /// <summary>
        /// Choices in code order: Optional 0, Mandatory 1, Hide 2.
        /// </summary>
        public static QList GetQList()
        {
            QList q = new QList();
            q.Add("Optional", optional);
            q.Add("Mandatory", mandatory);
            q.Add("Hide", hide);
            return q;
        }    
    }
    public class const_rounding
    {
        public const int none = 0;
        public const int nearest = 1;
        public const int up = 2;
        public const int down = 3;
        public static QList GetQList()
        {
            QList q = new QList();
            q.Add("None", none);
            q.Add("Round to Nearest", nearest);
            q.Add("Round Up", up);
            q.Add("Round Down", down);
            return q;
        }
    }

    public class const_split_fields
    {
        public const int rateamt = 0;
        public const int saleacc = 1;
        public const int godown = 2;
    }

    /// <summary>
    /// Ordered list of name/id choices; defValue is what GetId returns when no name matches, -1
    /// unless the constructor is given another value.
    /// </summary>
    public class QList
    {
        public List<QListItem> data;
        public object defValue;
        public QList():this(-1)
        {
        }
        public QList(object defValue)
        {
            this.defValue=defValue;
            data=new List<QListItem>();
        }
        /// <summary>
        /// Splits vals on '|' and numbers the names from 0, so "A|B|C" gives ids 0, 1 and 2.
        /// </summary>
        public QList(string vals):this()
        {
            string[] s=vals.Split('|');
            for (int i=0;i<s.Length;i++)
            {
                Add(s[i],i);
            }
        }
        public QList(List<string> vals)
            : this()
        {
            for (int i = 0; i < vals.Count; i++)
            {
                Add(vals[i], i);
            }
        }
        public void Add(string name, object id)
        {
            this.data.Add(new QListItem(name, id));
        }
        public void AddAtBegining(string name, object id)
        {
            this.data.Insert(0, new QListItem(name, id));
        }
        /// <summary>
        /// Matches only Guid or int ids, each compared against entries of the same type; any other
        /// id type, or no match, gives "". The first matching entry wins.
        /// </summary>
        public string GetName(object id)
        {
            if (id is Guid)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    if (data[i].id is Guid && (Guid)data[i].id == (Guid)id)
                    {
                        return data[i].name;
                    }
                }
            }
            else if (id is int)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    if (data[i].id is int && (int)data[i].id == (int)id)
                    {
                        return data[i].name;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Exact, case-sensitive match on name; the first match wins, otherwise defValue is
        /// returned.
        /// </summary>
        internal object GetId(string name)
        {
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].name == name)
                {
                    return data[i].id;
                }
            }
            return defValue;
        }
    }
    public class QListItem
    {
        public string name;
        public object id;
        public QListItem(string name, object id)
        {
            this.name = name;
            this.id = id;
        }
        public override string ToString()
        {
            return this.name;
        }
    }
}
