/*
 * A contract that lets generic forms work with any master list without knowing its object type. It
 * covers caching the list, going from id to name and back, searching and sorting for combo
 * lookups, counts of all and inactive entries, the checks to make before an edit or delete, and
 * the gc-prefixed calls that read, add, change, delete and activate or deactivate objects.
 */
using System;
using System.Collections;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// What every master list offers the generic list, lookup and edit forms.
    /// </summary>
    public interface IObjList
    {
        Type objType { get; }
        string ObjName { get; }
        void CacheList();
        bool CanDelete(Guid id, bool ShowError);
        bool CanEdit(Guid id);
        void Enable(SelectionCriteria sc);
        IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id);
        void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending);
        void GetCounts(out int count, out int inactive);
        Guid GetId(string name);
        Guid GetIdFromDatabase(string name);
        string GetName(Guid id);
        bool IsDeleted(Guid id);
        object gcGet(Guid id);
        object gcGetDeep(Guid id);
        void gcAdd(object obj);
        void gcSet(object obj);
        void gcDel(object obj);
        void gcActiveInactive(bool inactive, object obj);
    }
}
