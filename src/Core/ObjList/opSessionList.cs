/*
 * Creates tblopSession and inserts session rows under the id the caller has already put on the
 * item; no id is generated here.
 */
using System;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class opSessionList
    {
        private const string addSQL = "insert into tblopSession (id, deleted, sStart, usr, compname) values ('{0}', {1}, '{2}', '{3}', '{4}')";

        public void Create()
        {
            DataBase.NonQuery("create table tblopSession (id uniqueidentifier NOT NULL, deleted bit NOT NULL, sStart datetime NOT NULL, usr uniqueidentifier NOT NULL, compname nvarchar(120) NOT NULL)");
        }

        public void AddWithExsisingId(opSessionInfo item)
        {
            // deleted is written as 1 or 0, sStart as text to the millisecond, and quotes in
            // compname are doubled.
            DataBase.NonQuery(String.Format(addSQL, item.id, ((item.deleted) ? (1) : (0)), item.sStart.ToString("yyyyMMdd HH:mm:ss.fff"), item.usr, item.compname.Replace("'", "''")));
        }
    }
}
