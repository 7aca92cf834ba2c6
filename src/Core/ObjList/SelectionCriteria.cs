/*
 * Carries the filter settings used when listing records: a kind from scType, whether inactive
 * records show, and optional type, group, id and exclusion fields. Two shared static instances
 * cover the common cases: active hides inactive records and all shows them. Changing a field on
 * either one changes it for every caller that uses it.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    public class SelectionCriteria
    {
        #region static members
        public static SelectionCriteria active;
        public static SelectionCriteria all;

        static SelectionCriteria()
        {
            active = new SelectionCriteria(scType.all);
            active.ShowInactive = false;
            all = new SelectionCriteria(scType.all);
        }
        #endregion

        #region members
        public bool ShowInactive;
        public scType type;

        public int vouType;
        public bool isCr;
        public bool isFirst;

        public GroupSet grplist;
        public IGroupSet igrplist;

        public Guid grpid;
        public Guid id;

        public Guid saletype;

        #region used to get list of selected Ids based on watever criteria specified.
        public List<Guid> idList;
        public HashSet<Guid> idHash;
        #endregion

        public bool isPurc;
        public bool exItems;
        public bool exExpItems;
        public bool exAssetItems;
        #endregion

        /// <summary>
        /// Inactive records show by default; only the static active instance turns this off.
        /// </summary>
        public SelectionCriteria(scType type)
        {
            this.type = type;
            ShowInactive = true;
        }
    }
}
