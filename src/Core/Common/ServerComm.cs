/*
 * Keeps one static named-pipe connection to the server named by DataPath.Server. Connect drops any
 * open connection, then hands BGConnect to eng.BGProc with a progress caption. BGConnect opens the
 * pipe and records success in _IsConnected, which IsConnected exposes and Disconnect checks before
 * closing. ReadLicInfo gathers three licence strings from private helpers, each of which returns
 * "".
 */
using System;
using GARTEVEX.Core.Database;
using System.IO.Pipes;
using System.Security.Principal;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Common
{
    public static class ServerComm
    {
        private static NamedPipeClientStream pipe;

        private static int ConnectTimeout = 5000;

        private static bool _IsConnected;
        public static bool IsConnected
        {
            get
            {
                return _IsConnected;
            }
        }

        private static void BGConnect(object sender, DoWorkEventArgs e)
        {
            pipe = new NamedPipeClientStream(DataPath.Server, "AqMaNpIpE", PipeDirection.InOut, PipeOptions.None, TokenImpersonationLevel.Impersonation);
            try
            {
                // Waits at most ConnectTimeout, 5000 milliseconds; a timeout or any other
                // exception leaves the flag false.
                pipe.Connect(ConnectTimeout);
                _IsConnected = true;
            }
            catch (Exception)
            {
                _IsConnected = false;
            }
        }

        public static void Connect()
        {
            Disconnect();
            eng.BGProc("Connecting to Server", new string[] { "Connecting to Server" }, null, BGConnect, false);
        }

        public static void Disconnect()
        {
            // Only a connected pipe is closed; the pipe object from a failed attempt is replaced
            // on the next BGConnect.
            if (_IsConnected)
            {
                pipe.Close();
                pipe.Dispose();
                _IsConnected = false;
            }
        }



        private static string GetLicenceString()
        {
            return "";
        }

        private static string GetLicenceMACAddr()
        {
            return "";
        }

        private static string GetLicenceCompName()
        {
            return "";
        }

        public static string ReadLicInfo(out string MacAddress,out string CompName)
        {
            string  lic=GetLicenceString();
            MacAddress=GetLicenceMACAddr();
            CompName=GetLicenceCompName();
            return lic;
        }




    }
}
