/*
 * Pairs a title with an id so a list control shows the title while the id stays with the item.
 */
using System;

namespace GARTEVEX.Core.ObjList
{
    public class SbrListItem
    {
        public string title;
        public Guid id;
        public SbrListItem(string title, Guid id)
        {
            this.title = title;
            this.id = id;
        }
        public override string ToString()
        {
            return title;
        }
    }
}
