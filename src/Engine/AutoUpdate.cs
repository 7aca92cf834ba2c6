/*
 * Downloads a setup executable for a given version into a per-version temp folder on a background
 * thread, then later finds and silently runs the newest one downloaded. DownloadGartevex calls
 * InitDownload to set the shared static paths and flags, then starts DownloadFileInBackGround.
 * That method streams the response to disk, records the server's Content-Length in a side text
 * file and checks the written size against it. Callers poll Isdownloading, IsdownloadFinished,
 * HasDownloadMessage and IsdownloadSuccess for progress and outcome, and may call Stop to cancel
 * between buffer reads. IsNewVersionDownloaded and InstallGartevex work only from folder names and
 * files, so they need no state from an earlier download in this process.
 */
using System;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Gartevex.Engine
{
    public class AutoUpdate
    {
        /// <summary>
        /// Set by Stop under lockObj and read once per chunk by the download loop; InitDownload and
        /// AbortDownload clear it.
        /// </summary>
        static bool stopDownload = false;
        static bool downloadInProgess = false;
        static bool downloadSuccess = false;
        /// <summary>
        /// Never reset once set, so IsdownloadFinished stays false only until the first download
        /// has begun.
        /// </summary>
        static bool downloadSstarted = false;
        static string remoteUrl = "";
        static string downloadPath = "";
        static string downSizePath = "";
        static string downloadFolder = "";
        static object lockObj = new object();
        static int downloadPercent = 0;
        /// <summary>
        /// Lets HasDownloadMessage return true once per finished download; InitDownload resets it.
        /// </summary>
        static bool IsMessageShown = false;

        /// <summary>
        /// Returns false and does nothing while a download is running; otherwise resets state,
        /// starts the thread and returns true at once, so the outcome must be polled.
        /// </summary>
        public static bool DownloadGartevex(string aqVersion)
        {
            if (downloadInProgess)
                return false;

            InitDownload(aqVersion);

            Thread downloadThread = new Thread(DownloadFileInBackGround);
            downloadThread.Start();

            return true;
        }

        static void InitDownload(string aqVersion)
        {
            downloadSuccess = false;
            stopDownload = false;
            IsMessageShown = false;

            remoteUrl = "http://downloads.example/aq10/" + aqVersion + @"/Aq10Setup.exe";

            // The folder name ends in the version string, which GetVersionFromFolder later parses
            // back; version "1234" gives a folder named $$aqdownload_1234.
            downloadFolder = Path.GetTempPath() + @"\" + "$$aqdownload_" + aqVersion;
            if (!Directory.Exists(""))
                Directory.CreateDirectory(downloadFolder);

            downloadPath = downloadFolder + @"\Aq10Setup.exe";
            downSizePath = downloadFolder + @"\AqSetupSize.txt";

            // File.OpenWrite does not truncate, so without this delete a shorter new download
            // would keep the old file's trailing bytes.
            if (File.Exists(downloadPath))
                File.Delete(downloadPath);
        }

        public static void DownloadFileInBackGround()
        {
            try
            {
                downloadInProgess = true;
                downloadSstarted = true;

                HttpWebRequest request = WebRequest.Create(new Uri(remoteUrl)) as HttpWebRequest;

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    Stream responseStream = response.GetResponseStream();
                    long length = response.ContentLength;

                    // The expected size is written before any data so ValidateSize can compare
                    // against it, both here and later in InstallGartevex.
                    SaveFileSize(length);

                    long totalBytesRead = 0;
                    byte[] buf = new byte[512 * 1024];


                    FileStream fileStream = File.OpenWrite(downloadPath);

                    using (Stream inputStream = response.GetResponseStream())
                    {
                        int readSize = inputStream.Read(buf, 0, buf.Length);

                        while (readSize > 0)
                        {
                            bool stopFlag = false;
                            // Copies the flag under the same lock Stop uses, then acts on the copy
                            // outside the lock.
                            lock (lockObj)
                            {
                                stopFlag = stopDownload;
                            }

                            if (stopFlag)
                            {
                                fileStream.Flush();
                                fileStream.Close();
                                // On cancel the partial file, the size file and the folder are
                                // removed; AbortDownload clears downloadInProgess itself because
                                // this return skips the reset at the end.
                                AbortDownload();
                                return;
                            }

                            fileStream.Write(buf, 0, readSize);

                            totalBytesRead += readSize;

                            readSize = inputStream.Read(buf, 0, buf.Length);

                            // Bytes so far over Content-Length; with 3 MB of 12 MB read this gives
                            // 25.
                            downloadPercent = (int)((totalBytesRead / (double)length) * 100);

                        }
                    }

                    fileStream.Flush();
                    fileStream.Close();

                    // Success only when the written length equals the saved Content-Length.
                    if (ValidateSize(downSizePath, downloadPath))
                        downloadSuccess = true;
                }

            }
            catch (Exception)
            {
            }


            // Reached after normal completion or after any exception, which the empty catch
            // swallows, leaving downloadSuccess false.
            downloadInProgess = false;
        }

        static void AbortDownload()
        {
            File.Delete(downloadPath);
            File.Delete(downSizePath);

            Directory.Delete(downloadFolder);

            downloadInProgess = false;
            stopDownload = false;
        }

        static void SaveFileSize(long fileSize)
        {
            StreamWriter sw = new StreamWriter(downSizePath);
            sw.WriteLine(fileSize.ToString());
            sw.Close();
        }

        public static void Stop()
        {
            lock (lockObj)
            {
                stopDownload = true;
            }

        }

        public static bool IsdownloadFinished()
        {
            // True once some download has started and is no longer running, whether it succeeded,
            // failed or was cancelled.
            return downloadSstarted && (!downloadInProgess);
        }

        public static bool HasDownloadMessage()
        {
            // The first call after a finish returns true and marks the message shown; later calls
            // return false until the next InitDownload.
            if (IsdownloadFinished() && !IsMessageShown)
            {
                IsMessageShown = true;
                return true;
            }

            return false;
        }

        public static bool IsdownloadSuccess()
        {
            return downloadSuccess;
        }

        public static bool Isdownloading(out int dlPercent)
        {
            dlPercent = downloadPercent;
            return downloadInProgess;
        }



        /// <summary>
        /// Folders whose parsed version is at or below the running version are deleted with their
        /// contents. maxVersion ends as the version of the last kept folder in enumeration order,
        /// or -1 if none was kept.
        /// </summary>
        public static bool IsNewVersionDownloaded(ref int maxVersion)
        {
            maxVersion = -1;

            string[] foldersToSearch = Directory.GetDirectories(Path.GetTempPath(), "$$aqdownload_*");
            int ver;
            foreach (string folder in foldersToSearch)
            {
                ver = GetVersionFromFolder(Path.GetFileName(folder));

                if (ver <= GARTEVEX.Core.Common.aqVersion.FullVersion)
                {
                    Directory.Delete(folder, true);
                }
                else
                {
                    maxVersion = ver;
                }
            }

            return maxVersion != -1;
        }

        static int GetVersionFromFolder(string folder)
        {
            // The prefix is 13 characters, so "$$aqdownload_1234" gives pos 13 and parses 1234.
            // With no suffix, pos equals the length and -1 is returned. A non-numeric suffix makes
            // TryParse store 0.
            int pos = folder.IndexOf("$$aqdownload_") + "$$aqdownload_".Length;
            if (pos < folder.Length)
            {
                int version = -1;
                Int32.TryParse(folder.Substring(pos), out version);
                return version;
            }
            return -1;
        }

        /// <summary>
        /// Rebuilds both paths from the version alone. Returns false if either file is missing or
        /// the sizes differ. Otherwise it starts the setup with /SILENT and /DIR set to the
        /// application's startup folder and returns true without waiting for it.
        /// </summary>
        public static bool InstallGartevex(int version)
        {
            string downloadPath = Path.GetTempPath() + @"\" + "$$aqdownload_" + version.ToString() + @"\Aq10Setup.exe";
            string downSizePath = Path.GetTempPath() + @"\" + "$$aqdownload_" + version.ToString() + @"\AqSetupSize.txt";


            if ((!File.Exists(downloadPath)) || (!File.Exists(downSizePath)))
                return false;

            if (!ValidateSize(downSizePath, downloadPath))
                return false;

            string arg = @"/SILENT " + "/DIR=\"" + Application.StartupPath + "\"";
            Process.Start(downloadPath, arg);

            return true;
        }

        static bool ValidateSize(string sizePath, string setupPath)
        {
            int expectedSize = ReadSizeFromTextFile(sizePath);
            FileInfo fileInfo = new FileInfo(setupPath);

            // ReadSizeFromTextFile returns -1 when the size file has no line, and a file length is
            // never -1, so that case always fails.
            return (fileInfo.Length == expectedSize);
        }

        static int ReadSizeFromTextFile(string sizePath)
        {
            StreamReader sr = new StreamReader(sizePath);

            string line;
            int size = -1;

            // Only the first line is read; any further content is ignored.
            if ((line = sr.ReadLine()) != null)
            {
                Int32.TryParse(line, out size);
            }

            sr.Close();
            return size;
        }

    }
}
