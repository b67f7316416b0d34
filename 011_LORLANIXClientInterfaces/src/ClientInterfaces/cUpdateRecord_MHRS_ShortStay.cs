/*
 * Writes to one record the same fixed AppID, AppLink and AssessmentType values that
 * MHRS_Flip_ShortStay_FullAdmission.ChangeToShortStay writes.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class cUpdateRecord_MHRS_ShortStay
{
    public static bool Execute (string recordID)
    {
        var execute = cDataAccess.GetInstance();
        // Returns true only when exactly one row changed; a missing record gives false.
        return execute.ExecuteNonQuery(Command(recordID)) == 1;
    }

    private static ICommand Command(string recordID)
    {
        var cmd = new cCommand(eCommandType.TextStatement, @"
Update VH_Record set AppID = 300001, AppLink = 7050, AssessmentType = 300007 
where RecordID = @recordID");
        cmd.Parameters.Include(new cParameter("@recordID", DbType.String, 50, recordID));
        return cmd;
    }
    
}
