/*
 * Turns an XML document into table rows using the row and column XPath expressions held by a
 * TableDeploymentItemConfigBuilder. Each node matched by the row XPath becomes one row. Each
 * column XPath is evaluated relative to that row node and becomes one cell, in list order. The
 * table name and extra data are copied unchanged into the result.
 */
using System.Collections.Generic;
using System.Xml;

namespace RalneBex.Domain.DocumentDeployment.Table
{
    public class TableDeploymentItemBuilder
    {
        private readonly TableDeploymentItemConfigBuilder _itemTemplate;

        public TableDeploymentItemBuilder(TableDeploymentItemConfigBuilder itemTemplate)
        {
            _itemTemplate = itemTemplate;
        }

        #region message builder

        public TableDeploymentItemData ToDeploymentItemData(string xmlDocumentAsString)
        {
            var allRows = new List<List<object>>();
            var xmlDoc = new XmlDocument();
            // A null XmlResolver stops the loader from fetching external resources, such as DTDs,
            // that the input refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlDocumentAsString);
            var rowNodes = xmlDoc.SelectNodes(_itemTemplate.RowXPath);
            foreach (XmlNode rowNode in rowNodes)
            {
                var rowValues = new List<object>();
                foreach (var columnXPath in _itemTemplate.ColumnXPaths)
                {
                    var valueNode = rowNode.SelectSingleNode(columnXPath);
                    // A column with no match yields a null cell, so every row has as many cells as
                    // there are ColumnXPaths. An element node's Value is also null, so column
                    // XPaths should select attribute or text nodes.
                    rowValues.Add(valueNode != null ? valueNode.Value : null);
                }
                allRows.Add(rowValues);
            }
            return new TableDeploymentItemData(_itemTemplate.TableName, _itemTemplate.ExtraData, allRows);
        }

        #endregion message builder
    }
}
