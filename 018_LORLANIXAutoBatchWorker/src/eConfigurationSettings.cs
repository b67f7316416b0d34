/*
 * Named string constants for the worker's configuration keys: dataSource, server and database. The
 * private constructor means no other instances can be made outside this class.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.AutoBatchWorker
{
  public sealed class eConfigurationSettings : Constants
  {
    private eConfigurationSettings(string value) : base(value) {}

    public static readonly eConfigurationSettings DataSource = New("dataSource");
    public static readonly eConfigurationSettings Server = New("server");
    public static readonly eConfigurationSettings Database = New("database");

    private static eConfigurationSettings New(string value)
    {
      return new eConfigurationSettings(value);
    }
  }
}
