/*
 * Switches a record between two fixed sets of AppID, AppLink and AssessmentType values, and for
 * the full-admission direction also resets the visit's dates. Create passes the shared data-access
 * instance to the private constructor. Each public method sends its commands one after another
 * through Execute, and the affected-row counts are discarded.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public class MHRS_Flip_ShortStay_FullAdmission
{
    private readonly IDataAccess _db;

    public static MHRS_Flip_ShortStay_FullAdmission Create()
    {
        return new MHRS_Flip_ShortStay_FullAdmission(cDataAccess.GetInstance());
    }

    private MHRS_Flip_ShortStay_FullAdmission(IDataAccess db)
    {
        _db = db;
    }

    public void ChangeToFullAdmission(long recordId)
    {
        // The record update runs first and the visit update second, so if the first throws, the
        // visit keeps its discharge values. The visit's visit date is copied from its admit date,
        // and both discharge fields are set to empty strings.
        Execute(ChangeToFullAdmissionCommand(recordId));
        Execute(SetDischargeDateToBlankCommand(recordId));
    }

    public void ChangeToShortStay(long recordId)
    {
        // Only VH_Record changes here; the visit's dates are left as they are.
        Execute(ChangeToShortStayCommand(recordId));
    }

    private void Execute(ICommand command)
    {
        _db.ExecuteNonQuery(command);
    }

    private static ICommand ChangeToShortStayCommand(long recordID)
    {
        var cmd = new cCommand(eCommandType.TextStatement, @"
Update VH_Record set AppID = 300001, AppLink = 7050, AssessmentType = 300007 
where RecordID = @recordID");
        cmd.Parameters.Include(new cParameter("@recordID", DbType.String, 50, recordID));
        return cmd;
    }

    private static ICommand ChangeToFullAdmissionCommand(long recordID)
    {
        var cmd = new cCommand(eCommandType.TextStatement, @"
Update VH_Record set AppID = 300000, AppLink = 7051, AssessmentType = 300003 
where RecordID = @recordID");
        cmd.Parameters.Include(new cParameter("@recordID", DbType.String, 50, recordID));
        return cmd;
    }

    private static ICommand SetDischargeDateToBlankCommand(long recordID)
    {
        var cmd = new cCommand(eCommandType.TextStatement, @"
Update VH_Visit set visitdate = AdmitDate, DischargeDate = '', DischargeTime = '' 
where RecordID = @recordID");
        cmd.Parameters.Include(new cParameter("@recordID", DbType.String, 50, recordID));
        return cmd;
    }
}
