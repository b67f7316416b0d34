/*
 * Lists deleted SDS abstracts of app type 20000, with region, hospital and institution codes,
 * chart and encounter details, batch and status codes, the deleting user and the delete time.
 * Fetch hands Command's text to the shared data-access instance and returns the DataSet. Command
 * takes the date format from the user profile and the region and hospital links from the user on
 * the core controller.
 */
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs {
  /// <summary>
  /// Fetch deleted SDS.
  /// </summary>
  public static class cFecthDeleted_SDS {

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

      // Used for the three date columns (visit, file create and deletion) so that each is returned
      // as a string in the profile's format.
      string sqlDateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

      StringBuilder Sql = new StringBuilder();
      // Several columns share the name ValidateCode and others have no name at all, so the columns
      // are told apart by their position.
      Sql.Append(" select r.RecordID, rl.ValidateCode, h.ValidateCode, i.ValidateCode, c.ChartNumber ");
      // The name is built as "Last, First Middle". A missing part becomes an empty string, so a
      // null middle name leaves a trailing space.
      Sql.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
      // Pads the encounter sequence with zeros to three characters. For 7, SPACE(2) + "7" gives "
      // 7", which becomes "007". A null sequence becomes 0, which gives "000".
      Sql.Append(" , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
      Sql.Append($", dbo.ConvertToDateString(v.VisitDate, {sqlDateFormat}) as VisitDate ");
      // lu1 turns the stored batch period ID into its lookup code.
      Sql.Append(" , v.VisitTime, a.BatchYear, lu1.ValidateCode, a.BatchNumber, a.AbstractNumber ");
      Sql.Append($", dbo.ConvertToDateString(s.FileCreateDate, {sqlDateFormat}) as FileCreateDate ");
      // lu2 to lu5 turn the complete, valid, file-created and correct status IDs into lookup
      // codes.
      Sql.Append(" , lu2.ValidateCode, lu3.ValidateCode, lu4.ValidateCode, lu5.ValidateCode, u.UserDescription ");
      Sql.Append($" , dbo.ConvertToDateString(aud.OperationTime, {sqlDateFormat}) ");
      // Returns the delete time as hh:mi. A null delete reason or episode identifier comes back as
      // an empty string.
      Sql.Append(" , convert(varchar(5), aud.OperationTime, 14), isnull(r.DeleteReason, ''), isnull(r.UniversalEpisodeIdentifier, '')");
      // ag keeps the latest audit time per RecordID for module 20000 and operation 5, and aud is
      // then joined on that time.
      Sql.Append(" from(select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 20000 and Operation = 5 group by RecordID) ag ");
      Sql.Append(" inner join VH_Record r with(nolock)on r.RecordID = ag.RecordID ");
      Sql.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
      Sql.Append(" left join VH_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
      Sql.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
      Sql.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
      // Because these are outer joins, a record missing its visit, status, abstract or lookup rows
      // is still listed, with nulls in those columns.
      Sql.Append(" left outer join SDS_Abstract a  with(nolock) on r.RecordID = a.RecordID ");
      Sql.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
      Sql.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = r.HospitalID ");
      Sql.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = v.InstitutionNumber ");
      Sql.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = r.PatientID ");
      Sql.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = a.BatchPeriod ");
      Sql.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = s.IsComplete ");
      Sql.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = s.IsValid ");
      Sql.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = s.IsFileCreate ");
      Sql.Append(" left outer join LU_LookUps lu5 with(nolock) on lu5.RecordID = s.IsCorrect ");
      Sql.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");
      // Excludes profile rows and keeps app type 20000 with IsDelete of 1 or 3, where the ROI list
      // takes only 1.
      Sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 and r.IsDelete in (1, 3) ");


      // The region and hospital filters work as in the ROI fetch. Each adds 0 and the user's
      // linked IDs, and each is skipped when the user has no links of that kind.
      if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0) {
        Sql.Append(" and (r.RegionID is null or r.RegionID in (0 ");
        foreach (IUserProfileLink lnk in coreController.CoreControlDetail.User.UserRegionProfileLinks) {
          Sql.Append(",");
          Sql.Append(lnk.LinkID);
        }
        Sql.Append(")) ");
      }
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
