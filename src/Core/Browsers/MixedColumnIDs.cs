/*
 * Gives each caption line a fixed Guid, so that summary reports writing these lines and
 * LoadedBrowser reading them refer to the same caption by the same value. A Guid cannot be
 * declared const, so these are static readonly fields, parsed once when the class is first used
 * and never reassignable afterwards; every writer and reader that uses this class therefore sees
 * identical ids.
 */
using System;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Fixed ids of the caption lines (totals, profit and loss lines, stock lines) that
    /// summary reports write into a mixed column with cell attribute 0x0C00; LoadedBrowser
    /// turns them into their captions.
    /// </summary>
    public static class MixedColumnIDs
    {
        /// <summary>
        /// The profit and loss captions come in pairs, a profit id and a loss id for each of the
        /// gross, net, unadjusted, made, previous and adjusted lines.
        /// </summary>
        public static readonly Guid GrossProftCo = new Guid("cc465578-2309-4fbd-8c4c-4839dc4d07ba");
        public static readonly Guid GrossLossCo = new Guid("47db0186-5174-4f8c-a179-751ce4303fe8");
        public static readonly Guid GrossProftBf = new Guid("da0dfc85-7294-49c7-9186-cef2acd02b44");
        public static readonly Guid GrossLossBf = new Guid("6e78843c-a21d-4ba4-9c5b-8ddfad932ae3");
        public static readonly Guid NetProft = new Guid("42511b96-b6a9-4f19-9ebe-9b0a2e27d588");
        public static readonly Guid NetLoss = new Guid("ca2704dd-0062-44f0-b759-84504769e686");
        public static readonly Guid OpeningStock = new Guid("13c8f7c0-7693-4da7-91ba-0069b0a8f736");
        public static readonly Guid ClosingStock = new Guid("e14ec815-b3b5-43b0-b6fa-bc65080f5d6a");
        /// <summary>
        /// Total and OpBalDiff stand alone, with no profit or loss counterpart.
        /// </summary>
        public static readonly Guid Total = new Guid("7f6260d5-88e5-49e0-81dc-95496c37b3fc");
        public static readonly Guid OpBalDiff = new Guid("811300ab-78f1-4c8c-abfc-c7e639070780");
        public static readonly Guid UnAdjLoss = new Guid("8bfbf505-a264-4c75-8b62-0c3c100a1399");
        public static readonly Guid UnAdjProfit = new Guid("3595f409-deae-44f8-bb7a-e1b0c17c22e0");
        public static readonly Guid MadeLoss = new Guid("c4eebd2e-4df7-4299-80fc-f95f702951a9");
        public static readonly Guid MadeProfit = new Guid("7a9567d3-aa8e-4c23-a7f2-ffe179176cb8");
        public static readonly Guid PrevLoss = new Guid("3a1e7511-4d4d-49ac-a598-5cad65a8ddab");
        public static readonly Guid PrevProfit = new Guid("0c614b7c-55a9-4244-b9a1-1d6e6cae9f4f");
        public static readonly Guid AdjLoss = new Guid("21639145-9d20-4894-a116-ea473503d3a5");
        public static readonly Guid AdjProfit = new Guid("a9af7b71-d68b-4712-aca9-948cb91db51c");
        /// <summary>
        /// Assets and Liability, with Total above, serve as captions of the vertical balance sheet;
        /// the remaining ids name the other section captions.
        /// </summary>
        public static readonly Guid Assets = new Guid("2e625c6e-a7a8-4b2b-a9a8-7762398ae6f8");
        public static readonly Guid Liability = new Guid("2d18b91a-1a08-40b8-80bc-95864cdd035a");
        public static readonly Guid Debit = new Guid("88018c3c-e99c-442b-bfd5-bc9060fdc33a");
        public static readonly Guid Credit = new Guid("12ff0ee6-8e62-400e-9519-a9c8e4a3fd5b");
        public static readonly Guid AssetsLib = new Guid("e0787348-ffe6-491e-8616-ca87aec0c758");
        public static readonly Guid Revenue = new Guid("82e17ad9-785c-4b69-957d-206d80b03c8b");
        public static readonly Guid Receipts = new Guid("457d1b38-0e49-4997-8cf6-ee595c88b047");
        public static readonly Guid Payments = new Guid("7a9215a4-4b59-49ba-9b9f-3a431170f089");
    }
}
