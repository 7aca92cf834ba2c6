/*
 * Decides which split lines pass a filter: all of them, those whose account is under a group, or
 * those whose item is under an item group. The parsing constructor reads type and grp from a brace
 * block. CanPass tests a split against the result, and GetSource writes it back using the group's
 * name.
 */
using System;
using GARTEVEX;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Printing.VouPrn
{
    public class VPRepeatFilter
    {
        public VPRepeatFilterType type;
        public Guid grpid;

        public VPRepeatFilter()
        {
            type = VPRepeatFilterType.none;
        }

        public VPRepeatFilter(VPFCommandProvider cp)
        {
            type = VPRepeatFilterType.none; 
            cp.Expect("{");
            while (cp.GetCommand())
            {
                switch (cp.cmd)
                {
                    case "}":
                        cp.EndElement(); 
                        return;
                    case "grp":
                        // grp is resolved using the type already read, so type must come first.
                        // While type is still none, the group is ignored.
                        switch (type)
                        {
                            case VPRepeatFilterType.accUnder:
                                grpid = OLManager.Groups.GetId(cp.arg.Trim());
                                break;
                            case VPRepeatFilterType.itemUnder:
                                grpid = OLManager.IGroups.GetId(cp.arg.Trim());
                                break;
                        }
                        break;
                    case "type":
                        // The value is matched exactly and without trimming, so it must follow the
                        // colon directly.
                        switch (cp.arg)
                        {
                            case "accUnder":
                                type = VPRepeatFilterType.accUnder;
                                break;
                            case "itemUnder":
                                type = VPRepeatFilterType.itemUnder;
                                break;
                            default:
                                throw new VPFException("Unexpected type '" + cp.arg + "'. Supported types are accUnder and itemUnder", cp);
                        }
                        break;
                    default:
                        cp.UnknownCommand();
                        break;
                }
            }
            throw new VPFException("Unexpected end of file while parsing VPRepeatFilter", cp);
        }

        internal bool CanPass(aSplitInfo split)
        {
            switch (type)
            {
                case VPRepeatFilterType.none:
                    return true;
                case VPRepeatFilterType.accUnder:
                    // A split with no account never passes.
                    return split.acc != Guid.Empty && OLManager.Accounts.IsUnder(split.acc, grpid);
                case VPRepeatFilterType.itemUnder:
                    return split.item != Guid.Empty && OLManager.Items.IsUnder(split.item, grpid);
            }
            // Returns false for any type not listed above.
            return false;
        }

        internal string GetSource(string indent)
        {
            switch (type)
            {
                case VPRepeatFilterType.accUnder:
                    return "filter\r\n{\r\ntype:accUnder\r\ngrp:" + OLManager.Groups.GetName(grpid) + "\r\n}\r\n";
                case VPRepeatFilterType.itemUnder:
                    return "filter\r\n{\r\ntype:itemUnder\r\ngrp:" + OLManager.IGroups.GetName(grpid) + "\r\n}\r\n";
            }
            // A none filter writes nothing, so the default is left out of the source.
            return "";
        }
    }
}
