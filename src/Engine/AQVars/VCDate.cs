/*
 * Wraps a date so a template can print it in the configured display format or go one level deeper
 * to its year or a formatted form.
 */
using GARTEVEX.Core.Common;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    public class VCDate : IVarContext
    {
        /// <summary>
        /// A DateTime value, so there is no missing-record case and every key works.
        /// </summary>
        DateTime val;

        public static void SetInfo()
        {
            VarInfo.list["VCDate"] = new List<VarInfo> {
                new VarInfo ("year","Year","VCInt"){},
                new VarInfo ("format","Format" ,"VCDateFormat" ) {  paramType = VarInfoParamTyoe.str },
                
            };
        }

        public VCDate(DateTime val)
        {
            this.val = val;
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            switch (var.Trim().ToLower())
            {
                case "year": return new VCInt(val.Year);
                // The key is registered with a string parameter; the date itself is passed on to
                // VCDateFormat unchanged.
                case "format": return new VCDateFormat(val);
                default: return ret;
            }
        }

        /// <summary>
        /// Uses the format held in Options.dateDispForamt.
        /// </summary>
        public override string ToString()
        {
            return val.ToString (Options.dateDispForamt);
        }
    }
}
