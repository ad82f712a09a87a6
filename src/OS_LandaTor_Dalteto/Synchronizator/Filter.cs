using System;
using System.Collections.Generic;
using System.Xml;

namespace OS_LandaTor_Dalteto.Synchronizator
{
    /// <summary>
    /// One filter of a Param: conditions keyed by code, joined with AND on the server. Several
    /// values added under the same code make an IN list for that condition's column.
    /// </summary>
    public class Filter
    {
        private class Condition
        {
            public String Column;
            public Int32 Type;
            public List<String> Values = new List<String>();
        }

        private Dictionary<Int32, Condition> conditions = new Dictionary<Int32, Condition>();

        /// <summary>
        /// The column and type are taken from the first call for a code; later calls with the same
        /// code only add values.
        /// </summary>
        public void AddCondition(Int32 _ConditionCode, String _Column, Int32 _Type, String _Value)
        {
            AddCondition(_ConditionCode, _Column, _Type, new List<String> { _Value });
        }

        public void AddCondition(Int32 _ConditionCode, String _Column, Int32 _Type, List<String> _Values)
        {
            if (!conditions.ContainsKey(_ConditionCode))
            {
                conditions.Add(_ConditionCode, new Condition { Column = _Column, Type = _Type });
            }
            conditions[_ConditionCode].Values.AddRange(_Values);
        }

        public Int32 GetConditionCount(Int32 _ConditionCode)
        {
            return conditions.ContainsKey(_ConditionCode) ? conditions[_ConditionCode].Values.Count : 0;
        }

        public String GetConditionValue(Int32 _ConditionCode, Int32 _Index)
        {
            return conditions[_ConditionCode].Values[_Index];
        }

        /// <summary>
        /// The condition's values as keys, each with its position; a repeated value keeps the first.
        /// </summary>
        public Dictionary<String, Int32> GetParmDictionary(Int32 _ConditionCode)
        {
            Dictionary<String, Int32> dic = new Dictionary<String, Int32>();
            if (conditions.ContainsKey(_ConditionCode))
            {
                for (int i = 0; i < conditions[_ConditionCode].Values.Count; i++)
                {
                    dic.TryAdd(conditions[_ConditionCode].Values[i], i);
                }
            }
            return dic;
        }

        public Boolean ContainsCondition(Int32 _ConditionCode, String _Value)
        {
            return conditions.ContainsKey(_ConditionCode) && conditions[_ConditionCode].Values.Contains(_Value);
        }

        /// <summary>
        /// Appends one &lt;argument condition=".." column=".." type=".." value=".."/&gt; per value.
        /// </summary>
        public void EvaluateParamsToXml(ref XmlElement _arguments, XmlDocument _xmldoc)
        {
            foreach (KeyValuePair<Int32, Condition> kvp in conditions)
            {
                foreach (String sValue in kvp.Value.Values)
                {
                    XmlElement argument = _xmldoc.CreateElement("", "argument", "");
                    argument.SetAttribute("condition", kvp.Key.ToString());
                    argument.SetAttribute("column", kvp.Value.Column);
                    argument.SetAttribute("type", kvp.Value.Type.ToString());
                    argument.SetAttribute("value", sValue ?? "");
                    _arguments.AppendChild(argument);
                }
            }
        }
    }
}
