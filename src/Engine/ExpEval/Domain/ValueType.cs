/*
 * Value kinds for the evaluator; Integer is zero and the default.
 */
using System;

namespace Gartevex.Engine.ExpEval.Domain
{
    public enum ValueType
    {
        Integer,
        String,
        DateTime,
        Float,
        Boolean
    }
}
