/*
 * Copies the first row of the DataSet's first table into the maintenance elements as strings, one
 * entry per column, keyed by the column name.
 */
using System;
using System.Data;

namespace LORLANIX.WinRecs
{
	public static class MaintenanceElementsExtensions
	{
		//------------------------------------------------------------------------------
		public static void FillValuesByColumnName (this IMaintenanceElements maintenanceElements, DataSet ds)
		{
			DataTable dt = ds.Tables[0];
			// Only row 0 is read. A table with no rows throws here.
			DataRow dr = dt.Rows[0];

			foreach ( DataColumn col in dt.Columns )
			{
				string colName = col.ColumnName;
				object tempObject = ds.Tables[ 0 ].Rows[ 0 ][ colName ];
				string tempStr;
				// DBNull becomes an empty string. A DateTime is written as yyyy-MM-dd. Any other
				// value uses ToString.
				if ( DBNull.Value == tempObject )
				{
					tempStr = "";
				}
				else if ( tempObject is DateTime )
				{
					tempStr = ((DateTime)dr[ colName ]).ToString( "yyyy-MM-dd" );
				}
				else
				{
					tempStr = dr[ colName ].ToString();
				}

				maintenanceElements[colName] = tempStr;
			}
		}
	}
}
