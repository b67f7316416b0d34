/*
 * Returns the record id of a patient's visit record, optionally limited to one hospital, as text.
 * It returns an empty string when there is no match or the query fails.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.HL7.LayoutPostFill;

public static class cGetZENVAFENVisit_Zenrevel
{
    public static string Execute(long patientID, long HospitalID)
    {
        using var dataSet = Fetch(patientID, HospitalID);
        // The first row's record id is returned; if the patient has several records, the order is
        // left to the database.
        return (dataSet == null || dataSet.Tables[0].Rows.Count == 0) ? "" : dataSet.Tables[0].Rows[0][0].ToString();
    }

    private static DataSet Fetch(long patientID, long HospitalID)
    {
        try
        {
            using var dataAccess = cDataAccess.GetInstance();

            return dataAccess.RetrieveStatement(Command(patientID, HospitalID));
        }
        catch
        {
            return null;
        }
    }

    private static ICommand Command(long patientID, long HospitalID)
    {
        var commandText = new StringBuilder();

        commandText.AppendLine($"select a.RecordID from VH_Record a with (nolock) ");
        // Both ids are written into the query text directly as numbers rather than bound as
        // parameters.
        commandText.AppendLine($"where a.PatientID = '{patientID}' and AppID = 400000 ");

        // A hospital id of 0 or less skips the filter. A positive id also matches records whose
        // hospital is null or 0; for example, HospitalID 5 keeps rows with 5, 0 or null.
        if (HospitalID > 0)
        {
            commandText.AppendLine($"and isnull(a.HospitalID, 0) in (0, {HospitalID}) ");
        }


        return new cCommand(eCommandType.TextAdHocQuery, commandText.ToString());
    }
}
