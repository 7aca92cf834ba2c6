using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Browsers.Logic;
using Gartevex.Core.UIProvider;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.ObjList;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Turns report ids into loaded reports. A report is a static class in
    /// Gartevex.Core.Browsers.Logic named as its id ("br:tb" is class tb) whose members follow one
    /// pattern: Generate(LoadedBrowser) writes the lines; DrillIn and GetPreview answer for the
    /// selected line; version, options, drt, accessId, the *SC selection criteria (what has to be
    /// picked before it runs) and the user input methods describe it. Registers and monthly
    /// summaries of a voucher type that have no class of their own ("sale_ms", "sale_reg",
    /// "db_ms", "db_reg") go to RegisterHelper with the type their prefix names. A report class
    /// may also come from one of the company's compiled scripts; those are dropped with
    /// RemoveScriptBrowsers when the company closes.
    /// </summary>
    public static class BrowserManager
    {
        private const string LogicNamespace = "Gartevex.Core.Browsers.Logic";

        /// <summary>
        /// How one report is run; made once per id.
        /// </summary>
        private class BrEntry
        {
            public BroserDef def;
            public Action<LoadedBrowser> generate;
            public Func<LoadedBrowser, brDrillInAction> drillIn;
            public Func<LoadedBrowser, brPreviewObject> getPreview;
            public Func<LoadedBrowser, string[]> additionalSteps;
            public Func<LoadedBrowser, bool> canStartGenerate;
            public Func<bool> acceptUserInput;
            public Func<bool> editUserInput;
            public Action<Serializer> writeUserInput;
            public Func<DeSerializer, bool> readUserInput;
        }

        private static Dictionary<string, BrEntry> entries = new Dictionary<string, BrEntry>();
        private static Dictionary<string, BrEntry> scriptEntries = new Dictionary<string, BrEntry>();

        #region finding reports

        private static BrEntry GetEntry(string id)
        {
            BrEntry e;
            if (id == null)
            {
                return null;
            }
            // Cached entries come first, script ones before built-in ones. An id that is found
            // nowhere is not cached, so it is searched again on every call.
            if (scriptEntries.TryGetValue(id, out e) || entries.TryGetValue(id, out e))
            {
                return e;
            }
            Type t = FindLogicClass(id);
            if (t != null)
            {
                // A built-in report class wins over a register name or a script class with the
                // same id.
                e = FromClass(id, t);
                entries[id] = e;
                return e;
            }
            e = FromRegister(id);
            if (e != null)
            {
                entries[id] = e;
                return e;
            }
            // A report written in one of the company's scripts: a public class named as the id
            // with the same members as the report classes.
            t = FindScriptClass(id);
            if (t != null)
            {
                e = FromClass(id, t);
                // Script entries live apart from the others so RemoveScriptBrowsers can drop them
                // alone.
                scriptEntries[id] = e;
            }
            return e;
        }

        private static Type FindScriptClass(string id)
        {
            // Scripts belong to the open company.
            if (!Company.isOpen)
            {
                return null;
            }
            foreach (scriptInfo info in OLManager.scripts.gcGetList())
            {
                // Deleted, inactive and uncompiled scripts are passed over.
                if (info.deleted || info.inactive || info.compiledScript == null)
                {
                    continue;
                }
                foreach (Type t in info.compiledScript.GetTypes())
                {
                    if (t.IsPublic && t.Name == id && Method(t, "Generate", typeof(LoadedBrowser)) != null)
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        private static Type FindLogicClass(string id)
        {
            Assembly asm = typeof(BrowserManager).Assembly;
            Type t = asm.GetType(LogicNamespace + "." + id, false, false);
            if (t == null)
            {
                // A case-insensitive match comes second, so "br:TB" still finds class tb when
                // there is no class TB.
                t = asm.GetType(LogicNamespace + "." + id, false, true);
            }
            // A report class has a Generate method; helper classes that share the namespace do not.
            if (t != null && t.GetMethod("Generate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(LoadedBrowser) }, null) == null)
            {
                return null;
            }
            return t;
        }

        private static object Field(Type t, string name)
        {
            // Fields are found before properties, and case is ignored, so "UserInputEditStringId"
            // also matches a field named userInputEditStringId. The result is null when neither
            // exists; callers then use their defaults.
            FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (f != null)
            {
                return f.GetValue(null);
            }
            PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.IgnoreCase);
            return (p != null) ? p.GetValue(null, null) : null;
        }

        private static MethodInfo Method(Type t, string name, params Type[] args)
        {
            return t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, args, null);
        }

        private static object Call(MethodInfo m, params object[] args)
        {
            try
            {
                return m.Invoke(null, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrow what the report itself threw, not the reflection wrapper.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                // Never reached, since Throw does not return. The compiler needs it because it
                // cannot see that, and without it not every path of the method returns a value.
                throw;
            }
        }

        private static BrEntry FromClass(string id, Type t)
        {
            // Reading a field runs the class's static constructor, which fills accessId, version
            // and the options of the classes that compute them.
            BrEntry e = new BrEntry();
            BroserDef d = new BroserDef();
            d.id = id;
            object v = Field(t, "version");
            // A missing or non-int version counts as version 0.
            d.version = (v is int) ? (int)v : 0;
            d.options = (Field(t, "options") as BroserOptDef[]) ?? new BroserOptDef[0];
            d.modes = Field(t, "modes") as BroserModeDef[];
            object drt = Field(t, "drt");
            d.drt = (drt is DateRangeType) ? (DateRangeType)drt : DateRangeType.range;
            d.accIdSC = Field(t, "accIdSC") as SelectionCriteria;
            d.accListSC = Field(t, "accListSC") as SelectionCriteria;
            d.grpIdSC = Field(t, "grpIdSC") as SelectionCriteria;
            d.itemIdSC = Field(t, "itemIdSC") as SelectionCriteria;
            d.godownIdSC = Field(t, "godownIdSC") as SelectionCriteria;
            d.csIdSC = Field(t, "csIdSC") as SelectionCriteria;
            d.csGrpIdSC = Field(t, "csGrpIdSC") as SelectionCriteria;
            d.prListIdSC = Field(t, "prListIdSC") as SelectionCriteria;
            d.userInputEditStringId = Field(t, "UserInputEditStringId") as string;
            object w = Field(t, "UserInputSaveWarning");
            d.UserInputSaveWarning = (w is bool) && (bool)w;
            // The access id falls back from accessId to accessName, and then to the report id
            // itself.
            string accessId = (Field(t, "accessId") as string) ?? (Field(t, "accessName") as string);
            d.accessId = string.IsNullOrEmpty(accessId) ? id : accessId;
            // The title comes from menuTitle, then from the string "rm_" + id ("rm_tb" for report
            // tb), and finally from the id.
            d.title = (Field(t, "menuTitle") as string) ?? (Gartevex.Core.Common.StrTable.HasString("rm_" + id) ? Gartevex.Core.Common.StrTable.GetString("rm_" + id) : id);
            e.def = d;

            MethodInfo gen = Method(t, "Generate", typeof(LoadedBrowser));
            // Generate is present for any class accepted by FindLogicClass or FindScriptClass, so
            // gen is not null here.
            e.generate = (data) => Call(gen, data);
            MethodInfo m = Method(t, "DrillIn", typeof(LoadedBrowser));
            if (m != null)
            {
                e.drillIn = (data) => (brDrillInAction)Call(m, data);
            }
            MethodInfo pv = Method(t, "GetPreview", typeof(LoadedBrowser));
            if (pv != null)
            {
                e.getPreview = (data) => (brPreviewObject)Call(pv, data);
            }
            MethodInfo st = Method(t, "GetAdditionalSteps", typeof(LoadedBrowser));
            if (st != null)
            {
                e.additionalSteps = (data) => (string[])Call(st, data);
            }
            // The member is looked up under this exact name.
            MethodInfo cs = Method(t, "CanStartGenrate", typeof(LoadedBrowser));
            if (cs != null)
            {
                e.canStartGenerate = (data) => (bool)Call(cs, data);
            }
            MethodInfo au = Method(t, "AcceptUserInput");
            if (au != null)
            {
                e.acceptUserInput = () => (bool)Call(au);
            }
            MethodInfo eu = Method(t, "EditUserInput");
            if (eu != null)
            {
                e.editUserInput = () => (bool)Call(eu);
            }
            MethodInfo wu = Method(t, "WriteUserInput", typeof(Serializer));
            if (wu != null)
            {
                e.writeUserInput = (sr) => Call(wu, sr);
            }
            MethodInfo ru = Method(t, "ReadUserInput", typeof(DeSerializer));
            if (ru != null)
            {
                e.readUserInput = (dsr) => (bool)Call(ru, dsr);
            }
            return e;
        }

        /// <summary>
        /// "PREFIX_ms" and "PREFIX_reg", where PREFIX is a voucher type's short name or "db"
        /// (the daybook, all types).
        /// </summary>
        private static BrEntry FromRegister(string id)
        {
            bool isMs = id.EndsWith("_ms");
            bool isReg = id.EndsWith("_reg");
            if (!isMs && !isReg)
            {
                return null;
            }
            // "sale_reg" gives prefix "sale"; "db_ms" gives "db".
            string prefix = id.Substring(0, id.LastIndexOf('_'));
            int type;
            if (prefix == "db")
            {
                // -1 stands for the daybook, all voucher types.
                type = -1;
            }
            else
            {
                // -2 marks "no voucher type found" while the short names are searched from type 1
                // on.
                type = -2;
                for (int i = 1; i < const_voutype.numTypes; i++)
                {
                    if (const_voutype.GetShortName(i) == prefix)
                    {
                        type = i;
                        break;
                    }
                }
                if (type == -2)
                {
                    return null;
                }
            }
            BrEntry e = new BrEntry();
            BroserDef d = new BroserDef();
            d.id = id;
            if (isMs)
            {
                string accessName;
                RegisterHelper.InitMs(type, out d.version, out accessName);
                d.accessId = id;
                d.title = accessName;
                e.generate = (data) => RegisterHelper.GenerateMonthlySummery(type, data);
                e.drillIn = (data) => RegisterHelper.DrillInMonthlySummery(type, data);
            }
            else
            {
                RegisterHelper.InitReg(type, out d.title, out d.version, out d.accessId);
                // The daybook register has its own option set.
                d.options = (type == -1) ? RegisterHelper.DBoptions : RegisterHelper.options;
                e.generate = (data) => RegisterHelper.GenerateReg(data, type);
                e.drillIn = (data) => vouListHelper.DrillIn(data);
                e.getPreview = (data) => vouListHelper.GetPreview(data);
            }
            e.def = d;
            return e;
        }

        #endregion

        #region public interface

        /// <summary>
        /// Forgets the reports found in the company's scripts; called when the company closes, as
        /// the next company has its own scripts.
        /// </summary>
        public static void RemoveScriptBrowsers()
        {
            // Built-in and register entries stay cached; only script reports belong to the
            // company.
            scriptEntries.Clear();
        }

        /// <summary>
        /// The description of report id; an empty one (no options, a date range) for an unknown
        /// id.
        /// </summary>
        public static BroserDef GetDef(string id)
        {
            BrEntry e = GetEntry(id);
            if (e == null)
            {
                BroserDef d = new BroserDef();
                d.id = id;
                d.accessId = id;
                return d;
            }
            return e.def;
        }

        /// <summary>
        /// The id under which user rights to report brid are kept. Registers of one voucher type
        /// share it with their variants.
        /// </summary>
        public static string GetAccessId(string brid)
        {
            return GetDef(brid).accessId;
        }

        public static BroserModeDef GetCurMode(LoadedBrowser br)
        {
            // Both a null and an empty mode list give null.
            if (br.brDef.modes == null)
            {
                return null;
            }
            foreach (BroserModeDef m in br.brDef.modes)
            {
                if (m.name == br.prms.ModeName)
                {
                    return m;
                }
            }
            // A mode name that matches nothing, including "", falls back to the first mode.
            return (br.brDef.modes.Length > 0) ? br.brDef.modes[0] : null;
        }

        /// <summary>
        /// Opens the report of a command: "br:ID" asks for what the report needs (account,
        /// group, item ...; a report that takes input from the user asks for it) and "sbr:GUID"
        /// opens a saved report with its own settings. Null when the id is unknown or the user
        /// cancels.
        /// </summary>
        public static LoadedBrowser Create(string cmdid)
        {
            if (string.IsNullOrEmpty(cmdid))
            {
                return null;
            }
            int colon = cmdid.IndexOf(':');
            // An id without a colon counts as "br", so "tb" and "br:tb" open the same report.
            string kind = (colon == -1) ? "br" : cmdid.Substring(0, colon);
            string id = (colon == -1) ? cmdid : cmdid.Substring(colon + 1);
            if (kind == "sbr")
            {
                // A malformed GUID gives null instead of an exception from the Guid constructor.
                if (!Util.IsValidGuidString(id))
                {
                    return null;
                }
                SavedBrowInfo info = (SavedBrowInfo)OLManager.SavedBrows.gcGet(new Guid(id));
                if (info == null)
                {
                    return null;
                }
                return CreateSaved(info);
            }
            if (kind != "br")
            {
                return null;
            }
            BrEntry e = GetEntry(id);
            if (e == null)
            {
                return null;
            }
            brCreateParams prms = new brCreateParams();
            prms.id = id;
            prms.ModeName = UserConfigManager.config.GetDefBrowserMode(id);
            prms.dr = GetDefaultRange();
            // Objects are picked before the report's own user input; a cancel in either gives
            // null.
            if (!AcceptParams(e.def, prms, true))
            {
                return null;
            }
            if (e.acceptUserInput != null && !e.acceptUserInput())
            {
                return null;
            }
            return Create(prms, null);
        }

        private static dateRange GetDefaultRange()
        {
            DateTime from = Util.GetFirstDayInAccYear();
            DateTime to = UserConfigManager.config.CurDate;
            // When the current date falls before the start of the accounting year, the range runs
            // to the year's last day instead.
            if (to < from)
            {
                to = Util.GetLastDayInAccYear();
            }
            return new dateRange(from, to);
        }

        /// <summary>
        /// Lets the user pick each object the report needs, through the UI provider's pickers;
        /// with onlyMissing, only those not given yet (a saved report stored without its account
        /// asks for it on opening). False when a pick is cancelled.
        /// </summary>
        private static bool AcceptParams(BroserDef d, brCreateParams prms, bool onlyMissing)
        {
            // With onlyMissing, a pick is skipped when the parameter already holds a non-empty id.
            // Without it, every pick the report needs is asked again.
            if (d.accIdSC != null && !(onlyMissing && prms.accId != Guid.Empty) && !UIProvider.AcceptBrParamAccount(d.accIdSC, out prms.accId))
                return false;
            // For the account list, "given" means a non-null list.
            if (d.accListSC != null && !(onlyMissing && prms.accList != null))
            {
                // Several accounts: the provider picks one at a time, so the account list is
                // chosen in the accounts grid.
                frmAccountGrid frm = new frmAccountGrid(ObjListMode.multi_select, Guid.Empty, d.accListSC);
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                prms.accList = frm.selectedValues;
            }
            if (d.grpIdSC != null && !(onlyMissing && prms.grpId != Guid.Empty) && !UIProvider.AcceptBrParamGroup(d.grpIdSC, out prms.grpId))
                return false;
            if (d.itemIdSC != null && !(onlyMissing && prms.itemId != Guid.Empty) && !UIProvider.AcceptBrParamItem(d.itemIdSC, out prms.itemId))
                return false;
            if (d.godownIdSC != null && !(onlyMissing && prms.godownId != Guid.Empty) && !UIProvider.AcceptBrParamGodown(d.godownIdSC, out prms.godownId))
                return false;
            if (d.csIdSC != null && !(onlyMissing && prms.csId != Guid.Empty) && !UIProvider.AcceptBrParamCsDef(d.csIdSC, out prms.csId))
                return false;
            if (d.csGrpIdSC != null && !(onlyMissing && prms.csGrpId != Guid.Empty) && !UIProvider.AcceptBrParamCsGrp(d.csGrpIdSC, out prms.csGrpId))
                return false;
            if (d.prListIdSC != null && !(onlyMissing && prms.prListId != Guid.Empty) && !UIProvider.AcceptBrParamPrList(d.prListIdSC, out prms.prListId))
                return false;
            return true;
        }

        private static LoadedBrowser CreateSaved(SavedBrowInfo info)
        {
            BrEntry e = GetEntry(info.brId);
            if (e == null)
            {
                return null;
            }
            brCreateParams prms = new brCreateParams();
            prms.id = info.brId;
            prms.ModeName = info.mode;
            // Both dates at DataBase.MinDate mean the saved report stored no range, so the default
            // range is used.
            prms.dr = (info.drfrom == DataBase.MinDate && info.drto == DataBase.MinDate) ? GetDefaultRange() : new dateRange(info.drfrom, info.drto);
            prms.accId = info.accId;
            prms.grpId = info.grpId;
            prms.itemId = info.itemId;
            prms.itemGrpId = info.itemGrpId;
            prms.godownId = info.godownId;
            prms.saleTypeId = info.spTypeId;
            prms.csId = info.csId;
            prms.csGrpId = info.csGrpId;
            prms.prListId = info.prListId;
            if (!AcceptParams(e.def, prms, true))
            {
                return null;
            }
            if (e.readUserInput != null)
            {
                // Saved input that no longer reads (e.g. an empty selection) is asked again.
                if (!e.readUserInput(new DeSerializer(info.userinput ?? "")))
                {
                    // A report that cannot ask for input again is not opened when its saved input
                    // fails to read.
                    if (e.acceptUserInput == null || !e.acceptUserInput())
                    {
                        return null;
                    }
                }
            }
            return Create(prms, info);
        }

        /// <summary>
        /// Loads report prms.id with the given parameters (and saved settings, if any) and
        /// generates its data. Null for an unknown id or when the report refuses to start.
        /// </summary>
        public static LoadedBrowser Create(brCreateParams prms, SavedBrowInfo sbr)
        {
            BrEntry e = GetEntry(prms.id);
            if (e == null)
            {
                return null;
            }
            // Callers may leave the range and mode unset. A "" mode makes GetCurMode pick the
            // first mode.
            if (prms.dr == null)
            {
                prms.dr = GetDefaultRange();
            }
            if (prms.ModeName == null)
            {
                prms.ModeName = "";
            }
            LoadedBrowser br = new LoadedBrowser(prms, sbr);
            br.RefreshModeInfo();
            // A report can refuse to start; nothing is generated then, and the caller gets null.
            if (e.canStartGenerate != null && !e.canStartGenerate(br))
            {
                return null;
            }
            GenerateData(br);
            if (UIProvider.DumpOnBrowserCreate != null)
            {
                UIProvider.DumpOnBrowserCreate(br);
            }
            return br;
        }

        /// <summary>
        /// Runs the report's generator behind a progress window, then sorts, filters and folds
        /// the lines (LoadedBrowser.DoneGeneration).
        /// </summary>
        public static void GenerateData(LoadedBrowser br)
        {
            BrEntry e = GetEntry(br.prms.id);
            if (e == null)
            {
                return;
            }
            List<string> steps = new List<string>();
            if (e.additionalSteps != null)
            {
                // The report's own progress steps come before the final "Generating Report" step.
                steps.AddRange(e.additionalSteps(br));
            }
            steps.Add("Generating Report");
            br.isGeneratingData = true;
            try
            {
                // The progress window shows the visible title, or the menu title when that is
                // empty.
                eng.BGProc(br.VisibleTitle == "" ? e.def.title : br.VisibleTitle, steps.ToArray(), br, delegate(object sender, DoWorkEventArgs args)
                {
                    br.prog = (AqProgress)sender;
                    e.generate(br);
                    // Generation, then EndRec, then DoneGeneration: the lines must be complete
                    // before they are sorted, filtered and folded.
                    br.EndRec();
                    br.DoneGeneration();
                    // A report that names no title of its own shows its menu title.
                    if (br.title == "")
                        br.title = e.def.title;
                }, false);
            }
            finally
            {
                // Reset even when generation throws, so the report is not left marked as
                // generating.
                br.isGeneratingData = false;
            }
        }

        public static brDrillInAction GetDrillInAction(LoadedBrowser br)
        {
            BrEntry e = GetEntry(br.prms.id);
            // With no data lines, the report's DrillIn is not called; a default action is returned
            // instead.
            if (e == null || e.drillIn == null || br.numDataLines == 0)
            {
                return new brDrillInAction(br);
            }
            return e.drillIn(br);
        }

        public static bool CanShowPreview(LoadedBrowser br)
        {
            BrEntry e = GetEntry(br.prms.id);
            // The report's own preview comes first; otherwise the default preview is offered when
            // the report allows one.
            return (e != null && e.getPreview != null) || br.CanGetDefaultPreview();
        }

        public static brPreviewObject GetPreviewObject(LoadedBrowser br)
        {
            BrEntry e = GetEntry(br.prms.id);
            if (e != null && e.getPreview != null)
            {
                return e.getPreview(br);
            }
            return br.GetDefaultPreview();
        }

        /// <summary>
        /// What one record of the report is called in the record count ("Vouchers", or what the
        /// report set as its entry name).
        /// </summary>
        public static string GetEntryName(LoadedBrowser br)
        {
            if (!string.IsNullOrEmpty(br.entryName))
            {
                return br.entryName;
            }
            return br.isVouList ? "Vouchers" : "Records";
        }

        /// <summary>
        /// The user input of a report that takes one (e.g. the voucher types of a tabular
        /// register) in stored form; "" for other reports.
        /// </summary>
        public static string GetUserInputString(LoadedBrowser br)
        {
            BrEntry e = GetEntry(br.prms.id);
            if (e == null || e.writeUserInput == null)
            {
                return "";
            }
            Serializer sr = new Serializer();
            e.writeUserInput(sr);
            return sr.GetString();
        }

        /// <summary>
        /// Lets the user pick again the objects the report is about (account, group, item ...).
        /// True when the picks were made, so the data must be made again.
        /// </summary>
        public static bool SelectParams(LoadedBrowser br)
        {
            BroserDef d = GetDef(br.prms.id);
            // A report that needs no picks shows no picker and keeps its data.
            if (d.accIdSC == null && d.accListSC == null && d.grpIdSC == null && d.itemIdSC == null && d.godownIdSC == null && d.csIdSC == null && d.csGrpIdSC == null && d.prListIdSC == null)
            {
                return false;
            }
            // The picks go into a copy, so a cancel part-way leaves the report's parameters
            // untouched.
            brCreateParams prms = br.prms.GetCopy();
            if (!AcceptParams(d, prms, false))
            {
                return false;
            }
            br.prms = prms;
            return true;
        }

        /// <summary>
        /// Lets the user change the input of the report (the "edit input" button). True when it
        /// changed, so the data must be made again.
        /// </summary>
        public static bool EditUserInput(LoadedBrowser br)
        {
            BrEntry e = GetEntry(br.prms.id);
            // False when the report has no "edit input" method.
            return e != null && e.editUserInput != null && e.editUserInput();
        }

        #endregion
    }
}
