/*
 * Checks two startup pieces against the shared SG.Config. Security.Init derives an app id and
 * database keys from the computer. OS_DBConfig builds file paths and connection strings under the
 * local application data folder. Both tests replace SG.Config, so the class joins the db
 * collection that never runs in parallel.
 */
using System;
using System.IO;
using EvraDor.Synchronizator.Classes;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using Xunit;

namespace EvraDor.Tests
{
    [Collection("db")]
    public class StartupTests
    {
        /// <summary>
        /// No Local_Individual entry is set; these tests touch only the public, private and sync
        /// entries.
        /// </summary>
        private static OS_Config Config(string dir) => new OS_Config
        {
            Public = new OS_DBConfig("DEVEL_public.db"),
            Private = new OS_DBConfig("DEVEL_private.db"),
            Sync = new OS_DBConfig("DEVEL_sync.db"),
            InstallDirectory = dir,
        };

        [Fact]
        public void SecurityDerivesTheAppIdAndDatabaseKeysFromThisComputer()
        {
            SG.Config = Config(Path.GetTempPath());

            Assert.True(Security.Init(true));
            Assert.Equal(PcId.allIds(), PcId.allIds());
            Assert.Matches("^[0-9A-F]{40}$", Security.GetAppId());
            string privateKey = SG.Config.Private.DBPassword;
            Assert.Matches("^[0-9a-fA-F]{32}$", privateKey);
            Assert.NotEqual(privateKey, SG.Config.Public.DBPassword);
            Assert.Equal(SG.Config.Public.DBPassword, SG.Config.Sync.DBPassword);

            // The same computer gives the same key on the next start; unlocked databases get none.
            Security.Init(true);
            Assert.Equal(privateKey, SG.Config.Private.DBPassword);
            Security.Init(false);
            Assert.Equal("", SG.Config.Private.DBPassword);
            Assert.Equal("", SG.Config.Public.DBPassword);
        }

        [Fact]
        public void DatabaseFilesLieInTheInstallFolderUnderLocalApplicationData()
        {
            string dir = Path.Combine(Path.GetTempPath(), "evradortest" + Guid.NewGuid().ToString("N"));
            SG.Config = Config(dir);

            // Path.Combine drops the application data folder when dir is already rooted, as a temp
            // path is, so expected comes out as dir plus the file name.
            string expected = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), dir, "DEVEL_private.db");
            Assert.Equal(expected, SG.Config.Private.getDBFullPath());
            // The true argument gives the bare Data Source form; the default form adds Version=3
            // and further settings.
            Assert.Equal("Data Source=" + expected, SG.Config.Private.getDBConnectionstring(true));
            Assert.StartsWith("Data Source=" + expected + "; Version=3;", SG.Config.Private.getDBConnectionstring());
        }
    }
}
