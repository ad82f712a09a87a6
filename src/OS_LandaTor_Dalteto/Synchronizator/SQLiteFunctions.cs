/*
 * Runs SQLite work on connections returned by DB.DBSelector: clearing the activation key, reading
 * the month stamp, readiness checks, dropping tables that are not in a list, and reconciling a
 * table's schema with a PogTableInfo column description. Schema validation goes in order: create
 * the table if it is missing, drop and recreate it if a live column has an unexpected type or is
 * not expected at all, add missing columns, then try to create indexes. The write path turns the
 * DataRow states of a PogTableInfo DataTable into DELETE, INSERT and UPDATE batches, which run in
 * that order. The read path fills a DataTable with the whole table. Most failures go to
 * ErrorCodes.RaiseException with a numeric code and the SQL text, while some methods return false
 * or 0 instead.
 */
#region Using Directives

using static EvraDor.Synchronizator.Classes.SE;
using Dna;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Text;

#endregion

namespace OS_LandaTor_Dalteto.Synchronizator
{
	class SQLiteFunctions
	{
		#region Public Methods

		#region SQlite

		/// <summary>
		/// The UPDATE has no WHERE clause, so actkey is emptied on every row of agb_osdatalocal. A
		/// failure is passed on with code -52 and the statement.
		/// </summary>
		public static void ClearRegistration(DBType dbType)
		{
			string sSql = "";
			try
			{
				SQLiteCommand cmd = (SQLiteCommand)DB.DBSelector(dbType).CreateCommand();
				sSql = "UPDATE agb_osdatalocal set actkey= '';";
				cmd.CommandText = sSql;
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				ErrorCodes.RaiseException(-52, e.Message + " " + sSql);
			}

			return;
		}

		/// <summary>
		/// Returns monthstamp from the first row of agb_osdatalocal. Every failure gives 0: no row,
		/// a value Convert.ToInt32 cannot parse (a NULL becomes "" and fails), or any other
		/// exception. So a stored 0 cannot be told apart from a failure.
		/// </summary>
		public static int getMonthStamp(DBType dbType)
		{
			try
			{
				SQLiteCommand cmd;
				cmd = DB.DBSelector(dbType).CreateCommand();
				string sSql = "SELECT monthstamp FROM agb_osdatalocal";
				cmd.CommandText = sSql;
				using SQLiteDataReader reader = cmd.ExecuteReader();
				if (!reader.Read())
				{
					return 0;
				}

				if (reader.HasRows)
				{
					return Convert.ToInt32(reader["monthstamp"].ToString());
				}
				else
				{
					return 0;
				}
			}
			catch (Exception e)
			{
				return 0;
			}
		}

		/// <summary>
		/// Checks three conditions in order and stops at the first one that fails, returning false
		/// with sError naming both ids and a stage tag. Tag 1 means agb_osdatalocal row 1 lacks
		/// dbstatus 1 with a dbdate earlier than today plus 15 days. Tag 2 means the user extid is
		/// missing from eis_user, and tag 3 means the customer extid is missing from eis_customer.
		/// Tag 4 carries the message of any exception.
		/// </summary>
		public static bool isDatabaseReady(DBType dbType, string sUserExtId, string sCustomerExtId, ref string sError)
		{
			sError = "";
			SQLiteDataReader reader = null;
			try
			{
				SQLiteConnection cn = DB.DBSelector(dbType);

				SQLiteCommand cmd = cn.CreateCommand();
				// The date condition holds when dbdate is before the date 15 days from now, e.g.
				// with today the 1st, a dbdate up to the 15th passes.
				string sSql = "select dbstatus from agb_osdatalocal where agb_osdatalocalid = 1 and dbstatus = 1 and date( julianday(dbdate)) < date( julianday(date('now'))+15)";
				cmd.CommandText = sSql;
				reader = cmd.ExecuteReader();

				if (!reader.Read())
				{
					sError = "userExtID:" + sUserExtId + "-CustomerExtID:" + sCustomerExtId + "- Chyba 1";
					return false;
				}

				cmd = cn.CreateCommand();
				sSql = "select extid from eis_user where extid = @extid";
				cmd.CommandText = sSql;
				cmd.Parameters.AddWithValue("@extid", sUserExtId);
				// The previous reader is closed before the next command runs on the same
				// connection. The finally block closes whichever reader is still open at the end,
				// including one left open by an early return.
				reader.Close();
				reader = cmd.ExecuteReader();

				if (!reader.Read())
				{
					sError = "userExtID:" + sUserExtId + "-CustomerExtID:" + sCustomerExtId + "- Chyba 2";
					return false;
				}

				cmd = cn.CreateCommand();
				sSql = "select extid from eis_customer where extid = @extid;";
				cmd.CommandText = sSql;
				cmd.Parameters.AddWithValue("@extid", sCustomerExtId);
				reader.Close();
				reader = cmd.ExecuteReader();

				if (!reader.Read())
				{
					sError = "userExtID:" + sUserExtId + "-CustomerExtID:" + sCustomerExtId + "- Chyba 3";
					return false;
				}
				return true;
			}
			catch (Exception e)
			{
				sError = "userExtID:" + sUserExtId + "-CustomerExtID:" + sCustomerExtId + "- Chyba 4: " + e.Message;
				return false;
			}
			finally
			{
				reader?.Close();
			}
		}

		/// <summary>
		/// Runs the caller's statement text unchanged and without parameters. A failure raises code
		/// -11 with the command text.
		/// </summary>
		public static void SQLiteExecuteCmd(DBType dbType, string sCommand)
		{
			try
			{
				SQLiteCommand cmd = DB.DBSelector(dbType).CreateCommand();
				cmd.CommandText = sCommand;
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				ErrorCodes.RaiseException(-11, e.Message + " " + sCommand);
			}

			return;
		}

		/// <summary>
		/// Drops every table listed in sqlite_master that is not a key of _tables, and returns how
		/// many DROP statements were issued. sqlite_sequence and three local tables are always
		/// kept. Example: with tables a, b and agb_osdatalocal and _tables holding only a, just b
		/// is dropped and 1 is returned.
		/// </summary>
		public static int SQLiteDropAllTablesNotInThisList(DBType dbType, Dictionary<string, int> _tables)
		{
			int iPocetZpracovanychTabulek = 0;
			string sSql = "";
			try
			{
				SQLiteConnection cn = DB.DBSelector(dbType);

				sSql = "SELECT * FROM sqlite_master WHERE type = 'table';";
				SQLiteCommand cmd = new SQLiteCommand(sSql, cn);
				SQLiteDataReader reader = cmd.ExecuteReader();

				Dictionary<string, int> TablesToDrop = new Dictionary<string, int>();
				// Names are collected first and dropped only after the reader is closed, because
				// the same command object is reused for each DROP.
				while (reader.Read())
				{
					string sTableName = reader["name"].ToString().Trim();
					if (!_tables.ContainsKey(sTableName))
					{
						if (sTableName != "sqlite_sequence" && sTableName != "eis_salesorderlinelocal" && sTableName != "agb_osdatalocal" && sTableName != "eis_salesorderlocal")
						{
							if (!TablesToDrop.ContainsKey(sTableName))
							{
								TablesToDrop.Add(sTableName, 0);
							}
							else
							{
								// A table name that sqlite_master returns twice raises code -9
								// instead of being queued a second time.
								ErrorCodes.RaiseException(-9);
							}
						}
					}
				}

				reader.Close();

				foreach (string key in TablesToDrop.Keys)
				{
					// The counter is raised before the DROP runs, so a DROP that throws is still
					// counted in iPocetZpracovanychTabulek.
					iPocetZpracovanychTabulek++;
					sSql = "DROP TABLE `" + key + "`;";
					cmd.CommandText = sSql;
					cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				ErrorCodes.RaiseException(-11, ex.Message + " " + sSql);
			}

			return iPocetZpracovanychTabulek;
		}

		/// <summary>
		/// Drops the table and recreates it with only its primary key column, so all existing data
		/// in it is lost. ExistingColumns is then reset to that single column, so the caller's
		/// add-column pass re-adds every other expected column. Always returns 1.
		/// </summary>
		private static int SQLiteValidateTable_DropAndCreateTable(SQLiteConnection cn, ref string SQL, string _tableName, string _TablePrimaryColumnName, string _TablePrimaryColumnDataType, ref Dictionary<string, string> ExistingColumns)
		{
			int iPocetZpracovanychTabulek = 0;
			iPocetZpracovanychTabulek++;
			// An "int(11)" key becomes INTEGER PRIMARY KEY AUTOINCREMENT, which is SQLite's rowid
			// alias. Any other key type is declared verbatim with PRIMARY KEY.
			if (_TablePrimaryColumnDataType == "int(11)")
			{
				SQL = "DROP TABLE `" + _tableName + "`;" +
					  "CREATE TABLE `" + _tableName + "` ( " +
					  "`" + _TablePrimaryColumnName + "` INTEGER PRIMARY KEY AUTOINCREMENT);";
			}
			else
			{
				SQL = "DROP TABLE `" + _tableName + "`;" +
					  "CREATE TABLE `" + _tableName + "` ( " +
					  "`" + _TablePrimaryColumnName + "` " + _TablePrimaryColumnDataType + " PRIMARY KEY);";
			}

			// The DROP and the CREATE run as one command text, one statement after the other.
			SQLiteCommand command = new SQLiteCommand(SQL, cn);
			command.ExecuteNonQuery();

			ExistingColumns = new Dictionary<string, string>();
			ExistingColumns.Add(_TablePrimaryColumnName, _TablePrimaryColumnDataType);

			return iPocetZpracovanychTabulek;
		}

		private static Dictionary<string, string> SQLiteValidateTable_GetExistingColumnsOfTable(SQLiteConnection cn, ref string SQL, string _tableName)
		{
			SQL = "pragma table_info('" + _tableName + "')";

			SQLiteCommand command = new SQLiteCommand(SQL, cn);
			SQLiteDataReader reader = command.ExecuteReader();
			Dictionary<string, string> ExistingColumns = new Dictionary<string, string>();
			while (reader.Read())
			{
				string sExistingColumnName = reader["name"].ToString().Trim();
				string sdatatype = reader["type"].ToString().Trim();

				if (!ExistingColumns.ContainsKey(sExistingColumnName))
				{
					ExistingColumns.Add(sExistingColumnName, sdatatype);
				}
				else
				{
					ErrorCodes.RaiseException(-8, "");
				}
			}
			reader.Close();

			return ExistingColumns;
		}

		/// <summary>
		/// Compares the live columns with the expected set: SYNC when _DB is 1, DATA for any other
		/// value. Returns only the number of ALTER TABLE ADD statements run; a drop and recreate
		/// adds nothing to the count.
		/// </summary>
		private static int SQLiteValidateTable_AddColumnsIfNotExistDropAndRecreateDatabaseIfExistWithDifferentDatatypeOrColumnsForDelete(SQLiteConnection cn, ref string SQL, PogTableInfo _tableInfo, int _DB)
		{
			int iPocetZpracovanychTabulek = 0;
			Dictionary<string, string> ExistingColumns = SQLiteValidateTable_GetExistingColumnsOfTable(cn, ref SQL, _tableInfo.TableName);

			bool bAssessedForDrop = false;

			Dictionary<int, PogTableColumn> ColumnInfos = new Dictionary<int, PogTableColumn>();
			Dictionary<string, int> ColumnNames = new Dictionary<string, int>();
			if (_DB == 1)
			{
				ColumnInfos = _tableInfo.SYNC.ColumnInfos;
				ColumnNames = _tableInfo.SYNC.ColumnNames;
			}
			else
			{
				ColumnInfos = _tableInfo.DATA.ColumnInfos;
				ColumnNames = _tableInfo.DATA.ColumnNames;
			}

			//zavezpeci ze v tabulce nebudou nevalidni sloupce, bylo by to dosti nebezpecne pretoze
			//by mohlo dojit k odmazani dat v SyncDB

			//nalezne sloupce ktere sedi jmenem, ale nesedi datovym typem
			foreach (PogTableColumn PTCol in ColumnInfos.Values)
			{
				string sExpectedColumnName = PTCol.ColumnName;
				string sExpectedDatatypeAndFormat = PTCol.ColumnDataType + PTCol.ColumnDataFormat;

				if (ExistingColumns.ContainsKey(sExpectedColumnName))
				{
					if (ExistingColumns[sExpectedColumnName] != sExpectedDatatypeAndFormat)
					{
						//kontorluju jeste jestli to neni dusledke tim, ze se pouziva int(11)
						//v takovem pripade nepovazuju sloup za nevalidni, protoze pouziti int je tam
						//z duvodu kompatibility se SQLServerem a jinak se pouziva INTEGER
						if (ExistingColumns[sExpectedColumnName] == "INTEGER" && sExpectedDatatypeAndFormat == "int(11)")
						{
							continue;
						}

						// One mismatch is enough: the scan stops and the table is marked for
						// recreation.
						bAssessedForDrop = true;
						break;
					}
				}
			}

			//nalezne sloupce ktere existuji v DB, a neexistuji v bilancnim registru POG
			if (!bAssessedForDrop)
			{
				// Runs only when every type matched. Any live column that ColumnNames does not
				// list also forces recreation. Example: with live columns id, name and old and
				// expected columns id and name, the column old causes a drop.
				foreach (string sColName in ExistingColumns.Keys)
				{
					if (!ColumnNames.ContainsKey(sColName))
					{
						bAssessedForDrop = true;
						break;
					}
				}
			}

			//pokud nejakaý z přechozích
			//případech domyslim je to neplatna databaz
			if (bAssessedForDrop)
			{
				// The recreated key is the sync key for _DB 1 and the IS key otherwise, matching
				// the choice made when the table was first created.
				if (_DB == 1)
				{
					SQLiteValidateTable_DropAndCreateTable(cn, ref SQL, _tableInfo.TableName, _tableInfo.DBSyncPrimaryKeyName(), _tableInfo.DBSyncPrimaryKeyDataTypeAndFormat(), ref ExistingColumns);
				}
				else
				{
					SQLiteValidateTable_DropAndCreateTable(cn, ref SQL, _tableInfo.TableName, _tableInfo.DBISPrimaryKeyName(), _tableInfo.DBISPrimaryKeyDataTypeAndFormat(), ref ExistingColumns);
				}
			}

			//Nyni kdyz jsem si ponbezpecil ze v tabulce NEni invalidni sloupec prictu ty ktere tam nejsou
			//s tim, ze povazuju tabulku v tehle chvili za validni	
			foreach (PogTableColumn PTCol in ColumnInfos.Values)
			{
				string sExpectedColumnName = PTCol.ColumnName;
				string sExpectedDatatypeAndFormat = PTCol.ColumnDataType + PTCol.ColumnDataFormat;

				// After a recreate, ExistingColumns holds only the key, so every other expected
				// column is added and counted here. Example: a key plus three other expected
				// columns gives 3.
				if (!ExistingColumns.ContainsKey(sExpectedColumnName))
				{
					iPocetZpracovanychTabulek++;
					SQL = "ALTER TABLE `" + _tableInfo.TableName + "` ADD `" + sExpectedColumnName + "` " + sExpectedDatatypeAndFormat + ";";

					SQLiteCommand command = new SQLiteCommand(SQL, cn);
					command.ExecuteNonQuery();
				}
			}

			return iPocetZpracovanychTabulek;
		}

		/// <summary>
		/// Returns 1 and creates the table with only its primary key column when sqlite_master has
		/// no table of that name. Returns 0 otherwise. The same command object is reused for the
		/// CREATE once the reader is closed.
		/// </summary>
		private static int SQLiteValidateTable_CreateTableIfNotExist(SQLiteConnection cn, ref string SQL, string _tableName, string _TablePrimaryColumnName, string _TablePrimaryColumnDataType)
		{
			int iPocetZpracovanychTabulek = 0;
			//validace SQLite tabulek create table if not exist
			SQL = "SELECT name FROM sqlite_master WHERE type='table' AND name='" + _tableName + "'";

			bool bTableExist = false;
			SQLiteCommand command = new SQLiteCommand(SQL, cn);
			DbDataReader reader = command.ExecuteReader();
			if (reader.Read())
			{
				bTableExist = true;
			}
			reader.Close();

			if (!bTableExist)
			{
				iPocetZpracovanychTabulek++;
				if (_TablePrimaryColumnDataType == "int(11)")
				{
					SQL = "CREATE TABLE `" + _tableName + "` ( " +
										  "`" + _TablePrimaryColumnName + "` INTEGER PRIMARY KEY AUTOINCREMENT);";
				}
				else
				{
					SQL = "CREATE TABLE `" + _tableName + "` ( " +
										  "`" + _TablePrimaryColumnName + "` " + _TablePrimaryColumnDataType + " PRIMARY KEY);";
				}

				command.CommandText = SQL;
				command.ExecuteNonQuery();
			}
			return iPocetZpracovanychTabulek;
		}

		/// <summary>
		/// Brings one table in line with _tableInfo and returns the summed counts from its steps.
		/// Example: a missing table with a key and four other expected columns gives 1 for the
		/// create plus 4 for the added columns, so 5. This assumes the key's declared type matches
		/// the expected type and the key is among the expected columns.
		/// </summary>
		public static int SQLiteValidateTable(DBType dbType, PogTableInfo _tableInfo, int _DB)
		{
			int iPocetZpracovanychTabulek = 0;
			string SQL = "";
			try
			{
				SQLiteConnection cn = DB.DBSelector(dbType);

				if (_DB == 1)
				{
					iPocetZpracovanychTabulek += SQLiteValidateTable_CreateTableIfNotExist(cn, ref SQL, _tableInfo.TableName, _tableInfo.DBSyncPrimaryKeyName(), _tableInfo.DBSyncPrimaryKeyDataTypeAndFormat());
				}
				else
				{
					iPocetZpracovanychTabulek += SQLiteValidateTable_CreateTableIfNotExist(cn, ref SQL, _tableInfo.TableName, _tableInfo.DBISPrimaryKeyName(), _tableInfo.DBISPrimaryKeyDataTypeAndFormat());
				}

				iPocetZpracovanychTabulek += SQLiteValidateTable_AddColumnsIfNotExistDropAndRecreateDatabaseIfExistWithDifferentDatatypeOrColumnsForDelete(cn, ref SQL, _tableInfo, _DB);

				//create indexes
				if (1 == _DB)
				{
					// Each index statement has its own empty catch, so an index that already
					// exists, or one whose column is absent, neither stops the others nor raises
					// an error. For _DB 1 the unique indexes are on evidioid and isid.
					try
					{
						SQL = "create unique index index" + _tableInfo.TableName + "evidioid on " + _tableInfo.TableName + " (evidioid);";
						SQLiteCommand command = new SQLiteCommand(SQL, cn);
						command.ExecuteNonQuery();
					}
					catch
					{
					}
					try
					{
						SQL = "create unique index index" + _tableInfo.TableName + "isid on " + _tableInfo.TableName + " (isid);";
						SQLiteCommand command = new SQLiteCommand(SQL, cn);
						command.ExecuteNonQuery();
					}
					catch
					{
					}
				}
				else
				{
					// For _DB 2 there are unique indexes on the table-name-plus-id column, on
					// evidioid and on extid, plus plain lookup indexes for two named tables. Any
					// other _DB value gets no index. Names are "index" + table + column, e.g.
					// indexeis_pricelistextid.
					if (2 == _DB)
					{
						try
						{
							SQL = "create unique index index" + _tableInfo.TableName + "id on " + _tableInfo.TableName + " (" + _tableInfo.TableName + "id);";
							SQLiteCommand command = new SQLiteCommand(SQL, cn);
							command.ExecuteNonQuery();
						}
						catch
						{
						}
						try
						{
							SQL = "create unique index index" + _tableInfo.TableName + "evidioid on " + _tableInfo.TableName + " (evidioid);";
							SQLiteCommand command = new SQLiteCommand(SQL, cn);
							command.ExecuteNonQuery();
						}
						catch
						{
						}
						try
						{
							SQL = "create unique index index" + _tableInfo.TableName + "extid on " + _tableInfo.TableName + " (extid);";
							SQLiteCommand command = new SQLiteCommand(SQL, cn);
							command.ExecuteNonQuery();
						}
						catch { }

						if (_tableInfo.TableName == "eis_pricelist")
						{
							try
							{
								SQL = "create index index" + _tableInfo.TableName + "eis_productid on " + _tableInfo.TableName + " (eis_productid);";
								SQLiteCommand command = new SQLiteCommand(SQL, cn);
								command.ExecuteNonQuery();
							}
							catch
							{
							}
						}
						if (_tableInfo.TableName == "agb_vrnbodovycenik")
						{
							try
							{
								SQL = "create index index" + _tableInfo.TableName + "productextid on " + _tableInfo.TableName + " (productextid);";
								SQLiteCommand command = new SQLiteCommand(SQL, cn);
								command.ExecuteNonQuery();
							}
							catch
							{
							}
							try
							{
								SQL = "create index index" + _tableInfo.TableName + "mothercustomerextid on " + _tableInfo.TableName + " (mothercustomerextid);";
								SQLiteCommand command = new SQLiteCommand(SQL, cn);
								command.ExecuteNonQuery();
							}
							catch (Exception ex)
							{
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Only failures outside the index blocks reach this point. They raise code -10
				// with the last SQL text that was built.
				ErrorCodes.RaiseException(-10, ex.Message + " " + SQL);
			}

			return iPocetZpracovanychTabulek;
		}

		/// <summary>
		/// Deletes the rows whose key is in sIn from the table that DB.DBSelector picks for the
		/// mode and table. The key is the IS key in DATA mode and the sync key otherwise. sIn must
		/// be a complete parenthesised SQL list such as (1,2), because it is appended as it stands.
		/// Any exception returns false without raising an error code.
		/// </summary>
		public static bool SQLiteWriteTable(ValidatorMode _mode, PogTableInfo pti, string sIn)
		{
			try
			{
				string SQLiteSynchronous;
				SQLiteConnection cn = DB.DBSelector(_mode, pti);
				//co nemuzu provest v jedne transakci

				string sSQLDelPart = "DELETE FROM '" + pti.TableName + "' WHERE `" + (_mode == ValidatorMode.DATA ? pti.DBISPrimaryKeyName() : pti.DBSyncPrimaryKeyName()) + "` IN " + sIn;

				SQLiteSynchronous = System.Configuration.ConfigurationSettings.AppSettings["SQLiteSynchronous"];

				if (object.Equals(SQLiteSynchronous, null))
				{
					SQLiteSynchronous = "0";
				}

				//dirty-navic musim provest pragma, abych vypnul synhcronizuju se sortem, local zas potrebuju mit synchronizvano
				string sSQLMainPart = "PRAGMA synchronous = " + SQLiteSynchronous + ";";

				{
					SQLiteCommand cmd = new SQLiteCommand(sSQLDelPart, cn);
					cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The five named parameters must already exist on the command. Returns the number of rows
		/// the statement affected.
		/// </summary>
		private int InsertResultItem(string runTag, int topicId, string documentNumber, int rank, double score, SQLiteCommand command)
		{
			command.Parameters["@RunTag"].Value = runTag;
			command.Parameters["@TopicId"].Value = topicId;
			command.Parameters["@DocumentNumber"].Value = documentNumber;
			command.Parameters["@Rank"].Value = rank;
			command.Parameters["@Score"].Value = score;

			return command.ExecuteNonQuery();
		}

		/// <summary>
		/// Writes the pending changes of the DATA table (_DB 2) or the SYNC table (any other value)
		/// of _pogtable into _pogtable.TableName on cn. Deleted rows become one DELETE, Added rows
		/// become INSERT OR IGNORE statements, and Modified rows become UPDATE statements. Any
		/// exception raises code -38 and returns false.
		/// </summary>
		public static bool SQLiteWriteTableWithConnection(SQLiteConnection cn,
			  string sConnectionString, string _TableName,
			  int _DB, ref PogTableInfo _pogtable, byte[] DbKey)
		{
			try
			{
				string SQLiteSynchronous;

				string sSQLCopyPart = "SELECT * FROM '" + _TableName + "'";
				//co nemuzu provest v jedne transakci

				SQLiteSynchronous = System.Configuration.ConfigurationSettings.AppSettings["SQLiteSynchronous"];

				if (object.Equals(SQLiteSynchronous, null))
				{
					SQLiteSynchronous = "0";
				}

				DataTable dataTable = new DataTable();
				string PrimaryColumnName = "";
				Dictionary<string, int> ColumnNames = new Dictionary<string, int>();
				Dictionary<int, PogTableColumn> ColumnInfos = new Dictionary<int, PogTableColumn>();
				if (_DB == 2)
				{
					dataTable = _pogtable.DATA.DataTable;
					PrimaryColumnName = _pogtable.DBISPrimaryKeyName();
					ColumnNames = _pogtable.DATA.ColumnNames;
					ColumnInfos = _pogtable.DATA.ColumnInfos;
				}
				else
				{
					dataTable = _pogtable.SYNC.DataTable;
					PrimaryColumnName = _pogtable.DBSyncPrimaryKeyName();
					ColumnNames = _pogtable.SYNC.ColumnNames;
					ColumnInfos = _pogtable.SYNC.ColumnInfos;
				}
				//dirty-navic musim provest pragma, abych vypnul synhcronizuju se sortem, local zas potrebuju mit synchronizvano
				string sSQLMainPart = "PRAGMA synchronous = " + SQLiteSynchronous + ";";

				// Each distinct deleted key is mapped to its index, which names its parameter: the
				// first key binds as @del0, the next as @del1.
				Dictionary<string, int> deletedKeys = new Dictionary<string, int>();
				// These maps are filled through ref by DB.ColumnSQLStringbyDataType. Each entry is
				// bound below as a Binary parameter of size 20 under its key.
				Dictionary<string, byte[]> InsertedParams = new Dictionary<string, byte[]>();
				Dictionary<string, byte[]> UpdatedParams = new Dictionary<string, byte[]>();


				StringBuilder sbInserts = new StringBuilder();
				StringBuilder sbUpdates = new StringBuilder();
				StringBuilder sbDeletes = new StringBuilder();

				// Deleted keys go into the IN list as parameters @del0, @del1, ...
				sbDeletes.Append("DELETE FROM `" + _pogtable.TableName + "` where `" + PrimaryColumnName + "` in (");

				bool bFirstInDelete = true;

				bool bNoInserts = true;
				bool bNoUpdates = true;

				//vezmu insert cast
				foreach (DataRow row in dataTable.Rows)
				{
					//ukladam jen INSERT POST
					if (row.RowState == DataRowState.Added)
					{
						// INSERT OR IGNORE skips a row that would break a primary key or unique
						// index, such as those created in SQLiteValidateTable, without failing the
						// batch.
						sbInserts.Append("INSERT OR IGNORE INTO `" + _pogtable.TableName + "` (");
						//pokud se tabulka synchornzuje, tam se PK include
						//pokud neni, PK tam nikdy neni, nemam se tedy cyklyt na vlastni smrt na PK

						bool bFirst = true;
						foreach (KeyValuePair<string, int> curr in ColumnNames)
						{
							if (curr.Key == PrimaryColumnName && _DB == 2)
							{
							}
							else
							{
								if (!bFirst)
								{
									sbInserts.Append(",");
								}
								bFirst = false;

								sbInserts.Append("`");
								sbInserts.Append(curr.Key);
								sbInserts.Append("`");
							}
						}

						sbInserts.Append(") VALUES (");

						//data
						bFirst = true;
						foreach (KeyValuePair<string, int> curr in ColumnNames)
						{
							string sColName = curr.Key;
							// The key column must be skipped under the same condition as in the
							// column-name loop, or the values would shift against the columns.
							if (curr.Key == PrimaryColumnName && _DB == 2)
							{
							}
							else
							{
								if (!bFirst)
								{
									sbInserts.Append(",");
								}
								bFirst = false;

								//add data
								string sDataType = ColumnInfos[curr.Value].ColumnDataType.ToLower();

								sbInserts.Append(DB.ColumnSQLStringbyDataType(sDataType, row, curr.Key, DataRowVersion.Current, ref InsertedParams));
							}
						}

						sbInserts.Append(");");

						bNoInserts = false;
					}
					else if (row.RowState == DataRowState.Deleted)
					{
						// A deleted row only exposes its Original version, so the key is read from
						// it. A blank key becomes the literal null and is matched by the IS NULL
						// clause added later, because IN (null) matches nothing in SQL.
						string sKeyToIntersect = row[PrimaryColumnName, DataRowVersion.Original].ToString();
						if (sKeyToIntersect.Trim().Length == 0)
						{
							sKeyToIntersect = "null";
						}

						// Example: deleted keys 5, 5 and blank give "in (@del0,null) or key is
						// null". The second 5 is skipped as a duplicate.
						if (!deletedKeys.ContainsKey(sKeyToIntersect))
						{
							deletedKeys.Add(sKeyToIntersect, deletedKeys.Count);
							if (!bFirstInDelete)
							{
								sbDeletes.Append(",");
							}
							bFirstInDelete = false;

							sbDeletes.Append(sKeyToIntersect == "null" ? "null" : "@del" + deletedKeys[sKeyToIntersect]);
						}
					}
					//update POST
					else if (row.RowState == DataRowState.Modified)
					{
						sbUpdates.Append("UPDATE `" + _pogtable.TableName + "` set ");

						bool bFirst = true;
						// Every column in ColumnNames is set from the Current version, including
						// the key and in both modes. The WHERE clause uses the Original key, so a
						// row whose key changed is still found under its old value.
						foreach (KeyValuePair<string, int> curr in ColumnNames)
						{
							string sColName = curr.Key;
							if (!bFirst)
							{
								sbUpdates.Append(",");
							}
							bFirst = false;

							sbUpdates.Append("`");
							sbUpdates.Append(curr.Key);
							sbUpdates.Append("`");
							sbUpdates.Append("=");

							//add data
							string sDataType = ColumnInfos[curr.Value].ColumnDataType.ToLower();

							sbUpdates.Append(DB.ColumnSQLStringbyDataType(sDataType, row, curr.Key, DataRowVersion.Current, ref UpdatedParams));
						}

						sbUpdates.Append(" where `" + PrimaryColumnName + "` = ");
						{
							//key
							string sDataType = ColumnInfos[ColumnNames[PrimaryColumnName]].ColumnDataType.ToLower();

							sbUpdates.Append(DB.ColumnSQLStringbyDataType(sDataType, row, PrimaryColumnName, DataRowVersion.Original, ref UpdatedParams));

							sbUpdates.Append(";");

							bNoUpdates = false;
						}
					}
				}

				// The closing parenthesis and the null clause are always appended. The DELETE is
				// used only when at least one key was added, which is when bFirstInDelete is
				// false.
				sbDeletes.Append(")");
				if (deletedKeys.ContainsKey("null"))
				{
					sbDeletes.Append(" or " + PrimaryColumnName + " is null");
				}
				sbDeletes.Append(";");

				//nyni provedu plneni commandu, pokud jsou potreba
				//tady hraje roli poradi provedeni

				string sSQLDeletes = "";
				string sSQLInserts = "";
				string sSQLUpdates = "";

				//negenerovat prazdny DELETE
				if (!bFirstInDelete)
				{
					sSQLDeletes = sbDeletes.ToString();
				}

				if (!bNoInserts)
				{
					sSQLInserts = sSQLMainPart + sbInserts.ToString();
				}

				if (!bNoUpdates)
				{
					sSQLUpdates = sSQLMainPart + sbUpdates.ToString();
				}

				// A new command is made after each batch, so one batch's parameters are not
				// carried into the next.
				SQLiteCommand cmd = cn.CreateCommand();

				if (sSQLDeletes.Length > 0)
				{
					cmd.CommandText = sSQLDeletes;
					foreach (KeyValuePair<string, int> o in deletedKeys)
					{
						// The null entry gets no parameter, since it was written as a literal. The
						// other keys are bound as their string form.
						if (o.Key != "null")
							cmd.Parameters.AddWithValue("@del" + o.Value, o.Key);
					}
					cmd.ExecuteNonQuery();
					cmd = cn.CreateCommand();
				}
				if (sSQLInserts.Length > 0)
				{
					cmd.CommandText = sSQLInserts;

					foreach (KeyValuePair<string, byte[]> o in InsertedParams)
					{
						cmd.Parameters.Add(o.Key, DbType.Binary, 20).Value = o.Value;
					}
					cmd.ExecuteNonQuery();
					cmd = cn.CreateCommand();
				}
				if (sSQLUpdates.Length > 0)
				{
					cmd.CommandText = sSQLUpdates;

					foreach (KeyValuePair<string, byte[]> o in UpdatedParams)
					{

						cmd.Parameters.Add(o.Key, DbType.Binary, 20).Value = o.Value;
					}
					cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				ErrorCodes.RaiseException(-38, "Nelze provest update databaze "
					+ ex.Message + " tabulka " + _TableName);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns byte array from a SQLiteDataReader object
		/// </summary>
		/// <param name="reader">A SQLiteDataReader object</param>
		/// <returns>byte array</returns>
		private static byte[] GetBytes(SQLiteDataReader reader)
		{
			const int CHUNK_SIZE = 2 * 1024;
			byte[] buffer = new byte[CHUNK_SIZE];
			long bytesRead;
			long fieldOffset = 0;
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				while ((bytesRead = reader.GetBytes(0, fieldOffset, buffer, 0, buffer.Length)) > 0)
				{
					// Each chunk is copied to its exact length, so a short last read writes only
					// bytesRead bytes.
					byte[] BuffSafe = new byte[bytesRead];
					Buffer.BlockCopy(buffer, 0, BuffSafe, 0, (int)bytesRead);
					stream.Write(BuffSafe, 0, BuffSafe.Length);
					fieldOffset += bytesRead;
				}
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Replaces the caller's _datatable with the first table that SQLiteDataAdapter fills from
		/// SELECT * on _TableName. A failure in Fill raises code -36 and a failure while building
		/// the command raises -37; both return false.
		/// </summary>
		public static bool SQLiteReadTableWithConnection(SQLiteConnection cn,
			  string sConnectionString, string _TableName,
			  ref DataTable _datatable, byte[] DbKey)
		{
			try
			{
				//sqlite cesta cte celou tabulku
				string SQL = "SELECT * FROM '" + _TableName + "'";

				SQLiteDataAdapter dc = new SQLiteDataAdapter(new SQLiteCommand(SQL, cn));
				DataSet ds = new DataSet();
				try
				{
					dc.Fill(ds);
					_datatable = ds.Tables[0];
				}
				catch (Exception ex)
				{
					ErrorCodes.RaiseException(-36, "Nelze nacist tabulku z Sync Databaze "
						  + ex.Message + " tabulka " + _TableName);
					return false;
				}
			}
			catch (Exception e)
			{
				ErrorCodes.RaiseException(-37, "Nelze nacist tabulku z Sync Databaze "
					  + e.Message + " tabulka " + _TableName);
				return false;
			}

			return true;
		}

		#endregion

		#endregion
	}
}
