/*
 * Static hub that turns engine state changes into events: each notifier method passes its event to
 * Raise, which calls the current subscribers. SuspendUIUpdates and ResumeUIUpdates nest through a
 * counter. Only AccCountChanged, VouCountChanged and RemindersChanged check Hold, so every other
 * event is raised at once even while suspended. Held raisers are kept once each and run in the
 * order they were first held when the outermost resume brings the count back to zero.
 */
using System.Collections.Generic;

namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// Notifications of changes in the engine's state. Each change has an event (OnX) that parts
    /// subscribe to and a method (X) that raises it. While UI updates are suspended the count
    /// changes (accounts, vouchers, reminders) are held back and raised once each on resume.
    /// </summary>
    public static class EngineEvents
    {
        /// <summary>
        /// Depth of nested suspends; zero means events are raised straight away.
        /// </summary>
        private static int suspendCount = 0;
        /// <summary>
        /// Holds the raising methods themselves, not the events, so on resume each runs again with
        /// the count at zero and goes on to Raise.
        /// </summary>
        private static List<EngineStateChangeEvent> held = new List<EngineStateChangeEvent>();
        public static event EngineStateChangeEvent OnCompanyOpen;
        public static event EngineStateChangeEvent OnCompanyClosing;
        public static event EngineStateChangeEvent OnCompanyEdited;
        public static event EngineStateChangeEvent OnAccountingYearChanged;
        public static event EngineStateChangeEvent OnCurDateChanged;
        public static event EngineStateChangeEvent OnLockDateChanged;
        public static event EngineStateChangeEvent onDataPathChanged;
        public static event EngineStateChangeEvent OnLanguageChanged;
        public static event EngineStateChangeEvent OnLicenseChanged;
        public static event EngineStateChangeEvent OnMainMenuChanged;
        public static event EngineStateChangeEvent OnSavedBrowserChanged;
        public static event EngineStateChangeEvent OnSelectedUserChanged;
        public static event EngineStateChangeEvent OnSkinChanged;
        public static event EngineStateChangeEvent OnAppActivated;
        public static event EngineStateChangeEvent OnAppDeactivated;
        public static event EngineStateChangeEvent onGARTEVEXClosing;
        public static event EngineStateChangeEvent OnAccCountChanged;
        public static event EngineStateChangeEvent OnVouCountChanged;
        public static event EngineStateChangeEvent OnRemindersChanged;

        private static void Raise(EngineStateChangeEvent ev)
        {
            // With no subscribers the event is null and nothing happens. Otherwise handlers run in
            // the order they subscribed, and an exception thrown by one stops the rest.
            if (ev != null)
                ev();
        }

        /// <summary>
        /// While suspended, keeps the raising method to run on resume (once) and returns true.
        /// </summary>
        private static bool Hold(EngineStateChangeEvent raiser)
        {
            if (suspendCount == 0)
                return false;
            // Delegates to the same static method compare equal, so repeated changes collapse into
            // one held entry.
            if (!held.Contains(raiser))
                held.Add(raiser);
            return true;
        }

        public static void SuspendUIUpdates()
        {
            suspendCount++;
        }

        public static void ResumeUIUpdates()
        {
            // The guard keeps the count from going negative; a resume without a matching suspend
            // still goes on to flush whatever is held.
            if (suspendCount > 0)
                suspendCount--;
            // Only the outermost resume flushes. Suspend twice and call VouCountChanged three
            // times: held has one entry, the first resume returns at count 1, the second raises
            // OnVouCountChanged once.
            if (suspendCount > 0)
                return;
            // The list is copied and cleared before anything runs, so a handler that holds a new
            // change, for example after suspending again, adds to the fresh list instead of the
            // one being looped over.
            List<EngineStateChangeEvent> toRaise = new List<EngineStateChangeEvent>(held);
            held.Clear();
            foreach (EngineStateChangeEvent raise in toRaise)
                raise();
        }

        public static void CompanyOpen()
        {
            // This notifier and the others down to GARTEVEXClosing do not check Hold, so they are
            // raised even while UI updates are suspended.
            Raise(OnCompanyOpen);
        }

        public static void CompanyClosing()
        {
            Raise(OnCompanyClosing);
        }

        public static void CompanyEdited()
        {
            Raise(OnCompanyEdited);
        }

        public static void AccountingYearChanged()
        {
            Raise(OnAccountingYearChanged);
        }

        public static void CurDateChanged()
        {
            Raise(OnCurDateChanged);
        }

        public static void LockDateChanged()
        {
            Raise(OnLockDateChanged);
        }

        public static void DataPathChanged()
        {
            Raise(onDataPathChanged);
        }

        public static void LanguageChanged()
        {
            Raise(OnLanguageChanged);
        }

        public static void LicenseChanged()
        {
            Raise(OnLicenseChanged);
        }

        public static void MainMenuChanged()
        {
            Raise(OnMainMenuChanged);
        }

        public static void SavedBrowserChanged()
        {
            Raise(OnSavedBrowserChanged);
        }

        public static void SelectedUserChanged()
        {
            Raise(OnSelectedUserChanged);
        }

        public static void SkinChanged()
        {
            Raise(OnSkinChanged);
        }

        public static void AppActivated()
        {
            Raise(OnAppActivated);
        }

        public static void AppDeactivated()
        {
            Raise(OnAppDeactivated);
        }

        public static void GARTEVEXClosing()
        {
            Raise(onGARTEVEXClosing);
        }

        public static void AccCountChanged()
        {
            // When suspended, Hold records this method and the event waits for resume; otherwise
            // it is raised now.
            if (Hold(AccCountChanged)) return;
            Raise(OnAccCountChanged);
        }

        public static void VouCountChanged()
        {
            if (Hold(VouCountChanged)) return;
            Raise(OnVouCountChanged);
        }

        public static void RemindersChanged()
        {
            if (Hold(RemindersChanged)) return;
            Raise(OnRemindersChanged);
        }
    }
}
