/*
 * Returns, as a string, the InstitutionType of the LU_Institutions row whose validate code
 * matches. It returns an empty string when the code is blank or when no row matches.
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
	internal static class cGetInstitutionTypeByValidateCode
	{
		//--------------------------------------------------------------------------
		public static string Execute (string validateCode)
		{
			// validate input
			if ( validateCode.Trim().Length == 0 ) return "";

			DataSet ds = DA.GetInstance().RetrieveStatement( Command( validateCode ) );
			// The using disposes the DataSet after the value is read. A null DataSet is checked
			// before any table is touched.
			using ( ds )
			{
				if ( ds == null || ds.Tables[0].Rows.Count == 0 )
				{
					return "";
				}

				// Only the first column of the first row is used, so extra matches are ignored,
				// and a DBNull value gives an empty string.
				return ds.Tables[0].Rows[0][0].ToString();
			}
		}

		//--------------------------------------------------------------------------
		private static ICommand Command (string validateCode)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append( " select InstitutionType from LU_Institutions where ValidateCode = " );
			sql.Append( CM.FormatVarchar( validateCode ) );

			return new cCommand( eCommandType.TextStatement, sql.ToString() );
		}
	}
}
