/*
 * Writes a run summary and one detail log per script into a single folder. BeginLog must run
 * first: it creates or empties the folder and opens $$log.txt. Each BeginScript/EndScript pair
 * then adds one summary line of the form "filename<TAB>Success" or "filename<TAB>Fail". Between
 * those calls, LogCommand writes lines to that script's own file. EndLog closes the writers and
 * hands the folder to the shell. All state is static, so only one log session can exist at a time.
 */
using System.IO;

namespace Gartevex.Internal.Atom
{
    public static class AqAtomLogger
    {
        static StreamWriter all;
        static StreamWriter scriptLog;
        static string LogFilesDir;
        static bool isLogging;

        public static void BeginLog(string LogFilesDir)
        {
            AqAtomLogger.LogFilesDir = LogFilesDir;
            if (!Directory.Exists(LogFilesDir))
            {
                Directory.CreateDirectory(LogFilesDir);
            }
            GARTEVEX.Core.Common.Util.EmptyDirectory(LogFilesDir);

            all = new StreamWriter(LogFilesDir + "\\$$log.txt");
            scriptLog = null;
            isLogging = true;
        }

        public static void BeginScript(string path)
        {
            string filename = Path.GetFileName(path);
            // Closes any script writer left open before a new one replaces the field.
            CloseScriptLog();
            all.Write(filename);
            // The detail file is named after the script file plus "_log.txt", e.g. "a.txt" becomes
            // "a.txt_log.txt", and its first line is the full script path.
            scriptLog = new StreamWriter(LogFilesDir + "\\" + filename + "_log.txt");
            scriptLog.WriteLine(path);
        }

        public static void EndScript(bool isSuccess)
        {
            all.Write("\t");
            all.Write(isSuccess ? "Success" : "Fail");
            all.WriteLine();
            CloseScriptLog();
        }

        /// <summary>
        /// Valid only between BeginScript and EndScript; at other times scriptLog is null and this
        /// call throws a NullReferenceException.
        /// </summary>
        public static void LogCommand(string str)
        {
            scriptLog.WriteLine(str);
        }

        static void CloseScriptLog()
        {
            if (scriptLog != null)
            {
                scriptLog.Close();
                scriptLog = null;
            }
        }

        public static void EndLog()
        {
            // isLogging makes EndLog do nothing when BeginLog was never called or EndLog already
            // ran.
            if (isLogging)
            {

                if (all != null)
                {
                    all.Close();
                    all = null;
                }
                CloseScriptLog();

                // Passing the folder path to Process.Start lets the shell open the folder once
                // logging ends.
                System.Diagnostics.Process.Start(LogFilesDir);
                isLogging = false;
            }
        }
    }
}
