/*
 * Holds a standard remark with its id and the user action applied to it, and shows the remark text
 * in lists.
 */
using System;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    public class StdRemEditInfo
    {
        public Guid id;
        public string remark;
        public UserAction action;

        public override string ToString()
        {
            return remark;
        }
    }
}
