/*
 * Composes the name of a CCRS submission file from batch and institution values. Execute2022 does
 * the concatenation.
 */
using System.Text;

using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal static class cGetFileNameCIHI_CCRS
	{
		public static string Execute( 
			string clinicYear,
			string batchYear,
			string batchPeriod,
			string institutionDisplay,
			string sequenceNumber)
		{
			if( clinicYear == "2022" )
				return Execute2022( batchYear, batchPeriod, 
					institutionDisplay, sequenceNumber );
			else
				return Execute2022( batchYear, batchPeriod, 
					institutionDisplay, sequenceNumber );
		}

		private static string Execute2022(
			string batchYear,
			string batchPeriod,
			string institutionDisplay,
			string sequenceNumber )
		{
			StringBuilder sb = new StringBuilder();
			// The parts are joined with no separators or padding, then .txt is added; "2022", "3",
			// "ABC", "01" gives CCR20223ABC01.txt.
			sb.Append( "CCR" );
			sb.Append( batchYear );
			sb.Append( batchPeriod );
			sb.Append( institutionDisplay );
			sb.Append( sequenceNumber );
			sb.Append( ".txt" );

			return sb.ToString();
		}
	}
}
