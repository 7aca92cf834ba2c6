/*
 * Creates, lists, prunes and restores company backup files. Each backup is a copy of a company's
 * .cmp database file followed by a trailer. The trailer holds a serialized BackupMetaData string
 * and then an 8-byte offset to where that string starts, which is the length of the copied
 * database. GetMetaData uses the offset to find the metadata, and BGRestoreBackup uses it as the
 * number of database bytes to copy back. Long-running work runs inside Common.eng.BGProc callbacks
 * that receive their input through e.Argument. Automatic backups go under Config.BackupPath in one
 * folder per company id, with a compname.txt file, and CleanupBackups prunes them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARTEVEX.Core.Common;
using System.IO;

namespace GARTEVEX.Core.Database
{
    /// <summary>
    /// Describes one backup. The string constructor and objtostr are the two halves of the trailer
    /// format, and filename is set only after a file is read.
    /// </summary>
    public class BackupMetaData: IComparable
    {
        public string companyName;
        public DateTime backedupOn;
        public string filename;
        public int dataversion;
        public bool isSQLCE;
        /// <summary>
        /// Values used for any tag missing from a parsed trailer.
        /// </summary>
        public void SetDetaults()
        {
            companyName = "";
            backedupOn = DataBase.MinDate;
            dataversion = 0;
            isSQLCE = true;
        }
        public BackupMetaData() { SetDetaults(); }
        /// <summary>
        /// Takes the name and data version from the currently open company. SetDetaults is not
        /// called, so isSQLCE stays false and filename stays null.
        /// </summary>
        public BackupMetaData(DateTime BackupDT)
        {
            companyName = OLHelper.Company.info.name;
            dataversion = OLHelper.Company.info.dataVersion;
            backedupOn = BackupDT;
        }
        /// <summary>
        /// Unknown tags are ignored and missing tags keep their defaults. Parsing stops at the
        /// first end marker and skips begin markers.
        /// </summary>
        public BackupMetaData(string str)
        {
            SetDetaults();
            DeSerializer ds = new DeSerializer(str);
            while (ds.GetNext())
            {
                if (ds.IsEnd) return;
                if (ds.IsBegin) continue;
                switch (ds.Tag)
                {
                    case "backedupOn": backedupOn = GARTEVEX.Core.Common.Util.StoreFmtToDateTime(ds.StrVal); break;
                    case "companyName": companyName = ds.StrVal; break;
                    case "dataversion": dataversion = ds.NumVal; break;
                    case "isSQLCE": isSQLCE = ds.BoolVal; break;
                }
            }
        }
        /// <summary>
        /// Writes the four fields under the tags the string constructor reads. filename is not
        /// included.
        /// </summary>
        public string objtostr()
        {
            Serializer ser = new Serializer();
            ser.Add("backedupOn", Util.DateTimeToStoreFmt(backedupOn));
            ser.Add("companyName", companyName);
            ser.Add("dataversion", dataversion);
            ser.Add("isSQLCE", isSQLCE);
            return ser.GetString();
        }
        public override string ToString()
        {
            return Util.DateTimeToStringDisp(backedupOn) + " (data version " + dataversion+ ")";
        }

        /// <summary>
        /// Compares obj's date with this one's, the reverse of the usual order, so List.Sort puts
        /// the newest backup first.
        /// </summary>
        public int CompareTo(object obj)
        {
            return ((BackupMetaData)obj).backedupOn.CompareTo(this.backedupOn);
        }
    }

    public class CompanyBackups: IComparable
    {
        public string CompanyName;
        public Guid id;
        public List<BackupMetaData> Backups;
        public CompanyBackups()
        {
            Backups = new List<BackupMetaData>();
        }
        public override string ToString()
        {
            return CompanyName;
        }
        /// <summary>
        /// Orders companies by name ascending, which is how BGGetBackupList sorts its result.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompanyName.CompareTo(((CompanyBackups)obj).CompanyName);
        }
    }

    public static class BackupManager
    {
        /// <summary>
        /// Day of the month on which CleanupBackups last ran in this process, so automatic backups
        /// prune at most once a day.
        /// </summary>
        private static int lastCleanupDay = -1;
        private const int NoDaysAllBackups = 2;
        /// <summary>
        /// Upper limit on older backups kept per company. Backups from yesterday and today are not
        /// counted.
        /// </summary>
        private const int MaxNumBackups = 10;

        //return success
        private static bool CreateBackupFile(string dbFile, BackupMetaData metadata)
        {
            string BackupPath = Config.BackupPath + "\\" + OLHelper.Company.info.id;
            string sMetaData = metadata.objtostr();

            try
            {
                if (!Directory.Exists(BackupPath))
                {
                    Directory.CreateDirectory(BackupPath);
                }

                {
                    //read and write company name and latest data version
                    {
                        StreamWriter sw;
                        sw = new StreamWriter(BackupPath + "\\compname.txt");
                        sw.Write(metadata.companyName);
                        sw.Close();
                    }

                    string fileWithPath;
                    fileWithPath = BackupPath + "\\" + metadata.backedupOn.ToString("yyyy-MM-dd HH-mm-ss.aqb");
                    File.Copy(dbFile, fileWithPath);

                    // Opening in Append mode makes the offset the length of the copied database.
                    // GetMetaData finds the string through that offset, and BGRestoreBackup copies
                    // exactly that many bytes.
                    using (FileStream fs = new FileStream(fileWithPath, FileMode.Append))
                    {
                        BinaryWriter writer = new BinaryWriter(fs);
                        long offset = fs.Length;
                        writer.Write(sMetaData);
                        writer.Write(offset);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        //no error checking. do not use this exception the one for recent deletes
        private static void DeleteBackup(BackupMetaData bkup)
        {
            try
            {
                File.Delete(bkup.filename);
            }
            catch { }
        }

        /// <summary>
        /// For each company's backups: after Sort and Reverse the list runs oldest to newest.
        /// Entries dated yesterday or later are dropped from the list but not deleted, so they are
        /// never pruned and do not count toward MaxNumBackups. Among older backups, when one shares
        /// a date with the previous entry, the previous one is deleted, so only the last backup of
        /// each day survives. For example, day-one backups at 10:00 and 15:00 leave only 15:00. The
        /// oldest are then deleted until at most MaxNumBackups remain.
        /// </summary>
        private static void CleanupBackups()
        {
            List<CompanyBackups> CmpBkus = GetBackupList();
            foreach (CompanyBackups cmpbk in CmpBkus)
            {
                cmpbk.Backups.Sort();  //appearantly Lists only provide a Descending sort. Thus will reverse later
                cmpbk.Backups.Reverse();

                DateTime firstOf = DataBase.MinDate;    //first backup for each day
                int firstOfIdx = -1;                    //indx of the one to delete if next of same day
                int i;
                DateTime d;
                DateTime dt = Common.Util.TrimTime(DateTime.Now).AddDays(-1);   // keep all backups of yesterday and today
                for (i = 0; i < cmpbk.Backups.Count; i++)
                {
                    d = Common.Util.TrimTime(cmpbk.Backups[i].backedupOn);  //taken date of current item
                    if (d >= dt) //skip if too recent. recent is 2 days
                    {
                        cmpbk.Backups.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // firstOfIdx of -1 stops a deletion before any earlier entry has been
                        // recorded. After the removal, i-- makes i the current entry's new index,
                        // which is recorded next.
                        if (d == firstOf && firstOfIdx != -1)
                        {
                            DeleteBackup(cmpbk.Backups[firstOfIdx]);
                            cmpbk.Backups.RemoveAt(firstOfIdx);
                            i--;
                        }
                        firstOf = d;
                        firstOfIdx = i;
                    }
                }


                //check for max backups
                while (cmpbk.Backups.Count > MaxNumBackups) 
                {
                    DeleteBackup(cmpbk.Backups[0]);
                    cmpbk.Backups.RemoveAt(0);
                }

            }
        }

        #region Backup Cuurent company
        /// <summary>
        /// BGProc worker for an automatic backup of the current company. It prunes old backups
        /// first when the day has changed, commits the data version, writes the backup file, and
        /// reports the result through DataBase.SetBackupState.
        /// </summary>
        private static void BGBackupClosedCompany(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Common.AqProgress pr = (Common.AqProgress)sender;

            // Created before the backup is written, so the file name and the stored date use this
            // moment.
            BackupMetaData metadata = new BackupMetaData(DateTime.Now);
            pr.BeginStep();
            
            string DataBasefile = DataPath.DataDirectory + DataPath.CurrentDatabase + ".cmp";
            
            if (lastCleanupDay != DateTime.Now.Day)
            {
                CleanupBackups();
                lastCleanupDay = DateTime.Now.Day;
            }
            DataBase.CommitDataVersion();
            bool Success = CreateBackupFile(DataBasefile, metadata);

            DataBase.SetBackupState(Success, metadata); // in different thread to avoid warning "detched db object"
            pr.DoneOneMore();
        }

        /// <summary>
        /// Runs BGBackupClosedCompany through BGProc with no argument.
        /// </summary>
        public static void BackupClosedCompany()
        {
            Common.eng.BGProc("Backing up Data", new string[1] { "Backing up data" }, null,
                BGBackupClosedCompany, false);
        }

        #endregion

        #region Backup management
        /// <summary>
        /// Reads the last 8 bytes as the metadata offset, seeks there and reads the length-prefixed
        /// string written by BinaryWriter. Returns null for any file that cannot be read this way.
        /// </summary>
        public static BackupMetaData GetMetaData(string filename)
        {
            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open))
                {
                    using (BinaryReader reader = new BinaryReader(fs))
                    {
                        reader.BaseStream.Seek(-8, SeekOrigin.End);
                        long offset = reader.ReadInt64();

                        reader.BaseStream.Seek(offset, SeekOrigin.Begin);
                        string str = reader.ReadString();

                        return new BackupMetaData(str)
                        {
                            filename = filename
                        };
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The list is passed to BGGetBackupList as the BGProc argument and filled there.
        /// </summary>
        public static List<CompanyBackups> GetBackupList()
        {
            List<CompanyBackups> list = new List<CompanyBackups>();
            Common.eng.BGProc("Reading Backup List", new string[1] { "Reading Backup List" }, list,
                BGGetBackupList, false);
            return list;
        }

        /// <summary>
        /// Only subfolders whose name is a valid GUID are taken as company folders. A folder
        /// without a readable compname.txt is skipped entirely by the outer catch. Every other file
        /// in the folder is tried as a backup, and files with no readable metadata are left out.
        /// Companies are sorted by name, but their backups are not sorted here.
        /// </summary>
        private static void BGGetBackupList(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Common.AqProgress pr = (Common.AqProgress)sender;
            List<CompanyBackups> list = (List<CompanyBackups>)e.Argument;

            string[] dirs = Directory.GetDirectories(Config.BackupPath);
            foreach (string dir in dirs)
            {
                CompanyBackups cmpBkup = new CompanyBackups();
                try
                {

                    if (Common.Util.IsValidGuidString(Path.GetFileName(dir)))
                    {

                        cmpBkup.id = new Guid(Path.GetFileName(dir));

                        using (StreamReader sr = new StreamReader(dir + "\\compname.txt"))
                        {
                            cmpBkup.CompanyName = sr.ReadToEnd();
                        }

                        string[] filenames = Directory.GetFiles(dir);
                        foreach (string filename in filenames)
                        {
                            if (Path.GetFileName(filename) != "compname.txt")
                            {
                                try
                                {
                                    BackupMetaData metadata = GetMetaData(filename);
                                    if (metadata != null)
                                    {
                                        cmpBkup.Backups.Add(metadata);
                                    }
                                }
                                catch { }
                            }
                        }
                        list.Add(cmpBkup);
                    }

                }
                catch { }
            }
            list.Sort();
        }

        /// <summary>
        /// Restores a backup as a new company file in DataPath.DataDirectory. A free name is found
        /// first, then the trailer's offset is read as the database size, and exactly that many
        /// bytes are copied from the start of the backup so the trailer is left out.
        /// DataBase.SetWCInfo then receives the new name and the backup date.
        /// </summary>
        private static void BGRestoreBackup(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Common.AqProgress pr = (Common.AqProgress)sender;
            BackupMetaData bkup = (BackupMetaData)e.Argument;

            string cmpName;
            string fname = bkup.filename;
            int BuffSize = 51200;   //50KB. No special reason
            byte[] data;
            long dataSize;
            int size;

            pr.BeginStep();

            string dir = Config.BackupPath + "\\temp";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            int repCnt = 0;
            string Cname = OLHelper.Company.GetDefaultFileName(bkup.companyName);
            string cExt = "";
            repCnt = 0;
            // Tries the plain name, then suffixes 000, 001 and onward. The count check runs before
            // each new suffix is tested, so 998 is the last suffix tried before the exception.
            while (DataPath.DatabaseExsists(Cname + cExt))
            {
                cExt = repCnt.ToString("000");
                repCnt++;
                if (repCnt > 999) throw new Exception("Too many files with same name. Cannot create company");
            }

            cmpName = DataPath.DataDirectory + Cname + cExt + ".cmp";
            using (FileStream fsmd = new FileStream(fname, FileMode.Open))
            {
                using (BinaryReader mdr = new BinaryReader(fsmd))
                {
                    mdr.BaseStream.Seek(-8, SeekOrigin.End);
                    dataSize = mdr.ReadInt64();
                }
            }

            using (FileStream fs = new FileStream(fname, FileMode.Open))
            {
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    // CreateNew throws if the target exists, so an existing company file is never
                    // overwritten.
                    using (FileStream fs2 = new FileStream(cmpName, FileMode.CreateNew))
                    {
                        using (BinaryWriter writer = new BinaryWriter(fs2))
                        {
                            // Copies in chunks of at most BuffSize bytes. For a 1,000,000-byte
                            // database that is 19 chunks of 51,200 (972,800 bytes) and a final
                            // 27,200.
                            while (dataSize > 0)
                            {
                                if (dataSize > BuffSize)
                                {
                                    size = BuffSize;
                                }
                                else
                                {
                                    size = (int)dataSize;
                                }
                                data = reader.ReadBytes(size);
                                writer.Write(data);
                                dataSize -= size;
                            }
                        }
                    }
                }
            }
            DataBase.SetWCInfo(Cname + cExt, bkup.backedupOn);
            pr.DoneOneMore();
        }

        public static void RestoreBackup(BackupMetaData bkup)
        {
            Common.eng.BGProc("Restoring Data", new string[1] { "Restoring data" }, bkup,
                BGRestoreBackup, false);
        }
        #endregion

        #region WhileGone Backup
        /// <summary>
        /// Shows the message at once when ShowError is set. Otherwise it adds "name (path)" to
        /// errorComp for the summary.
        /// </summary>
        private static void AddError(Common.CSVList errorComp, string name, string path, bool ShowError, string err)
        {
            if (ShowError)
            {
                Gartevex.LorroVik.Engine.Common.MsgBox.Show(err);
            }
            else
            {
                errorComp.Add(name + " (" + path + ")");
            }
        }

        /// <summary>
        /// Each inner list is one company, and only the first entry is used. Groups with more than
        /// one entry, or whose version is above the running FullVersion, are left out. When there
        /// is a single group, the error is shown directly. With several, the errors are summed up
        /// in one question, and answering no clears the whole result.
        /// </summary>
        internal static List<List<OLHelper.CompanyListInfo>> ValidateCompaniesForBackup(List<List<OLHelper.CompanyListInfo>> lst)
        {
            List<List<OLHelper.CompanyListInfo>> retVal = new List<List<OLHelper.CompanyListInfo>>();
            Common.CSVList errorComp = new Common.CSVList();
            foreach (List<OLHelper.CompanyListInfo> l in lst)
            {
                if (l.Count > 1)
                {
                    AddError(errorComp, l[0].name, l[0].path, (lst.Count == 1), "e_bku_multver");
                    continue;
                }
                if (l[0].version > Common.aqVersion.FullVersion)
                {
                    AddError(errorComp, l[0].name, l[0].path, (lst.Count == 1), l[0].version > Common.aqVersion.FullVersion ? "e_bku_ver_mm_newer" : "e_bku_ver_mm_older");
                    continue;
                }
                retVal.Add(l);
            }
            if (errorComp.Count > 0)
            {
                if (Gartevex.LorroVik.Engine.Common.MsgBox.Show("y_bku_err", errorComp.Count, errorComp.GetListString(), retVal.Count) == Gartevex.Core.UIProvider.MessageResponce.no)
                {
                    retVal.Clear();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Collects the companies whose backup file already exists in the target folder and asks
        /// once. Any answer other than yes returns false. A missing trailing backslash is added so
        /// the file names join correctly, and an empty path becomes a single backslash.
        /// </summary>
        internal static bool CanOverwrite(List<List<OLHelper.CompanyListInfo>> lst, string path)
        {
            Common.CSVList OverwritableComp = new Common.CSVList();
            if ( path.Length==0 || path[path.Length-1] != '\\')
            {
                path += "\\";
            }
            string fn;
            foreach (List<OLHelper.CompanyListInfo> l in lst)
            {
                fn = path + l[0].path + Util.BackupFileExtention;
                if (File.Exists(fn))
                {
                    OverwritableComp.Add(l[0].name + " (" + l[0].path + Util.BackupFileExtention +")");
                }
            }
            if (OverwritableComp.Count > 0)
            {
                if (Gartevex.LorroVik.Engine.Common.MsgBox.Show("n_bku_overwrite", OverwritableComp.Count, path,OverwritableComp.GetListString()) != Gartevex.Core.UIProvider.MessageResponce.yes)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// BGProc worker for backing up chosen companies to a folder. The dictionary keys must
        /// match those set in BackupCompanies. Each company's .cmp is copied to
        /// &lt;path&gt;_&lt;date&gt;&lt;extension&gt;, overwriting any existing file, and the same
        /// trailer as CreateBackupFile is appended so GetMetaData can read it. Each company goes to
        /// succList or failList, and SetBackupState is called for every one.
        /// </summary>
        private static void BGBackupCompanies(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Common.AqProgress pr = (Common.AqProgress)sender;

            Dictionary<string, object> dict = (Dictionary<string, object>)e.Argument;
            string BackupDir = (string)(dict["BackupDir"]);
            List<List<OLHelper.CompanyListInfo>> lst = (List<List<OLHelper.CompanyListInfo>>)(dict["CompList"]);
            Common.CSVList succList = (Common.CSVList)(dict["succList"]);
            Common.CSVList failList = (Common.CSVList)(dict["failList"]);
            if ( BackupDir.Length==0 || BackupDir[BackupDir.Length-1] != '\\')
            {
                BackupDir += "\\";
            }

            pr.BeginStep(lst.Count);
            string srcFile;
            // One instance is reused for every company, and isSQLCE keeps its default of true.
            // SetBackupState receives this same object on each pass.
            BackupMetaData metadata = new BackupMetaData();
            for (int i = 0; i < lst.Count; i++)
            {
                srcFile = DataPath.DataDirectory + lst[i][0].path + ".cmp";
                bool succ = true;
                try
                {
                    string strDate = Util.DateTimeForBackupFileName(DateTime.Now);
                    string fn = BackupDir + lst[i][0].path + "_" + strDate + Util.BackupFileExtention;
                    File.Copy(srcFile, fn, true);
                    
                    metadata.companyName= lst[i][0].name;
                    metadata.dataversion = lst[i][0].dataVersion;
                    metadata.backedupOn = DateTime.Now;
                    
                    string sData = metadata.objtostr();
                    using (FileStream fs = new FileStream(fn, FileMode.Append))
                    {
                        BinaryWriter writer = new BinaryWriter(fs);
                        long offset = fs.Length;
                        writer.Write(sData);
                        writer.Write(offset);
                    }
                    
                    succList.Add(lst[i][0].name + " (" + lst[i][0].path + ")");
                }
                catch (Exception x)
                {
                    Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_backup_fail", lst[i][0].name, x.Message);
                    succ = false;
                    failList.Add(lst[i][0].name + " (" + lst[i][0].path + ")");
                }
                DataBase.SetBackupState(succ, metadata); // in different thread to avoid warning "detched db object"
                pr.DoneOneMore();
            }
        }

        /// <summary>
        /// Packs the arguments into the dictionary that BGBackupCompanies reads by key, then runs
        /// it through BGProc. The caller's succList and failList are filled in place.
        /// </summary>
        internal static void BackupCompanies(List<List<OLHelper.CompanyListInfo>> lst, string BackupDir, Common.CSVList succList, Common.CSVList failList)
        {
            Dictionary<string, object> dict = new Dictionary<string,object>();
                
            dict.Add("BackupDir", BackupDir);
            dict.Add("CompList", lst);
            dict.Add("succList", succList);
            dict.Add("failList", failList);
            Common.eng.BGProc("Backing up Data", new string[1] { "Backing up data" }, dict,
                BGBackupCompanies, false);
        }
        #endregion
    }
}
