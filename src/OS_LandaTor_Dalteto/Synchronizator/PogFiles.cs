/*
 * Reads embedded text resources that each hold a table definition, and turns them into table
 * descriptions for synchronization. init must run first: it loads the resource set that Do and the
 * test method walk. Do registers one table per resource and gives it four fixed bookkeeping
 * columns. POGFileGetTableParameters parses one resource's bytes into columns. It maps each column
 * name to a camel-case name taken from the same text, and adds single-column foreign-key indexes.
 * Problems go to ErrorCodes.RaiseException with a negative code.
 */
using EvraDor;
using EvraDor.Synchronizator;
using Dna;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace OS_LandaTor_Dalteto.Synchronizator
{
    public static class PogFiles
    {
        /// <summary>
        /// Resource manager built from RES and the resource set it returns for the current UI
        /// culture; both stay null until init runs.
        /// </summary>
        private static ResourceManager MyResourceClass;
        private static ResourceSet resourceSet;

        private static bool bInitDone = false;
        /// <summary>
        /// Number of entries counted by the last init call; Count returns 0 before init.
        /// </summary>
        private static int iCount = 0;
        public static void init()
        {
            MyResourceClass = new ResourceManager(typeof(RES));
            // The two true arguments let the manager create the set if it is not loaded yet and
            // fall back to parent cultures.
            resourceSet = MyResourceClass.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            iCount = 0;
            // A ResourceSet has no count property, so the entries are counted by walking them
            // once.
            foreach (System.Collections.DictionaryEntry entry in resourceSet)
            {
                iCount++;
            }
            bInitDone = true;
        }

        public static void GetTableType(string _tableName)
        {
        }

        public static int Count()
        {
            return iCount;
        }

        // Tato metoda slouzi pro odzkouseni funkcnosti te knihovny
        public static void TEST_PogFilesInfo()
        {

            foreach (System.Collections.DictionaryEntry entry in resourceSet)
            {
                String resourceKey = entry.Key.ToString();
                Object resource = entry.Value;
            }

        }

        /// <summary>
        /// Needs init first, because resourceSet is null before that.
        /// </summary>
        internal static void Do(ref Dictionary<string, int> ExistujiciTabulky, ref BGWorkerStatus _bwStatus, ref int iChanged, ref PogTables _AllTables)
        {
            foreach (System.Collections.DictionaryEntry entry in resourceSet)
            {


                // A resource key such as "class_motor" loses its "class_" prefix before the table
                // lookup, giving "motor".
                PogTableInfo PTI = new PogTableInfo(EvraDor.L.LC.getTable(entry.Key.ToString().Replace("class_", "")));
                // Every registered table starts with the four fixed columns at orders 0 to 3.
                POGFileInitParameters(PTI);

                _AllTables.POGTables.Add(PTI.Table, PTI);

                // ExistujiciTabulky is shared across calls and keyed by table name, so two
                // resources naming one table raise error -16.
                if (!ExistujiciTabulky.ContainsKey(PTI.TableName))
                {
                    ExistujiciTabulky.Add(PTI.TableName, 0);
                }
                else
                {
                    ErrorCodes.RaiseException(-16, "Nektery z Pog objektu obsahuji definici stejne tabulky! " + PTI.TableName);
                }
            }



        }

        public static void Do()
        {
        }

        public static void POGFileInitParameters(PogTableInfo _pogtableinfo)
        {
            // Last argument 1 is the database type passed to AddColumn, the same slot that _DBType
            // fills in POGFileGetTableParameters.
            _pogtableinfo.AddColumn("evidioid", "evidioid", 0, "varchar", "(32)", 1);
            _pogtableinfo.AddColumn("isid", "isid", 1, "varchar", "(255)", 1);
            _pogtableinfo.AddColumn("evidiomd5", "evidiomd5", 2, "varchar", "(32)", 1);
            _pogtableinfo.AddColumn("ismd5", "ismd5", 3, "varchar", "(32)", 1);
        }

        public static void POGFileGetTableParameters(PogTableInfo _pogtableinfo, int _DBType, Object _obj)
        {
            String sObjectInfo = "class." + _pogtableinfo.TableName;
            try
            {
                // The resource value is expected to be a byte array; any other type fails the cast
                // and ends in the -15 handler below.
                byte[] bytes = (byte[])_obj;

                string Pogobjekt = Encoding.UTF8.GetString(bytes);
                string[] Pogobjektparts = Pogobjekt.Split('*');
                // Only the text after the first '*' is kept and split into lines. Its fourth line
                // (index 3) must hold the table name in backticks.
                Pogobjektparts = Pogobjektparts[1].Split('\n');


                if (Pogobjektparts.Count() < 4)
                {
                    ErrorCodes.RaiseException(-14, "Pog Soubor neni v ocekavanem formatu resource " + sObjectInfo);
                }

                int iIndexOfPog = Pogobjektparts[3].IndexOf('`');
                int iIndexOfPog2 = Pogobjektparts[3].IndexOf(' ', iIndexOfPog + 1);
                // Takes the text between the opening backtick and one character before the next
                // space, dropping the closing backtick. For "CREATE TABLE `motor` (" the backtick
                // is at 13 and the space at 20, giving Substring(14, 5) = "motor".
                string TableName = Pogobjektparts[3].Substring(iIndexOfPog + 1, iIndexOfPog2 - iIndexOfPog - 2);

                Dictionary<String, String> PogNamesCamel = POGFileGetTableParameters_GetCamelNamesDictionary(ref _pogtableinfo, Pogobjekt);


                // tady by uz mely jit sloupce
                for (int i = 4; i + 1 < Pogobjektparts.Count(); i++)
                {
                    String sPogline = Pogobjektparts[i];
                    if (sPogline.Length > 0)
                    {
                        string[] Pogradky = sPogline.Split('\n');
                        // nadpis i definice sloupce jsou v jedne radce
                        /*
	                        `evidio_md5` varchar(32) DEFAULT NULL COMMENT 'MD5 sum of evidio_id',
                        PRIMARY KEY (`id`),
	                        UNIQUE KEY `evidio_id_evidio_uk` (`evidio_id`),
	                        KEY `fk_masinatyp1_idx` (`typmotoroid`),
	                        KEY `motorsppocitani_vahelcislo_idx` (`vahelcislo`);
                        */

                        //tohle by melo cele odseparovat do samotnych radek sloupcu
                        String _ColumnRow = Pogradky[0].Replace("\t", "").Replace("auto_increment", "");
                        //tady je nazev sloupce
                        String _ColumnName = _ColumnRow.Substring(1, _ColumnRow.IndexOf('`', 1)-1);
                        String _ColumnCamelName = "";
                        int _ColumnOrder = i - 4;

                        int iType = _ColumnRow.IndexOf(' ');
                        int iTypeEnd = _ColumnRow.IndexOf(' ', iType + 1);
                        int iTypeEnd_Length_START = _ColumnRow.IndexOf('(', iType + 1);
                        int iTypeEnd_Length_END = _ColumnRow.IndexOf(')', iType + 1);
                        // Handles a space inside the parentheses. For "`x` decimal(10, 2) NULL"
                        // the next space falls after "10,", so the end moves past ')' and the type
                        // becomes "decimal(10, 2)".
                        if ((iTypeEnd_Length_START > iType)
                            && (iTypeEnd_Length_START < iTypeEnd)
                            && (iTypeEnd_Length_END > iTypeEnd))
                        {
                            iTypeEnd = iTypeEnd_Length_END + 1;
                        }

                        // For "`evidio_md5` varchar(32) DEFAULT" the span between the first two
                        // spaces trims to "varchar(32)". It then splits into type "varchar" and
                        // length "(32)".
                        string _ColumnType = _ColumnRow.Substring(iType, iTypeEnd - iType).Trim();
                        string _ColumnLength = "";
                        if (_ColumnType.Contains('('))
                        {
                            _ColumnLength = _ColumnType.Substring(_ColumnType.IndexOf('(')).Trim();
                            _ColumnType = _ColumnType.Substring(0, _ColumnType.IndexOf('(')).Trim();
                        }

                        // Only SMALLINT is renamed, to "int"; every other type, known or not,
                        // passes through unchanged.
                        switch (_ColumnType)
                        {
                            case "INT":
                            case "int":
                            case "VARCHAR":
                            case "TEXT":
                            case "DECIMAL":
                            case "TINYINT":
                            case "DATE":
                            case "DATETIME":
                            case null: //NEMAM DATABAZI NEMA JAK TO ZJISTIC
                                break;
                            case "SMALLINT":
                                _ColumnType = "int";
                                break;
                            default:
                                break;
                        }
                        _ColumnCamelName = POGFileGetTableParameters_GetCamelNametoColumn(_ColumnName, PogNamesCamel);
                        _pogtableinfo.AddColumn(_ColumnCamelName, _ColumnName, _ColumnOrder, _ColumnType, _ColumnLength, _DBType);

                        //pokud jde o cizi klic
                        if (_DBType == 2 && _ColumnName.Length > 4)
                        {
                            if ((_ColumnName.Substring(2, 1) == "_") || (_ColumnName.Substring(3, 1) == "_"))
                            {
                                if (_ColumnName.Substring(_ColumnName.Length - 2, 2) == "id")
                                {
                                    List<string> lsColumnsInformation = new List<string>();
                                    lsColumnsInformation.Add(_ColumnName);
                                    string sFKName = _ColumnName;

                                    _pogtableinfo.AddIndex(sFKName,lsColumnsInformation);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception in the parsing, such as a bad cast or an index outside a string,
                // is reported here as code -15 with its message.
                ErrorCodes.RaiseException(-15, "Pog Soubor neni v ocekavanem formatu resource " + sObjectInfo + " " + e.Message);
            }
        }
        /// <summary>
        /// Builds a map from lower-case attribute name to its original camel-case spelling. It
        /// reads the text between the attribute-type array start and "public $pog_query;".
        /// </summary>
        private static Dictionary<String, String> POGFileGetTableParameters_GetCamelNamesDictionary(ref PogTableInfo _PogTableInfo, String sFile)
        {
            Dictionary<String, String> Dreturn = new Dictionary<string, string>();

            int iIndexofstart = sFile.IndexOf("public $pog_attribute_type = array(");
            int iIndexofend = sFile.IndexOf("public $pog_query;");
            // If either marker is missing, IndexOf gives -1 and Substring throws. Inside
            // POGFileGetTableParameters that ends in the -15 report.
            sFile = sFile.Substring(iIndexofstart, iIndexofend - iIndexofstart);

            foreach (String line in sFile.Split('\n'))
            {
                if (line.Contains("'db_attributes'"))
                {
                    bool bHasMany = line.Contains("HASMANY");
                    int iIndexofstart_2 = line.IndexOf('"');
                    int iIndexofend_2 = line.IndexOf('"', iIndexofstart_2 + 1);
                    // The camel name is the first double-quoted string on the line.
                    String _PogDefinedCamelName = line.Substring(iIndexofstart_2 + 1, iIndexofend_2 - iIndexofstart_2 - 1);
                    // HASMANY attributes have no column of their own, so they are left out of the
                    // map.
                    if (!bHasMany)
                    {
                        if (!Dreturn.ContainsKey(_PogDefinedCamelName.ToLower()))
                        {
                            Dreturn.Add(_PogDefinedCamelName.ToLower(), _PogDefinedCamelName);
                        }
                        else
                        {
                            ErrorCodes.RaiseException(-23, "Pokus pridat jmeno sloupce pro POG objekt, ktere jiz existuje");
                        }
                    }
                }
            }

            return Dreturn;
        }
        /// <summary>
        /// Tries three lookups in turn: the column name, the name plus "id", then a prefixed name
        /// with its trailing "id" removed. Keys are lower case, so only lower-case column names can
        /// match.
        /// </summary>
        private static String POGFileGetTableParameters_GetCamelNametoColumn(String sColumn, Dictionary<String, String> PogNamesCamel)
        {
            String sReturn = "";

            if (PogNamesCamel.ContainsKey(sColumn))
            {
                sReturn = PogNamesCamel[sColumn];
            }
            else if (PogNamesCamel.ContainsKey(sColumn + "id"))
            {
                sReturn = PogNamesCamel[sColumn + "id"];
            }
            else if (sColumn.Length > 5)
            {
                // Example: "mt_motorid" fails the first two lookups. It is longer than 5
                // characters, has '_' at position 2 and ends in "id", so "mt_motor" is looked up.
                if ((sColumn.Substring(3, 1) == "_") || (sColumn.Substring(2, 1) == "_"))
                {
                    if ((sColumn.Substring(sColumn.Length - 2, 2) == "id") && (PogNamesCamel.ContainsKey(sColumn.Substring(0, sColumn.Length - 2))))
                    {
                        sReturn = PogNamesCamel[sColumn.Substring(0, sColumn.Length - 2)];
                    }
                }
            }

            // No match raises -24, and the empty string is still returned as the camel name.
            if (sReturn.Length == 0)
            {
                ErrorCodes.RaiseException(-24, "Neporadilo se nalezt Camel nazev Pog sloupce pro sloupec " + sColumn);
            }

            return sReturn;
        }
    }

    /// <summary>
    /// Holds one row's values keyed by column number. A number can be set only once; a second add
    /// raises -18.
    /// </summary>
    public class PogTableDataRow
    {


        private Dictionary<int, String> ColumnValues = new Dictionary<int, String>();

        public void AddColumn(int _id, String _value)
        {
            if (!ColumnValues.ContainsKey(_id))
            {
                ColumnValues.Add(_id, _value);
            }
            else
            {
                ErrorCodes.RaiseException(-18, "Pokud pridat sloupec, ktery jiz existuje");
            }
        }
    }
}
