using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using Xunit;

namespace Gartevex.Tests.Start
{
    public class StartTests
    {
        /// <summary>
        /// Runs Program.Main as the program starts, in an application domain of its own (Main
        /// registers the UI and starts the engine itself), with a data and a backup directory set,
        /// waits for the main window to show its first screen, then closes it the way the program
        /// does before an update install (no exit question).
        /// </summary>
        [Fact]
        public void ProgramMainOpensTheMainWindowOnTheCompanyList()
        {
            // Only serializable values cross into the new domain. The directories go in and the
            // results come back through SetData and GetData.
            AppDomain domain = AppDomain.CreateDomain("Gartevex start", null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData("data", TestEngine.NewDirectory("start-data"));
            domain.SetData("backup", TestEngine.NewDirectory("start-backup"));
            // RunMain is static, so the delegate carries no instance across the domain boundary.
            // DoCallBack returns once RunMain has joined the Main thread or given up on it.
            domain.DoCallBack(RunMain);
            string failure = (string)domain.GetData("failure");
            Assert.True(failure == null, failure);
            Assert.Equal("GARTEVEX - Accounting Software", domain.GetData("title"));
            // GetData returns object, so the flag is compared boxed.
            Assert.Equal(true, domain.GetData("firstScreenShown"));
            // No dialog (data path, message) stands in front of the main window.
            Assert.Equal(1, domain.GetData("openForms"));
        }

        static void RunMain()
        {
            AppDomain d = AppDomain.CurrentDomain;
            // As the data path dialog leaves them (written to the settings of the test run).
            DataPath.DataDirectory = (string)d.GetData("data");
            Config.BackupPath = (string)d.GetData("backup");
            DataPath.Save();
            Thread t = new Thread(() =>
            {
                // A Windows Forms timer ticks through the message loop that Main runs on this
                // thread, so the handler may touch the forms directly.
                System.Windows.Forms.Timer poll = new System.Windows.Forms.Timer { Interval = 200 };
                // This is shorter than the 120 s join, so after a hang the windows get closed and
                // Main can still return before the join gives up.
                DateTime giveUp = DateTime.Now.AddSeconds(60);
                bool watching = false, shown = false;
                poll.Tick += (s, e) =>
                {
                    MainForm f = Program.mainform;
                    if (DateTime.Now > giveUp)
                    {
                        // A dialog waits for an answer: name it and close every window.
                        poll.Stop();
                        string open = "";
                        foreach (Form o in Application.OpenForms)
                            open += o.GetType().Name + " '" + o.Text + "' ";
                        d.SetData("failure", "no first screen; open: " + open);
                        Program.installNewVersion = true;
                        // The loop runs backwards because a closed form leaves
                        // Application.OpenForms.
                        for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                            Application.OpenForms[i].Close();
                        return;
                    }
                    if (f != null && !watching)
                    {
                        // The first tick comes while the first screen loads (behind the progress
                        // window reading the companies): the window is closed only once shown.
                        watching = true;
                        f.Shown += (s2, e2) => shown = true;
                    }
                    // A second open form means the progress window or a dialog is still up.
                    if (!shown || Application.OpenForms.Count != 1)
                        return;
                    poll.Stop();
                    d.SetData("title", f.Text);
                    d.SetData("firstScreenShown", f.Controls.Find("pcFirstScreen", true)[0].Visible);
                    d.SetData("openForms", Application.OpenForms.Count);
                    Program.installNewVersion = true;
                    f.Close();
                };
                poll.Start();
                try
                {
                    typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
                }
                catch (Exception e)
                {
                    // Invoke wraps Main's exception in a TargetInvocationException, and ToString
                    // includes the inner one.
                    d.SetData("failure", e.ToString());
                }
            });
            // Windows Forms needs a single-threaded apartment on its UI thread.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(120000))
                d.SetData("failure", "Program.Main did not return");
        }
    }
}
