/*
 * Exposes a user's name and description to templates and prints the name.
 */
using GARTEVEX.Core.ObjList;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    public class VCUser : IVarContext
    {
        /// <summary>
        /// Read without a null check in Resolve and ToString, so a user object must be supplied.
        /// </summary>
        UserInfo user;

        public static void SetInfo()
        {
            VarInfo.list["VCUser"] = new List<VarInfo> {
                new VarInfo ("name","Name","VCString"){},
                new VarInfo ("descr","Description","VCString"){},
            };
        }

        public VCUser(UserInfo user)
        {
            this.user = user;
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            switch (var.Trim().ToLower())
            {
                case "name": return new VCString(user.name);
                case "descr": return new VCString(user.descr);
                default: return ret;
            }
        }

        public override string ToString()
        {
            return user.name;
        }
    }
}
