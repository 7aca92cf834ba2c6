namespace GARTEVEX.Core.ObjList
{
   public class cusVouInfo : System.IComparable
   {
        /// <summary>
        /// Shared by every instance, so setting it changes the order of all cusVouInfo sorts at
        /// once.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;
        public static GARTEVEX.Core.Common.ComboSearchCondition sc;

        /// <summary> Stored in cusVous table 
        /// Name</summary>
        public string name;
        
        /// <summary> Stored in cusVous table 
        /// Stores ID that uniquely identifies this object</summary>
        public System.Guid id;
        
        /// <summary> Stored in cusVous table 
        /// Stores if this object has been deleted</summary>
        public bool deleted;
        
        /// <summary> Stored in cusVous table 
        /// Inactive status</summary>
        public bool inactive;
        
        /// <summary> Stored in cusVous table 
        /// Descr</summary>
        public string descr;
        
        /// <summary> Stored in cusVous table 
        /// VouType</summary>
        public int vouType;
        
        /// <summary> Stored in cusVous table 
        /// SerId</summary>
        public System.Guid serId;
        
        /// <summary> Stored in cusVous table 
        /// DefFile XML string</summary>
        public string def;

        public int CompareTo(object obj)
        {
            int result = 0;
            int k;
            cusVouInfo   info = obj as cusVouInfo;
            for (k = 0; result == 0 && k < 8; k++)
            {
                // A -1 entry ends the key list early; without one, at most eight keys are used, so
                // sortCol and isDescending need at least eight entries or a -1 before the end.
                if (sortCol[k] == -1) { break; }
                // Keys are tried in order and the loop stops at the first non-zero result, so a
                // later key only breaks ties left by earlier ones.
                result = CompareColumns(info, sortCol[k], isDescending[k]);
            }
            return result;
        }
		
        private int CompareColumns(cusVouInfo info, int colId, bool isDescending)
        {
            // Ids past the built-in columns are custom columns: with 5 built-in columns, colId 7
            // becomes custom index 2.
            if (colId >= cusVouList.cols.Count)
            {
                int   k = colId - cusVouList.cols.Count;
                return OLManager.cusVous.CompareCustomColumns(id, info.id, k, isDescending);
            }

            // Descending order swaps the operands rather than negating the result, so each case
            // below mirrors its ascending case.
            if (isDescending)
            {
                switch (colId)
                {
                    // Unknown column ids compare equal, leaving the order to the next key.
                    default: return 0;

                    case (int) cusVouList.enumCols.SearchRank:
                        // With no active search condition, rank gives no order and the next key
                        // decides.
                        if (sc == null || sc.IsEmpty) { return 0; }
                        return sc.GetRank(info.name).CompareTo(sc.GetRank(name));

                    case (int) cusVouList.enumCols.IsInUse:
                        return info.inactive.CompareTo(inactive);

                    case (int) cusVouList.enumCols.Name:
                        // The string CompareTo calls use the current culture and throw on a null
                        // name or descr in the receiving object, which SetDefaults avoids by using
                        // empty strings.
                        return info.name.CompareTo(name);

                    case (int) cusVouList.enumCols.Descr:
                        return info.descr.CompareTo(descr);

                    case (int) cusVouList.enumCols.VouType:
                        return info.vouType.CompareTo(vouType);

                }
            }
            else
            {
                switch (colId)
                {
                    default: return 0;

                    case (int) cusVouList.enumCols.SearchRank:
                        if (sc == null || sc.IsEmpty) { return 0; }
                        return sc.GetRank(name).CompareTo(sc.GetRank(info.name));

                    case (int) cusVouList.enumCols.IsInUse:
                        return inactive.CompareTo(info.inactive);

                    case (int) cusVouList.enumCols.Name:
                        return name.CompareTo(info.name);

                    case (int) cusVouList.enumCols.Descr:
                        return descr.CompareTo(info.descr);

                    case (int) cusVouList.enumCols.VouType:
                        return vouType.CompareTo(info.vouType);
                }
            }
        }
		
		
        #region ToString() override function
        public override string ToString()
        {
            return name;
        }
        #endregion

        /// <summary>
        /// Copy default values into all Record fields of cusVouInfo
        /// </summary>
        public void SetDefaults()
        {
            name = "";
            id = System.Guid.Empty;
            deleted = false;
            inactive = false;
            descr = "";
            vouType = 0;
            serId = System.Guid.Empty;
            def = "";
        }

        /// <summary>
        /// Copy all Record field values into another instance of cusVouInfo
        /// </summary>
        /// <returns>
        /// cusVouInfo cloned from current instance
        /// </returns>
        public cusVouInfo GetCopy()
        {
            cusVouInfo obj = new cusVouInfo();
            // The defaults are all overwritten below; a field added later stays at its default if
            // it is not copied here too.
            obj.SetDefaults();

            obj.name = name;
            obj.id = id;
            obj.deleted = deleted;
            obj.inactive = inactive;
            obj.descr = descr;
            obj.vouType = vouType;
            obj.serId = serId;
            obj.def = def;

            return obj;
        }
    }
}
