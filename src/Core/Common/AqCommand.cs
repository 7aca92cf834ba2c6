/*
 * Keeps a tree of command entries. Each entry has an id (strid), a command string (cmd) and flags
 * that control when it is available. Find walks the tree depth-first by id. AddToLookup flattens
 * the tree into a dictionary keyed by cmd.
 */
namespace Gartevex.Core.Common
{
    using GARTEVEX.Core.Common;
    using System.Collections.Generic;

    public class AqCommand
    {
        public URF unRelFeature;
        public bool isGSTOnly;
        public bool isNonGSTOnly;
        public string strid;
        public string cmd;
        public bool isAdminOnlyTask;
        public bool isInternal;
        public bool isAvailableInReadonly;
        public bool isDiabled;
        public string featureAccess;
        /// <summary>
        /// Child commands, or null for a leaf; both Find and AddToLookup check for null before
        /// recursing.
        /// </summary>
        public List<AqCommand> subCommands;
        public bool needCostCenterOn;
        public bool needInventoryOn;
        public bool needNetworkMode;

        /// <summary>
        /// Copies only the id, the command, read-only availability and unRelFeature. subCommands is
        /// set to null, so the copy is a leaf even when src had children, and the GST, admin,
        /// disabled and need* flags stay false.
        /// </summary>
        public AqCommand(AqCommand src)
        {
            this.strid = src.strid;
            this.cmd = src.cmd;
            this.subCommands = null;
            this.isAvailableInReadonly = src.isAvailableInReadonly;
            this.unRelFeature = src.unRelFeature;
        }

        /// <summary>
        /// Builds an entry that is available in read-only mode from a single id; for example, brid
        /// "x1" gives strid "rm_x1" and cmd "br:x1".
        /// </summary>
        public AqCommand(string brid)
        {
            this.strid = "rm_" + brid;
            this.cmd = "br:" + brid;
            this.isAvailableInReadonly = true;
            this.subCommands = null;
            this.unRelFeature = URF.none;
        }

        public AqCommand(string strid, string cmd)
        {
            this.strid = strid;
            this.cmd = cmd;
            this.subCommands = null;
            this.unRelFeature = URF.none;
        }

        /// <summary>
        /// Pre-order search: checks this node, then each child subtree in list order, and returns
        /// the first match, or null when no node in the subtree has that id.
        /// </summary>
        public AqCommand Find(string id)
        {
            if (id == this.strid)
            {
                return this;
            }
            if (this.subCommands != null)
            {
                foreach (AqCommand command in this.subCommands)
                {
                    AqCommand command2 = command.Find(id);
                    if (command2 != null)
                    {
                        return command2;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Entries with a null or empty cmd are not added, but their children still are. A later
        /// node with the same cmd replaces the earlier one, because the indexer assignment
        /// overwrites instead of throwing.
        /// </summary>
        internal void AddToLookup(Dictionary<string, AqCommand> lookup)
        {
            if (!string.IsNullOrEmpty(this.cmd))
            {
                lookup[this.cmd] = this;
            }
            if (this.subCommands != null)
            {
                foreach (AqCommand command in this.subCommands)
                {
                    command.AddToLookup(lookup);
                }
            }
        }
    }
}
