using System.Collections.Specialized;
using System.Data;
using LORLANIX.HL7.ListenerWorker;
using LORLANIX.Services.Common;
using LORLANIX.Utils.Logging;
using LORLANIX.Zipper;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Services.Tests
{
    /// <summary>
    /// The service host's run (what UpdatableService.OnStart starts): environments from settings-json, the worker's
    /// binaries installed from W3_ImageData for the database version, the entry point loaded and started.
    /// </summary>
    [Collection("Services")]
    public class LauncherTests
    {
        [Fact]
        public async Task InstallsWorkerFromImageDataAndStartsItsListener()
        {
            string id = "T" + Guid.NewGuid().ToString("N").Substring(0, 15);
            string binaryKey = "test-" + id;
            int port = Mllp.FreePort();
            string temp = Path.Combine(Path.GetTempPath(), binaryKey);
            string dllName = Path.GetFileName(typeof(ListenerEntryPoint).Assembly.Location);

            // The worker image as the database holds it: a zip of bin/<entry point dll>.
            Directory.CreateDirectory(Path.Combine(temp, "bin"));
            File.Copy(typeof(ListenerEntryPoint).Assembly.Location, Path.Combine(temp, "bin", dllName));
            new ZipPackager().ZipDirectory(Path.Combine(temp, "bin"), Path.Combine(temp, "image.zip"));
            string version;
            using (var connection = Mllp.Connect())
            using (var command = new SqlCommand("select top 1 [Version] from W3_Version", connection))
            {
                version = Version.Parse((string)command.ExecuteScalar()).ToString(4);
            }
            Mllp.Execute("insert into W3_ImageData (ID, [Version], ImageData) values (@ID, @Version, @ImageData)",
                         ("@ID", SqlDbType.VarChar, binaryKey), ("@Version", SqlDbType.VarChar, version),
                         ("@ImageData", SqlDbType.VarBinary, File.ReadAllBytes(Path.Combine(temp, "image.zip"))));

            var environment = new JObject { ["name"] = "Test", ["server"] = "localhost", ["database"] = Mllp.Database,
                                            ["log.path"] = temp, ["ports"] = new JArray(port) };
            var args = new NameValueCollection { ["settings-json"] = new JObject { ["environments"] = new JArray(environment) }.ToString(),
                                                 ["binary-key"] = binaryKey };
            var parameters = new ServiceParameters("HL7 Listener " + id, dllName, typeof(ListenerEntryPoint), args);

            var cancel = new CancellationTokenSource();
            var run = Task.Run(() => new MultipleEnvironmentLauncher(parameters, Log.GetLogger()).Run(cancel.Token));
            try
            {
                string ack = null;
                for (int i = 0; i < 60 && ack == null; i++)
                {
                    if (run.IsCompleted)
                    {
                        await run;
                    }
                    try
                    {
                        ack = Mllp.Send(port, Mllp.Start + Mllp.Message(id) + Mllp.End);
                    }
                    catch (System.Net.Sockets.SocketException)
                    {
                        await Task.Delay(500);
                    }
                }

                Assert.True(File.Exists(Path.Combine(parameters.ProductBaseFolder, version, "bin", dllName)));
                Assert.Contains("\rMSA|AA|" + id + "||", ack);
                Assert.Single(Mllp.Queued(id));
            }
            finally
            {
                cancel.Cancel();
                await run;
                Mllp.Execute("delete from W3_ImageData where ID = @ID", ("@ID", SqlDbType.VarChar, binaryKey));
                Mllp.Execute("delete from HL7_Queue where MessageText like @Pattern", ("@Pattern", SqlDbType.VarChar, "%" + id + "%"));
                Directory.Delete(parameters.ProductBaseFolder, true);
                Directory.Delete(temp, true);
            }
        }
    }
}
