/*
 * Holds an answer string and a flag that says whether an answer was received.
 */
namespace GARTEVEX.Core.Common
{
    public class ValidationResult
    {
        public bool hasAnswer;
        public string Answer;
    }
}
