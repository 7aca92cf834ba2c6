/*
 * Maps string ids to display text for two languages, English and Marathi, kept in one static
 * dictionary of per-language dictionaries. The static constructor creates both inner tables and
 * then fills them through Init, so every lookup sees complete tables whichever member is touched
 * first. GetString handles a leading '@' as literal text, then tries the table for the current
 * Config.language, then falls back to English, and otherwise returns a visible '<id NOT FOUND>'
 * marker. HasString answers from the English table only. Stored texts may contain {n} markers or
 * inline markup, which are returned untouched.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Threading;
using System.IO;
using GARTEVEX.Core.Common;

namespace Gartevex.Core.Common
{
	/// <summary>
	/// Static holder for the text tables. It has no instance state, so every caller reads the same
	/// two dictionaries. The field is private and only Init writes to it, so the content is fixed
	/// once the static constructor has run and stays the same for the life of the process.
	/// </summary>
	public static class StrTable
	{
		/// <summary>
		/// The outer key is the language and the inner key is the string id. The inner dictionaries
		/// use the default string comparer, so ids are matched ordinally and case-sensitively:
		/// 'crAcc' and 'cracc' are different ids. Only the english and marathi inner tables are
		/// ever created, so indexing the outer dictionary with any other languages value throws
		/// KeyNotFoundException.
		/// </summary>
		static Dictionary<languages , Dictionary<string, string>> strlables = new Dictionary<languages, Dictionary<string,string>>();

		/// <summary>
		/// The runtime runs this once, before the first use of any StrTable member, so callers
		/// never make an explicit setup call. The order inside matters: Init writes through
		/// strlables[lang][id], and that outer lookup throws KeyNotFoundException unless the
		/// language table has already been added. An exception thrown during this constructor would
		/// make every later use of StrTable fail with TypeInitializationException.
		/// </summary>
		static StrTable()
		{
			// The English table has two roles. GetString falls back to it for every language, and
			// it is the only table HasString consults. So any id that callers use must have an
			// entry here, even if another language also defines it.
			strlables[languages.english] = new Dictionary<string, string>();
			// The Marathi table only needs ids whose text is meant to differ. GetString answers
			// any id missing here from the English table, so a partial table still gives text for
			// every English id.
			strlables[languages.marathi] = new Dictionary<string, string>();
			// Called last, after both target tables exist. Init only adds entries to the inner
			// dictionaries and never replaces them.
			Init();
		}
		public static bool HasString( string id )
		{
			// Every id that Init places in the Marathi table also has an English entry, so for the
			// ids defined in Init this answer is the same whichever language is selected.
			return strlables[languages.english].ContainsKey( id );
		}

		public static string GetString(string id)
		{
			// A null id is handled before any character test or dictionary call. That order
			// matters because id[0] would throw NullReferenceException and dictionary lookups
			// reject null keys. The caller gets the visible text "<NULL>" instead of an exception.
			if ( id == null ) return "<NULL>";
			// An id that starts with '@' is treated as literal text. The first character is
			// dropped and no table is consulted, so callers can pass ready-made text through the
			// same call as table ids. For example, "@Total" gives "Total", and a lone "@" gives
			// the empty string. The id != "" test comes first so that an empty id never reaches
			// id[0], which would throw IndexOutOfRangeException.
			if ( id != "" && id[0] == '@' ) return id.Substring( 1 );
			// The current language is read from Config.language on every call, so a change there
			// affects the next lookup and there is no cache to clear. Config is named through the
			// upper-case GARTEVEX.Core.Common namespace; C# treats that as a different namespace
			// from the Gartevex.Core.Common one declared above. If the language value is neither
			// english nor marathi, the outer indexer throws KeyNotFoundException here, before the
			// English fallback is reached.
			if (strlables[GARTEVEX.Core.Common.Config.language].ContainsKey(id))
				return strlables[GARTEVEX.Core.Common.Config.language][id];
			// Fallback for ids the current language lacks. When English is the current language,
			// this repeats the lookup just made and only costs a second hash probe. Example: with
			// marathi selected, "t_vous" has no Marathi entry, so it resolves here to "Vouchers".
			if (strlables[languages.english].ContainsKey(id))
				return strlables[languages.english][id];
			// A missing id produces marked text instead of an exception, so an absent entry shows
			// on screen rather than stopping the caller. Init never stores the empty id, so ""
			// always reaches this line and yields "< NOT FOUND>". For "abc" the result is "<abc
			// NOT FOUND>".
			return "<" + id + " NOT FOUND>";
		}

        /// <summary>
        /// Fills both tables with one indexer assignment per entry. The Dictionary indexer adds a
        /// new key or silently replaces an existing one, so if an id were written twice the later
        /// text would win with no error. Otherwise the order of assignments has no effect on
        /// lookups, because entries are found by key, not position. All literals but one are
        /// verbatim (@"..."): backslashes are literal characters, a double quote has to be written
        /// as two, and line breaks inside the quotes become part of the text.
        /// </summary>
        static private void Init()
        {
			// Ids do not have to carry a prefix. This one, 'crAcc', 'drAcc', 'UseAccount' and
			// 'TaxCalcMatrix' are plain words. Callers must pass them with exactly this spelling
			// and case, or GetString falls through to the NOT FOUND text.
			strlables[languages.english]["AskAccount"] = @"Ask for the account while opening the report";
			// The English entries that follow are grouped by id prefix and kept roughly
			// alphabetical. The 'b_' entries hold short action captions such as Add, Apply and
			// Browse. Most of them have no format markers, so the returned text can be shown as it
			// is.
			strlables[languages.english]["b_acc_det_rules"] = @"Account Detection Rules";
			strlables[languages.english]["b_add"] = @"Add";
			strlables[languages.english]["b_add_cb_vou"] = @"Add Cash / Bank Vouchers";
			strlables[languages.english]["b_add_item"] = @"Add Item";
			// Characters such as '>' and '<' are stored as part of the caption. GetString only
			// inspects the first character of the id, never the stored value, so nothing in a
			// value is treated specially on the way out. 'b_left_remove' and 'b_row_data' begin
			// with '<' and are returned unchanged.
			strlables[languages.english]["b_add_right"] = @"Add >>";
			strlables[languages.english]["b_add_service"] = @"Add Service";
			strlables[languages.english]["b_addvou"] = @"Add Vouchers";
			strlables[languages.english]["b_adj_diff"] = @"Adjust Different Amount";
			strlables[languages.english]["b_apply"] = @"Apply";
			strlables[languages.english]["b_auto_validate"] = @"Automatically Validate Whenever Required";
			strlables[languages.english]["b_backup"] = @"Backup Data";
			strlables[languages.english]["b_barcode_chk_vou"] = @"Print Barcode Stickers for Checked Vouchers";
			strlables[languages.english]["b_barcode_sel_vou"] = @"Print Barcode Stickers for Selected Vouchers";
			// A single-line message with no markers. The entry that follows covers the mixed
			// outcome, where some companies succeed and some fail, and it needs two arguments.
			strlables[languages.english]["b_bkup_done"] = @"Data backup complete.";
			// A multi-line verbatim literal: every line break and blank line between the quotes is
			// part of the returned text. The continuation lines start at the left margin because
			// any indentation there would also become text. It has two markers, {0} and {1}. If
			// the text is passed to String.Format it needs at least two arguments; with fewer,
			// String.Format throws FormatException.
			strlables[languages.english]["b_bkup_done_error"] = @"Failed to backup data for following company / companies

{0}

Successfully backed up data for following company / companies

{1}";
			// Option-style captions like this one are whole phrases rather than verbs. As with
			// every entry, the text is returned exactly as written, including capital letters.
			// Changing the wording here changes it for every caller that uses this id, and for
			// Marathi users too, since there is no Marathi override.
			strlables[languages.english]["b_blankiszero"] = @"Treat Blank Cell as Amount Zero";
			strlables[languages.english]["b_browse"] = @"Browse";
			strlables[languages.english]["b_cancel"] = @"Cancel";
			strlables[languages.english]["b_chk_all"] = @"Check All";
			strlables[languages.english]["b_clear"] = @"Clear";
			strlables[languages.english]["b_close"] = @"Close";
			strlables[languages.english]["b_compile"] = @"Compile";
			strlables[languages.english]["b_cr_acc_f"] = @"Credit Side Accounts (First Entry)";
			strlables[languages.english]["b_cr_acc_r"] = @"Credit Side Accounts (Rest of the Entries)";
			strlables[languages.english]["b_cus_even_ftr"] = @"Customize Even Page Footer";
			strlables[languages.english]["b_cus_even_hdr"] = @"Customize Even Page Header";
			strlables[languages.english]["b_cus_first_hdr"] = @"Customize First Page Header";
			strlables[languages.english]["b_cus_ftr"] = @"Customize Footer";
			strlables[languages.english]["b_cus_hdr"] = @"Customize Header";
			// 'b_del' and 'b_del_vou' both hold "Delete". They are separate keys with separate
			// values, so editing one leaves the other unchanged. Only 'b_del' has a Marathi
			// override, so with marathi selected the two ids return different texts.
			strlables[languages.english]["b_del"] = @"Delete";
			strlables[languages.english]["b_del_chk_vou"] = @"Delete Checked Vouchers";
			strlables[languages.english]["b_del_sel_vou"] = @"Delete Selected Vouchers";
			strlables[languages.english]["b_del_ver"] = @"Delete This Data";
			strlables[languages.english]["b_del_vou"] = @"Delete";
			strlables[languages.english]["b_diff_first_hdr"] = @"Use different header for the first page";
			strlables[languages.english]["b_diff_oe_ftr"] = @"Use different footer for odd and even pages";
			strlables[languages.english]["b_diff_oe_hdr"] = @"Use different header for odd and even pages";
			strlables[languages.english]["b_dr_acc_f"] = @"Debit Side Accounts (First Entry)";
			strlables[languages.english]["b_dr_acc_r"] = @"Debit Side Accounts (Rest of the Entries)";
			// 'b_edit' has a Marathi override, so with marathi selected GetString returns that
			// text. The neighbouring 'b_edit_uid' and 'b_edit_vou' have no override and fall back
			// to these English captions under either language.
			strlables[languages.english]["b_edit"] = @"Edit";
			strlables[languages.english]["b_edit_uid"] = @"Enter User ID";
			strlables[languages.english]["b_edit_vou"] = @"Edit Voucher";
			strlables[languages.english]["b_edprices"] = @"Edit Prices";
			strlables[languages.english]["b_ena_scr"] = @"Enable Scripting";
			strlables[languages.english]["b_forceclose_chk_vou"] = @"Print Force Close Checked Vouchers";
			strlables[languages.english]["b_forceclose_sel_vou"] = @"Print Force Close Selected Vouchers";
			strlables[languages.english]["b_get_lst"] = @"Get List";
			strlables[languages.english]["b_go_error"] = @"Goto Error Line";
			// Two 'b_how_' captions and, further down, 'b_why_prof' belong to the same set of
			// information buttons. Each has its own id, so changing one wording does not affect
			// the others.
			strlables[languages.english]["b_how_prf"] = @"How to Get the Professional Version";
			strlables[languages.english]["b_how_renew"] = @"How to Renew Your License";
			strlables[languages.english]["b_imp_csv"] = @"Import";
			strlables[languages.english]["b_imp_itrems"] = @"Import Items";
			strlables[languages.english]["b_imp_serv"] = @"Import Services";
			strlables[languages.english]["b_inactive_to_bottom"] = @"Move Inactive Entries to Bottom";
			strlables[languages.english]["b_item_grp"] = @"Item Groups";
			strlables[languages.english]["b_learn_more"] = @"Learn More";
			strlables[languages.english]["b_left_remove"] = @"<< Remove";
			strlables[languages.english]["b_lock"] = @"Lock";
			strlables[languages.english]["b_lock_chk_vou"] = @"Lock Checked Vouchers";
			// The lock and unlock captions come in checked and selected variants, each stored
			// under its own id. A caller that shows both variants must look up both ids; there is
			// no shared text that both draw from.
			strlables[languages.english]["b_lock_sel_vou"] = @"Lock  Selected Vouchers";
			strlables[languages.english]["b_lock_ulock"] = @"Lock / Unlock";
			strlables[languages.english]["b_mult_acc_det_rules"] = @"Multiple Rules Matched";
			strlables[languages.english]["b_next"] = @"Next";
			strlables[languages.english]["b_next_err"] = @"Next Error >";
			strlables[languages.english]["b_no_prev"] = @"I Do Not Want to Start Trial";
			strlables[languages.english]["b_no_rmind_month"] = @"Do not Remind Me for Another Month";
			strlables[languages.english]["b_not_now"] = @"Not Now";
			// Trace for an id with an override: with Config.language set to marathi,
			// GetString("b_ok") returns the Marathi text assigned near the end of Init; with
			// english it returns "OK". 'msg_btn_ok' holds the same English text under a different
			// id and has its own Marathi entry, so both follow the language setting.
			strlables[languages.english]["b_ok"] = @"OK";
			strlables[languages.english]["b_open_readonly"] = @"Open to View Data";
			strlables[languages.english]["b_party_acc"] = @"Party Accounts";
			strlables[languages.english]["b_prev"] = @"Previous";
			strlables[languages.english]["b_prev_errr"] = @"< Previous Error";
			strlables[languages.english]["b_prn_chk_vou"] = @"Print Checked Vouchers";
			strlables[languages.english]["b_prn_sel_vou"] = @"Print Selected Vouchers";
			strlables[languages.english]["b_prop"] = @"Properties";
			strlables[languages.english]["b_read_cb"] = @"Read From Clipboard";
			strlables[languages.english]["b_remove"] = @"Remove";
			strlables[languages.english]["b_renum"] = @"Renumber";
			strlables[languages.english]["b_res_err"] = @"Resolve Errors >";
			strlables[languages.english]["b_restore"] = @"Restore";
			// Starts with '<' followed by a space. Because the value is never inspected, this
			// caption cannot be mistaken for the not-found result, which GetString builds in code
			// from the id.
			strlables[languages.english]["b_row_data"] = @"< Raw Data";
			strlables[languages.english]["b_rpt_err"] = @"Report This Error";
			strlables[languages.english]["b_run"] = @"Run";
			strlables[languages.english]["b_sel_grp"] = @"Select Groups";
			strlables[languages.english]["b_set"] = @"Set";
			strlables[languages.english]["b_set_active"] = @"Set Active";
			strlables[languages.english]["b_set_def_acc"] = @"Set an Account for all Entries Without Account";
			strlables[languages.english]["b_set_inactive"] = @"Set Inactive";
			strlables[languages.english]["b_shcut"] = @"Add Short-cut";
			strlables[languages.english]["b_start_prev"] = @"Start Trial";
			strlables[languages.english]["b_surr_now"] = @"Surrender Now";
			// The 'b_ua_' captions label access areas. Each is looked up on its own, so a new area
			// needs a new id here and, if it should be translated, a matching entry in the Marathi
			// table.
			strlables[languages.english]["b_ua_acc"] = @"Accounts Access";
			strlables[languages.english]["b_ua_cf"] = @"Custom Field Access";
			strlables[languages.english]["b_ua_feat"] = @"Features Access";
			strlables[languages.english]["b_ua_menucmd"] = @"Menu Commands";
			strlables[languages.english]["b_ua_rpt"] = @"Reports Access";
			strlables[languages.english]["b_ua_sbr"] = @"Saved Reports Access";
			strlables[languages.english]["b_ua_vou"] = @"Voucher Access";
			strlables[languages.english]["b_uchk_all"] = @"Uncheck All";
			strlables[languages.english]["b_ulock_chk_vou"] = @"Unlock Checked Vouchers";
			strlables[languages.english]["b_ulock_sel_vou"] = @"Unlock  Selected Vouchers";
			// 'b_unlock', 'b_unlock_vou' and 'b_unlockdata' are three different ids. Only
			// 'b_unlockdata' has a Marathi override, so under marathi the other two still return
			// English text.
			strlables[languages.english]["b_unlock"] = @"Unlock";
			strlables[languages.english]["b_unlock_vou"] = @"Unlock for Editing";
			strlables[languages.english]["b_unlockdata"] = @"Unlock Data";
			strlables[languages.english]["b_upd_acc"] = @"Update Accounts";
			strlables[languages.english]["b_upd_item"] = @"Update Items";
			strlables[languages.english]["b_upd_mute"] = @"Do Not Remind Me for Another Month";
			strlables[languages.english]["b_upd_plist"] = @"Update Prices";
			strlables[languages.english]["b_upd_serv"] = @"Update Service";
			// The '>' at the end of this caption is stored text. Like every character in a value,
			// it passes through GetString unchanged.
			strlables[languages.english]["b_update_prev"] = @"UpdatePreview >";
			strlables[languages.english]["b_use_rule"] = @"Use Rule";
			strlables[languages.english]["b_validate"] = @"Validate Now";
			strlables[languages.english]["b_view"] = @"View";
			strlables[languages.english]["b_vou_lock_det"] = @"Why ... Show Details";
			strlables[languages.english]["b_voued_opt"] = @"Voucher Editing Options";
			strlables[languages.english]["b_why_prof"] = @"Why Upgrade";
			// 'bt_' ids sit apart from the 'b_' group. 'bt_chkupd' has a Marathi override.
			// 'mnu_chkupdates' and 'frmUpdateReninder' hold the same English words but have no
			// override, so under marathi these three ids return different texts.
			strlables[languages.english]["bt_chkupd"] = @"Check for Updates";
			strlables[languages.english]["bt_licinfo"] = @"Licence Information";
			// Has a Marathi override near the end of Init. The Marathi value is Latin-script text,
			// and it is returned for this id whenever marathi is selected, even though it is not
			// in Devanagari.
			strlables[languages.english]["cb_show_inactive"] = @"Show Inactive";
			// 'cmdSearchAddr' and 'frmSearchAddr' hold identical text under separate keys. A
			// caller must use whichever id its own code names, and changing one text does not
			// change the other.
			strlables[languages.english]["cmdSearchAddr"] = @"Search Address";
			// Lookups are case-sensitive. "crAcc" finds "Credit Account", while "cracc" returns
			// "<cracc NOT FOUND>" and "CrAcc" returns "<CrAcc NOT FOUND>".
			strlables[languages.english]["crAcc"] = @"Credit Account";
			// The 'ct_' entries are short column-style headings such as Name, Type and Value.
			// 'ct_descr', 'ct_lockupto', 'ct_name', 'ct_opbal' and 'ct_pgrp' have Marathi
			// overrides; the rest fall back to English under marathi.
			strlables[languages.english]["ct_base_report"] = @"Based on Report";
			strlables[languages.english]["ct_byb"] = @"Bill By Bill";
			strlables[languages.english]["ct_category"] = @"Category";
			strlables[languages.english]["ct_comments"] = @"Comments";
			strlables[languages.english]["ct_created_by"] = @"Created By";
			strlables[languages.english]["ct_descr"] = @"Description";
			// The parenthesised part is ordinary text in the value. GetString does not split or
			// strip it.
			strlables[languages.english]["ct_gst"] = @"GST (India)";
			strlables[languages.english]["ct_hsn"] = @"HSN/SAC";
			strlables[languages.english]["ct_item_type"] = @"Item Type";
			strlables[languages.english]["ct_itemcode"] = @"Item Code";
			strlables[languages.english]["ct_lockupto"] = @"Locked Upto";
			strlables[languages.english]["ct_manual_num"] = @"Manual Numbering";
			strlables[languages.english]["ct_name"] = @"Name";
			// Has a Marathi override. 't_opbal' and 'f_opbal_col' hold related English wording
			// under their own ids without overrides, so under marathi only this id changes.
			strlables[languages.english]["ct_opbal"] = @"Opening Balance";
			strlables[languages.english]["ct_opval"] = @"Opening Value";
			strlables[languages.english]["ct_pgrp"] = @"Parent Group";
			strlables[languages.english]["ct_pr_name"] = @"Print Name";
			strlables[languages.english]["ct_prunit"] = @"Primary Unit";
			strlables[languages.english]["ct_public"] = @"Is Public";
			strlables[languages.english]["ct_purc_type"] = @"Purchase Type";
			strlables[languages.english]["ct_reset"] = @"Reset";
			strlables[languages.english]["ct_role"] = @"Role";
			strlables[languages.english]["ct_sale_type"] = @"Sale Type";
			strlables[languages.english]["ct_sp_type"] = @"Sale / Purchase Type";
			strlables[languages.english]["ct_supp"] = @"Supply Type";
			strlables[languages.english]["ct_type"] = @"Type";
			// 'ct_uqc' and 'ct_uqc_ratio' sit next to 'frmUQC', 'e_imp_baduqc' and 'y_no_uqc',
			// which spell the same term out in other wording. Each text stands alone.
			strlables[languages.english]["ct_uqc"] = @"Unique Quantity Code";
			strlables[languages.english]["ct_uqc_ratio"] = @"UQC Ratio";
			strlables[languages.english]["ct_val"] = @"Value";
			strlables[languages.english]["ct_vou_type"] = @"Voucher Type";
			// 'cv_amt_st_contain' and 'cv_amt_st_notcontain' differ by the 'not' in both id and
			// text. 't_contains' and 't_not_contain' further down use the same pairing, but they
			// are separate entries with their own wording.
			strlables[languages.english]["cv_amt_st_contain"] = @"Column contains given text";
			strlables[languages.english]["cv_amt_st_notcontain"] = @"Column does not contain given text";
			// Like 'crAcc', this id starts with a lower-case word and an upper-case part, and it
			// has to be passed in exactly that case.
			strlables[languages.english]["dlgCannedScr"] = @"Canned Scripts";
			// The 'dm_' entries are multi-line explanations for refused edits. This one has two
			// markers, {0} and {1}. Its second line starts at the left margin because the line
			// break and everything after it are stored in the text.
			strlables[languages.english]["dm_acc_edit_internal"] = @"The account {0} is system created
You cannot change the {1} of system created accounts.";
			// Two lines and no markers. The quoted name inside the message is fixed text, so if
			// that name changes elsewhere it must also be edited here.
			strlables[languages.english]["dm_defpl_edit"] = @"The price-list 'Default Price List' is system created/
You cannot change the name/description of the 'Default Price List'.";
			// The last line holds only {0}, so whatever is substituted appears on its own line.
			// GetString itself returns the literal characters {0}.
			strlables[languages.english]["dm_no_ch_igrp_parent"] = @"You cannot change the parent of this group because you have created following items under this group:
{0}";
			strlables[languages.english]["dm_no_edit_cf_type"] = @"Once a custom field is created, its type cannot be changed.";
			// Two sentences on two lines and no markers. The break after the first period is a
			// stored line break, not a space.
			strlables[languages.english]["dm_no_edit_unit_ratio"] = @"You can edit the ratio only for the newly created units.
This is an old unit. Cannot change ratio.";
			strlables[languages.english]["dm_no_edit_vnum"] = @"Cannot change the name/description of a built-in series";
			strlables[languages.english]["dm_no_edit_vnum_type"] = @"Cannot change the voucher type as this series is already used.";
			strlables[languages.english]["dm_no_field_access"] = @"You do not have access to change this field";
			strlables[languages.english]["dm_ob_cmplock"] = @"The company data is locked, and hence its opening balance cannot be changed.";
			strlables[languages.english]["dm_ob_lock"] = @"The account is locked, and hence its opening balance cannot be changed.";
			// Long messages may stay on one source line. Dictionary values have no length limit,
			// and this class does no wrapping or trimming.
			strlables[languages.english]["dm_ob_nextyr"] = @"Opening balance can only be set in the first accounting year. If you wish to do the same, please switch to the first accounting year using Company : Previous Year menu option.";
			strlables[languages.english]["dm_ob_rev"] = @"Revenue accounts (like sale, expenses etc.) cannot have opening balance as its reset to zero every year.";
			strlables[languages.english]["dm_pull_item_no_change"] = @"You have pulled this item form {0} and hence cannot change it.";
			// Counterpart of 'crAcc'. It is stored among the 'dm_' and 'e_' entries, and since
			// lookups go by key, that position has no effect.
			strlables[languages.english]["drAcc"] = @"Debit Account";
			// The 'e_' block begins here. Its texts are error messages, and many carry {0}-style
			// markers that GetString returns unfilled.
			strlables[languages.english]["e_access_right_days"] = @"The number of days cannot be less than 0. Setting it to 0.";
			// Contains an empty line between two sentences. The blank line is an actual pair of
			// line breaks inside the literal and shows up in the returned text.
			strlables[languages.english]["e_add_no_del"] = @"This address is used in some vouchers (as billing or shipping address).

Cannot delete this address.";
			// One quoted marker, {0}. The list of valid values is fixed text, so it has to be
			// edited here if the accepted set changes; the two entries after it follow the same
			// pattern.
			strlables[languages.english]["e_ai_bad_itemtype"] = @"Invalid Item Type '{0}'. Valid values are item, service, expense or asset.";
			strlables[languages.english]["e_ai_bad_partytype"] = @"Invalid Party Type '{0}'. Valid values are none, registered and unregistered.";
			strlables[languages.english]["e_ai_bad_supplytype"] = @"Invalid Supply Type '{0}'. Valid values are goods and service.";
			// Quotes one item code through {0}. The next four entries separate codes, item names
			// and account names that repeat within the import data from those already present in
			// the company, each with its own id.
			strlables[languages.english]["e_ai_code_exsists"] = @"Item code '{0}' is already present in the current company.";
			strlables[languages.english]["e_ai_dup_code"] = @"Item Code '{0}' already appeared in the import data.";
			strlables[languages.english]["e_ai_dup_itemname"] = @"Item name '{0}' already appeared in the import data.";
			strlables[languages.english]["e_ai_dup_name"] = @"Account name '{0}' already appeared in the import data.";
			strlables[languages.english]["e_ai_exsists"] = @"Account '{0}' is already present in the current company.";
			// 'e_ai_item_exsists' and 'e_ii_exsists' hold the same text, as do
			// 'e_ai_item_notfound' and 'e_ii_notfound'. Each lookup reads only its own key, so an
			// edit must be made under every id that should change.
			strlables[languages.english]["e_ai_item_exsists"] = @"Item '{0}' is already present in the current company.";
			strlables[languages.english]["e_ai_item_notfound"] = @"Item '{0}' not found.";
			// The three 'too long' messages share one {0} marker for the maximum width. The number
			// is not stored here and has to come from whoever formats the text.
			strlables[languages.english]["e_ai_long_code"] = @"Item code is too long. Maximum width supported is {0}.";
			strlables[languages.english]["e_ai_long_name"] = @"Name is too long. Maximum width supported is {0}.";
			strlables[languages.english]["e_ai_long_prname"] = @"Print Name is too long. Maximum width supported is {0}.";
			strlables[languages.english]["e_ai_no_name"] = @"Account name cannot be blank.";
			strlables[languages.english]["e_ai_notfound"] = @"Account '{0}' not found.";
			// The decimal limit comes in through {0}. By contrast, 'e_max_digits' below writes its
			// limit into the text, so changing that one means editing the literal.
			strlables[languages.english]["e_amt_dp_max"] = @"Too many digits after decimal point. (Max. {0} allowed)";
			strlables[languages.english]["e_amt_no_zero"] = @"The amount cannot be zero";
			strlables[languages.english]["e_apply_calc_no_calc"] = @"Please select the calculation method to apply.";
			strlables[languages.english]["e_apply_calc_no_date"] = @"Please specify the date from which the calculation method should be applicable.";
			strlables[languages.english]["e_apply_calc_no_item"] = @"Please select the items to which the calculation method should be applied.";
			strlables[languages.english]["e_apply_calc_no_partytype"] = @"Please select the party type to which the calculation method should be applied.";
			// Starts with the inline marker "[l]". Such markers are stored as ordinary characters
			// and returned unchanged, since GetString never inspects the value. The line breaks
			// after the first and second lines are part of the text.
			strlables[languages.english]["e_aqman_newer"] = @"[l] Time to Update GARTEVEX
You have upgraded GARTEVEX Manager to higher version, but GARTEVEX version is older.
Please click OK to upgrade GARTEVEX to latest version.";
			// This entry and the next share their first two lines and differ only in the last.
			// They are separate strings, so a wording change to the shared part has to be made in
			// both.
			strlables[languages.english]["e_aqman_notfound"] = @"Cannot detect GARTEVEX Manager.
GARTEVEX needs GARTEVEX Manager running on the server computer.
Please install GARTEVEX Manager on the server computer.";
			strlables[languages.english]["e_aqman_notrunning"] = @"Cannot detect GARTEVEX Manager.
GARTEVEX needs GARTEVEX Manager running on the server computer.
Please make sure GARTEVEX Manager is running on the server.";
			// One marker, {0}, inside parentheses with a space on each side. That spacing is part
			// of the text and appears around whatever is substituted.
			strlables[languages.english]["e_aqman_older"] = @"[l] GARTEVEX Manager is older
You need to install new version (version {0} ) of GARTEVEX Manager on the server computer.
Cannot proceed.";
			// Four lines, including a blank one, and no markers. The parenthesised last line is
			// stored as written, with its full stops.
			strlables[languages.english]["e_ases_no_blank"] = @"Assessable value field cannot be blank.

Please select atleast one entry in the list box.
(You can select more than one items. in such case GARTEVEX will add all the selected amounts.)";
			// Two markers: {0} in quotes on the first line and {1} alone on the last. A multi-line
			// value substituted for {1} keeps its own line breaks below the 'Error:' label.
			strlables[languages.english]["e_backup_fail"] = @"Failed to backup the company '{0}'.
Error:
{1}";
			strlables[languages.english]["e_bad_acc"] = @"Bad Account";
			// Two lines and no markers. 'e_uid_mismatch' further down reports a related mismatch
			// through "[.hl ...]" markers rather than plain text.
			strlables[languages.english]["e_bad_acccode"] = @"The Access Code is incorrect.
You need to provide the correct Access Code to surrender the license.";
			// The four 'e_bad_cf_' messages share the pattern "Invalid value '{0}' for custom
			// field {1}". 'e_bad_cf_list' adds a third marker, {2}, so formatting it needs three
			// arguments where the others need two.
			strlables[languages.english]["e_bad_cf_date"] = @"Invalid value '{0}' for custom field {1}. Please specify a valid date.";
			strlables[languages.english]["e_bad_cf_flag"] = @"Invalid value '{0}' for custom field {1}. The value should be either Yes or No.";
			strlables[languages.english]["e_bad_cf_list"] = @"Invalid value '{0}' for custom field {1}. Valid values are {2}.";
			strlables[languages.english]["e_bad_cf_num"] = @"Invalid value '{0}' for custom field {1}. The value should be a valid number.";
			// Four lines, including a blank one, and no markers. The quoted setting name is fixed
			// text.
			strlables[languages.english]["e_bad_dec_sep"] = @"'Decimal Symbol' for numbers is not set to dot(.) on this computer.
GARTEVEX cannot continue.

To change 'Decimal Symbol' use Region settings from Control Pannel.";
			// The 'e_bad_gst_vnum_' family. The automatic variant has no markers; the manual and
			// length variants each carry one marker, {0}. All of them keep their line breaks as
			// part of the text.
			strlables[languages.english]["e_bad_gst_vnum_auto"] = @"GST allows voucher numbers of maximum length 16, and can contain only numbers, alphabets, slash (/) and dash (-).
The number for this voucher does not comply with these conditions.
Modify your voucher numbering series and renumber the vouchers.";
			// {0} stands alone on the third of four lines, so a list of characters substituted
			// there appears on its own line.
			strlables[languages.english]["e_bad_gst_vnum_char_man"] = @"GST allows voucher numbers to contain only numbers, alphabets, slash (/) and dash (-).
You are using following characters which are not allowed
{0}
Please change the voucher number according to GST rules.";
			strlables[languages.english]["e_bad_gst_vnum_len_man"] = @"GST allows voucher numbers of maximum length 16. The voucher number you have specified is {0} character long.
Please change the voucher number according to GST rules.";
			// The '_mon', '_never' and '_year' variants differ only in the parenthesised
			// assumption. The digits and separators inside the parentheses are fixed text, not
			// placeholders.
			strlables[languages.english]["e_bad_gst_vnum_len_mon"] = @"GST allows voucher numbers of maximum length 16. The voucher number you have specified will be of {0} characters. (assuming maximum 9,999 vouchers per month)
Please change the voucher number according to GST rules.";
			strlables[languages.english]["e_bad_gst_vnum_len_never"] = @"GST allows voucher numbers of maximum length 16. The voucher number you have specified will be of {0} characters. (assuming maximum 99,99,999 vouchers)
Please change the voucher number according to GST rules.";
			strlables[languages.english]["e_bad_gst_vnum_len_year"] = @"GST allows voucher numbers of maximum length 16. The voucher number you have specified will be of {0} characters. (assuming maximum 99,999 vouchers per year)
Please change the voucher number according to GST rules.";
			// No markers. The allowed range is written into the sentence, so it must be edited
			// here if the range changes.
			strlables[languages.english]["e_bad_halfyear_depr"] = @"Days for full year depreciation must be between 1 and 365.";
			strlables[languages.english]["e_bad_parent"] = @"The field '{0}' can only be specified for accounts under {1}.";
			strlables[languages.english]["e_bad_prlist"] = @"Cannot find price list '{0}'.";
			strlables[languages.english]["e_bad_purc_type"] = @"Cannot find purchase type '{0}'";
			strlables[languages.english]["e_bad_sale_type"] = @"Cannot find sale type '{0}'";
			// Two sentences on two lines. The break is stored in the literal.
			strlables[languages.english]["e_bad_vouacc"] = @"Entries marked with red mark have invalid accounts.
Please correct these entries before saving the voucher.";
			// Two markers on two lines: {0} for the given type and {1} for the list after 'Valid
			// voucher types are'. Two arguments are needed.
			strlables[languages.english]["e_bad_vtype"] = @"Voucher type '{0}' is not a valid voucher type.
Valid voucher types are {1}.";
			// 'e_badarent', 'e_badfrbal', 'e_badopbal' and 'e_badopval' each quote a single {0}.
			// Their ids run the words together without underscores, so callers must pass them in
			// that form.
			strlables[languages.english]["e_badarent"] = @"Invalid parent group '{0}'.";
			strlables[languages.english]["e_badfrbal"] = @"Invalid forced balance '{0}'.";
			strlables[languages.english]["e_badopbal"] = @"Invalid opening balance '{0}'.";
			strlables[languages.english]["e_badopval"] = @"Invalid opening value '{0}'.";
			strlables[languages.english]["e_badrow"] = @"This row has some errors.
Please double click the row to edit it and rectify the errors.";
			// The line break stays between 'versions.' and 'Cannot backup', so the second phrase
			// appears on its own line.
			strlables[languages.english]["e_bku_multver"] = @"The company has multiple versions.
Cannot backup";
			strlables[languages.english]["e_bku_ver_mm_newer"] = @"The company that you are trying to backup is created using newer version of GARTEVEX.";
			strlables[languages.english]["e_bku_ver_mm_older"] = @"The company that you are trying to backup is created using older version of GARTEVEX.";
			// Two markers, {0} and {1}, for the two ends of a range. Two arguments are needed.
			strlables[languages.english]["e_bookstart_oor"] = @"Book start date must be between {0} and {1}.";
			strlables[languages.english]["e_cmp_no_open_old"] = @"This company is created with very old version of GARTEVEX, and is not supported by the current version.
To convert this company to latest version, please get in touch with Dalveto.";
			// Reports a multiple-versions condition. 'e_bku_multver' above words a similar
			// condition differently under another id, and both are fixed texts with no markers.
			strlables[languages.english]["e_cmp_open_multver"] = @"This company has multiple versions. You need to select one version before you can start working with it.";
			// The version appears in parentheses through {0}. 'e_cmp_open_old' and
			// 'e_comp_no_open_newer' put it in the same place. The ids differ in prefix ('e_cmp_'
			// versus 'e_comp_'), so each must be called by its own spelling.
			strlables[languages.english]["e_cmp_open_new"] = @"The company is created using a new version ({0}) of GARTEVEX.
This company cannot be opened.
Please install the latest version of GARTEVEX to open this company.";
			strlables[languages.english]["e_cmp_open_old"] = @"This company was created using older version ({0}) of GARTEVEX.
When you open the company, GARTEVEX will upgrade its data to new version.";
			strlables[languages.english]["e_comp_no_open_newer"] = @"This company was created using newer version ({0}) of GARTEVEX.
Cannot open this company.
To open this company, please update GARTEVEX.";
			// {0} stands on its own line after a blank line and is followed by a full stop, so the
			// substituted text ends with that period.
			strlables[languages.english]["e_create_br_error"] = @"Failed to create report.

{0}.";
			// Three lines and no markers. The menu command names inside the text are fixed
			// wording.
			strlables[languages.english]["e_create_yr_not_last"] = @"You are not in the last accounting year.
To create new accounting year, you must be in the last accounting year.
User Company : Next Year command to switch to the next accounting year.";
			// 'e_del_fail' and 'e_del_fail_succ' are a pair. The first needs one argument, {0},
			// for the failed count; the second needs two, adding {1} for the deleted count. The
			// same pairing recurs below for force close, lock and unlock.
			strlables[languages.english]["e_del_fail"] = @"Could not delete {0} voucher(s) for various reasons.";
			strlables[languages.english]["e_del_fail_succ"] = @"Could not delete {0} voucher(s) for various reasons. 
Deteted {1} voucher(s).";
			// The object variants need three and four arguments: {0}, {1} and {2} in the first,
			// and {3} as well in the '_succ' version. With fewer arguments, String.Format throws
			// FormatException.
			strlables[languages.english]["e_del_obj_fail"] = @"Could not delete {0} {1} / {2} for various reasons.";
			strlables[languages.english]["e_del_obj_fail_succ"] = @"Could not delete {0} {1} / {2} for various reasons. 
Deleted {3}.";
			// 'e_del_party' and 'e_del_party2' share their first line, quoting {0}, and name
			// different buttons on the second line.
			strlables[languages.english]["e_del_party"] = @"The account '{0}' used as party is deleted.
Use the 'Party Details' button to change the account.";
			strlables[languages.english]["e_del_party2"] = @"The account '{0}' used as party is deleted.
Use the 'Change' button and select different account.";
			// Two lines with one quoted {0}. The second line states a rule, but the rule is not
			// enforced here; this class only stores the text.
			strlables[languages.english]["e_dp_no_decr"] = @"Decreasing the number of digits after decimal point may create the already entered data invalid.
Hence you cannot set number of digits after decimal point less than '{0}'.";
			strlables[languages.english]["e_drange_operlap"] = @"The specified date range overlaps with {0}.
Please correct the dates.";
			// {0} starts the sentence and {1} is quoted, so the caller supplies the kind of object
			// first and the name second.
			strlables[languages.english]["e_dup"] = @"{0} with name '{1}' already exists. Please give a different name";
			// Two markers on the first line: {0} is the existing item name and {1} the code, both
			// quoted.
			strlables[languages.english]["e_dup_code"] = @"This company already has an item named '{0}' with code '{1}'.
Cannot create another item with same code.";
			strlables[languages.english]["e_dup_entry"] = @"The entry is already present in the list.
Cannot add again.";
			strlables[languages.english]["e_dup_unit"] = @"Unit '{0}' is already present in this item.
Please specify a different name.";
			strlables[languages.english]["e_ecom_gstn"] = @"An e-commerce party must have a default address with GSTIN number.";
			// Two markers separated by a blank line. {0} completes the phrase 'Unexpected error
			// while', so the argument has to read naturally after 'while'.
			strlables[languages.english]["e_exc"] = @"Unexpected error while {0}.

{1}";
			// The three 'e_excl_' messages use blank lines for spacing. Only 'e_excl_no_open' has
			// markers: {0} for a user and {1} for a computer.
			strlables[languages.english]["e_excl_no_lock"] = @"Could not lock the company.

Please close this company from all other computers and try again.";
			strlables[languages.english]["e_excl_no_open"] = @"This company is opened by {0} from computer {1} in exclusive mode.

Cannot open company.";
			strlables[languages.english]["e_excl_not_alone"] = @"This operation needs exclusive access to the company.
The company seems to be opened by other user.

Please close this company from all other computers and try again.";
			// The force-close pair has the same argument counts as the delete pair: one for
			// '_fail', two for '_fail_succ'.
			strlables[languages.english]["e_fclose_fail"] = @"Could not force close {0} voucher(s) as you do not have access rights.";
			strlables[languages.english]["e_fclose_fail_succ"] = @"Could not force close {0} voucher(s) as you do not have access rights.
Force closed {1} voucher(s).";
			strlables[languages.english]["e_gtr_same_sd"] = @"Source and destination godowns cannot be same.";
			strlables[languages.english]["e_ii_dup_name"] = @"Item name '{0}' appears more than once in the import data.";
			strlables[languages.english]["e_ii_exsists"] = @"Item '{0}' is already present in the current company.";
			strlables[languages.english]["e_ii_no_name"] = @"Item name cannot be blank.";
			strlables[languages.english]["e_ii_notfound"] = @"Item '{0}' not found.";
			// 'e_imp_badamt' and 'e_imp_badflag' each take the field name as {0}. 'e_imp_baduqc'
			// takes the rejected code as {0}.
			strlables[languages.english]["e_imp_badamt"] = @"Field '{0}' must me numeric.";
			strlables[languages.english]["e_imp_badflag"] = @"Field '{0}' must me either 'Yes' or 'No'.";
			strlables[languages.english]["e_imp_baduqc"] = @"'{0}' is not a valid UQC (Unique Quantity Code).";
			// The general 'e_imp_no_col' takes the column name as {0}. The 'e_imp_no_*' entries
			// after it write their column name into the text, so each of those ids returns only
			// its own fixed wording.
			strlables[languages.english]["e_imp_no_col"] = @"You must specify the column that contains '{0}' before you can start import.";
			strlables[languages.english]["e_imp_no_forced_bal"] = @"You must specify the column that contains 'Forced Balance' before you can start import.";
			strlables[languages.english]["e_imp_no_item"] = @"You must specify the column that contains 'Item Name' before you can start import.";
			strlables[languages.english]["e_imp_no_itemtype"] = @"You must specify the column that contains 'Item Type' before you can start import.";
			strlables[languages.english]["e_imp_no_name"] = @"You must specify the column that contains 'Name' before you can start import.";
			strlables[languages.english]["e_imp_no_parent"] = @"You must specify the column that contains 'Parent Group' before you can start import.";
			strlables[languages.english]["e_imp_no_price"] = @"You must specify the 'Sale Price' column or 'Purchase Price' column or both before you can start import.";
			strlables[languages.english]["e_imp_uqc_zero"] = @"Unique Quantity Code ratio cannot be zero.";
			strlables[languages.english]["e_impcol_nosel"] = @"Please select either a field or custom field.";
			// Three short messages without markers, for an amount, a date and a quantity.
			strlables[languages.english]["e_invalid_amt"] = @"Invalid amount";
			strlables[languages.english]["e_invalid_data"] = @"Invalid date";
			strlables[languages.english]["e_invalid_qty"] = @"Invalid quantity";
			// The lock pair mirrors the delete pair: one argument for '_fail', two for
			// '_fail_succ'.
			strlables[languages.english]["e_lock_fail"] = @"Could not lock {0} voucher(s) as you do not have access rights,";
			strlables[languages.english]["e_lock_fail_succ"] = @"Could not lock {0} voucher(s) as you do not have access rights.
Locked {1} voucher(s).";
			// No markers. The digit limit is written into the text.
			strlables[languages.english]["e_max_digits"] = @"Too big number. (Max. 12 digits allowed)";
			strlables[languages.english]["e_max_val"] = @"{0} cannot be more than {1}.";
			// {0} stands on its own line between two fixed lines, so a list with line breaks can
			// be substituted.
			strlables[languages.english]["e_missing_filter_col"] = @"Cold not find following column(s)
{0}
Filters set on these column(s) are deleted.";
			// The printer names come in through {0}, framed by blank lines, and the last line is a
			// long instruction with no markers.
			strlables[languages.english]["e_missing_prn"] = @"Cannot find the printer(s)

{0}

Please select the voucher formats that are using a printer that is missing and specify a new printer to print the vouchers";
			// Three access messages. Only the first lacks a closing period. Each is returned
			// exactly as stored.
			strlables[languages.english]["e_na_add_acc"] = @"You do not have access rights to add/edit account of this type";
			strlables[languages.english]["e_na_add_vou"] = @"You do not have access rights to add voucher of this type.";
			strlables[languages.english]["e_no_access"] = @"You do not have access to this feature.";
			// A single quoted marker. 'err_blank_fld' further down has nearly the same wording
			// under a different id.
			strlables[languages.english]["e_no_blank"] = @"'{0}' cannot be blank.";
			strlables[languages.english]["e_no_cbvou"] = @"No vouchers to add.";
			// {0} is on the second line, so a list of vouchers substituted there starts on its own
			// line.
			strlables[languages.english]["e_no_change_party_osd"] = @"Cannot change party as following vouchers are created from this voucher.
{0}";
			strlables[languages.english]["e_no_del_canned_hotkey"] = @"This key is system assigned and cannot be deleted.";
			// {0} stands on its own line and is followed by a period and a closing instruction.
			// One argument is needed.
			strlables[languages.english]["e_no_del_comp_ver"] = @"Cannot delete the company version now, as it is being used by following users.
{0}.
Close the company from these computers and try again.";
			// A comma follows {1} at the very end. It is part of the literal and appears after the
			// substituted list. The same holds for 'e_no_del_cusfld' below, where the comma
			// follows {0}.
			strlables[languages.english]["e_no_del_compcol"] = @"Cannot delete computed column '{0}' as following columns depend on it:
{1},";
			strlables[languages.english]["e_no_del_cusfld"] = @"Cannot remove the custom field column as following computed columns depend on it:
{0},";
			// Three markers: {0} and {1} on the first line, and {2} alone on the second.
			strlables[languages.english]["e_no_del_fbal"] = @"Cannot delete the {0} '{1}' as it has forced balances (Stock Check balances) on following dates.
{2}";
			// 'e_no_del_internal' and 'e_no_edit_internal' use the same two markers in the same
			// order; only the verb differs. Each takes two arguments.
			strlables[languages.english]["e_no_del_internal"] = @"The {0} '{1}' is system created and cannot be deleted.";
			// {0} is quoted on the first line and {1} is followed by a period on the second, so
			// two arguments are needed.
			strlables[languages.english]["e_no_del_itemop_in_godown"] = @"Cannot delete godown '{0}' as following items have opening balance / opening value for this godown.
{1}.";
			strlables[languages.english]["e_no_del_locked"] = @"Cannot delete the {0} '{1}' as it is locked.";
			strlables[languages.english]["e_no_del_opbal"] = @"Cannot delete the {0} '{1}' as its opening balance is not zero.";
			strlables[languages.english]["e_no_del_osd_entry"] = @"Cannot delete the entry.
Items from this entry are pulled by other voucher(s).";
			// {0} appears twice, once in each sentence. String.Format substitutes the same
			// argument at both places, so four arguments ({0} to {3}) fill all five markers.
			strlables[languages.english]["e_no_del_used"] = @"The {0} '{1}' is used by the following {2}

{3}

Cannot delete the {0}.";
			strlables[languages.english]["e_no_del_voucount"] = @"Cannot delete the {0} '{1}' as some voucher(s) are using the same.";
			// 'e_no_dir' and 'e_no_dir_access' both take {0} for what is being created or written
			// and {1} for the quoted path.
			strlables[languages.english]["e_no_dir"] = @"Cannot create {0} '{1}'. Make sure that the path is correct any you have access to the same.";
			strlables[languages.english]["e_no_dir_access"] = @"Cannot write to {0} '{1}'. Make sure that you have access to the same.";
			strlables[languages.english]["e_no_edit_internal"] = @"The {0} '{1}' is system created and cannot be edited.";
			strlables[languages.english]["e_no_entry_multvou"] = @"Please specify date and amount options and click 'Generate Dates and Amounts' before adding vouchers.";
			// One quoted marker for a folder.
			strlables[languages.english]["e_no_file_access"] = @"GARTEVEX encountered error writing a file in folder '{0}'. Make sure that the current user has full access to this folder.";
			// 'e_no_gst' needs one argument and 'e_no_gst_dr' needs two: {0} for the date and {1}
			// for the action that cannot be done.
			strlables[languages.english]["e_no_gst"] = @"For this company, GST is not enabled. Cannot {0}.";
			strlables[languages.english]["e_no_gst_dr"] = @"For this company, GST is enabled from {0}. Cannot {1} for selected date range.";
			strlables[languages.english]["e_no_inet"] = @"Could not connect to the Internet. Please make sure that you are connected to the Internet, and try again.";
			strlables[languages.english]["e_no_next_year"] = @"Books  for the next accounting year do not exist.
Please use the 'Create Next Accounting Year' command from the company menu to create these books.";
			strlables[languages.english]["e_no_prev_year"] = @"Books for the previous year do not exist.";
			// Five lines, with {0} framed by blank lines and a closing refusal line.
			strlables[languages.english]["e_no_prod_recomp"] = @"Proportionately recomputing, generates following quantities having more number of digits after the decimal point than specified by the item.

{0}

Cannot change the quantity.";
			// Two numbering-series refusals without markers. Each is a separate fixed text.
			strlables[languages.english]["e_no_renum_manual"] = @"Voucher numbering series where the voucher numbers are entered manually or editable for user cannot be renumbered.";
			strlables[languages.english]["e_no_renum_no_use"] = @"No voucher types use this numbering series. Cannot renumber.";
			strlables[languages.english]["e_no_user_to_switch"] = @"This company has only one user (Admin).
Cannot switch user.";
			strlables[languages.english]["e_no_validate"] = @"Cannot validate license at this time.
Make sure that no one else is validating the license and try again.";
			// The 'e_no_vou_access' trio. The plain form takes one argument; the '_future' and
			// '_past' forms take two, where {1} is the boundary date.
			strlables[languages.english]["e_no_vou_access"] = @"You do not have access to {0} vouchers.";
			strlables[languages.english]["e_no_vou_access_future"] = @"You do not have access to  {0} vouchers beyond the date {1}.";
			strlables[languages.english]["e_no_vou_access_past"] = @"You do not have access to  {0} vouchers before the date {1}.";
			strlables[languages.english]["e_noapply"] = @"Please add at lease one applicable voucher type in 'Applies To' list.";
			strlables[languages.english]["e_nocopy"] = @"Please add at least one copy in 'Copies' list.";
			strlables[languages.english]["e_nocrdr"] = @"Please select side (Dr-Debit, Cr-Credit)";
			// Two lines and no markers.
			strlables[languages.english]["e_nocreatecsv"] = @"Error creating the CSV file.
Please make sure that the file is not already opened in another application like MS Excel.";
			strlables[languages.english]["e_nodef_unit_inactive"] = @"You cannot set an inactive unit as default purchase or sale unit.";
			// Three lines and no markers.
			strlables[languages.english]["e_nodel_old_unit"] = @"You can delete only newly created units. (shown in bold face in the list).
This is an old unit.
Cannot delete this unit.";
			strlables[languages.english]["e_noedit_delvou"] = @"The voucher is already deleted and cannot be edited";
			strlables[languages.english]["e_noforceclose"] = @"Could not Force Close the voucher as you do not have access rights";
			strlables[languages.english]["e_nolock"] = @"Could not Lock the voucher as you do not have access rights";
			// Two lines, with the object to print as {0}.
			strlables[languages.english]["e_noprn"] = @"Failed to print {0}.
Please check that your printer is connected properly.";
			strlables[languages.english]["e_norenumlock"] = @"Company data is locked upto {0}. Cannot renumber the vouchers.";
			strlables[languages.english]["e_nounlock"] = @"Could not Unlock the voucher as you do not have access rights";
			// {0} sits on the second of four lines, so a list substituted there keeps its own
			// lines. There are no other markers.
			strlables[languages.english]["e_novpf_mult"] = @"Voucher Printing Formats are not defined for following vouchers.
{0}
You should define Voucher Printing Formats before printing vouchers.
To define Voucher Printing Formats, use the menu option Customize : Voucher Printing Formats.";
			// {0} appears on both lines, so two arguments fill three markers: {0} and the quoted
			// name {1}.
			strlables[languages.english]["e_obj_del"] = @"The {0} '{1}' is deleted from some other computer.
Cannot edit the {0}.";
			// {1} is used twice, so the message has five markers but needs only four arguments:
			// {0}, {1}, {2} and {3}.
			strlables[languages.english]["e_obj_locked"] = @"Cannot {0} this {1} at this time.
User {2} is editing this {1} now from computer {3}.";
			// {0} appears twice and {1} once, so two arguments are needed.
			strlables[languages.english]["e_osb_extra_adj"] = @"Total amount available for adjustments is '{0}', while you have adjusted '{1}'.
You cannot adjust more than {0}.";
			// 'e_osb_noedit_close' and 'e_osb_noedit_extra' each take one amount as {0} and share
			// their second line.
			strlables[languages.english]["e_osb_noedit_close"] = @"You have already adjusted the amount {0}.
To adjust the amount to this reference, first use Clear button to clear it from other references.";
			strlables[languages.english]["e_osb_noedit_extra"] = @"You have already adjusted the amount {0}, which is more than the voucher amount.
To adjust the amount to this reference, first use Clear button to clear it from other references.";
			// Three lines and one quoted marker, with no blank lines. The middle line is long, and
			// this class does not wrap it.
			strlables[languages.english]["e_osb_uadj"] = @"You have not adjusted the amount '{0}' to any reference.
You need to either create a new reference for this amount or post it on account. When it is posted on account, it will not be attached to any reference and will not be tracked.
Use the radio buttons at the bottom of the dialog box to select your choice.";
			// Short 'e_pp_' notes. The first takes two units, {0} and {1}; the second takes none;
			// the third takes one price-list name as {0}.
			strlables[languages.english]["e_pp_cmptrate"] = @"Purchase rate for unit '{0}' not found. Calculated the rate from unit '{1}'.";
			strlables[languages.english]["e_pp_noitem"] = @"Ignored from calculations as item is not used.";
			strlables[languages.english]["e_pp_noprrate"] = @"Ignored from calculations as item has no purchase rate in '{0}' price list.";
			strlables[languages.english]["e_prbrcode_noitem"] = @"You have not added any items in the sticker list.
Please specify the item and the quantity and click the 'Add' button to add items to list.";
			// 'e_prec_zero' and 'i_prec_loss' below begin with the same first sentence and the
			// same two labelled values, {0} and {1}. Only this one adds the final refusal line
			// after a blank line.
			strlables[languages.english]["e_prec_zero"] = @"GARTEVEX stores all quantities in primary unit.
The entered quantity becomes zero after converting to the primary unit.

Quantity entered : {0}
Quantity in primary unit {1}

Cannot add this entry";
			// Two lines with one quoted {0}.
			strlables[languages.english]["e_prod_dup_item"] = @"The item '{0}' is already used in this production procedure.
Cannot use the same item twice.";
			strlables[languages.english]["e_prproc_empty"] = @"Production procedure must have atleast one item entry.";
			// Mirrors 'e_rcpt_nodrbank' below, with sides and voucher kind swapped. The two are
			// separate fixed texts with no markers.
			strlables[languages.english]["e_pymt_nocrbank"] = @"A payment voucher must have at least one credit entry for Bank or Cash account.";
			// The last marker follows 'units' with no space ({1} here, {2} in the next entry), so
			// whatever is substituted attaches directly to that word. An argument meant to read as
			// a separate phrase has to bring its own leading space, or be empty.
			strlables[languages.english]["e_qty_no_less"] = @"Other vouchers entries are based on this entry. The quantity in this entry cannot be less than total quantity adjusted by other vouchers with this entry, which is {0} in primary units{1}.";
			// Three markers: the quoted voucher {0}, the limit {1}, and {2} attached straight to
			// 'units'.
			strlables[languages.english]["e_qty_no_more"] = @"This item entry is based on an entry in voucher '{0}', and hence its quantity cannot exceed {1} in primary units{2}.";
			strlables[languages.english]["e_qty_no_zero"] = @"The quantity cannot be zero";
			// Four markers in one sentence, followed by a request on the second line. Four
			// arguments are needed.
			strlables[languages.english]["e_qty_truncate"] = @"The selected unit ({0}) supports only {1} digit(s) after decimal place while the entered quantity '{2}' has {3} digits.
Please correct the quantity.";
			// Two markers, with {1} alone on the middle of three lines.
			strlables[languages.english]["e_qty_truncate_godown"] = @"The primary unit of this item supports only {0} digit(s) after decimal place while you have entered the opening balances using more digits after decimal point for following godown(s)
{1}
Please correct these quantities using 'Change' button.";
			strlables[languages.english]["e_rate_no_zero"] = @"Rate cannot be zero";
			strlables[languages.english]["e_rcpt_nodrbank"] = @"A receipt voucher must have at least one debit entry for Bank or Cash account.";
			// Two lines and no markers.
			strlables[languages.english]["e_readonly"] = @"You have opened the company in read only mode.
This option is not available in read only mode.";
			// The three 'e_sbr_' messages share their first line, with a quoted {0}, and differ
			// only in the refused action on the second line.
			strlables[languages.english]["e_sbr_nodel"] = @"This browser is created by the user '{0}'.
You cannot delete it.";
			strlables[languages.english]["e_sbr_nofilter"] = @"This browser is created by the user '{0}'.
You cannot change the filters.";
			strlables[languages.english]["e_sbr_nosave"] = @"This browser is created by the user '{0}'.
You cannot save it.";
			strlables[languages.english]["e_scr_dup"] = @"This script is already present in the company.";
			// Two lines with one quoted version marker, {0}.
			strlables[languages.english]["e_scr_old_ver"] = @"This script need GARTEVEX version '{0}' or higher to properly run.
Please upgrade GARTEVEX to latest version and try adding the script again.";
			strlables[languages.english]["e_sel_boe_type"] = @"Please select whether the purchase is with Bill of Entry or without Bill of Entry.";
			strlables[languages.english]["e_sel_tax_type"] = @"Please select whether the sale is with payment of taxes or is under LUT/Bond.";
			// The whole text is the single marker {0}, so formatting gives back exactly the first
			// argument and the message content comes entirely from the caller. 'i_str' and 'y_str'
			// hold the same text.
			strlables[languages.english]["e_str"] = @"{0}";
			strlables[languages.english]["e_taxcal_no_items"] = @"Please select few items to apply the tax group to.";
			// Starts with the "[l]" marker and spans four lines, with two markers, {0} and {1}, on
			// the middle lines.
			strlables[languages.english]["e_taxcalc_mm"] = @"[l]May be, wrong tax calculations are used in this item entry
Tax calculations used : {0}
Expected tax calculations : {1}
Edit the item entry to correct the probable error.";
			strlables[languages.english]["e_too_long"] = @"Field '{0}' is too long.
Maximum length supported is {1}.";
			// Contains two "[.hl ...]" markers around words. To this class they are plain
			// characters.
			strlables[languages.english]["e_uid_mismatch"] = @"[.hl User ID] and [.hl Access Code] do not match.";
			strlables[languages.english]["e_ulock_fail"] = @"Could not unlock {0} voucher(s) as you do not have access rights,";
			strlables[languages.english]["e_ulock_fail_succ"] = @"Could not unlock {0} voucher(s) as you do not have access rights.
Unlocked {1} voucher(s).";
			strlables[languages.english]["e_unit_ratio_zero"] = @"Conversion ratio for the unit '{0}' is Zero.
Cannot use this unit.";
			// Text about an unknown message id. GetString does not use it; its own answer for a
			// missing id is the '<id NOT FOUND>' string built in code.
			strlables[languages.english]["e_unknown_msg"] = @"Message id '{0}' not found.";
			// Two lines, with the two totals as {0} and {1} on the second line.
			strlables[languages.english]["e_vou_entry_mismatch"] = @"Total of the debit entries and total of the credit entries should be same.
Debit total : {0}, Credit total : {1}";
			strlables[languages.english]["e_vou_gtr_entry"] = @"Voucher must have atleast one item entry.";
			strlables[languages.english]["e_vou_item_entry"] = @"Voucher must have atleast one sale / purchase entry.";
			// 'e_vou_no_entry', 'e_vou_prod_no_cr' and 'e_vou_prod_no_dr' are two-line texts
			// without markers. Their second lines state the rule being broken.
			strlables[languages.english]["e_vou_no_entry"] = @"Not enough entries in the voucher.
Voucher must have atleast two entries.";
			strlables[languages.english]["e_vou_not_found"] = @"Voucher not found.";
			strlables[languages.english]["e_vou_prod_no_cr"] = @"No consumed item.
Production voucher must have atleast one consumed item.";
			strlables[languages.english]["e_vou_prod_no_dr"] = @"No produced item.
Production voucher must have atleast one produced item.";
			strlables[languages.english]["e_vpfc_noautoman"] = @"Please select either 'Automatically Print the Copy When Added' or 'Print the Copy When Voucher is Manually Printed' check-box.";
			// Two lines with the file name as {0}.
			strlables[languages.english]["e_xl_no_overrite"] = @"Cannot overwrite the excel file {0}.
Make sure that the file is not already opened in Excel.";
			// The 'err_' group holds field-level messages. 'err_bad_dp' writes its range into the
			// text.
			strlables[languages.english]["err_bad_dp"] = @"Number of digits must be 0 to 4";
			// Three markers: the quoted field name and the two bounds.
			strlables[languages.english]["err_between"] = @"Field '{0}' should be between {1} and {2}.";
			strlables[languages.english]["err_blank_fld"] = @"Field '{0}' cannot be blank.";
			strlables[languages.english]["err_del_fld"] = @"{0} '{1}' is deleted";
			strlables[languages.english]["err_form_to"] = @"From date cannot be greater than to date";
			strlables[languages.english]["err_invalid_fld"] = @"Invalid '{0}'";
			strlables[languages.english]["err_minmaxqty"] = @"Minimum quantity cannot be more than maximum quantity.";
			// {0} follows a blank line. 'dm_no_ch_igrp_parent' gives the item-group version of
			// this message without a blank line.
			strlables[languages.english]["err_no_change_grp"] = @"You cannot change the parent of this group because you have created following accounts under this group:

{0}";
			strlables[languages.english]["err_no_inet"] = @"Error ... Could not connect to the Internet";
			// The 'f_' entries are form labels. 'f_DP_sidetype' and 'f_WD_sidetype' mix upper and
			// lower case in the id and must be passed in that exact case.
			strlables[languages.english]["f_amt_col"] = @"Amount Column";
			strlables[languages.english]["f_amt_one_col"] = @"Withdraw / Deposit amounts in same column";
			strlables[languages.english]["f_amt_two_col"] = @"Withdraw / Deposit amounts in different columns";
			strlables[languages.english]["f_assign_to"] = @"Assign To";
			strlables[languages.english]["f_cb_acc"] = @"Cash / Bank Account";
			strlables[languages.english]["f_cf_list_vals"] = @"Enter each item on separate line";
			strlables[languages.english]["f_cnfpw"] = @"Confirm New Password";
			strlables[languages.english]["f_curpw"] = @"Current Password";
			strlables[languages.english]["f_date_col"] = @"Date Column";
			strlables[languages.english]["f_det_col"] = @"Details Column";
			strlables[languages.english]["f_dp_amt_col"] = @"Deposited Amount Column";
			strlables[languages.english]["f_DP_sidetype"] = @"Amount is deposited if";
			strlables[languages.english]["f_due_date"] = @"Due Date";
			strlables[languages.english]["f_ent_acc_code"] = @"Enter Your Access Code";
			// Four filter captions. The upper-case AND, ALL, OR and ANY are written inside the
			// values themselves.
			strlables[languages.english]["f_filter_and"] = @"AND - Show records that satisfy ALL conditions";
			strlables[languages.english]["f_filter_match"] = @"Show the records that are matching";
			strlables[languages.english]["f_filter_no_match"] = @"Show the records that are NOT matching";
			strlables[languages.english]["f_filter_or"] = @"OR- Show records that satisfy ANY condition";
			strlables[languages.english]["f_inherit"] = @"Inherit from Parent";
			strlables[languages.english]["f_is_public"] = @"Is the Reminder Public";
			strlables[languages.english]["f_match_text"] = @"Text To Match";
			strlables[languages.english]["f_match_type"] = @"Match Type";
			// Match-type captions. 'sml_acc_rule' further down repeats these four names inside its
			// own text, so renaming one here leaves that explanation unchanged.
			strlables[languages.english]["f_mt_and"] = @"All Words";
			strlables[languages.english]["f_mt_literal"] = @"Literal Match";
			strlables[languages.english]["f_mt_or"] = @"Any Words";
			strlables[languages.english]["f_mt_regx"] = @"Regular Expressions";
			strlables[languages.english]["f_name_col"] = @"Name Column";
			strlables[languages.english]["f_newpw"] = @"New Password";
			strlables[languages.english]["f_opbal_col"] = @"Opening Balance Column";
			strlables[languages.english]["f_parent_col"] = @"Parent Group Column";
			strlables[languages.english]["f_pub_sbr"] = @"Public Saved Reports";
			strlables[languages.english]["f_pw"] = @"Password";
			strlables[languages.english]["f_pw2"] = @"Confirm Password";
			strlables[languages.english]["f_ref_col"] = @"Reference Column";
			strlables[languages.english]["f_rem_asn"] = @"Assigned to Me";
			strlables[languages.english]["f_rem_col"] = @"Remark Column";
			strlables[languages.english]["f_rem_cr"] = @"Created by Me";
			strlables[languages.english]["f_rem_cr_asn"] = @"Assigned to Or Created by Me";
			strlables[languages.english]["f_rem_show_fut"] = @"Show Future Reminders";
			strlables[languages.english]["f_remind_num_days"] = @"Number of Days to Remind Before Due Date";
			strlables[languages.english]["f_ristrict_acc"] = @"Restrict the Accounts in Voucher Entries";
			strlables[languages.english]["f_ristrict_items"] = @"Restrict the Items in the Voucher";
			strlables[languages.english]["f_ristrict_party"] = @"Restrict the Party Accounts for the Voucher";
			strlables[languages.english]["f_rpt_access"] = @"The user will have access only to the checked reports";
			strlables[languages.english]["f_show_ia_vou"] = @"Show Inactive Voucher Types";
			strlables[languages.english]["f_subject"] = @"Subject";
			// The 'f_ua_' labels name individual rights. Each has its own id, so a new right needs
			// a new entry.
			strlables[languages.english]["f_ua_accundergrp"] = @"Access Rights for Account Under Group";
			strlables[languages.english]["f_ua_add"] = @"Can Add";
			strlables[languages.english]["f_ua_add_acc"] = @"Can Create Accounts";
			strlables[languages.english]["f_ua_can_lockunlock"] = @"Can Lock and Unlock";
			strlables[languages.english]["f_ua_del"] = @"Can Delete";
			strlables[languages.english]["f_ua_del_acc"] = @"Can Delete Accounts";
			strlables[languages.english]["f_ua_edit"] = @"Can Edit";
			strlables[languages.english]["f_ua_edit_acc"] = @"Can Edit Accounts";
			strlables[languages.english]["f_ua_editdel"] = @"Can Edit / Delete";
			strlables[languages.english]["f_ua_ristrict"] = @"Only in Restricted Date Range";
			strlables[languages.english]["f_ua_view"] = @"Can View";
			strlables[languages.english]["f_ua_view_rpt"] = @"Can View Reports";
			strlables[languages.english]["f_ua_vou_fut"] = @"Restrict Number of Days in the Future To";
			strlables[languages.english]["f_ua_vou_past"] = @"Restrict Number of Days in the Past To";
			strlables[languages.english]["f_vou_type"] = @"Voucher Type";
			strlables[languages.english]["f_wd_amt_col"] = @"Withdrawn Amount Column";
			strlables[languages.english]["f_WD_sidetype"] = @"Amount is withdrawn if";
			// The 'frm' entries are window titles. Their ids vary in case ('frmAccAccess',
			// 'frmchinvou', 'frmcsDefGrid') and each must be looked up in exactly that form.
			strlables[languages.english]["frmAccAccess"] = @"Accounts Access";
			strlables[languages.english]["frmAccCusVouInfo"] = @"Custom Voucher Details";
			strlables[languages.english]["frmAccEntry"] = @"Voucher Entry";
			strlables[languages.english]["frmAcceptDate"] = @"Enter Date";
			strlables[languages.english]["frmAcceptSType"] = @"Select Sale Type";
			strlables[languages.english]["frmAccLock"] = @"Lock / Unlock Account";
			strlables[languages.english]["frmAccLockMult"] = @"Lock / Unlock Multiple Vouchers";
			strlables[languages.english]["frmAccountGrid"] = @"Accounts";
			strlables[languages.english]["frmAccountInfo"] = @"Account Details";
			strlables[languages.english]["frmAddPosVou"] = @"Add Voucher";
			strlables[languages.english]["frmAddressGrid"] = @"Locations";
			strlables[languages.english]["frmAddressInfo"] = @"Location";
			strlables[languages.english]["frmAddTax"] = @"Add Tax";
			strlables[languages.english]["frmAddVou"] = @"Add Vouchers";
			strlables[languages.english]["frmAdjDetails"] = @"Adjustment Details";
			strlables[languages.english]["frmAdjItems"] = @"Items Adjusted";
			strlables[languages.english]["frmAdjJV"] = @"Adjustment Vouchers";
			strlables[languages.english]["frmAdjJVDetails"] = @"Calculation Details";
			strlables[languages.english]["frmAdjJVEntries"] = @"Voucher Entries";
			strlables[languages.english]["frmADRulesInfo"] = @"Account Detection Rule";
			strlables[languages.english]["frmADRulesList"] = @"Account Detection Rules";
			strlables[languages.english]["frmApplyTax"] = @"Create / Apply Tax Calculation Methods";
			strlables[languages.english]["frmApplyTaxToItems"] = @"Apply Tax Calculations to Items";
			// No markers. 'frmLicInfo' and 'mnu_aqlic' hold near-identical wording under other
			// ids.
			strlables[languages.english]["frmAqLic"] = @"GARTEVEX Licence Information";
			strlables[languages.english]["frmBalSlabIntRate"] = @"Interest Rates";
			strlables[languages.english]["frmBarCodeDef"] = @"Barcode Sticker Format";
			strlables[languages.english]["frmBarcodeText"] = @"Barcode Text";
			strlables[languages.english]["frmBarcodeVou"] = @"Print Barcode Stickers";
			strlables[languages.english]["frmBatchInfo"] = @"Batch";
			strlables[languages.english]["frmBrAttrCol"] = @"Attribute Columns";
			strlables[languages.english]["frmBrCusFld"] = @"Add Custom Field Columns";
			strlables[languages.english]["frmBrOpt"] = @"Browser Options";
			strlables[languages.english]["frmBrowserAccess"] = @"Reports Access";
			strlables[languages.english]["frmBrShowCols"] = @"Show (Un-hide) Columns";
			strlables[languages.english]["frmCBVou"] = @"Cash / Bank Vouchers";
			strlables[languages.english]["frmCFAccess"] = @"Custom Field Access";
			strlables[languages.english]["frmCfContext"] = @"Assign Custom Fields";
			strlables[languages.english]["frmCFEditDialog"] = @"Edit Custom Fields";
			strlables[languages.english]["frmChangeParty"] = @"Change Party";
			strlables[languages.english]["frmChangePW"] = @"Change Password";
			strlables[languages.english]["frmchinvou"] = @"Challan In";
			strlables[languages.english]["frmchotvou"] = @"Challan Out";
			strlables[languages.english]["frmCloneComp"] = @"Clone Company";
			// 'frmCalc' and 'frmAbout' break the alphabetical order of the block. Lookups go by
			// key, so placement only affects how the list reads.
			strlables[languages.english]["frmCalc"] = @"Calculator";
			strlables[languages.english]["frmAbout"] = @"About GARTEVEX";
			strlables[languages.english]["frmCnfTblRegCol"] = @"Configurable Tabular Register";
			strlables[languages.english]["frmCnfTblRegEditCol"] = @"Configurable Register Column";
			strlables[languages.english]["frmCompColInfo"] = @"Edit Computed Column";
			strlables[languages.english]["frmCompColList"] = @"Computed Columns";
			strlables[languages.english]["frmCompLock"] = @"Lock/Unlock Company";
			strlables[languages.english]["frmCompUsage"] = @"Company Usage";
			strlables[languages.english]["frmConsItem"] = @"Consumed Item";
			strlables[languages.english]["frmCopyInfo"] = @"Copy Information";
			strlables[languages.english]["frmCopyVou"] = @"Copy Voucher";
			// Four related voucher titles appear here out of order. Their ids are independent
			// keys.
			strlables[languages.english]["frmcrastvou"] = @"Asset Purchase Voucher";
			strlables[languages.english]["frmcrexpvou"] = @"Credit Expense Voucher";
			strlables[languages.english]["frmceretvou"] = @"Credit Expense Return Voucher";
			strlables[languages.english]["frmastretvou"] = @"Asset Purchase Return Voucher";
			strlables[languages.english]["frmCsDef"] = @"Default Cost Center Distribution";
			strlables[languages.english]["frmcsDefGrid"] = @"Cost Centers";
			strlables[languages.english]["frmcsDefInfo"] = @"Cost Center Details";
			strlables[languages.english]["frmcsGroupGrid"] = @"Cost Center Groups";
			strlables[languages.english]["frmcsGroupInfo"] = @"Cost Center Group Details";
			strlables[languages.english]["frmCsSplit"] = @"Cost Center Distribution";
			strlables[languages.english]["frmctravou"] = @"Contra Voucher";
			strlables[languages.english]["frmCusFldDefInfo"] = @"Custom Field Details";
			strlables[languages.english]["frmCusFldGrid"] = @"Custom Fields";
			strlables[languages.english]["frmCusVouCF"] = @"Custom Fields";
			strlables[languages.english]["frmcusVouGrid"] = @"Custom Vouchers";
			strlables[languages.english]["frmDailyBal"] = @"Daily Balances";
			strlables[languages.english]["frmDataLock"] = @"Lock / Unlock Data";
			strlables[languages.english]["frmDataPath"] = @"Set Data Path";
			strlables[languages.english]["frmDateRange"] = @"Date Range";
			strlables[languages.english]["frmDelVou"] = @"Delete Vouchers";
			strlables[languages.english]["frmEdirCtr"] = @"Set Next Voucher Number";
			strlables[languages.english]["frmEditCFListItems"] = @"List Values";
			strlables[languages.english]["frmEditComp"] = @"Edit Company Details";
			strlables[languages.english]["frmEditDBItem"] = @"Dashboard Short-cut";
			strlables[languages.english]["frmEditEntryDetails"] = @"Enter Comment";
			strlables[languages.english]["frmEditFilter"] = @"Edit Filter";
			strlables[languages.english]["frmEditHdrFtrItem"] = @"Header / Footer Entry";
			strlables[languages.english]["frmEditOSB"] = @"Adjust References";
			strlables[languages.english]["frmEditPOSEntry"] = @"Edit Item Entry";
			strlables[languages.english]["frmEditPrices"] = @"Edit Prices";
			strlables[languages.english]["frmEditScript"] = @"Edit Script";
			strlables[languages.english]["frmEditTaxCalc"] = @"Tax Group Editing (Advanced)";
			strlables[languages.english]["frmEditTaxes"] = @"Edit Taxes";
			strlables[languages.english]["frmEditTextElement"] = @"Edit Text";
			strlables[languages.english]["frmEditVar"] = @"Edit Variable";
			strlables[languages.english]["frmEditVouAddr"] = @"Edit Addresses";
			strlables[languages.english]["frmEditVouProd"] = @"Production Voucher";
			strlables[languages.english]["frmEditVPFmt"] = @"Edit Voucher Printing Format";
			strlables[languages.english]["frmEditVPProp"] = @"Voucher Printing Format Properties";
			// No markers. The text is returned exactly as stored.
			strlables[languages.english]["frmErrorReport"] = @"GARTEVEX has uncounted an error.";
			strlables[languages.english]["frmExport"] = @"Export Data";
			strlables[languages.english]["frmFeatureAccess"] = @"Features Access";
			strlables[languages.english]["frmForceBal"] = @"Edit Forced Balances";
			strlables[languages.english]["frmForceBalHeader"] = @"Stock Check";
			strlables[languages.english]["frmForceCloseVou"] = @"Force Close Vouchers";
			strlables[languages.english]["frmGodownGrid"] = @"Godowns";
			strlables[languages.english]["frmGodownInfo"] = @"Godown Details";
			strlables[languages.english]["frmGridCols"] = @"Manage Columns";
			strlables[languages.english]["frmGroupGrid"] = @"Groups";
			strlables[languages.english]["frmGroupInfo"] = @"Group Details";
			strlables[languages.english]["frmGSTAttrib"] = @"GST Details";
			strlables[languages.english]["frmGSTR2A"] = @"Reconcile GSTR2";
			strlables[languages.english]["frmGstRateList"] = @"GST Rates";
			strlables[languages.english]["frmGSTRates"] = @"GST Details";
			strlables[languages.english]["frmGSTRDetails"] = @"GSTR Details";
			strlables[languages.english]["frmGSTReturn"] = @"GST Returns";
			strlables[languages.english]["frmGSTScreen"] = @"GSTR Details";
			strlables[languages.english]["frmGtrSplit"] = @"Godown Transfer Entry";
			strlables[languages.english]["frmgtrvou"] = @"Godown Transfer Voucher";
			strlables[languages.english]["frmHotkeys"] = @"Hotkeys";
			strlables[languages.english]["frmIGroupGrid"] = @"Item Groups";
			strlables[languages.english]["frmIGroupInfo"] = @"Item Group Details";
			strlables[languages.english]["frmImpAcc"] = @"Import Accounts";
			strlables[languages.english]["frmImpAccLine"] = @"Edit Account Import Line";
			strlables[languages.english]["frmImpColType"] = @"Column Type";
			strlables[languages.english]["frmImpFBal"] = @"Import Forced Balances";
			strlables[languages.english]["frmImpGrp"] = @"Import Groups";
			strlables[languages.english]["frmImpItem"] = @"Import Items";
			strlables[languages.english]["frmImpItemLine"] = @"Edit Item Import Line";
			strlables[languages.english]["frmImpPList"] = @"Import Prices";
			strlables[languages.english]["frmImpServ"] = @"Import Services";
			strlables[languages.english]["frmImpStat"] = @"Import Bank Statement";
			strlables[languages.english]["frmImpStatMultipleRules"] = @"Multiple Rules Matched";
			strlables[languages.english]["frmImpVou"] = @"Import Vouchers";
			strlables[languages.english]["frmInvCusVouInfo"] = @"Custom Voucher Details";
			strlables[languages.english]["frmISplit"] = @"Item Entry";
			strlables[languages.english]["frmItemGrid"] = @"Items";
			strlables[languages.english]["frmItemInfo"] = @"Item Details";
			strlables[languages.english]["frmItemOpGodownSplit"] = @"Godownwise Opening Balance";
			strlables[languages.english]["frmjgInvou"] = @"Jobwork Given DC In";
			strlables[languages.english]["frmjgOutvou"] = @"Jobwork Given DC Out";
			strlables[languages.english]["frmjrInvou"] = @"Jobwork Received DC In";
			strlables[languages.english]["frmjrnlvou"] = @"Journal Voucher";
			strlables[languages.english]["frmjrOutvou"] = @"Jobwork Received DC Out";
			// 'frmLicInfo', 'frmAqLic' and 'mnu_aqlic' carry similar titles under different ids.
			strlables[languages.english]["frmLicInfo"] = @"License Information";
			strlables[languages.english]["frmLiteLimit"] = @"Upgrade to Professional Version of GARTEVEX";
			strlables[languages.english]["frmLockVou"] = @"Lock Vouchers";
			strlables[languages.english]["frmLogin"] = @"Login";
			strlables[languages.english]["frmLutBondDet"] = @"LUT / Bond details";
			strlables[languages.english]["frmLutBondList"] = @"LUT / Bond details";
			strlables[languages.english]["frmMaxUsersError"] = @"Concurrent User Limit Reached";
			strlables[languages.english]["frmMenuAccess"] = @"Menu Access";
			strlables[languages.english]["frmMissingFields"] = @"Specify Values for Missing Fields";
			strlables[languages.english]["frmMultiVou"] = @"Add Multiple Vouchers";
			strlables[languages.english]["frmMultiVouEntry"] = @"Multiple Voucher Entry";
			strlables[languages.english]["frmNewComp"] = @"Create New Company";
			strlables[languages.english]["frmNewScript"] = @"Create New Script";
			strlables[languages.english]["frmNewVPFmt"] = @"Create Voucher Printing Format";
			strlables[languages.english]["frmNote"] = @"Note";
			strlables[languages.english]["frmOptions"] = @"Options";
			strlables[languages.english]["frmOSBAmount"] = @"Adjust Amount";
			strlables[languages.english]["frmOsbChart"] = @"Adjustment Details";
			strlables[languages.english]["frmOSBRefDetails"] = @"Outstanding Reference Details";
			strlables[languages.english]["frmOtherUnits"] = @"Other Units";
			strlables[languages.english]["frmPartyDetails"] = @"Party Details";
			// Several ids share the text "Party Details": 'frmPartyDetails', 'frmPartyInfo',
			// 'frmPosParty', 'frmPOSSPDet', 'frmSPDetails', 'frmSPDetailsCB' and 'mnu_dtParty'. A
			// wording change must be applied to each id that should change.
			strlables[languages.english]["frmPartyInfo"] = @"Party Details";
			strlables[languages.english]["frmpartytypeGrid"] = @"Sale Types";
			strlables[languages.english]["frmpartytypeInfo"] = @"Sale Type Details";
			strlables[languages.english]["frmplHeaderGrid"] = @"Price Lists";
			strlables[languages.english]["frmplHeaderInfo"] = @"Price List Details";
			strlables[languages.english]["frmpoinvou"] = @"Purchase Order In";
			strlables[languages.english]["frmpootvou"] = @"Purchase Order Out";
			strlables[languages.english]["frmPOSConfig"] = @"Cash Counter Configuration";
			strlables[languages.english]["frmPOSMultPay"] = @"Payment Details";
			strlables[languages.english]["frmPosParty"] = @"Party Details";
			strlables[languages.english]["frmPOSSPDet"] = @"Party Details";
			strlables[languages.english]["frmprdcvou"] = @"Purchase Return (DC)";
			strlables[languages.english]["frmPrEditUnits"] = @"Edit Prices for Other Units";
			strlables[languages.english]["frmpretvou"] = @"Purchase Return Voucher";
			strlables[languages.english]["frmPrintBarCodes"] = @"Print Barcodes";
			strlables[languages.english]["frmPrintRpt"] = @"Print Report";
			strlables[languages.english]["frmPrnVou"] = @"Print Vouchers";
			strlables[languages.english]["frmProdEntry"] = @"Production Procedure Entry";
			strlables[languages.english]["frmProdProcGrid"] = @"Production Procedures";
			strlables[languages.english]["frmProdProcInfo"] = @"Production Procedure Details";
			strlables[languages.english]["frmProdSplit"] = @"Production Voucher Entry";
			strlables[languages.english]["frmprodvou"] = @"Production Voucher";
			strlables[languages.english]["frmProfitPerc"] = @"Profit Margin";
			strlables[languages.english]["frmPurcRecon"] = @"Purchase Reconciliation";
			strlables[languages.english]["frmPurcTypeGrid"] = @"Purchase Types";
			strlables[languages.english]["frmPurcTypeInfo"] = @"Purchase Type Details";
			strlables[languages.english]["frmpurcvou"] = @"Purchase Voucher";
			strlables[languages.english]["frmpymtvou"] = @"Payment Voucher";
			strlables[languages.english]["frmqtinvou"] = @"Quotation In";
			strlables[languages.english]["frmqtotvou"] = @"Quotation Out";
			strlables[languages.english]["frmRatio"] = @"Financial Ratios";
			strlables[languages.english]["frmrcptvou"] = @"Receipt Voucher";
			strlables[languages.english]["frmRebuildRpt"] = @"Rebuild Complete";
			strlables[languages.english]["frmRegDet"] = @"Registration Details";
			strlables[languages.english]["frmRegNoGrid"] = @"Registration Numbers";
			strlables[languages.english]["frmRegNoInfo"] = @"Registration Number Details";
			strlables[languages.english]["frmRegTypeList"] = @"Registration Details";
			strlables[languages.english]["frmRemdAttr"] = @"Edit Reminder Details";
			strlables[languages.english]["frmReminderCreate"] = @"Add Reminder";
			strlables[languages.english]["frmReminderEntry"] = @"Edit Reminder";
			strlables[languages.english]["frmRemindersList"] = @"Reminders";
			strlables[languages.english]["frmRenumber"] = @"Renumber Vouchers";
			strlables[languages.english]["frmRestoreCE"] = @"Restore Backup";
			strlables[languages.english]["frmRoleGrid"] = @"Roles";
			strlables[languages.english]["frmRoleInfo"] = @"Role Details";
			strlables[languages.english]["frmSaleTypeGrid"] = @"Sale Types";
			strlables[languages.english]["frmSaleTypeInfo"] = @"Sale Type Details";
			strlables[languages.english]["frmsalevou"] = @"Sales Voucher";
			strlables[languages.english]["frmSaveBrower"] = @"Save Report";
			strlables[languages.english]["frmSavedBrowGrid"] = @"Saved Reports";
			strlables[languages.english]["frmSbrAccess"] = @"Saved Report Access";
			strlables[languages.english]["frmScriptGrid"] = @"Scripts";
			strlables[languages.english]["frmSearchAddr"] = @"Search Address";
			strlables[languages.english]["frmSearchCmd"] = @"Search";
			// 'frm_sel_bank' has an underscore after 'frm', unlike its neighbours. Its position in
			// the block has no effect on lookup.
			strlables[languages.english]["frm_sel_bank"] = @"Select Bank Account";
			strlables[languages.english]["frmSelBatch"] = @"Select Batch";
			strlables[languages.english]["frmSelBrowser"] = @"Select Report";
			strlables[languages.english]["frmSelCFToAdd"] = @"Select Custom Field";
			strlables[languages.english]["frmSelDRFract"] = @"Select Date Range";
			strlables[languages.english]["frmSelectWC"] = @"Multiple Versions of Company";
			strlables[languages.english]["frmSelHdrFtr"] = @"Reports Header/ Footer";
			strlables[languages.english]["frmSelOSDoc"] = @"Select Source Vouchers";
			strlables[languages.english]["frmSelParty"] = @"Select Party";
			strlables[languages.english]["frmSelPartyAddr"] = @"Select Address";
			strlables[languages.english]["frmSelPartyType"] = @"Select Sale Type";
			strlables[languages.english]["frmSelSellTypeDate"] = @"Select Sell Type and Date";
			strlables[languages.english]["frmSelSPTypeDate"] = @"Sale / Purchase Type and Date";
			strlables[languages.english]["frmSelVideo"] = @"Select Video";
			strlables[languages.english]["frmSelVoucher"] = @"Select Voucher";
			strlables[languages.english]["frmSelVPrnFmt"] = @"Voucher Printing Formats";
			strlables[languages.english]["frmServInfo"] = @"Service Details";
			strlables[languages.english]["frmSessDetails"] = @"Session Details";
			strlables[languages.english]["frmShowOSDList"] = @"Source Documents";
			strlables[languages.english]["frmSortOpt"] = @"Sort Data";
			strlables[languages.english]["frmSPDetails"] = @"Party Details";
			strlables[languages.english]["frmSPDetailsCB"] = @"Party Details";
			strlables[languages.english]["frmspTypeInfo"] = @"Sale Type Details";
			strlables[languages.english]["frmsrdcvou"] = @"Sale Return (DC)";
			strlables[languages.english]["frmsretvou"] = @"Sale Return Voucher";
			strlables[languages.english]["frmStdRemGrid"] = @"Standard Remarks";
			strlables[languages.english]["frmStock"] = @"Stock in Hand";
			strlables[languages.english]["frmStockEdit"] = @"Set Stock Value";
			strlables[languages.english]["frmSundryEntry"] = @"Sundry Entry";
			// One of several license-related titles. Each is independent of the others.
			strlables[languages.english]["frmSurrender"] = @"Surrendering GARTEVEX License";
			strlables[languages.english]["frmTargDocs"] = @"Target Documents";
			strlables[languages.english]["frmTaxCalcEntry"] = @"Tax Calculation Entry";
			strlables[languages.english]["frmTaxCalcGrid"] = @"Tax Calculations";
			strlables[languages.english]["frmTaxCalcInfo"] = @"Tax Calculation Details";
			strlables[languages.english]["frmTaxDist"] = @"Amount Distribution";
			strlables[languages.english]["frmTaxes"] = @"Edit Taxes for an Entry";
			strlables[languages.english]["frmTaxGroup"] = @"Select Tax Group";
			strlables[languages.english]["frmTaxGroupGrid"] = @"Tax Groups";
			strlables[languages.english]["frmTaxGroupInfo"] = @"Tax Group";
			strlables[languages.english]["frmTaxGrpList"] = @"Tax Groups";
			strlables[languages.english]["frmTblRegVouTypes"] = @"Select Voucher Types";
			strlables[languages.english]["frmUnitInfo"] = @"Unit Details";
			strlables[languages.english]["frmUnlockVou"] = @"Unlock Vouchers";
			strlables[languages.english]["frmUpdateReninder"] = @"Check for Updates";
			strlables[languages.english]["frmUpdates"] = @"Updates";
			strlables[languages.english]["frmUQC"] = @"Unique Quantity Code";
			strlables[languages.english]["frmUserGrid"] = @"Users";
			strlables[languages.english]["frmUserID"] = @"User ID";
			strlables[languages.english]["frmUserInfo"] = @"User Details";
			strlables[languages.english]["frmVNumSerCounter"] = @"Set Next Voucher Number";
			strlables[languages.english]["frmvnumSerGrid"] = @"Voucher Numbering Series";
			strlables[languages.english]["frmvnumSerInfo"] = @"Voucher Numbering Series Details";
			strlables[languages.english]["frmVouAccess"] = @"Voucher Access";
			strlables[languages.english]["frmVouCount"] = @"Voucher Counts";
			strlables[languages.english]["frmVouCountDetails"] = @"Voucher Count Details";
			strlables[languages.english]["frmVouEdOpt"] = @"Voucher Editing Options";
			strlables[languages.english]["frmVouLockInfo"] = @"Locked Voucher Information";
			strlables[languages.english]["frmVouSearch"] = @"Search Vouchers";
			strlables[languages.english]["frmVouTaxDetails"] = @"Tax Details for Voucher";
			strlables[languages.english]["frmVouType"] = @"Voucher Type";
			strlables[languages.english]["frmVPFApply"] = @"Applies To";
			strlables[languages.english]["frmVPFApplyEntry"] = @"Applies To";
			strlables[languages.english]["frmVPFmtGrid"] = @"Voucher Printing Formats";
			strlables[languages.english]["frmVPFTmpl"] = @"Select Voucher Type";
			// The 'ft_' captions pair with the 'b_cus_' captions above. They are separate texts.
			strlables[languages.english]["ft_edit_ftr"] = @"Edit Footer";
			strlables[languages.english]["ft_edit_ftr_even"] = @"Edit Footer for Even Pages";
			strlables[languages.english]["ft_edit_hdr"] = @"Edit Header";
			strlables[languages.english]["ft_edit_hdr_even"] = @"Edit Header for Even Pages";
			strlables[languages.english]["ft_edit_hdr_first"] = @"Edit Header for First Page";
			// The 'i_' group holds informational messages. This one is two lines with no markers.
			strlables[languages.english]["i_bad_gtr"] = @"Some unexpected error is detected in this voucher.
GARTEVEX tried to fix this error.";
			// Four lines, including a blank one, and no markers.
			strlables[languages.english]["i_dload_fail"] = @"GARTEVEX was trying to download new version. 
This download was not completed successfully.

Please confirm that your internet connection is working and try again.";
			// Two lines and no markers.
			strlables[languages.english]["i_imp_empty_cb"] = @"Could not find any text on clipboard.
Please copy the text data that you want to import to clipboard.";
			strlables[languages.english]["i_lic_surrendered"] = @"You licence has been surrendered from this computer. GARTEVEX will now work in lite mode on this computer.";
			strlables[languages.english]["i_osb_advance"] = @"GARTEVEX needs to know the bill amount before it can be adjusted against the advance.
GARTEVEX will ask you about the adjustment details as soon as you complete the voucher and accept it (using OK button).";
			// One marker, {0}, for a page count.
			strlables[languages.english]["i_page_count"] = @"You will need {0} page(s) to print this report.";
			strlables[languages.english]["i_prec_loss"] = @"GARTEVEX stores all quantities in primary unit.
Precision loss is detected while converting the quantity to primary unit.

Quantity entered : {0}
Quantity in primary unit {1}";
			// 'i_rebuild_done' and 'y_rebuild_crash' below are linked by topic only.
			// 'i_rebuildReq' shares its first two lines with 'y_rebuild_crash', but each is a
			// separate stored text.
			strlables[languages.english]["i_rebuild_done"] = @"Rebuilding books of the company is complete";
			strlables[languages.english]["i_rebuildReq"] = @"GARTEVEX could not successfully close this company last time.
It is highly recommended that you rebuild the books of the company.
To rebuild the books, user 'Rebuild Books' menu option from 'Company' menu.";
			strlables[languages.english]["i_renum_done"] = @"Voucher re-numbering done.";
			strlables[languages.english]["i_restored"] = @"The backup has been restored.";
			// Same single-marker text as 'e_str' and 'y_str'.
			strlables[languages.english]["i_str"] = @"{0}";
			strlables[languages.english]["i_vou_added"] = @"{0} vouchers added.";
			// {0} is the number of days. The rest of the four lines is fixed text.
			strlables[languages.english]["i_what_validate"] = @"GARTEVEX uses an Internet based licensing system. This system requires validating the licence every {0} days.
Licence validation is a quick process and should not take more than couple of minutes.
Also, you can turn on the 'Automatically Validate Whenever Required' checkbox, and GARTEVEX will automatically validate your license whenever due.
Your computer should be connected to Internet for license validation.";
			// Three markers inside a block opened by a ">blbegin" line and closed by a ">endbl"
			// line. Those marker lines are stored as text, and the blank lines around them are
			// kept.
			strlables[languages.english]["imp_stat_summ"] = @"About to Add Vouchers

>blbegin
{0} lines are identified as vouchers (vouchers to be added)
{1} lines are marked as Ignore (lines to be deleted)
{2} lines are having errors and are not ignored (these lines will be saved and can be resolved later.)
>endbl

Click the Add Vouchers button to proceed.";
			// The 'l_' labels. 'l_comp_locked' is the only full sentence among them.
			strlables[languages.english]["l_comp_locked"] = @"This comany is locked and is opened in readonly mode.";
			strlables[languages.english]["l_credit_period"] = @"Credit Period";
			strlables[languages.english]["l_def_purc_type"] = @"Default Purchase Type";
			strlables[languages.english]["l_def_sale_type"] = @"Default Sale Type";
			strlables[languages.english]["l_half_year"] = @"Rate For Half Year";
			strlables[languages.english]["l_lock_upto"] = @"Lock Data upto (Date)";
			strlables[languages.english]["l_percent"] = @"Percent";
			strlables[languages.english]["l_track_osb"] = @"Track Outstanding Bill-by-bill";
			strlables[languages.english]["l_whole_year"] = @"Rate For Whole Year";
			strlables[languages.english]["lbl_seltaxcalc"] = @"Select Tax Calculation to Apply";
			// Two lines and no markers. The license-state texts further down use other ids.
			strlables[languages.english]["lic_no_user_id"] = @"No GARTEVEX Licence  found on this computer.
GARTEVEX is working in Lite mode.";
			// The 'll_' messages each take one limit as {0}. The limits are supplied at format
			// time, not stored here.
			strlables[languages.english]["ll_acc_count"] = @"Using GARTEVEX Lite!, you can create only upto {0} account per company.";
			strlables[languages.english]["ll_item_count"] = @"Using GARTEVEX Lite!, you can create only upto {0} items and services per company.";
			strlables[languages.english]["ll_vou_count"] = @"Using GARTEVEX Lite!, you can add only upto {0} vouchers per company, per accounting year.";
			strlables[languages.english]["mk_mnu_about"] = @"licence version copyright";
			// The 'mnu_' captions. Many have Marathi overrides; 'mnu_about' does, so under marathi
			// it comes from the Marathi table, while 'mnu_adjjv' has none and stays English.
			strlables[languages.english]["mnu_about"] = @"About GARTEVEX...";
			strlables[languages.english]["mnu_adjjv"] = @"Adjustment Vouchers";
			strlables[languages.english]["mnu_admin"] = @"Admin Tools";
			strlables[languages.english]["mnu_aplyTaxGrp"] = @"Apply Tax Groups to Items";
			strlables[languages.english]["mnu_aqlic"] = @"License Information";
			strlables[languages.english]["mnu_bcdef"] = @"Barcode Sticker Format";
			// 'mnu_calc' also has a Marathi entry holding the same English word, so both languages
			// return the same text for it.
			strlables[languages.english]["mnu_calc"] = @"Calculator...";
			strlables[languages.english]["mnu_cbVou"] = @"Add Cash / Bank Vouchers";
			strlables[languages.english]["mnu_cfcontext"] = @"Custom Fields";
			strlables[languages.english]["mnu_changepw"] = @"Change Password";
			strlables[languages.english]["mnu_chkupdates"] = @"Check for Updates";
			strlables[languages.english]["mnu_cmp"] = @"Company";
			strlables[languages.english]["mnu_cmpClone"] = @"Clone Company";
			strlables[languages.english]["mnu_cmpClose"] = @"Close";
			strlables[languages.english]["mnu_cmpEdit"] = @"Modify...";
			strlables[languages.english]["mnu_cmpLock"] = @"Lock/Unlock Company";
			strlables[languages.english]["mnu_cmpNew"] = @"Create New";
			strlables[languages.english]["mnu_cmpRegNo"] = @"Registration Numbers...";
			strlables[languages.english]["mnu_createYear"] = @"Create Next Accounting Year";
			strlables[languages.english]["mnu_csvTmpl"] = @"Run CSV Templates";
			strlables[languages.english]["mnu_cusfld"] = @"Manage Custom Fields";
			strlables[languages.english]["mnu_cust"] = @"Customize";
			strlables[languages.english]["mnu_cusVou"] = @"Custom Vouchers";
			strlables[languages.english]["mnu_data"] = @"Data";
			strlables[languages.english]["mnu_dtAcc"] = @"Accounts";
			strlables[languages.english]["mnu_dtCsDef"] = @"Cost Centers";
			strlables[languages.english]["mnu_dtCsGrp"] = @"Cost Center Groups";
			strlables[languages.english]["mnu_dtForceBal"] = @"Stock Check";
			strlables[languages.english]["mnu_dtGodown"] = @"Godowns";
			strlables[languages.english]["mnu_dtGrp"] = @"Groups";
			strlables[languages.english]["mnu_dtIGrp"] = @"Item Groups";
			strlables[languages.english]["mnu_dtItems"] = @"Items";
			strlables[languages.english]["mnu_dtLock"] = @"Lock/Unlock Data";
			strlables[languages.english]["mnu_dtMRP"] = @"Edit MRP";
			strlables[languages.english]["mnu_dtMultVou"] = @"Add Multiple Vouchers";
			strlables[languages.english]["mnu_dtParty"] = @"Party Details";
			strlables[languages.english]["mnu_dtPrList"] = @"Price Lists";
			strlables[languages.english]["mnu_dtRatio"] = @"Financial Ratios";
			strlables[languages.english]["mnu_dtSearchVou"] = @"Search Vouchers";
			strlables[languages.english]["mnu_dtStock"] = @"Stock in Hand";
			strlables[languages.english]["mnu_dtVou"] = @"Add Vouchers";
			strlables[languages.english]["mnu_dtVouCount"] = @"Voucher Counts";
			strlables[languages.english]["mnu_exclMode"] = @"Exclusive Mode";
			strlables[languages.english]["mnu_GSTReturns"] = @"GST Returns";
			strlables[languages.english]["mnu_gstscreen"] = @"GST Details";
			strlables[languages.english]["mnu_help"] = @"Help";
			strlables[languages.english]["mnu_hkey"] = @"Hotkeys";
			strlables[languages.english]["mnu_impstat"] = @"Import Bank Statements";
			strlables[languages.english]["mnu_impvou"] = @"Import Vouchers";
			// Both language captions are stored with the same text in both tables, so each reads
			// the same whichever language is current. The Marathi caption is stored in Devanagari
			// even in the English table.
			strlables[languages.english]["mnu_lang_eng"] = @"Language - English";
			strlables[languages.english]["mnu_lang_marathi"] = @"भाषा - मराठी";
			strlables[languages.english]["mnu_nextYear"] = @"Next Year";
			strlables[languages.english]["mnu_opt"] = @"Options";
			strlables[languages.english]["mnu_posConfig"] = @"Cash Counter Configuration";
			strlables[languages.english]["mnu_prevYear"] = @"Previous Year";
			strlables[languages.english]["mnu_printbc"] = @"Print Barcode Stickers";
			strlables[languages.english]["mnu_prodProc"] = @"Production Procedures";
			strlables[languages.english]["mnu_purcRecon"] = @"Purchase Reconciliation with GSTR2";
			strlables[languages.english]["mnu_purcTaxCalcs"] = @"Tax Calculations";
			strlables[languages.english]["mnu_purcType"] = @"Purchase Types";
			strlables[languages.english]["mnu_qhelp"] = @"Quick Help";
			strlables[languages.english]["mnu_rebuild"] = @"Rebuild Books";
			strlables[languages.english]["mnu_reconGstr2"] = @"Reconcile GSTR2";
			strlables[languages.english]["mnu_rmdr"] = @"Reminders";
			strlables[languages.english]["mnu_roles"] = @"Manage Roles";
			strlables[languages.english]["mnu_rpt"] = @"Reports";
			strlables[languages.english]["mnu_rpthdr"] = @"Report Headers / Footers";
			strlables[languages.english]["mnu_saleTaxCalcs"] = @"Tax Calculations";
			strlables[languages.english]["mnu_saleType"] = @"Sale Types";
			strlables[languages.english]["mnu_sbr"] = @"Manage Saved Reports...";
			strlables[languages.english]["mnu_scripts"] = @"Scripts";
			strlables[languages.english]["mnu_search"] = @"Search";
			strlables[languages.english]["mnu_stdrem"] = @"Standard Remarks";
			strlables[languages.english]["mnu_swuser"] = @"Switch User";
			strlables[languages.english]["mnu_taxCalcSale"] = @"Taxes Calculations (Sale Side)";
			strlables[languages.english]["mnu_taxes"] = @"Taxes";
			strlables[languages.english]["mnu_taxGrp"] = @"Tax Groups";
			strlables[languages.english]["mnu_taxGrpEdit"] = @"Tax Group Editing (Advanced)";
			strlables[languages.english]["mnu_usage"] = @"View Usage";
			strlables[languages.english]["mnu_users"] = @"Manage Users";
			strlables[languages.english]["mnu_vnumSer"] = @"Voucher Numbering Series";
			strlables[languages.english]["mnu_vpfmt"] = @"Voucher Printing Formats";
			// The 'msg_' entries. This one takes a date as {0}.
			strlables[languages.english]["msg_about_previnfo"] = @"You have enabled the professional version features for evaluation (except for data size) which expires on {0}.";
			strlables[languages.english]["msg_about_prevnotstarted"] = @"You can enable all the professional version features (except the data size) for evaluation purpose. You can evaluate these features for six months after which you can go for professional version, or continue using the free Lite version.";
			// 'msg_btn_no' and 'msg_btn_yes' have an '&' before the first letter, stored as part
			// of the text. Their Marathi versions contain no '&'.
			strlables[languages.english]["msg_btn_no"] = @"&No";
			strlables[languages.english]["msg_btn_ok"] = @"OK";
			strlables[languages.english]["msg_btn_yes"] = @"&Yes";
			strlables[languages.english]["msg_det_col"] = @"Details column will be used to detect an account";
			// Two lines and no markers. The closing sentence is also stored on its own as
			// 'msg_lic_expinfo'.
			strlables[languages.english]["msg_lic_exp"] = @"Your license is expired. Till you renew your license, GARTEVEX will work in Lite mode.
If you have already renewed your license, please validate to active it.";
			// Three lines and no markers. 'msg_lic_exp_warn_today' shares its first two-line
			// pattern with a different first line.
			strlables[languages.english]["msg_lic_exp_warn"] = @"Your license is expiring soon.
Renew your license now.
If you have already renewed your license, please validate to active it.";
			strlables[languages.english]["msg_lic_exp_warn_today"] = @"Your license is expiring today.
Renew your license now.";
			strlables[languages.english]["msg_lic_expinfo"] = @"If you have already renewed your license, please validate to active it.";
			strlables[languages.english]["msg_lic_neverval"] = @"You have entered your user id. To activate your license you need to validate it first.";
			strlables[languages.english]["msg_lic_ok"] = @"Your licence is working fine.";
			strlables[languages.english]["msg_lic_val_overdue"] = @"Your license validation is over-due. Till you validate your license, GARTEVEX will work in Lite mode.";
			strlables[languages.english]["msg_lic_val_warn"] = @"You should validate your license soon.";
			strlables[languages.english]["msg_lic_val_warn_today"] = @"You should validate your license today.";
			strlables[languages.english]["msg_lic_valinfo"] = @"To validate the license, please make sure that your computer is connected to the Internet, and click the 'Validate Now' button.";
			// Starts with "[l]" and spans several lines. It has three markers, {0}, {1} and {2},
			// all on the line that states the size limits.
			strlables[languages.english]["msg_lite_info"] = @"[l]You are using GARTEVEX - Lite
GARTEVEX - Lite is free version of GARTEVEX. It is NOT an evaluation version, and will never expires. 
The Professional version of GARTEVEX have few more features which are listed below:
Data Size
With GARTEVEX - Lite, you can create only upto {0} accounts and {1} items per company. Also you can add upto {2} vouchers per company, per accounting year. These limits are more than enough to maintain personal accounts and accounts of a small business. In future if you feel that you want to enter more data, you can always go for professional version. All the data entered in GARTEVEX - Lite will be as is usable in the professional version.
Import Bank Statements";
			strlables[languages.english]["msg_neveragain"] = @"Never Show This Message Again";
			// 'msg_new_ver' and 'msg_new_ver_changes' take the version as {0}. The second adds a
			// lead-in for a list that is not stored here.
			strlables[languages.english]["msg_new_ver"] = @"New version ({0}) is available.";
			strlables[languages.english]["msg_new_ver_changes"] = @"New version ({0}) is available. Changes in new version are:";
			strlables[languages.english]["msg_no_new_ver"] = @"You are using the latest version.";
			strlables[languages.english]["msg_renew_how"] = @"To renew tour license, please get in touch with Dalveto by sending an email to gartevex@dalveto.example.";
			strlables[languages.english]["msg_seeabout"] = @"For more details about the differences between the professional version and GARTEVEX-lite, see the about box. (Use Help : About menu option).";
			strlables[languages.english]["msg_upgrade"] = @"You have already reached this limit and should upgrade to professional version of GARTEVEX.";
			strlables[languages.english]["msg_upgread_how"] = @"To upgrade to professional version, please get in touch with Dalveto by sending an email to gartevex@dalveto.example.";
			strlables[languages.english]["mun_internal"] = @"Internal";
			// Four 'mute_' captions forming two identical pairs. The Marathi table overrides all
			// four.
			strlables[languages.english]["mute_error"] = @"Do not show this message again";
			strlables[languages.english]["mute_info"] = @"Do not show this message again";
			strlables[languages.english]["mute_noyes"] = @"Do not ask me again";
			strlables[languages.english]["mute_yesno"] = @"Do not ask me again";
			// The 'n_' group holds questions. This one has one marker, {0}, followed by '%', and
			// spans four lines.
			strlables[languages.english]["n_abort_download"] = @"Downloading of latest version of GARTEVEX is in progress.
Downloaded {0}% so far.
Exiting GARTEVEX will abort this downloading.
Are you sure you want to abort downloading and quit GARTEVEX?";
			// Three markers: a count {0}, a folder {1}, and a list {2} framed by blank lines.
			strlables[languages.english]["n_bku_overwrite"] = @"The backup files for following {0} company / companies already exist in the folder {1}.

{2}

Are you sure want to proceed with backup and overwrite these old files?";
			// 'n_change_gst_rate', 'n_change_tax_group' and 'n_del_gst_rate' follow one four-line
			// pattern with a single quoted date marker, {0}.
			strlables[languages.english]["n_change_gst_rate"] = @"You are about to change the GST rates for the date '{0}'.
If you have already added some vouchers which use this GST rates, these vouchers will be invalid.

Are you sure you want to change the GST rates?";
			strlables[languages.english]["n_change_tax_group"] = @"You are about to change the tax group for the date '{0}'.
If you have already added some vouchers which use this tax group, these vouchers will be invalid.

Are you sure you want to change the tax group?";
			// 'n_close_imp_stat' and 'n_close_mult_vou' share their last three lines and have no
			// markers.
			strlables[languages.english]["n_close_imp_stat"] = @"You have not yet added the vouchers int the list.
If you close this dialog box now, the voucher list will be ignored.

Are you sure you want to close the dialog box?";
			strlables[languages.english]["n_close_mult_vou"] = @"You have not yet added the vouchers listed.
If you close this dialog box now, the voucher list will be ignored.

Are you sure you want to close the dialog box?";
			// Two lines with a quoted {0}.
			strlables[languages.english]["n_cpvou_ow"] = @"You have already copied an voucher with name '{0}'.
Do you want to overwrite it with new voucher?";
			strlables[languages.english]["n_del_gst_rate"] = @"You are about to delete a GST rates entry for the date '{0}'.
If you have already added some vouchers which use this GST rates, these vouchers will be invalid.

Are you sure you want to delete the GST rates?";
			strlables[languages.english]["n_del_lut_bond"] = @"Are you sure you want to delete the LUT / Bond details entry?";
			strlables[languages.english]["n_del_working_copy"] = @"You are about to delete the Working Copy.
Are you sure you want to delete it?";
			strlables[languages.english]["n_delvou"] = @"Are you sure you want to delete the voucher?";
			strlables[languages.english]["n_delvou_mul"] = @"You are about to delete {0} vouchers.
Are you sure you want to proceed?";
			// The 'n_gst_' questions start with the same first line using {0}. 'n_gst_diffstate'
			// and 'n_gst_samestate' take three arguments; the others take two.
			strlables[languages.english]["n_gst_diffstate"] = @"You are adding voucher of type '{0}'.
For this voucher a party form the same state is required.
The selected party '{1}' is not form '{2}'.

Are you sure you want to proceed?";
			strlables[languages.english]["n_gst_noaddr_gstn"] = @"You are adding voucher of type '{0}'.
For this voucher a party with GSTN number is required.
The selected party '{1}' does not have any address and as GSTN number is part of address, it has no GSTN number.

Are you sure you want to proceed?";
			strlables[languages.english]["n_gst_nogstn"] = @"You are adding voucher of type '{0}'.
For this voucher a party with GSTN number is required.
The selected party '{1}' does not have GSTN number.

Are you sure you want to proceed?";
			strlables[languages.english]["n_gst_nopary"] = @"You are adding voucher of type '{0}'.
For this voucher a party account (Sundry Debtor or Sundry Creditor) is required.
The selected account '{1}' is not a party account.

Are you sure you want to proceed?";
			strlables[languages.english]["n_gst_nostate"] = @"You are adding voucher of type '{0}'.
For this voucher a party form the different state is required.
The selected party '{1}' has no state specified.

Are you sure you want to proceed?";
			// 'n_gst_off' and 'n_gst_on' have no markers. Each uses a blank line before its
			// question.
			strlables[languages.english]["n_gst_off"] = @"Turning off GST will stop all GST features.

Are you sure you want to turn it off?";
			strlables[languages.english]["n_gst_on"] = @"Turning on GST will create necessary accounts, groups and other data.

Are you sure you want to turn it on?";
			strlables[languages.english]["n_gst_samestate"] = @"You are adding voucher of type '{0}'.
For this voucher a party form the different state is required.
The selected party '{1}' is from same state. ('{2}').

Are you sure you want to proceed?";
			// The four 'n_gstin_' questions end with the same closing line. None has markers, and
			// the letter pattern in 'n_gstin_format' contains no braces, so it is safe from
			// String.Format substitution.
			strlables[languages.english]["n_gstin_badstate"] = @"Invalid GSTIN Number.
First two characters should be numeric, specifying the state code.
Are you sure you want to accept this GSTIN number?";
			strlables[languages.english]["n_gstin_format"] = @"Invalid GSTIN Number.
GSTIN Number should be in format

OOZZZZZOOOOZOZX

where O stands for numeric digit (0-9), Z stands for alphabet (A-Z) and X stands for numeric digit or alphabet.
Are you sure you want to accept this GSTIN number?";
			strlables[languages.english]["n_gstin_len"] = @"Invalid GSTIN Number.
The GSTIN number length  should be 15.
Are you sure you want to accept this GSTIN number?";
			strlables[languages.english]["n_gstin_statemm"] = @"Invalid GSTIN Number.
First two characters specify the state code, which does not match with the state entered.
Are you sure you want to accept this GSTIN number?";
			// 'n_imp_opbal_zero' and 'n_imp_opval_zero' are two-line questions without markers.
			strlables[languages.english]["n_imp_opbal_zero"] = @"You have not specified the column that contains 'Opening Balance'.
Do you want to set opening balances to zero?";
			strlables[languages.english]["n_imp_opval_zero"] = @"You have not specified the column that contains 'Opening Value'.
Do you want to set opening value to zero?";
			// Two lines and no markers.
			strlables[languages.english]["n_impsametext"] = @"You have already imported this text.
Are you sure you want to import it again?";
			// Three lines including a blank one, with no markers. The quoted button text is fixed
			// wording.
			strlables[languages.english]["n_tax_app_pending"] = @"You have selected the 'Tax Group' but have not applied it to any of the items (by clicking the button 'Apply Tax Group to Selected Item(s)')

Are you sure you want to accept the dialog?";
			// The 'olp_' prompts each use {0}. 'olp_multi_sel' uses it twice, so one argument
			// fills both.
			strlables[languages.english]["olp_details"] = @"Select an existing {0} or create new.";
			strlables[languages.english]["olp_multi_sel"] = @"Select {0}. You can user Shift and Control keys to select multiple {0}.";
			strlables[languages.english]["olp_single_sel"] = @"Select {0}.";
			// The 'on_' ids hold singular object names, and each has an 'onp_' id with the same
			// suffix holding the plural (29 pairs). 'on_itemopqty' and 'onp_itemopqty' store the
			// id words themselves as text.
			strlables[languages.english]["on_account"] = @"Account";
			strlables[languages.english]["on_address"] = @"Address";
			strlables[languages.english]["on_cpvou"] = @"Copied Voucher";
			strlables[languages.english]["on_csdef"] = @"Cost Center";
			strlables[languages.english]["on_csgroup"] = @"Cost Center Group";
			strlables[languages.english]["on_cusflddef"] = @"Custom Field";
			strlables[languages.english]["on_cusvou"] = @"Custom Voucher";
			strlables[languages.english]["on_godown"] = @"Godown";
			strlables[languages.english]["on_group"] = @"Group";
			strlables[languages.english]["on_igroup"] = @"Item Group";
			strlables[languages.english]["on_item"] = @"Item";
			strlables[languages.english]["on_itemopqty"] = @"itemopqty";
			strlables[languages.english]["on_partytype"] = @"Sale Type";
			strlables[languages.english]["on_plheader"] = @"Price List";
			strlables[languages.english]["on_prodproc"] = @"Production Procedure";
			strlables[languages.english]["on_purcType"] = @"Purchase Type";
			strlables[languages.english]["on_regno"] = @"Registration Number";
			strlables[languages.english]["on_role"] = @"Role";
			strlables[languages.english]["on_saleType"] = @"Sale Type";
			strlables[languages.english]["on_savedbrow"] = @"Saved Report";
			strlables[languages.english]["on_script"] = @"Script";
			strlables[languages.english]["on_sptype"] = @"Sale Type";
			// The value ends with a space after 'Import'. That space is part of the returned text.
			strlables[languages.english]["on_statimp"] = @"Statement Import ";
			strlables[languages.english]["on_stdrem"] = @"Standard Remark";
			strlables[languages.english]["on_taxcalc"] = @"Tax Calculations";
			strlables[languages.english]["on_taxgroup"] = @"Tax Group";
			strlables[languages.english]["on_user"] = @"User";
			strlables[languages.english]["on_vnumser"] = @"Voucher Numbering Series";
			strlables[languages.english]["on_vpfmt"] = @"Voucher Printing Format";
			// Plural counterparts of the 'on_' entries. Adding an object kind means adding both
			// ids if both forms are used.
			strlables[languages.english]["onp_account"] = @"Accounts";
			strlables[languages.english]["onp_address"] = @"Addresses";
			strlables[languages.english]["onp_cpvou"] = @"Copied Vouchers";
			strlables[languages.english]["onp_csdef"] = @"Cost Centers";
			strlables[languages.english]["onp_csgroup"] = @"Cost Center Groups";
			strlables[languages.english]["onp_cusflddef"] = @"Custom Fields";
			strlables[languages.english]["onp_cusvou"] = @"Custom Vouchers";
			strlables[languages.english]["onp_godown"] = @"Godowns";
			strlables[languages.english]["onp_group"] = @"Groups";
			strlables[languages.english]["onp_igroup"] = @"Item Groups";
			strlables[languages.english]["onp_item"] = @"Items";
			strlables[languages.english]["onp_itemopqty"] = @"itemopqtys";
			strlables[languages.english]["onp_partytype"] = @"Sale Types";
			strlables[languages.english]["onp_plheader"] = @"Price Lists";
			strlables[languages.english]["onp_prodproc"] = @"Production Procedures";
			strlables[languages.english]["onp_purcType"] = @"Purchase Types";
			strlables[languages.english]["onp_regno"] = @"Registration Numbers";
			strlables[languages.english]["onp_role"] = @"Roles";
			strlables[languages.english]["onp_saleType"] = @"Sale Types";
			strlables[languages.english]["onp_savedbrow"] = @"Saved Reports";
			strlables[languages.english]["onp_script"] = @"Scripts";
			strlables[languages.english]["onp_sptype"] = @"Sale Types";
			strlables[languages.english]["onp_statimp"] = @"Statement Imports";
			strlables[languages.english]["onp_stdrem"] = @"Standard Remarks";
			strlables[languages.english]["onp_taxcalc"] = @"Tax Calculations";
			strlables[languages.english]["onp_taxgroup"] = @"Tax Groups";
			strlables[languages.english]["onp_user"] = @"Users";
			strlables[languages.english]["onp_vnumser"] = @"Voucher Numbering Series";
			strlables[languages.english]["onp_vpfmt"] = @"Voucher Printing Formats";
			// Two 'prev_f_' captions without markers.
			strlables[languages.english]["prev_f_cbvou"] = @"Cash Bank Vouchers";
			strlables[languages.english]["prev_f_impstat"] = @"Import Bank Statement";
			strlables[languages.english]["pw_chaned"] = @"Your password is changed. Please remember the new password.";
			// The id contains a space and equals its own text, so GetString("Registration Types")
			// returns "Registration Types".
			strlables[languages.english]["Registration Types"] = @"Registration Types";
			strlables[languages.english]["r_all"] = @"All";
			// The 'rm_' report names. Only 'rm_AccLedger' has a Marathi override.
			strlables[languages.english]["rm_AccAbstract"] = @"Account Abstract";
			strlables[languages.english]["rm_AccBalSlabs"] = @"Account Balance Slabs";
			strlables[languages.english]["rm_AccLedger"] = @"Account Ledger";
			strlables[languages.english]["rm_AccLedgerMult"] = @"Ledgers for Multiple Accounts";
			strlables[languages.english]["rm_acclist"] = @"Account List";
			strlables[languages.english]["rm_AccMonthlySummary"] = @"Account Balances";
			strlables[languages.english]["rm_astp_ret_tbl"] = @"Tabular Asset Purchase Return Register";
			strlables[languages.english]["rm_astp_ret_tbl_cnf"] = @"Tabular Asset Purchase Return Register (Configurable)";
			strlables[languages.english]["rm_astret_ms"] = @"Asset Purchase Return - Monthly Totals";
			strlables[languages.english]["rm_bittest"] = @"Bit Test Browser";
			// 'rm_brDepr', 'rm_brDeprNew' and 'rm_depr' hold the same text under three ids.
			strlables[languages.english]["rm_brDepr"] = @"Depreciation";
			strlables[languages.english]["rm_brDeprNew"] = @"Depreciation";
			strlables[languages.english]["rm_brPurcTaxCalc"] = @"Tax Calculations (Purchase)";
			strlables[languages.english]["rm_brRecVou"] = @"Recent Vouchers";
			strlables[languages.english]["rm_brRem"] = @"Reminders";
			strlables[languages.english]["rm_brSaleTaxCalc"] = @"Tax Calculations (Sale)";
			strlables[languages.english]["rm_brTaxCalc"] = @"Tax Calculations";
			strlables[languages.english]["rm_bs"] = @"Balance Sheet";
			strlables[languages.english]["rm_CashFlow"] = @"Cash Flow";
			strlables[languages.english]["rm_ceret_ms"] = @"Expense Return - Monthly Totals";
			strlables[languages.english]["rm_chin_ms"] = @"Challan In Register - Monthly Totals";
			strlables[languages.english]["rm_chot_ms"] = @"Challan Out Register - Monthly Totals";
			strlables[languages.english]["rm_crast_ms"] = @"Asset Purchase Register - Monthly Totals";
			strlables[languages.english]["rm_crast_tbl"] = @"Tabular Asset Purchase Register";
			strlables[languages.english]["rm_crast_tbl_cnf"] = @"Tabular Asset Purchase Register (Configurable)";
			strlables[languages.english]["rm_crexp_ms"] = @"Expense Register - Monthly Totals";
			strlables[languages.english]["rm_ctra_ms"] = @"Contra Register - Monthly Totals";
			strlables[languages.english]["rm_db_batchdet"] = @"Daybook (With Batch Details)";
			strlables[languages.english]["rm_db_ms"] = @"Daybook Register - Monthly Summary";
			strlables[languages.english]["rm_depr"] = @"Depreciation";
			strlables[languages.english]["rm_exp_ret_tbl"] = @"Tabular Expense Return Register";
			strlables[languages.english]["rm_exp_ret_tbl_cnf"] = @"Tabular Expense Return Register (Configurable)";
			strlables[languages.english]["rm_exp_tbl"] = @"Tabular Expenses Register";
			strlables[languages.english]["rm_exp_tbl_cnf"] = @"Tabular Expense Register (Configurable)";
			strlables[languages.english]["rm_GrpBalSlabs"] = @"Group Balance Slabs";
			strlables[languages.english]["rm_GrpDetails"] = @"Group Details";
			strlables[languages.english]["rm_GrpLedger"] = @"Group Ledger";
			// GSTR report names. Each variant is its own id with fixed text.
			strlables[languages.english]["rm_GSTR1"] = @"GSTR1";
			strlables[languages.english]["rm_GSTR1BtoC"] = @"GSTR1 B2C Small";
			strlables[languages.english]["rm_GSTR1BtoCL"] = @"GSTR1 B2C Large";
			strlables[languages.english]["rm_GSTR1CDNotes"] = @"GSTR1 Outward CD Notes";
			strlables[languages.english]["rm_GSTR1CDNotesURDLarge"] = @"GSTR1 Outward CD Notes - Interstate Large";
			strlables[languages.english]["rm_GSTR1OutInv"] = @"GSTR1 Outward Invoices";
			strlables[languages.english]["rm_GSTR2"] = @"GSTR2";
			strlables[languages.english]["rm_GSTR2InCDNotes"] = @"GSTR2 Inward CD Notes";
			strlables[languages.english]["rm_GSTR2InInv"] = @"GSTR2 Inward Invoices";
			strlables[languages.english]["rm_gtr_ms"] = @"Godown Transfer Register - Monthly Totals";
			strlables[languages.english]["rm_ItemLedger"] = @"Item Ledger";
			strlables[languages.english]["rm_itemlist"] = @"Item List";
			strlables[languages.english]["rm_ItemRegParty"] = @"Item Register for a Party";
			strlables[languages.english]["rm_jrnl_ms"] = @"Journal Register - Monthly Totals";
			strlables[languages.english]["rm_OpBatches"] = @"Open Batches";
			strlables[languages.english]["rm_osbparty"] = @"Outstanding for Party";
			strlables[languages.english]["rm_osbpay"] = @"Outstanding Bills - Payable";
			// 'rm_osbpayBills' and 'rm_osbpayBillsOld', like the receivable pair below, differ
			// only by a trailing word in both id and text.
			strlables[languages.english]["rm_osbpayBills"] = @"Outstanding Bills - Payable2";
			strlables[languages.english]["rm_osbpayBillsOld"] = @"Outstanding Bills - Payable2 Old";
			strlables[languages.english]["rm_osbPurc"] = @"Outstanding Purchase Bills";
			strlables[languages.english]["rm_osbPurcParty"] = @"Outstanding Purchase Bills for Party";
			strlables[languages.english]["rm_osbrec"] = @"Outstanding Bills - Receivables";
			strlables[languages.english]["rm_osbrecBills"] = @"Outstanding Bills - Receivables2";
			strlables[languages.english]["rm_osbrecBillsOld"] = @"Outstanding Bills - Receivables2 Old";
			strlables[languages.english]["rm_osbSale"] = @"Outstanding Sale Bills";
			strlables[languages.english]["rm_osbSaleParty"] = @"Outstanding Sale Bills for Party";
			// Short names for outstanding-document reports. Each is its own id.
			strlables[languages.english]["rm_osdDcin"] = @"DC In";
			strlables[languages.english]["rm_osdDcout"] = @"DC Out";
			strlables[languages.english]["rm_osdPoin"] = @"PO In";
			strlables[languages.english]["rm_osdPoout"] = @"PO Out";
			strlables[languages.english]["rm_osdPurc"] = @"Purchase";
			strlables[languages.english]["rm_osdPurcRet"] = @"Purchase Return";
			strlables[languages.english]["rm_osdPurcRetDC"] = @"Purchase Return DC";
			strlables[languages.english]["rm_osdQuotin"] = @"Quotation In";
			strlables[languages.english]["rm_osdQuotout"] = @"Quotation Out";
			strlables[languages.english]["rm_osdSale"] = @"Sale";
			strlables[languages.english]["rm_osdSaleRet"] = @"Sale Return";
			strlables[languages.english]["rm_osdSaleRetDC"] = @"Sale Return DC";
			strlables[languages.english]["rm_otheritems"] = @"Other Items";
			strlables[languages.english]["rm_partylist"] = @"Party List";
			strlables[languages.english]["rm_pl"] = @"Profit and Loss";
			strlables[languages.english]["rm_PlAllUnits"] = @"For All Units";
			strlables[languages.english]["rm_plcs"] = @"Profit and Loss for Cost Center";
			strlables[languages.english]["rm_plcsgrp"] = @"Profit and Loss for Cost Center Group";
			strlables[languages.english]["rm_plcslst"] = @"Profit and Loss Account for Cost Centers";
			strlables[languages.english]["rm_PlDefSP"] = @"For Default Sale / Purchase Units";
			strlables[languages.english]["rm_poin_ms"] = @"Purchase Order In Register - Monthly Totals";
			strlables[languages.english]["rm_poot_ms"] = @"Purchase Order Out Register - Monthly Totals";
			strlables[languages.english]["rm_prdc_ms"] = @"Purchase Return (DC) - Monthly Totals";
			strlables[languages.english]["rm_pret_ms"] = @"Purchase Return - Monthly Totals";
			strlables[languages.english]["rm_prod_ms"] = @"Production Register";
			strlables[languages.english]["rm_purc_ms"] = @"Purchase Register - Monthly Totals";
			strlables[languages.english]["rm_purc_ret_tbl"] = @"Tabular Purchase Return Register";
			strlables[languages.english]["rm_purc_ret_tbl_cnf"] = @"Tabular Purchase Return Register (Configurable)";
			strlables[languages.english]["rm_purc_tbl"] = @"Tabular Purchase Register";
			strlables[languages.english]["rm_purc_tbl_cnf"] = @"Tabular Purchase Register (Configurable)";
			strlables[languages.english]["rm_purcRequ"] = @"Purchase Requisition";
			strlables[languages.english]["rm_pymt_ms"] = @"Payment Register - Monthly Totals";
			strlables[languages.english]["rm_qtin_ms"] = @"Quotation In Register - Monthly Totals";
			strlables[languages.english]["rm_qtot_ms"] = @"Quotation Out Register - Monthly Totals";
			strlables[languages.english]["rm_ratios"] = @"Financial Ratios";
			strlables[languages.english]["rm_rcpt_ms"] = @"Receipt Register - Monthly Totals";
			strlables[languages.english]["rm_rcptPymt"] = @"Receipts Payments";
			strlables[languages.english]["rm_reg_tbl"] = @"Tabular Register (Mixed)";
			strlables[languages.english]["rm_sale_ms"] = @"Sales Register - Monthly Totals";
			strlables[languages.english]["rm_sale_profit_ms"] = @"Register with Profitability - Monthly Totals";
			strlables[languages.english]["rm_sale_ret_tbl"] = @"Tabular Sale Return Register";
			strlables[languages.english]["rm_sale_ret_tbl_cnf"] = @"Tabular Sale Return Register (Configurable)";
			strlables[languages.english]["rm_sale_tbl"] = @"Tabular Sale Register";
			strlables[languages.english]["rm_sale_tbl_cnf"] = @"Tabular Sale Register (Configurable)";
			strlables[languages.english]["rm_SaleSummaryByItem"] = @"Item-wise Sale Summary";
			strlables[languages.english]["rm_srdc_ms"] = @"Sale Return (DC) Register - Monthly Totals";
			strlables[languages.english]["rm_sret_ms"] = @"Sale Return Register - Monthly Totals";
			strlables[languages.english]["rm_stkEval"] = @"Stock Evaluation (Advanced)";
			strlables[languages.english]["rm_stklvl"] = @"Stock Levels";
			strlables[languages.english]["rm_stklvlgodown"] = @"Stock Levels for a Godown";
			strlables[languages.english]["rm_stklvlgodowns"] = @"Godown-wise Stock Balances";
			strlables[languages.english]["rm_stkval"] = @"Stock Evaluation";
			strlables[languages.english]["rm_TabLedger"] = @"Tabular Account Ledger";
			strlables[languages.english]["rm_TaxCalcMatrix"] = @"Tax Calculations (Matrix)";
			strlables[languages.english]["rm_TaxCalcMatrixPurc"] = @"Tax Calculation Matrix (Purchase)";
			strlables[languages.english]["rm_TaxCalcMatrixSale"] = @"Tax Calculation Matrix (Sale)";
			strlables[languages.english]["rm_tb"] = @"Trial Balance";
			strlables[languages.english]["rm_tbcslst"] = @"Trial Balance for Cost Centers";
			strlables[languages.english]["rm_VouListAcc"] = @"Voucher List for Account";
			strlables[languages.english]["rm_VouTypeSumm"] = @"Voucher Type Summary";
			// The 'rmt_' category names. 'rmt_acc', 'rmt_inv' and 'rmt_reg' have Marathi
			// overrides.
			strlables[languages.english]["rmt_acc"] = @"Account";
			strlables[languages.english]["rmt_gst"] = @"GST";
			strlables[languages.english]["rmt_inv"] = @"Inventory";
			strlables[languages.english]["rmt_osb"] = @"Outstanding Bills";
			strlables[languages.english]["rmt_osd_purc"] = @"Outstanding Documents (Purchase side)";
			strlables[languages.english]["rmt_osd_sale"] = @"Outstanding Documents (Sale side)";
			strlables[languages.english]["rmt_prlist"] = @"Price List";
			strlables[languages.english]["rmt_reg"] = @"Registers";
			strlables[languages.english]["rmt_reg_astpr"] = @"Asset Purchase Registers";
			strlables[languages.english]["rmt_reg_exp"] = @"Expense Registers";
			strlables[languages.english]["rmt_reg_purc"] = @"Purchase Registers";
			strlables[languages.english]["rmt_reg_sale"] = @"Sale Registers";
			strlables[languages.english]["rmt_stat"] = @"Statements";
			strlables[languages.english]["rmt_ts"] = @"To Sort";
			// Two 's_' captions without markers.
			strlables[languages.english]["s_purc_taxes"] = @"Show Only Purchase and Duties and Taxes";
			strlables[languages.english]["s_sale_taxes"] = @"Show Only Sale and Duties and Taxes";
			// Two-line text starting with "[l]", with no markers.
			strlables[languages.english]["sm_distr"] = @"[l]Additional Accounts
Select the accounts in following list, amounts of which will be distributed over all sale / purchase entries to compute assessable amount for this tax.";
			// The 'sml_' block holds longer explanatory texts. This one wraps {0} in a "[.hl ...]"
			// marker, so the substituted date ends up inside that marker's brackets.
			strlables[languages.english]["sml_acc_locked"] = @"Currently the account is locked upto (including) the date [.hl {0}]. You can either change the lock date or unlock the account";
			// A long explanation with an empty line and a ">blbegin" line that opens a list closed
			// by ">blend". The text has no format markers.
			strlables[languages.english]["sml_acc_rule"] = @"GARTEVEX can guess an account for an entry by matching given text in the details column. You need to specify the text to be 
search and the method to match the text. The methods supported are

>blbegin
Literal Match
GARTEVEX looks for the given string (including spaces if any) in the details column

All Words
GARTEVEX splits the match text in list of words (by breaking it at space) and looks for all the words in the details column

Any Words
GARTEVEX splits the match text in list of words (by breaking it at space) and looks for any of the words in the details column

Regular Expressions
GARTEVEX treats the match text as regular expression
>blend";
			strlables[languages.english]["sml_acc_unlocked"] = @"You can lock an account to prevent accidental changes. Currently the account is not locked. Please specify the date till which the account should be locked.";
			// Two import prompts, 'sml_accimp_crea' and 'sml_accimp_err', take one count each as
			// {0}. The next two have no markers; the 'sml_itemimp_' entries repeat the same
			// layout.
			strlables[languages.english]["sml_accimp_crea"] = @"Click the 'Create Accounts' button to proceed. GARTEVEX will create {0} accounts.";
			strlables[languages.english]["sml_accimp_err"] = @"GARTEVEX encounter errors on {0} lines. Double click these lines to edit and rectify the errors.";
			strlables[languages.english]["sml_accimp_nodata"] = @"Copy the account data to clipboard, and click the 'Read From Clipboard' button.";
			strlables[languages.english]["sml_accimp_selcol"] = @"Select columns for account name, parent and opening balance using the combo boxes below the list.";
			// Three-line texts starting with "[l]" and without markers.
			strlables[languages.english]["sml_at_calc"] = @"[l]Select Tax Calculation
The list on the left side shows all the tax calculation methods that are defined. The right side shows the details of the selected tax calculation method. Select the tax calculation that you wish to apply.
If the tax calculation you wish to apply is not created yet, click the Create New button.";
			strlables[languages.english]["sml_at_done"] = @"[l]Ready to Apply the Tax Calculation
Ready to apply the tax calculation to items
Please confirm that the following information is correct and click the 'Apply' button
If you wish to change any information, please click the 'Previous' button";
			strlables[languages.english]["sml_at_items"] = @"[l]Select Items
Select the items to which you wish to apply the tax calculations. Use Shift and Control keys to select multiple items.";
			// One marker for a count, inside the "[l]" heading line.
			strlables[languages.english]["sml_checked_vou"] = @"[l]You have checked {0} vouchers.
You can check / uncheck a voucher using the checkbox on the far left of the row.";
			strlables[languages.english]["sml_cnf_tbl_reg"] = @"[l]Configurable Tabular Register";
			// 'sml_css_all' takes one amount; 'sml_css_less' and 'sml_css_more' take three each.
			// In the last one, {0} is the posted amount, {1} the distributed amount and {2} the
			// excess.
			strlables[languages.english]["sml_css_all"] = @"You have distributed complete amount ({0}) over cost centers.";
			strlables[languages.english]["sml_css_less"] = @"You have distributed {0} of {1}.
Remaining amount {2}.";
			strlables[languages.english]["sml_css_more"] = @"Amount posted to account is {0}, while you have distributed {1}, which exceeds by {2}.
You need to correct this before accepting the data.";
			// Two lines starting with "[l]", with no markers.
			strlables[languages.english]["sml_drop_lic_ms"] = @"[l]Forget About the Licence
If you have moved this licence to some other computer and wish to use GARTEVEX in Lite mode on this computer, click the Drop Licence button.";
			// Two lines without markers.
			strlables[languages.english]["sml_err_rpt"] = @"Unfortunately GARTEVEX encounter an error and is about to close. Your data should be intact. 
You can report this error to us (Dalveto) so that it will help us to fix the problem and improve the product.";
			// The 'sml_fb_' notes. Two take a date as {0} and two have none.
			strlables[languages.english]["sml_fb_canunlock"] = @"The company data is locked upto '{0}'. You can click the 'Unlock for Editing' button to edit the balances.";
			strlables[languages.english]["sml_fb_help"] = @"Double-click the Forced Balance column to edit the forced closing balance.";
			strlables[languages.english]["sml_fb_locked"] = @"The company data is locked upto '{0}' and hence cannot edit the balances.";
			strlables[languages.english]["sml_fb_unlocked"] = @"The company data is temporarily unlocked.";
			strlables[languages.english]["sml_gethelp"] = @"[l]For New Users
If you are new to GARTEVEX following buttons are very helpful to you. Use the various help options to learn more about GARTEVEX. These button also appear in various screens of GARTEVEX where additional help is available.";
			strlables[languages.english]["sml_imp_godown"] = @"Opening Balance and Opening Value will be set for the godown '{0}'";
			strlables[languages.english]["sml_itemimp_crea"] = @"Click the 'Create Items' button to proceed. GARTEVEX will create {0} items.";
			strlables[languages.english]["sml_itemimp_err"] = @"GARTEVEX encounter errors on {0} lines. Double click these lines to edit and rectify the errors.";
			strlables[languages.english]["sml_itemimp_nodata"] = @"Copy the item data to clipboard, and click the 'Read From Clipboard' button.";
			strlables[languages.english]["sml_itemimp_selcol"] = @"Select columns for item name, parent, opening balance and opening value using the combo boxes below the list.";
			// Four lines starting with "[l]", without markers.
			strlables[languages.english]["sml_lock"] = @"[l]Lock the company
You can lock a company to avoid accidental changes.
When a company is locked, it can be opened only in read-only mode.
In this mode you can view the data, but cannot modify it.";
			strlables[languages.english]["sml_lock_accs"] = @"To lock all selected accounts upto a same date, specify the date in the field below and click the 'Lock' button.";
			// A "[l]" heading line followed by a sentence that takes the user limit as {0}.
			strlables[languages.english]["sml_max_activeusers"] = @"[l]Cannot open company.
Your license permits maximum {0} users. You have already reached this limit. Following is the list of users using GARTEVEX. To proceed please close GARTEVEX from one of the computers listed below.";
			// English version of a multi-step text. The Marathi override near the end stores a
			// similar structure in an ordinary string with \n escapes. This verbatim form takes
			// its line breaks from the source file's line endings.
			strlables[languages.english]["sml_mov_lic"] = @"[l]Moving The License

Your GARTEVEX license is attached to this computer. Occasionally you may need to move it to another computer, such as when you buy a new computer.
To move the license,
>bl
1. Surrender it from this computer
2. Install GARTEVEX on the new computer
3. Enter your User ID and Access Code
4. Validate your license from your new computer
>endbl
[l]Surrender License";
			strlables[languages.english]["sml_mov_lic_ms"] = @"[l]Moving the License
If you need to move your license from this computer to other computer, you should first remove it from this computer.";
			// Two texts that take the feature name as {0}. Both use blank lines.
			strlables[languages.english]["sml_prv_expcode"] = @"{0} is a professional version feature. You can enable this feature for 6 month evaluation by entering Trial Code. 

We have sent you an email with the Trial Code. If you have not received the email, you can always send another request.";
			strlables[languages.english]["sml_prv_nostart"] = @"{0} is a professional version feature and is not available in GARTEVEX Lite!. You can enable this feature for 6 month evaluation absolutely free.

Please specify your email-id and click the Send Request button. We will send you an email with the Trial Code to enable the professional version features.";
			// Four lines starting with "[l]" and without markers. The quoted sale-type names are
			// fixed wording.
			strlables[languages.english]["sml_sale_type"] = @"[l]What is Sale Type
You can specify a separate  tax calculation method for each item, but sometimes its not enough. For example, an item is sold in local market with certain tax structure, but when the same item is exported, it attracts no tax.
To support such scenarios, GARTEVEX allows you to create multiple sale types. 
It automatically creates a sale type called as 'Default (local)'.  If you deal only in the local market, it should be enough for you.Otherwise you will need to create the sale type (such as Local Sale, Out of State Sale, Export etc.) in which you deal.";
			strlables[languages.english]["sml_sel_accs"] = @"You have selected {0} accounts.";
			strlables[languages.english]["sml_sel_dr_frag"] = @"The company registration type has changed during the selected date range breaking it in multiple pieces. 
Select a date range to {0}.";
			// A "[l]" heading with the version count as {0}.
			strlables[languages.english]["sml_sel_wc"] = @"[l] There are {0} versions of this company.
You need to select the version that you want to keep and delete other versions to start working with the company. You can open any of these versions in read-only mode to view the data.";
			strlables[languages.english]["sml_selected_vou"] = @"[l]You have selected {0} vouchers.
Selected vouchers are the vouchers that appear in highlighted color.
You can select multiple vouchers by using the Control and Shift keys while clicking on it.";
			strlables[languages.english]["sml_ua_sbr"] = @"The above list shows all the public saved reports. You can control the access of individual report for the current role. 

Inherit access right means that the user will have access to the report depending on whether (s)he has access to the report on which the saved report is based.";
			strlables[languages.english]["sml_unlock_accs"] = @"To unlock all selected accounts, click the 'Unlock' button.";
			// The three 'sml_vnctr_' texts take the series name as {0}. The month and year forms
			// add {1}.
			strlables[languages.english]["sml_vnctr_month"] = @"Set the next counter number to be used for '{0}' voucher numbering series for the month of {1}.";
			strlables[languages.english]["sml_vnctr_never"] = @"Set the next counter number to be used for '{0}' voucher numbering series.";
			strlables[languages.english]["sml_vnctr_year"] = @"Set the next counter number to be used for '{0}' voucher numbering series for the year {1}.";
			strlables[languages.english]["sml_wc_one_left"] = @"[l]Only One Copy Left
Only one copy of data is now left for this company. Close this dialog box, and you will be able to open this company.";
			// 'smlItemType' and 'smlMute' have no underscore after 'sml'. They are looked up like
			// any other id.
			strlables[languages.english]["smlItemType"] = @"[l]Item Types
GARTEVEX supports for type for items / services.
Item: these are the items your business trades.
Service: these are the items your business provides.
Expenses Item : these are the items that you purchase for your consumption such as stationary.
Asset Item : These are the items you purchase as fixed assets of your business such as computers, furniture, vehicles etc.";
			strlables[languages.english]["smlMute"] = @"[l]You are about to Mute a message.
When a message is muted, GARTEVEX will not show this message again.
You can un-mute all the muted messages by using 'Unmute All Messages' button in the Options dialog box.
(To open Options dialog box, select the Customize : Options menu.)

Are you sure you want to proceed?";
			// Holds an instruction list between a ">blbegin" line and a ">endbl" line, with no
			// markers.
			strlables[languages.english]["smt_imstat"] = @"To import a bank statement please go through the following steps,

>blbegin
Open the Internet Banking page of your bank account
Mark and copy the statement entries to clipboard
Click the 'Read From Clipboard' button to read the entries
Select the columns which act as source for various entities such as date and amount.
Click the next button to correct and fix the incomplete entries
>endbl";
			// The 'str_adj_' texts all start with 'Adjust {0}' on the first line. Three of them
			// also take {1}; 'str_adj_ref' takes only {0}.
			strlables[languages.english]["str_adj_full"] = @"Adjust {0}
Adjust the full amount of {1} to this reference.";
			strlables[languages.english]["str_adj_full_flip"] = @"Adjust {0}
Adjust the full amount of {1} to this reference. 
This will change the side of the reference.";
			strlables[languages.english]["str_adj_ref"] = @"Adjust {0}
This will close the current reference as it will be completely adjusted.";
			strlables[languages.english]["str_adj_same"] = @"Adjust {0}
Adjust the full amount of {1} to this reference. 
As the reference is on the same side, its outstanding amount will increase.";
			strlables[languages.english]["str_chk_access"] = @"The user will have access only to the checked commands";
			strlables[languages.english]["str_enter_id"] = @"When you upgrade to professional version, you receive the User ID and Access Code from Dalveto. If you have already received it, click the button below to enter it.";
			strlables[languages.english]["str_fld_usage"] = @"This field is also used for";
			strlables[languages.english]["str_inet_error"] = @"Could not communicate with dalveto.example. Please make sure that you are connected  to the Internet, and try again.";
			// Paired first and second sentences for license states. 'str_licExpErr2' and
			// 'str_licExpWrn2' hold the same text, as do 'str_licValErr2' and 'str_licValWrn2',
			// and the trial-code pairs below repeat the pattern.
			strlables[languages.english]["str_licExpErr1"] = @"Your license has been expired and needs to be renewed. Till the license is renewed, GARTEVEX will work as GARTEVEX-Lite.";
			strlables[languages.english]["str_licExpErr2"] = @"In case you have already renewed your license, please validate it to start using the professional version.";
			strlables[languages.english]["str_licExpWrn1"] = @"You need to renew your license in next {0} days.";
			strlables[languages.english]["str_licExpWrn2"] = @"In case you have already renewed your license, please validate it to start using the professional version.";
			strlables[languages.english]["str_licValErr1"] = @"Your license needs to be verified now. Till the license is verified, GARTEVEX will work as GARTEVEX-Lite.";
			strlables[languages.english]["str_licValErr2"] = @"To validate your licence, make sure that your computer is connected to the Internet and click the 'Validate Now' button.";
			strlables[languages.english]["str_licValWrn1"] = @"You need to validate your license in next {0} days.";
			strlables[languages.english]["str_licValWrn2"] = @"To validate your licence, make sure that your computer is connected to the Internet and click the 'Validate Now' button.";
			strlables[languages.english]["str_lite_info"] = @"GARTEVEX-Lite is a free-ware version  of GARTEVEX. If you wish, you can upgrade to professional version. Professional version of GARTEVEX has more features and supports larger data than GARTEVEX-Lite. To upgrade to the professional version, get in touch with Dalveto (gartevex@dalveto.example).";
			strlables[languages.english]["str_prev_exp"] = @"Your Trial Period has been expired. If you wish to continue using the professional version features, please upgrade to GARTEVEX - Professional.";
			strlables[languages.english]["str_prev_lite_mode"] = @"GARTEVEX is currently working in the Lite mode.
Please check the license information (using menu option 'Help : License' Information) for more details.
This is a professional version features, and does not work in Lite mode.";
			// Takes a date as {0}. The 'str_prev_' and 'str_prv' entries around it have either one
			// marker or none.
			strlables[languages.english]["str_prev_msg1"] = @"You have requested the Trial for evaluation of professional version features. You must have received an email (on {0}) quoting the Trial Code.";
			strlables[languages.english]["str_prev_msg2"] = @"To start your trial please enter the Trial Code in the text box below and click the Start Trial button.";
			strlables[languages.english]["str_prev_val"] = @"Your Trial Code needs to be validated. Click the Validate Now button to proceed.";
			strlables[languages.english]["str_prvExpWrn"] = @"Your professional features Trial will expire in next {0} days. You can opt for Professional version to use these features.";
			strlables[languages.english]["str_prvValErr1"] = @"Your Trial Code needs to be verified now. Till the Trial Code is verified, GARTEVEX will work as GARTEVEX-Lite without the Professional version features.";
			strlables[languages.english]["str_prvValErr2"] = @"To validate your Trial Code, make sure that your computer is connected to the Internet and click the 'Validate Now' button.";
			strlables[languages.english]["str_prvValWrn1"] = @"You need to validate your Trial Code in next {0} days.";
			strlables[languages.english]["str_prvValWrn2"] = @"To validate your Trial Code, make sure that your computer is connected to the Internet and click the 'Validate Now' button.";
			strlables[languages.english]["str_search"] = @"Press F3 to Search";
			strlables[languages.english]["str_sel_item"] = @"{0} items selected.";
			// Puts a "[.hl ...]" marker around a caption and spans three lines.
			strlables[languages.english]["str_unmute"] = @"GARTEVEX allows user to mute certain messages / error by clicking the [.hl Do not show this message again] link. 
GARTEVEX stops showing a message once its muted. 
If you click the 'Un-mute All Messages' button, GARTEVEX starts showing these messages again.";
			// Four lines with a percentage as {0}.
			strlables[languages.english]["str_update_in_prog"] = @"GARTEVEX is currently downloading new version.
{0}% downloaded so far.
Once the download is complete, you will be informed.
Meanwhile you can continue using GARTEVEX.";
			strlables[languages.english]["str_update_wait"] = @"Checking for updates ... Please wait.";
			// A "[l]" heading plus one sentence. The Marathi override is a single sentence without
			// that heading.
			strlables[languages.english]["str_updrmd"] = @"[l] Check for Updates
At Dalveto, we are continuously improving GARTEVEX. Click the Check for Upgrades button to find out about the changes.";
			// The 't_' block of general labels begins with an id containing a double underscore,
			// 't__day_week'. It must be passed exactly that way.
			strlables[languages.english]["t__day_week"] = @"Day of Week";
			strlables[languages.english]["t_acc"] = @"Account";
			strlables[languages.english]["t_acc_add"] = @"Accounts Added";
			strlables[languages.english]["t_acc_del"] = @"Accounts Deleted";
			strlables[languages.english]["t_acc_edit"] = @"Accounts Edited";
			strlables[languages.english]["t_access_code"] = @"Access Code";
			strlables[languages.english]["t_access_modify_comp"] = @"Modify Company (Change company name, address etc.)";
			strlables[languages.english]["t_accgrp"] = @"Accounts / Groups";
			strlables[languages.english]["t_accs"] = @"Accounts";
			strlables[languages.english]["t_action"] = @"Action";
			strlables[languages.english]["t_actual_bal"] = @"Actual Balance";
			strlables[languages.english]["t_add_inv"] = @"Add an Invoice";
			strlables[languages.english]["t_add_inv_chln"] = @"Add an Invoice cum Challan";
			strlables[languages.english]["t_add_tcalc"] = @"Add Tax Calculation";
			strlables[languages.english]["t_add_tgrp"] = @"Add Tax Group";
			strlables[languages.english]["t_addr"] = @"Address";
			strlables[languages.english]["t_addr1"] = @"Address Line 1";
			strlables[languages.english]["t_addr2"] = @"Address Line 2";
			strlables[languages.english]["t_adj_amt"] = @"Adjusted Amount";
			strlables[languages.english]["t_adjust"] = @"Adjust";
			strlables[languages.english]["t_admin_pw"] = @"Administrator Password";
			strlables[languages.english]["t_aff_inv"] = @"Affects Inventory";
			strlables[languages.english]["t_all_vou"] = @"All Vouchers";
			strlables[languages.english]["t_amt"] = @"Amount";
			strlables[languages.english]["t_amt_adj"] = @"Amount to Adjust";
			strlables[languages.english]["t_amt_fmt"] = @"Amount Format";
			strlables[languages.english]["t_and"] = @"And";
			strlables[languages.english]["t_aply_date"] = @"Date for Applying Taxes";
			strlables[languages.english]["t_app_from"] = @"Applicable From";
			strlables[languages.english]["t_applied_on"] = @"Applied On";
			strlables[languages.english]["t_apply_gst"] = @"Apply Taxes to Selected Item(s)";
			strlables[languages.english]["t_apply_tax"] = @"Apply Tax Group to Selected Item(s)";
			strlables[languages.english]["t_apply_tax_calc"] = @"Apply Tax Calculation";
			strlables[languages.english]["t_as_on"] = @"As On";
			strlables[languages.english]["t_ases_val"] = @"Assessable Value";
			strlables[languages.english]["t_ases_val_comp"] = @"Assessable Value (Computed)";
			strlables[languages.english]["t_ass_amt"] = @"Assessable Amount for Tax / Duty";
			strlables[languages.english]["t_assending"] = @"Ascenting";
			strlables[languages.english]["t_assigned_to"] = @"Assigned To";
			strlables[languages.english]["t_attached"] = @"Attached";
			strlables[languages.english]["t_auto_refresh"] = @"Auto Refresh the Report Data";
			strlables[languages.english]["t_autoadj"] = @"Auto Adjust";
			strlables[languages.english]["t_autoPrint"] = @"Automatically Print the Copy When Added";
			strlables[languages.english]["t_back"] = @"Back";
			strlables[languages.english]["t_bad_trial_code"] = @"Invalid Code";
			strlables[languages.english]["t_base_vou"] = @"Base Voucher Types";
			// The 't_based_' captions form one option set. Each has its own id.
			strlables[languages.english]["t_based_e1"] = @"Previous Entry (Entry - 1)";
			strlables[languages.english]["t_based_e2"] = @"Entry - 2";
			strlables[languages.english]["t_based_e3"] = @"Entry - 3";
			strlables[languages.english]["t_based_e4"] = @"Entry - 4";
			strlables[languages.english]["t_based_rt"] = @"Running Total";
			strlables[languages.english]["t_based_sp"] = @"Sale / Purchase Amount";
			strlables[languages.english]["t_basedon"] = @"Based On";
			strlables[languages.english]["t_batch"] = @"Batch";
			strlables[languages.english]["t_begin_ab"] = @"From the Beginning of Account Books";
			strlables[languages.english]["t_begins"] = @"Begins With";
			strlables[languages.english]["t_bill_addr"] = @"Billing Address";
			strlables[languages.english]["t_bkup_date"] = @"Backedup On";
			strlables[languages.english]["t_blank"] = @"Blank";
			strlables[languages.english]["t_boe"] = @"Bill of Entry Number";
			strlables[languages.english]["t_bold"] = @"Bold";
			strlables[languages.english]["t_books_start"] = @"Accounting Books Start on";
			strlables[languages.english]["t_by_amt"] = @"By Amount";
			strlables[languages.english]["t_by_pr"] = @"By Products";
			strlables[languages.english]["t_by_qty"] = @"By Quantity";
			strlables[languages.english]["t_canceled"] = @"Cancelled";
			strlables[languages.english]["t_cb_in_jv"] = @"Allow Cash / Bank Accounts in Journal Vouchers";
			strlables[languages.english]["t_ccent"] = @"Cost Center";
			strlables[languages.english]["t_centered"] = @"Centered";
			// Tax component labels in plain and '(RCM)' forms are separate ids, so each form is
			// changed on its own.
			strlables[languages.english]["t_cess"] = @"CESS";
			strlables[languages.english]["t_cess_rate"] = @"CESS Rate";
			strlables[languages.english]["t_cess_rcm"] = @"CESS (RCM)";
			strlables[languages.english]["t_cf_add"] = @"Add Type Sundry Entries Custom Fields";
			strlables[languages.english]["t_cf_context"] = @"Custom Fields for";
			strlables[languages.english]["t_cf_cr"] = @"Credit Entry Custom Fields";
			strlables[languages.english]["t_cf_dr"] = @"Debit Entry Custom Fields";
			strlables[languages.english]["t_cf_item"] = @"Item Entries Custom Fields";
			strlables[languages.english]["t_cf_less"] = @"Less Type Sundry Entries Custom Fields";
			strlables[languages.english]["t_cf_vou"] = @"Voucher Custom Fields";
			strlables[languages.english]["t_cgst"] = @"CGST";
			strlables[languages.english]["t_cgst_rcm"] = @"CGST (RCM)";
			strlables[languages.english]["t_change"] = @"Change";
			strlables[languages.english]["t_chg_acc_yr"] = @"Change Accounting Year";
			strlables[languages.english]["t_chk_updates"] = @"Check Updates";
			strlables[languages.english]["t_city"] = @"City";
			strlables[languages.english]["t_clbal"] = @"Closing Balance";
			strlables[languages.english]["t_clear_hist"] = @"Clear History";
			strlables[languages.english]["t_closed"] = @"Closed";
			strlables[languages.english]["t_cmp_list"] = @"List of Companies";
			strlables[languages.english]["t_cmp_stk"] = @"Compute Inventory Value";
			strlables[languages.english]["t_cmps"] = @"Companies";
			strlables[languages.english]["t_code"] = @"Code";
			strlables[languages.english]["t_column"] = @"Column";
			strlables[languages.english]["t_columns"] = @"Columns";
			strlables[languages.english]["t_command"] = @"Command";
			strlables[languages.english]["t_comments"] = @"Comments";
			strlables[languages.english]["t_comp_name"] = @"Computer Name";
			strlables[languages.english]["t_completed"] = @"Completed";
			strlables[languages.english]["t_compute"] = @"Compute";
			strlables[languages.english]["t_condition"] = @"Condition";
			strlables[languages.english]["t_contains"] = @"Contains";
			strlables[languages.english]["t_conv_ratio"] = @"Conversion Ratio";
			strlables[languages.english]["t_copies"] = @"Copies";
			strlables[languages.english]["t_country"] = @"Country";
			strlables[languages.english]["t_cp"] = @"Contact Person";
			strlables[languages.english]["t_cp_addr"] = @"Copy from Party Address";
			strlables[languages.english]["t_cp_name"] = @"Copy Name";
			// 't_cr'/'t_cr_short' and 't_dr'/'t_dr_short' store the full and short forms as
			// separate ids.
			strlables[languages.english]["t_cr"] = @"Credit";
			strlables[languages.english]["t_cr_int_rate"] = @"Interest Rate for Credit Balance";
			strlables[languages.english]["t_cr_short"] = @"Cr";
			strlables[languages.english]["t_crea_acc"] = @"Create Accounts";
			strlables[languages.english]["t_crea_grp"] = @"Create Groups";
			strlables[languages.english]["t_crea_item"] = @"Create Items";
			strlables[languages.english]["t_crea_serv"] = @"Create Services";
			strlables[languages.english]["t_crea_year"] = @"Create Accounting Year";
			strlables[languages.english]["t_createnew"] = @"Create New";
			strlables[languages.english]["t_cs_split"] = @"Cost Center Split";
			strlables[languages.english]["t_csdef_more"] = @"You cannot distribute more that 100% amount.";
			strlables[languages.english]["t_cur_date_today"] = @"Use Machine Date as Default While Adding Vouchers";
			strlables[languages.english]["t_currency"] = @"Currency";
			strlables[languages.english]["t_cv_add_list"] = @"Also Add the Voucher to the List for Future Use";
			strlables[languages.english]["t_data_ver"] = @"Data Version";
			strlables[languages.english]["t_database"] = @"Database";
			strlables[languages.english]["t_datapath"] = @"Data Path";
			strlables[languages.english]["t_date"] = @"Date";
			strlables[languages.english]["t_date_fmt"] = @"Date Display Format";
			strlables[languages.english]["t_date_fmt_edit"] = @"Edit Date Format";
			strlables[languages.english]["t_days"] = @"Days";
			strlables[languages.english]["t_def_addr"] = @"Is Default Location";
			strlables[languages.english]["t_def_prlist"] = @"(Default Price List)";
			strlables[languages.english]["t_def_purc_unit"] = @"Default Purchase Unit";
			strlables[languages.english]["t_def_sale_unit"] = @"Default Sale Unit";
			strlables[languages.english]["t_deny"] = @"Deny";
			strlables[languages.english]["t_deposited"] = @"Deposited";
			strlables[languages.english]["t_descending"] = @"Descending";
			strlables[languages.english]["t_descr"] = @"Description";
			strlables[languages.english]["t_details"] = @"Details";
			strlables[languages.english]["t_diff"] = @"Difference";
			strlables[languages.english]["t_dir"] = @"Directory";
			strlables[languages.english]["t_discount"] = @"Discount";
			strlables[languages.english]["t_dist_meth"] = @"Distribution Method";
			strlables[languages.english]["t_dist_targ"] = @"DistributeTo";
			strlables[languages.english]["t_distr"] = @"Distributed";
			strlables[languages.english]["t_distr_amt"] = @"Distribute the Amount to Compute Assessable Value";
			strlables[languages.english]["t_distr_qty"] = @"Distribute In Proportion of Quantity";
			strlables[languages.english]["t_distr_val"] = @"Distribute In Proportion of Value";
			strlables[languages.english]["t_dp_dir"] = @"Store Data in Specified Directory";
			strlables[languages.english]["t_dp_sql"] = @"Store Data in Specified SQL Server";
			strlables[languages.english]["t_dr"] = @"Debit";
			strlables[languages.english]["t_dr_int_rate"] = @"Interest Rate for Debit Balance";
			strlables[languages.english]["t_dr_short"] = @"Dr";
			strlables[languages.english]["t_drange_ristrict"] = @"Date Range Restrictions";
			strlables[languages.english]["t_drop_lic"] = @"Drop Licence";
			strlables[languages.english]["t_due_in_days"] = @"Due in days";
			strlables[languages.english]["t_duration"] = @"Duration";
			strlables[languages.english]["t_ecom_gstin"] = @"e-Commerce Operator GSTIN";
			strlables[languages.english]["t_ed_addrs"] = @"Edit Addresses";
			strlables[languages.english]["t_ed_units"] = @"Edit Prices in Other Units";
			strlables[languages.english]["t_edit_list"] = @"Edit List";
			strlables[languages.english]["t_email"] = @"E-mail ID";
			strlables[languages.english]["t_end_date"] = @"End Date";
			strlables[languages.english]["t_ends"] = @"Ends With";
			strlables[languages.english]["t_ent_count"] = @"Number of Entries";
			strlables[languages.english]["t_enterdupto"] = @"Entered Upto";
			// The comparison labels 't_eq', 't_gt' and 't_gte', and later 't_lt' and 't_lte', are
			// spread out by alphabetical order but form one set.
			strlables[languages.english]["t_eq"] = @"Equal";
			strlables[languages.english]["t_event"] = @"Event";
			strlables[languages.english]["t_exp"] = @"Export";
			strlables[languages.english]["t_exp_csv"] = @"Export to CSV";
			strlables[languages.english]["t_exp_csv_fl"] = @"Export to CSV file";
			strlables[languages.english]["t_exp_date"] = @"Expiry Date";
			strlables[languages.english]["t_exp_excel"] = @"Export To Excel File";
			strlables[languages.english]["t_field"] = @"Field";
			strlables[languages.english]["t_fields"] = @"Fields";
			strlables[languages.english]["t_file"] = @"File Name";
			strlables[languages.english]["t_find"] = @"Find";
			strlables[languages.english]["t_fl_name"] = @"File Name";
			strlables[languages.english]["t_footer"] = @"Footer";
			strlables[languages.english]["t_force_igst"] = @"Use IGST instead of CGST / SGST";
			strlables[languages.english]["t_forced_bal"] = @"Forced Balance";
			strlables[languages.english]["t_forced_igst"] = @"Is Forced IGST";
			strlables[languages.english]["t_format"] = @"Format";
			strlables[languages.english]["t_formula"] = @"Formula";
			strlables[languages.english]["t_from"] = @"From";
			strlables[languages.english]["t_from_dt"] = @"From Specific Date";
			strlables[languages.english]["t_given"] = @"Given";
			strlables[languages.english]["t_godown"] = @"Godown";
			strlables[languages.english]["t_goods"] = @"Goods";
			strlables[languages.english]["t_grant"] = @"Grant";
			strlables[languages.english]["t_grp_by"] = @"Group By";
			strlables[languages.english]["t_gst_flag"] = @"Enable GST (India) Features";
			strlables[languages.english]["t_gst_rate"] = @"GST rate";
			strlables[languages.english]["t_gst_rates"] = @"GST Rates";
			strlables[languages.english]["t_gst_type"] = @"Rate of GST on Turnover";
			strlables[languages.english]["t_gstn_num"] = @"GSTIN Number";
			strlables[languages.english]["t_gt"] = @"Greater Than";
			strlables[languages.english]["t_gte"] = @"Greater Than or Equal";
			// Period labels: halves here, quarters under 't_qtr1' to 't_qtr4', and 't_whole_year'
			// later.
			strlables[languages.english]["t_half1"] = @"First Half";
			strlables[languages.english]["t_half2"] = @"Second Half";
			strlables[languages.english]["t_has_ases_val"] = @"Use Given Assessable Value for Tax Calculations";
			strlables[languages.english]["t_has_boe"] = @"With Bill of Entry";
			strlables[languages.english]["t_has_tax"] = @"Specify Tax Details";
			strlables[languages.english]["t_header"] = @"Header";
			strlables[languages.english]["t_height"] = @"Height";
			strlables[languages.english]["t_hide_dis_menu"] = @"Hide Inactive menu options";
			strlables[languages.english]["t_high_denom"] = @"Higher Denomination";
			strlables[languages.english]["t_hotkey"] = @"Hotkey";
			strlables[languages.english]["t_hsn"] = @"HSN/SAC";
			strlables[languages.english]["t_ign_err"] = @"Import Ignoring Error Lines";
			strlables[languages.english]["t_ignore_col"] = @"Ignore This Column";
			strlables[languages.english]["t_ignore_line"] = @"Ignore This Line";
			strlables[languages.english]["t_igst"] = @"IGST";
			strlables[languages.english]["t_igst_rcm"] = @"IGST (RCM)";
			// Two markers each: {0} is the custom field and {1} the group.
			strlables[languages.english]["t_imp_bad_cf_acc"] = @"The custom field '{0}' cannot be specified for the accounts under the group '{1}'.";
			strlables[languages.english]["t_imp_bad_cf_item"] = @"The custom field '{0}' cannot be specified for the items under the group '{1}'.";
			strlables[languages.english]["t_imp_cr_period"] = @"Credit Period (For Parties)";
			strlables[languages.english]["t_imp_dp_dec"] = @"Cannot decrease the number of decimal places below {0}.";
			// 't_imp_err' takes one count and 't_imp_err_val' takes two.
			strlables[languages.english]["t_imp_err"] = @"{0} line(s) have errors. Please correct the errors and try again.";
			strlables[languages.english]["t_imp_err_val"] = @"{0} line(s) have errors. {1} line(s) are valid.";
			strlables[languages.english]["t_imp_half_year"] = @"Depreciation Rate For Half Year";
			strlables[languages.english]["t_imp_osb"] = @"Track Outstanding Bill-by-bill (For Parties)";
			strlables[languages.english]["t_imp_pr_list"] = @"Price List (For Parties)";
			strlables[languages.english]["t_imp_prlist"] = @"Sale Type (For Parties)";
			strlables[languages.english]["t_imp_tally"] = @"Import from Tally";
			strlables[languages.english]["t_imp_txt"] = @"Import from Text File";
			strlables[languages.english]["t_imp_val"] = @"Data is Valid";
			strlables[languages.english]["t_imp_whole_year"] = @"Depreciation Rate For Whole Year";
			strlables[languages.english]["t_impacc_manual"] = @"Enter Values Manually";
			strlables[languages.english]["t_impexp_det"] = @"Import Export Details";
			strlables[languages.english]["t_ins_var"] = @"Insert Variable";
			strlables[languages.english]["t_inv_bb"] = @"Invoices found in Books";
			strlables[languages.english]["t_inv_g2"] = @"Invoices from GSTR2a";
			strlables[languages.english]["t_is_canceled"] = @"Is Cancelled";
			strlables[languages.english]["t_is_posted"] = @"Is Posted";
			strlables[languages.english]["t_iseom"] = @"Is e-Commerce Operator";
			strlables[languages.english]["t_italic"] = @"Italic";
			strlables[languages.english]["t_item"] = @"Item";
			strlables[languages.english]["t_item_acc"] = @"Item / Account";
			strlables[languages.english]["t_item_add"] = @"Items Added";
			strlables[languages.english]["t_item_con"] = @"Consumed Items";
			strlables[languages.english]["t_item_del"] = @"Items Deleted";
			strlables[languages.english]["t_item_edit"] = @"Items Edited";
			strlables[languages.english]["t_item_name"] = @"Item Name";
			strlables[languages.english]["t_item_pr"] = @"Produced Item";
			strlables[languages.english]["t_item_type"] = @"Item Type";
			strlables[languages.english]["t_itemcode"] = @"Item Code";
			strlables[languages.english]["t_items"] = @"Items";
			strlables[languages.english]["t_keep_history"] = @"Keep the history of values";
			strlables[languages.english]["t_key"] = @"Key";
			strlables[languages.english]["t_learn_price"] = @"Remember the item prices as they are entered in vouchers";
			strlables[languages.english]["t_left"] = @"Left";
			strlables[languages.english]["t_less"] = @"Less";
			strlables[languages.english]["t_line_spacing_rpt"] = @"Line Spacing for Reports";
			strlables[languages.english]["t_line1"] = @"Line 1";
			strlables[languages.english]["t_line2"] = @"Line 2";
			strlables[languages.english]["t_lk_ulk_comp_data"] = @"Lock / Unlock Company Data";
			strlables[languages.english]["t_loc"] = @"Location";
			strlables[languages.english]["t_lock_accs"] = @"Lock Account";
			strlables[languages.english]["t_locked"] = @"Locked";
			strlables[languages.english]["t_locked_by"] = @"Locked by";
			strlables[languages.english]["t_locked_on"] = @"Locked On";
			strlables[languages.english]["t_logo_img"] = @"Logo Image";
			strlables[languages.english]["t_logos"] = @"Logos";
			strlables[languages.english]["t_lopen_by"] = @"Last Open by";
			strlables[languages.english]["t_lopen_on"] = @"Last Open on";
			strlables[languages.english]["t_low_denom"] = @"Lower Denomination";
			strlables[languages.english]["t_lt"] = @"Less Than";
			strlables[languages.english]["t_lte"] = @"Less Than or Equal";
			strlables[languages.english]["t_lut_det"] = @"LUT / Bond details";
			strlables[languages.english]["t_lutbond"] = @"Under LUT / Bond";
			strlables[languages.english]["t_mandatory"] = @"Mandatory";
			strlables[languages.english]["t_manualPrint"] = @"Print the Copy When Voucher is Manually Printed";
			strlables[languages.english]["t_matched"] = @"Matched";
			strlables[languages.english]["t_max_qty"] = @"Maximum Quantity";
			strlables[languages.english]["t_mfg_dt"] = @"Manufacturing Date";
			strlables[languages.english]["t_min_qty"] = @"Minimum Quantity";
			strlables[languages.english]["t_mng_cu_vou"] = @"Manage Custom Vouchers";
			strlables[languages.english]["t_mng_gdn"] = @"Manage Godown";
			strlables[languages.english]["t_mng_hdr_ftr"] = @"Manage Report Stationary (Header / Footers)";
			strlables[languages.english]["t_mng_item"] = @"Manage Items";
			strlables[languages.english]["t_mng_item_grp"] = @"Manage Item Groups";
			strlables[languages.english]["t_mng_led_grp"] = @"Manage Ledger Groups";
			strlables[languages.english]["t_mng_prlist"] = @"Manage Price Lists";
			strlables[languages.english]["t_mng_reg_num"] = @"Manage Registration Numbers";
			strlables[languages.english]["t_mng_scr"] = @"Manage Scripts";
			strlables[languages.english]["t_mng_tax_calc"] = @"Manage Tax Calculation";
			strlables[languages.english]["t_mng_vnum_ser"] = @"Manage Voucher Numbering Series / Renumber Vouchers";
			strlables[languages.english]["t_mng_vouprn"] = @"Manage Voucher Printing Formats";
			strlables[languages.english]["t_month"] = @"Month";
			strlables[languages.english]["t_mrp"] = @"MRP";
			strlables[languages.english]["t_mrp_always"] = @"Always Use MRP";
			strlables[languages.english]["t_mrp_high"] = @"When MRP is Higher Than Sale/Purchase Rate";
			strlables[languages.english]["t_mrp_low"] = @"When MRP is Lower Than Sale/Purchase Rate";
			strlables[languages.english]["t_ms_on_led"] = @"Show Balances (Monthly / Daily) Before Opening Account Ledger";
			// 't_name' has a Marathi override. 'ct_name' holds the same English text and its own
			// identical Marathi entry.
			strlables[languages.english]["t_name"] = @"Name";
			strlables[languages.english]["t_new_osb"] = @"Create New Outstanding Reference";
			strlables[languages.english]["t_new_rpt"] = @"Create New Report";
			strlables[languages.english]["t_next_val"] = @"Next Validation Due on";
			strlables[languages.english]["t_next_vnum"] = @"Next Vou. Num.";
			strlables[languages.english]["t_nlocked"] = @"Not-Locked";
			// 't_no' and 't_yes' have Marathi overrides, as do 'msg_btn_no' and 'msg_btn_yes'.
			strlables[languages.english]["t_no"] = @"No";
			strlables[languages.english]["t_no_boe"] = @"Without Bill of Entry";
			strlables[languages.english]["t_no_itc"] = @"No Input Tax Credit";
			strlables[languages.english]["t_no_print"] = @"Do Not Print";
			strlables[languages.english]["t_noask_prnvou"] = @"Do Not Ask Before Printing Vouchers When Added";
			strlables[languages.english]["t_noedit_taxcalc"] = @"You cannot change the details of this tax calculations, as it is already used.";
			strlables[languages.english]["t_nonblank"] = @"Non-Blank";
			strlables[languages.english]["t_none"] = @"None";
			strlables[languages.english]["t_nongst_tax"] = @"Specify Non-GST tax group";
			strlables[languages.english]["t_nonzero"] = @"Non-zero";
			strlables[languages.english]["t_not_blank"] = @"Not Blank";
			strlables[languages.english]["t_not_contain"] = @"Does Not Contain";
			strlables[languages.english]["t_note"] = @"Note";
			strlables[languages.english]["t_num_stickers"] = @"Number of Stickers";
			strlables[languages.english]["t_num_vou"] = @"Number of Vouchers";
			strlables[languages.english]["t_numdb"] = @"Number of Decimal Places In Currency";
			strlables[languages.english]["t_numdigit"] = @"Number of Digits After Decimal Point";
			// Takes the object name as {0}.
			strlables[languages.english]["t_obj_sel"] = @"Select {0}";
			strlables[languages.english]["t_only_cr"] = @"Only Credit Amounts";
			strlables[languages.english]["t_only_dr"] = @"Only Debit Amounts";
			strlables[languages.english]["t_only_in"] = @"Only Inward Quantities";
			strlables[languages.english]["t_only_out"] = @"Only Outward Quantities";
			strlables[languages.english]["t_op_json"] = @"Open GSTR2a JSON files";
			strlables[languages.english]["t_opbal"] = @"Opening Balance";
			strlables[languages.english]["t_open"] = @"Open";
			strlables[languages.english]["t_opt_gst"] = @"GST Options (India Specific)";
			strlables[languages.english]["t_order"] = @"Order";
			strlables[languages.english]["t_osb_adj"] = @"Adjust Against Existing Reference";
			strlables[languages.english]["t_osb_amt"] = @"Outstanding Amount";
			strlables[languages.english]["t_osb_onacc"] = @"Post This Amount on Account";
			strlables[languages.english]["t_other_state"] = @"Other State";
			strlables[languages.english]["t_other_units"] = @"Other Units";
			strlables[languages.english]["t_ow_rpt"] = @"Overwrite Existing Report";
			strlables[languages.english]["t_pap_size"] = @"Paper Size";
			strlables[languages.english]["t_parent"] = @"Parent";
			strlables[languages.english]["t_party"] = @"Party";
			strlables[languages.english]["t_party_addr_name"] = @"Name (Default Address)";
			strlables[languages.english]["t_party_billnum"] = @"Party's Bill Number";
			strlables[languages.english]["t_party_dc"] = @"Party's Challan Number";
			strlables[languages.english]["t_party_doc"] = @"Party's Bill Number";
			strlables[languages.english]["t_party_loc"] = @"Party Location";
			strlables[languages.english]["t_party_name"] = @"Party Name";
			strlables[languages.english]["t_party_note"] = @"Party's Note Number";
			strlables[languages.english]["t_party_po"] = @"Party's Challan Number";
			strlables[languages.english]["t_party_qt"] = @"Party's Quotation Number";
			strlables[languages.english]["t_party_type"] = @"Party Type";
			strlables[languages.english]["t_paste"] = @"Paste";
			strlables[languages.english]["t_paste_vou"] = @"Paste Recently Copied Voucher";
			strlables[languages.english]["t_payable"] = @"Payable";
			strlables[languages.english]["t_phone"] = @"Phone Number";
			strlables[languages.english]["t_pin"] = @"PIN / ZIP Code";
			strlables[languages.english]["t_port"] = @"Port Code";
			strlables[languages.english]["t_preview"] = @"Preview";
			strlables[languages.english]["t_prf_margin"] = @"Profit Margin";
			strlables[languages.english]["t_prf_markup"] = @"Profit Markup";
			strlables[languages.english]["t_price_list"] = @"Price List";
			strlables[languages.english]["t_prn"] = @"Print";
			strlables[languages.english]["t_prntr"] = @"Printer";
			strlables[languages.english]["t_proceed"] = @"Proceed";
			strlables[languages.english]["t_profit"] = @"Profit";
			strlables[languages.english]["t_profits"] = @"Profits";
			strlables[languages.english]["t_purc_amt"] = @"Purchase Amount";
			strlables[languages.english]["t_purc_price"] = @"Purchase Price";
			strlables[languages.english]["t_purc_rate"] = @"Purchase Rate";
			strlables[languages.english]["t_qntty"] = @"Quantity";
			strlables[languages.english]["t_qtr1"] = @"First Quarter";
			strlables[languages.english]["t_qtr2"] = @"Second Quarter";
			strlables[languages.english]["t_qtr3"] = @"Third Quarter";
			strlables[languages.english]["t_qtr4"] = @"Forth Quarter";
			strlables[languages.english]["t_qty"] = @"Qty";
			strlables[languages.english]["t_rate"] = @"Rate";
			strlables[languages.english]["t_rate_perc"] = @"Percent of Tax Rate";
			strlables[languages.english]["t_raw_data"] = @"Raw Data";
			strlables[languages.english]["t_rcm"] = @"RCM";
			strlables[languages.english]["t_re_trial_req"] = @"Re-send The Trial Request";
			strlables[languages.english]["t_readonly"] = @"Open the company in Read Only mode";
			strlables[languages.english]["t_receivable"] = @"Receivable";
			strlables[languages.english]["t_received"] = @"Received";
			strlables[languages.english]["t_recent"] = @"Recent";
			strlables[languages.english]["t_recompute"] = @"Recompute";
			strlables[languages.english]["t_ref"] = @"Reference";
			strlables[languages.english]["t_refresh"] = @"Refresh";
			strlables[languages.english]["t_reg_type"] = @"Registration Type";
			strlables[languages.english]["t_rem"] = @"Remark";
			strlables[languages.english]["t_remember_grp_det"] = @"Remember Group Details Expanded / Collapsed";
			strlables[languages.english]["t_reminder"] = @"Reminder";
			strlables[languages.english]["t_remn"] = @"Remaining";
			strlables[languages.english]["t_repeat_vou_entry"] = @"Repeat Voucher Entry After Adding Voucher";
			strlables[languages.english]["t_retry"] = @"Retry";
			strlables[languages.english]["t_rev_charge"] = @"Reverse Charge Applicable";
			strlables[languages.english]["t_reverse"] = @"Reverse";
			strlables[languages.english]["t_right"] = @"Right";
			strlables[languages.english]["t_rnd_method"] = @"Rounding Method";
			strlables[languages.english]["t_rnd_to"] = @"Round to";
			strlables[languages.english]["t_round"] = @"Round";
			strlables[languages.english]["t_round_acc"] = @"Rounding Account";
			strlables[languages.english]["t_round_inv"] = @"Invoice Rounding";
			strlables[languages.english]["t_rpt_auto_refresh"] = @"Automatically Refresh the Report Data";
			strlables[languages.english]["t_sale_acc"] = @"Sale Account";
			strlables[languages.english]["t_sale_amt"] = @"Sale Amount";
			strlables[languages.english]["t_sale_price"] = @"Sale Price";
			strlables[languages.english]["t_sale_rate"] = @"Sale Rate";
			strlables[languages.english]["t_same_sh_addr"] = @"Shipping Address is Same Billing Address";
			strlables[languages.english]["t_save"] = @"Save";
			strlables[languages.english]["t_se_def_purc"] = @"Use Purchase Price from Default Price List";
			strlables[languages.english]["t_se_def_sale"] = @"Use Sale Price from Default Price List";
			strlables[languages.english]["t_se_last_purc"] = @"Use Last Purchase Price";
			strlables[languages.english]["t_se_last_sale"] = @"Use Last Sale Price";
			strlables[languages.english]["t_search_text"] = @"Text to Search";
			strlables[languages.english]["t_sel_item"] = @"Select Items";
			strlables[languages.english]["t_sel_vou"] = @"Select Voucher";
			strlables[languages.english]["t_sel_vou_type"] = @"Select  Voucher Type";
			strlables[languages.english]["t_select"] = @"Select";
			strlables[languages.english]["t_seled_item"] = @"Selected Items";
			strlables[languages.english]["t_send_req"] = @"Send Request";
			strlables[languages.english]["t_send_rtp"] = @"Send Report";
			strlables[languages.english]["t_send_trial_req"] = @"Send The Trial Request";
			strlables[languages.english]["t_serv_dc"] = @"Allow Service Entries in Delivery Challans";
			strlables[languages.english]["t_server"] = @"Server";
			strlables[languages.english]["t_service"] = @"Service";
			strlables[languages.english]["t_sgst"] = @"SGST";
			strlables[languages.english]["t_sgst_rcm"] = @"SGST (RCM)";
			strlables[languages.english]["t_sh_cancel"] = @"Show Cancelled Vouchers";
			strlables[languages.english]["t_sh_locked"] = @"Show Locked Vouchers";
			strlables[languages.english]["t_sh_post"] = @"Show Posted Vouchers";
			strlables[languages.english]["t_sh_unlocked"] = @"Show Un-locked Vouchers";
			strlables[languages.english]["t_sh_unpost"] = @"Show Un-posted Vouchers";
			strlables[languages.english]["t_ship_addr"] = @"Shipping Address";
			strlables[languages.english]["t_show_bal"] = @"Show Balances";
			strlables[languages.english]["t_show_details"] = @"Show Details";
			strlables[languages.english]["t_show_rmnd"] = @"Show Reminders When Company Opened";
			strlables[languages.english]["t_show_tran"] = @"Show Transactions";
			strlables[languages.english]["t_shp_bill"] = @"Shipping Bill Number";
			strlables[languages.english]["t_side"] = @"Side";
			strlables[languages.english]["t_skin"] = @"Skin";
			strlables[languages.english]["t_space"] = @"-";
			strlables[languages.english]["t_src_gdn"] = @"Source Godown";
			strlables[languages.english]["t_start_date"] = @"Start Date";
			strlables[languages.english]["t_state"] = @"State";
			strlables[languages.english]["t_stk_acc"] = @"Stock Account";
			strlables[languages.english]["t_sysvou_date"] = @"This is a system added voucher, and its date cannot be changed.";
			strlables[languages.english]["t_tax_acc"] = @"Tax Account";
			strlables[languages.english]["t_tax_amt"] = @"Tax Amount";
			strlables[languages.english]["t_tax_amt_comp"] = @"Tax Amount (Computed)";
			strlables[languages.english]["t_tax_base"] = @"Tax Calculated Based on";
			strlables[languages.english]["t_tax_calc"] = @"Tax Calculation";
			strlables[languages.english]["t_tax_calc_method"] = @"Tax Calculation Method";
			strlables[languages.english]["t_tax_perc"] = @"Tax Percent";
			strlables[languages.english]["t_taxcalc"] = @"Tax Calculations";
			strlables[languages.english]["t_taxcalc_purc"] = @"Tax Calculations (Purchase)";
			strlables[languages.english]["t_taxcalc_sale"] = @"Tax Calculations (Sale)";
			strlables[languages.english]["t_taxes"] = @"Taxes";
			strlables[languages.english]["t_text"] = @"Text";
			strlables[languages.english]["t_time"] = @"Time";
			strlables[languages.english]["t_title"] = @"Title";
			strlables[languages.english]["t_to"] = @"To";
			strlables[languages.english]["t_total"] = @"Total";
			strlables[languages.english]["t_tran_in"] = @"Inward transaction (like Receipt, Purchase etc.)";
			strlables[languages.english]["t_tran_out"] = @"Outward transaction (like Payment, Sale etc.)";
			strlables[languages.english]["t_trg_gdn"] = @"Target Godown";
			strlables[languages.english]["t_trial_code"] = @"Trial Code";
			strlables[languages.english]["t_txbl"] = @"Taxability";
			strlables[languages.english]["t_uid"] = @"User ID";
			// 't_undelete' and 't_un-delete' are different ids: the hyphen is part of the key, so
			// each returns its own spelling of the caption.
			strlables[languages.english]["t_undelete"] = @"Undelete";
			strlables[languages.english]["t_un-delete"] = @"Un-Delete";
			strlables[languages.english]["t_under_grp"] = @"Under Groups";
			strlables[languages.english]["t_unit"] = @"Unit";
			strlables[languages.english]["t_units"] = @"Units";
			strlables[languages.english]["t_unknown"] = @"Unknown";
			strlables[languages.english]["t_unlock_accs"] = @"Unlock Accounts";
			strlables[languages.english]["t_unmute"] = @"Un-mute All Messages";
			strlables[languages.english]["t_unposted"] = @"Unposted";
			strlables[languages.english]["t_upd_acc"] = @"Update existing accounts with new data";
			strlables[languages.english]["t_upd_item"] = @"Update existing items with new data";
			strlables[languages.english]["t_upd_plist"] = @"Update Prices";
			strlables[languages.english]["t_upd_serv"] = @"Update existing services with new data";
			strlables[languages.english]["t_update"] = @"Update";
			strlables[languages.english]["t_update_now"] = @"Update Now";
			strlables[languages.english]["t_use_btch"] = @"Use Batches";
			strlables[languages.english]["t_use_cc"] = @"Use Cost Centers";
			strlables[languages.english]["t_use_code"] = @"Use Code";
			strlables[languages.english]["t_use_comp_tax"] = @"Use Computed Taxes";
			strlables[languages.english]["t_use_inv"] = @"Use Inventory";
			strlables[languages.english]["t_use_item"] = @"Use Item";
			strlables[languages.english]["t_use_mrp"] = @"Use MRP as Assessable Value";
			strlables[languages.english]["t_use_name"] = @"Use Name";
			strlables[languages.english]["t_user"] = @"User";
			strlables[languages.english]["t_user_name"] = @"User Name";
			strlables[languages.english]["t_user_vals"] = @"Allow user to enter values not specified in the list";
			strlables[languages.english]["t_val"] = @"Validate";
			strlables[languages.english]["t_val_data"] = @"Validate Data";
			strlables[languages.english]["t_validated_on"] = @"Validated On";
			strlables[languages.english]["t_value"] = @"Value";
			strlables[languages.english]["t_vary"] = @"Vary Amount by + / -";
			strlables[languages.english]["t_ver"] = @"Version";
			strlables[languages.english]["t_visible_cf"] = @"Visible Custom Fields";
			strlables[languages.english]["t_vn_blank"] = @"Voucher Number Can be Blank";
			strlables[languages.english]["t_vnum"] = @"Vou. Num.";
			// Numbering-mode captions: three modes and three reset periods, each with its own id.
			strlables[languages.english]["t_vnum_auto"] = @"Automatic - Voucher numbers are generated by GARTEVEX";
			strlables[languages.english]["t_vnum_manual"] = @"Manual - Voucher numbers are entered by user";
			strlables[languages.english]["t_vnum_pmatch"] = @"Partial Match Invoice Numbers";
			strlables[languages.english]["t_vnum_reset"] = @"Reset voucher numbers";
			strlables[languages.english]["t_vnum_reset_monthly"] = @"Monthly";
			strlables[languages.english]["t_vnum_reset_never"] = @"Never";
			strlables[languages.english]["t_vnum_reset_yearly"] = @"Yearly";
			strlables[languages.english]["t_vnum_semiauto"] = @"Semi-Automatic - Voucher numbers are generated by GARTEVEX but can be edited by user";
			strlables[languages.english]["t_vnum_ser"] = @"Voucher Numbering Series";
			strlables[languages.english]["t_vou"] = @"Voucher";
			strlables[languages.english]["t_vou_add"] = @"Vouchers Added";
			strlables[languages.english]["t_vou_del"] = @"Vouchers Deleted";
			strlables[languages.english]["t_vou_edit"] = @"Vouchers Edited";
			strlables[languages.english]["t_vou_prev"] = @"Voucher Preview";
			strlables[languages.english]["t_vou_types"] = @"Voucher Types";
			strlables[languages.english]["t_vous"] = @"Vouchers";
			strlables[languages.english]["t_what_validate"] = @"What is License Validation";
			strlables[languages.english]["t_whole_year"] = @"Whole Year";
			strlables[languages.english]["t_width"] = @"Width";
			strlables[languages.english]["t_with_tax"] = @"With Payment of Taxes";
			strlables[languages.english]["t_withdraw"] = @"Withdrawn";
			strlables[languages.english]["t_within_range"] = @"Within a Range";
			strlables[languages.english]["t_year"] = @"Year";
			strlables[languages.english]["t_yes"] = @"Yes";
			strlables[languages.english]["t_zero"] = @"Zero";
			strlables[languages.english]["t_zero_acc"] = @"Allow Accounting Entries with Zero Amount";
			strlables[languages.english]["t_zero_show_blank"] = @"Show Zero Amounts as Blank";
			strlables[languages.english]["t_zero_sp"] = @"Allow Sale / Purchase Entries with Zero Amount";
			// Another id without a prefix. 'rm_TaxCalcMatrix' above holds different text for a
			// similar name.
			strlables[languages.english]["TaxCalcMatrix"] = @"Tax Calculations Matrix";
			strlables[languages.english]["ua_lock"] = @"Can Lock";
			strlables[languages.english]["ua_unlock"] = @"Can Unlock";
			strlables[languages.english]["UseAccount"] = @"Always open for the selected account";
			// The 'y_' block holds yes/no questions. This one takes one argument and spans two
			// lines.
			strlables[languages.english]["y_add_vpf"] = @"There is no Voucher Printing Formats added for voucher '{0}'.
Do you wish to add it now?";
			// Three markers: a count {0}, a list {1} on its own line, and a second count {2}.
			strlables[languages.english]["y_bku_err"] = @"Cannot backup following {0} company / companies for various reasons.
{1}
Can backup remaining {2} company / companies.
Do you wish to proceed with backup?";
			strlables[languages.english]["y_cancel"] = @"Are you sure you want to cancel all the changes that you have made in this window?";
			strlables[languages.english]["y_cgrp_opbal_zero"] = @"As the revenue accounts cannot have opening balance, setting the parent group of this account to '{0}' will force its opening balance to zero.
Arre you sure you want to proceed?";
			// Three lines, with {0} after 'from' and {1} after 'to' on their own lines.
			strlables[languages.english]["y_change_grp"] = @"Are you sure you want to change the parent group of this account
from {0}
to {1}?";
			strlables[languages.english]["y_clear_filter"] = @"You are clearing filters on all columns.
Are you sure you want to proceed?";
			// {0} begins the second line and is followed by a blank line. One argument is needed.
			strlables[languages.english]["y_crea_sb_userinp"] = @"You have not saved this report.
{0} that you have entered will be lost if you do not save it.

Do you want to save this report now?";
			strlables[languages.english]["y_create_books"] = @"You are about to create books for the accounting year {0}.
Are you sure you want to proceed?";
			strlables[languages.english]["y_create_data_dir"] = @"Data directory '{0}' does not exist. Do you want to create it?";
			strlables[languages.english]["y_del_adrule"] = @"Are you sure you want to delete the account direction rule?";
			// 'y_delcnf' and 'y_delmult' take two arguments each. In the second, {0} is a count
			// and {1} the kind of object.
			strlables[languages.english]["y_delcnf"] = @"Are you sure you want to delete the {0} '{1}'?";
			strlables[languages.english]["y_delmult"] = @"You have selected {0} {1} and are about to delete them.
Are you sure you want to process?";
			// Five lines including a blank one, with no markers.
			strlables[languages.english]["y_disc_tcalc_chg"] = @"You have made some changes. You will loose these changes if you proceed.
Are you sure you want to proceed?

Clicking 'Yes' will discard changes and close the dialog.
Clicking 'No' will not close the dialog.";
			strlables[languages.english]["y_discard_vou"] = @"Are you sure you want to discard the changes made to this voucher?";
			// Two version markers, {0} and {1}.
			strlables[languages.english]["y_dload_install"] = @"You are using GARTEVEX version {0}.
New version of GARTEVEX {1} is already downloaded.
Do you want to install it now?
Installing new version should take under a minute.";
			strlables[languages.english]["y_dload_succ"] = @"GARTEVEX has downloaded new version. 
To install this version GARTEVEX needs to quit.
Do you want to install it now?
If you opt not to install it now, you can install it when you start GARTEVEX next time.";
			strlables[languages.english]["y_excl_req"] = @"This operation needs exclusive access to the company.
Make sure that no other user is using this company and click 'Yes' to proceed.";
			strlables[languages.english]["y_exit"] = @"Are you sure you want to close GARTEVEX?";
			// 'y_impcol_cfreuse' and 'y_impcol_fldreuse' each take three arguments. They differ
			// only in 'custom field' versus 'field'.
			strlables[languages.english]["y_impcol_cfreuse"] = @"The Column {0} is already set to custom field '{1}'.
Are you sure you want to change it to column {2}?";
			strlables[languages.english]["y_impcol_fldreuse"] = @"The Column {0} is already set to field '{1}'.
Are you sure you want to change it to column {2}?";
			// {3} appears twice, on the first and second lines, so five arguments ({0} to {4})
			// fill all six markers.
			strlables[languages.english]["y_neg_item_bal"] = @"Item balance for '{0}' in godown '{1}' is {2} {3}.
Removing {4} {3} will make the balance negative.

Are you sure you want to add this entry?";
			strlables[languages.english]["y_no_uqc"] = @"You have not specified Unique Quantity Code (UQC) for this item.
UQC is a unit code list published by the government, and is required for crating GST reports.
Do you want to specify UQC for this item now?";
			// Two markers: the date {0} and the year {1}.
			strlables[languages.english]["y_ooy_vou"] = @"You are adding a voucher on date '{0}', which is outside the current accounting year ({1}).
Are you sure you want to add this voucher?";
			strlables[languages.english]["y_osb_party_change"] = @"This voucher is participating in outstanding bill adjustments.
Changing the party involved will clear these adjustments.

Are you sure you want to continue?";
			strlables[languages.english]["y_osb_sideflip"] = @"The reference is outstanding for '{0}' while you are adjusting it for '{1}'. The will change the side of the reference.
Proceed?";
			strlables[languages.english]["y_prod_auto_recomp"] = @"You have modified the quantity.
Do you want to change the quantities of rest the items proportionately?";
			strlables[languages.english]["y_quit"] = @"Do you wish to quit from GARTEVEX?";
			strlables[languages.english]["y_rebuild_crash"] = @"GARTEVEX could not successfully close this company last time.
It is highly recommended that you rebuild the books of the company.
Do you want to rebuild this company now?";
			strlables[languages.english]["y_save_errors"] = @"The script has errors and does not compile.
Do you want to save it with errors?";
			strlables[languages.english]["y_save_sb_userinp"] = @"You have modified {0}, which are not saved.
These changes will be lost if you do not save it.

Do you want to save this report now?";
			// The third of the texts that consist only of {0}.
			strlables[languages.english]["y_str"] = @"{0}";
			strlables[languages.english]["y_unlock_acc"] = @"Are you sure you want to unlock the account?";
			strlables[languages.english]["y_unlockdata"] = @"Are you sure you want to unlock data?";
			// The last English entry. Every id that the Marathi table receives below also appears
			// among the English entries above, so HasString agrees with both languages for these
			// ids.
			strlables[languages.english]["y_vou_auto_balance"] = @"Do you want to adjust the amount of the other voucher entry, so that the voucher balances?";
			// The Marathi entries start here. They go into a separate inner dictionary, so writing
			// an id here leaves its English text untouched. GetString picks this table first only
			// when Config.language is marathi.
			strlables[languages.marathi]["b_add"] = @"नवीन तयार करा";
			strlables[languages.marathi]["b_cancel"] = @"रद्द";
			strlables[languages.marathi]["b_close"] = @"बंद करा";
			strlables[languages.marathi]["b_del"] = @"खोडा";
			strlables[languages.marathi]["b_edit"] = @"बदला";
			// Several Marathi entries store English text, among them 'b_inactive_to_bottom',
			// 'b_set_active', 'mnu_calc' and 'mnu_cfcontext'. They still count as overrides: under
			// marathi these ids are answered here, not from the English table.
			strlables[languages.marathi]["b_inactive_to_bottom"] = @"Move Inactive Entries to Bottom";
			strlables[languages.marathi]["b_no_rmind_month"] = @"पुढच्या महिन्यात बघू";
			strlables[languages.marathi]["b_not_now"] = @"आत्ता नको";
			strlables[languages.marathi]["b_ok"] = @"ठीक";
			strlables[languages.marathi]["b_set_active"] = @"Set Active";
			strlables[languages.marathi]["b_set_inactive"] = @"Set Inctive";
			// Marathi text can include Latin words. The value is an ordinary .NET string and is
			// returned without any conversion.
			strlables[languages.marathi]["b_unlockdata"] = @"डेटाचे कुलूप उघडा (unlock करा)";
			strlables[languages.marathi]["bt_chkupd"] = @"नवीन आवृत्तीची उपलब्धता तपासा";
			strlables[languages.marathi]["cb_show_inactive"] = @"Show Inctive";
			strlables[languages.marathi]["ct_descr"] = @"विवरण";
			strlables[languages.marathi]["ct_lockupto"] = @"लॉक्ड upto";
			strlables[languages.marathi]["ct_name"] = @"नाव";
			strlables[languages.marathi]["ct_opbal"] = @"मागील बाकी";
			strlables[languages.marathi]["ct_pgrp"] = @"खात्याचा प्रकार";
			strlables[languages.marathi]["mnu_about"] = @"Gartevex विषयी...";
			strlables[languages.marathi]["mnu_admin"] = @"प्रशासकाची हत्यारे";
			strlables[languages.marathi]["mnu_calc"] = @"Calculator...";
			strlables[languages.marathi]["mnu_cfcontext"] = @"Custom Fields";
			strlables[languages.marathi]["mnu_changepw"] = @"परवलीचा शब्द बदला";
			strlables[languages.marathi]["mnu_cmp"] = @"खाते वही";
			strlables[languages.marathi]["mnu_cmpClose"] = @"बंद करा";
			strlables[languages.marathi]["mnu_cmpEdit"] = @"माहीती बदला...";
			strlables[languages.marathi]["mnu_cmpNew"] = @"नवीन तयार करा";
			strlables[languages.marathi]["mnu_cmpRegNo"] = @"नोंदणी क्रमांकांची नोंद...";
			strlables[languages.marathi]["mnu_cusfld"] = @"Manage Custom Fields";
			strlables[languages.marathi]["mnu_cust"] = @"Customize";
			strlables[languages.marathi]["mnu_cusVou"] = @"Custom Vouchers";
			strlables[languages.marathi]["mnu_data"] = @"डेटा";
			strlables[languages.marathi]["mnu_dtAcc"] = @"खाती";
			strlables[languages.marathi]["mnu_dtGodown"] = @"गोदाम";
			strlables[languages.marathi]["mnu_dtGrp"] = @"खाते प्रकार";
			strlables[languages.marathi]["mnu_dtIGrp"] = @"मालाचे प्रकार";
			strlables[languages.marathi]["mnu_dtItems"] = @"माल";
			strlables[languages.marathi]["mnu_dtLock"] = @"Lock/Unlock Data";
			strlables[languages.marathi]["mnu_dtPrList"] = @"दर यादी";
			strlables[languages.marathi]["mnu_dtStock"] = @"हाती असलेला मालाचा साठा";
			strlables[languages.marathi]["mnu_dtVou"] = @"Add Vouchers";
			strlables[languages.marathi]["mnu_help"] = @"Help";
			strlables[languages.marathi]["mnu_hkey"] = @"शीघ्र कळा";
			// Both language captions match the English table exactly.
			strlables[languages.marathi]["mnu_lang_eng"] = @"Language - English";
			strlables[languages.marathi]["mnu_lang_marathi"] = @"भाषा - मराठी";
			strlables[languages.marathi]["mnu_nextYear"] = @"पूढील वर्ष";
			strlables[languages.marathi]["mnu_opt"] = @"Options";
			strlables[languages.marathi]["mnu_prevYear"] = @"मागील वर्ष";
			strlables[languages.marathi]["mnu_rebuild"] = @"पुस्तकांची पुन्हा बांधणी करा";
			strlables[languages.marathi]["mnu_rmdr"] = @"स्मरण नोंदी";
			strlables[languages.marathi]["mnu_roles"] = @"भूमिकांचे व्यवस्थापन";
			strlables[languages.marathi]["mnu_rpthdr"] = @"अहवालाची शीर्षके";
			strlables[languages.marathi]["mnu_sbr"] = @"Manage Saved Reports...";
			strlables[languages.marathi]["mnu_scripts"] = @"Scripts";
			strlables[languages.marathi]["mnu_swuser"] = @"वापरकर्ता बदला";
			strlables[languages.marathi]["mnu_taxCalcSale"] = @"कर गणना (विक्रीसाठी)";
			strlables[languages.marathi]["mnu_users"] = @"वापरकर्त्यांचे व्यवस्थापन";
			strlables[languages.marathi]["mnu_vnumSer"] = @"Voucher Numbering Serieses";
			strlables[languages.marathi]["mnu_vpfmt"] = @"Voucher Printing Formats";
			// The 'msg_btn_' overrides contain no '&', unlike the English 'msg_btn_no' and
			// 'msg_btn_yes'.
			strlables[languages.marathi]["msg_btn_no"] = @"नाही";
			strlables[languages.marathi]["msg_btn_ok"] = @"ठीक";
			strlables[languages.marathi]["msg_btn_yes"] = @"होय";
			strlables[languages.marathi]["msg_no_new_ver"] = @"आपण GARTEVEX ची अद्ययावत प्रत वापरत आहात.";
			// All four 'mute_' ids are overridden. As in English, they hold two distinct texts in
			// pairs.
			strlables[languages.marathi]["mute_error"] = @"हा संदेश मला पुन्हा दाखवू नये";
			strlables[languages.marathi]["mute_info"] = @"हा संदेश मला पुन्हा दाखवू नये";
			strlables[languages.marathi]["mute_noyes"] = @"हा प्रश्न मला पुन्हा विचारू नये";
			strlables[languages.marathi]["mute_yesno"] = @"हा प्रश्न मला पुन्हा विचारू नये";
			strlables[languages.marathi]["rm_AccLedger"] = @"अकाऊंटचे लेजर";
			strlables[languages.marathi]["rmt_acc"] = @"अकाऊंटींग रिपोर्ट्स";
			strlables[languages.marathi]["rmt_inv"] = @"इन्व्हेण्ट्री रिपोर्ट्स";
			strlables[languages.marathi]["rmt_reg"] = @"राजीस्टर";
			strlables[languages.marathi]["sml_mov_lic"] = "[l]वापर परवाना दुसर्\u200Dया computer वर हलवणे\n\nतुमचा परवाना ह्या computer ला जोडलेला आहे. कधीतरी तुम्हाला सादर परवाना दुसर्\u200Dया computer वर हलवावा लागू शकतो. उदाहरणार्थ जर तुम्ही नवा computer विकत घेतला तर.\nपरवाना दुसर्\u200Dया computer वर हलवण्यासाठी:\n>bl\n1. ह्या computer वरून परवाना पुसून टाका\n2. दुसर्\u200Dया computer वर GARTEVEX प्रस्थापीत करा\n3. तुमचं ID आणि अॅक्सेस कोड दुसर्\u200Dया computer वर भरा\n4. Validate your license from your new computer\n>endbl\n[l]परवाना पुसून टाकणे";
			// Marathi override for 'str_updrmd'. Unlike the English entry, it has no "[l]" heading
			// line.
			strlables[languages.marathi]["str_updrmd"] = @"साधनासॉफ्ट मध्ये आम्ही सतत GARTEVEX वर काम करीत असतो. त्यामुळे सतत विविध सोई सुविधांसाहीत GARTEVEX ची नवीन आवृत्ती आम्ही इंटरनेटवर ऊपल्ब्ध करून देत असतो.";
			strlables[languages.marathi]["t_change"] = @"बदला";
			strlables[languages.marathi]["t_createnew"] = @"नवीन तयार करा";
			strlables[languages.marathi]["t_datapath"] = @"डेटा पाथ";
			strlables[languages.marathi]["t_descr"] = @"विवरण";
			strlables[languages.marathi]["t_name"] = @"नाव";
			strlables[languages.marathi]["t_no"] = @"नाही";
			strlables[languages.marathi]["t_open"] = @"ऊघडा";
			strlables[languages.marathi]["t_yes"] = @"होय";
			// The last entry. When Init ends both tables are complete, and nothing in this class
			// writes to them again.
			strlables[languages.marathi]["y_unlock_acc"] = @"आपणास सादर खाते खरोखरच unlock करायचे आहे का?";
        }
    }
}
