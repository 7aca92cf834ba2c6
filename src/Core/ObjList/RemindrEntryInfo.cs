using System;

namespace GARTEVEX.Core.ObjList
{
    public class RemindrEntryInfo
    {
        // database columns: deleted (flag), id (id), author (id), comments(descr), 
        //                   date(date), remid(id), assignedto(id), type(int)
        public bool deleted;
        public Guid id;
        public Guid author;
        public string comments;
        public DateTime date;
        public Guid remid;
        public Guid assignedto;
        public int type;

        // called when creating a new item
        public void SetDefaults()
        {
            deleted = false;
            id = Guid.Empty;
            author = Guid.Empty;
            comments = "";
            date = Database.DataBase.MinDate;
            remid = Guid.Empty;
            assignedto = Guid.Empty;
            type = 0;
        }

        //*****************************************************************
        //              NON-INFRASTRUCTURE METHODS
        //*****************************************************************

        // create an identical copy of this object
        public RemindrEntryInfo GetCopy()
        {
            RemindrEntryInfo info = new RemindrEntryInfo();
            info.SetDefaults();
            info.deleted = deleted;
            info.id = id;
            info.author = author;
            info.comments = comments;
            info.date = date;
            info.remid = remid;
            info.assignedto = assignedto;
            info.type = type;
            return info;
        }
    }
}
