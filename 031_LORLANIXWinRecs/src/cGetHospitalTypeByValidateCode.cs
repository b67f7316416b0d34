/*
 * Returns, as a string, the HospitalType of the LU_Institutions row whose validate code matches.
 * It returns an empty string when the code is blank or nothing matches.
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
	//--------------------------------------------------------------------------
	internal static class cGetHospitalTypeByValidateCode
	{
		public static string Execute (string validateCode)
		{
			// validate input
			if ( validateCode.Trim().Length == 0 ) return "";

			DataSet ds = DA.GetInstance().RetrieveStatement( Command( validateCode ) );
			// The using disposes the DataSet once the value is read. Only the first column of the
			// first row is returned, so any further matching rows are ignored.
			using ( ds )
			{
				if ( ds == null || ds.Tables[0].Rows.Count == 0 )
				{
					return "";
				}

				// A DBNull HospitalType gives an empty string through ToString.
				return ds.Tables[0].Rows[0][0].ToString();
			}
		}

		//--------------------------------------------------------------------------
		private static ICommand Command (string validateCode)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append( " select HospitalType from LU_Institutions where ValidateCode = " );
			sql.Append( CM.FormatVarchar( validateCode ) );

			return new cCommand( eCommandType.TextStatement, sql.ToString() );
		}
	}
}
