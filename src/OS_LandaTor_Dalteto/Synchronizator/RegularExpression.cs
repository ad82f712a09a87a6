/*
 * Three public string fields: an expression, its regular expression and a return mask.
 */
#region Using Directives


#endregion

namespace OS_LandaTor_Dalteto.Synchronizator
{
	class RegularExpression
	{
		#region Public Fields

		public string expresion;
		public string regularexpression;
		public string returnmask;

		#endregion
	}
}
