/*
 * Loads a table-deployment configuration from the XML file in the first argument and validates it.
 * It then applies the configuration to the document file in the second argument and prints the
 * table name, spec and rows. It exits with 2 on a wrong argument count, 1 after printing
 * validation errors to standard output, and 0 otherwise.
 */
using RalneBex.Domain.DocumentDeployment.Table;
using System;
using System.IO;
using System.Linq;

namespace TableDeployment
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: TableDeployment CONFIG_FILE DOCUMENT_FILE");
                return 2;
            }

            var config = new TableDeploymentItemConfigBuilder();
            config.FromXml(File.ReadAllText(args[0]));
            var validation = config.Validate();
            if (!validation.Ok)
            {
                foreach (var error in validation.Errors)
                {
                    Console.WriteLine(error);
                }
                return 1;
            }

            var data = new TableDeploymentItemBuilder(config).ToDeploymentItemData(File.ReadAllText(args[1]));
            Console.WriteLine("TableName: " + data.TableName);
            Console.WriteLine("TableSpec: " + data.TableSpec);
            foreach (var row in data.TableData)
            {
                // Each row becomes one tab-separated line, and null cells print as empty text so
                // column positions stay aligned.
                Console.WriteLine(string.Join("\t", row.Select(value => value == null ? "" : value.ToString())));
            }
            return 0;
        }
    }
}
