/*
 * Token kinds for the script tokenizer: constants, names, punctuation, operators and cmd_
 * keywords; none is zero, so a default token is none.
 */
namespace Gartevex.Engine.AQScript
{
    public enum TokenType
    {
        none,
        const_str,
        const_int,
        const_float,
        varname,        
        eof,
        colon,
        arrayref,
        sqbOpen, 
        sqbClose,
        start,
        end,
        semicolan,
        comma,
        roudbClose, 
        roudbOpen,
        /// <summary>
        /// Within each operator family the compound-assignment form comes before the plain forms,
        /// for example assign_and, and, bit_and, then assign_or, or, bit_or.
        /// </summary>
        assign_and, 
        and,
        bit_and,
        assign_or, 
        or,
        bit_or, 
        assign_xor,
        bit_xor,   
        less_equal, 
        assign_lshift,
        lshift, 
        less, 
        greater_equal,
        assign_rshift,
        rshift, 
        greater,
        equal, // ==
        assign,       // =
        not_equal,    // !=
        not,      //!
        assign_mul,
        mul,     //*
        assign_div, 
        div,   // /
        assign_mod, 
        mod, //%
        assign_plus, 
        plusplus, 
        plus, 
        assign_minus, 
        minusminus, 
        minus, 
        bit_not,      //~
        /// <summary>
        /// The cmd_ members stand for words such as for, if, else, while, func and return.
        /// </summary>
        cmd_for, 
        cmd_if, 
        cmd_else, 
        cmd_while, 
        cmd_vars,
        cmd_amount, 
        cmd_int, 
        cmd_string,
        cmd_func,
        cmd_returntype,
        cmd_return,
    }
}
