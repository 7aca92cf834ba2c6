/*
 * Builds GST ledger group, account and tax-calculation names by joining short text pieces. Each
 * private switch helper maps one enum value to its piece and returns an empty string for any value
 * it does not list. The public methods join those pieces, so no state is shared and calls can come
 * in any order.
 */
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine;
namespace Gartevex.Core.Common
{
	public static class GON
	{
		public const string GRP_ROOT="GST";

		public const string GRP_CREDIT_PENDING="GST Credit Pending";

		public const string GST_RATE_5="5";

		public const string GST_RATE_3="3";

		public const string GST_RATE_12="12";

		public const string GST_RATE_18="18";

		public const string GST_RATE_28="28";

		public const int B2CL_Limit=250000;

		private static string TT_CODE(GSTTaxType n)
		{
			switch (n)
			{
			case GSTTaxType.Integrated:
				return "I";
			case GSTTaxType.Central:
				return "C";
			case GSTTaxType.State:
				return "S";
			default:
				return "";
			}
		}

		private static string TD_CODE(GSTTaxDirection n)
		{
			switch (n)
			{
			case GSTTaxDirection.In:
				return "In";
			case GSTTaxDirection.Out:
				return "Out";
			case GSTTaxDirection.CreditPending:
				return "Credit Pending";
			default:
				return "";
			}
		}

		private static string TT_STATE(GSTStateTypes n)
		{
			switch (n)
			{
			case GSTStateTypes.WithinState:
				return "Within State";
			case GSTStateTypes.OutsideState:
				return "Outside State";
			default:
				return "";
			}
		}

		private static string TT_SPTYPE(GSTSPTypes n)
		{
			switch (n)
			{
			case GSTSPTypes.Sale:
				return "Sale";
			case GSTSPTypes.Purchase:
				return "Purchase";
			default:
				return "";
			}
		}

		private static string TT_REGISTEREDTYPE(GSTRegisteredTypes n)
		{
			switch (n)
			{
			case GSTRegisteredTypes.Registered:
				// Registered maps to an empty string so that SPType and TaxCalc leave the label
				// out entirely.
				return "";
			case GSTRegisteredTypes.UnRegistered:
				return "URD";
			default:
				return "";
			}
		}

		public static string Group(GSTTaxType t)
		{
			// Integrated gives "IGST", and an unlisted tax type gives plain "GST".
			return GON.TT_CODE(t) + GON.GRP_ROOT;
		}

		public static string Account(GSTTaxType t, GSTTaxDirection d)
		{
			// Central with In gives "CGST In", and State with CreditPending gives "SGST Credit
			// Pending".
			return GON.TT_CODE(t) + "GST " + GON.TD_CODE(d);
		}

		public static string SPType(GSTStateTypes s, GSTSPTypes sp, GSTRegisteredTypes r)
		{
			string text = GON.TT_REGISTEREDTYPE(r);
			// The extra space is added only when there is a registration label, so WithinState,
			// Sale and Registered gives "Within State Sale", while UnRegistered gives "Within
			// State URD Sale".
			return GON.TT_STATE(s) + " " + ((text == "") ? "" : (text + " ")) + GON.TT_SPTYPE(sp);
		}

		public static string TaxCalc(GSTStateTypes s, GSTSPTypes sp, GSTRegisteredTypes r, string rate)
		{
			string text = GON.TT_REGISTEREDTYPE(r);
			// The rate is inserted exactly as passed, followed by "%", so OutsideState, Purchase,
			// UnRegistered and "18" gives "Outside State 18% URD Purchase".
			return GON.TT_STATE(s) + " " + rate + "% " + ((text == "") ? "" : (text + " ")) + GON.TT_SPTYPE(sp);
		}
	}
}
