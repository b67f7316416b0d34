/*
 * Resolves an institution interchange code to its INST_LookUp RecordID, joined through
 * INST_Interchange. When no key is found, it falls back to the code it was given.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

internal static class cGetInstitutionRecordKey
{
    public static string Execute(string institutionNumber)
    {
        var instRecordID = institutionNumber;
        var dataAccess = cDataAccess.GetInstance();
        var command = Command(institutionNumber);
        var tempRecordID = (string)dataAccess.ExecuteScalar(command);

        // Example: code "1234" with no matching row, or with an empty RecordID, returns "1234"
        // unchanged. Callers therefore get either the looked-up key or their own input, never an
        // empty result for non-empty input.
        if (tempRecordID != null && tempRecordID.Length > 0) instRecordID = tempRecordID;

        return instRecordID;
    }

    private static ICommand Command(string institutionNumber)
    {
        var sb = new StringBuilder();
        sb.Append("select l.RecordID from INST_LookUp l with (nolock) inner join INST_Interchange i with (nolock) on l.RecordID = i.RecordID where i.InterchangeCode = ");
        sb.Append("@InstNumber");
        var command = new cCommand(eCommandType.StoredProcedure,
            sb.ToString(), "");
        command.Parameters.Include(new cParameter("@InstNumber", DbType.String, 50, institutionNumber));
        return command;
    }
}
