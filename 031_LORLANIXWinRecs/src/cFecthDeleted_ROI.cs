/*
 * Lists deleted ROI records together with their region, hospital, chart number, patient name,
 * request number, deleting user, and deletion date and time. Fetch asks Command for the SQL text,
 * runs it through the shared data-access instance and returns the DataSet. Command reads the
 * user's date-format profile element and the user's region and hospital links from the core
 * controller, so that controller must already hold a loaded profile and user.
 */
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs {
  /// <summary>
  /// Fetch deleted ROI.
  /// </summary>
  public static class cFecthDeleted_ROI {

    /// <summary>
    /// Fetch.
    /// </summary>
    /// <param name="coreController">The Core Controller.</param>
    /// <returns>The dataset containing the fetched data.</returns>
    public static DataSet Fetch(ICoreController coreController) {
      return cDataAccess.GetInstance().RetrieveStatement(Command(coreController));
    }
    /// <summary>
    /// Compose fetch command.
    /// </summary>
    /// <param name="coreController">The Core Controller.</param>
    /// <returns>The composed Fetch Deleted Query command.</returns>
    private static ICommand Command(ICoreController coreController) {

      // The profile's date format is turned into the argument for dbo.ConvertToDateString, so the
      // deletion date comes back as a string in the user's own format.
      string sqlDateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

      StringBuilder Sql = new StringBuilder();
      Sql.Append(" select r.RecordID, rl.ValidateCode, h.ValidateCode, c.ChartNumber ");
      Sql.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') ");
      Sql.Append(" , r.RequestNumber, u.UserDescription ");
      Sql.Append($" , dbo.ConvertToDateString(aud.OperationTime, {sqlDateFormat}) ");
      // Convert style 14 gives hh:mi:ss:mmm, and varchar(5) keeps only hh:mi, so a 14:05:33
      // deletion shows as 14:05.
      Sql.Append(" , convert(varchar(5), aud.OperationTime, 14), isnull(r.DeleteReason, '')");
      // The derived table ag holds one row per RecordID with its latest audit time for module
      // 2080000 and operation 5. Joining aud on that exact time picks out the newest matching
      // audit row.
      Sql.Append(" from(select RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 2080000 and Operation = 5 group by RecordID) ag ");
      Sql.Append(" inner join ROI_Record r with(nolock)on r.RecordID = ag.RecordID ");
      Sql.Append(" left join ROI_Demographic d with(nolock)  on r.RecordID = d.RecordID ");
      Sql.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
      Sql.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
      Sql.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = r.HospitalID ");
      Sql.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = r.PatientID ");
      Sql.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");
      // Only rows with IsDelete = 1 are kept, and the inner join to ag also drops deleted records
      // that have no matching audit row.
      Sql.Append(" where r.IsDelete = 1 ");

      // When the user has region links, rows are limited to no region, region 0, or a linked ID.
      // For links 4 and 9 this gives "in (0 ,4,9)", and the leading 0 lets every ID follow a
      // comma. With no links, no filter is added.
      if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0) {
        Sql.Append(" and (r.RegionID is null or r.RegionID in (0 ");
        foreach (IUserProfileLink lnk in coreController.CoreControlDetail.User.UserRegionProfileLinks) {
          Sql.Append(",");
          Sql.Append(lnk.LinkID);
        }
        Sql.Append(")) ");
      }
      // The hospital filter follows the same rule and is ANDed with the region filter.
      if (coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0) {
        Sql.Append(" and (r.HospitalID is null or r.HospitalID in (0 ");
        foreach (IUserProfileLink lnk in coreController.CoreControlDetail.User.UserHospitalProfileLinks) {
          Sql.Append(",");
          Sql.Append(lnk.LinkID);
        }
        Sql.Append(")) ");
      }

      return new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
    }

  }

}
