/*
 * Keeps a per-session action log in tblSessionDet. Log inserts one row per action with a new id,
 * the deleted flag cleared, the current session id, the action code, the object id and the local
 * time. Get reads one row back by id, and GetFromReader takes the first row of an open reader that
 * passes the deleted filter. Create makes the table, which has to exist before Log or Get run.
 * Read maps the six columns by position, so every select list must keep the same column order.
 */
using System;
using System.Data.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// The log of what each session added, edited or deleted.
    /// </summary>
    public class SessionDetList
    {
        public const string getItemSQL = "select id, deleted, seccId, action, objid, dttm from tblSessionDet where id='{0}'";
        private const string addSQL = "insert into tblSessionDet (id, deleted, seccId, action, objid, dttm) values ('{0}', {1}, '{2}', {3}, '{4}', '{5}')";

        /// <summary>
        /// Columns are read by position in getItemSQL's order (id, deleted, seccId, action, objid,
        /// dttm), so the casts hold only while that order holds.
        /// </summary>
        static SessionDetInfo Read(DbDataReader rs)
        {
            SessionDetInfo info = new SessionDetInfo();
            info.id = (Guid)rs[0];
            info.deleted = (bool)rs[1];
            info.seccId = (Guid)rs[2];
            info.action = (int)rs[3];
            info.objid = (Guid)rs[4];
            info.dttm = (DateTime)rs[5];
            return info;
        }

        public SessionDetInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            // Rows flagged deleted are skipped unless includeDeleted is set. The reader is left
            // just past the returned row, so later calls go on from there. Null is returned once
            // the reader runs out, and the caller closes the reader.
            while (rs.Read())
            {
                SessionDetInfo info = Read(rs);
                if (includeDeleted || !info.deleted)
                    return info;
            }
            return null;
        }

        public SessionDetInfo Get(Guid id)
        {
            SessionDetInfo rec = null;
            // Only the first matching row is used, and rec stays null when there is none.
            DbDataReader rs = DataBase.Reader(String.Format(getItemSQL, id));
            if (rs.Read())
                rec = Read(rs);
            rs.Close();
            return rec;
        }

        public void Create()
        {
            DataBase.NonQuery("create table tblSessionDet (id uniqueidentifier NOT NULL, deleted bit NOT NULL, seccId uniqueidentifier NOT NULL, action int NOT NULL, objid uniqueidentifier NOT NULL, dttm datetime NOT NULL)");
        }

        /// <summary>
        /// Records an action of the current session on objid; nothing is logged without a session.
        /// </summary>
        public void Log(int action, Guid objid)
        {
            if (Company.CurSession == null)
                return;
            // The deleted flag is written as 0 for every new entry, and the time is passed as
            // yyyyMMdd HH:mm:ss.fff text for the datetime column.
            DataBase.NonQuery(String.Format(addSQL, Guid.NewGuid(), 0, Company.CurSession.id, action, objid, DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff")));
        }
    }
}
