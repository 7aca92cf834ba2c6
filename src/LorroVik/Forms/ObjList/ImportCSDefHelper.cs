/*
 * Checks and creates the rows of a CSV import of csDef entries. It supports creating only, with
 * name, description and parent columns. CanStart checks that the name and parent columns are
 * mapped and resets per-run state. ProcessLine then checks the name in one pass, reads parent and
 * description in a second, and adds the entry when the row is free of errors and create is true.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class ImportCSDefHelper : ImportHelper
    {
        /// <summary>
        /// Names accepted in this run, in upper case, so the duplicate check ignores case.
        /// </summary>
        private HashSet<string> csNames;

        /// <summary>
        /// Turns off custom fields and updating for this import and sets the string-table keys for
        /// the create caption and window title.
        /// </summary>
        public ImportCSDefHelper() : 
                            base(null)
        {
            stridCreate = "t_crea_grp";
            stridTitle = "frmImpGrp";
            hasCusFields = false;
            canUpdate = false;
        }

        public override void FillAvailableTypes(object FillParam)
        {
            availableTypes.Add(impColType.name);
            availableTypes.Add(impColType.descr);
            availableTypes.Add(impColType.parent);
        }

        /// <summary>
        /// Both a name and a parent column must be mapped; otherwise a message is shown and false
        /// is returned. The error count and name set are reset so each run starts fresh.
        /// </summary>
        public override bool CanStart()
        {
            int i = 0;
            for (; i < map.Count; i++)
                if (map[i].type == impColType.name) break;
            if (i == map.Count)
            {
                MsgBox.Show("e_imp_no_name");
                return false;
            }

            for (i = 0; i < map.Count; i++)
                if (map[i].type == impColType.parent) break;
            if (i == map.Count)
            {
                MsgBox.Show("e_imp_no_parent");
                return false;
            }

            data.ErrorCount = 0;

            // Make sure no two line items are named the sae
            csNames = new HashSet<string>();

            return true;
        }

        /// <summary>
        /// Always returns true; errors are reported through entry.error, entry.hasError and
        /// data.ErrorCount.
        /// </summary>
        public override bool ProcessLine(ImpEntry entry, bool create)
        {
            // Even error free, one should go through each cell because a single line
            // may contain dublicates - warning should be generated
            int i;
            csDefInfo csDef = null;
            bool hasError = false;
            Guid id;
            string str = "";
            string csName = "";

            if (!IsUpdate)
            {
                csDef = new csDefInfo();
                csDef.SetDefaults();
            }

            // Handling routinely drecognized fields whose behavior does (not) depend on request type
            // Name has to be processed before the others because during update, it is used to
            // identify the row that should be updated
            for (i = 0; !hasError && i < map.Count; i++)
            {
                // First pass handles only the name, and the !hasError loop condition stops at the
                // first bad cell.
                switch (map[i].type)
                {
                    case impColType.name:
                        if (entry.cols.Count > i)
                            str = entry.cols[i].Trim();
                        else
                            str = "";
                        csName = str;
                
                        if (str == "")
                        {
                            entry.error = StrTable.GetString("e_ai_no_name");
                            entry.hasError[i] = true;
                            hasError = true;
                            break;
                        }
                        if (str.Length > 60)
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_long_name"), 60);
                            entry.hasError[i] = true;
                            hasError = true;
                            break;
                        }
                        // The check ignores case against names accepted earlier in this run; for
                        // example, "Rent" then "RENT" is a duplicate.
                        if (csNames.Contains(str.ToUpper()))
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_dup_name"), str);
                            entry.hasError[i] = true;
                            hasError = true;
                            break;
                        }

                        // The name must not already exist among the stored csDef entries.
                        id = OLManager.csDefs.GetIdFromDatabase(str);
                        if (id != Guid.Empty)   // Entry with same name exists 
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_exsists"), str);
                            entry.hasError[i] = true;
                            hasError = true;
                            break;
                        }

                        csDef.name = str;
                        break;
                }
            }

            // Handle the rest of the fields
            for (i = 0; !hasError && i < map.Count; i++)
            {
                if (entry.cols.Count > i)
                    str = entry.cols[i].Trim();
                else
                    str = "";
            
                // Unlike the account import, empty cells are not skipped here. An empty
                // description is copied as an empty string, and an empty parent still goes through
                // the group lookup.
                switch (map[i].type)
                {
                    case impColType.parent:
                        if (entry.cols.Count > i)
                            str = entry.cols[i].Trim();
                        else
                            str = "";
                        
                        // The parent is looked up among csGroups by name.
                        id = OLManager.csGroups.GetIdFromDatabase(str);
                        if (id == Guid.Empty)
                        {
                            entry.error = string.Format(StrTable.GetString("e_badarent"), str);
                            entry.hasError[i] = true;
                            hasError = true;
                        }
                        csDef.parent = id;
                        break;

                    case impColType.descr:
                        csDef.descr = str;
                        break;
                }
            }

            if (hasError)
                data.ErrorCount++;
            else
            {
                // The name is recorded even when create is false, so a check-only pass still
                // catches repeats within the file.
                csNames.Add(csName.ToUpper());
                if (create)
                {
                    csDef.Truncate();
                    OLManager.csDefs.gcAdd(csDef);
                }
            }
            return true;
        }
    }
}
