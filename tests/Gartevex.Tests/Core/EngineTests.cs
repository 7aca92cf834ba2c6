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
            var ex = new Expression("(A - B) * 100 / A");
            ex.Parameters = new Dictionary<string, object> { { "A", 200m }, { "B", 50m } };
            Assert.Equal(75m, ex.Evaluate());
            Assert.Equal(66.67m, new Expression("ROUND(200/3, 2)", EvaluateOptions.IgnoreCase).Evaluate());
            Assert.Equal("big", new Expression("if(2 > 1 && !(3 < 2), 'big', 'small')").Evaluate());
            var bad = Assert.Throws<ArgumentException>(() => new Expression("Q * 2").Evaluate());
            Assert.Contains("Q", bad.Message);
            Assert.Throws<FormatException>(() => new Expression("1 +").Evaluate());
        }

        [Fact]
        public void ScriptFunctionsAnswerCallsUntilUnregistered()
        {
            var info = new scriptInfo();
            info.SetDefaults();
            info.id = Guid.NewGuid();
            info.name = "test";
            info.compiledScript = typeof(TestScript).Assembly;
            AqScriptManager.UnRegisterAllEvents();
            AqScriptManager.RegisterEventHandler(info);

            Assert.Equal(true, AqScriptManager.CallFunc("DoCommand", new Dictionary<string, object> { { "cmdid", "mc:x" } }));
            Assert.Null(AqScriptManager.CallFunc("DoCommand", new Dictionary<string, object> { { "cmdid", "mc:y" } }));
            AqScriptManager.UnRegisterEventHandler(info);
            Assert.Null(AqScriptManager.CallFunc("DoCommand", new Dictionary<string, object> { { "cmdid", "mc:x" } }));
        }
    }

    public static class TestScript
    {
        public static bool DoCommand(Dictionary<string, object> prms)
        {
            return (string)prms["cmdid"] == "mc:x";
        }
    }
}
