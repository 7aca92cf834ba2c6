using System;
using System.Data.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Locks on objects, so two users never edit the same object at once. Each lock carries the
    /// instance that took it (Company.instanceId).
    /// </summary>
    public class objLockList
    {
        private const string addSQL = "insert into tblobjLock (id, deleted, objid, userid, compname, lockedon, instanceid) values ('{0}', {1}, '{2}', '{3}', '{4}', '{5}', '{6}')";
        private const string readSQL = "select id, deleted, objid, userid, compname, lockedon, instanceid from tblobjLock where deleted=0 and objid='{0}'";

        public void Create()
        {
            // instanceid is the only nullable column. Rows written without it read back as
            // Guid.Empty.
            DataBase.NonQuery("create table tblobjLock (id uniqueidentifier NOT NULL, deleted bit NOT NULL, objid uniqueidentifier NOT NULL, userid uniqueidentifier NOT NULL, compname nvarchar(120) NOT NULL, lockedon datetime NOT NULL, instanceid uniqueidentifier)");
        }

        /// <summary>
        /// The first lock on objid held by another instance, or null. A SQL CE company is open in
        /// one instance only, so another instance's lock there is one a crash left behind.
        /// </summary>
        objLockInfo GetOtherLock(Guid objid)
        {
            objLockInfo found = null;
            // On SQL CE no lock is ever reported, so LockObject always succeeds there.
            if (DataPath.IsSQLCE)
                return null;
            DbDataReader rs = DataBase.Reader(String.Format(readSQL, objid));
            while (rs.Read())
            {
                // A null instance reads as Guid.Empty and counts as another instance's lock,
                // unless Company.instanceId is itself empty.
                Guid instance = rs.IsDBNull(6) ? Guid.Empty : (Guid)rs[6];
                // This instance's own locks are skipped, so it can lock the same object again.
                // Each such call adds another row.
                if (instance == Company.instanceId)
                    continue;
                found = new objLockInfo();
                found.id = (Guid)rs[0];
                found.deleted = (bool)rs[1];
                found.objid = (Guid)rs[2];
                found.userid = (Guid)rs[3];
                found.compname = (string)rs[4];
                found.lockedon = (DateTime)rs[5];
                found.instanceid = instance;
                // Only the first other lock found is reported.
                break;
            }
            rs.Close();
            return found;
        }

        /// <summary>
        /// The lock another instance holds on the company (it has it open exclusively), or null.
        /// </summary>
        public objLockInfo IsCompanyLocked(Guid cmpId)
        {
            return GetOtherLock(cmpId);
        }

        /// <summary>
        /// Takes the lock on id unless another instance holds it; then, when showError is set,
        /// says who holds it ("Cannot {action} this {objName} ...").
        /// </summary>
        public bool LockObject(Guid id, bool showError, string objName, string action)
        {
            objLockInfo other = GetOtherLock(id);
            if (other != null)
            {
                if (showError)
                {
                    UserInfo u = OLManager.Users.GetFromDatabase(other.userid);
                    // If the holder's user is not found, the message shows a blank name.
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_obj_locked", new object[] { action, objName, (u == null) ? "" : u.name, other.compname });
                }
                return false;
            }
            // With no session, the lock is written under Guid.Empty as the user.
            Guid usr = (Company.CurSession == null) ? Guid.Empty : Company.CurSession.usr;
            Company.BeginNonDestructiveWrite();
            // compname is this machine's name and lockedon is local time. Both are shown to other
            // users who hit the lock.
            DataBase.NonQuery(String.Format(addSQL, Guid.NewGuid(), 0, id, usr, Environment.MachineName.Replace("'", "''"), DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff"), Company.instanceId));
            Company.EndNonDestructiveWrite();
            return true;
        }

        public void UnlockObject(Guid id)
        {
            Company.BeginNonDestructiveWrite();
            // Unlocking goes by object id alone, without checking who holds the lock.
            DataBase.NonQuery(HCSQL.DeleteLockObj(id));
            Company.EndNonDestructiveWrite();
        }

        /// <summary>
        /// Drops every lock of the company; only for when no one else has it open.
        /// </summary>
        public void DeleteLocksFor()
        {
            Company.BeginNonDestructiveWrite();
            DataBase.NonQuery(HCSQL.DeleteLocksForCompany());
            Company.EndNonDestructiveWrite();
        }

        public void ClearInstanceLocks()
        {
            Company.BeginNonDestructiveWrite();
            // Only rows carrying this instance's id are cleared.
            DataBase.NonQuery(HCSQL.ClearInstanceLocks(Company.instanceId));
            Company.EndNonDestructiveWrite();
        }
    }
}
