namespace Gartevex.Engine.ExpEval
{
    /// <summary>
    /// What an EvaluateFunction handler gets: the call's arguments, each an Expression it may
    /// evaluate, and where it puts the function's value.
    /// </summary>
    public class FunctionArgs
    {
        object result;

        /// <summary>
        /// Starts empty rather than null, so a call with no arguments evaluates to a zero-length
        /// array.
        /// </summary>
        public Expression[] Parameters = new Expression[0];

        public bool HasResult { get; set; }

        public object Result
        {
            get { return result; }
            set
            {
                // Setting Result, even to null, marks the call as handled; only HasResult tells a
                // null value from no value.
                result = value;
                HasResult = true;
            }
        }

        /// <summary>
        /// Evaluates each argument once, in order, on every call; nothing is cached.
        /// </summary>
        public object[] EvaluateParameters()
        {
            object[] values = new object[Parameters.Length];
            for (int i = 0; i < values.Length; i++)
                values[i] = Parameters[i].Evaluate();
            return values;
        }
    }
}
