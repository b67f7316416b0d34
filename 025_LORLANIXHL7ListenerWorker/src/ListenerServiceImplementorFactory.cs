/*
 * Turns the service's settings-json argument into a list of TCP ports and supplies the listener's
 * initializer and runner for those ports. The initializer is always for MSSQL, using the server
 * and database held by the base factory. CreateRunner casts its argument to ListenerInitializer,
 * so it expects the initializer that CreateInitializer produced.
 */
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DynamicLoad.Interfaces;
using Newtonsoft.Json.Linq;
using LORLANIX.Services.Common;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.ListenerWorker {

  public sealed class ListenerServiceImplementorFactory : ServiceImplementorFactory, IServiceImplementorFactory {

    private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

    public static IServiceImplementorFactory Create( IServiceParameters parameters ) {
      var settingsJson = parameters.Args[ "settings-json" ];
      var tcpPorts = ParsePorts( settingsJson );
      return new ListenerServiceImplementorFactory( parameters, tcpPorts );
    }

    private readonly int[] tcpPorts;

    private ListenerServiceImplementorFactory( IServiceParameters parameters, int[] tcpPorts ) : base( parameters ) {
      Log.Message( "HL7 Listener TCP Ports: " + string.Join( ",", tcpPorts ) + "." );
      this.tcpPorts = tcpPorts;
    }

    public override IWorkerInitializer CreateInitializer( ILogger log ) {
      return new ListenerInitializer( eDataSource.MSSQL, this.server, this.database, log );
    }

    public override IWorkerRunner CreateRunner( IWorkerInitializer initializer ) {
      return new ListenerRunner( (ListenerInitializer)initializer, tcpPorts );
    }

    private static int[] ParsePorts( string settings ) {
      // Reads the ports array and casts each element to int; for example {"ports":[2575,2576]}
      // yields two ports, and so two workers.
      return JObject.Parse( settings )[ "ports" ].Select( e => (int)e ).ToArray();
    } // ParsePorts()

  }

}
