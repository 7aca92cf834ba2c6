/*
 * Wraps a quantity for printing. It registers no keys, so Resolve returns null for every key and
 * only ToString, which calls aQty with argument 4, produces text.
 */
using GARTEVEX.Core.Common;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    public class VCQty : IVarContext
    {
        decimal val;

        /// <summary>
        /// Registers an empty key list so the type still has an entry in VarInfo.list.
        /// </summary>
        public static void SetInfo()
        {
            VarInfo.list["VCQty"] = new List<VarInfo> {
                
            };
        }

        public VCQty(decimal val)
        {
            this.val = val;
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            switch (var.Trim().ToLower())
            {
                
                default: return ret;
            }
        }

        public override string ToString()
        {
            return val.aQty(4);
        }
    }
}
