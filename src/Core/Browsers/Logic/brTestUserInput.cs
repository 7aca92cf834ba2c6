/*
 * Demonstrates a browser whose output depends on a user-entered number. The number is asked for,
 * stored, serialized and read back, then used to fill a 100-row table.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using Gartevex.LorroVik.Forms.Accept;

namespace Gartevex.Core.Browsers.Logic {
    /// <summary>
    /// brTestUserInput - Demo for user inputs
    /// </summary>
    static class brTestUserInput {
        /// <summary>
        /// The multiplier shared by all the input methods and Generate. It lives in a static field,
        /// so it persists across runs until it is edited or read back.
        /// </summary>
        private static decimal number = 12;

        private static brColumnLayout cols  = new brColumnLayout("",
                new List<ColDef>()
		        {
			        new ColDef(
				         new BrColId(new Guid("7314b6a1-93bc-414e-924d-4b3d95c7b7b2"))
				         , "col1"
				         , ColumnType.CT_SAMT
				         
			         )
			        ,
new ColDef(
				         new BrColId(new Guid("7314b6a1-93bc-414e-924d-4b3d95c7b7b2"))
				         , "col2"
				         , ColumnType.CT_SAMT
				         
			         )
			        }
		            );
		    
        public static int version = 0;
        public static string UserInputEditStringId = "@the number";
        public static bool UserInputSaveWarning = true;

        /// <summary>
        /// Always offers 12 as the starting value rather than the current number. number changes,
        /// and true is returned, only when the dialog ends with OK.
        /// </summary>
        public static bool AcceptUserInput() {
            frmAcceptSAmt fs = new frmAcceptSAmt(12, "@Test Input", "@Enter Number");
            if (fs.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                number = fs.result;
                return true;
            }
            return false;
        }

        public static bool EditUserInput() {
            frmAcceptSAmt fs = new frmAcceptSAmt(number, "@Test Input", "@Enter Number");
            if (fs.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                number = fs.result;
                return true;
            }
            return false;
        }


        public static void WriteUserInput(Serializer sr) {
            sr.Add("number", number);
        }

        /// <summary>
        /// number is reset to 13 first, so a stream without a number tag yields 13; any other tags
        /// are skipped.
        /// </summary>
        public static bool ReadUserInput(DeSerializer dsr) {
            number = 13;
            while (dsr.GetNext()) {
                switch (dsr.Tag) {
                    case "number":
                        number = dsr.DecVal;
                    break;
                }
            }
            return true;
        }

        public static void Generate(LoadedBrowser data) {
            data.Init(new LoadedBrInitParams()
            {
                colDef = cols
            });
            data.title = "Test Browser";
            for (int i = 0; i < 100; i++) {
                data.BeginRec();
                data.BeginLine();
                data.Write((decimal)i);
                // The second column is the row index times number, so row 5 with 12 gives 60.
                data.Write((decimal)i*number);
                data.EndLine();
                data.EndRec();
            }
        }
    }
}
