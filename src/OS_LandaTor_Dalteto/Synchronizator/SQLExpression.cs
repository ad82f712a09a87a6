/*
 * Describes one SQL expression node. It holds an expression-type code, a left side and a right
 * side, and an operator code, plus a list of child SQLExpression objects. Each side is a value
 * string with an ExpressionElements type code. The five-argument constructor sets the type and
 * both sides. The operator is never set by a constructor and stays Equal. With the parameterless
 * constructor, both sides stay empty strings typed Empty.
 */
#region Using Directives

using static EvraDor.Synchronizator.Classes.SE;
using System.Collections.Generic;

#endregion

namespace OS_LandaTor_Dalteto.Synchronizator
{
	class SQLExpression
	{
		#region Private Fields

		private int SQLExpressionType;
		private List<SQLExpression> SQLExpressions = new List<SQLExpression>();

		#endregion

		#region Public Constructors

		public SQLExpression()
		{
		}

		public SQLExpression(int _iSQLExpressionType,
						 string _sLeftSide,
						 int _iLeftSideType,
						 string _sRightSide,
						 int _iRightSideType)
		{
			SQLExpressionType = _iSQLExpressionType;

			sLeftSideValue = _sLeftSide;
			iLeftSideType = _iLeftSideType;

			sRightSideValue = _sRightSide;
			iRightSideType = _iRightSideType;
		}

		#endregion

		#region Private Fields

		private string sLeftSideValue = "";
		private int iLeftSideType = (int)POGConstants.ExpressionElements.Empty;

		#endregion

		#region Private Fields

		private string sRightSideValue = "";
		private int iRightSideType = (int)POGConstants.ExpressionElements.Empty;

		#endregion

		#region Private Fields

		private int iOperatorType = (int)POGConstants.ExpressionOperators.Equal;

		#endregion
	}
}
