/*
 * Progress event data for BinaryDownloader. The base class holds a total and a finished count and
 * computes the finished fraction. The subclasses expose those counts as extracted parts or as
 * downloaded bytes.
 */
using System;

namespace LORLANIX.DynamicLoad
{
	public class BinaryDownloaderProgressEventArgs : EventArgs
	{
		public BinaryDownloaderProgressEventArgs(long totalParts, long partsFinished)
		{
			this.TotalParts = totalParts;
			this.PartsFinished = partsFinished;
		}
		public long TotalParts { get; }
		/// <summary>
		/// Protected so that only the subclasses expose it, under their own names.
		/// </summary>
		protected long PartsFinished { get; }

		/// <summary>
		/// Returns a fraction, not a percent: 3 of 12 gives 0.25. It returns 0 when the total is
		/// below 1 or the finished count is negative.
		/// </summary>
		public double PercentDone()
		{
			if (TotalParts < 1) return 0;
			if (PartsFinished < 0) return 0;
			return (((double)PartsFinished) / (double)TotalParts);
		}
	}

	public class ExtractingProgressEventArgs : BinaryDownloaderProgressEventArgs
	{
		public ExtractingProgressEventArgs(long totalParts, long partsExtracted) : base(totalParts, partsExtracted)
		{
		}
		public long PartsExtracted { get { return PartsFinished; } }
	}

	public class DownloadingProgressEventArgs : BinaryDownloaderProgressEventArgs
	{
		public DownloadingProgressEventArgs(long totalBytes, long bytesDownloaded) : base(totalBytes, bytesDownloaded)
		{
		}
		public long TotalBytes { get { return TotalParts; } }
		public long BytesDownloaded { get { return PartsFinished; } }

	}
}
