/*
 * Holds PogTableInfo objects keyed by APP_TABLES value in one public dictionary, which Clear
 * empties so it can be filled again.
 */
#region Using Directives

using static EvraDor.Synchronizator.Classes.SE;
using System.Collections.Generic;

#endregion

namespace OS_LandaTor_Dalteto.Synchronizator
{
	public class PogTables
	{
		#region Public Fields

		public Dictionary<APP_TABLES, PogTableInfo> POGTables = new Dictionary<APP_TABLES, PogTableInfo>();

		#endregion

		#region Public Methods

		public void Clear()
		{
			POGTables.Clear();
		}

		#endregion
	}
}
