using System;
using System.Collections.Generic;
using System.Reflection;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.AqScript
{
    /// <summary>
    /// Keeps the functions of the company's compiled scripts and calls them by name. Every public
    /// static method of a script is a handler of the name it bears; the program calls names such
    /// as "DoCommand", "AddScriptMenus" or "&lt;form&gt;_Load" with a dictionary of named values.
    /// </summary>
    public static class AqScriptManager
    {
        class Handler
        {
            public Guid scriptId;
            public string scriptName;
            public MethodInfo method;
        }

        /// <summary>
        /// Handlers are keyed by method name with the default case-sensitive comparer. Several
        /// scripts, or overloads of one method, can share a name and are kept in the order
        /// registered.
        /// </summary>
        static Dictionary<string, List<Handler>> handlers = new Dictionary<string, List<Handler>>();

        /// <summary>
        /// Compiles the company's active scripts and registers their functions in place of any
        /// registered before.
        /// </summary>
        public static void LoadScripts()
        {
            // Old handlers are dropped first, so a reload does not call a function twice or keep
            // one from a deleted script.
            UnRegisterAllEvents();
            foreach (scriptInfo info in OLManager.scripts.gcGetList())
            {
                if (info.deleted || info.inactive)
                    continue;
                info.Compile();
                RegisterEventHandler(info);
            }
        }

        /// <summary>
        /// Registers the public static methods of a compiled script; a script that did not compile
        /// (or is inactive) has none.
        /// </summary>
        public static void RegisterEventHandler(scriptInfo info)
        {
            if (info.compiledScript == null || info.deleted || info.inactive)
                return;
            foreach (Type t in info.compiledScript.GetTypes())
            {
                if (!t.IsPublic)
                    continue;
                // DeclaredOnly leaves out static methods inherited from base types.
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    List<Handler> list;
                    if (!handlers.TryGetValue(m.Name, out list))
                        handlers[m.Name] = list = new List<Handler>();
                    list.Add(new Handler() { scriptId = info.id, scriptName = info.name, method = m });
                }
            }
        }

        /// <summary>
        /// Emptied lists stay in the dictionary. CallFunc then finds the name and returns null.
        /// </summary>
        public static void UnRegisterEventHandler(scriptInfo info)
        {
            foreach (List<Handler> list in handlers.Values)
                list.RemoveAll(h => h.scriptId == info.id);
        }

        public static void UnRegisterAllEvents()
        {
            handlers.Clear();
        }

        /// <summary>
        /// Calls every registered function of that name, in the order the scripts were registered:
        /// one that takes the dictionary gets prms, one that takes nothing is called without (others
        /// are not called). Returns
        /// the first result that is neither null nor false (so "handled" answers win), else null.
        /// A function that fails is reported and the others still run.
        /// </summary>
        public static object CallFunc(string name, Dictionary<string, object> prms)
        {
            List<Handler> list;
            if (name == null || !handlers.TryGetValue(name, out list))
                return null;
            object result = null;
            // The loop runs over a copy, so a function that registers or unregisters scripts does
            // not break it.
            foreach (Handler h in list.ToArray())
            {
                ParameterInfo[] pi = h.method.GetParameters();
                // A parameter typed object or IDictionary also takes the dictionary, since
                // IsAssignableFrom accepts base types and interfaces.
                if (pi.Length > 1 || (pi.Length == 1 && !pi[0].ParameterType.IsAssignableFrom(typeof(Dictionary<string, object>))))
                    continue;
                object rv;
                try
                {
                    rv = h.method.Invoke(null, pi.Length == 0 ? new object[0] : new object[] { prms });
                }
                catch (TargetInvocationException ex)
                {
                    // Invoke wraps the script's own exception, so its message is shown instead of
                    // the wrapper's.
                    Gartevex.Core.UIProvider.UIProvider.ShowError("Script '" + h.scriptName + "', " + name + ": " + (ex.InnerException ?? ex).Message);
                    continue;
                }
                // Every function still runs after a result is found, but later results are
                // ignored.
                if (result == null && rv != null && !(rv is bool && !(bool)rv))
                    result = rv;
            }
            return result;
        }
    }
}
