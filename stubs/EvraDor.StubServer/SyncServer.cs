// Stands in for the synchronisation web server at OS_Config.WebServerURL that DBEvidio posts to.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace EvraDor.StubServer
{
    /// <summary>
    /// POST (any path) &lt;request table="t" function="ids|data"&gt;&lt;arguments&gt;&lt;argument condition="0"
    /// column="c" type="0" value="v"/&gt;&lt;argument attribute="OR"/&gt;...&lt;/arguments&gt;&lt;/request&gt;
    /// answers &lt;response table="t"&gt;&lt;item id=".." hash=".."&gt;[fields for data]&lt;/item&gt;...&lt;/response&gt;
    /// from the data file, read anew for each request.
    /// </summary>
    public static class SyncServer
    {
        public static void Map(IEndpointRouteBuilder app, string dataFile)
        {
            app.MapPost("/{**path}", async (HttpRequest request) =>
            {
                XElement req;
                try
                {
                    req = (await XDocument.LoadAsync(request.Body, LoadOptions.None, request.HttpContext.RequestAborted)).Root;
                }
                catch (System.Xml.XmlException ex)
                {
                    return Results.Text(ex.Message, statusCode: 400);
                }
                string table = (string)req.Attribute("table");
                string function = (string)req.Attribute("function");
                if (req.Name != "request" || table == null || (function != "ids" && function != "data"))
                    return Results.Text("expected <request table=\"..\" function=\"ids|data\">", statusCode: 400);

                XElement data = XDocument.Load(dataFile).Root.Elements("table").FirstOrDefault(t => (string)t.Attribute("name") == table);
                if (data == null)
                    return Results.Text("unknown table " + table, statusCode: 404);

                XElement response = new XElement("response", new XAttribute("table", table));
                try
                {
                    List<List<XElement>> filters = SplitFilters(req.Element("arguments"));
                    foreach (XElement row in data.Elements("row"))
                    {
                        if (filters.Count == 0 || filters.Any(f => Matches(row, f)))
                            response.Add(Item(row, function == "data"));
                    }
                }
                catch (ArgumentException ex)
                {
                    return Results.Text(ex.Message, statusCode: 400);
                }
                return Results.Text(response.ToString(SaveOptions.DisableFormatting), "text/xml", Encoding.UTF8);
            });
        }

        /// <summary>
        /// The arguments between two &lt;argument attribute="OR"/&gt; form one filter.
        /// </summary>
        private static List<List<XElement>> SplitFilters(XElement arguments)
        {
            List<List<XElement>> filters = new List<List<XElement>>();
            if (arguments == null)
                return filters;
            filters.Add(new List<XElement>());
            foreach (XElement argument in arguments.Elements("argument"))
            {
                if ((string)argument.Attribute("attribute") == "OR")
                    filters.Add(new List<XElement>());
                else
                    filters[filters.Count - 1].Add(argument);
            }
            return filters;
        }

        /// <summary>
        /// Arguments with the same condition number are one condition (an IN list of their values);
        /// a filter matches when all its conditions do. Type 0 = equality, the only one served.
        /// </summary>
        private static bool Matches(XElement row, List<XElement> filter)
        {
            foreach (IGrouping<string, XElement> condition in filter.GroupBy(a => (string)a.Attribute("condition")))
            {
                XElement first = condition.First();
                if ((string)first.Attribute("type") != "0")
                    throw new ArgumentException("unsupported argument type " + (string)first.Attribute("type"));
                string value = Value(row, (string)first.Attribute("column"));
                if (!condition.Any(a => (string)a.Attribute("value") == value))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A row's column, matched case-insensitively; column "id" is the row id.
        /// </summary>
        private static string Value(XElement row, string column)
        {
            XAttribute field = row.Attributes().FirstOrDefault(a => string.Equals(a.Name.LocalName, column, StringComparison.OrdinalIgnoreCase));
            if (field != null)
                return field.Value;
            if (string.Equals(column, "id", StringComparison.OrdinalIgnoreCase))
                return row.FirstAttribute.Value;
            throw new ArgumentException("unknown column " + column);
        }

        /// <summary>
        /// id = the row's first field (its &lt;table&gt;Id); hash = MD5 of the row's field values.
        /// </summary>
        private static XElement Item(XElement row, bool withFields)
        {
            List<XAttribute> fields = row.Attributes().ToList();
            string hash = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(string.Join("\u001f", fields.Select(a => a.Value))))).ToLowerInvariant();
            XElement item = new XElement("item", new XAttribute("id", row.FirstAttribute.Value), new XAttribute("hash", hash));
            if (withFields)
                item.Add(fields.Select(a => new XElement(a.Name.LocalName, a.Value)));
            return item;
        }
    }
}
