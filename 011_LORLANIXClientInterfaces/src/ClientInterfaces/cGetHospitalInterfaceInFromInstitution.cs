/*
 * Maps an institution's interchange code to the interchange code of its hospital. The query joins
 * INST_Interchange to INST_LookUp on RecordID, then INST_LookUp.HospitalID to HOSP_Interchange.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

internal static class cGetHospitalInterfaceInFromInstitution
{
    public static string Execute(string institutionNumber)
    {
        var dataAccess = cDataAccess.GetInstance();
        var command = Command(institutionNumber);
        var result = dataAccess.ExecuteScalar(command);

        // No matching row gives null and a database null gives an empty string from ToString, so
        // both come back as "".
        return result?.ToString() ?? "";
    }

    private static ICommand Command(string institutionNumber)
    {
        var sb = new StringBuilder();
        sb.Append("select hi.InterchangeCode from HOSP_Interchange hi with (nolock) inner join INST_LookUp il with (nolock) on hi.RecordID = il.HospitalID inner join INST_Interchange ii with (nolock) on il.RecordID = ii.RecordID where ii.InterchangeCode = ");
        sb.Append("@InstNumber");
        var command = new cCommand(eCommandType.StoredProcedure,
            sb.ToString(), "");
        command.Parameters.Include(new cParameter("@InstNumber", DbType.String, 50, institutionNumber));
        return command;
    }
}
