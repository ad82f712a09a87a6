using EvraDor.Synchronizator.Classes;

namespace EvraDor.Synchronizator.Classes
{
    /// <summary>
    /// Static Entity (runtime homogenous struct independent to database,SE = Static E....)
    /// Note:
    /// - All items lower case with no delimiter, column name the same as class property
    /// - First column must be id either .. (nvarchar(64) foreign key)
    /// </summary>
    public static class SE
    {
        /// <summary>
        /// SignleUser is pinned to 0, so a zero or default setting means single-user mode.
        /// </summary>
        public enum AppModeType
        {
            SignleUser = 0,
            MultiUser = 1
        }
        /// <summary>
        /// Member names match table names exactly, so the lower-case, undelimited spelling must be
        /// kept. Both agb_vrnnastaveni and agb_vrnnasteveni exist as separate members.
        /// </summary>
        public enum APP_TABLES
        {
            agb_osdatalocal,
            eio_activity,
            eis_salesorderlocal,
            eis_salesorderlinelocal,
            agb_osnedodanezbozilocal,
            eis_pricelist,
            agb_vrnpohyb,
            eis_salesorderline,
            eis_salesorder,
            agb_vrnbodovycenik,
            eis_salesinvoice,
            agb_vrnbodovesety,
            eis_customer,
            eis_contact,
            eis_user,
            agb_vrndealer,
            agb_vrnnastaveni,
            eis_product_categories,
            agb_hlavni,
            agb_osconfig,
            agb_oskalendar,
            agb_oskontakty,
            agb_poradenstvi,
            agb_vrndarekdata,
            agb_vrnnasteveni,
            agb_vrnpodpora,
            agb_vyrobky,
            eis_warehouse,
            eis_vatcode,
            eis_unit,
            eis_termofpayment,
            eis_termofdelivery,
            agb_vrnproductstatusimage,
            sysfiles,
            eis_product,
            eis_eshop,
            eis_category,
            eis_productstatus,
            eis_company,
            eis_currency,
            /// <summary>
            /// Values are positional, so appending here keeps earlier tables' numbers unchanged.
            /// </summary>
            tmp,
            sysinfo,
            eis_activity
        }

        public enum TableType
        {
            Sync,
            Data
        }

        public enum SyncFor
        {
            nobody,
            LandatorUser,
            Client
        }

        /// <summary>
        /// MEMORY is 0, so an unset target defaults to MEMORY, not NONE.
        /// </summary>
        public enum SYNC_DBTarget
        {
            MEMORY,
            NONE,
            /// <summary>
            /// Sync public DB connection
            /// </summary>
            PUBLIC,
            /// <summary>
            /// User has set option Synchronize Validating || Synchronizing xor individual user data access DB
            /// </summary>
            ADMIN_INDIVIDUAL__CLIENT_PUBLIC, 
        }

        /// <summary>
        /// FULL is last; values are positional from FREE at 0.
        /// </summary>
        public enum SyncExecute
        {
            FREE,
            NON_FREE,
            USER_SELECT,
            FREE_AND_USER_SELECT,
            USER_DATA,
            FULL
        }

        public enum SyncType
        {
            Synced,
            Local
        }
        public enum Icons
        {
            iconOCenovaAkce, iconOBodovaAkce, iconODoprodej, iconONovinka, iconODocNedostupne, iconPTV, iconPTisk,
            iconTChemicky, iconTPrirodni, iconTEko, iconPBezProdavace
        }

        public enum SyncStatusType
        {
            OK,
            Corrupt
        }

        /// <summary>
        /// STATIC_DB is 0 and is the default when no value is set.
        /// </summary>
        public enum ValidateExecute
        {
            STATIC_DB,
            ROAMING_DB,
            FULL
        }

        public enum ValidatorMode
        {
            DATA,
            SYNC
        }

        /// <summary>
        /// Abstraction layer for database (app unware of what is acceptable, dbconnection is decided upon current actions)
        /// </summary>
        public enum DATA_DBTarget
        {
            /// <summary>
            /// Download_files data DB was created and opened "MEMORY"/>
            /// </summary>
            MEMORY,
            /// <summary>
            /// At least one checked_out data_db found "PUBLIC"/>
            /// </summary>
            PUBLIC,
            /// <summary>
            /// User checkout his/hers data condition "PRIVATE_ACTIVATED"/>
            /// </summary>
            PRIVATE_ACTIVATED,
            /// <summary>
            /// User has set option Synchronize Validating || Synchronizing xor individual user data access DB "ADMIN_INDIVIDUAL__CLIENT_PRIVATE"/>
            /// </summary>
            ADMIN_INDIVIDUAL__CLIENT_PRIVATE
        }

        /// <summary>
        /// Lighter version of previous enum (to setup target)
        /// </summary>
        public enum DBTargetx
        {
            /// <summary>
            /// Members parallel DATA_DBTarget and SYNC_DBTarget but carry their own numbering, so
            /// values do not convert between these enums by casting.
            /// </summary>
            MEMORY,
            SYNC_PUBLIC,
            SYNC_INDIVIDUAL_OR_PUBLIC,
            DATA_PUBLIC,
            DATA_PRIVATE,
            DATA_INDIVIDUAL_OR_PRIVATE
        }
        /// <summary>
        /// MEMORY is 0 here as in the other target enums, so a default value always selects memory.
        /// </summary>
        public enum DBType
        {
            MEMORY,
            SYNC,
            PUBLIC_DATA,
            PRIVATE_DATA,
            Force_individual_for_write
        }
    }
}
