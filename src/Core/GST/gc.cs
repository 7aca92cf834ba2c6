/*
 * Shared, ready-made GSTEntryFilter presets. Each combines sets of voucher type, party type,
 * taxability and party location codes, some with an isSrcGstLarge flag. They are public static
 * fields built once, so every caller gets the same objects, and a change to a set inside one
 * preset is seen everywhere.
 */
using System.Collections.Generic;
using GARTEVEX.Core.Common;

namespace Gartevex.Core.GST
{
    public static class gc
    {
        #region gc_vars
        /// <summary>
        /// f1B2BAll and f1B2CAll share voucher type 6 and split it by party types {1, 3} versus {0,
        /// 2}.
        /// </summary>
        public static GSTEntryFilter f1B2BAll = new GSTEntryFilter()
        {
            vouTypes = new HashSet<int>() { 6 },
            PartyTypes = new HashSet<int>() { 1, 3 }
        };

        public static GSTEntryFilter f1B2CAll = new GSTEntryFilter()
        {
            vouTypes = new HashSet<int>() { 6 },
            PartyTypes = new HashSet<int>() { 0, 2 }
        };


        /// <summary>
        /// Names the party types to exclude through PartyTypes_not, rather than an include list
        /// like f4B2BUR_purc's.
        /// </summary>
        public static GSTEntryFilter f4B2B_purc = new GSTEntryFilter()
        {
            vouTypes = new HashSet<int>() { 4 },
            PartyTypes_not = new HashSet<int>() { 0, 2, 4 },
        };

        public static GSTEntryFilter f4B2BUR_purc = new GSTEntryFilter()
        {
            vouTypes = new HashSet<int>() { 4 },
            PartyTypes = new HashSet<int>() { 0, 2 },
        };

        public static GSTEntryFilter f4cdnr = new GSTEntryFilter()
        {
            vouTypes = new HashSet<int>() { 17, 25, 26 },
            PartyTypes = new HashSet<int>() { 1, 3 },
            taxability = new HashSet<int>() { 0 },
        };

        public static GSTEntryFilter f4cdnur = new GSTEntryFilter()
        {
            vouTypes = new HashSet<int>(){17, 25, 26},
            PartyTypes = new HashSet<int>(){0, 2},
            taxability = new HashSet<int>() {0},
            PartyLocatins = new HashSet<int>() { 1 },
            isSrcGstLarge = true,
        };

        /// <summary>
        /// Takes its voucher types from GSTFilterConfition.inwordSupplyVTypes instead of a set
        /// built here.
        /// </summary>
        public static GSTEntryFilter f2b2b = new GSTEntryFilter()
        {
            vouTypes = GSTFilterConfition.inwordSupplyVTypes,
            PartyTypes = new HashSet<int>()
			{
				1,
			},
			taxability = new HashSet<int>()
			{
				0,
			},
        };
        #endregion
    }
}
