/*
 * Builds the process-wide table registry from embedded resources and records whether validation
 * succeeded. init reads the resource set for the current UI culture and registers one PogTableInfo
 * per key containing "class_". It then passes the tables chosen by the ValidateExecute mode to
 * DB.SQLiteValidateTable, setting DB.SyncStatus to Corrupt when a check reports a positive count.
 * Any exception makes init return false with DatabaseValid left false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows.Media.Imaging;
using EvraDor.L;
using OS_LandaTor_Dalteto.G;
using OS_LandaTor_Dalteto.Synchronizator;
using OS_LandaTor_Dalteto.Synchronizator.Classes;

namespace EvraDor.Synchronizator.Classes {
	public static class SG {
		public static bool InitOk {
			get;
		}

		public static bool bAllowIgnoreProxyChange = true;
		public static Dictionary<SE.Icons, BitmapImage> ImageIcons {
			get;
			set;
		}
		public static OS_Config Config {
			get;
			set;
		}
		public static Dictionary<SE.APP_TABLES, PogTableInfo> ExistujiciTabulky = new Dictionary<SE.APP_TABLES, PogTableInfo>();

		private static bool DatabaseValid = false;

		private static ResourceManager MyResourceClass;
		private static ResourceSet resourceSet;


		public static bool isDatabaseValid() {
			return SG.DatabaseValid;
		}

		private static int _tableCount = 0;

		public static int TableCount {
			get {
				return _tableCount;
			}
		}

		/// <summary>
		/// Rebuilds the table map and the count on every call. DatabaseValid becomes true only if
		/// Validate finishes without throwing.
		/// </summary>
		public static bool init(SE.ValidateExecute _exec) {
			DatabaseValid = false;

			MyResourceClass = new ResourceManager(typeof(RES));
			resourceSet = MyResourceClass.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
			ExistujiciTabulky = new Dictionary<SE.APP_TABLES, PogTableInfo>();
			_tableCount = 0;

			try {
				Validate(_exec);
			} catch {
				// někde byla chyba
				return false;
			}

			DatabaseValid = true;

			return true;
		}

		/// <summary>
		/// FULL selects every table. Otherwise a table counts as roaming only when its DATA_Target
		/// is ADMIN_INDIVIDUAL__CLIENT_PRIVATE: ROAMING_DB selects those tables, and any other mode
		/// selects the rest.
		/// </summary>
		private static bool ShouldValidate(PogTableInfo pti, SE.ValidateExecute todo) {
			if (todo == SE.ValidateExecute.FULL) {
				return true;
			}

			bool bRoamingTable = false;

			if (pti.DATA_Target == SE.DATA_DBTarget.ADMIN_INDIVIDUAL__CLIENT_PRIVATE) {
				bRoamingTable = true;
			}

			if (todo == SE.ValidateExecute.ROAMING_DB) {
				return bRoamingTable;
			}

			return !bRoamingTable;
		}

		private static void Validate(SE.ValidateExecute todo) {
			foreach (System.Collections.DictionaryEntry resource in resourceSet) {
				object value = resource.Value;

				// Any key containing class_ counts, and Replace removes every occurrence before
				// the name lookup.
				if (resource.Key.ToString().Contains("class_")) {
					_tableCount++;

					PogTableInfo pti = new PogTableInfo(LC.getTable(resource.Key.ToString().Replace("class_", "")));

					if (!ExistujiciTabulky.ContainsKey(pti.Table)) {
						ExistujiciTabulky.Add(pti.Table, pti);
					} else {
						// Two resources that map to the same table throw here, and init turns that
						// into a false result.
						throw new InvalidOperationException();
					}
					PogFiles.POGFileGetTableParameters(pti, 2, value);
					PogFiles.POGFileGetTableParameters(pti, 0, value);
				}
			}

			foreach (PogTableInfo _pti in ExistujiciTabulky.Values) {
				if (ShouldValidate(_pti, todo)) {
					PogFiles.POGFileInitParameters(_pti);

					// Synced tables get an extra SYNC check. A positive result marks the status
					// Corrupt but does not stop the remaining tables from being checked.
					if (_pti.SyncType == SE.SyncType.Synced && DB.SQLiteValidateTable(SE.ValidatorMode.SYNC, _pti) > 0) {
						DB.SyncStatus = SE.SyncStatusType.Corrupt;
					}

					if (DB.SQLiteValidateTable(SE.ValidatorMode.DATA, _pti) > 0) {
						DB.SyncStatus = SE.SyncStatusType.Corrupt;
					}
				}
			}
		}

		private static void DEL_setInitValues() {
		}

		private static bool DataValidate() {
			foreach (KeyValuePair<SE.APP_TABLES, PogTableInfo> pair in ExistujiciTabulky) {
			}

			return true;
		}
	}
}
