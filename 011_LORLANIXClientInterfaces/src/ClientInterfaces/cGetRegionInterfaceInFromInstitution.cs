/*
 * Maps an institution's interchange code to the interchange code of its region. The query joins
 * INST_Interchange to INST_LookUp on RecordID, then INST_LookUp.RegionID to REGN_Interchange.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

internal static class cGetRegionInterfaceInFromInstitution
{
    public static string Execute(string institutionNumber)
    {
        var dataAccess = cDataAccess.GetInstance();
        var command = Command(institutionNumber);
        var result = dataAccess.ExecuteScalar(command);
        // DBNull is tested alongside null because casting DBNull.Value to string would throw; both
        // cases return "".
        return DBNull.Value == result || result == null ? "" : (string)result;
    }

    private static ICommand Command(string institutionNumber)
    {
            var commandText = @"
select hi.InterchangeCode 
from REGN_Interchange hi with (nolock) 
inner join INST_LookUp il with (nolock) on hi.RecordID = il.RegionID 
inner join INST_Interchange ii with (nolock) on il.RecordID = ii.RecordID 
where ii.InterchangeCode = @InstNumber";
            var command = new cCommand(eCommandType.StoredProcedure, commandText, "");
            command.Parameters.Include(new cParameter("@InstNumber", DbType.String, 50, institutionNumber));
            return command;
    }
}
