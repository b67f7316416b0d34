/*
 * Lists location activity history, either for every volume of a patient or for one volume, with
 * each lookup id turned into its code or description. When the user has linked hospitals, the
 * query is narrowed to them. Rows are grouped by hospital code with the newest activity first.
 * Execute turns every failure, including one raised while building the command, into a null
 * return, so callers must check for null rather than catch.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

/// <summary>
/// Class for using method: Execute.
/// </summary>
internal static class cLOC_GetChartActivity
{
    #region [** public methods **]
    internal static DataSet Execute(
        ICoreController coreController,
        long PatientID,
        string VolumeID,
        bool isAll)
    {
        // Command is built inside the try, so a missing profile or user on the controller also
        // ends in null.
        try {
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, PatientID, VolumeID, isAll));
        } catch {
            return null!;
        }
    }
    #endregion [** public methods **]

    private static ICommand Command(
        ICoreController coreController,
        long patientID,
        string volumeID,
        bool isAll)
    {
        var dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

        StringBuilder strSQL = new StringBuilder();

        strSQL.AppendLine("select ");
        strSQL.AppendLine("ca.RecordID, ");
        strSQL.AppendLine("VolumeID, ");
        strSQL.AppendLine("isnull((select top 1 UserCode from HOSP_LookUp where RecordID = ca.HospitalID), '') as [Hosp ID], ");
        strSQL.AppendLine("(select VolumeNumber from VOL_Record v where v.RecordID = ca.VolumeID) as [Volume], ");
        strSQL.AppendLine("isnull((select UserCode from LU_LookUps vt where vt.RecordID = (select VolumeType from VOL_Record v where v.RecordID = ca.VolumeID)), '') as [Volume Type], ");
        strSQL.AppendLine("(select UserDescription from LU_LOC_TransactionType t where t.RecordID = ca.[Type]) as [Type], ");
        strSQL.AppendLine($"isnull(dbo.ConvertToDateString(DateOut, {dateFormat}), '') as [Date From], ");
        strSQL.AppendLine("isnull(convert(varchar(5), TimeOut, 14), '') as [Time From], ");
        strSQL.AppendLine("(select UserDescription from USER_Profile u where u.RecordID = ca.CoderOut) as [Coder From], ");
        strSQL.AppendLine($"isnull(dbo.ConvertToDateString(DateIn, {dateFormat}), '') as [Date To], ");
        strSQL.AppendLine("isnull(convert(varchar(5), TimeIn, 14), '') as [Time To], ");
        strSQL.AppendLine("isnull((select UserDescription from USER_Profile where RecordID = ca.CoderIn), '') as [Coder To], ");
        strSQL.AppendLine("isnull((select UserDescription from LU_LOC_Borrower where RecordID = ca.Borrower), '') as [Borrower], ");
        strSQL.AppendLine("(select UserDescription from LU_LOC_Location where RecordID = ca.Location) as [Location], ");
        strSQL.AppendLine("\tisnull((select UserDescription from LU_LOC_Location where RecordID = ca.PrevLocation), '') as [Previous Location], ");
        strSQL.AppendLine("\tisnull(p.Notes, '') as [Note], ");
        strSQL.AppendLine("\tisnull(p.LoanReason, '') as [Reason], ");
        // Box Number is filled only for activities of Type 6; every other type gets an empty
        // string.
        strSQL.AppendLine("\t(case when ca.[Type] = 6 then isnull((select[BoxNumber] from [dbo].[VOL_Content] c where c.RecordID = ca.VolumeID), '') else '' end) as [Box Number] ");

        // The left join keeps activities that have no LOC_Activity_PullList row, leaving their
        // Note and Reason empty.
        strSQL.AppendLine("from LOC_Activity ca left join LOC_Activity_PullList p on ca.RecordID = p.RecordID ");

        // The patient-wide branch needs both a positive patientID and isAll true. In every other
        // case the single volumeID is used, and text that does not parse as a number becomes 0,
        // matching VolumeID 0.
        if (patientID > 0 && isAll != false)
        {
            strSQL.AppendLine($"where VolumeID in (select RecordID from VOL_Record where PatientID = {patientID.ToString()}) ");
        }
        else
        {
            long.TryParse(volumeID, out long volumeValue);
            strSQL.AppendLine($"where VolumeID = {volumeValue.ToString()} ");
        }

        if (coreController.CoreControlDetail.User.HospitalCount > 0)
        {
            // The list always starts with 0, so rows without a hospital stay visible. Links 4 and
            // 7 give "in (0, 4, 7)".
            strSQL.Append("    and isnull(ca.[HospitalID], 0) in (0");
            foreach (IUserProfileLink p in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
            {
                strSQL.Append($", {p.LinkID.ToString()}");
            }

            strSQL.AppendLine(") ");
        }

        // Dates sort as yyyy/mm/dd text (style 111) and times as hh:mi:ss:mmm text (style 114),
        // both descending. RecordID breaks any remaining ties.
        strSQL.AppendLine(" Order by [Hosp ID], convert(varchar(50), ca.DateOut, 111) desc, convert(varchar(50), ca.TimeOut, 114) desc, ca.RecordID desc ");

        return new cCommand(eCommandType.StoredProcedure, strSQL.ToString(), "");
    }
}
