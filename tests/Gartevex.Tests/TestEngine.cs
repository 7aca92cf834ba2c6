using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.UIProvider;
using Xunit;

// The engine's state is static and shared (open company, Company.info, UI callbacks, user
// configuration): test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    // net48 lacks the attribute; the compiler only needs its name.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Gartevex.Tests
{
    /// <summary>
    /// The engine as Program.Main starts it, once per process, with the UI callbacks a test needs,
    /// and companies made through the program's own Company.Create in temporary data directories.
    /// </summary>
    public static class TestEngine
    {
        /// <summary>
        /// Temporary folder of this test run: the per-user settings (Util.GartevexDataFolder),
        /// backups and company data directories live under it.
        /// </summary>
        public static readonly string Root;
        /// <summary>
        /// This guards started, so concurrent callers start the engine only once.
        /// </summary>
        static readonly object gate = new object();
        static bool started;

        /// <summary>The last message given to UIProvider.ShowError; tests clear it and check it.</summary>
        public static string LastError;

        // Runs when the test assembly loads, before any test touches Config: the settings folder
        // (LocalApplicationData, read from XDG_DATA_HOME under Mono) points into Root. An
        // application domain made by a test (StartTests) shares the process and so the folder.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void PointSettingsAtTempFolder()
        {
            // Environment variables are per process. A second application domain finds the
            // variable set and reuses the first domain's folder, without cleaning up or adding
            // another exit handler.
            string root = Environment.GetEnvironmentVariable("GARTEVEX_TEST_ROOT");
            if (string.IsNullOrEmpty(root))
            {
                // Folders of earlier runs whose process has ended (the test host may be ended
                // before ProcessExit runs).
                foreach (string old in Directory.GetDirectories(Path.GetTempPath(), "gvx-tests-*"))
                {
                    try
                    {
                        // ArgumentException means no process has that id, so the run has ended. A
                        // missing or unreadable pid file, or an id reused by another process,
                        // leaves the folder alone.
                        Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(old, "pid"))));
                    }
                    catch (ArgumentException)
                    {
                        // A folder still in use stays for a later run to remove.
                        try { Directory.Delete(old, true); } catch (Exception) { }
                    }
                    catch (Exception) { }
                }
                root = Path.Combine(Path.GetTempPath(), "gvx-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(root);
                // Later runs read this back in the loop above.
                File.WriteAllText(Path.Combine(root, "pid"), Process.GetCurrentProcess().Id.ToString());
                Environment.SetEnvironmentVariable("GARTEVEX_TEST_ROOT", root);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "settings"));
                AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { Directory.Delete(root, true); } catch (Exception) { } };
            }
        }

        static TestEngine()
        {
            // A second call does nothing because the variable is already set. Root is read from
            // the variable, so every domain of the process gets the same folder.
            PointSettingsAtTempFolder();
            Root = Environment.GetEnvironmentVariable("GARTEVEX_TEST_ROOT");
        }

        /// <summary>
        /// Starts the engine once: messages are answered yes, errors recorded in LastError,
        /// background jobs run to their end before the call returns, as Program.Main registers them.
        /// </summary>
        public static void Start()
        {
            lock (gate)
            {
                if (started)
                    return;
                // This fails before any callback is set if the settings folder lies outside Root.
                Assert.StartsWith(Root, Util.GartevexDataFolder);
                UIProvider.ShowMessage = (id, vals) => MessageResponce.yes;
                UIProvider.ShowError = msg => LastError = msg;
                UIProvider.ShowBackgroundProgress = bt =>
                {
                    // Started outside any window's synchronisation context, so its end is not
                    // posted to a message loop this wait would block.
                    SynchronizationContext ui = SynchronizationContext.Current;
                    SynchronizationContext.SetSynchronizationContext(null);
                    bt.RunWorkerAsync(bt.param);
                    SynchronizationContext.SetSynchronizationContext(ui);
                    // There is no time limit, so a job that never ends hangs the test.
                    while (bt.IsBusy)
                        Thread.Sleep(10);
                };
                UIProvider.ScreenCaptureInitialize = () => { };
                UIProvider.ScreenCaptureBeginSession = () => { };
                Config.BackupPath = Path.Combine(Root, "backup");
                eng.Initialize();
                RecentVou.Initialize();
                // This is set last: if Initialize throws, the next call starts over.
                started = true;
            }
        }

        /// <summary>A new empty temporary directory under Root.</summary>
        public static string NewDirectory(string prefix)
        {
            string dir = Path.Combine(Root, prefix + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Makes a company (accounting year 2024-25 from April) in a new data directory with
        /// Company.Create and opens it with Company.Open; disposing closes it and deletes the
        /// directory.
        /// </summary>
        public static OpenCompany NewCompany(string name)
        {
            Start();
            OpenCompany c = new OpenCompany(NewDirectory("company"));
            // This must come before Create, and the database path is read from DataPath after it.
            DataPath.DataDirectory = c.Dir;
            CompanyInfo info = new CompanyInfo();
            info.SetDefaults();
            info.name = name;
            info.startMonth = 3;
            info.firstYear = 2024;
            info.numYears = 1;
            info.backedupOn = DataBase.MinDate;
            info.gtrPrList = plHeaderList.defaultPrListId;
            // Cleared so that a message left by an earlier test is not taken for Create's.
            LastError = null;
            Company.Create(info, false, false);
            // Anything Create reports through ShowError fails the test here.
            Assert.Null(LastError);
            c.Database = DataPath.CurrentDatabase;
            Assert.True(Company.Open(false), LastError);
            return c;
        }

        /// <summary>
        /// Dir is fixed at creation, and NewCompany fills in Database after Create.
        /// </summary>
        public sealed class OpenCompany : IDisposable
        {
            public readonly string Dir;
            public string Database;

            internal OpenCompany(string dir)
            {
                Dir = dir;
            }

            public void Dispose()
            {
                // The company closes before the database, and the directory is deleted after both.
                // A failed delete leaves the directory for Root's removal at exit.
                Company.Close();
                DataBase.Close();
                try { Directory.Delete(Dir, true); } catch (Exception) { }
            }
        }
    }
}
