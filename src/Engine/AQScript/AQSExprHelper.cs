/*
 * Maps lexer token types to IntOperators codes for integer expressions: IsUnrOprrator handles
 * prefix unary tokens and IsIBinOprrator handles the five arithmetic binary ones. Both set opr to
 * none and return false for any other token, so a caller can try one helper and then the other.
 */
namespace Gartevex.Engine.AQScript {
	enum IntOperators { assign, preincr, postincr, predecr, postdecr, lnot, uminus,
				   add, sub, mul, div, mod,
				   lt, lteq, gt, gteq, eq, neq, uremap,
				   bNot, bAnd, bOr, bXor, lShift, rShift,
				   assignAnd, assignOr, assignXor, assignLshift, assignRshift,
				   assignMul, assignDiv, assignMod, assignAdd, assignSub,
				   none
	};


	internal class AQSExprHelper {
		/// <summary>
		/// The same minus token becomes uminus here and sub in IsIBinOprrator, and ++ or -- map
		/// only to the pre forms; which mapping applies depends on the helper the caller picks.
		/// </summary>
		internal static bool IsUnrOprrator(TokenType tok, out IntOperators opr) {
			opr = IntOperators.none;
			switch (tok) {
				case TokenType.minus:
					opr = IntOperators.uminus;
					return true;
				case TokenType.plusplus:
					opr = IntOperators.preincr;
					return true;
				case TokenType.minusminus:
					opr = IntOperators.predecr;
					return true;
				default: return false;
			}
		}

		internal static bool IsIBinOprrator(TokenType tok, out IntOperators opr) {
			opr = IntOperators.none;
			switch (tok) {
				case TokenType.plus:
					opr = IntOperators.add;
					return true;
				case TokenType.minus:
					opr = IntOperators.sub;
					return true;
				case TokenType.mod:
					opr = IntOperators.mod;
					return true;
				case TokenType.div:
					opr = IntOperators.div;
					return true;
				case TokenType.mul:
					opr = IntOperators.mul;
					return true;
				default: return false;
			}
		}
	}


}
