/*
 * Describes a table's columns by name, type and format, and finds the primary key as the column
 * stored under key 0 in ColumnInfos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace OS_LandaTor_Dalteto.Synchronizator.Classes
{
    public class PogTableColumn
    {
        public string ColumnDataType;
        public string ColumnDataFormat;
        public string ColumnName;
        public PogTableColumn(string _Name, string _DataType, string _DataFormat)
        {
            ColumnDataType = _DataType;
            ColumnDataFormat = _DataFormat;
            ColumnName = _Name;
        }
    }

    public class POG_TableConfig
    {
        public DataTable DataTable { get; set; }
        public Dictionary<string, int> ColumnNames { get; set; }
        public Dictionary<string, int> ColumnNamesCamel { get; set; }
        public Dictionary<int, PogTableColumn> ColumnInfos { get; set; }

        /// <summary>
        /// Uses the entry with key 0, not the first inserted entry. An empty dictionary throws
        /// InvalidOperationException, and a non-empty one without key 0 throws
        /// KeyNotFoundException.
        /// </summary>
        public string PrimaryKeyName()
        {
            if (ColumnInfos.Count > 0)
                return ColumnInfos[0].ColumnName;

            throw new InvalidOperationException();
        }
    }
}
