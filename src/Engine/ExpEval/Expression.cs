/*
 * Parses a formula into a tree of Node objects with a recursive-descent Parser that has one method
 * per precedence level, then walks the tree in Eval to get an object result. Parsing happens on
 * the first HasErrors or Evaluate call, and the root is kept, so later evaluations only look up
 * parameters again. Names resolve from Parameters first and then through EvaluateParameter.
 * Function calls go to EvaluateFunction first and then to the built-ins. Parse faults raise
 * FormatException; evaluation faults raise InvalidOperationException, ArgumentException, or
 * arithmetic exceptions such as OverflowException and DivideByZeroException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Gartevex.Engine.ExpEval.Domain;
using ValueType = Gartevex.Engine.ExpEval.Domain.ValueType;

namespace Gartevex.Engine.ExpEval
{
    /// <summary>
    /// A formula such as "(A - B) * 100 / A" evaluated against named Parameters.
    /// Operators, loosest first: ?: ; || or ; &amp;&amp; and ; | ; ^ ; &amp; ; == = != &lt;&gt; ;
    /// &lt; &lt;= &gt; &gt;= ; &lt;&lt; &gt;&gt; ; + - ; * / % ; unary ! not - ~.
    /// Values: numbers (whole numbers are int, others decimal), 'strings', #dates#, true, false,
    /// names or [names] of parameters, and functions: Abs, Ceiling, Floor, Max, Min, Pow, Round,
    /// Sign, Sqrt, Truncate, Exp, Log, Log10, Sin, Cos, Tan, Asin, Acos, Atan, IEEERemainder,
    /// if(cond, a, b) and in(x, a, b, ...). Arithmetic on int and decimal gives decimal (a division
    /// always does), with a double it gives double. Names the evaluator does not know go to the
    /// EvaluateParameter and EvaluateFunction handlers.
    /// </summary>
    public class Expression
    {
        /// <summary>
        /// Empty for the sub-expressions built around argument nodes, whose tree is given directly.
        /// </summary>
        public string OriginalExpression { get; private set; }
        public EvaluateOptions Options { get; set; }
        /// <summary>
        /// Sub-expressions share this same dictionary object, so a change made through one is seen
        /// by the other. Assigning a new dictionary here breaks that sharing for this instance
        /// only.
        /// </summary>
        public Dictionary<string, object> Parameters { get; set; }
        /// <summary>
        /// The sub-expression constructor copies these handler lists. A handler added to the parent
        /// later does not reach sub-expressions that already exist.
        /// </summary>
        public event EvaluateFunctionHandler EvaluateFunction;
        public event EvaluateParameterHandler EvaluateParameter;
        /// <summary>
        /// Set only by HasErrors. Evaluate throws instead of filling it.
        /// </summary>
        public string Error { get; private set; }

        /// <summary>
        /// Null until the first parse. For sub-expressions it is set at construction, so their
        /// empty OriginalExpression is never parsed.
        /// </summary>
        Node root;

        public Expression(string expression) : this(expression, EvaluateOptions.None)
        {
        }

        public Expression(string expression, EvaluateOptions options)
        {
            if (expression == null)
                throw new ArgumentNullException("expression");
            OriginalExpression = expression;
            Options = options;
            Parameters = new Dictionary<string, object>();
        }

        /// <summary>
        /// Wraps an already parsed argument node for an EvaluateFunction handler. It takes the
        /// parent's options and handlers and shares its Parameters, so the handler can evaluate the
        /// argument when it chooses, or not at all.
        /// </summary>
        internal Expression(Node root, Expression parent)
        {
            this.root = root;
            OriginalExpression = "";
            Options = parent.Options;
            Parameters = parent.Parameters;
            EvaluateFunction = parent.EvaluateFunction;
            EvaluateParameter = parent.EvaluateParameter;
        }

        /// <summary>
        /// Affects parameter lookup and string comparison. Function names, true/false and word
        /// operators are matched without regard to case either way.
        /// </summary>
        bool IgnoreCase
        {
            get { return (Options & EvaluateOptions.IgnoreCase) == EvaluateOptions.IgnoreCase; }
        }

        /// <summary>
        /// True when the text does not parse; Error then tells why.
        /// </summary>
        public bool HasErrors()
        {
            try
            {
                // Parsing here also stores the tree, so a later Evaluate does not parse again.
                // Only FormatException is caught, so an OverflowException from a number too large
                // for decimal still escapes.
                if (root == null)
                    root = new Parser(OriginalExpression).ParseAll();
                Error = null;
                return false;
            }
            catch (FormatException ex)
            {
                Error = ex.Message;
                return true;
            }
        }

        public object Evaluate()
        {
            // Without an earlier HasErrors call, syntax faults surface here as FormatException.
            if (root == null)
                root = new Parser(OriginalExpression).ParseAll();
            return Eval(root);
        }

        #region Tree

        internal abstract class Node { }

        /// <summary>
        /// A literal converted at parse time to an int, decimal, string, DateTime or bool. type
        /// records which one it is.
        /// </summary>
        internal class ValueNode : Node
        {
            public object value;
            public ValueType type;
        }

        /// <summary>
        /// Comes from either a bare identifier or text in brackets, and the bracketed form keeps
        /// spaces as written.
        /// </summary>
        internal class NameNode : Node
        {
            public string name;
        }

        internal class UnaryNode : Node
        {
            public UnaryExpressionType op;
            public Node arg;
        }

        internal class BinaryNode : Node
        {
            public BinaryExpressionType op;
            public Node left, right;
        }

        internal class TernaryNode : Node
        {
            public Node cond, yes, no;
        }

        internal class FunctionNode : Node
        {
            public string name;
            public List<Node> args = new List<Node>();
        }

        #endregion

        #region Parser

        /// <summary>
        /// Walks the text with a single position, pos. Each level calls the next tighter one, so
        /// one call to Conditional consumes a whole expression and leaves pos just after it.
        /// </summary>
        class Parser
        {
            string s;
            int pos;

            public Parser(string s)
            {
                this.s = s;
            }

            public Node ParseAll()
            {
                // Text left over after a full expression is an error. For example, "1 2" fails at
                // position 3.
                Node n = Conditional();
                SkipSpace();
                if (pos < s.Length)
                    throw Fail("unexpected '" + s[pos] + "'");
                return n;
            }

            FormatException Fail(string what)
            {
                // Positions in messages are 1-based.
                return new FormatException("Syntax error at position " + (pos + 1) + ": " + what);
            }

            void SkipSpace()
            {
                while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
            }

            /// <summary>
            /// Takes the first of the given operators that stands next; a word operator must not
            /// run on into a name.
            /// </summary>
            string Take(params string[] ops)
            {
                SkipSpace();
                foreach (string op in ops)
                {
                    // Operators are tried in the order of the array, so a longer one must come
                    // before its prefix, such as "<=" before "<". The match ignores case, and the
                    // result is lowered so "AND" finds the "and" key.
                    if (string.Compare(s, pos, op, 0, op.Length, StringComparison.OrdinalIgnoreCase) != 0)
                        continue;
                    // For example, "order" stays a name and is not read as "or" followed by "der".
                    if (char.IsLetter(op[0]) && pos + op.Length < s.Length && (char.IsLetterOrDigit(s[pos + op.Length]) || s[pos + op.Length] == '_'))
                        continue;
                    pos += op.Length;
                    return op.ToLowerInvariant();
                }
                return null;
            }

            /// <summary>
            /// Right-associative because both branches recurse into Conditional. So a ? b : c ? d :
            /// e groups as a ? b : (c ? d : e).
            /// </summary>
            Node Conditional()
            {
                Node c = Or();
                if (Take("?") == null)
                    return c;
                Node yes = Conditional();
                if (Take(":") == null)
                    throw Fail("':' expected");
                return new TernaryNode() { cond = c, yes = yes, no = Conditional() };
            }

            delegate Node Level();

            /// <summary>
            /// Left-associative: each new right operand joins the tree built so far. For example,
            /// 10 - 3 - 2 becomes (10 - 3) - 2, which is 5.
            /// </summary>
            Node Binary(Level next, Dictionary<string, BinaryExpressionType> ops, string[] order)
            {
                Node left = next();
                string op;
                while ((op = Take(order)) != null)
                    left = new BinaryNode() { op = ops[op], left = left, right = next() };
                return left;
            }

            /// <summary>
            /// Takes alternating keys and values. A repeated key keeps its last value.
            /// </summary>
            static Dictionary<string, BinaryExpressionType> Ops(params object[] pairs)
            {
                Dictionary<string, BinaryExpressionType> d = new Dictionary<string, BinaryExpressionType>();
                for (int i = 0; i < pairs.Length; i += 2)
                    d[(string)pairs[i]] = (BinaryExpressionType)pairs[i + 1];
                return d;
            }

            static readonly Dictionary<string, BinaryExpressionType> orOps = Ops("||", BinaryExpressionType.Or, "or", BinaryExpressionType.Or);
            static readonly Dictionary<string, BinaryExpressionType> andOps = Ops("&&", BinaryExpressionType.And, "and", BinaryExpressionType.And);
            static readonly Dictionary<string, BinaryExpressionType> bitOrOps = Ops("|", BinaryExpressionType.BitwiseOr);
            static readonly Dictionary<string, BinaryExpressionType> bitXorOps = Ops("^", BinaryExpressionType.BitwiseXOr);
            static readonly Dictionary<string, BinaryExpressionType> bitAndOps = Ops("&", BinaryExpressionType.BitwiseAnd);
            static readonly Dictionary<string, BinaryExpressionType> eqOps = Ops("==", BinaryExpressionType.Equal, "=", BinaryExpressionType.Equal,
                "!=", BinaryExpressionType.NotEqual, "<>", BinaryExpressionType.NotEqual);
            static readonly Dictionary<string, BinaryExpressionType> relOps = Ops("<=", BinaryExpressionType.LesserOrEqual, ">=", BinaryExpressionType.GreaterOrEqual,
                "<", BinaryExpressionType.Lesser, ">", BinaryExpressionType.Greater);
            static readonly Dictionary<string, BinaryExpressionType> shiftOps = Ops("<<", BinaryExpressionType.LeftShift, ">>", BinaryExpressionType.RightShift);
            static readonly Dictionary<string, BinaryExpressionType> addOps = Ops("+", BinaryExpressionType.Plus, "-", BinaryExpressionType.Minus);
            static readonly Dictionary<string, BinaryExpressionType> mulOps = Ops("*", BinaryExpressionType.Times, "/", BinaryExpressionType.Div, "%", BinaryExpressionType.Modulo);

            /// <summary>
            /// Both Or and And accept a symbol or a word, so "a or b" and "a || b" give the same
            /// node.
            /// </summary>
            Node Or() { return Binary(And, orOps, new[] { "||", "or" }); }
            Node And() { return Binary(BitOr, andOps, new[] { "&&", "and" }); }
            Node BitOr()
            {
                Node left = BitXor();
                // "|" but not "||".
                while (true)
                {
                    SkipSpace();
                    if (pos < s.Length && s[pos] == '|' && (pos + 1 >= s.Length || s[pos + 1] != '|'))
                    {
                        pos++;
                        left = new BinaryNode() { op = BinaryExpressionType.BitwiseOr, left = left, right = BitXor() };
                    }
                    else return left;
                }
            }
            Node BitXor() { return Binary(BitAnd, bitXorOps, new[] { "^" }); }
            /// <summary>
            /// Scans by hand in the same way as BitOr, leaving "&amp;&amp;" to And.
            /// </summary>
            Node BitAnd()
            {
                Node left = Equality();
                while (true)
                {
                    SkipSpace();
                    if (pos < s.Length && s[pos] == '&' && (pos + 1 >= s.Length || s[pos + 1] != '&'))
                    {
                        pos++;
                        left = new BinaryNode() { op = BinaryExpressionType.BitwiseAnd, left = left, right = Equality() };
                    }
                    else return left;
                }
            }
            /// <summary>
            /// "=" is tried last so that "==" is not read as "=" followed by a stray "=".
            /// </summary>
            Node Equality() { return Binary(Relational, eqOps, new[] { "==", "!=", "<>", "=" }); }
            Node Relational()
            {
                Node left = Shift();
                while (true)
                {
                    SkipSpace();
                    // "<<", ">>" and "<>" belong to other levels.
                    if (pos + 1 < s.Length && (s.Substring(pos, 2) == "<<" || s.Substring(pos, 2) == ">>" || s.Substring(pos, 2) == "<>"))
                        return left;
                    // The two-character forms are tried first so that "<=" is not read as "<"
                    // followed by "=".
                    string op = Take("<=", ">=", "<", ">");
                    if (op == null) return left;
                    left = new BinaryNode() { op = relOps[op], left = left, right = Shift() };
                }
            }
            Node Shift() { return Binary(Additive, shiftOps, new[] { "<<", ">>" }); }
            Node Additive() { return Binary(Multiplicative, addOps, new[] { "+", "-" }); }
            /// <summary>
            /// Together with Additive this gives the usual precedence: 2 + 3 * 4 parses as 2 + (3 *
            /// 4), which is 14.
            /// </summary>
            Node Multiplicative() { return Binary(Unary, mulOps, new[] { "*", "/", "%" }); }

            /// <summary>
            /// Unary operators bind tighter than any binary one, so -2 * 3 is (-2) * 3. They nest
            /// freely, as in --5 or not !x.
            /// </summary>
            Node Unary()
            {
                SkipSpace();
                // A "!" followed by "=" is left for Equality to read as "!=".
                if (pos < s.Length && s[pos] == '!' && (pos + 1 >= s.Length || s[pos + 1] != '='))
                {
                    pos++;
                    return new UnaryNode() { op = UnaryExpressionType.Not, arg = Unary() };
                }
                if (Take("not") != null)
                    return new UnaryNode() { op = UnaryExpressionType.Not, arg = Unary() };
                // A negative literal is a Negate node over a positive number. Evaluating -5 still
                // gives the int -5.
                if (Take("-") != null)
                    return new UnaryNode() { op = UnaryExpressionType.Negate, arg = Unary() };
                if (Take("~") != null)
                    return new UnaryNode() { op = UnaryExpressionType.BitwiseNot, arg = Unary() };
                return Primary();
            }

            Node Primary()
            {
                SkipSpace();
                if (pos >= s.Length)
                    throw Fail("value expected");
                char c = s[pos];
                if (c == '(')
                {
                    pos++;
                    Node n = Conditional();
                    if (Take(")") == null) throw Fail("')' expected");
                    return n;
                }
                // A leading "." followed by a digit also starts a number, as in .5.
                if (char.IsDigit(c) || (c == '.' && pos + 1 < s.Length && char.IsDigit(s[pos + 1])))
                    return Number();
                if (c == '\'')
                    return new ValueNode() { value = Quoted('\''), type = ValueType.String };
                if (c == '#')
                {
                    // The text between the "#" marks is parsed with the invariant culture. Text it
                    // rejects is a syntax error rather than a later evaluation error.
                    string d = Quoted('#');
                    DateTime dt;
                    if (!DateTime.TryParse(d, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                        throw Fail("bad date '" + d + "'");
                    return new ValueNode() { value = dt, type = ValueType.DateTime };
                }
                if (c == '[')
                {
                    // Everything up to the next "]" is the name, with no escapes, so a bracketed
                    // name cannot contain "]".
                    int end = s.IndexOf(']', pos);
                    if (end == -1) throw Fail("']' expected");
                    string name = s.Substring(pos + 1, end - pos - 1);
                    pos = end + 1;
                    return new NameNode() { name = name };
                }
                if (char.IsLetter(c) || c == '_')
                {
                    int start = pos;
                    while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_')) pos++;
                    string name = s.Substring(start, pos - start);
                    // true and false match in any case, so such words can never be parameter
                    // names.
                    if (string.Equals(name, "true", StringComparison.OrdinalIgnoreCase))
                        return new ValueNode() { value = true, type = ValueType.Boolean };
                    if (string.Equals(name, "false", StringComparison.OrdinalIgnoreCase))
                        return new ValueNode() { value = false, type = ValueType.Boolean };
                    // A name followed by "(" is a function call. An empty "()" gives a call with
                    // no arguments.
                    if (Take("(") == null)
                        return new NameNode() { name = name };
                    FunctionNode f = new FunctionNode() { name = name };
                    if (Take(")") != null)
                        return f;
                    // Each argument is a full conditional expression, so a comma is valid only as
                    // a separator between arguments.
                    do
                        f.args.Add(Conditional());
                    while (Take(",") != null);
                    if (Take(")") == null) throw Fail("')' expected");
                    return f;
                }
                throw Fail("unexpected '" + c + "'");
            }

            /// <summary>
            /// A whole number that fits an int becomes an int. One with "." or an exponent, or one
            /// too big for int, becomes a decimal. For example, 7 is an int, while 7.0 and
            /// 3000000000 are decimals. A value beyond the decimal range makes decimal.Parse throw
            /// OverflowException.
            /// </summary>
            Node Number()
            {
                int start = pos;
                while (pos < s.Length && char.IsDigit(s[pos])) pos++;
                bool isFloat = false;
                if (pos < s.Length && s[pos] == '.')
                {
                    isFloat = true;
                    pos++;
                    while (pos < s.Length && char.IsDigit(s[pos])) pos++;
                }
                // An exponent is read only when digits follow. In "2e" the "e" is left unread, and
                // ParseAll then fails on it as unexpected.
                if (pos < s.Length && (s[pos] == 'e' || s[pos] == 'E') && pos + 1 < s.Length &&
                    (char.IsDigit(s[pos + 1]) || ((s[pos + 1] == '+' || s[pos + 1] == '-') && pos + 2 < s.Length && char.IsDigit(s[pos + 2]))))
                {
                    isFloat = true;
                    pos += 2;
                    while (pos < s.Length && char.IsDigit(s[pos])) pos++;
                }
                string num = s.Substring(start, pos - start);
                int i;
                if (!isFloat && int.TryParse(num, NumberStyles.None, CultureInfo.InvariantCulture, out i))
                    return new ValueNode() { value = i, type = ValueType.Integer };
                return new ValueNode() { value = decimal.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture), type = ValueType.Float };
            }

            /// <summary>
            /// Text between two quote characters; a backslash takes the next character as it is,
            /// except \n, \t and \r.
            /// </summary>
            string Quoted(char q)
            {
                StringBuilder sb = new StringBuilder();
                // pos starts on the opening mark, which is skipped here. On return, pos is just
                // past the closing mark.
                pos++;
                while (pos < s.Length && s[pos] != q)
                {
                    char c = s[pos++];
                    if (c == '\\' && pos < s.Length)
                    {
                        c = s[pos++];
                        if (c == 'n') c = '\n';
                        else if (c == 't') c = '\t';
                        else if (c == 'r') c = '\r';
                    }
                    sb.Append(c);
                }
                // Reaching the end without a closing mark is a syntax error, including text that
                // ends in a lone backslash.
                if (pos >= s.Length) throw Fail("closing " + q + " expected");
                pos++;
                return sb.ToString();
            }
        }

        #endregion

        #region Evaluation

        /// <summary>
        /// Dispatches by trying each node class in turn. A node of none of the earlier kinds is
        /// cast to BinaryNode.
        /// </summary>
        object Eval(Node n)
        {
            ValueNode v = n as ValueNode;
            if (v != null) return v.value;

            NameNode nm = n as NameNode;
            if (nm != null) return GetParameter(nm.name);

            UnaryNode u = n as UnaryNode;
            if (u != null)
            {
                object a = Eval(u.arg);
                switch (u.op)
                {
                    case UnaryExpressionType.Not: return !ToBool(a);
                    case UnaryExpressionType.BitwiseNot: return ~ToLong(a);
                    default:
                        // Negation keeps int and double as they are. Anything else, including a
                        // string of digits, goes through ToDecimal and comes back as a decimal.
                        if (a is int) return -(int)a;
                        if (a is double) return -(double)a;
                        return -ToDecimal(a);
                }
            }

            TernaryNode t = n as TernaryNode;
            if (t != null) return ToBool(Eval(t.cond)) ? Eval(t.yes) : Eval(t.no);

            FunctionNode f = n as FunctionNode;
            if (f != null) return CallFunction(f);

            BinaryNode b = (BinaryNode)n;
            // And and Or short-circuit. For example, false && [Missing] gives false without ever
            // looking up Missing.
            if (b.op == BinaryExpressionType.And)
                return ToBool(Eval(b.left)) && ToBool(Eval(b.right));
            if (b.op == BinaryExpressionType.Or)
                return ToBool(Eval(b.left)) || ToBool(Eval(b.right));
            // Both sides are evaluated left then right before the operator is applied, so side
            // effects in handlers happen in that order.
            return Binary(b.op, Eval(b.left), Eval(b.right));
        }

        object GetParameter(string name)
        {
            if (Parameters != null)
            {
                object val;
                // Lookup order is the exact key first, then a case-insensitive scan only with
                // IgnoreCase, then the handler. A value from the handler is returned as is and is
                // not unwrapped.
                if (Parameters.TryGetValue(name, out val))
                    return Unwrap(val);
                if (IgnoreCase)
                    foreach (KeyValuePair<string, object> p in Parameters)
                        if (string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase))
                            return Unwrap(p.Value);
            }
            if (EvaluateParameter != null)
            {
                ParameterArgs args = new ParameterArgs();
                EvaluateParameter(name, args);
                if (args.HasResult)
                    return args.Result;
            }
            // Reached when no dictionary entry matches and no handler set a result.
            throw new ArgumentException("Parameter '" + name + "' was not defined.");
        }

        /// <summary>
        /// A parameter may itself be an Expression, evaluated with this one's parameters.
        /// </summary>
        object Unwrap(object val)
        {
            Expression e = val as Expression;
            if (e == null) return val;
            // The inner expression borrows this one's Parameters only when it has none of its own.
            // It then keeps that dictionary for every later evaluation.
            if (e.Parameters == null || e.Parameters.Count == 0)
                e.Parameters = Parameters;
            return e.Evaluate();
        }

        static bool IsNumber(object o)
        {
            // Strings, dates, bools and null are not numbers here, even a string such as "5".
            return o is int || o is decimal || o is double || o is long || o is float || o is short || o is byte;
        }

        static bool ToBool(object o)
        {
            if (o is bool) return (bool)o;
            // A number is true when it is non-zero, so if(2, 'a', 'b') gives 'a'. Strings and null
            // throw.
            if (IsNumber(o)) return ToDecimal(o) != 0;
            throw new InvalidOperationException("A true/false value was expected, not '" + o + "'.");
        }

        static decimal ToDecimal(object o)
        {
            if (o == null) throw new InvalidOperationException("A number was expected, not an empty value.");
            // Strings are parsed with the invariant culture, so "." is the decimal point.
            if (o is string) return decimal.Parse((string)o, CultureInfo.InvariantCulture);
            return Convert.ToDecimal(o, CultureInfo.InvariantCulture);
        }

        static long ToLong(object o)
        {
            decimal d = ToDecimal(o);
            // Fractions are rejected, so 6 & 3 is 2 but 6.5 & 3 throws. The result is a long.
            if (d != decimal.Truncate(d))
                throw new InvalidOperationException("A whole number was expected, not " + d + ".");
            return (long)d;
        }

        int Compare(object a, object b)
        {
            // The order of checks decides mixed cases. Two numbers compare by value, so 1 = 1.0 is
            // true. A string on either side turns both into text, so 10 = '10' is true, but 2 <
            // '10' is false because '2' sorts after '1'.
            if (IsNumber(a) && IsNumber(b))
            {
                if (a is double || b is double)
                    return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
                return ToDecimal(a).CompareTo(ToDecimal(b));
            }
            if (a is string || b is string)
                return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture),
                    IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
            if (a is DateTime && b is DateTime) return ((DateTime)a).CompareTo((DateTime)b);
            if (a is bool && b is bool) return ((bool)a).CompareTo((bool)b);
            // null equals null and sorts below a non-null date or bool. Against a string it
            // compares as empty text through the branch above. Other mismatched kinds throw.
            if (a == null || b == null) return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            throw new InvalidOperationException("Cannot compare '" + a + "' with '" + b + "'.");
        }

        object Binary(BinaryExpressionType op, object a, object b)
        {
            switch (op)
            {
                // The comparison and bitwise cases apply to any operand types, since Compare and
                // ToLong do their own conversion.
                case BinaryExpressionType.Equal: return Compare(a, b) == 0;
                case BinaryExpressionType.NotEqual: return Compare(a, b) != 0;
                case BinaryExpressionType.Lesser: return Compare(a, b) < 0;
                case BinaryExpressionType.LesserOrEqual: return Compare(a, b) <= 0;
                case BinaryExpressionType.Greater: return Compare(a, b) > 0;
                case BinaryExpressionType.GreaterOrEqual: return Compare(a, b) >= 0;
                case BinaryExpressionType.BitwiseAnd: return ToLong(a) & ToLong(b);
                case BinaryExpressionType.BitwiseOr: return ToLong(a) | ToLong(b);
                case BinaryExpressionType.BitwiseXOr: return ToLong(a) ^ ToLong(b);
                // The shift count is cast to int. C# uses only its low six bits when shifting a
                // long, so 1 << 64 gives 1.
                case BinaryExpressionType.LeftShift: return ToLong(a) << (int)ToLong(b);
                case BinaryExpressionType.RightShift: return ToLong(a) >> (int)ToLong(b);
            }
            // "+" with a string on either side concatenates, so 'No. ' + 5 gives "No. 5". Other
            // operators with a string go through ToDecimal.
            if (op == BinaryExpressionType.Plus && (a is string || b is string))
                return Convert.ToString(a, CultureInfo.InvariantCulture) + Convert.ToString(b, CultureInfo.InvariantCulture);
            // A double on either side makes the whole operation double. Two ints stay int except
            // for division, so 7 / 2 is the decimal 3.5 while 7 % 2 is the int 1. Every other mix
            // is computed as decimal.
            if (a is double || b is double)
            {
                double x = Convert.ToDouble(a, CultureInfo.InvariantCulture), y = Convert.ToDouble(b, CultureInfo.InvariantCulture);
                switch (op)
                {
                    case BinaryExpressionType.Plus: return x + y;
                    case BinaryExpressionType.Minus: return x - y;
                    case BinaryExpressionType.Times: return x * y;
                    case BinaryExpressionType.Div: return x / y;
                    case BinaryExpressionType.Modulo: return x % y;
                }
            }
            else if (a is int && b is int && op != BinaryExpressionType.Div)
            {
                int x = (int)a, y = (int)b;
                // int arithmetic is checked, so 2147483647 + 1 throws OverflowException instead of
                // wrapping. A zero divisor in % throws DivideByZeroException, as it also does on
                // the decimal path below.
                checked
                {
                    switch (op)
                    {
                        case BinaryExpressionType.Plus: return x + y;
                        case BinaryExpressionType.Minus: return x - y;
                        case BinaryExpressionType.Times: return x * y;
                        case BinaryExpressionType.Modulo: return x % y;
                    }
                }
            }
            else
            {
                decimal x = ToDecimal(a), y = ToDecimal(b);
                switch (op)
                {
                    case BinaryExpressionType.Plus: return x + y;
                    case BinaryExpressionType.Minus: return x - y;
                    case BinaryExpressionType.Times: return x * y;
                    case BinaryExpressionType.Div: return x / y;
                    case BinaryExpressionType.Modulo: return x % y;
                }
            }
            throw new InvalidOperationException("Operator " + op + " cannot be applied here.");
        }

        object CallFunction(FunctionNode f)
        {
            // The handler gets first say, even for built-in names. It receives the arguments
            // unevaluated, as sub-expressions, and the built-ins run only when it sets no result.
            if (EvaluateFunction != null)
            {
                Expression[] prms = new Expression[f.args.Count];
                for (int i = 0; i < prms.Length; i++)
                    prms[i] = new Expression(f.args[i], this);
                FunctionArgs args = new FunctionArgs() { Parameters = prms };
                EvaluateFunction(f.name, args);
                if (args.HasResult)
                    return args.Result;
            }

            string name = f.name.ToLowerInvariant();
            switch (name)
            {
                case "if":
                    Args(f, 3);
                    // Only the chosen branch is evaluated. The functions below, by contrast,
                    // evaluate every argument before checking their count.
                    return ToBool(Eval(f.args[0])) ? Eval(f.args[1]) : Eval(f.args[2]);
                case "in":
                    if (f.args.Count < 2) throw new ArgumentException("in() takes a value and at least one other.");
                    // Arguments are evaluated one at a time, and evaluation stops at the first one
                    // that compares equal under Compare's rules.
                    object x = Eval(f.args[0]);
                    for (int i = 1; i < f.args.Count; i++)
                        if (Compare(x, Eval(f.args[i])) == 0)
                            return true;
                    return false;
            }

            object[] a = new object[f.args.Count];
            for (int i = 0; i < a.Length; i++) a[i] = Eval(f.args[i]);
            bool exact = true;
            // exact stays true unless an argument is a double or float, and while it is true the
            // work is done in decimal. For example, Round(2.345, 2) gives 2.34 under the default
            // to-even mode and 2.35 with RoundAwayFromZero.
            foreach (object o in a) if (o is double || o is float) exact = false;

            switch (name)
            {
                case "abs": Args(f, 1); return exact ? (object)Math.Abs(ToDecimal(a[0])) : Math.Abs(Convert.ToDouble(a[0]));
                case "ceiling": Args(f, 1); return exact ? (object)Math.Ceiling(ToDecimal(a[0])) : Math.Ceiling(Convert.ToDouble(a[0]));
                case "floor": Args(f, 1); return exact ? (object)Math.Floor(ToDecimal(a[0])) : Math.Floor(Convert.ToDouble(a[0]));
                case "truncate": Args(f, 1); return exact ? (object)Math.Truncate(ToDecimal(a[0])) : Math.Truncate(Convert.ToDouble(a[0]));
                // Returns an int (-1, 0 or 1) whichever path is taken.
                case "sign": Args(f, 1); return exact ? Math.Sign(ToDecimal(a[0])) : Math.Sign(Convert.ToDouble(a[0]));
                case "round":
                    Args(f, 2);
                    MidpointRounding mr = (Options & EvaluateOptions.RoundAwayFromZero) == EvaluateOptions.RoundAwayFromZero ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven;
                    return exact ? (object)Math.Round(ToDecimal(a[0]), (int)ToLong(a[1]), mr) : Math.Round(Convert.ToDouble(a[0]), (int)ToLong(a[1]), mr);
                // Returns the argument itself, not a converted value. So Max(1, 2.5) is the
                // decimal 2.5, Max(2, 1) is the int 2, and a tie returns the first argument.
                case "max": Args(f, 2); return Compare(a[0], a[1]) >= 0 ? a[0] : a[1];
                case "min": Args(f, 2); return Compare(a[0], a[1]) <= 0 ? a[0] : a[1];
                // These work in double only, so Pow(2, 3) is the double 8. Any later arithmetic
                // with it is double too.
                case "pow": Args(f, 2); return Math.Pow(Convert.ToDouble(a[0]), Convert.ToDouble(a[1]));
                case "sqrt": Args(f, 1); return Math.Sqrt(Convert.ToDouble(a[0]));
                case "exp": Args(f, 1); return Math.Exp(Convert.ToDouble(a[0]));
                // The base is the second argument, so Log(8, 2) is 3.
                case "log": Args(f, 2); return Math.Log(Convert.ToDouble(a[0]), Convert.ToDouble(a[1]));
                case "log10": Args(f, 1); return Math.Log10(Convert.ToDouble(a[0]));
                case "sin": Args(f, 1); return Math.Sin(Convert.ToDouble(a[0]));
                case "cos": Args(f, 1); return Math.Cos(Convert.ToDouble(a[0]));
                case "tan": Args(f, 1); return Math.Tan(Convert.ToDouble(a[0]));
                case "asin": Args(f, 1); return Math.Asin(Convert.ToDouble(a[0]));
                case "acos": Args(f, 1); return Math.Acos(Convert.ToDouble(a[0]));
                case "atan": Args(f, 1); return Math.Atan(Convert.ToDouble(a[0]));
                case "ieeeremainder": Args(f, 2); return Math.IEEERemainder(Convert.ToDouble(a[0]), Convert.ToDouble(a[1]));
            }
            throw new ArgumentException("Function '" + f.name + "' not found.");
        }

        static void Args(FunctionNode f, int count)
        {
            // The count must match exactly, with no optional arguments. Round therefore always
            // needs both the value and the number of digits.
            if (f.args.Count != count)
                throw new ArgumentException(f.name + "() takes " + count + " argument(s).");
        }

        #endregion
    }
}
