/*
 * Turns script source text into tokens one call at a time: GetToken returns a TokenType and leaves
 * the token's text in strTok, an integer literal's value in intTok, and its start offset in
 * tokPosition. Every read goes through GetNextChar, which serves pushed-back characters before the
 * source, so the one-character lookahead used for operators such as "<<=" is undone with
 * UngetChar. A caller can push back a whole token with UngetToken. Errors are thrown as
 * AQSCompileError, with the tokenizer itself passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Gartevex.Engine.AQScript {

	/// <summary>
	/// States of the GetToken loop: between tokens, inside a string literal, just after a backslash
	/// in a literal, and inside a word or number.
	/// </summary>
	enum TokanizerState {
		space, str, stresc, var
	}

	internal class AQSTokanizer {
		private string src;
		/// <summary>
		/// Index of the next unread character in src; it only moves forward.
		/// </summary>
		private int nextchar;
		/// <summary>
		/// Characters pushed back for rereading, last pushed read first; it can hold -1, so end of
		/// input is seen again.
		/// </summary>
		private Stack<int> UngetChars;
		/// <summary>
		/// Tokens pushed back by UngetToken; only the type is kept, not strTok or intTok.
		/// </summary>
		private Stack<TokenType> UngetTokens;

		public string strTok;
		public int intTok;
		/// <summary>
		/// A word that matches an entry exactly returns that keyword token instead of varname; the
		/// default string comparer makes the match case-sensitive, so "If" is a varname.
		/// </summary>
		static Dictionary<string, TokenType> keywords = new Dictionary<string, TokenType>() { 
			{ "if", TokenType.cmd_if }, { "else", TokenType.cmd_else }, { "for", TokenType.cmd_for }, { "while", TokenType.cmd_while },{ "vars", TokenType.cmd_vars },
			{ "int", TokenType.cmd_int },{ "string", TokenType.cmd_string },{ "amount", TokenType.cmd_amount },
			{ "func", TokenType.cmd_func },{ "returntype", TokenType.cmd_returntype },
			{ "return", TokenType.cmd_return } 
		};


		public int curline = 1;
		public int tokPosition;

		public AQSTokanizer(string src) {
			this.src = src;
			this.nextchar = 0;
			curline = 1;
			UngetChars = new Stack<int>();
			UngetTokens = new Stack<TokenType>();
		}

		/// <summary>
		/// Returns the next character as an int, or -1 once src is used up and no pushed-back
		/// characters remain.
		/// </summary>
		private int GetNextChar() {
			if (UngetChars.Count > 0)
				return UngetChars.Pop();
			if (nextchar >= src.Length) {
				return -1;
			}
			return src[nextchar++];
		}

		private void UngetChar(int cc) {
			UngetChars.Push(cc);
		}

	
		/// <summary>
		/// The next GetToken call returns tok without lexing; strTok and intTok are left untouched,
		/// so they still describe the token lexed last.
		/// </summary>
		public void UngetToken(TokenType tok) {
			UngetTokens.Push(tok);
		}


		private bool IsKeyWord(string s, out TokenType tok) {
			if (keywords.ContainsKey(s)) {
				tok = keywords[s];
				return true;
			}
			tok = TokenType.none;
			return false;
		}

		public TokenType GetToken() {
			TokanizerState state;
			int input;
			// Capacity is capped at 10000 characters, so a longer string literal or word makes
			// Append throw ArgumentOutOfRangeException.
			StringBuilder sb = new StringBuilder(1000, 10000);

			if (UngetTokens.Count > 0)
				return UngetTokens.Pop();

			strTok = "";
			sb.Length = 0;

			state = TokanizerState.space;
			// Start offset of the token; skipped spaces, tabs, carriage returns and newlines move
			// it forward.
			tokPosition = nextchar;
			while (true) {
				input = GetNextChar();

				switch (state) {
					case TokanizerState.space:

						switch (input) {
							case -1://eof
								strTok = "<End Of File>";
								return TokenType.eof;

							case '\n':
								curline++;
								tokPosition++;
								break;
							case '"':
								state = TokanizerState.str;
								break;
							case ' ':
							case '\t':
							case '\r':
								tokPosition++;
								break;

							default:
								// Letters, digits, '_', '$', '#' and '.' all start a word, so
								// numbers such as 12 or 1.5 and names such as a.b all go through
								// the same var state.
								if ((input >= 'a' && input <= 'z') ||
									 (input >= 'A' && input <= 'Z') ||
									 (input >= '0' && input <= '9') ||
									 input == '_' || input == '$' || input == '#' || input == '.') {
									sb.Append((char)input);
									state = TokanizerState.var;
									break;
								}
								// For multi-character operators one more character is read, and if
								// it does not extend the operator it is pushed back, so the
								// longest match wins: "<<=" gives assign_lshift, while "<<5" gives
								// lshift and leaves 5 for the next call.
								switch (input) {
									case ':':
										strTok = ":";
										return TokenType.colon;
									case '[':
										// '[' directly followed by ']' is one arrayref token; "[
										// ]" with a space between gives sqbOpen and then sqbClose.
										input = GetNextChar();
										if (input == ']') {
											strTok = "[]";
											return TokenType.arrayref;
										}
										UngetChar(input);
										strTok = "[";
										return TokenType.sqbOpen;
									case ']':
										strTok = "]";
										return TokenType.sqbClose;
									case '{':
										strTok = "{";
										return TokenType.start;
									case '}':
										strTok = "}";
										return TokenType.end;
									case ';':
										strTok = ";";
										return TokenType.semicolan;
									case ')':
										strTok = ")";
										return TokenType.roudbClose;
									case '(':
										strTok = "(";
										return TokenType.roudbOpen;
									case ',':
										strTok = ",";
										return TokenType.comma;
									case '&':
										input = GetNextChar();
										if (input == '=') {
											strTok = "&=";
											return TokenType.assign_and;
										}
										else if (input == '&') {
											strTok = "&&";
											return TokenType.and;
										}
										else {
											UngetChar(input);
											strTok = "&";
											return TokenType.bit_and;
										}

									case '|':
										input = GetNextChar();
										if (input == '=') {
											strTok = "|=";
											return TokenType.assign_or;
										}
										else if (input == '|') {
											strTok = "||";
											return TokenType.or;
										}
										else {
											UngetChar(input);
											strTok = "|";
											return TokenType.bit_or;
										}
									case '^':
										input = GetNextChar();
										if (input == '=') {
											strTok = "^=";
											return TokenType.assign_xor;
										}
										else {
											UngetChar(input);
											strTok = "^";
											return TokenType.bit_xor;
										}
									case '<':
										input = GetNextChar();
										if (input == '=') {
											strTok = "<=";
											return TokenType.less_equal;
										}
										else if (input == '<') {
											input = GetNextChar();
											if (input == '=') {
												strTok = "<<=";
												return TokenType.assign_lshift;
											}
											else {
												UngetChar(input);
												strTok = "<<";
												return TokenType.lshift;
											}
										}
										else {
											UngetChar(input);
											strTok = "<";
											return TokenType.less;
										}
									case '>':
										input = GetNextChar();
										if (input == '=') {
											strTok = ">=";
											return TokenType.greater_equal;
										}
										else if (input == '>') {
											input = GetNextChar();
											if (input == '=') {
												strTok = ">>=";
												return TokenType.assign_rshift;
											}
											else {
												UngetChar(input);
												strTok = ">>";
												return TokenType.rshift;
											}
										}
										else {
											UngetChar(input);
											strTok = ">";
											return TokenType.greater;
										}
									case '=':
										input = GetNextChar();
										if (input == '=') {
											strTok = "==";
											return TokenType.equal;
										}
										else {
											UngetChar(input);
											strTok = "=";
											return TokenType.assign;
										}
									case '!':
										input = GetNextChar();
										if (input == '=') {
											strTok = "!=";
											return TokenType.not_equal;
										}
										else {
											UngetChar(input);
											strTok = "!";
											return TokenType.not;
										}
									case '*':
										input = GetNextChar();
										if (input == '=') {
											strTok = "*=";
											return TokenType.assign_mul;
										}
										else {
											UngetChar(input);
											strTok = "*";
											return TokenType.mul;
										}
									case '/':
										input = GetNextChar();
										if (input == '=') {
											strTok = "/=";
											return TokenType.assign_div;
										}
										else {
											UngetChar(input);
											strTok = "/";
											return TokenType.div;
										}
									case '%':
										input = GetNextChar();
										if (input == '=') {
											strTok = "%=";
											return TokenType.assign_mod;
										}
										else {
											UngetChar(input);
											strTok = "%";
											return TokenType.mod;
										}
									case '+':
										input = GetNextChar();
										if (input == '=') {
											strTok = "+=";
											return TokenType.assign_plus;
										}
										else if (input == '+') {
											strTok = "++";
											return TokenType.plusplus;
										}
										else {
											UngetChar(input);
											strTok = "+";
											return TokenType.plus;
										}
									// '-' is never part of a word, so "-5" gives minus and then
									// const_int 5.
									case '-':
										input = GetNextChar();
										if (input == '=') {
											strTok = "-=";
											return TokenType.assign_minus;
										}
										else if (input == '-') {
											strTok = "--";
											return TokenType.minusminus;
										}
										else {
											UngetChar(input);
											strTok = "-";
											return TokenType.minus;
										}
									case '~':
										strTok = "~";
										return TokenType.bit_not;
									default:
										// input is an int here, so the message shows the
										// character's numeric code.
										throw new AQSCompileError(this, "Unexpected Character " + input);
								}

						}
						break;

					// Collects the literal's characters until the closing quote; strTok gets the
					// text with escapes already applied and without the quotes.
					case TokanizerState.str:
						if (input == '"') {
							strTok = sb.ToString();
							return TokenType.const_str;
						}


						if (input == -1)
							throw new AQSCompileError(this, "Unexpected end of file while looking for \"");

						if (input == '\\') {
							state = TokanizerState.stresc;
							break;
						}

						sb.Append((char)input);

						break;

					case TokanizerState.stresc:
						if (input == -1)
							throw new AQSCompileError(this, "Unexpected end of file while looking for \"");

						// \t, \n, \r, \\ and \" become their characters; after \b, \f or any other
						// character the backslash and that character both add nothing.
						switch (input) {
							case 't':
								sb.Append('\t');
								break;
							case 'n':
								sb.Append('\n');
								break;
							case 'r':
								sb.Append('\r');
								break;
							case 'b':
								break;
							case 'f':
								break;
							case '\\':
								sb.Append('\\');
								break;
							case '"':
								sb.Append('"');
								break;
						}
						state = TokanizerState.str;
						break;

					// Reads while the character still belongs to a word; the first other
					// character, or -1 at end of input, is pushed back for the next call.
					case TokanizerState.var:
						if ((input >= 'a' && input <= 'z') ||
							 (input >= 'A' && input <= 'Z') ||
							 (input >= '0' && input <= '9') ||
							 input == '_' || input == '$' || input == '#' || input == '.') {
							sb.Append((char)input);
							break;
						}

						TokenType tok;
						UngetChar(input);
						strTok = sb.ToString();
						// Keywords are tested first, then Int32, then Double: "42" gives const_int
						// with intTok 42, "1.5" or "99999999999" fail Int32 and give const_float,
						// and "a.b" or "9x" fail both and give varname. A failed Int32.TryParse
						// sets intTok to 0.
						if (IsKeyWord(strTok, out tok)) {
							return tok;
						}

						if (Int32.TryParse(strTok, out intTok)) {
							return TokenType.const_int;
						}
						double d;
						// The parsed double is discarded; only the token type and strTok carry the
						// literal.
						if (Double.TryParse(strTok, out d)) {
							return TokenType.const_float;
						}

						return TokenType.varname;

				}

			}
		}
	}
}
