/*
 * Defines the integer statement nodes that share the AQSStatment base. Each subclass constructor
 * sets the type field to its matching AQSStatType value, so code holding a base reference can
 * switch on type and cast to the right subclass.
 */
namespace Gartevex.Engine.AQScript {
	internal enum AQSStatType {
		stat_AQSSAssignInt, stat_AQSSCallInt, stat_AQSSReturnInt,
	};

	internal class AQSStatment {
		public AQSStatType type;
	}

	internal class AQSSAssignInt : AQSStatment {
		public int symbIndex;
		public AQSIntExpr rhs;
		/// <summary>
		/// Keeps the raw assignment token, such as assign or assign_plus, rather than an
		/// IntOperators value.
		/// </summary>
		public TokenType assignType;

		public AQSSAssignInt(int symbIndex, TokenType assignType, AQSIntExpr rhs) {
			this.symbIndex = symbIndex;
			this.assignType = assignType;
			this.rhs = rhs;
			this.type = AQSStatType.stat_AQSSAssignInt;
		}
	}

	internal class AQSSCallInt : AQSStatment {
		public int funcIndex;
		public AQSCallParams prms;
		/// <summary>
		/// Like the other statements, type is set here to stat_AQSSCallInt.
		/// </summary>
		public AQSSCallInt(int funcIndex, AQSCallParams prms) {
			this.funcIndex = funcIndex;
			this.prms = prms;
			this.type = AQSStatType.stat_AQSSCallInt;
		}
	}



	internal class AQSSReturnInt : AQSStatment {
		public AQSIntExpr rv;
		public AQSSReturnInt(AQSIntExpr rv) {
			this.rv = rv;
			this.type = AQSStatType.stat_AQSSReturnInt;
		}
	}

}
