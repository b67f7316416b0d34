using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using LORLANIX.HL7.ListenerWorker;
using LORLANIX.Services.Common;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json.Linq;

namespace Services.Tests
{
    /// <summary>
    /// The test database ("winrecs", or WINRECS_TEST_DB; hl7_queue, w3_version, w3_imagedata) reached through 019's
    /// DatabaseConnector, and a small MLLP client for the listener on 127.0.0.1.
    /// </summary>
    internal static class Mllp
    {
        internal static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") is string name && name.Length > 0 ? name : "winrecs";

        internal const string Start = "\x0b";
        internal const string End = "\x1c\r";

        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Parameters as MultipleEnvironmentLauncher hands them to one environment's entry point.</summary>
        internal static ServiceParameters EnvironmentParameters(int port)
        {
            var environment = new JObject { ["name"] = "Test", ["server"] = "localhost", ["database"] = Database,
                                            ["log.path"] = Path.GetTempPath(), ["ports"] = new JArray(port) };
            var args = new NameValueCollection
            {
                ["environment-name"] = "Test", ["server"] = "localhost", ["database"] = Database,
                ["settings-json"] = environment.ToString(), ["binary-key"] = "listener-service",
            };
            return new ServiceParameters("HL7 Listener", "LORLANIX.HL7.ListenerWorker.dll", typeof(ListenerEntryPoint), args);
        }

        internal static string Message(string controlId) =>
            $"MSH|^~\\&|SENDAPP|SENDFAC|WINRECS|LORLANIX|20240101120000||ADT^A01|{controlId}|P|2.3\rPID|1||12345||DOE^JOHN\r";

        /// <summary>
        /// Sends the bytes, each piece in a write (and TCP segment) of its own, closes the sending side and returns
        /// everything the listener answers.
        /// </summary>
        internal static string Send(int port, params string[] pieces)
        {
            using (var client = new TcpClient { NoDelay = true })
            {
                client.Connect(IPAddress.Loopback, port);
                client.ReceiveTimeout = 15000;
                var stream = client.GetStream();
                for (int i = 0; i < pieces.Length; i++)
                {
                    Thread.Sleep(i == 0 ? 0 : 500); // the listener has read the earlier piece on its own
                    var bytes = Encoding.ASCII.GetBytes(pieces[i]);
                    stream.Write(bytes, 0, bytes.Length);
                }
                client.Client.Shutdown(SocketShutdown.Send);
                var answer = new MemoryStream();
                stream.CopyTo(answer);
                return Encoding.ASCII.GetString(answer.ToArray());
            }
        }

        internal static SqlConnection Connect() => new DatabaseConnector("localhost", Database).CreateConnection();

        /// <summary>The queued message texts that hold the given marker.</summary>
        internal static List<string> Queued(string marker)
        {
            var result = new List<string>();
            using (var connection = Connect())
            using (var command = new SqlCommand("select MessageText from HL7_Queue where MessageText like @Pattern", connection))
            {
                command.Parameters.Add("@Pattern", SqlDbType.VarChar, 200).Value = "%" + marker + "%";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(reader.GetString(0));
                    }
                }
            }
            return result;
        }

        internal static void Execute(string sql, params (string Name, SqlDbType Type, object Value)[] parameters)
        {
            using (var connection = Connect())
            using (var command = new SqlCommand(sql, connection))
            {
                foreach (var p in parameters)
                {
                    command.Parameters.Add(p.Name, p.Type).Value = p.Value;
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
