/*
 * Static settings that the static constructor loads once, on first use: it sets the defaults, then
 * reads "config", and tries "config.bak" if that read fails. Read walks the serialized tags and
 * copies each known one into its field. If reading throws, every field goes back to its default.
 * WriteConfig puts every field into one "config" block and overwrites the file, copying the
 * previous file to .bak first if asked. The setters for language, recent user, update check and
 * reminder mute each change one value and then write the whole file at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Gartevex.Core.Common;

namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// Settings of this installation, kept in the file "config" of Util.GartevexDataFolder: data
    /// path, recent data paths and companies, backup and capture paths, language, licence sample,
    /// usage counters and update reminders. The file is read on first use; WriteConfig writes it.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// These fields are public and writable; a change reaches the file only when WriteConfig
        /// runs afterwards.
        /// </summary>
        public static string DataPath;
        public static string RecentDataPaths;
        public static string BackupPath;
        public static string CapturePath;
        public static Guid RecentComp;
        public static languages language;
        public static bool AutoValidate;
        public static string SampleInfo;
        public static string usageInfo;
        public static int BadVouCount;
        public static int RoundingProblems;
        public static bool saleNoPostItems;
        public static bool purcNoPostItems;

        /// <summary>
        /// Days after the last look for updates when the user is reminded to look again.
        /// </summary>
        const int UpdateReminderDays = 30;
        /// <summary>
        /// The default is the current time, so with no stored value the first reminder comes
        /// UpdateReminderDays after the first run.
        /// </summary>
        static DateTime lastUpdateCheck;
        static bool updateReminderMuted;
        /// <summary>
        /// Company id to the id of the user who last logged in to it, one user per company.
        /// </summary>
        static Dictionary<Guid, Guid> recentUsers;

        static string FileName
        {
            // No separator is added between the folder and "config", so the folder string has to
            // end with one for the file to be placed inside it.
            get { return Util.GartevexDataFolder + "config"; }
        }

        static Config()
        {
            // Defaults come first so that any field absent from the file keeps its default value.
            SetDefaults();
            // A failed Read of a damaged file has already reset the defaults, so the .bak file is
            // read over a clean state.
            if (!Read(FileName))
                Read(FileName + ".bak");
        }

        static void SetDefaults()
        {
            DataPath = "";
            RecentDataPaths = "";
            BackupPath = "";
            CapturePath = "";
            RecentComp = Guid.Empty;
            language = languages.english;
            AutoValidate = true;
            SampleInfo = "";
            usageInfo = "";
            BadVouCount = 0;
            RoundingProblems = 0;
            saleNoPostItems = false;
            purcNoPostItems = false;
            lastUpdateCheck = DateTime.Now;
            updateReminderMuted = false;
            recentUsers = new Dictionary<Guid, Guid>();
        }

        static bool Read(string flName)
        {
            // A missing file returns false and leaves the fields as they were, without resetting
            // them.
            if (!File.Exists(flName))
                return false;
            try
            {
                DeSerializer d = new DeSerializer(File.ReadAllText(flName));
                while (d.GetNext())
                {
                    // Reading stops at the first end tag, so only the first block counts; begin
                    // tags are skipped, so the block's name is not checked.
                    if (d.IsEnd) break;
                    if (d.IsBegin) continue;
                    switch (d.Tag)
                    {
                        case "DataPath": DataPath = d.StrVal; break;
                        case "RecentDataPaths": RecentDataPaths = d.StrVal; break;
                        case "BackupPath": BackupPath = d.StrVal; break;
                        case "CapturePath": CapturePath = d.StrVal; break;
                        case "RecentComp": RecentComp = d.GuidVal; break;
                        // The language is stored as its int value and cast back without a range
                        // check.
                        case "language": language = (languages)d.NumVal; break;
                        case "AutoValidate": AutoValidate = d.BoolVal; break;
                        case "SampleInfo": SampleInfo = d.StrVal; break;
                        case "usageInfo": usageInfo = d.StrVal; break;
                        case "BadVouCount": BadVouCount = d.NumVal; break;
                        case "RoundingProblems": RoundingProblems = d.NumVal; break;
                        case "saleNoPostItems": saleNoPostItems = d.BoolVal; break;
                        case "purcNoPostItems": purcNoPostItems = d.BoolVal; break;
                        case "lastUpdateCheck": lastUpdateCheck = d.DateVal; break;
                        case "updateReminderMuted": updateReminderMuted = d.BoolVal; break;
                        case "recentUser":
                            // Each entry is "company:user". An entry that does not split into
                            // exactly two parts, or whose parts do not parse as Guids, is skipped.
                            string[] ids = d.StrVal.Split(':');
                            Guid comp, user;
                            if (ids.Length == 2 && Guid.TryParse(ids[0], out comp) && Guid.TryParse(ids[1], out user))
                                recentUsers[comp] = user;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // An exception partway through would leave some fields read and others not, so all
                // of them are reset.
                SetDefaults();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the settings. With keepBackup (data path and licence changes) the file written
        /// before is kept as config.bak, which is read when config cannot be.
        /// </summary>
        public static void WriteConfig(bool keepBackup)
        {
            Serializer s = new Serializer();
            s.Begin("config");
            s.Add("DataPath", DataPath);
            s.Add("RecentDataPaths", RecentDataPaths);
            s.Add("BackupPath", BackupPath);
            s.Add("CapturePath", CapturePath);
            s.Add("RecentComp", RecentComp);
            s.Add("language", (int)language);
            s.Add("AutoValidate", AutoValidate);
            s.Add("SampleInfo", SampleInfo);
            s.Add("usageInfo", usageInfo);
            s.Add("BadVouCount", BadVouCount);
            s.Add("RoundingProblems", RoundingProblems);
            s.Add("saleNoPostItems", saleNoPostItems);
            s.Add("purcNoPostItems", purcNoPostItems);
            s.Add("lastUpdateCheck", lastUpdateCheck);
            s.Add("updateReminderMuted", updateReminderMuted);
            foreach (KeyValuePair<Guid, Guid> ru in recentUsers)
                s.Add("recentUser", ru.Key + ":" + ru.Value);
            s.End();

            // This runs before the copy and the write, which both need the folder.
            Util.ConfirmDirectoryPresent(Util.GartevexDataFolder);
            // The copy overwrites any older .bak, so only the file from the last backed-up write
            // is kept.
            if (keepBackup && File.Exists(FileName))
                File.Copy(FileName, FileName + ".bak", true);
            // WriteAllText replaces the whole file, so every field is written each time.
            File.WriteAllText(FileName, s.GetString());
        }

        public static void SetLanguage(languages lang)
        {
            language = lang;
            WriteConfig(false);
            // The field is set and saved before the event is raised, so handlers see the new
            // language.
            EngineEvents.LanguageChanged();
        }

        /// <summary>
        /// The user who last logged in to the company; Guid.Empty when none.
        /// </summary>
        public static Guid GetRecentUser(Guid compId)
        {
            Guid user;
            return recentUsers.TryGetValue(compId, out user) ? user : Guid.Empty;
        }

        public static void SetRecentUser(Guid compId, Guid userId)
        {
            recentUsers[compId] = userId;
            WriteConfig(false);
        }

        public static bool IsUpdateReminderDue()
        {
            // With the last check at noon on 1 March, the reminder is due from noon on 31 March.
            // Once muted it stays off, since only SetDefaults sets the mute back to false.
            return !updateReminderMuted && DateTime.Now >= lastUpdateCheck.AddDays(UpdateReminderDays);
        }

        public static void CheckedUpdates()
        {
            // Restarts the 30-day count from now.
            lastUpdateCheck = DateTime.Now;
            WriteConfig(false);
        }

        public static void MuteUpdateReminder()
        {
            updateReminderMuted = true;
            WriteConfig(false);
        }
    }
}
