/*
 * Holds the program's configuration values (web addresses, six database file settings, flags and
 * an install directory name) and builds file paths and SQLite connection strings from them. Every
 * database path is placed under the user's local application data folder joined with
 * Config.InstallDirectory. An individual database setting prefixes its file name with the selected
 * user's external id, so its path changes with the current user.
 */
using System;
using System.IO;

namespace OS_LandaTor_Dalteto.Synchronizator.Classes
{
    using EvraDor.DI;
    using EvraDor.L;
    using static EvraDor.Synchronizator.Classes.SG;

    public class OS_Config
    {
        public string WebServerURL { get; set; }
        public string WebServerActivityURL { get; set; }

        public OS_DBConfig Public { get; set; }
        public OS_DBConfig Private { get; set; }
        public OS_DBConfig Sync { get; set; }
        public OS_DBConfig Sync_Individual { get; set; }
        public OS_DBConfig Private_Individual { get; set; }
        public OS_DBConfig Local_Individual { get; set; }

        public bool LockDatabases { get; set; }

        public string InstallDirectory { get; set; }
        public bool GetImage { get; set; }
        public bool GetPDFInvoice { get; set; }

        /// <summary>
        /// Reads InstallDirectory from Config, not from this instance's own property, so the result
        /// follows whatever Config currently holds.
        /// </summary>
        public string getFullDirectory()
        {
            return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                                                   Config.InstallDirectory);
        }
    }

    public class OS_DBConfig
    {
        /// <summary>
        /// Set only by the constructors that take the bool argument; the others leave it false.
        /// </summary>
        private bool bIndividual = false;

        private string _DBFilesName;

        public OS_DBConfig(string _filename)
        {
            DBFilesName = _filename;
            DBPassword = "";
        }
        public OS_DBConfig(string _filename, bool _Individual)
        {
            DBFilesName = _filename;
            DBPassword = "";
            bIndividual = _Individual;
        }

        public OS_DBConfig(string _filename, string _password)
        {
            DBFilesName = _filename;
            DBPassword = _password;
        }
        public OS_DBConfig(string _filename, string _password, bool _Individual)
        {
            DBFilesName = _filename;
            DBPassword = _password;
            bIndividual = _Individual;
        }

        public string DBFilesName
        {
            // Recomputed on every read. For example, a stored "data.db3" with a selected user id
            // of "42" gives "42-data.db3". With no selected user, the ?. yields null and the
            // result is "-data.db3".
            get => bIndividual ? DI.VM_APP.SelectedUser?.EXTID_eis_user + "-" + _DBFilesName : _DBFilesName;
            set => _DBFilesName = value;
        }

        public string DBPassword { get; set; }


        public string getDBFullPath()
        {
            return Path.Combine(
                                    Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                                                    Config.InstallDirectory),
                                    DBFilesName);
        }

        /// <summary>
        /// Full SQLite form, with Version=3 and cache, page size and synchronous settings appended
        /// to the Data Source path.
        /// </summary>
        public string getDBConnectionstring()
        {
            return "Data Source=" + getDBFullPath() + "; Version=3; PRAGMA cache_size=20000; PRAGMA page_size=32768; PRAGMA synchronous=off";
        }

        /// <summary>
        /// True gives only the Data Source part, and false returns the full form above.
        /// </summary>
        public string getDBConnectionstring(bool bSimple)
        {
            if (bSimple)
                return "Data Source=" + getDBFullPath();

            return getDBConnectionstring();
        }
    }
}
