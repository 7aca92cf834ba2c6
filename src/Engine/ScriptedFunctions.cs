/*
 * Compiles C# source in memory at run time and stores the public static methods of the compiled
 * types in a table keyed by name, which instances then invoke by name. The constructor wraps a
 * script body in a class named clsName inside a fixed namespace with two using directives, then
 * compiles the result. The compiler results and the method table are static. Each successful
 * compile therefore replaces the methods of any earlier script for every instance, while a failed
 * compile leaves the previous table in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.CodeDom.Compiler;
using System.Reflection;

namespace Gartevex.Engine
{
    public class ScriptedFunctions
    {
        static CompilerResults cr;
        static Dictionary<string, MethodInfo> methods;

        public static bool Compile(string src)
        {
            Microsoft.CSharp.CSharpCodeProvider cs = new Microsoft.CSharp.CSharpCodeProvider();
            CompilerParameters cp = new CompilerParameters();
            cp.GenerateExecutable = false;
            cp.GenerateInMemory = true;
            

            // References every loaded assembly that has a file on disk, so a script can use any
            // type the host process already has loaded. Assemblies without a usable location are
            // skipped by the Exists test or by the empty catch.
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                {
                    try
                    {
                        if (System.IO.File.Exists(asm.Location))
                        {
                            cp.ReferencedAssemblies.Add(asm.Location);
                        }
                    }
                    catch
                    {
                        
                    }
                }
            }

            cr = cs.CompileAssemblyFromSource(cp, new string[]{src});
            // On any compile error, the method returns false before the method table is touched.
            if (cr.Errors.HasErrors)
            {
                StringBuilder sb = new StringBuilder("Compiling file: \n\n");
                foreach (CompilerError error in cr.Errors)
                {
                    sb.AppendFormat("{0} at line {1} column {2} ", error.ErrorText, error.Line - 7, error.Column);
                    sb.Append("\n");
                }
                return false;
            }

            methods = new Dictionary<string, MethodInfo>();

            foreach (Module m in cr.CompiledAssembly.GetModules())
            {
                foreach (Type t in m.GetTypes())
                {
                    BindingFlags bf = BindingFlags.Static | BindingFlags.Public
                                                        | BindingFlags.InvokeMethod;
                    foreach (MemberInfo mi in t.GetMembers(bf))
                    {
                        // Keys are plain member names, so a same-named method in a later type
                        // replaces the earlier entry.
                        methods[mi.Name] = t.GetMethod(mi.Name);
                    }
                }
            }
            return true;
        }

        public ScriptedFunctions(string script, string clsName)
        {
            // The script text must consist of member declarations that fit inside a class body,
            // since it is placed between this header and the closing braces.
            string cscHeader = "using Gartevex.OldEngine; using System.Windows.Forms; " +
                                "namespace Gartevex.BrGen { public class " + clsName + " {";
            string cscFooter = " }}";

            Compile(cscHeader + script + cscFooter);
        }

        /// <summary>
        /// Despite its name, this both checks and calls: if the name is in the table, the method is
        /// invoked statically with param and true is returned. The method's return value is
        /// discarded, and any exception it throws surfaces wrapped in TargetInvocationException.
        /// </summary>
        public bool CanInvoke(string name, object[] param)
        {
            if (methods != null && methods.ContainsKey(name))
            {
                methods[name].Invoke(null, param);
                return true;
            }
            return false;
        }




    }
}
