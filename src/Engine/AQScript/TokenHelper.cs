/*
 * Helpers for the parser: toVarType turns a declaration keyword token into its AQSVarType, and
 * IsIntAssignment tells whether a token can serve as the operator of an integer assignment.
 */
namespace Gartevex.Engine.AQScript {
	internal static class TokenHelper {

		/// <summary>
		/// Only the four type keywords map; any other token throws an AQSCompileError built from
		/// tz, so cmd_func gives the message "Unknown type cmd_func".
		/// </summary>
		public static AQSVarType toVarType(AQSTokanizer tz, TokenType type) {
			switch (type) {
				case TokenType.cmd_vars: return AQSVarType.vt_var;
				case TokenType.cmd_amount: return AQSVarType.vt_amount;
				case TokenType.cmd_int: return AQSVarType.vt_int;
				case TokenType.cmd_string: return AQSVarType.vt_string;
			}
			throw new AQSCompileError(tz, "Unknown type " + type);
		}

		/// <summary>
		/// True for plain "=" and for every compound assignment token, "/=" among them, that an
		/// integer variable takes.
		/// </summary>
		internal static bool IsIntAssignment(TokenType tok) {
			return tok == TokenType.assign 
				|| tok == TokenType.assign_and
				|| tok == TokenType.assign_or
				|| tok == TokenType.assign_xor
				|| tok == TokenType.assign_lshift
				|| tok == TokenType.assign_rshift
				|| tok == TokenType.assign_mul
				|| tok == TokenType.assign_div
				|| tok == TokenType.assign_mod
				|| tok == TokenType.assign_plus
				|| tok == TokenType.assign_minus
				;
		}
	}
}
