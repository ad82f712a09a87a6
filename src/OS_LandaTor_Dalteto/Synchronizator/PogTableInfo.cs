/*
 * Keeps all per-table state for one synchronized table: a DBEvidioDataTable with its own column
 * dictionaries, and two POG_TableConfig sets (DATA and SYNC), each with a DataTable and column
 * maps. AddColumn registers the schema first. Rows then enter DBEvidioDataTable from XML nodes or
 * from other instances, and are copied or updated into DATA while SYNC records evidioid/isid/MD5
 * pairs. The Actualize methods rebuild the MD5 and ID dictionaries from whichever table is
 * currently loaded, so they must run after the matching read or fill step. Primary-key helpers
 * read column number 0 of a ColumnInfos map, so that column must be registered before any lookup
 * by key.
 */
using static EvraDor.Synchronizator.Classes.SE;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SGU = EvraDor.Synchronizator.Classes.SGU;

namespace OS_LandaTor_Dalteto.Synchronizator
{
    /// <summary>
    /// One instance is created per APP_TABLES value; its targets and sync type are fixed in the
    /// constructor from that value alone.
    /// </summary>
    public class PogTableInfo
    {
        /// <summary>
        /// Set only through set_DATA_Target in the constructor; Local for the activation-required
        /// and agb_osdatalocal tables, Synced otherwise.
        /// </summary>
        public SyncType SyncType;
        /// <summary>
        /// Passed to DB.ReadTable and DB.WriteTable for the SYNC table; NONE for the local tables
        /// classified in set_DATA_Target.
        /// </summary>
        public SYNC_DBTarget SYNC_Target;
        /// <summary>
        /// Passed to DB.ReadTable and DB.WriteTable for the DATA table.
        /// </summary>
        public DATA_DBTarget DATA_Target;
        public APP_TABLES Table;
        public String TableName { get { return Table.ToString(); } }
        public Boolean isActivationRequired { get;set;}
        /// <summary>
        /// Keys are values of the TableName+"id" column, or the id attribute of an XML node; values
        /// come from Functions.DataRowToMD5 or the node's hash attribute.
        /// </summary>
        public Dictionary<String, String> DBEvidioMD5;                          //Datova tabulka se zapisanymi hodnotami MD5 zazanmu v EVIDIu
        /// <summary>
        /// Keyed by the DATA primary key value; rebuilt from scratch by DBISMD5Actualize.
        /// </summary>
        public Dictionary<String, String> DBISMD5;
        public POG_TableConfig SYNC { get; set; }
        public POG_TableConfig DATA { get; set; }
        /// <summary>
        /// Built from SYNC.DataTable rows, evidioid to isid; on duplicate keys the first row wins.
        /// </summary>
        public Dictionary<String, String> DBEvidioIDToISID;
        /// <summary>
        /// Reverse of DBEvidioIDToISID, built the same way from the same SYNC rows.
        /// </summary>
        public Dictionary<String, String> DBISIDToEvidioID;
        public DataTable DBEvidioDataTable;
        public List<APP_TABLES> ChildTables;
        public List<APP_TABLES> ParentTables;
        public Dictionary<String, int> DBEvidioColumnNames;          // Jmena sloupcu ulozena v tabulce pod klicem jmenem sloupce
        /// <summary>
        /// Maps the camel-case name to the same column number as DBEvidioColumnNames;
        /// CreateDataRowFromXmlNode matches XML child element names against these keys.
        /// </summary>
        public Dictionary<String, int> DBEvidioColumnNamesCamel;
        /// <summary>
        /// Column number to name, data type and format; CreateDataRowFromXmlNode uses the data type
        /// to pick the conversion for each cell.
        /// </summary>
        public Dictionary<int, PogTableColumn> DBEvidioColumnInfos;

        /// <summary>
        /// Index name to its column list; AddIndex rejects a repeated name with code -3.
        /// </summary>
        public Dictionary<String, List<String>> Indexes;
        /// <summary>
        /// Filled only by AddDataRow, keyed by the caller's integer id.
        /// </summary>
        public Dictionary<int, PogTableDataRow> DataRows;

        

        /// <summary>
        /// Passed as iFunction or _EvidioToConsttype: copy values unchanged between tables of the
        /// same shape.
        /// </summary>
        public const int consEvidiotoEvidio = 0;
        /// <summary>
        /// Selects the conversion into DATA, in which a column named "content" is Base64-decoded.
        /// </summary>
        public const int consEvidiotoIS = 1;

        /// <summary>
        /// Marks four tables Local and every other table Synced; the constructor assigns SyncType
        /// through set_DATA_Target instead.
        /// </summary>
        private void set_SyncType()
        {
            switch (Table)
            {
                case APP_TABLES.sysinfo:
                case APP_TABLES.eis_activity:
                case APP_TABLES.eis_salesorderlocal:
                case APP_TABLES.eis_salesorderlinelocal:
                    SyncType = SyncType.Local;
                    break;
                default:
                    SyncType = SyncType.Synced;
                    break;
            }
        }

        /// <summary>
        /// Classifies Table into one of five cases that together decide DATA_Target, SYNC_Target,
        /// SyncType and isActivationRequired. For example, eis_customer gets PRIVATE_ACTIVATED
        /// data, PUBLIC sync, Synced and no activation, while an unlisted table falls into the
        /// default PUBLIC/PUBLIC case. Local tables get SYNC_Target NONE.
        /// </summary>
        private void set_DATA_Target()
        {
            switch (Table)
            {
                case APP_TABLES.eio_activity:
                case APP_TABLES.eis_salesorderlocal:
                case APP_TABLES.eis_salesorderlinelocal:
                case APP_TABLES.agb_osnedodanezbozilocal:
                    isActivationRequired = true;
                    SyncType = SyncType.Local;
                    DATA_Target = DATA_DBTarget.ADMIN_INDIVIDUAL__CLIENT_PRIVATE;
                    SYNC_Target = SYNC_DBTarget.NONE;
                    break;
                case APP_TABLES.agb_osdatalocal:
                    SyncType = SyncType.Local;
                    DATA_Target = DATA_DBTarget.PRIVATE_ACTIVATED;
                    SYNC_Target = SYNC_DBTarget.NONE;
                    isActivationRequired = false;
                    break;
                case APP_TABLES.eis_pricelist:
                case APP_TABLES.agb_vrnpohyb:
                case APP_TABLES.eis_salesorderline:
                case APP_TABLES.eis_salesorder:
                case APP_TABLES.agb_vrnbodovycenik:
                case APP_TABLES.eis_salesinvoice:
                case APP_TABLES.agb_vrnbodovesety:
                    isActivationRequired = true;
                    SyncType = SyncType.Synced;
                    DATA_Target = DATA_DBTarget.ADMIN_INDIVIDUAL__CLIENT_PRIVATE;
                    SYNC_Target = SYNC_DBTarget.ADMIN_INDIVIDUAL__CLIENT_PUBLIC;
                    break;
                case APP_TABLES.eis_customer:
                case APP_TABLES.eis_contact:
                case APP_TABLES.eis_user:
                case APP_TABLES.agb_vrndealer:
                    DATA_Target = DATA_DBTarget.PRIVATE_ACTIVATED;
                    SYNC_Target = SYNC_DBTarget.PUBLIC;
                    SyncType = SyncType.Synced;
                    isActivationRequired = false;
                    break;
                default:
                    isActivationRequired = false;
                    SyncType = SyncType.Synced;
                    DATA_Target = DATA_DBTarget.PUBLIC;
                    SYNC_Target = SYNC_DBTarget.PUBLIC;
                    break;
            }
        }

        /// <summary>
        /// Table must be assigned before set_DATA_Target because that switch reads it. Every
        /// dictionary, list and DataTable is created empty here, so the Add and Actualize methods
        /// can run without null checks; both DataTables take TableName as their name.
        /// </summary>
        public PogTableInfo(APP_TABLES _table)
        {
            this.Table = _table;
            set_DATA_Target();

            // DATA and SYNC get separate, empty column maps; AddColumn later fills DATA when _Type
            // is 2 and SYNC for any _Type other than 0 or 2.
            DATA = new POG_TableConfig { ColumnInfos = new Dictionary<int, PogTableColumn>(), ColumnNames = new Dictionary<string, int>(), ColumnNamesCamel = new Dictionary<string, int>(), DataTable = new DataTable(TableName) };
            SYNC = new POG_TableConfig { ColumnInfos = new Dictionary<int, PogTableColumn>(), ColumnNames = new Dictionary<string, int>(), ColumnNamesCamel = new Dictionary<string, int>(), DataTable = new DataTable(TableName) };
            DBEvidioColumnNames = new Dictionary<string, int>();
            DBEvidioColumnNamesCamel = new Dictionary<string, int>();
            DBEvidioColumnInfos = new Dictionary<int, PogTableColumn>();
            Indexes = new Dictionary<string, List<string>>();
            DataRows = new Dictionary<int, PogTableDataRow>();
            DBEvidioDataTable = new DataTable(TableName);
            DBEvidioMD5 = new Dictionary<string, String>();
            DBISMD5 = new Dictionary<string, String>();
            ChildTables = new List<APP_TABLES>();
            ParentTables = new List<APP_TABLES>();
            DBISIDToEvidioID = new Dictionary<string, String>();
            DBEvidioIDToISID = new Dictionary<string, String>();
        }

        /// <summary>
        /// Replaces SYNC.DataTable with the table DB.ReadTable returns; the ID-map actualizers
        /// iterate these rows, so this should run before them.
        /// </summary>
        public void Datatable_SYNC_Read()
        {
            this.SYNC.DataTable = DB.ReadTable(SYNC_Target, TableName);
        }

        /// <summary>
        /// Replaces DATA.DataTable; DBISMD5Actualize and the DBIS row lookups read this table.
        /// </summary>
        public void Datatable_DATA_Read()
        {
            this.DATA.DataTable = DB.ReadTable(DATA_Target, TableName);
        }

        /// <summary>
        /// Hands the whole instance to DB.WriteTable with ValidatorMode.SYNC and the SYNC target.
        /// </summary>
        public void Datatable_SYNC_Write()
        {
            DB.WriteTable(ValidatorMode.SYNC, this.SYNC_Target, this);
        }

        /// <summary>
        /// Same as the SYNC write, but with ValidatorMode.DATA and DATA_Target.
        /// </summary>
        public void Datatable_DATA_Write()
        {
            DB.WriteTable(ValidatorMode.DATA, this.DATA_Target, this);
        }

        /// <summary>
        /// Rebuilds DBISMD5 from DATA rows. The key is the value of column number 0 in
        /// DATA.ColumnInfos, and the value hashes the columns in DATA.ColumnNames. An empty table
        /// gives an empty map, and a repeated key is reported as code -44.
        /// </summary>
        public void DBISMD5Actualize()
        {
            DBISMD5 = new Dictionary<string, string>();
            foreach (DataRow r in DATA.DataTable.Rows)
            {
                String sID = r[DBISPrimaryKeyName()].ToString();
                String sMD5 = Functions.DataRowToMD5(r, DATA.ColumnNames);
                if (!(DBISMD5.ContainsKey(sID)))
                    DBISMD5.Add(sID, sMD5);
                else
                    ErrorCodes.RaiseException(-44, "ID v IS se opakuje - duplicitni ID");
            }
        }

      

        /// <summary>
        /// Example: a SYNC row with evidioid "15" and isid "7" yields the entry "15" to "7".
        /// </summary>
        public void DBEvidioIDToISIDActualize()
        {
            DBDictionaryActualize_default(ref DBEvidioIDToISID, "evidioid", "isid");
        }
        /// <summary>
        /// With the same row, this map gets "7" to "15".
        /// </summary>
        public void DBISIDToEvidioIDActualize()
        {
            DBDictionaryActualize_default(ref DBISIDToEvidioID, "isid", "evidioid");
        }

        /// <summary>
        /// ref is needed because a new dictionary is assigned to the parameter; without it the
        /// caller's field would keep the old map. Later rows with an already-seen key are skipped
        /// silently, unlike the -44 check in the MD5 actualizers.
        /// </summary>
        private void DBDictionaryActualize_default(ref Dictionary<String, String> _destination, String _KeyString, String _ValueString)
        {
            _destination = new Dictionary<string, String>();
            foreach (DataRow r in SYNC.DataTable.Rows)
            {
                String sID = r[_KeyString].ToString();
                String sValue = r[_ValueString].ToString();
                if (!(_destination.ContainsKey(sID)))
                    _destination.Add(sID, sValue);
            }
        }

        /// <summary>
        /// Keys to remove are collected first, because removing from DBEvidioMD5 while enumerating
        /// it makes the enumerator throw InvalidOperationException. Only the keys of _RemoveIds
        /// matter; its int values are ignored, and ids absent from DBEvidioMD5 have no effect.
        /// </summary>
        public void DBEvidioMD5Remove(Dictionary<String, int> _RemoveIds)
        {
            Dictionary<string, int> tmpd = new Dictionary<string, int>();
            foreach (KeyValuePair<string, string> pair in DBEvidioMD5)
            {
                if (_RemoveIds.ContainsKey(pair.Key))
                {
                    tmpd.Add(pair.Key, 0);
                }
            }

            foreach (KeyValuePair<string, int> pair in tmpd)
            {
                DBEvidioMD5.Remove(pair.Key);
            }
        }

        /// <summary>
        /// Same pattern as DBISMD5Actualize, but over DBEvidioDataTable with the key column
        /// TableName+"id". The hash is still taken over DATA.ColumnNames, so both MD5 maps hash the
        /// same column list.
        /// </summary>
        public void DBEvidioMD5Actualize()
        {
            DBEvidioMD5 = new Dictionary<string, String>();
            foreach (DataRow r in DBEvidioDataTable.Rows)
            {
                // Throws if DBEvidioDataTable lacks the TableName+"id" column, for example
                // "eis_customerid" for eis_customer.
                String sID = r[DBEvidioPrimaryKeyName()].ToString();
                String sMD5 = Functions.DataRowToMD5(r, DATA.ColumnNames);
                if (!(DBEvidioMD5.ContainsKey(sID)))
                    DBEvidioMD5.Add(sID, sMD5);
                else
                    ErrorCodes.RaiseException(-44, "ID v IS se opakuje - duplicitni ID");
            }
        }


        /// <summary>
        /// Returns a new dictionary, so the caller can add or remove entries without changing
        /// DBEvidioMD5; the strings inside are immutable and shared.
        /// </summary>
        public Dictionary<String, String> DBEvidioMD5Copy()
        {
            return DBEvidioMD5Copy_universal(DBEvidioMD5);
        }

        /// <summary>
        /// Same copying helper applied to DBISMD5.
        /// </summary>
        public Dictionary<String, String> DBISMD5Copy()
        {
            return DBEvidioMD5Copy_universal(DBISMD5);
        }

        /// <summary>
        /// Copies pair by pair into a fresh dictionary; an empty source gives an empty copy.
        /// </summary>
        private Dictionary<String, String> DBEvidioMD5Copy_universal(Dictionary<String, String> _source)
        {
            Dictionary<String, String> md5copy = new Dictionary<string, String>();
            foreach (KeyValuePair<string, string> keyValue in _source)
            {
                String sKey = keyValue.Key;
                String sValue = keyValue.Value;
                if (md5copy.ContainsKey(sKey))
                    ErrorCodes.RaiseException(-39, "v Evidiu je vicekrat stejne ID!");
                md5copy.Add(sKey, sValue);
            }
            return md5copy;
        }

        /// <summary>
        /// Kopii tabulky, synchronizacni tabulka se kopirovat nebude.
        /// </summary>
        public PogTableInfo DBEvidioGenerateEvidioCopyObject()
        {
            // The new instance runs the constructor again, so it gets its own targets and empty
            // collections. The assignments below then share the column dictionaries by reference,
            // so an AddColumn on either object changes both.
            PogTableInfo pogtablecopy = new PogTableInfo(this.Table);
            pogtablecopy.DBEvidioColumnInfos = this.DBEvidioColumnInfos;
            pogtablecopy.DBEvidioColumnNames = this.DBEvidioColumnNames;
            pogtablecopy.DBEvidioColumnNamesCamel = this.DBEvidioColumnNamesCamel;
            // Only SYNC.ColumnNames is shared; the copy's SYNC.DataTable, ColumnInfos and camel
            // map stay empty.
            pogtablecopy.SYNC.ColumnNames = this.SYNC.ColumnNames;
            // Copy followed by Clear leaves a table with the same columns and no rows.
            pogtablecopy.DBEvidioDataTable = this.DBEvidioDataTable.Copy();
            pogtablecopy.DBEvidioDataTable.Clear();
            return pogtablecopy;
        }

        /// <summary>
        /// Vygeneruje kopii objektu, nakopiruje do tabulky predepsane mnozstvi radku.
        /// </summary>
        public PogTableInfo DBEvidioGenerateEvidioCopyObject(int from, int count)
        {
            // Shares the same column dictionaries as the parameterless overload.
            PogTableInfo pogtablecopy = new PogTableInfo(this.Table);
            pogtablecopy.DBEvidioColumnInfos = this.DBEvidioColumnInfos;
            pogtablecopy.DBEvidioColumnNames = this.DBEvidioColumnNames;
            pogtablecopy.DBEvidioColumnNamesCamel = this.DBEvidioColumnNamesCamel;
            pogtablecopy.SYNC.ColumnNames = this.SYNC.ColumnNames;
            // Clone copies only the structure; the loop then imports rows from index from up to
            // from+count-1, stopping at the table end. Example: with 250 rows, from 200 and count
            // 100, rows 200 to 249 are imported.
            pogtablecopy.DBEvidioDataTable = this.DBEvidioDataTable.Clone();
            for (int i = from; i<this.DBEvidioDataTable.Rows.Count && i < from + count; i++)
            {
                // ImportRow keeps the values and the row state of the source row.
                pogtablecopy.DBEvidioDataTable.ImportRow(this.DBEvidioDataTable.Rows[i]);
            }
            return pogtablecopy;
        }

        /// <summary>
        /// Appends the rows of _PogtableInfo into this DBEvidioDataTable, one new row per source
        /// row, filling only the columns listed in this DBEvidioColumnNames. The source table must
        /// contain each of those names, or the DataRow indexer throws ArgumentException.
        /// </summary>
        public void DBEvidioAddRowsFromThisTableToDBEvidio(PogTableInfo _PogtableInfo)
        {
            foreach (DataRow r in _PogtableInfo.DBEvidioDataTable.Rows)
            {
                DataRow newRow = DBEvidioDataTable.NewRow();
                foreach (KeyValuePair<string, int> pair in DBEvidioColumnNames)
                {
                    String sKey = pair.Key;

                    // The "evidioid" column takes the source row's own TableName+"id" value as
                    // text; other columns are copied directly via consEvidiotoEvidio.
                    if (sKey == DBISEvidioIdKeyName())
                        SetDataReference(ref newRow, sKey, r[DBEvidioPrimaryKeyName()].ToString());
                    else
                        SetDataReference(ref newRow, sKey, r, consEvidiotoEvidio);
                }

                DBEvidioDataTable.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Appends one row of type "start_error", status "3", with the error text in param, to this
        /// instance's DBEvidioDataTable. That table needs the columns eio_activityid, date, module,
        /// type, status, param, run and message, or the indexer throws.
        /// </summary>
        public void DBEvidioCreateActivityRowsFromError(ref PogTableInfo _Activity, String sError)
        {
            DataRow actrow = DBEvidioDataTable.NewRow();
            actrow["eio_activityid"] = "";
            actrow["date"] = SGU.formatDateTimeFromEvidio2Custom(DateTime.Now.ToString(), "0.0.0001 00:00:00", "2000-01-01", "{0:yyyy-MM-dd HH:mm:ss}");
            actrow["module"] = "client_landator";
            actrow["type"] = "start_error";
            actrow["status"] = "3";
            actrow["param"] = sError;
            actrow["run"] = "2001-01-01";
            actrow["message"] = "";
            DBEvidioDataTable.Rows.Add(actrow);
        }

        /// <summary>
        /// Every order in _LocalSalesOrder.DATA with status "0" becomes one "tableline_import" row
        /// in this DBEvidioDataTable. The row holds a Base64 XML payload: a header from the order,
        /// then a lines block built from all order lines whose eis_salesorderlocalid matches.
        /// Orders with any other status are skipped.
        /// </summary>
        public void DBEvidioCreateActivityRowsFromLocalOrders(ref PogTableInfo _Activity, PogTableInfo _LocalSalesOrder, PogTableInfo _LocalSalesOrderLine)
        {
            foreach (DataRow srow in _LocalSalesOrder.DATA.DataTable.Rows)
            {
                if (srow["status"].ToString() == "0")
                {
                    String sActivity = "";
                    // Sets status 999 on the in-memory order row before building the payload, so a
                    // second call on the same table skips this order.
                    srow["status"] = 999;
                    sActivity += "<data>";
                    sActivity += "<table>eis_salesorder</table>";
                    sActivity += "  <callback>";
                    sActivity += "    <beforeheader>salesorder_checkID</beforeheader>";
                    sActivity += "    <beforelines></beforelines>";
                    sActivity += "    <afterline>salesorderline_updateID</afterline>";
                    sActivity += "    <afterlines>salesorder_updateID</afterlines>";
                    sActivity += "  </callback>";
                    sActivity += "  <header>";
                    // The order's local id; line rows are matched against it as text.
                    String sISID = srow["eis_salesorderlocalid"].ToString();
                    String vouchernr = srow["vouchernr"].ToString();
                    String datecreated = srow["datecreated"].ToString();
                    // Only the date part is kept for datecreated and dateissued, per the
                    // "{0:yyyy-MM-dd}" pattern.
                    datecreated = SGU.formatDateTimeFromEvidio2Custom(datecreated, "0.0.0001 00:00:00", "2000-01-01", "{0:yyyy-MM-dd}");
                    String customerId = srow["eis_customerid"].ToString();
                    String totalamountmst = srow["totalamountmst"].ToString();
                    // Converts the decimal separator, so "1234,50" becomes "1234.50"; the same
                    // conversion is applied to totalamountvatmst and the line amounts.
                    totalamountmst = totalamountmst.Replace(",", ".");
                    String name = srow["name"].ToString();
                    String ico = srow["ico"].ToString();
                    String dic = srow["dic"].ToString();
                    String street = srow["street"].ToString();
                    String zipcode = srow["zipcode"].ToString();
                    String city = srow["city"].ToString();
                    String cus_name = srow["cus_name"].ToString();
                    String cus_ico = srow["cus_ico"].ToString();
                    String cus_dic = srow["cus_dic"].ToString();
                    String cus_street = srow["cus_street"].ToString();
                    String cus_zipcode = srow["cus_zipcode"].ToString();
                    String cus_city = srow["cus_city"].ToString();
                    String cus_phone = srow["cus_phone"].ToString();
                    String cus_email = srow["cus_email"].ToString();
                    String del_name = srow["del_name"].ToString();
                    String del_street = srow["del_street"].ToString();
                    String del_zipcode = srow["del_zipcode"].ToString();
                    String del_city = srow["del_city"].ToString();
                    String totalamountvatmst = srow["totalamountvatmst"].ToString();
                    totalamountvatmst = totalamountvatmst.Replace(",", ".");
                    String dateapproved = srow["dateapproved"].ToString();
                    String extid = srow["extid"].ToString();
                    String note = srow["note"].ToString();
                    String termofdelivery = srow["eis_termofdeliveryid"].ToString();
                    String termofpayment = srow["eis_termofpaymentid"].ToString();
                    String vouchernrext = srow["vouchernrext"].ToString();
                    String ordernr = srow["ordernr"].ToString();
                    String dateissued = srow["dateissued"].ToString();
                    dateissued = SGU.formatDateTimeFromEvidio2Custom(dateissued, "0.0.0001 00:00:00", "2000-01-01", "{0:yyyy-MM-dd}");
                    String userId = srow["eis_userid"].ToString();
                    String datepay = srow["datepay"].ToString();
                    String description = srow["description"].ToString();
                    String deladdrextid = srow["eis_deliveryaddressid"].ToString();
                    String deladdrextidext = srow["deliveryaddressextid"].ToString();
                    String termofpaymentext = srow["termofpaymentextid"].ToString();
                    String termofdeliveryext = srow["termofdeliveryextid"].ToString();
                    String customerextid = srow["customerextid"].ToString();
                    String userextid = srow["userextid"].ToString();
                    String warehouseextid = srow["warehouseextid"].ToString();


                    // Lists the header fields separated by semicolons, in the same order as the
                    // elements that follow. status is written as a fixed 1000, not taken from the
                    // row.
                    sActivity += "    <column>vouchernr;datecreated;status;eis_companyid;eis_customerid;eis_currencyid;totalamountmst;name;ico;dic;street;zipcode;city;cus_name;cus_ico;cus_dic;cus_street;cus_zipcode;cus_city;cus_phone;cus_email;del_name;del_street;del_zipcode;del_city;totalamountvatmst;extid;note;eis_termofdeliveryid;eis_termofpaymentid;dateissued;eis_userid;noteint</column>";
                    sActivity += "    <vouchernr>" + vouchernr + "</vouchernr>";
                    sActivity += "    <datecreated>" + datecreated + "</datecreated>";
                    sActivity += "    <status>1000</status>";
                    sActivity += "    <eis_companyid>1</eis_companyid>";//záměrně natvrdo nerozlišuji firmy
                    sActivity += "    <eis_customerid>" + customerId + "</eis_customerid>";
                    sActivity += "    <eis_currencyid>1</eis_currencyid>";//záměrně natvrdo nerozlišuji firmy
                    sActivity += "    <totalamountmst>" + totalamountmst + "</totalamountmst>";
                    // SecurityElement.Escape replaces &, <, >, " and ' with XML entities, so
                    // free-text fields cannot break the markup.
                    sActivity += "    <name>" + System.Security.SecurityElement.Escape(name) + "</name>";
                    sActivity += "    <ico>" + System.Security.SecurityElement.Escape(ico) + "</ico>";
                    sActivity += "    <dic>" + System.Security.SecurityElement.Escape(dic) + "</dic>";
                    sActivity += "    <street>" + System.Security.SecurityElement.Escape(street) + "</street>";
                    sActivity += "    <zipcode>" + System.Security.SecurityElement.Escape(zipcode) + "</zipcode>";
                    sActivity += "    <city>" + System.Security.SecurityElement.Escape(city) + "</city>";
                    sActivity += "    <cus_name>" + System.Security.SecurityElement.Escape(cus_name) + "</cus_name>";
                    sActivity += "    <cus_ico>" + System.Security.SecurityElement.Escape(cus_ico) + "</cus_ico>";
                    sActivity += "    <cus_dic>" + System.Security.SecurityElement.Escape(cus_dic) + "</cus_dic>";
                    sActivity += "    <cus_street>" + System.Security.SecurityElement.Escape(cus_street) + "</cus_street>";
                    sActivity += "    <cus_zipcode>" + System.Security.SecurityElement.Escape(cus_zipcode) + "</cus_zipcode>";
                    sActivity += "    <cus_city>" + System.Security.SecurityElement.Escape(cus_city) + "</cus_city>";
                    sActivity += "    <cus_phone>" + System.Security.SecurityElement.Escape(cus_phone) + "</cus_phone>";
                    sActivity += "    <cus_email>" + System.Security.SecurityElement.Escape(cus_email) + "</cus_email>";
                    sActivity += "    <del_name>" + System.Security.SecurityElement.Escape(del_name) + "</del_name>";
                    sActivity += "    <del_street>" + System.Security.SecurityElement.Escape(del_street) + "</del_street>";
                    sActivity += "    <del_zipcode>" + System.Security.SecurityElement.Escape(del_zipcode) + "</del_zipcode>";
                    sActivity += "    <del_city>" + System.Security.SecurityElement.Escape(del_city) + "</del_city>";
                    sActivity += "    <totalamountvatmst>" + totalamountvatmst + "</totalamountvatmst>";
                    sActivity += "    <extid>" + extid + "</extid>";
                    sActivity += "    <note>" + System.Security.SecurityElement.Escape(note) + "</note>";
                    sActivity += "    <eis_termofdeliveryid>" + termofdelivery + "</eis_termofdeliveryid>";
                    sActivity += "    <eis_termofpaymentid>" + termofpayment + "</eis_termofpaymentid>";
                    sActivity += "    <dateissued>" + dateissued + "</dateissued>";
                    sActivity += "    <eis_userid>" + userId + "</eis_userid>";
                    // Packs the external ids as name:value pairs joined by "|", for example
                    // "customerextid:C1|termofdeliveryextid:T2|...".
                    sActivity += "    <noteint>customerextid:" + customerextid + "|termofdeliveryextid:" + termofdeliveryext + "|termofpaymentextid:" + termofpaymentext + "|userextid:" + userextid + "|deliveryaddressextid:" + deladdrextidext + "|warehouseextid:" + warehouseextid + "</noteint>";
                    sActivity += "  </header>";
                    sActivity += "  <lines>";

                    // The whole line table is scanned once per pending order, so the cost grows
                    // with orders times lines.
                    foreach (DataRow lrow in _LocalSalesOrderLine.DATA.DataTable.Rows)
                    {
                        if (lrow["eis_salesorderlocalid"].ToString() == sISID)
                        {
                            String quantity = lrow["quantity"].ToString();
                            quantity = quantity.Replace(",", ".");
                            String eis_productid = lrow["eis_productid"].ToString();
                            String eis_unitid = lrow["eis_unitid"].ToString();
                            String unitpricemst = lrow["unitpricemst"].ToString();
                            unitpricemst = unitpricemst.Replace(",", ".");
                            String pricemst = lrow["pricemst"].ToString();
                            pricemst = pricemst.Replace(",", ".");
                            String pricevatmst = lrow["pricevatmst"].ToString();
                            pricevatmst = pricevatmst.Replace(",", ".");
                            String productname = lrow["productname"].ToString();
                            String productdescription = lrow["productdescription"].ToString();
                            String lineextid = lrow["extid"].ToString();
                            String order = lrow["order"].ToString();
                            String eis_vatcodeid = lrow["eis_vatcodeid"].ToString();
                            String vat = lrow["vat"].ToString();
                            vat = vat.Replace(",", ".");
                            String productextid = lrow["productextid"].ToString();
                            String unitextid = lrow["unitextid"].ToString();
                            String vatcodeextid = lrow["vatcodeextid"].ToString();

                            sActivity += "<line>";
                            // Column list for each line element, in element order.
                            sActivity += "  <column>quantity;eis_companyid;eis_productid;eis_unitid;unitpricemst;pricemst;pricevatmst;productname;productdescription;extid;order;eis_vatcodeid;productextid;vat;text01</column>";
                            sActivity += "  <quantity>" + quantity + "</quantity>";
                            sActivity += "  <eis_companyid>1</eis_companyid>";//natvrdo natvrdo, nerozlišuji firmy
                            sActivity += "  <eis_productid>" + eis_productid + "</eis_productid>";
                            sActivity += "  <eis_unitid>" + eis_unitid + "</eis_unitid>";
                            sActivity += "  <unitpricemst>" + unitpricemst + "</unitpricemst>";
                            sActivity += "  <pricemst>" + pricemst + "</pricemst>";
                            sActivity += "  <pricevatmst>" + pricevatmst + "</pricevatmst>";
                            sActivity += "  <productname>" + System.Security.SecurityElement.Escape(productname) + "</productname>";
                            sActivity += "  <productdescription>" + System.Security.SecurityElement.Escape(productdescription) + "</productdescription>";
                            sActivity += "  <extid>" + lineextid + "</extid>";
                            sActivity += "  <order>" + order + "</order>";
                            sActivity += "  <eis_vatcodeid>" + eis_vatcodeid + "</eis_vatcodeid>";
                            sActivity += "  <productextid>" + productextid + "</productextid>";
                            sActivity += "  <vat>" + vat + "</vat>";
                            // Packs the product, unit and VAT-code external ids the same way
                            // noteint does for the header.
                            sActivity += "  <text01>productextid:" + productextid + "|unitextid:" + unitextid + "|vatcodeextid:" + vatcodeextid + "</text01>";
                            sActivity += "</line>";
                        }
                    }
                    sActivity += "  </lines>";
                    sActivity += "</data>";
                    DataRow row = DBEvidioDataTable.NewRow();
                    row["eio_activityid"] = "";
                    row["date"] = SGU.formatDateTimeFromEvidio2Custom(DateTime.Now.ToString(), "0.0.0001 00:00:00", "2000-01-01", "{0:yyyy-MM-dd HH:mm:ss}");
                    row["module"] = "client_landator";
                    row["type"] = "tableline_import";
                    row["status"] = "0";
                    // param carries the complete XML text encoded by Functions.EncodeBase64.
                    row["param"] = Functions.EncodeBase64(sActivity);
                    row["run"] = "2001-01-01";
                    row["message"] = "";
                    // This second assignment replaces the empty message, giving for example
                    // "Customer A - V100".
                    row["message"] = System.Security.SecurityElement.Escape(cus_name)+" - "+vouchernr;
                    DBEvidioDataTable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// With consEvidiotoIS, a column named "content" is Base64-decoded into a byte array, so
        /// the destination column must accept byte[]. Every other column, and every column in the
        /// consEvidiotoEvidio case, is copied as the same object.
        /// </summary>
        private void SetDataReference(ref DataRow _destination, String _key, DataRow _source, int _EvidioToConsttype)
        {
            if (!(_EvidioToConsttype == consEvidiotoEvidio))
            {
                if (_key == "content")
                    _destination[_key] = Convert.FromBase64String(_source[_key].ToString());
                else
                    _destination[_key] = _source[_key];
            }
            else
                _destination[_key] = _source[_key];

        }

        /// <summary>
        /// Overload that writes a ready string value instead of reading from a source row.
        /// </summary>
        private void SetDataReference(ref DataRow _destination, String _key, String _source)
        {
            _destination[_key] = _source;
        }

        /// <summary>
        /// Changes only Table; the targets, SyncType and DataTable names set in the constructor
        /// keep the old table's values.
        /// </summary>
        public void SetTableName(APP_TABLES _table)
        {
            this.Table = _table;
        }

        /// <summary>
        /// Builds a new DATA row from a DBEvidio row, iterating DATA.ColumnNames. The source must
        /// contain every DATA column except the two id columns handled here.
        /// </summary>
        public void DBEvidioCopyRowToDBIS(DataRow _source, String _sEvidioID)
        {
            DataRow newRow = DATA.DataTable.NewRow();
            foreach (KeyValuePair<string, int> pair in DATA.ColumnNames)
            {
                String sKey = pair.Key;
                // Both the TableName+"id" column and the "evidioid" column receive _sEvidioID.
                // Other columns go through the consEvidiotoIS path, so "content" is decoded.
                if (sKey == DBEvidioPrimaryKeyName())
                    newRow[sKey] = _sEvidioID;
                else
                {
                    if (sKey == DBISEvidioIdKeyName())
                        newRow[sKey] = _sEvidioID;
                    else
                        SetDataReference(ref newRow, sKey, _source, consEvidiotoIS);
                }
            }
            DATA.DataTable.Rows.Add(newRow);
        }

        /// <summary>
        /// Hashes the DATA row whose primary key equals sISID with the same column list as
        /// DBISMD5Actualize. With no match, [0] throws IndexOutOfRangeException.
        /// </summary>
        public String DBISGetRowMD5(String sISID)
        {
            return (Functions.DataRowToMD5(DATA.DataTable.Select(DBISPrimaryKeyName() + " = '" + sISID + "'")[0], DATA.ColumnNames));
        }

        /// <summary>
        /// Wraps the lower-cased column name in backticks and doubles single quotes in the value,
        /// so O'Neil becomes 'O''Neil'; null is treated as "". Returns the evidioid of the first
        /// match, or throws when nothing matches.
        /// </summary>
        public String DBISGetFirstEvidioIdFromStringColumn(String sColumn, String sValue)
        {
            DataRow[] rowCollection = DATA.DataTable.Select("`" + sColumn.ToLower() + "` = '" + (sValue ?? "").Replace("'", "''") + "'");
            if (rowCollection.Count() > 0)
                return rowCollection[0]["evidioid"].ToString();
            throw new Exception("Nejsou data pro filtr sloupec " + sColumn + " hodnota " + sValue);
        }

        /// <summary>
        /// Updates the DATA row with primary key sISID in place. Only columns whose value differs
        /// are assigned, so a row whose values all match is left untouched. Throws
        /// IndexOutOfRangeException when no row matches.
        /// </summary>
        public void DBEvidioUpdateRowToDBIS(DataRow _source, String _sEvidioID, String sISID)
        {
            DataRow[] rows = DATA.DataTable.Select(DBISPrimaryKeyName() + " = '" + sISID + "'");

            DataRow row = rows[0];
            foreach (KeyValuePair<string, int> pair in DATA.ColumnNames)
            {
                String sKey = pair.Key;

                // The primary key and evidioid columns are never overwritten.
                if (!((sKey == DBISPrimaryKeyName()) || (sKey == DBISEvidioIdKeyName()))) //nemeni se klic
                {
                    if (!(row[sKey].Equals(_source[sKey])))
                        row[sKey] = _source[sKey];
                }
            }
        }

        /// <summary>
        /// Adds one pairing row linking an evidioid and an isid together with their current hashes.
        /// </summary>
        public void DBSyncDataTableAddRow(String _EvidioID, String _EvidioMD5, String IsID, String IsMD5)
        {
            DataRow newSyncRow = SYNC.DataTable.NewRow();
            newSyncRow["evidioid"] = _EvidioID;
            newSyncRow["isid"] = IsID;
            newSyncRow["evidiomd5"] = _EvidioMD5;
            newSyncRow["ismd5"] = IsMD5;
            SYNC.DataTable.Rows.Add(newSyncRow);
        }

        /// <summary>
        /// Edits the first SYNC row with this evidioid, assigning only the cells that changed. With
        /// no match, [0] throws IndexOutOfRangeException.
        /// </summary>
        public void DBSyncDataTableEditRow(String _EvidioID, String _EvidioMD5, String IsID, String IsMD5)
        {
            DataRow tmpRow = SYNC.DataTable.Select("evidioid = '" + _EvidioID + "'")[0];
            if (!(tmpRow["isid"].Equals(IsID)))
                tmpRow["isid"] = IsID;
            if (!(tmpRow["evidiomd5"].Equals(_EvidioMD5)))
                tmpRow["evidiomd5"] = _EvidioMD5;
            if (!(tmpRow["ismd5"].Equals(IsMD5)))
                tmpRow["ismd5"] = IsMD5;
        }

        /// <summary>
        /// Reads the "hash" and "id" attributes of the node. Only when both are non-empty does it
        /// store the pair via DBEvidioMD5OnlyAdd, which overwrites an existing entry; otherwise it
        /// does nothing.
        /// </summary>
        private void CreateDataRowFromXmlNodeAddEvidioMD5(System.Xml.XmlNode _xmlnode)
        {
            System.Xml.XmlAttributeCollection attributes = _xmlnode.Attributes;
            String sMD5 = "";
            String sEvidioId = "";
            for (int i = 0; i < attributes.Count; i++)
            {
                if (attributes[i].Name == "hash")
                    sMD5 = attributes[i].Value;
                if (attributes[i].Name == "id")
                    sEvidioId = attributes[i].Value;
            }

            if ((sMD5.Length > 0) && (sEvidioId.Length > 0))
                DBEvidioMD5OnlyAdd(sEvidioId, sMD5);

        }

        /// <summary>
        /// Creates one DBEvidioDataTable row from an XML node and returns it. The child-node pass
        /// sits inside a loop over SYNC.ColumnNames, so it repeats once per SYNC column. With no
        /// SYNC columns registered, the row is added empty and the hash attributes are never read.
        /// </summary>
        public DataRow CreateDataRowFromXmlNode(System.Xml.XmlNode _xmlnode, int iFunction)
        {
            DataRow actrow = DBEvidioDataTable.NewRow();
            foreach (KeyValuePair<string, int> pair in SYNC.ColumnNames)
            {
                int iOrder = pair.Value;
                String sKey = pair.Key;

                System.Xml.XmlNodeList lst = _xmlnode.ChildNodes;

                CreateDataRowFromXmlNodeAddEvidioMD5(_xmlnode);
 
                switch (iFunction)
                {
                    case PogTableInfo.consEvidiotoEvidio:
                        // Each child element name is looked up in DBEvidioColumnNamesCamel to get
                        // the column number, then in DBEvidioColumnInfos to get the real column
                        // name. An unknown name is reported with code -25.
                        for (int i = 0; i < lst.Count; i++) // Nejsou to jen ty co mají přímý mapping ale všechny
                        {
                            if (!(Object.Equals(lst[i].FirstChild, null)))
                            {
                                if (DBEvidioColumnNamesCamel.ContainsKey(lst[i].Name))
                                {
                                    // DATE and DATETIME cells go through SGU.parseDateTime; if
                                    // that throws, the error is reported as code -51 together with
                                    // the raw text, so the bad value can be traced.
                                    if ((DBEvidioColumnInfos[DBEvidioColumnNamesCamel[lst[i].Name]].ColumnDataType == "DATETIME") || (DBEvidioColumnInfos[DBEvidioColumnNamesCamel[lst[i].Name]].ColumnDataType == "DATE"))
                                    {
                                        String sCell = lst[i].FirstChild.InnerText;
                                        try
                                        {
                                            // The parsed DateTime is stored as its ToString text,
                                            // because AddColumn creates only string columns.
                                            actrow[DBEvidioColumnInfos[DBEvidioColumnNamesCamel[lst[i].Name]].ColumnName] = SGU.parseDateTime(sCell).ToString();
                                        }
                                        catch (Exception ex)
                                        {
                                            ErrorCodes.RaiseException(-51, ex.Message + " Nelze naformatovat jako datum string " + sCell);
                                        }
                                    }
                                    else if (DBEvidioColumnInfos[DBEvidioColumnNamesCamel[lst[i].Name]].ColumnDataType == "DECIMAL")
                                    {
                                        // Switches the decimal separator back to a comma, so
                                        // "12.5" is stored as "12,5".
                                        actrow[DBEvidioColumnInfos[DBEvidioColumnNamesCamel[lst[i].Name]].ColumnName] = lst[i].FirstChild.InnerText.Replace('.', ',');
                                    }
                                    else
                                    {
                                        actrow[DBEvidioColumnInfos[DBEvidioColumnNamesCamel[lst[i].Name]].ColumnName] = lst[i].FirstChild.InnerText;
                                    }
                                }
                                else
                                {
                                    ErrorCodes.RaiseException(-25, "Neexistuje jmeno sloupce ve slovniku Camel Nnzvu " + lst[i].Name);
                                }
                            }
                            else
                            {
                                // An element without content stores "" in its column; the name
                                // check runs before the lookups that would otherwise throw
                                // KeyNotFoundException.
                                if (!DBEvidioColumnNamesCamel.ContainsKey(lst[i].Name))
                                    ErrorCodes.RaiseException(-25, "Neexistuje jmeno sloupce ve slovniku Camel Nnzvu " + lst[i].Name);
                                actrow[DBEvidioColumnInfos[DBEvidioColumnNamesCamel[lst[i].Name]].ColumnName] = "";
                            }
                        }
                        break;
                    // With consEvidiotoIS no cells are filled, but the empty row is still added
                    // and returned below.
                    case PogTableInfo.consEvidiotoIS:
                        break;
                    default:
                        ErrorCodes.RaiseException(-28, "Neznama funkce pro komunikaci s evidiem");
                        break;
                }
            }
            // The row is both appended to DBEvidioDataTable and returned to the caller.
            DBEvidioDataTable.Rows.Add(actrow);
            return actrow;
        }


        // Toto je obecná metody, která by ale mela sloužit pouze pro čtení tabulek, které jsou ve struktuře evidia shodné se svými tabulkami v ISku a ty které máji vazby na ostatní tabulky,
        //nebo jsou rozsireny by se ukladaly bud na zvlast misto, nebo jen s automaticky překopírovanymi sloupci, které byly ve stejnem pomeru ve všech 4 datových tabulkach
        public System.Xml.XmlElement CreateXmlElementFromDataRow(ref System.Xml.XmlDocument xmldoc, DataRow _datarow)
        {
            // Builds an <item> element with one child element per column, named after the column
            // Caption. Column 0 also becomes the id attribute, but only when it is non-empty;
            // otherwise both the attribute and its child are left out. Example: id "5" and name
            // "X" give <item id="5"><col0>5</col0><name>X</name></item>, where col0 is that
            // column's caption.
            System.Xml.XmlElement xmlelem = xmldoc.CreateElement("", "item", "");
            for (int j = 0; j < _datarow.Table.Columns.Count; j++)
            {
                String sCol = _datarow.Table.Columns[j].Caption;
                // The cell is read by Caption, which matches the column name while the Caption is
                // left at its default.
                String sValue = _datarow[sCol].ToString();
                if (j == 0)
                {
                    if (sValue.Length > 0)
                    {
                        xmlelem.SetAttribute("id", sValue);
                        System.Xml.XmlElement xmlelem1 = xmldoc.CreateElement("", sCol, "");
                        System.Xml.XmlText xmltext1 = xmldoc.CreateTextNode(sValue);
                        xmlelem1.AppendChild(xmltext1);
                        xmlelem.AppendChild(xmlelem1);
                    }
                }
                else
                {
                    System.Xml.XmlElement xmlelem1 = xmldoc.CreateElement("", sCol, "");
                    System.Xml.XmlText xmltext1;
                    if (sValue.Length > 0)
                    {
                        xmltext1 = xmldoc.CreateTextNode(sValue);
                    }
                    else
                    {
                        xmltext1 = xmldoc.CreateTextNode("");
                    }
                    xmlelem1.AppendChild(xmltext1);
                    xmlelem.AppendChild(xmlelem1);
                }
            }

            return xmlelem;
        }

        /// <summary>
        /// Name of SYNC column number 0, taken from SYNC.ColumnInfos.
        /// </summary>
        public String DBSyncPrimaryKeyName()
        {
            return DBPrimaryKeyName(SYNC.ColumnInfos);
        }

        /// <summary>
        /// Name of DATA column number 0. If columns exist but none was registered with number 0,
        /// the lookup throws KeyNotFoundException.
        /// </summary>
        public String DBISPrimaryKeyName()
        {
            return DBPrimaryKeyName(DATA.ColumnInfos);
        }

        /// <summary>
        /// Derived from the table name, not from the registered columns: eis_customer gives
        /// "eis_customerid", and sysfiles is the one exception.
        /// </summary>
        public String DBEvidioPrimaryKeyName()
        {
            if (TableName == "sysfiles")
                return "sysfilesId";
            else 
                return (TableName + "id");
        }

        /// <summary>
        /// Fixed name of the column that stores the DBEvidio id inside the DATA and SYNC tables.
        /// </summary>
        public String DBISEvidioIdKeyName()
        {
            return "evidioid";
        }

        /// <summary>
        /// Count &gt; 0 only proves that some column exists; the [0] indexer then requires a column
        /// registered under number 0. An empty map is reported as code -45 and "" is returned.
        /// </summary>
        private String DBPrimaryKeyName(Dictionary<int, PogTableColumn> _Columninfos)
        {
            if (_Columninfos.Count > 0)
                return (_Columninfos[0].ColumnName);
            ErrorCodes.RaiseException(-45);
            return "";
        }

        /// <summary>
        /// Type and format of DATA column 0, concatenated; for example, type "int" with format "11"
        /// gives "int11".
        /// </summary>
        public String DBISPrimaryKeyDataTypeAndFormat()
        {
            return PrimaryKeyDataTypeAndFormat(DATA.ColumnInfos);
        }

        public String DBSyncPrimaryKeyDataTypeAndFormat()
        {
            return PrimaryKeyDataTypeAndFormat(SYNC.ColumnInfos);
        }

        /// <summary>
        /// Same lookup pattern as DBPrimaryKeyName, but an empty map is reported as code -6.
        /// </summary>
        private String PrimaryKeyDataTypeAndFormat(Dictionary<int, PogTableColumn> _Columninfos)
        {
            if (_Columninfos.Count > 0)
                return (_Columninfos[0].ColumnDataType + _Columninfos[0].ColumnDataFormat);
            ErrorCodes.RaiseException(-6);
            return "";
        }

        /// <summary>
        /// Strict insert: an id already present is reported as code -17 instead of being replaced.
        /// </summary>
        public void DBEvidioMD5Add(String sRowID, String sEvidioMD5)
        {
            if (!(DBEvidioMD5.ContainsKey(sRowID)))
                DBEvidioMD5.Add(sRowID, sEvidioMD5);
            else
            {
                ErrorCodes.RaiseException(-17, "Pokus pridat MD5 pro radek, ktery jiz existuje");
            }
        }

        /// <summary>
        /// Inserts the id or overwrites its hash; DBEvidioMD5OnlyAdd behaves identically.
        /// </summary>
        public void DBEvidioMD5AddOrReplace(String sRowID, String sEvidioMD5)
        {
            if (!(DBEvidioMD5.ContainsKey(sRowID)))
                DBEvidioMD5.Add(sRowID, sEvidioMD5);
            else
            {
                DBEvidioMD5[sRowID] = sEvidioMD5;
            }
        }

        public void DBEvidioMD5OnlyAdd(String sRowID, String sEvidioMD5)
        {
            if (!(DBEvidioMD5.ContainsKey(sRowID)))
                DBEvidioMD5.Add(sRowID, sEvidioMD5);
            else
            {
                DBEvidioMD5[sRowID] = sEvidioMD5;
            }
        }

        /// <summary>
        /// Lists accept duplicates; nothing here checks whether the table is already present.
        /// </summary>
        public void AddChildTable(APP_TABLES tTable)
        {
            ChildTables.Add(tTable);
        }

        public void AddParentTable(APP_TABLES sTable)
        {
            ParentTables.Add(sTable);
        }

        /// <summary>
        /// Appends a row to DBEvidioDataTable with every SYNC column name set to the fixed text
        /// "kostanta". Those names must exist as columns there. The id is stored in DataRows
        /// afterwards, so a duplicate id raises -17 only after the table row has already been
        /// added.
        /// </summary>
        public void AddDataRow(int _id, PogTableDataRow _datarow)
        {
            DataRow r = DBEvidioDataTable.NewRow();

            foreach (String key in SYNC.ColumnNames.Keys)
            {
                r[key] = "kostanta";
            }
            DBEvidioDataTable.Rows.Add(r);

            if (!(DataRows.ContainsKey(_id)))
                DataRows.Add(_id, _datarow);
            else
            {
                ErrorCodes.RaiseException(-17, "Pokud přidat řádek s daty s id, které již existuje");
            }
        }

        /// <summary>
        /// _Type selects the target maps: 0 uses the DBEvidio dictionaries and also adds a
        /// DataColumn to DBEvidioDataTable, 2 uses DATA, and any other value uses SYNC. Example:
        /// AddColumn("customerId", "eis_customerid", 0, "int", "", 2) registers the DATA primary
        /// key used by DBISPrimaryKeyName.
        /// </summary>
        public void AddColumn(String _ColumnNameCamel, String _ColumnName, int _ColumnNumber, String _DataType, String _DataFormat, int _Type)
        {
            if (_Type == 0)//do evidia se daji ukladat jen sloupce, ktere mii evidiova tabulka a je jich tam maximalni mozny pocet podle ISka. Tam se schvalne zadna doplnujici data nepridavaji
            {
                // Every DataColumn created here is typed System.String, which is why dates and
                // decimals are stored as text elsewhere in this class.
                Type t = Type.GetType("System.String"); ;
                if (_DataType != null)
                {
                    if (_DataType == "int")
                        t = Type.GetType("System.String");
                }
                DataColumn c = new DataColumn(_ColumnName, t);
                if (!(DBEvidioDataTable.Columns.Contains(_ColumnName)))
                    DBEvidioDataTable.Columns.Add(c);
                else
                    ErrorCodes.RaiseException(-19, "Sloupec uz v datasetu existuje");
            }

            Dictionary<string, int> tmp = new Dictionary<string, int>();
            Dictionary<string, int> tmpCamel = new Dictionary<string, int>();
            Dictionary<int, PogTableColumn> tmpInfo = new Dictionary<int, PogTableColumn>();
            if (_Type == 0)
            {
                tmp = this.DBEvidioColumnNames;
                tmpCamel = this.DBEvidioColumnNamesCamel;
                tmpInfo = this.DBEvidioColumnInfos;
            }
            else if(_Type == 2)
            {
                tmp = this.DATA.ColumnNames;
                tmpCamel = this.DATA.ColumnNamesCamel;
                tmpInfo = this.DATA.ColumnInfos;
            }
            else
            {
                tmp = this.SYNC.ColumnNames;
                tmpCamel = this.SYNC.ColumnNamesCamel;
                tmpInfo = this.SYNC.ColumnInfos;
            }
            // Within one target, names, camel names and column numbers must each be unique;
            // violations report codes -1, -2, -21, -22 and -4.
            if (tmp.ContainsKey(_ColumnName))
                ErrorCodes.RaiseException(-1);
            if (tmp.ContainsValue(_ColumnNumber))
                ErrorCodes.RaiseException(-2);
            tmp.Add(_ColumnName, _ColumnNumber);

            if (tmpCamel.ContainsKey(_ColumnNameCamel))
                ErrorCodes.RaiseException(-21);
            if (tmpCamel.ContainsValue(_ColumnNumber))
                ErrorCodes.RaiseException(-22);
            tmpCamel.Add(_ColumnNameCamel, _ColumnNumber);

            if (tmpInfo.ContainsKey(_ColumnNumber))
                ErrorCodes.RaiseException(-4);
            tmpInfo.Add(_ColumnNumber, new PogTableColumn(_ColumnName, _DataType, _DataFormat));
        }

        /// <summary>
        /// The list is stored by reference, so later changes by the caller show up in Indexes.
        /// </summary>
        public void AddIndex(String _IndexName, List<String> _List)
        {
            if (Indexes.ContainsKey(_IndexName))
                ErrorCodes.RaiseException(-3);
            Indexes.Add(_IndexName, _List);
        }


    }
}
