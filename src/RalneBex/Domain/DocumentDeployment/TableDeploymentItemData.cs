/*
 * Immutable result of table extraction: the target table name, a spec string and rows of cell
 * values, where each inner sequence is one row. TableDeploymentItemBuilder fills TableSpec from
 * the config's ExtraData.
 */
using System.Collections.Generic;

namespace RalneBex.Domain.DocumentDeployment
{
    public class TableDeploymentItemData
    {
        public TableDeploymentItemData(string tableName, string tableSpec, IEnumerable<IEnumerable<object>> tableData)
        {
            TableName = tableName;
            TableSpec = tableSpec;
            TableData = tableData;
        }

        public string TableName { get; private set; }
        public string TableSpec { get; private set; }
        public IEnumerable<IEnumerable<object>> TableData { get; private set; }
    }
}
