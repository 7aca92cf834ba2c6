namespace Gartevex.Engine.ExpEval
{
    /// <summary>
    /// Where an EvaluateParameter handler puts the value of a name the Parameters lack.
    /// </summary>
    public class ParameterArgs
    {
        object result;

        public bool HasResult { get; set; }

        public object Result
        {
            get { return result; }
            set
            {
                result = value;
                HasResult = true;
            }
        }
    }
}
