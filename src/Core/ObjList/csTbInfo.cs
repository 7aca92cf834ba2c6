/*
 * A trial-balance row: group flag, nesting depth, id and its op, dr and cr sums.
 */
namespace GARTEVEX.Core.ObjList
{
    using System;

    public class csTbInfo
    {
        public uint indent;
        public bool isGrp;
        public System.Guid id;
        public decimal op;
        public decimal cr;
        public decimal dr;
    }
}
