using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7.ListenerWorker {

  /// <summary>
  /// HL7 configuration setting names.
  /// </summary>
  public sealed class eConfigurationSettings : Constants {

    // Database
    public static eConfigurationSettings DataSource = New( "dataSource" );
    public static eConfigurationSettings Server = New( "server" );
    public static eConfigurationSettings Database = New( "database" );
    public static eConfigurationSettings Port = New( "port" );

    private static eConfigurationSettings New( string value ) => new eConfigurationSettings( value );
    /// <summary>
    /// Each name's string is passed to Constants unchanged.
    /// </summary>
    private eConfigurationSettings( string value ) : base( value ) { }

  }

}
