/*
 * Keeps one static table of 152 slots that bind key combinations to command strings: 26 letters
 * and F1 to F12, repeated for no modifier, Ctrl, Shift and Ctrl+Shift. All state is static, so
 * every Hotkeys instance shows the same table; an instance only serves it to a grid as two
 * columns, key name and command name. Static methods read and set slots, restore built-in
 * defaults, save and load the table through the Serializer tag format, and export or import
 * bindings to an encrypted .keys file. Slots with a built-in default are reapplied after loading
 * and left out of exports.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using System.Windows.Forms;
using Gartevex.Core.Common;

namespace Gartevex.Core.OLHelper
{
    public class Hotkeys : IGridData
    {
        // array is A to Z
        // and then F1 to F12
        // 26+12
        // ctrl -> +OFS_CTRL
        // shift -> +OFS_SHIFT
        // ctrl+shift -> +OFS_CTRLSHIFT
        const int OFS_CTRL = 26 + 12;
        /// <summary>
        /// A slot number is the modifier offset plus the key index, so Shift starts at 76 and
        /// Ctrl+Shift at 114, and Ctrl+C is 38 + 2 = 40.
        /// </summary>
        const int OFS_SHIFT = OFS_CTRL * 2;
        const int OFS_CTRLSHIFT = OFS_CTRL * 3;
        /// <summary>
        /// 38 keys in each of four modifier bands gives 152 slots.
        /// </summary>
        const int count = 38 * 4;

        /// <summary>
        /// Null or empty means no binding, and GetCommand treats both the same. Entries stay null
        /// until Reset, SetDefaultKeys or dser fills them.
        /// </summary>
        static string[] commands = new string[count];

        /// <summary>
        /// Built-in bindings by slot; any slot listed here counts as canned.
        /// </summary>
        static Dictionary<int, string> defKeys = new Dictionary<int, string>();
        public void SetLlc(List<LccDef> lcc)
        {
        }

        public string GetRowError(int row)
        {
            return null;
        }

        public object[] GetRowErrorArgs(int row)
        {
            return null;
        }

        public string GetRowWarning(int row)
        {
            return null;
        }

        public object[] GetRowWarningArgs(int row)
        {
            return null;
        }

        static List<GridColumn> cols = new List<GridColumn>
        {
                new GridColumn {
                Title = "t_key",
                type = ColumnType.CT_STRING,
                Width = 140,
                StringLength = 120
              },

              new GridColumn
                {
                Title = "t_command",
                type = ColumnType.CT_STRING,
                Width = 140
              }
        };

        /// <summary>
        /// Only fills defKeys; commands gets these later through SetDefaultKeys. Through
        /// GetKeyName, slot 28 is F3 and slot OFS_CTRL is Ctrl + A.
        /// </summary>
        static Hotkeys()
        {
            defKeys[28] = "mc:search";
            defKeys[37] = "mc:rpt";
            defKeys[OFS_CTRL] = "mc:dtAcc";
            defKeys[39] = "br:bs";
            defKeys[44] = "mc:dtGrp";
            defKeys[46] = "mc:dtItems";
            defKeys[49] = "br:acclist";
            defKeys[53] = "br:pl";
            defKeys[55] = "br:brRecVou";
            defKeys[57] = "br:tb";
            defKeys[59] = "mc:dtVou";
        }

        /// <summary>
        /// Writes id/cmd pairs only for non-canned slots that hold a command, converting each with
        /// AqCommands.NameFromCmd, then stores the text with Util.WriteCryptedFile. Nothing happens
        /// if the dialog is cancelled.
        /// </summary>
        public static void Export() {
            SaveFileDialog sv = new SaveFileDialog();
            sv.DefaultExt = ".keys";
            sv.Filter = "Hotkeys File| *.keys";
            if (sv.ShowDialog() == DialogResult.OK)
            {             
                Serializer sr = new Serializer();                
                for (int i = 0; i < commands.Length; i++)
                    if (!IsCannedKed(i) && commands[i] != null && commands[i] != "")
                    {
                        sr.Add("id", i);
                        sr.Add("cmd", AqCommands.NameFromCmd(commands[i]));
                    }
                string s = sr.GetString();
                Util.WriteCryptedFile(sv.FileName, s); 
            }
        }
        /// <summary>
        /// A cmd tag applies only after an id tag, and key_pos resets after each cmd, so ids and
        /// commands must alternate; a second id before a cmd replaces the first. Names are turned
        /// back into commands with AqCommands.CmdFromName, and SetCommand skips a null result.
        /// Slots absent from the file keep their current bindings.
        /// </summary>
        public static void Imoprt() { 
            int key_pos = -1;
            string cmd;
            OpenFileDialog dv = new OpenFileDialog();
            dv.DefaultExt = ".keys";
            dv.Filter = "Hotkeys File| *.keys";
            if (dv.ShowDialog() == DialogResult.OK)
            {
                string s = Util.ReadCryptedFile(dv.FileName);
                if(s != null && s != ""){
                    DeSerializer ds = new DeSerializer(s);
                    while (ds.GetNext())
                    {
                        switch (ds.Tag) { 
                            case "id":
                                key_pos = ds.NumVal;
                                break;
                            case "cmd":
                                cmd = AqCommands.CmdFromName(ds.StrVal);
                                if (key_pos != -1)
                                    SetCommand(key_pos, cmd);
                                key_pos = -1;
                                break;
                        }
                    }                
                }                
            }
        }

        /// <summary>
        /// A null command is ignored, while an empty string clears the slot.
        /// </summary>
        public static void SetCommand(int keyPos, string cmd)
        {
            if(cmd != null)
            commands[keyPos] = cmd;
        }

        public static string GetCommand(int keyPos)
        {
            if (commands[keyPos] != null && commands[keyPos] != "")
                return commands[keyPos];
            return null;
        }

        /// <summary>
        /// Overwrites only the canned slots; all others keep their values.
        /// </summary>
        public static void SetDefaultKeys()
        {
            foreach (KeyValuePair<int,string> i in defKeys)
                commands[i.Key] = i.Value;
        }
        private static void SetCommandsToBlank()
        {
            for (int i = 0; i < commands.Length; ++i)
                commands[i] = "";
        }

        /// <summary>
        /// Replaces the array, sets every slot to "" and then applies the defaults.
        /// </summary>
        public static void Reset()
        {
            commands = new string[count];
            SetCommandsToBlank();
            SetDefaultKeys();
        }

        /// <summary>
        /// row / 38 picks the modifier prefix and row % 38 the key: 0 to 25 are A to Z and 26 to 37
        /// are F1 to F12. Example: row 115 gives 3, "Ctrl + Shift + ", and remainder 1, "B".
        /// </summary>
        public static string GetKeyName(int row)
        {
            string ss;
            int ofs = (row / OFS_CTRL);
            switch (ofs)
            {
                case 1:
                    ss = "Ctrl + ";
                    break;
                case 2:
                    ss = "Shift + ";
                    break;
                case 3:
                    ss = "Ctrl + Shift + ";
                    break;
                default:
                    ss = "";
                    break;
            }

            row %= OFS_CTRL;

            if (row > 25)
            {
                ss += "F" + (row - 25).ToString();
            }
            else
            {
                ss += ((char)(row + 'A')).ToString();
            }

            return ss;
        }

        /// <summary>
        /// Scans slots in ascending order and returns the name of the first match, so a plain key
        /// wins over a Ctrl one bound to the same command; null if none.
        /// </summary>
        public static string FindKey(string cmd)
        {
            for (int i = 0; i < commands.Length; ++i)
            {
                if (commands[i] == cmd)
                    return GetKeyName(i);
            }
            return null;
        }

        /// <summary>
        /// Always all 152 slots, bound or not, and a row index equals its slot number.
        /// </summary>
        public int GetVisibleCount()
        {
            return count;
        }


        public int GetCellAttrib(int row, int col)
        {
            return 0;/* nothing special to display*/
        }


        public void Sort(int[] sortCol, bool[] isDescending)
        {
        }

        public void Sort(ComboSearchCondition sc , int[] sortCol, bool[] isDescending)
        {
            Sort(sortCol, isDescending);
        }

        public static bool IsCannedKed(int id) {
            return (defKeys.ContainsKey(id));
        }

        #region IDataSer Members

        /// <summary>
        /// Unlike Export, this writes the raw command strings and includes canned slots, inside a
        /// "hotkeys" block.
        /// </summary>
        public static void ser(Serializer sr)
        {
            sr.Begin("hotkeys");
            for (int i = 0; i < commands.Length; ++i)
                if (!string.IsNullOrEmpty(commands[i]))
                {
                    sr.Add("keyId", i);
                    sr.Add("keyCmd", commands[i]);
                }

            sr.End();
        }

        /// <summary>
        /// Blanks every slot first, so any slot absent from the block ends up empty, then reads
        /// keyId/keyCmd pairs until the block's end marker; each keyCmd expects a keyId just before
        /// it. Defaults are applied last, so they take precedence over stored values in their
        /// slots.
        /// </summary>
        public static void dser(DeSerializer dsr)
        {
            SetCommandsToBlank();
            int keypos = -1;

            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;

                switch (dsr.Tag)
                {
                    case "keyId":
                        keypos = dsr.NumVal;
                        break;
                    case "keyCmd":
                        commands[keypos] = dsr.StrVal;
                        keypos = -1;
                        break;
                }
            }
            SetDefaultKeys();
        }

        #endregion

        public List<GridColumn> GetColumns()
        {
            return cols;
        }

        public object GetFooterData(int row, int col)
        {            
            return null;
        }

        /// <summary>
        /// Column 0 is the key name and column 1 the command's display name from AqCommands; any
        /// other column gives "".
        /// </summary>
        public object GetCellData(int row, int col)
        {
            switch (col)
            {
                case 0:
                    return GetKeyName(row);
                case 1:
                    return AqCommands.GetCommandName(commands[row]);

            }

            return "";
        }

        /// <summary>
        /// Because rows are slots, the key is the boxed slot number and is returned as the row.
        /// </summary>
        public int Find(object id)
        {
            return (int)id;
        }


        #region IGridData Members



        public object GetKey(int index)
        {
            return index;
        }

        /// <summary>
        /// One entry per slot, valued by slot number; bound slots get the command name in
        /// parentheses after the key name.
        /// </summary>
        internal static QList GetQList()
        {
            var q = new QList();
            for (int i = 0; i < commands.Length; i++)
            {
                q.Add(GetKeyName(i) + (string.IsNullOrEmpty(commands[i]) ? "" : "   (" + AqCommands.GetCommandName(commands[i]) + ")"), i);
            }
            return q;
        }

        /// <summary>
        /// Returns the first matching slot as a boxed int, or -1 when no slot holds itemid.
        /// </summary>
        internal static object GetHotkeyForCommand(string itemid)
        {
            for (int i = 0; i < commands.Length; i++)
            {
                if (commands[i] == itemid)
                    return i;
            }
            return -1;
        }
        #endregion
    }

    #region IdCount extension of Guid.....don't remove

    /// <summary>
    /// Pairs an id with a counter that starts at zero; nothing in this file changes it.
    /// </summary>
    public class IdCount
    {
        public Guid id;
        public int count;

        public IdCount(Guid id)
        {
            this.id = id;
            this.count = 0;
        }
    }

    #endregion
}
