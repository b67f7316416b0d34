/*
 * Installs a versioned binary package. It reads the zipped bytes from a database table keyed by
 * binary key and version, then extracts them into a local folder. Install runs the two steps in
 * order, and any failure is logged and then rethrown.
 */
namespace LORLANIX.Services.Common
{
    using System;
    using System.Data;
    using System.IO;
    using System.Threading.Tasks;
    using Microsoft.Data.SqlClient;
    using LORLANIX.Utils.Logging;
    using LORLANIX.Zipper;

    public class ServiceInstaller
    {
        private DatabaseConnector connector;
        private ILogger logger;

        public ServiceInstaller(DatabaseConnector connector, ILogger logger)
        {
            this.logger = logger;
            this.connector = connector;
        }

        public async Task Install(Version version, string binaryKey, string localPath)
        {
            byte[] zippedFile;

            try
            {
                this.logger.Message($"        => Downloading {binaryKey} package for version {version}...");
                this.logger.Message($"version: {version}; binaryKey: {binaryKey}; localPath: {localPath}");
                // A null result is logged as length -1. The MemoryStream below then throws
                // ArgumentNullException, which is logged as a decompression failure and rethrown.
                zippedFile = await this.GetFileAsArray(version, binaryKey);
                this.logger.Message($"zippedFile length: {zippedFile?.Length ?? -1}");

                this.logger.Message($"        => Installing {binaryKey} package for version {version} to '{localPath}'...");
                // Extraction runs on a thread-pool thread, and the byte array is wrapped in a
                // memory stream, so the zip is read without writing a temporary file.
                await Task.Run(() =>
                {
                    using (var fileStream = new System.IO.MemoryStream(zippedFile))
                    {
                        var decompressor = new ZipPackager();
                        decompressor.UnzipToDirectory(fileStream, localPath);
                    }
                });
            }
            catch (Exception e)
            {
                this.logger.Exception(e, $"Exception occurred attempting to decompress the {binaryKey} binary.");
                throw;
            }
        }

        private async Task<byte[]> GetFileAsArray(Version version, string binaryKey)
        {
            try
            {
                byte[] result = null;
                string query = "select top 1 ImageData from W3_ImageData where ID = @ID and [Version] = @Version";

                using (SqlConnection connection = this.connector.CreateConnection())
                {
                    using (SqlCommand command = new SqlCommand(query, connection))
                    {
                        command.Parameters.Add("@ID", SqlDbType.VarChar, 50).Value = binaryKey;
                        command.Parameters.Add("@Version", SqlDbType.VarChar, 12).Value = version.ToString(4);

                        var rdr = await command.ExecuteReaderAsync();

                        // At most one row comes back because of top 1; when no row matches, result
                        // stays null.
                        while (await rdr.ReadAsync())
                        {
                            // The cell is cast to byte[], so ImageData must hold binary data; a
                            // DBNull value fails the cast.
                            result = await Task.Run(() => (byte[])rdr[0]);
                        }
                    }
                }

                return result;
            }
            catch (AggregateException ae)
            {
                this.logger.Exception(ae, "Exception occurred attempting to get the client binaries from the database");
                throw;
            }
            catch (Exception e)
            {
                this.logger.Exception(e, "Exception occurred attempting to get the client binaries from the database");
                throw;
            }
        }
    }
}
