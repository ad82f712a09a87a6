using System;
using System.Net.Http;
using System.Text;
using System.Xml;
using SG = EvraDor.Synchronizator.Classes.SG;

namespace OS_LandaTor_Dalteto.Synchronizator
{
    /// <summary>
    /// The client of the synchronisation web server at SG.Config.WebServerURL. Each call POSTs
    /// &lt;request table=".." function="ids|data"&gt;&lt;arguments&gt;..&lt;/arguments&gt;&lt;/request&gt;
    /// and reads the reply &lt;response&gt;&lt;item id=".." hash=".."&gt;..&lt;/item&gt;..&lt;/response&gt;
    /// through PogTableInfo.CreateDataRowFromXmlNode.
    /// </summary>
    public static class DBEvidio
    {
        /// <summary>
        /// When set, requests go straight to the server, bypassing the system proxy.
        /// </summary>
        public static bool bIgnoreProxy;

        /// <summary>
        /// Replaces the table's DBEvidioMD5 with the ids and hashes of the rows that match the
        /// filter; each id also adds a blank row to DBEvidioDataTable.
        /// </summary>
        public static bool getEvidioTableIDs(PogTableInfo _Table, Param _Param, ref string sMessage)
        {
            _Table.DBEvidioMD5.Clear();
            return getEvidioTable(_Table, _Param, "ids", ref sMessage);
        }

        /// <summary>
        /// Replaces the rows of DBEvidioDataTable with the full rows that match the filter.
        /// </summary>
        public static bool getEvidioTableData(PogTableInfo _Table, Param _Param, ref string sMessage)
        {
            return getEvidioTable(_Table, _Param, "data", ref sMessage);
        }

        /// <summary>
        /// On any failure the table's rows are cleared and sMessage says why; false is returned.
        /// </summary>
        private static bool getEvidioTable(PogTableInfo _Table, Param _Param, string sFunction, ref string sMessage)
        {
            _Table.DBEvidioDataTable.Clear();
            XmlDocument request = new XmlDocument();
            XmlElement root = request.CreateElement("", "request", "");
            root.SetAttribute("table", _Table.TableName);
            root.SetAttribute("function", sFunction);
            request.AppendChild(root);
            _Param.EvaluateParamsToXml(ref root, request);

            try
            {
                XmlDocument response = new XmlDocument();
                using (HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = !bIgnoreProxy }))
                using (HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Post, SG.Config.WebServerURL))
                {
                    message.Content = new StringContent(request.OuterXml, Encoding.UTF8, "text/xml");
                    using (HttpResponseMessage reply = client.Send(message))
                    {
                        reply.EnsureSuccessStatusCode();
                        response.Load(reply.Content.ReadAsStream());
                    }
                }
                if (response.DocumentElement?.Name != "response")
                {
                    throw new XmlException("Odpověď serveru není <response>");
                }
                foreach (XmlNode item in response.DocumentElement.SelectNodes("item"))
                {
                    _Table.CreateDataRowFromXmlNode(item, PogTableInfo.consEvidiotoEvidio);
                }
                return true;
            }
            catch (Exception ex)
            {
                _Table.DBEvidioDataTable.Clear();
                sMessage = "Nelze načíst tabulku " + _Table.TableName + " ze serveru: " + ex.Message;
                return false;
            }
        }
    }
}
