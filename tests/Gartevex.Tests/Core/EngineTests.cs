/*
 * Covers the expression evaluator, the passing of a background job's exception to
 * Application.ThreadException, the tokenizing of "/=", and script compilation and dispatch.
 * Scripts are compiled in one of two ways. Script compiles them in memory, as scriptInfo.Compile
 * does but without the entry-assembly reference. Alternatively, scriptInfo.Compile itself runs
 * inside a separate application domain that executes a generated program. AqScriptManager is then
 * given a broken script and a working one, to show which script answers a call and that
 * unregistering stops it.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.AqScript;
using GARTEVEX.Core.ObjList;
using Gartevex.Engine.ExpEval;
using Xunit;

namespace Gartevex.Tests.Core
{
    // Computed browser columns are evaluated by Expression; scripts answer the program's calls
    // (DoCommand, form events) through AqScriptManager.
    public class EngineTests
    {
        [Fact]
        public void ExpressionComputesDecimalColumnsFromParameters()
        {
            // (200 - 50) * 100 / 200 = 75 with decimal parameters, and ROUND(200/3, 2) gives
            // 66.67.
            var ex = new Expression("(A - B) * 100 / A");
            ex.Parameters = new Dictionary<string, object> { { "A", 200m }, { "B", 50m } };
            Assert.Equal(75m, ex.Evaluate());
            Assert.Equal(66.67m, new Expression("ROUND(200/3, 2)", EvaluateOptions.IgnoreCase).Evaluate());
            // Logical operators inside if() pick the string branch, which comes back as the value.
            Assert.Equal("big", new Expression("if(2 > 1 && !(3 < 2), 'big', 'small')").Evaluate());
            // An unknown parameter throws ArgumentException naming it, while a truncated
            // expression throws FormatException.
            var bad = Assert.Throws<ArgumentException>(() => new Expression("Q * 2").Evaluate());
            Assert.Contains("Q", bad.Message);
            Assert.Throws<FormatException>(() => new Expression("1 +").Evaluate());
        }

        // A background job's failure goes on from its progress window to the program's error
        // handler (Application.ThreadException), as it would have without a background thread.
        [Fact]
        public void BackgroundJobFailureReachesTheErrorHandler()
        {
            Exception seen = null;
            System.Threading.ThreadExceptionEventHandler h = (s, e) => seen = e.Exception;
            System.Windows.Forms.Application.ThreadException += h;
            try
            {
                var bt = new GARTEVEX.Core.Common.AqProgress("job", null, null, false);
                bt.DoWork += (s, e) => throw new InvalidOperationException("job failed");
                // ShowDialog runs the job and returns once the job has ended; by then the handler
                // has seen the wrapped exception, whose InnerException carries the job's message.
                new Gartevex.LorroVik.Forms.Other.frmBGProc(bt).ShowDialog();
                Assert.Equal("job failed", seen?.InnerException?.Message);
            }
            finally
            {
                System.Windows.Forms.Application.ThreadException -= h;
            }
        }

        // "/=" read from a script is an integer assignment, as "*=" is (the tokenizer and
        // TokenHelper are internal, so both are reached by name).
        [Fact]
        public void DivideAssignIsAnIntegerAssignment()
        {
            var asm = typeof(scriptInfo).Assembly;
            Type tzType = asm.GetType("Gartevex.Engine.AQScript.AQSTokanizer");
            // The tokenizer is built over the script text; the first GetToken consumes the
            // identifier, so the second returns the operator.
            object tz = Activator.CreateInstance(tzType, "a /= 2;");
            tzType.GetMethod("GetToken").Invoke(tz, null);
            object tok = tzType.GetMethod("GetToken").Invoke(tz, null);
            Assert.Equal("assign_div", tok.ToString());
            // IsIntAssignment is a non-public static method, so it is found with these binding
            // flags and given the token as its only argument.
            var isInt = asm.GetType("Gartevex.Engine.AQScript.TokenHelper").GetMethod("IsIntAssignment", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            Assert.True((bool)isInt.Invoke(null, new[] { tok }));
        }

        // scriptInfo.Compile references the program's entry assembly, which a test host lacks, so
        // the script is compiled here the same way (C# in memory).
        static scriptInfo Script(string src)
        {
            // Sets the fields that the dispatch test relies on: a new id, a name and the source.
            var info = new scriptInfo();
            info.SetDefaults();
            info.id = Guid.NewGuid();
            info.name = "test";
            info.src = src;
            var cp = new System.CodeDom.Compiler.CompilerParameters { GenerateInMemory = true };
            // Only the first compiler error is kept in errorMessage, and with any error
            // compiledScript stays null.
            var cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(cp, src);
            info.errorMessage = cr.Errors.HasErrors ? cr.Errors[0].ErrorText : null;
            info.compiledScript = cr.Errors.HasErrors ? null : cr.CompiledAssembly;
            return info;
        }

        /// <summary>
        /// scriptInfo.Compile run by a small program's Main (so that an entry assembly exists), in
        /// an application domain of its own.
        /// </summary>
        [Fact]
        public void ScriptCompilesAgainstTheEntryAssemblysReferences()
        {
            string exe = System.IO.Path.Combine(TestEngine.NewDirectory("script"), "compile.exe");
            // The generated Main compiles a one-method script and stores its errorMessage, or
            // "none", in its domain's data, which the test reads across the domain boundary.
            string main = "public static class P { public static void Main() { var info = new GARTEVEX.Core.ObjList.scriptInfo(); info.SetDefaults();"
                + " info.src = \"public static class S { public static bool DoCommand(System.Collections.Generic.Dictionary<string, object> p) { return true; } }\";"
                + " info.Compile(); System.AppDomain.CurrentDomain.SetData(\"error\", info.errorMessage ?? \"none\"); } }";
            // The executable references only the assembly that holds scriptInfo and is written
            // into a new directory.
            var cp = new System.CodeDom.Compiler.CompilerParameters(new[] { typeof(scriptInfo).Assembly.Location }, exe) { GenerateExecutable = true };
            Assert.False(new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(cp, main).Errors.HasErrors);
            // The new domain copies this domain's setup, so it resolves the same assemblies;
            // ExecuteAssembly makes compile.exe the entry assembly that scriptInfo.Compile needs.
            AppDomain domain = AppDomain.CreateDomain("script", null, AppDomain.CurrentDomain.SetupInformation);
            domain.ExecuteAssembly(exe);
            Assert.Equal("none", domain.GetData("error"));
            AppDomain.Unload(domain);
        }

        [Fact]
        public void CompiledScriptAnswersCallsUntilUnregistered()
        {
            scriptInfo info = Script("public static class S { public static bool DoCommand(System.Collections.Generic.Dictionary<string, object> p) { return (string)p[\"cmdid\"] == \"mc:x\"; } }");
            Assert.Null(info.errorMessage);
            scriptInfo broken = Script("public static class T { public static bool DoCommand( }");
            Assert.NotNull(broken.errorMessage);
            // Registrations are cleared first, so handlers left by other tests do not answer the
            // calls.
            AqScriptManager.UnRegisterAllEvents();
            // The broken script is registered first, yet the call below still reaches the working
            // script.
            AqScriptManager.RegisterEventHandler(broken);
            AqScriptManager.RegisterEventHandler(info);

            Assert.Equal(true, AqScriptManager.CallFunc("DoCommand", new Dictionary<string, object> { { "cmdid", "mc:x" } }));
            // When DoCommand returns false, CallFunc returns null here, just as it does once no
            // script is registered.
            Assert.Null(AqScriptManager.CallFunc("DoCommand", new Dictionary<string, object> { { "cmdid", "mc:y" } }));
            AqScriptManager.UnRegisterEventHandler(info);
            Assert.Null(AqScriptManager.CallFunc("DoCommand", new Dictionary<string, object> { { "cmdid", "mc:x" } }));
        }
    }
}
