/*
 * Keeps a list of hotkey bindings, each a key plus Ctrl and Alt flags mapped to an action string,
 * and answers lookups both ways: from a key combination to its action, and from an action to a
 * printable shortcut label. Add replaces any binding for the same combination, so while entries
 * only come through Add there is at most one per combination.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Panels;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Engine.Forms {
    public class DlgHotkeys {
        private List<DlgHotkey> keys;
        private int GetIndex(Keys key, bool fCtrl, bool fAlt) {
            for (int i = 0; i < keys.Count; i++) {
                if (keys[i].key == key && keys[i].fCtrl == fCtrl && keys[i].fAlt == fAlt)
                    return i;
            }
            return -1;
        }

        public DlgHotkeys() {
            keys = new List<DlgHotkey>();
        }

        /// <summary>
        /// Removing first makes a rebinding overwrite the old action instead of leaving an earlier
        /// entry that GetIndex would find first.
        /// </summary>
        public void Add(Keys key, bool fCtrl, bool fAlt, string action) {
            Remove(key, fCtrl, fAlt);
            keys.Add(new DlgHotkey(key, fCtrl, fAlt, action));
        }

        public void Remove(Keys key, bool fCtrl, bool fAlt) {
            // Loops until GetIndex returns -1, so every matching entry is removed, not just the
            // first.
            for (int i = GetIndex(key, fCtrl, fAlt); i != -1; i = GetIndex(key, fCtrl, fAlt)) {
                keys.RemoveAt(i);
            }
        }

        public string Find(Keys key, bool fCtrl, bool fAlt) {
            int i = GetIndex(key, fCtrl, fAlt);
            if (i != -1) return keys[i].action;
            return null;
        }

        /// <summary>
        /// Returns the label of the first binding for the action in insertion order, or null when
        /// there is none.
        /// </summary>
        internal string GetDisplayString(string action) {
            foreach (DlgHotkey hotkey in keys) {
                if (action == hotkey.action) {
                    return hotkey.GetName();
                }
            }
            return null;
        }
    }

    public class DlgHotkey {
        public Keys key;
        public bool fCtrl;
        public bool fAlt;
        public string action;

        public DlgHotkey(Keys key, bool fCtrl, bool fAlt, string action) {
            this.key = key;
            this.fCtrl = fCtrl;
            this.fAlt = fAlt;
            this.action = action;
        }

        /// <summary>
        /// Example: Ctrl with Keys.Next gives "Ctrl+PgDown", and Alt with Keys.F5 gives "Alt+F5";
        /// when both flags are set, "Ctrl+" comes before "Alt+".
        /// </summary>
        internal string GetName() {
            string name = "";
            if (fCtrl) name = "Ctrl+";
            if (fAlt) name += "Alt+";
            switch (key) {
                case Keys.Next:
                    name += "PgDown";
                    break;
                default:
                    name += key.ToString();
                    break;
            }
            return name;
        }
    }
}
