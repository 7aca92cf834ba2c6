/*
 * Imports item records from mapped columns, either creating new items or updating existing items
 * that are found by name. FillAvailableTypes chooses which column types may be mapped, and
 * CanStart checks the mapping and builds the per-run state. CanStart must run before any
 * ProcessLine call, because the name and code sets and the custom field tables are created there
 * and are null until then. ProcessLine checks a line in two passes and writes the item, its custom
 * fields, its opening quantity and its default prices only when the line has no error and create
 * is true. ProcessLine always returns true; a bad line is marked on the entry and counted in
 * data.ErrorCount.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Gartevex.LorroVik.Forms.ObjList;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Browsers;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

using Gartevex.Core;
using Gartevex.Core.Common;
using GARTEVEX.Core.OLHelper;

#endregion

namespace Gartevex.LorroVik.Forms.ObjList
{
    /// <summary>
    /// Import Item
    /// </summary>
    public class ImportItemHelper : ImportHelper
    {
        /// <summary>
        /// Set when opening balances cannot be imported outside the first accounting year, or when
        /// the user agrees to import without an opening balance column. CanStart reads it only in
        /// create mode.
        /// </summary>
        private bool AsssumeOpBalZero;
        /// <summary>
        /// Same as the opening balance flag, but for the opening value column.
        /// </summary>
        private bool AsssumeOpValZero;
        /// <summary>
        /// Upper-cased names of lines already accepted in this run, so a later line whose name
        /// differs only in case is still rejected as a duplicate. CanStart resets it.
        /// </summary>
        private HashSet<string> itemNames; // upper case name
        /// <summary>
        /// Upper-cased item codes of lines already accepted in this run, used like itemNames for
        /// duplicate codes.
        /// </summary>
        private HashSet<string> itemCodes; // upper case code
        /// <summary>
        /// Maps each mapped custom field id to the item group ids whose context list includes that
        /// field. ProcessLine rejects a value whose item parent is not in this set.
        /// </summary>
        private System.Collections.Generic.Dictionary<Guid, System.Collections.Generic.HashSet<Guid>> cfGrp;
        /// <summary>
        /// Maps each mapped custom field id to the list string of the group names it applies to,
        /// built together with cfGrp.
        /// </summary>
        private Dictionary<Guid, string> szCfGrp;
        /// <summary>
        /// Maps a custom field id to its definition type. Only fields whose definition was found
        /// get an entry, and ProcessLine ignores values for fields that have no entry.
        /// </summary>
        private Dictionary<Guid, int> cfType;

        /// <summary>
        /// Godown that receives the opening quantity record. The constructor sets it to the id
        /// found for the name "Main Godown".
        /// </summary>
        public Guid selectedGodown;

		/// <summary>
		/// Constructor
		/// </summary>
		public ImportItemHelper() : base(null)
		{
            // String table keys for the create and update texts, the update button and the form
            // title.
            this.stridCreate = "t_crea_item";
            this.stridUpdate = "t_upd_item";
            this.stridUpdateBtn = "b_upd_item";
            this.stridTitle = "frmImpItem";
            this.cusFldType = CFSrcType.items;
            // Looks up the default godown by name. The caller can change this public field before
            // the import starts.
            selectedGodown = OLManager.Godowns.GetId("Main Godown");
        }

		/// <summary>
		/// Fill available list
		/// </summary>
		public override void FillAvailableTypes(Object FillParam)
		{
			/*
			 * details
			 */
			availableTypes.Add(impColType.name);
			// The name, print name, description and supply type columns are offered in both create
			// and update mode.
			availableTypes.Add(impColType.prName);
			availableTypes.Add(impColType.descr);
			availableTypes.Add(impColType.item_supply_type);
			
			// The parent group and item type can only be set when items are created, so these
			// columns are not offered for updates.
			if(!IsUpdate)
			{
				availableTypes.Add(impColType.parent);
				availableTypes.Add(impColType.item_type);
			}
			
			/*
			 * for first year items
			 */
			if(GARTEVEX.Core.OLHelper.Company.IsFirstAccountingYear())
			{
				// Opening balance and value columns are offered only in the first accounting year.
				availableTypes.Add(impColType.opbal);
				availableTypes.Add(impColType.opval);
			}
			else
			{
				// In later years both opening amounts are assumed to be zero, so CanStart does not
				// ask about the missing columns.
				AsssumeOpBalZero = true;
				AsssumeOpValZero = true;
			}

			/*
			 * UOM
			 */
			availableTypes.Add(impColType.item_unit);
			// Number of decimal digits for the item's quantity unit.
			availableTypes.Add(impColType.item_digits);


            availableTypes.Add(impColType.item_code);
            // The HSN column is offered only when the company setting IsIndiaGST is on.
            if (Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST)
                availableTypes.Add(impColType.item_hsn);
			availableTypes.Add(impColType.item_min_qty);
			availableTypes.Add(impColType.item_max_qty);
			
			availableTypes.Add(impColType.item_purc_price);
			availableTypes.Add(impColType.item_sale_price);

            // The UQC and UQC ratio columns also depend on the IsIndiaGST setting.
            if (Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST) {
                this.availableTypes.Add(impColType.item_uqc);
                this.availableTypes.Add(impColType.item_uqc_ratio);
            }
        }

        /// <summary>
        /// Checks that the mapping holds the columns that are needed, then prepares the per-run
        /// state. It returns false, after showing a message, if the mapping is not usable.
        /// </summary>
        public override bool CanStart()
        {


            // The index i ends equal to map.Count exactly when the loop found no column of the
            // wanted type. The same check follows each search below.
            int i = 0;

            for (; i < this.map.Count; i++)
			{
				if(this.map[i].type == impColType.name)
					break;
			}

			if(i == this.map.Count)
			{
				// A name column is needed in both modes, because updates find the item by its
				// name.
				MsgBox.Show("e_imp_no_name");
				return false;
			}

			// In create mode the item type and parent group columns are also needed.
			if(!IsUpdate)
			{
				for (i = 0; i < this.map.Count; i++)
				{
					if(this.map[i].type == impColType.item_type)
						break;
				}

				if(i == this.map.Count)
				{
					MsgBox.Show("e_imp_no_itemtype");
					return false;
				}

				for (i = 0; i < this.map.Count; i++)
				{
					if(this.map[i].type == impColType.parent)
						break;
				}

				if(i == this.map.Count)
				{
					MsgBox.Show("e_imp_no_parent");
					return false;
				}//end if

				/**************
				 * First Year items
				 */

				if(!AsssumeOpBalZero)
				{
					for (i = 0; i < this.map.Count; i++)
					{
						if(this.map[i].type == impColType.opbal)
							break;
					}

					if(i == this.map.Count)
					{
						// If the opening balance column is missing, the user is asked whether to
						// continue with zero. Any answer other than yes cancels the start.
						if(MsgBox.Show("n_imp_opbal_zero") != Gartevex.Core.UIProvider.MessageResponce.yes)
							return false;

						AsssumeOpBalZero = true;
					}

				}

				// Works the same way as the opening balance check, but for the opening value.
				if(!AsssumeOpValZero)
				{
					for (i = 0; i < this.map.Count; i++)
					{
						if(this.map[i].type == impColType.opval)
							break;
					}

					if(i == this.map.Count)
					{
						if(MsgBox.Show("n_imp_opval_zero") != Gartevex.Core.UIProvider.MessageResponce.yes)
							return false;

						AsssumeOpValZero = true;
					}

				}
			}//end if (!IsUpdate)

			// The error count and the duplicate sets are reset here, so each start begins a fresh
			// run.
			this.data.ErrorCount = 0;

            this.itemNames = new HashSet<string>();
            this.itemCodes = new HashSet<string>();


            // Custom Fields
            cfGrp = new System.Collections.Generic.Dictionary<Guid, System.Collections.Generic.HashSet<Guid>>();
            szCfGrp = new Dictionary<Guid, string>();
            cfType = new Dictionary<Guid, int>();
            // For each mapped custom field column, records the item groups the field is used in,
            // the names of those groups, and the field's type. ProcessLine uses these to check
            // values per line.
            for (i = 0; i < map.Count; i++)
            {
                if (map[i].type == impColType.cusfld)
                {
                    // The group set is created even when the field definition is not found, but
                    // cfType gets no entry in that case, so ProcessLine skips the column.
                    cfGrp[map[i].id] = new System.Collections.Generic.HashSet<Guid>();
                    System.Collections.Generic.List<CFContextId> cfcl;
                    CSVList actGrp = new CSVList();
                    cfcl = OLManager.CFContexts.GetUsageList(map[i].id);

                    CusFldDefInfo cfd = (CusFldDefInfo)OLManager.CusFldDefs.gcGet(map[i].id);
                    if (cfd != null)
                    {
                        cfType[map[i].id] = cfd.type;
                        foreach (CFContextId cfc in cfcl)
                        {
                            // Only contexts whose type is the items source type count. Usage of
                            // the field by other kinds of object is ignored.
                            if (cfc.type == (int)CFSrcType.items)
                            {
                                cfGrp[map[i].id].Add(cfc.groupId);
                                actGrp.Add(OLManager.IGroups.GetName(cfc.groupId));
                            }
                        }
                        szCfGrp[map[i].id] = actGrp.GetListString();
                    }
                }
            }

            return true;
		}// end fun CanStart

		/// <summary>
		/// If there are more than one line to be added create before adding all
		/// lines, else create is recieved as false.
		/// </summary>
		public override bool ProcessLine(ImpEntry entry, bool create)
		{
			// The line is handled in two passes. The first pass resolves the item, by creating a
			// new one or loading one by name, and sets its parent. The second pass reads every
			// other column, because custom field checks need the item's parent group.
			int i;

			ItemInfo	itmInfo = null;

			bool hasError = false;
			Guid			id;
			
			string		name = "";
            string code = "";
			string		temp;
            // Collects custom field values for this line. In update mode it is first filled with
            // the item's stored values, so only non-empty cells change them.
            CachedCustomFields cachedFields = new CachedCustomFields();
            // The prices stay null when their column is missing or blank, and null is passed on to
            // SetDefaultPrices.
            decimal? salePr=null, purcPr=null;
            decimal ld;

            // Null means no value came from the file. In update mode this keeps the stored opening
            // amounts; in create mode it becomes zero.
            decimal? openingBalance = null, openingValue = null;

			// In create mode a new item with default values is built here. In update mode itmInfo
			// stays null until the name column loads the item.
			if(!IsUpdate)
			{
				itmInfo = new ItemInfo();
				itmInfo.SetDefaults();
			}



			// The loop stops at the first error, so only one error message is kept for each line.
			for (i = 0; (!hasError) && i < this.map.Count; i++)
			{
				switch(this.map[i].type)
				{
					case impColType.name:
						name = "";

						// A short line that lacks this cell counts as an empty name.
						if(entry.cols.Count > i)
							name = entry.cols[i].Trim();

						//Name Validation*
						if(name == "")
						{
							entry.error = StrTable.GetString("e_ai_no_name");
							entry.hasError[i] = true;
							hasError = true;

						}else if(name.Length > 60)
						{
							entry.error = string.Format(StrTable.GetString("e_ai_long_name"), 60);
							entry.hasError[i] = true;
							hasError = true;
						
						}else if(this.itemNames.Contains(name.ToUpper()))
						{
							entry.error = string.Format(StrTable.GetString("e_ai_dup_itemname"), name);
							entry.hasError[i] = true;
							hasError = true;

						}else
						{
							id = OLManager.Items.GetIdFromDatabase(name);

							// In update mode the name must already exist in the database and
							// selects the item to change. In create mode it must not exist yet.
							if(IsUpdate)
							{
								if(id == System.Guid.Empty)
								{
									entry.error = string.Format(StrTable.GetString("e_ai_item_notfound"), name);
									entry.hasError[i] = true;
									hasError = true;

								}else
								{
									itmInfo = (ItemInfo)OLManager.Items.gcGet(id);
                                    cachedFields.Read(id);
								}
								
							}else if(id != System.Guid.Empty)
							{
								entry.error = string.Format(StrTable.GetString("e_ai_item_exsists"), name);
								entry.hasError[i] = true;
								hasError = true;

							}else
							{
								itmInfo.name = name;
							}
						}
						break;
					case impColType.parent:
						
						if(entry.cols.Count > i)
							temp = entry.cols[i].Trim();
						else
							temp = "";

						// An empty or unknown group name gives Guid.Empty, which is reported as an
						// error.
						id = OLManager.IGroups.GetIdFromDatabase(temp);

						if(id == System.Guid.Empty)
						{
							entry.error = string.Format(StrTable.GetString("e_badarent"), temp);
							entry.hasError[i] = true;
							hasError = true;
						}

						// The parent is assigned even when it failed to resolve, but an error line
						// is never saved.
						itmInfo.parent = id;

						break;
				}//end switch
			}//end for


            #region Cusfld
            // This second pass skips blank cells, so a blank cell leaves the default or stored
            // value unchanged.
            for (i = 0; (!hasError) && i < this.map.Count; i++)
            {
                if (entry.cols.Count > i)
                    temp = entry.cols[i].Trim();
                else
                    temp = "";

                if (temp == "")
                    continue;

                switch (map[i].type)
                {
                    // The parent is already handled in the first pass. The other listed column
                    // types are not used for items and are ignored.
                    case impColType.parent:
                    case impColType.depr_half:
                    case impColType.depr_whole:
                    case impColType.party_track_osb:
                    case impColType.party_prlist:
                    case impColType.party_cr_period:
                    case impColType.item:
                    case impColType.forceBal:
                        continue;
                    case impColType.item_supply_type:

                        // Accepts g or goods and s or service, in any case.
                        switch (temp.ToLower())
                        {
                            case "g":
                            case "goods":
                                itmInfo.isServiceItem = false;
                                break;

                            case "s":
                            case "service":
                                itmInfo.isServiceItem = true;
                                break;

                            default:
                                entry.error = string.Format(StrTable.GetString("e_ai_bad_supplytype"), temp);
                                entry.hasError[i] = true;
                                hasError = true;
                                break;
                        }
                        break;


                    case impColType.item_type:


                        // Accepts the short letter or the full word for each item type, in any
                        // case. For example, "E" and "Expense Item" both give an expense item.
                        switch (temp.ToLower())
                        {
                            case "i":
                            case "item":
                                itmInfo.itemType = ieItemType.item;
                                break;


                            case "expense":
                            case "expenses item":
                            case "expense item":
                            case "e":
                                itmInfo.itemType = ieItemType.expitem;
                                break;


                            case "asset":
                            case "asset item":
                            case "a":
                                itmInfo.itemType = ieItemType.assetitem;
                                break;


                            default:
                                entry.error = string.Format(StrTable.GetString("e_ai_bad_itemtype"), temp);
                                entry.hasError[i] = true;
                                hasError = true;
                                break;
                        }
                        break;

                    case impColType.item_code:
                        code = temp;

                        if (code.Length > 60)
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_long_code"), 60);
                            entry.hasError[i] = true;
                            hasError = true;

                        }
                        else if (this.itemCodes.Contains(code.ToUpper()))
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_dup_code"), code);
                            entry.hasError[i] = true;
                            hasError = true;

                        }
                        else
                        {
                            id = OLManager.Items.GetIdWithCodeFromDatabase(code);

                            // A code found in the database is refused unless this is an update and
                            // the code already belongs to the same item. This lets an item keep
                            // its own code.
                            if (id != System.Guid.Empty && !(IsUpdate && id == itmInfo.id))
                            {
                                entry.error = string.Format(StrTable.GetString("e_ai_code_exsists"), code);
                                entry.hasError[i] = true;
                                hasError = true;

                            }
                            else
                            {
                                itmInfo.code = code;
                            }
                        }
                        break;

                    case impColType.item_digits:

                        int digits = 0;
                        // GetIntField returns true when the text is not a valid number. In that
                        // case it presumably sets the entry error itself, since this code does
                        // not.
                        hasError = GetIntField(temp, entry, i, map[i].type, ref digits);

                        if (!hasError)
                        {
                            //if the count is decreased and items are present show an error
                            if (IsUpdate && digits < itmInfo.puDigits)
                            {
                                entry.error = string.Format(StrTable.GetString("t_imp_dp_dec"), itmInfo.puDigits);
                                entry.hasError[i] = true;
                                hasError = true;
                            }
                        }

                        itmInfo.puDigits = digits;

                        break;
                    case impColType.item_purc_price:

                        ld = 0;
                        hasError = GetAmtField(temp, entry, i, map[i].type, ref ld);
                        // The price becomes non-null once its cell is non-blank, even if the parse
                        // failed, but an error line is never saved.
                        purcPr = ld;
                        break;

                    case impColType.item_sale_price:

                        ld = 0;
                        hasError = GetAmtField(temp, entry, i, map[i].type, ref ld);
                        salePr = ld;
                        break;

                    case impColType.descr:
                        itmInfo.descr = temp;
                        break;

                    case impColType.prName:
                        if (temp.Length > 60)
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_long_prname"), 60);
                            entry.hasError[i] = true;
                            hasError = true;

                        }
                        else
                        {
                            itmInfo.prName = temp;
                        }
                        break;

           

                    case impColType.item_uqc:
                        itmInfo.uqc = temp;
                        // GetIndex returns -1 when the text is not a known unit quantity code.
                        if (UQC.GetIndex(itmInfo.uqc) == -1) {
                            entry.error = string.Format(StrTable.GetString("e_imp_baduqc"), temp);
                            entry.hasError[i] = true;
                            hasError = true;
                        }
                        break;
                    case impColType.item_uqc_ratio:
                        if (temp.Trim() == "")
                            break;
                        hasError = GetAmtField(temp, entry, i, map[i].type, ref itmInfo.uqcratio);
                        // A ratio of zero is refused, whether it was typed as zero or was left at
                        // zero by a failed parse.
                        if (itmInfo.uqcratio == 0) {
                            entry.error = StrTable.GetString("e_imp_uqc_zero");
                            entry.hasError[i] = true;
                            hasError = true;
                        }

                        break;
                    case impColType.item_hsn:
                        itmInfo.hsnSac = temp;
                        break;
                    case impColType.item_min_qty:

                        hasError = GetAmtField(temp, entry, i, map[i].type, ref itmInfo.minQty);
                        break;

                    case impColType.item_max_qty:

                        hasError = GetAmtField(temp, entry, i, map[i].type, ref itmInfo.maxQty);
                        break;

                    case impColType.item_unit:
                        itmInfo.prUnit = temp;
                        break;

                    case impColType.opbal:
                        // A text containing "Cr" or a minus sign makes the parsed amount negative.
                        if (!Util.CanGetAmount(temp, out ld))
                        {
                            entry.error = string.Format(StrTable.GetString("e_badopbal"), temp);
                            entry.hasError[i] = true;
                            hasError = true;
                        }
                        else if (temp.Contains("Cr") || temp.Contains("-"))
                        {
                            ld = 0 - ld;
                        }

                        openingBalance = ld;
                        break;

                    case impColType.opval:

                        if (!Util.CanGetAmount(temp, out ld))
                        {
                            entry.error = string.Format(StrTable.GetString("e_badopval"), temp);
                            entry.hasError[i] = true;
                            hasError = true;
                        }
                        else if (temp.Contains("Cr") || temp.Contains("-"))
                        {
                            ld = 0 - ld;
                        }

                        openingValue = ld;
                        break;

                    case impColType.cusfld:
                        Guid fldid = this.map[i].id;

                         // Columns for fields with no definition found in CanStart are skipped
                         // without an error.
                         if (this.cfType.ContainsKey(fldid))
                        {
                            // The field must be used by the item's parent group. In update mode
                            // this is the stored parent of the loaded item.
                            if (this.cfGrp[fldid].Contains(itmInfo.parent))
                            {
                                string txt, msg;
                                // IsValid checks the text against the field type and gives back
                                // the text to store, or an error message.
                                if (ieCusFldType.IsValid(fldid, this.cfType[fldid], temp, OLManager.CusFldDefs.GetName(fldid), out txt, out msg))
                                {
                                    cachedFields.data[fldid] = txt;
                                }
                                else
                                {
                                    entry.error = msg;
                                    entry.hasError[i] = true;
                                    hasError = true;
                                }
                            }
                            else
                            {
                                entry.error = string.Format(StrTable.GetString("t_imp_bad_cf_item"), OLManager.CusFldDefs.GetName(fldid), OLManager.IGroups.GetName(itmInfo.parent));
                                entry.hasError[i] = true;
                                hasError = true;
                            }
                        }
                        
                        break;
                }//end switch
            }//end for

            #endregion




			if(hasError)
			{
				this.data.ErrorCount ++;

			}else
			{
                // Names and codes are recorded even when create is false, so a later line in the
                // same run that repeats them is rejected.
                itemNames.Add(name.ToUpper());
                itemCodes.Add(code.ToUpper());


				// When create is false, the line is only validated.
				if(create)
				{
					itmInfo.Truncate();
                    cachedFields.Truncate();
					if(IsUpdate)
					{
                        OLManager.Items.gcSet(itmInfo);
                        cachedFields.Update(itmInfo.id);

                        // The opening quantity is kept for each godown. If the item has no record
                        // for selectedGodown, one is made with the imported amounts or zero.
                        // Otherwise, only the amounts given in the file replace the stored ones.
                        ItemOpQtyInfo opQty = OLManager.ItemOpQtys.GetBalVal(itmInfo.id, selectedGodown);
                        if (opQty == null) {
                            opQty = new ItemOpQtyInfo();
                            opQty.SetDefaults();
                            opQty.godown = selectedGodown;
                            opQty.item = itmInfo.id;
                            opQty.opbal = openingBalance == null ? 0 : (decimal)openingBalance;
                            opQty.opval = openingValue == null ? 0 : (decimal)openingValue;
                            OLManager.ItemOpQtys.SetBalVal(opQty);
                        } else {
                            opQty.opbal = openingBalance == null ? opQty.opbal : (decimal)openingBalance;
                            opQty.opval = openingValue == null ? opQty.opval : (decimal)openingValue;
                            OLManager.ItemOpQtys.SetBalVal(opQty);
                        }

                        OLManager.plHeaders.SetDefaultPrices(itmInfo.id, salePr, purcPr);
					}else
					{
						// The item is added before its custom fields and opening quantity are
						// saved, because these steps use itmInfo.id.
						OLManager.Items.gcAdd(itmInfo);
                        cachedFields.AddNew(itmInfo.id);

                        // Every new item gets an opening quantity record in selectedGodown, with
                        // zero for any amount not given in the file.
                        ItemOpQtyInfo opQty = new ItemOpQtyInfo();
                        opQty.SetDefaults();
                        opQty.godown = selectedGodown;
                        opQty.item = itmInfo.id;
                        opQty.opbal = openingBalance == null ? 0 : (decimal)openingBalance;
                        opQty.opval = openingValue == null ? 0 : (decimal)openingValue;
                        OLManager.ItemOpQtys.SetBalVal(opQty);
                        OLManager.plHeaders.SetDefaultPrices(itmInfo.id, salePr, purcPr);

					}
				}
			}

			return true;
		}

		
	}//end impItemHelper



}//end ns
