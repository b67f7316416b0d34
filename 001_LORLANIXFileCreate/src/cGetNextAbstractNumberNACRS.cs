/*
 * Looks up the highest NACRS abstract number on an institution's visits admitted within a date
 * range, returning 0 whenever the input or the result is unusable.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	static class cGetNextAbstractNumberNACRS
	{
		/// <summary>
		/// Returns 0 in any of these cases: the institution parses to 0, either bound is not a
		/// date, no dataset comes back, or the first table has no rows. Otherwise it returns the
		/// first cell parsed as an integer.
		/// </summary>
		public static int Execute( string institution, string batchDateFrom, string batchDateTo )
		{
			if( cCommonMethods.ParseLong( institution ) == 0 )
				return 0;

			if( !cCommonMethods.IsDate( batchDateFrom ) )
				return 0;

			if( !cCommonMethods.IsDate( batchDateTo ) )
				return 0;

			DataSet rec = cDataAccess.GetInstance().RetrieveStatement( Command( institution, batchDateFrom, batchDateTo ) );

			using( rec )
			{
				if( rec == null )
					return 0;

				if( rec.Tables[ 0 ].Rows.Count == 0 )
					return 0;

				return cCommonMethods.ParseInteger( rec.Tables[ 0 ].Rows[ 0 ][ 0 ].ToString() );
			}
		}

		private static ICommand Command( string institution, string batchDateFrom, string batchDateTo )
		{
			StringBuilder sb = new StringBuilder();
            // isnull turns an empty match into 0, so a range with no abstracts yields 0 rather
            // than a null cell. BETWEEN includes both dates.
            sb.Append(" select isnull(max(a.AbstractNumber), 0) ");
			sb.Append(" from VH_Visit v with (nolock) inner join NACRS_Abstract a with (nolock) on v.RecordID = a.RecordID  ");
            sb.Append(" where v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(institution));
            sb.Append(" and v.AdmitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(batchDateFrom));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(batchDateTo));

			return new cCommand( eCommandType.TextAdHocQuery, sb.ToString(), "" );
        }
	}
}
