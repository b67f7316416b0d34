/*
 * Fetches the distinct projects linked to a record for one ICD type, joining ICD_ProjectLinks to
 * LU_Projects to return each link value with its user code. The record ID and ICD type are passed
 * as query parameters. When a module is given and its record profile lists region or hospital
 * links, the query left-joins the matching link table. It then keeps only rows with no link, link
 * 0, or one of the module's link IDs.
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
	internal static class cFetchProjectLinkList
	{
		public static DataSet Execute (long recordID, int icdType)
		{
			// No module is passed, so no region or hospital filter applies. Unlike the other
			// overload, a recordID of 0 still runs the query.
			return DA.GetInstance().RetrieveStatement( Command( null, recordID, icdType ) );
		}

		public static DataSet Execute (IModule module, long recordID, int icdType)
		{
			// A record ID of 0 returns null instead of a DataSet, so callers must check for null.
			if ( recordID == 0 )
			{
				return null;
			}

			return DA.GetInstance().RetrieveStatement( Command( module, recordID, icdType ) );
		}

		//--------------------------------------------------------------------------
		private static ICommand Command (IModule module, long recordID, int icdType)
		{
			StringBuilder sql = new StringBuilder();
			// Joins and where conditions are kept in separate builders, so each optional join can
			// add its own condition while all joins still come before the where.
			StringBuilder sqlCriteria = new StringBuilder();

			sql.Append( " select distinct i.LinkValue, l.UserCode from ICD_ProjectLinks i with(nolock) inner join LU_Projects l with(nolock) on i.LinkValue = l.RecordID " );
			sqlCriteria.Append( " where i.RecordID = @recordID and i.ICDType = @icdType " );
			if ( module != null && module.ModuleElement.RecordProfileLinks.RegionLinks.Count > 0 )
			{
				sql.Append( " left join ICD_ProjectLinks_RegionLink r on i.RecordID = r.RecordID " );
				sqlCriteria.Append( CriteriaRegionLink( module ) );
			}
			if (module != null && module.ModuleElement.RecordProfileLinks.HospitalLinks.Count > 0)
			{
				sql.Append(" left join ICD_ProjectLinks_HospitalLink h on i.RecordID = h.RecordID ");
				sqlCriteria.Append(CriteriaHospitalLink(module));
			}
			sql.Append( sqlCriteria.ToString() );

			cCommand command = new cCommand( eCommandType.ParameterizedQuery, sql.ToString() );
			command.Parameters.Include( new cParameter( "@recordID", DbType.Int32, 0, recordID ) );
			command.Parameters.Include( new cParameter( "@icdType", DbType.Int32, 0, icdType ) );
			
			return command;
		}

		//--------------------------------------------------------------------------
		private static string CriteriaRegionLink (IModule module)
		{
			StringBuilder sql = new StringBuilder();

			// The list starts with 0, so it is never empty. For example, links 5 and 9 give
			// r.RegionLink in (0 ,5,9).
			sql.Append( " and (r.RegionLink is null or r.RegionLink in (0 " );
			foreach ( IUserProfileLink profileLink in module.ModuleElement.RecordProfileLinks.RegionLinks )
			{
				sql.Append( "," );
				sql.Append( profileLink.LinkID );
			}
			sql.Append( ")) " );

			return sql.ToString();
		}

		//--------------------------------------------------------------------------
		private static string CriteriaHospitalLink (IModule module)
		{
			StringBuilder sql = new StringBuilder();

			// Same shape as the region filter, applied to the hospital link table.
			sql.Append( " and (h.HospitalLink is null or h.HospitalLink in (0 " );
			foreach ( IUserProfileLink profileLink in module.ModuleElement.RecordProfileLinks.HospitalLinks )
			{
				sql.Append( "," );
				sql.Append( profileLink.LinkID );
			}
			sql.Append( ")) " );

			return sql.ToString();
		}
	}
}
