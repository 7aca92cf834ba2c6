/*
 * Holds the licence state for the whole process: info is the decoded licence record and state is
 * the LicenseState worked out from it. ReadLicence loads the record from a local file and the
 * config in SQL CE mode, or through AMDatabase otherwise, then runs UpdateState and may
 * auto-validate. Later changes edit info, call UpdateState (which raises
 * EngineEvents.LicenseChanged when the state changes) and persist with SaveLicence. Validation and
 * preview requests use WebQuery and parse answers split on ':'. HeartBeat refreshes the counters
 * and ignores calls made while it is already running.
 */
namespace GARTEVEX.Core.Common
{
    using Gartevex;
    using Gartevex.LorroVik.Engine.Common;
    using GARTEVEX.Core.Database;
    using System;
    using System.IO;
    using System.Threading;

    public static class GartevexLicence
    {
        /// <summary>
        /// Minutes per day (24 × 60). It is the divisor in the GetDays* methods and the base of the
        /// warning limits in UpdateState.
        /// </summary>
        public const int minperday = 0x5a0;
        /// <summary>
        /// UpdateState uses 4 × 1440 = 5760 (0x1680) minutes as its validation warning limit and 30
        /// × 1440 = 43200 (0xa8c0) minutes as its expiry warning limit, matching these two day
        /// counts.
        /// </summary>
        private const int days_validation_warning = 4;
        private const int das_renwal_warning = 30;
        public static GartevexLicenceInfo info;
        private static bool IsLicenseLoaded;
        private const string LicFileNmae = "ClientSample";
        /// <summary>
        /// Response codes that make up the first ':'-separated field of the verify answer in
        /// TryValidate; respConfLicDrop has no case there and falls into the default message.
        /// </summary>
        public const string respBadComp = "R01";
        public const string respBadUID = "R02";
        public const string respConfLicDrop = "R03";
        public const string respSucc = "R00";
        public static LicenseState state;
        /// <summary>
        /// Set while HeartBeat is running, so a nested call returns at once.
        /// </summary>
        private static bool ProcessingLicHeartbit;
        private static string TrialCodeLookup;
        private static uint[] offBit;
        private static uint[] onBit;
        private static string acAlfabet;

        /// <summary>
        /// Starts with no state and a blank record: the empty definition string makes
        /// GartevexLicenceInfo apply its defaults, including UserId -1.
        /// </summary>
        static GartevexLicence()
        {
            state = LicenseState.none;
            ProcessingLicHeartbit = false;
            TrialCodeLookup = "JZ15MABURWX2GT6DEF3CVSNI4HKL8P7Y";
            // access-code key tables (32 entries each); real values to be supplied
            offBit = new uint[32];
            onBit = new uint[32];
            acAlfabet = "ABCDEGHKLMPQTXYZ";
            info = new GartevexLicenceInfo("", null, null);
            IsLicenseLoaded = false;
        }

        /// <summary>
        /// Acts only after a licence has been loaded; resets info to a blank record with UserId -1.
        /// </summary>
        public static void Close()
        {
            if (IsLicenseLoaded)
            {
                info = new GartevexLicenceInfo("", null, null);
                info.SetDefaultValues();
                IsLicenseLoaded = false;
            }
        }

        /// <summary>
        /// Data limits apply when there is no user id, the validation minutes are used up, or the
        /// expiry minutes are used up.
        /// </summary>
        public static bool DoesDataLimitsApply()
        {
            return ((info.UserId == -1) || !IsValidated() || IsExpired());
        }

        public static void DropPrevRequest()
        {
            info.expectingPrevCode = false;
            SaveLicence();
        }

        /// <summary>
        /// Returns the record to lite mode, with UserId -1 and fresh counters, and saves it before
        /// the state is worked out again.
        /// </summary>
        public static void DropUserId()
        {
            info.UserId = -1;
            info.dcLic = new DownCounter(30, false, "");
            info.dcPrv = new DownCounter(30, false, "");
            SaveLicence();
            UpdateState();
        }

        /// <summary>
        /// Reads the first three '-'-separated parts as year, month and day; extra parts are
        /// ignored. Missing parts, non-numbers or out-of-range values return DataBase.MinDate,
        /// which callers treat as a failed parse.
        /// </summary>
        public static DateTime GetDate(string str)
        {
            string[] strArray = str.Split(new char[] { '-' });
            try
            {
                return new DateTime(int.Parse(strArray[0]), int.Parse(strArray[1]), int.Parse(strArray[2]));
            }
            catch (Exception)
            {
                return DataBase.MinDate;
            }
        }

        /// <summary>
        /// Integer division truncates; for example, 2000 minutes gives 1 day.
        /// </summary>
        public static int GetDaysForExpairy()
        {
            return (info.dcLic.minutesToExp / 0x5a0);
        }

        public static int GetDaysForValidation()
        {
            return (info.dcLic.minutesToVal / 0x5a0);
        }

        public static DateTime GetLastValidatedDate()
        {
            return info.dcLic.ValidatedOn;
        }

        /// <summary>
        /// Expiry is checked first, so an expired licence reports only the expiry message. Returns
        /// an empty string when neither count is used up.
        /// </summary>
        public static string GetLicenseError()
        {
            if (info.dcLic.minutesToExp <= 0)
            {
                return string.Format("Your license has been expaired on {0}. You need to renew it to use professional version of GARTEVEX. Till then GARTEVEX will work as GARTEVEX - Lite.", Util.DateToStringDisp(info.dcLic.ExpDate));
            }
            if (info.dcLic.minutesToVal <= 0)
            {
                return "Your license needs to be validated. GARTEVEX will work as GARTEVEX - Lite till you validate it.";
            }
            return "";
        }

        /// <summary>
        /// Professional needs a user id, a real validation date and both licence counts above zero.
        /// Failing that, a preview that has started and been validated, with both counts above
        /// zero, gives preview. Anything else is lite.
        /// </summary>
        public static AqLicType GetLicenceType()
        {
            if (((info.UserId != -1) && (info.dcLic.ValidatedOn != DataBase.MinDate)) && ((info.dcLic.minutesToVal > 0) && (info.dcLic.minutesToExp > 0)))
            {
                return AqLicType.prof;
            }
            if (((info.IsPrevStarted && (info.dcPrv.ValidatedOn != DataBase.MinDate)) && (info.dcPrv.minutesToVal > 0)) && (info.dcPrv.minutesToExp > 0))
            {
                return AqLicType.preview;
            }
            return AqLicType.lite;
        }

        public static DateTime GetNextValidatedDate()
        {
            return info.dcLic.NextValidationDate;
        }

        public static WebQuery GetPreviewRequestQuery(string email)
        {
            return new WebQuery("prvReq", email, "Requesting Preview Code");
        }

        public static WebQuery GetPreviewVerifyQuery()
        {
            return new WebQuery("prvVal", "", "Verifying Preview");
        }

        public static WebQuery GetUpdateQuery()
        {
            return new WebQuery("upd", "", "Checking Updates");
        }

        public static WebQuery GetClrMac()
        {
            return new WebQuery("clrMac", "", "Checking Updates");
        }

        /// <summary>
        /// In server mode, info is replaced by a new record when the server has one ready; in SQL
        /// CE mode, elapsed minutes are subtracted locally instead. UpdateState runs after either
        /// path. Nothing happens before ReadLicence has finished.
        /// </summary>
        public static void HeartBeat()
        {
            if (!ProcessingLicHeartbit)
            {
                if (IsLicenseLoaded)
                {
                    ProcessingLicHeartbit = true;
                    if (!DataPath.IsSQLCE)
                    {
                        string licInfo;
                        string compName;
                        string macList;
                        if (AMDatabase.GetNewLicenceFromServer(out licInfo, out compName, out macList))
                        {
                            GartevexLicence.info = new GartevexLicenceInfo(licInfo, compName, macList);
                        }
                    }
                    else
                    {
                        info.UpdateMinutes();
                    }
                    UpdateState();
                    ProcessingLicHeartbit = false;
                }
            }
        }

        public static bool IsExpired()
        {
            return (info.dcLic.minutesToExp <= 0);
        }

        public static bool IsPrevValidated()
        {
            return ((info.dcPrv.ValidatedOn != DataBase.MinDate) && ((info.dcPrv.minutesToVal > 0) && (info.dcPrv.minutesToExp > 0)));
        }

        public static bool IsValidated()
        {
            return (info.dcLic.minutesToVal > 0);
        }

        /// <summary>
        /// Forces the validation-overdue condition, then updates the state and saves.
        /// </summary>
        public static void LicValidateBadUser()
        {
            info.SetValidationOverdueState();
            UpdateState();
            SaveLicence();
        }

        /// <summary>
        /// The state is reset to none first. UpdateState always sets a state other than none, so
        /// LicenseChanged is raised even when the licence ends up in the same state as before.
        /// newid becomes licGuid, which GetTrialCode reads.
        /// </summary>
        public static void LicValidated(DateTime serverDate, DateTime expDate, int numUsers, string newid)
        {
            SetState(LicenseState.none);
            info.NumUsers = numUsers;
            info.dcLic.LicValidated(serverDate, expDate);
            info.licGuid = newid;
            UpdateState();
            SaveLicence();
        }

        /// <summary>
        /// The file pair is read first, but the record left in info is the one built from
        /// Config.SampleInfo; SaveLicToConfig writes the same string to both places.
        /// </summary>
        private static void LoadLicFromConfig()
        {
            ReadLicenseFromFile();
            info = new GartevexLicenceInfo(Config.SampleInfo, Environment.MachineName, Util.GetMacList());
        }

        private static void LoadLicFromServer()
        {
            string compName;
            string macList;
            GartevexLicence.info = new GartevexLicenceInfo(AMDatabase.ReadLicInfo(out compName, out macList), compName, macList);
        }

        /// <summary>
        /// Close runs first so a reload drops the old record. IsLicenseLoaded is set only at the
        /// end, so the HeartBeat call inside TryValidate does nothing during this load.
        /// </summary>
        public static void ReadLicence()
        {
            Close();
            if (DataPath.IsSQLCE)
            {
                LoadLicFromConfig();
            }
            else
            {
                LoadLicFromServer();
            }
            UpdateState();
            if (Config.AutoValidate)
            {
                // Auto-validation runs only for professional licences that were never validated,
                // are overdue, or are close to their validation date.
                if ((state == LicenseState.prof_nevervalidated) || (state == LicenseState.prof_validation_overdue) || (state == LicenseState.prof_validation_warning))
                {
                    TryValidate();
                }
            }
            IsLicenseLoaded = true;
        }

        /// <summary>
        /// The file holds the encoded record on its first line and Util.PasswordToInt of that
        /// record on the second. A missing file, a missing or non-numeric line, or a mismatch
        /// returns false and leaves info unchanged.
        /// </summary>
        private static bool ReadLicenseFromFile(string flName)
        {
            if (!File.Exists(flName))
            {
                return false;
            }
            try
            {
                using (StreamReader reader = new StreamReader(flName))
                {
                    string def = reader.ReadLine();
                    string s = reader.ReadLine();
                    int num = int.Parse(s);
                    if (num != Util.PasswordToInt(def))
                    {
                        return false;
                    }
                    info = new GartevexLicenceInfo(def, Environment.MachineName, Util.GetMacList());
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tries the main file, then its ".bak" copy, and falls back to Config.SampleInfo when
        /// neither passes the check.
        /// </summary>
        private static void ReadLicenseFromFile()
        {
            string flName = Util.GartevexDataFolder + "ClientSample";
            string str2 = flName + ".bak";
            if (!ReadLicenseFromFile(flName) && !ReadLicenseFromFile(str2))
            {
                info = new GartevexLicenceInfo(Config.SampleInfo, Environment.MachineName, Util.GetMacList());
            }
        }

        /// <summary>
        /// Writes the same record string to the file pair and to the config.
        /// </summary>
        private static void SaveLicToConfig()
        {
            WriteLicenseToFile();
            Config.SampleInfo = info.objtostr();
            Config.WriteConfig(true);
        }

        public static void SaveLicence()
        {
            if (DataPath.IsSQLCE)
            {
                SaveLicToConfig();
            }
            else
            {
                SaveLicToServer();
            }
        }

        private static void SaveLicToServer()
        {
            AMDatabase.WriteLicInfo(info.objtostr());
        }

        /// <summary>
        /// Raises LicenseChanged only when the state really changes; setting the same state twice
        /// raises nothing.
        /// </summary>
        public static void SetState(LicenseState newstate)
        {
            if (state != newstate)
            {
                state = newstate;
                EngineEvents.LicenseChanged();
            }
        }

        /// <summary>
        /// Clearing the licence dates makes UpdateState report prof_nevervalidated until the first
        /// successful validation. LastMinuteUpdate is set to now first, so the UpdateMinutes call
        /// subtracts nothing.
        /// </summary>
        public static void SetUserId(int UserId)
        {
            info.UserId = UserId;
            info.dcLic.Started();
            info.LastMinuteUpdate = DateTime.Now;
            info.UpdateMinutes();
            SaveLicence();
            UpdateState();
        }

        private static void ShowError(string err)
        {
            MsgBox.Show("e_str", new object[] { err });
        }

        /// <summary>
        /// Success is read straight from the newly built query; only on success are the local user
        /// id and counters dropped.
        /// </summary>
        public static void SurrenderLicense()
        {
            WebQuery query = new WebQuery("sur", "", "Surrenderring Licence");
            if (query.isSuccess)
            {
                DropUserId();
                MsgBox.Show("i_lic_surrendered", new object[0]);
            }
            else
            {
                ShowError("Could not communicate with Dalveto.  Please confirm that the Internet is working");
            }
        }

        /// <summary>
        /// BeginValidateLic and EndValidateLic enclose the whole process, including the early
        /// return. In server mode, the method waits for a licence record (21 attempts 500 ms apart,
        /// about 10 seconds) and refreshes info. It then sends the verify query with a new GUID,
        /// applies the answer, and finally polls again for the record the server wrote afterwards.
        /// </summary>
        internal static void TryValidate()
        {
            int version;
            if (!AMDatabase.BeginValidateLic())
            {
                MsgBox.Show("e_no_validate", new object[0]);
            }
            else
            {
                version = AMDatabase.LicenceVersion;
                string str;
                string str2;
                string str3;
                if (!DataPath.IsSQLCE)
                {
                    int num2 = 0;
                    while (!AMDatabase.GetNewLicenceFromServer(out str, out str2, out str3))
                    {
                        Thread.Sleep(500);
                        num2++;
                        if (num2 > 20)
                        {
                            AMDatabase.EndValidateLic();
                            MsgBox.Show("Could not get new lic version in 20 tries", new object[0]);
                            return;
                        }
                    }
                    info = new GartevexLicenceInfo(str, str2, str3);
                    HeartBeat();
                    // The version was read just after BeginValidateLic; this only shows a message
                    // when the number is unchanged after the refresh.
                    if (version == AMDatabase.LicenceVersion)
                    {
                        MsgBox.Show("@License Version did not changed (" + version + ")", new object[0]);
                    }
                }
                string newid = Guid.NewGuid().ToString();
                WebQuery licenseVerifyQuery = GetLicenseVerifyQuery(newid);
                if (licenseVerifyQuery.isSuccess && (licenseVerifyQuery.answer != ""))
                {
                    string responce = "";
                    int numUsers = 1;
                    string comp = "";
                    // Answer layout: code:numUsers:serverDate:expDate:computer, where the later
                    // fields may be missing. An answer of just "R00" validates with one user and
                    // both dates at DataBase.MinDate.
                    string[] strArray = licenseVerifyQuery.answer.Split(new char[] { ':' });
                    responce = strArray[0];
                    DateTime serverDate = DataBase.MinDate;
                    DateTime expDate = DataBase.MinDate;
                    try
                    {
                        if (strArray.Length > 1)
                        {
                            numUsers = int.Parse(strArray[1]);
                        }
                        if (strArray.Length > 2)
                        {
                            serverDate = GetDate(strArray[2]);
                        }
                        if (strArray.Length > 3)
                        {
                            expDate = GetDate(strArray[3]);
                        }
                        if (strArray.Length > 4)
                        {
                            comp = strArray[4];
                        }
                        // R01 means the licence is in use on the computer named in the fifth
                        // field, and the local licence is then marked overdue. R02 and any other
                        // code only show a message.
                        switch (responce)
                        {
                            case respSucc:
                                LicValidated(serverDate, expDate, numUsers, newid);
                                break;
                            case respBadComp:
                                ShowError("If you wish to use the license on this computer, please surrender it from '" + comp + "' and then validate on this computer.");
                                LicValidateBadUser();
                                break;
                            case respBadUID:
                                ShowError("There is some problem with your license. Please get in touch with Dalveto.");
                                break;
                            default:
                                ShowError("Unexpected responce. Please get in touch with dalveto");
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        ShowError("Unexpected responce. Please get in touch with dalveto");
                    }
                }
                else
                {
                    ShowError("Could not communicate with Dalveto.  Please confirm that the Internet is working");
                }
                // If the second poll never succeeds, info keeps the value it already has.
                if (!DataPath.IsSQLCE)
                {
                    string str4;
                    int num3 = 0;
                    bool gotNewLicence = true;
                    while (!AMDatabase.GetNewLicenceFromServer(out str, out str4, out str3))
                    {
                        Thread.Sleep(500);
                        num3++;
                        if (num3 > 20)
                        {
                            MsgBox.Show("Could not get new version after update", new object[0]);
                            gotNewLicence = false;
                            break;
                        }
                    }
                    if (gotNewLicence)
                    {
                        info = new GartevexLicenceInfo(str, str4, str3);
                    }
                }
                AMDatabase.EndValidateLic();
            }
        }

        /// <summary>
        /// Answer layout: serverDate:expDate. An answer with fewer than two fields does nothing. A
        /// bad date shows a communication error, a serverDate later than expDate shows a
        /// trial-expired error, and otherwise the preview counter is validated.
        /// </summary>
        internal static void TryValidatePreview()
        {
            WebQuery previewVerifyQuery = GetPreviewVerifyQuery();
            if (previewVerifyQuery.isSuccess && (previewVerifyQuery.answer != ""))
            {
                try
                {
                    string[] strArray = previewVerifyQuery.answer.Split(new char[] { ':' });
                    if (strArray.Length > 1)
                    {
                        DateTime serverDate = GetDate(strArray[0]);
                        DateTime expDate = GetDate(strArray[1]);
                        if ((serverDate == DataBase.MinDate) || (expDate == DataBase.MinDate))
                        {
                            ShowError("Could not communicate with dalveto.example. Please make sure that you are connected  to the Internet, and try again.");
                        }
                        else if (serverDate > expDate)
                        {
                            ShowError("Your Trial Period has been expired. If you wish to continue using the professional version features, please upgrade to GARTEVEX - Professional.");
                        }
                        else
                        {
                            PreviewVerified(serverDate, expDate);
                        }
                    }
                }
                catch (Exception)
                {
                    ShowError("Unexpected responce. Please get in touch with dalveto");
                }
            }
            else
            {
                ShowError("Could not communicate with Dalveto.  Please confirm that the Internet is working");
            }
        }

        /// <summary>
        /// "succ" stores the email and marks a preview code as expected. "exp" marks the preview as
        /// started and expired and saves it; because it is started, later record loads keep
        /// IsPrevExpired.
        /// </summary>
        internal static void TrySendPreviewReq(string email)
        {
            WebQuery previewRequestQuery = GetPreviewRequestQuery(email);
            if (previewRequestQuery.isSuccess && (previewRequestQuery.answer != ""))
            {
                try
                {
                    if (previewRequestQuery.answer == "succ")
                    {
                        info.IsPrevExpired = false;
                        PreviewRequestSent(email);
                    }
                    else if (previewRequestQuery.answer == "exp")
                    {
                        info.IsPrevExpired = true;
                        info.IsPrevStarted = true;
                        SaveLicence();
                    }
                    else
                    {
                        ShowError("Unexpected responce. Please get in touch with dalveto");
                    }
                }
                catch
                {
                    ShowError("Unexpected responce. Please get in touch with dalveto");
                }
            }
            else
            {
                ShowError("Could not communicate with Dalveto.  Please confirm that the Internet is working");
            }
        }

        /// <summary>
        /// Validation and expiry are each rated error (at or below 0 minutes), warning (below 5760
        /// and 43200 minutes respectively) or none. An expiry error wins over a validation error.
        /// When both are warnings, whichever runs out sooner decides: 3000 minutes to expiry and
        /// 5000 to validation gives prof_expairy_warning, and a tie gives the validation warning.
        /// </summary>
        public static void UpdateState()
        {
            if (info.UserId == -1)
            {
                SetState(LicenseState.lite);
            }
            else
            {
                // A user who has never been validated is handled here, before the minute counts
                // are checked.
                if (info.dcLic.ValidatedOn == DataBase.MinDate)
                {
                    SetState(LicenseState.prof_nevervalidated);
                    return;
                }
                LicMessageType none;
                if (info.dcLic.minutesToVal <= 0)
                {
                    none = LicMessageType.error;
                }
                else if (info.dcLic.minutesToVal < 0x1680)
                {
                    none = LicMessageType.warning;
                }
                else
                {
                    none = LicMessageType.none;
                }
                LicMessageType error = (info.dcLic.minutesToExp <= 0) ? LicMessageType.error : ((info.dcLic.minutesToExp < 0xa8c0) ? LicMessageType.warning : LicMessageType.none);
                if (error == LicMessageType.error)
                {
                    SetState(LicenseState.prof_expaired);
                }
                else if (none == LicMessageType.error)
                {
                    SetState(LicenseState.prof_validation_overdue);
                }
                else if ((error == LicMessageType.warning) && (none == LicMessageType.warning))
                {
                    if (info.dcLic.minutesToExp < info.dcLic.minutesToVal)
                    {
                        SetState(LicenseState.prof_expairy_warning);
                    }
                    else
                    {
                        SetState(LicenseState.prof_validation_warning);
                    }
                }
                else if (error == LicMessageType.warning)
                {
                    SetState(LicenseState.prof_expairy_warning);
                }
                else if (none == LicMessageType.warning)
                {
                    SetState(LicenseState.prof_validation_warning);
                }
                else
                {
                    SetState(LicenseState.prof_no_warning);
                }
            }
        }

        /// <summary>
        /// Characters that are not hex digits, such as '-', map to 0 instead of failing.
        /// </summary>
        public static int GetHexCharValue(char c)
        {
            if ((c >= '0') && (c <= '9'))
            {
                return (c - '0');
            }
            if ((c >= 'A') && (c <= 'F'))
            {
                return ((c - 'A') + 10);
            }
            if ((c >= 'a') && (c <= 'f'))
            {
                return ((c - 'a') + 10);
            }
            return 0;
        }

        public static WebQuery GetLicenseVerifyQuery(string newid)
        {
            return new WebQuery("lic", newid, "Verifying Licence");
        }

        /// <summary>
        /// Each pair of characters in licGuid is converted with GetHexCharValue, and the two values
        /// are added to give an index from 0 to 30 into the lookup string; for example, "a3" gives
        /// 10 + 3 = 13. A trailing odd character is ignored, and a null licGuid throws on Length.
        /// </summary>
        public static string GetTrialCode()
        {
            string licGuid = info.licGuid;
            string str2 = "";
            for (int i = 0; i < (licGuid.Length - 1); i += 2)
            {
                str2 = str2 + TrialCodeLookup[GetHexCharValue(licGuid[i]) + GetHexCharValue(licGuid[i + 1])].ToString();
            }
            return str2;
        }

        /// <summary>
        /// Goes through the 32 bits of UserId, lowest first, XOR-ing in one entry per bit from
        /// onBit or offBit. It then writes the 32-bit result as 8 characters from the 16-letter
        /// alphabet, lowest nibble first, so a low nibble of 5 gives acAlfabet[5] as the first
        /// character.
        /// </summary>
        public static string GetAccessCode(int UserId)
        {
            string str = "";
            uint num = 0;
            int num2 = 0;
            while (num2 < 0x20)
            {
                if ((UserId & 1) == 0)
                {
                    num ^= offBit[num2];
                }
                else
                {
                    num ^= onBit[num2];
                }
                UserId = UserId >> 1;
                num2++;
            }
            for (num2 = 0; num2 < 8; num2++)
            {
                str = str + acAlfabet[(int) (num & 15)].ToString();
                num = num >> 4;
            }
            return str;
        }

        /// <summary>
        /// The previous file is moved to ".bak" before writing, so the last copy written is kept as
        /// the backup. The check value is PasswordToInt of the same string that ReadLicenseFromFile
        /// checks. Any file error only shows a message.
        /// </summary>
        private static void WriteLicenseToFile()
        {
            string flName = Util.GartevexDataFolder + "ClientSample";
            string str2 = flName + ".bak";
            string str3 = info.objtostr();
            int num = Util.PasswordToInt(str3);
            try
            {
                if (File.Exists(flName))
                {
                    if (File.Exists(str2))
                    {
                        File.Delete(str2);
                    }
                    File.Move(flName, str2);
                }
                using (StreamWriter writer = new StreamWriter(flName))
                {
                    writer.WriteLine(str3);
                    writer.WriteLine(num);
                }
            }
            catch (Exception)
            {
                MsgBox.Show("e_no_file_access", new object[] { Util.GartevexDataFolder });
            }
        }

        /// <summary>
        /// Marks a preview code as expected for this email, then saves and updates the state.
        /// </summary>
        public static void PreviewRequestSent(string email)
        {
            info.expectingPrevCode = true;
            info.email = email;
            SaveLicence();
            UpdateState();
        }

        /// <summary>
        /// Once the preview is marked as started, GetLicenceType can return preview while the
        /// preview counter is above zero.
        /// </summary>
        public static void PreviewVerified(DateTime serverDate, DateTime expDate)
        {
            info.dcPrv.LicValidated(serverDate, expDate);
            info.IsPrevStarted = true;
            info.expectingPrevCode = false;
            UpdateState();
            SaveLicence();
        }
    }
}
