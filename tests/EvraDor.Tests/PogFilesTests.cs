/*
 * Checks the parser of table definitions. A definition holding a commented CREATE TABLE statement
 * and a class body gives columns, types, formats, primary key and column positions. Loading the
 * full set of resource definitions then registers one table per name. The second test relies on
 * PogFiles.init running before PogFiles.Do.
 */
using System.Collections.Generic;
using System.Text;
using EvraDor.Synchronizator.Classes;
using OS_LandaTor_Dalteto.Synchronizator;
using Xunit;

namespace EvraDor.Tests
{
    public class PogFilesTests
    {
        /// <summary>
        /// The expected results follow the CREATE TABLE lines inside the comment: lowercase int
        /// with (11), and four columns in order, so percent has index 3. The attribute array below
        /// spells the same columns with other casing and would give eis_vatcodeId and INT instead.
        /// </summary>
        internal const string Definition = "<?php\n/*\n\tThis SQL query will create the table to store your object.\n\n" +
            "\tCREATE TABLE `eis_vatcode` (\n" +
            "\t`eis_vatcodeid` int(11) NOT NULL auto_increment,\n" +
            "\t`evidioid` int(11) NOT NULL,\n" +
            "\t`name` varchar(255) NOT NULL,\n" +
            "\t`percent` DECIMAL(10,2) NOT NULL, PRIMARY KEY  (`eis_vatcodeid`)) ENGINE=MyISAM;\n*/\n\n" +
            "class eis_vatcode extends POG_Base\n{\n\tpublic $pog_attribute_type = array(\n" +
            "\t\t\"eis_vatcodeId\" => array('db_attributes' => array(\"NUMERIC\", \"INT\")),\n" +
            "\t\t\"evidioid\" => array('db_attributes' => array(\"NUMERIC\", \"INT\")),\n" +
            "\t\t\"name\" => array('db_attributes' => array(\"TEXT\", \"VARCHAR\", \"255\")),\n" +
            "\t\t\"percent\" => array('db_attributes' => array(\"NUMERIC\", \"DECIMAL\", \"10,2\")),\n" +
            "\t\t);\n\tpublic $pog_query;\n}\n?>\n";

        [Fact]
        public void ParsesColumnsNamesAndTypesOfATableDefinition()
        {
            var pti = new PogTableInfo(SE.APP_TABLES.eis_vatcode);

            PogFiles.POGFileGetTableParameters(pti, 2, Encoding.UTF8.GetBytes(Definition));

            var cols = pti.DATA.ColumnInfos;
            Assert.Equal(4, cols.Count);
            Assert.Equal("eis_vatcodeid", cols[0].ColumnName);
            Assert.Equal("int", cols[0].ColumnDataType);
            Assert.Equal("(11)", cols[0].ColumnDataFormat);
            Assert.Equal("varchar", cols[2].ColumnDataType);
            // percent still parses as DECIMAL with (10,2) although the PRIMARY KEY clause shares
            // its line.
            Assert.Equal("DECIMAL", cols[3].ColumnDataType);
            Assert.Equal("(10,2)", cols[3].ColumnDataFormat);
            Assert.Equal("eis_vatcodeid", pti.DATA.PrimaryKeyName());
            Assert.Equal(3, pti.DATA.ColumnNames["percent"]);
        }

        [Fact]
        public void EveryResourceDefinitionIsRegisteredAsATable()
        {
            var names = new Dictionary<string, int>();
            var status = new BGWorkerStatus();
            int changed = 0;
            var tables = new PogTables();
            // Do fills names and tables through its ref arguments.
            PogFiles.init();

            PogFiles.Do(ref names, ref status, ref changed, ref tables);

            // Each definition yields one table and one name, so both counts must be equal.
            Assert.Equal(39, tables.POGTables.Count);
            Assert.Equal(39, names.Count);
            Assert.Equal("eis_vatcode", tables.POGTables[SE.APP_TABLES.eis_vatcode].TableName);
        }
    }
}
