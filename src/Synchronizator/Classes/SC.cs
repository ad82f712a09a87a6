/*
 * Picks one of six fixed configurations, stores it in SG.Config and prepares the data folder it
 * names. The configuration type decides only three things: a database file-name prefix (none,
 * TEST_ or DEVEL_), the install directory (live or debug) and whether databases are locked. The
 * server URLs are identical in every case. After the switch an environment variable may replace
 * the sync URL. The folder is then created and, on request, the three shared database files are
 * removed. Security.Init writes passwords into SG.Config, so it depends on init having set it
 * first.
 */
using OS_LandaTor_Dalteto.G;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using System;
using System.IO;
using System.Windows;

namespace EvraDor.Synchronizator.Classes {
	public static class SC {
		/// <summary>
		/// Test and Devel also use the live directory; only the *_debug types switch to the debug
		/// one.
		/// </summary>
		private const string csDirectoryLIVE = "LandatorDalteto";
		private const string csDirectoryDEBUG = "LandatorDalteto-debug";

		/// <summary>
		/// These are base names. Test and Devel prepend their prefix, so Test gives TEST_public.db,
		/// TEST_private.db and so on.
		/// </summary>
		private const string csPrivateDBName = "private.db";
		private const string csLocalDBName = "local.db";
		private const string csPublicDBName = "public.db";
		private const string csSyncDBName = "sync.db";

		private const string csTESTPrefix = "TEST_";
		private const string csDEVELPrefix = "DEVEL_";
		private const bool bAddUserExtIDToName = true;

		/// <summary>
		/// Returns false only when the data folder cannot be created. A configType outside the six
		/// cases leaves SG.Config as it was.
		/// </summary>
		public static bool init(GE.ConfigType _configType, bool bdeletedatabases) {
			switch (_configType) {
				case GE.ConfigType.Live:
					// Live uses bare file names, the live directory and locked databases.
					SG.Config = new OS_Config() {
						WebServerURL = "http://devel.sync-host.example/external/xmlpogsync/",
						WebServerActivityURL = "http://app.sync-host.example/activity",
						Public = new OS_DBConfig(csPublicDBName),
						Private = new OS_DBConfig(csPrivateDBName),
						Sync = new OS_DBConfig(csSyncDBName),
						Private_Individual = new OS_DBConfig(csPrivateDBName, true),
						Local_Individual = new OS_DBConfig(csLocalDBName, true),
						Sync_Individual = new OS_DBConfig(csSyncDBName, true),
						InstallDirectory = csDirectoryLIVE,
						LockDatabases = true
					};
					break;
				case GE.ConfigType.Test:
					SG.Config = new OS_Config() {
						WebServerURL = "http://devel.sync-host.example/external/xmlpogsync/",
						WebServerActivityURL = "http://app.sync-host.example/activity",
						Public = new OS_DBConfig(csTESTPrefix + csPublicDBName),
						Private = new OS_DBConfig(csTESTPrefix + csPrivateDBName),
						Sync = new OS_DBConfig(csTESTPrefix + csSyncDBName),
						Private_Individual = new OS_DBConfig(csTESTPrefix + csPrivateDBName, true),
						Local_Individual = new OS_DBConfig(csTESTPrefix + csLocalDBName, true),
						Sync_Individual = new OS_DBConfig(csTESTPrefix + csSyncDBName, true),
						InstallDirectory = csDirectoryLIVE,
						LockDatabases = true
					};
					break;
				case GE.ConfigType.Devel:
					SG.Config = new OS_Config() {
						WebServerURL = "http://devel.sync-host.example/external/xmlpogsync/",
						WebServerActivityURL = "http://app.sync-host.example/activity",
						Public = new OS_DBConfig(csDEVELPrefix + csPublicDBName),
						Private = new OS_DBConfig(csDEVELPrefix + csPrivateDBName),
						Sync = new OS_DBConfig(csDEVELPrefix + csSyncDBName),
						Private_Individual = new OS_DBConfig(csDEVELPrefix + csPrivateDBName, true),
						Local_Individual = new OS_DBConfig(csDEVELPrefix + csLocalDBName, true),
						Sync_Individual = new OS_DBConfig(csDEVELPrefix + csSyncDBName, true),
						InstallDirectory = csDirectoryLIVE,
						LockDatabases = true
					};
					break;
				// Live_debug matches Live except for the debug directory and unlocked databases.
				// Test_debug and Devel_debug differ from Test and Devel in the same way.
				case GE.ConfigType.Live_debug:
					SG.Config = new OS_Config() {
						WebServerURL = "http://devel.sync-host.example/external/xmlpogsync/",
						WebServerActivityURL = "http://app.sync-host.example/activity",
						Public = new OS_DBConfig(csPublicDBName),
						Private = new OS_DBConfig(csPrivateDBName),
						Sync = new OS_DBConfig(csSyncDBName),
						Private_Individual = new OS_DBConfig(csPrivateDBName, true),
						Local_Individual = new OS_DBConfig(csLocalDBName, true),
						Sync_Individual = new OS_DBConfig(csSyncDBName, true),
						InstallDirectory = csDirectoryDEBUG,
						LockDatabases = false
					};
					break;
				case GE.ConfigType.Test_debug:
					SG.Config = new OS_Config() {
						WebServerURL = "http://devel.sync-host.example/external/xmlpogsync/",
						WebServerActivityURL = "http://app.sync-host.example/activity",
						Public = new OS_DBConfig(csTESTPrefix + csPublicDBName),
						Private = new OS_DBConfig(csTESTPrefix + csPrivateDBName),
						Sync = new OS_DBConfig(csTESTPrefix + csSyncDBName),
						Private_Individual = new OS_DBConfig(csTESTPrefix + csPrivateDBName, true),
						Local_Individual = new OS_DBConfig(csTESTPrefix + csLocalDBName, true),
						Sync_Individual = new OS_DBConfig(csTESTPrefix + csSyncDBName, true),
						InstallDirectory = csDirectoryDEBUG,
						LockDatabases = false
					};
					break;
				case GE.ConfigType.Devel_debug:
					SG.Config = new OS_Config() {
						WebServerURL = "http://devel.sync-host.example/external/xmlpogsync/",
						WebServerActivityURL = "http://app.sync-host.example/activity",
						Public = new OS_DBConfig(csDEVELPrefix + csPublicDBName),
						Private = new OS_DBConfig(csDEVELPrefix + csPrivateDBName),
						Sync = new OS_DBConfig(csDEVELPrefix + csSyncDBName),
						Private_Individual = new OS_DBConfig(csDEVELPrefix + csPrivateDBName, true),
						Local_Individual = new OS_DBConfig(csDEVELPrefix + csLocalDBName, true),
						Sync_Individual = new OS_DBConfig(csDEVELPrefix + csSyncDBName, true),
						InstallDirectory = csDirectoryDEBUG,
						LockDatabases = false
					};
					break;
			}
			// EVRADOR_SYNC_URL points the synchronisation at another server, such as the stand-in on this machine.
			string sSyncUrl = Environment.GetEnvironmentVariable("EVRADOR_SYNC_URL");
			// A missing or empty variable keeps the URL chosen above; any other value replaces it
			// as given, without checking its form.
			if (!string.IsNullOrEmpty(sSyncUrl)) {
				SG.Config.WebServerURL = sSyncUrl;
			}

			// Pokusíme se vytvořit složku pro data

			try {
				// An existing folder is left untouched. CreateDirectory also builds any missing
				// parent folders in the path.
				if (!Directory.Exists(SG.Config.getFullDirectory())) {
					Directory.CreateDirectory(SG.Config.getFullDirectory());
				}
			} catch (Exception) {
				// The message shows the full path that failed, and returning false skips the
				// database deletion below.
				MessageBox.Show("Nelze vytvořit složka " + SG.Config.getFullDirectory());
				return false;
			}

			// Reached only when the folder exists or was just created.
			if (bdeletedatabases) {
				TryDeleteDatabases();
			}

			return true;
		}

		/// <summary>
		/// Removes only the shared Private, Public and Sync files and leaves the individual
		/// databases set up in init alone. Each delete has its own try, so a file that cannot be
		/// removed does not stop the others, and failures are ignored.
		/// </summary>
		private static void TryDeleteDatabases() {
			try {
				File.Delete(SG.Config.Private.getDBFullPath());
			} catch (Exception) {
			}

			try {
				File.Delete(SG.Config.Public.getDBFullPath());
			} catch (Exception) {
			}

			try {
				File.Delete(SG.Config.Sync.getDBFullPath());
			} catch (Exception) {
			}
		}
	}
}
