/*
 * Reads AmcareTypeCode and AmcareGroup from LU_MISCodes for one validate code. It returns at most
 * 100 rows, and only rows whose AmcareGroup is neither null nor empty.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using DA = LORLANIX.DataAccess.cDataAccess;
using CM = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.WinRecs
{
	internal static class cFetchLookUp_MIS_AmcareGroup
	{
		//--------------------------------------------------------------------------
		public static DataSet Execute (string misCode)
		{
			return DA.GetInstance().RetrieveStatement( new cCommand( eCommandType.TextStatement, SQL( misCode ) ) );
		}

		//--------------------------------------------------------------------------
		private static string SQL(string misCode)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append( "select top 100 AmcareTypeCode, AmcareGroup from LU_MISCodes with(nolock) where ValidateCode = '" );
			// The code sits inside a quoted SQL literal, so each single quote is doubled. misCode
			// must not be null.
			sql.Append( misCode.Replace("'", "''") );
			sql.Append( "' and isnull(AmcareGroup, '') <> '' " );

			return sql.ToString();
		}
	}
}
