/*
 * Named configuration keys for the data source, server and database, each a Constants instance
 * built from its key string.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.AutoBatchWorker.Models
{
    public sealed class eConfigurationSettings : Constants
    {
        public eConfigurationSettings(string value) : base(value)
        { }

        public static readonly eConfigurationSettings DataSource = new("dataSource");

        public static readonly eConfigurationSettings Server = new("server");

        public static readonly eConfigurationSettings Database = new("database");
    }
}
