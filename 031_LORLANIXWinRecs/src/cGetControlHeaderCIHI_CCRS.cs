/*
 * Builds the fixed-layout control header line for a CCRS file by joining literal codes, today's
 * date and the caller's batch values. Execute2022 produces the text.
 */
using System;
using System.Text;
using System.Globalization;

using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal static class cGetControlHeaderCIHI_CCRS
	{
		public static string Execute( 
			string institutionNumber,
			string clinicYear,
			string batchYear,
			string batchPeriod,
			string batchCount )
		{
			if( clinicYear == "2022" )
				return Execute2022( institutionNumber, 
							batchYear, 
							batchPeriod,
							batchCount );
			else
				return Execute2022( institutionNumber, 
							batchYear, 
							batchPeriod,
							batchCount );
		}

		private static string Execute2022( 
			string institutionNumber,
			string batchYear,
			string batchPeriod,
			string batchCount )
		{
			StringBuilder sb = new StringBuilder();

			sb.Append( "CR" );
			sb.Append( "MDS_2_0-5.1   " );
			sb.Append( "M0044" ); //5 LENGTH
			// Uses the invariant culture, so the 8 date digits stay the same whatever the
			// machine's regional settings.
			sb.Append( DateTime.Now.ToString( "yyyyMMdd", CultureInfo.InvariantCulture ) );
			// institutionNumber and batchYear are appended unpadded, so the caller must supply
			// them at their exact field widths.
			sb.Append( institutionNumber );
			sb.Append( batchYear );
			sb.Append( cCommonMethods.Right( batchPeriod, 1 ) );
			// Trailing spaces pad short counts to 6 characters, so "42" becomes "42    "; a longer
			// count is not cut and would shift the line.
			sb.Append( batchCount.PadRight( 6, ' ' ) ); //6 LENGTH

			return sb.ToString();
		}
	}
}
