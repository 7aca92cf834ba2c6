using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
namespace GARTEVEX.Core.Browsers
{
    //represents a line in a BSPL, which is either a sposored group tree
    //or a pseudo-account
    public class BSPLEnty
    {
        public BSPLEntryType type;
        public GroupTreeNode tree;
        public decimal amount;
        public decimal prevYear;
        public bool noTotals;
        public uint cellattr;
        /// <summary>
        /// Only group entries are expected to carry a tree. A group entry whose tree is null fails
        /// here.
        /// </summary>
        public override string ToString()
        {
            if (type == BSPLEntryType.group)
            {
                return tree.grp.name;
            }
            else
            {
                return type.ToString();
            }
        }
    }
}
