/*
 * Resolves an institution interchange code to the HospitalID stored for it in INST_LookUp, joined
 * through INST_Interchange on RecordID.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

internal static class cGetHospitalLinkFromInstitution
{
    public static long Execute(string institutionNumber)
    {
        var dataAccess = cDataAccess.GetInstance();
        var command = Command(institutionNumber);
        var result = dataAccess.ExecuteScalar(command);

        // A found value goes through cCommonMethods.ParseLong. When no row matches, Execute
        // returns 0, so callers should treat 0 as "no hospital".
        if (result != null)
            return cCommonMethods.ParseLong(result.ToString());

        return 0;
    }

    private static ICommand Command(string institutionNumber)
    {
        var sb = new StringBuilder();
        sb.Append("select l.HospitalID from INST_LookUp l with (nolock) inner join INST_Interchange i with (nolock) on l.RecordID = i.RecordID where i.InterchangeCode = ");
        sb.Append("@InstNumber");
        var command = new cCommand(eCommandType.StoredProcedure,
            sb.ToString(), "");
        command.Parameters.Include(new cParameter("@InstNumber", DbType.String, 50, institutionNumber));
        return command;
    }
}
