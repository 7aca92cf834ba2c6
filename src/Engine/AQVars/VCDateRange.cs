/*
 * Wraps a reporting period so templates can reach its start and end as date contexts; ToString
 * defers to the range's own text.
 */
using GARTEVEX.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gartevex.Engine.AQVars
{
    public class VCDateRange : IVarContext
    {
        dateRange range;

        public static void SetInfo()
        {
            VarInfo.list["VCDateRange"] = new List<VarInfo> {
                new VarInfo ("from","From Date","VCDate"){},
                new VarInfo ("to","To Date","VCDate"){},
            };
        }

        public VCDateRange(dateRange range)
        {
            this.range = range;
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            switch (var.Trim().ToLower())
            {
                // Each end is wrapped in VCDate, so date keys such as year apply to from and to.
                case "from" : return new VCDate(range.From);
                case "to": return new VCDate(range.To);
                default: return ret;
            }
        }

        public override string ToString()
        {
            return range.ToString();
        }
    }
}
