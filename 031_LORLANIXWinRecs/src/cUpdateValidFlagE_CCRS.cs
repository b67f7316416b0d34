/*
 * Sets VH_Status.IsValid to 27083 for a single record through a parameterized update. A recordID
 * of 0 returns at once with no database call.
 */
using System;
using System.Data;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cUpdateValidFlagE_CCRS
	{
		public static void Execute( long recordID )
		{
			if( recordID == 0 )
				return;

			cCommand _command = new cCommand( eCommandType.ParameterizedQuery, @" update VH_Status set IsValid = 27083 where RecordID = @recordID " );
			// The id is bound as @recordID and not put into the SQL text.
			_command.Parameters.Include( new cParameter( @"@recordID", ParameterDirection.Input, DbType.Int32, 0, recordID ) );

			// The statement runs without a return value, so a missing record leaves no sign to the
			// caller.
			cDataAccess.GetInstance().ExecuteStatement( _command );
		}

    }
}
