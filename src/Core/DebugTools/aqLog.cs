/*
 * Empty logging hooks, each marked Conditional on DEF_INTERNAL, so the compiler drops every call,
 * along with the evaluation of its arguments, unless that symbol is defined where the call is
 * compiled. Even then the calls do nothing.
 */
using System.Diagnostics;

namespace Gartevex.Core.DebugTools
{
    public static class aqLog
    {
        [Conditional("DEF_INTERNAL")]
        public static void Start(bool DumpAllTopics)
        {

        }

        [Conditional("DEF_INTERNAL")]
        public static void Stop() 
        {
                      
        }
        [Conditional("DEF_INTERNAL")]
        public static void SetDumpTopics(params string[] topics)
        {
                    
        }

        [Conditional("DEF_INTERNAL")]
        public static void Add(string topic, params string[] vals)
        {
                     
        }
    }
}
