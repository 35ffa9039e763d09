/*
 * Holds the settings that drive table extraction: a target table name, extra data, a row XPath and
 * an ordered list of column XPaths. Validate reports every missing or empty setting as an error
 * instead of stopping at the first one. ToXml copies the settings into the nested
 * TableDeploymentItemConfig and serializes it. FromXml deserializes that same shape and copies the
 * values back, so the two methods round-trip through one type.
 */
using VelmeVio.Domain.Validation;
using RalneBex.Domain.Configuration;
using GaltaNorRuntime.InfrastructureServices;
using System.Collections.Generic;
using System.Linq;

namespace RalneBex.Domain.DocumentDeployment.Table
{
    public class TableDeploymentItemConfigBuilder : IConfigurationBuilder
    {
        XmlSerializerService _xmlSerializer = new XmlSerializerService();

        public TableDeploymentItemConfigBuilder()
        {
            ColumnXPaths = new List<string>();
        }

        public string TableName { get; set; }
        public string ExtraData { get; set; }
        public string RowXPath { get; set; }
        public List<string> ColumnXPaths { get; private set; }

        #region configuration validation, generation and loading

        /// <summary>
        /// Checks all settings in one pass. ExtraData must be non-blank too, although
        /// TableDeploymentItemBuilder only passes it through as the table spec.
        /// </summary>
        public ValidationResult Validate()
        {
            var result = new ValidationResultBuilder();

            if (string.IsNullOrWhiteSpace(TableName)) { result.Errors.Add("TableName is not set"); }
            if (string.IsNullOrWhiteSpace(ExtraData)) { result.Errors.Add("ExtraData is not set"); }
            if (string.IsNullOrWhiteSpace(RowXPath)) { result.Errors.Add("RowXPath is not set"); }
            if (ColumnXPaths == null) { result.Errors.Add("ColumnXPaths is not set"); }
            else if (ColumnXPaths.Count() == 0) { result.Errors.Add("ColumnXPaths has no item"); }

            return result.ToResult();
        }

        public string ToXml()
        {
            var config = new TableDeploymentItemConfig();
            config.TableName = TableName;
            config.ExtraData = ExtraData;
            config.RowXPath = RowXPath;
            // The list is assigned rather than copied, so the config object shares the builder's
            // list instance.
            config.ColumnXPaths = ColumnXPaths;

            return _xmlSerializer.Serialize(config);
        }

        public void FromXml(string configurationXml)
        {
            var config = (TableDeploymentItemConfig)_xmlSerializer.Deserialize(configurationXml, typeof(TableDeploymentItemConfig));
            TableName = config.TableName;
            ExtraData = config.ExtraData;
            RowXPath = config.RowXPath;
            // This replaces the list created in the constructor, so ColumnXPaths holds whatever
            // the deserializer produced. That is why Validate checks it for null as well as for
            // being empty.
            ColumnXPaths = config.ColumnXPaths;
        }

        #endregion configuration validation, generation and loading

        /// <summary>
        /// Serializable shape of the settings, and the type that both ToXml and FromXml use.
        /// </summary>
        public class TableDeploymentItemConfig
        {
            public string TableName { get; set; }
            public string ExtraData { get; set; }
            public string RowXPath { get; set; }
            public List<string> ColumnXPaths { get; set; }
        }
    }
}
