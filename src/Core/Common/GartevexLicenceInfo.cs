/*
 * Holds the licence record in memory. The constructor decrypts a '|'-separated string with these
 * fields in order: user id; three y/n flags (preview started, preview expired, expecting a preview
 * code); email; an empty field; user count; the licence counter; the preview counter; the licence
 * GUID. objtostr writes the same layout and encrypts it. A parse failure falls back to
 * SetDefaultValues, the lite defaults; CompName and macList come from the caller and are not part
 * of the string.
 */
namespace GARTEVEX.Core.Common
{
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.Database;
    using System;

    public class GartevexLicenceInfo
    {
        public const int ValidationFrequency = 30;
        public DownCounter dcLic;
        public DownCounter dcPrv;
        public int UserId;
        public string CompName;
        public string macList;
        public string licGuid;
        public bool expectingPrevCode;
        public bool IsPrevExpired;
        public bool IsPrevStarted;
        public string email;
        public DateTime LastMinuteUpdate;
        public int NumUsers;

        /// <summary>
        /// Fields past the end of a short record take defaults: flags false, email empty, one user,
        /// empty counters and licGuid null.
        /// </summary>
        public GartevexLicenceInfo(string def, string CompName, string macList)
        {
            this.LastMinuteUpdate = DateTime.Now;
            if (!string.IsNullOrEmpty(def))
            {
                try
                {
                    string[] strArray = Util.CryptString.Dectypt(def).Split(new char[] { '|' });
                    this.UserId = int.Parse(strArray[0]);
                    this.IsPrevStarted = (strArray.Length > 1) ? ((strArray[1] == "y") ? true : false) : false;
                    this.IsPrevExpired = (strArray.Length > 2) ? ((strArray[2] == "y") ? true : false) : false;
                    this.expectingPrevCode = (strArray.Length > 3) ? ((strArray[3] == "y") ? true : false) : false;
                    this.email = (strArray.Length > 4) ? strArray[4] : "";
                    // NumUsers is always at least 1: a missing value, a non-number or anything
                    // below 1 becomes 1, so "0" gives 1.
                    if (strArray.Length <= 6)
                    {
                        this.NumUsers = 1;
                    }
                    else if (!int.TryParse(strArray[6], out this.NumUsers))
                    {
                        this.NumUsers = 1;
                    }
                    if (this.NumUsers < 1)
                    {
                        this.NumUsers = 1;
                    }
                    // The licence counter counts as started when there is a user id, and the
                    // preview counter when the preview-started flag is set.
                    this.dcLic = new DownCounter(30, this.UserId != -1, (strArray.Length > 7) ? strArray[7] : "");
                    this.dcPrv = new DownCounter(30, this.IsPrevStarted, (strArray.Length > 8) ? strArray[8] : "");
                    if (strArray.Length > 9)
                    {
                        this.licGuid = strArray[9];
                    }
                    if (DataPath.IsSQLCE)
                    {
                        this.dcLic.ComputeMinutes();
                        this.dcPrv.ComputeMinutes();
                    }
                }
                catch
                {
                    // SetDefaultValues does not reset licGuid.
                    this.SetDefaultValues();
                }
            }
            else
            {
                this.SetDefaultValues();
            }
            // A preview cannot be expired unless it has started; this holds for parsed and default
            // records alike.
            if (!this.IsPrevStarted)
            {
                this.IsPrevExpired = false;
            }
            this.CompName = CompName;
            this.macList = macList;
        }

        /// <summary>
        /// These read the global GartevexLicence.info, not this instance.
        /// </summary>
        internal string GetExpairyDate()
        {
            return ("Expiry On : " + Util.DateToStringDisp(GartevexLicence.info.dcLic.ExpDate) + ", " + Util.DaysLeft(GartevexLicence.info.dcLic.ExpDate));
        }

        internal string GetValidationDate()
        {
            return ("Validation Due On : " + Util.DateToStringDisp(GartevexLicence.info.dcLic.NextValidationDate) + ", " + Util.DaysLeft(GartevexLicence.info.dcLic.NextValidationDate));
        }

        /// <summary>
        /// Whole minutes since the last update are subtracted from both counters. LastMinuteUpdate
        /// moves only after at least one minute, and leftover seconds are dropped when it does;
        /// calls 40 seconds apart subtract nothing, then 1 on the second call.
        /// </summary>
        public void UpdateMinutes()
        {
            int num = (int) (DateTime.Now - this.LastMinuteUpdate).TotalMinutes;
            if (num > 0)
            {
                this.dcLic.UpdateMinutes(num);
                this.dcPrv.UpdateMinutes(num);
                this.LastMinuteUpdate = DateTime.Now;
            }
        }

        public string objtostr()
        {
            // "||" writes the empty field, so NumUsers lands at index 6 as the constructor
            // expects. The counter strings use ';', so each fits in one field.
            return Util.CryptString.Ctypt(this.UserId + "|" + (this.IsPrevStarted ? "y" : "n") + "|" + (this.IsPrevExpired ? "y" : "n") + "|" + (this.expectingPrevCode ? "y" : "n") + "|" + this.email + "||" + this.NumUsers + "|" + this.dcLic.objtostr() + "|" + this.dcPrv.objtostr() + "|" + this.licGuid);
        }

        public void SetDefaultValues()
        {
            this.UserId = -1;
            this.IsPrevExpired = false;
            this.IsPrevStarted = false;
            this.email = "";
            this.expectingPrevCode = false;
            this.NumUsers = 1;
            this.dcLic = new DownCounter(30, false, "");
            this.dcPrv = new DownCounter(30, false, "");
        }

        /// <summary>
        /// Moving ValidatedOn back ValFreq + 1 days puts NextValidationDate a day in the past; with
        /// ValFreq 30 it goes back 31 days.
        /// </summary>
        internal void SetValidationOverdueState()
        {
            this.dcLic.minutesToVal = 0;
            this.dcLic.ValidatedOn = DateTime.Now.AddDays((double) (-1 - this.dcLic.ValFreq));
        }
    }
}
