/*
 * Fetches a zipped binary blob from the database and unzips it into a local folder. It reads from
 * W3_ImageData by key, or from the first W3_Client row when that table is absent.
 * DownloadImageData first stores the blob size in totalBytes, then reads the whole blob into
 * memory, then extracts it. Extraction progress is relayed as ExtractingProgress. Every query
 * first checks for W3_ImageData through ImageTableExists. Empty is a subclass whose download does
 * nothing.
 */
using LORLANIX.Utils;
using LORLANIX.Zipper;
using System;
using System.IO;
using System.Data;
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.DynamicLoad
{
	public class BinaryDownloader
	{
		private readonly static Utils.Logging.ILogger Log = Utils.Logging.Log.GetLogger();
		/// <summary>
		/// Overrides DownloadImageData with an empty body, so using it runs no queries and writes
		/// no files.
		/// </summary>
		public static BinaryDownloader Empty = new EmptyBinaryDownloader();

		private class EmptyBinaryDownloader:BinaryDownloader
		{
			public override void DownloadImageData(string binaryKey, string localPath)
			{
				//ignore
			}
		}

		public BinaryDownloader()
		{
		}
		public event EventHandler<DownloadingProgressEventArgs> DownloadingProgress;
		public event EventHandler<ExtractingProgressEventArgs> ExtractingProgress;

		public virtual void DownloadImageData(string binaryKey, string localPath)
		{
			// Sets totalBytes, which ReadFully reports as the download total.
			GetTotalBytes(binaryKey);
            var data = this.GetFileAsArray(binaryKey);
			try
			{
				using var stream = new MemoryStream(data);
                var zipper = new ZipPackager();
                // Relays the zipper's part counts through OnExtractingProgress to
                // ExtractingProgress subscribers.
                zipper.UnzipProgress += (s, e) => { OnExtractingProgress(e.TotalParts, e.PartsFinished); };
                zipper.UnzipToDirectory(stream, localPath);
            }
			catch (Exception exc)
			{
				// Log.Exception returns an exception object that is thrown here, so decompression
				// failures reach the caller with the key named in the message.
				throw Log.Exception(exc, "Exception occurred attempting to decompress the " + binaryKey + " binary.");
			}
		}

		private byte[] GetFileAsArray(string binaryKey)
		{
			try
			{
				byte[] returnValue = null;
				IDataAccess dataAccess = cDataAccess.GetInstance();
                // Doubling quotes keeps the key a single string literal, so O'Neil becomes
                // 'O''Neil'. A null key yields ID = '' because the ?. result is null and
                // concatenates as empty.
                string command = "select top 1 ImageData from W3_ImageData where ID = '" + binaryKey?.Replace("'", "''") + "'";
                // When W3_ImageData is missing, the key is ignored and the first W3_Client row is
                // used.
                if(!ImageTableExists())
                {
                    //backwards compat.
                    command = "select top 1 ImageData from W3_Client";
                }

                using (var cmd = new cCommand(eCommandType.TextStatement, command, ""))
				{
					// With top 1 the callback runs at most once. If no row matches, returnValue
					// stays null.
					dataAccess.ExecuteReader(cmd, (IDataRecord reader) =>
					{
						// This cast requires the data access layer to hand out a SqlDataReader.
						returnValue = GetByteArray((Microsoft.Data.SqlClient.SqlDataReader)reader);
				});
					return returnValue;
				}
			}
			catch (Exception e)
			{
				Log.Exception(e, "Exception occurred attempting to get the client binaries from the database");
				throw;
			}
		}

		private byte[] GetByteArray(Microsoft.Data.SqlClient.SqlDataReader record)
		{
			// Reads all of column 0 at once as SqlBytes.
			return record.GetSqlBytes(0).Value;
		}

		private int totalBytes;
		/// <summary>
		/// Chunk size used by ReadFully.
		/// </summary>
		private const int BUFFER_SIZE = 16384;
        private void GetTotalBytes(string binaryKey)
		{
			try
			{
				IDataAccess dataAccess = cDataAccess.GetInstance();
                string command = "select top 1 datalength(ImageData) from W3_ImageData where ID = '" + binaryKey?.Replace("'", "''") + "'";
                if (!ImageTableExists())
                {
                    //backwards compat.
                    command = "select top 1 datalength(ImageData) ImageData from W3_Client";
                }

                using var cmd = new cCommand(eCommandType.TextStatement, command, "");
				var size = dataAccess.ExecuteScalar(cmd);
				// If the query returns null, Convert.ToInt32 turns it into 0.
				totalBytes = Convert.ToInt32(size);
			}
			catch (Exception e)
			{
				Log.Exception(e, "Exception occurred attempting to get the binary size from the database");
                throw;
			}
		}

        public bool ImageTableExists()
        {
            IDataAccess dataAccess = cDataAccess.GetInstance();
            string command = "select count(*) from sys.objects where object_id = object_id(N'dbo.W3_ImageData')";
            using var cmd = new cCommand(eCommandType.TextStatement, command, "");
            // count(*) comes back as a boxed int, which this cast unboxes.
            var count = (int)dataAccess.ExecuteScalar(cmd);
            return count > 0 ;
        }

        /// <summary>
        /// Returns false without querying when the table is absent. The ToString of imageType is
        /// used as the ID.
        /// </summary>
        public bool ImageRecordExists(ImageType imageType)
        {
            try
            {
                if (!ImageTableExists())
                {
                    return false;
                }

                IDataAccess dataAccess = cDataAccess.GetInstance();
                string command = $"select count(*) from W3_ImageData where ID = '{imageType}'";
                using var cmd = new cCommand(eCommandType.TextStatement, command, "");
                var size = (int)dataAccess.ExecuteScalar(cmd);
                return size > 0;
            }
            catch (Exception e)
            {
                throw Log.Exception(e, "Error occurred while search for existing image record.");
            }
        }

        /// <summary>
        /// Copies column 0 in chunks until GetBytes returns 0. For a 40000-byte value it reads
        /// 16384, 16384, then 7232 bytes, with read ending at 40000.
        /// </summary>
        private byte[] ReadFully(IDataReader input)
        {
            var buffer = new byte[BUFFER_SIZE];
            using var ms = new MemoryStream();
            long read = 0;
            long length;
            while ((length = input.GetBytes(0, read, buffer, 0, BUFFER_SIZE)) > 0)
            {
                ms.Write(buffer, 0, (int)length);
                read += length;

                OnDownloadingProgress(totalBytes, read);
            }
            return ms.ToArray();
        }

        private void OnDownloadingProgress(long totalBytes, long bytesDownloaded)
        {
        }

        private void OnDownloadingProgress(DownloadingProgressEventArgs e)
        {
            DownloadingProgress?.Invoke(this, e);
        }
        /// <summary>
        /// Packs the counts into an ExtractingProgressEventArgs before raising the event.
        /// </summary>
        private void OnExtractingProgress(int totalParts, int partsFinished)
        {
            OnExtractingProgress(new ExtractingProgressEventArgs(totalParts, partsFinished));
        }
        private void OnExtractingProgress(ExtractingProgressEventArgs e)
        {
            ExtractingProgress?.Invoke(this, e);
        }  

    }

    
}
