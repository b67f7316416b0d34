/*
 * Builds and runs a SQL query that lists deleted VH records, each with its lookup codes, chart
 * number, patient name, visit details, status codes, and the user and time of its latest matching
 * audit entry. Fetch gets the shared data access instance and passes it the text command that
 * Command assembles. Command reads the date format and the user's region and hospital links from
 * the core controller to shape that SQL.
 */
namespace LORLANIX.WinRecs
{
   using System.Text;
   using System.Data;
   using LORLANIX.ClassInterfaces;
   using LORLANIX.Common;
   using LORLANIX.DataAccess;

   /// <summary>
   /// Fetch Deleted VH Records
   /// </summary>
   /// <History>V3.6.-Sub22.</History>
   public static class cFecthDeleted_VH
   {
      /// <summary>
      /// Fetch
      /// </summary>
      public static DataSet Fetch(ICoreController coreController)
      {
         IDataAccess iData = DataAccess.cDataAccess.GetInstance();
         ICommand command = Command(coreController);
         return iData.RetrieveStatement(command);
      }

      #region private methods
      /// <summary>
      /// Command
      /// </summary>
      static ICommand Command(ICoreController coreController)
      {
         // The profile's date format is turned into a SQL value and inserted into both
         // ConvertToDateString calls below, so visit and audit dates come back as formatted
         // strings.
         string date = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
         StringBuilder stb = new StringBuilder();
         stb.Append(" select r.RecordID, rl.ValidateCode, h.ValidateCode, i.ValidateCode, c.ChartNumber ");
         // Null name parts become empty strings, so a record with no middle name yields "Last,
         // First " rather than a null column.
         stb.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
         // Left-pads the encounter sequence with zeros to three characters: 7 becomes "  7" and
         // then "007". A null sequence becomes "0" and then "000".
         stb.Append(" , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
         stb.Append($", dbo.ConvertToDateString(v.VisitDate, {date}) as VisitDate ");
         stb.Append(" , v.VisitTime, lu1.ValidateCode, lu2.ValidateCode, u.UserDescription ");
         stb.Append($" , dbo.ConvertToDateString(aud.OperationTime, {date}) ");
         stb.Append(" , convert(varchar(5), aud.OperationTime, 14), isnull(r.DeleteReason, ''), isnull(r.UniversalEpisodeIdentifier, '')");
         // The derived table keeps one row per record, holding the latest audit time for the given
         // module type and operation. The audit join below matches on that time to get the audit's
         // user and timestamp.
         stb.Append(" from(select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 2050000 and Operation = 5 group by RecordID) ag ");
         stb.Append(" inner join VH_Record r with(nolock)on r.RecordID = ag.RecordID ");
         stb.Append(" left join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
         stb.Append(" left join VH_Demographic d with(nolock)  on r.RecordID = d.RecordID ");
         stb.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
         stb.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
         stb.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
         stb.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = r.HospitalID ");
         stb.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = v.InstitutionNumber ");
         stb.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = r.PatientID ");
         stb.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = s.IsComplete ");
         stb.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = s.IsValid ");
         stb.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");
         // Only non-profile records of this app type that have a delete flag of 1 or 3 are
         // returned.
         stb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 2050000 and r.IsDelete in (1, 3) ");
         // With no region links the region filter is skipped. Otherwise a record passes if its
         // RegionID is null, 0 or a linked ID; for example, links 4 and 9 give "in (0 ,4,9)". The
         // leading 0 lets each ID follow a comma.
         if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
         {
            stb.Append(" and (r.RegionID is null or r.RegionID in (0 ");
            foreach (IUserProfileLink link in coreController.CoreControlDetail.User.UserRegionProfileLinks)
            {
               stb.Append(",");
               stb.Append(link.LinkID);
            }
            stb.Append(")) ");
         }

         // The hospital filter follows the same pattern, using the user's hospital links.
         if (coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
         {
            stb.Append(" and (r.HospitalID is null or r.HospitalID in (0 ");
            foreach (IUserProfileLink link in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
            {
               stb.Append(",");
               stb.Append(link.LinkID);
            }
            stb.Append(")) ");
         }

         return new cCommand(eCommandType.TextStatement, stb.ToString(), "");
      }

      #endregion
   }
}
