/*
 * Builds the NACRS level 3 delete batch from records flagged for deletion, filtered by
 * institution, admit-date range and a care-type choice among clinic, day surgery, ED and two ED
 * diagnosis tests. The constructor picks the FileElements layout for the batch year.
 * GetBatchRecordListSQL returns RecordID with two status columns reduced to 0, 3 or 4. For each
 * record, CheckBatchRecordLine loads the abstract into the shared Module, stamps four fields and
 * converts it through FileElements. It then purges and closes the Module before the next record.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.FileCreate
{
  public class cFileLayoutDeleteCIHI_NACRS3 : cFileLayout
  {
    internal cFileLayoutDeleteCIHI_NACRS3(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) :
                 base(eFileLayoutType.NACRS3_CIHI_Delete, fileCreateType, coreController, module, fileSettings)
    {
      // FileElements depends on FileSettings already being stored by the base constructor, and
      // CheckBatchRecordLine converts every record through this year-specific layout.
      FileElements = cFileElementsDeleteCIHI_NACRS.Execute(FileSettings[eFileSetting.BatchYear]);
    }

    private string InstitutionLevelCode { get; set; }

    protected override void SetFileSummary()
    {
      // Both summaries use TotalRecordCount, so the pre and post figures are always equal here.
      PreFileSummary = $"NACRS L3 (delete): total records in batch: {TotalRecordCount}";
      PostFileSummary = $"NACRS L3 (delete): final valid records in batch file: {TotalRecordCount}";
    }

    protected override DataSet GetBatchRecordList()
    {
      return null;
    }

    protected override string GetBatchRecordListSQL()
    {
      System.Text.StringBuilder strSQL = new System.Text.StringBuilder();

      // Split up SQL statement for highlighting purposes...  
      strSQL.Append(" select r.RecordID ");
      //// 0 = invalid
      //// 3 = awaiting validation (no c.scripts so create file as if valid)
      //// 4 = valid
      strSQL.Append(" ,(case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 then 0 when 3986 then 0 when 3982 then 4 when 3987 then 0 else 3 end) as IsValid");
      // In IsValid above, 3987 gives 0 and 4007 is not listed, so a 4007 status falls to else and
      // gives 3; here 3988 and 4010 give 0, 3989 gives 4, and anything else, including a null
      // status, gives 3.
      strSQL.Append(" ,(case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) as IsCustomValid");
      // The inner joins drop records without status, visit or patient rows; nolock reads
      // uncommitted rows.
      strSQL.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
      strSQL.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
      strSQL.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
      strSQL.Append(" and r.IsDelete in (1, 3) ");
      // This layout takes IsFileCreate 4002, where the level 2 delete layout takes 4003, so a
      // record's status value decides which of the two can pick it up.
      strSQL.Append(" and s.IsFileCreate = 4002 ");
      strSQL.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
      strSQL.Append(" and v.InstitutionNumber = ");
      strSQL.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
      strSQL.Append(" and v.AdmitDate between ");
      // Both dates go through FormatVarchar; between includes records admitted on the end dates.
      strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
      strSQL.Append(" and ");
      strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

      // Unlike level 2, no ED filter is applied before this point, so a CareType matching none of
      // these branches selects every care group for the institution and dates.
      if (FileSettings[eFileSetting.CareType] == "B-C")
      {
        // Rows with no matching MIS code also drop out here, because not in against a null group
        // is never true.
        strSQL.Append(" and m.AmCareGroup not in ('ED', 'DS') ");

      }
      else if (FileSettings[eFileSetting.CareType] == "B-D")
      {
        strSQL.Append(" and m.AmCareGroup = 'DS' ");
      }
      else if (FileSettings[eFileSetting.CareType] == "B-E")
      {
        strSQL.Append(" and m.AmCareGroup = 'ED' ");

      }
      else if (FileSettings[eFileSetting.CareType] == "B-E-O")
      {
        // B-E-O combines the ED filter with the subquery below, which needs a qualifying
        // diagnosis.
        strSQL.Append(" and m.AmCareGroup = 'ED' ");

        // Add in diagnosis exists test...  
        strSQL.Append(" and exists (select er.RecordID ");
        strSQL.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
        strSQL.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
        strSQL.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
        strSQL.Append(" and er.IsDelete in (1, 3) ");
        strSQL.Append(" and es.IsFileCreate = 4002 ");
        strSQL.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
        strSQL.Append(" and em.AmCareGroup = 'ED' ");
        strSQL.Append(" and ev.InstitutionNumber = ");
        strSQL.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
        strSQL.Append(" and ev.AdmitDate between ");
        strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
        strSQL.Append(" and ");
        strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
        // A record qualifies if any diagnosis row's ICD ValidateCode starts with one of these
        // four-character codes; a code beginning T403 matches.
        strSQL.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
        if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
        {
          // This clause is added only when BatchYear is below 2020; a diagnosis with no prefix
          // lookup row has a null ValidateCode and passes.
          strSQL.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
        }

        // The correlation to the outer record closes the exists, so the subquery checks that
        // record alone.
        strSQL.Append(" and r.RecordID = er.RecordID) ");
      }
      else if (FileSettings[eFileSetting.CareType] == "B-C19")
      {
        // Add in diagnosis exists test...  
        strSQL.Append(" and m.AmCareGroup = 'ED' ");
        // Unlike level 2, this subquery checks only NACRS_Diagnosis; a U071 or U072 code found
        // only in discharge diagnoses does not select the record.
        strSQL.Append(" and exists (select er.RecordID ");
        strSQL.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
        strSQL.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
        strSQL.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
        strSQL.Append(" and er.IsDelete in (1, 3) ");
        strSQL.Append(" and es.IsFileCreate = 4002 ");
        strSQL.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
        strSQL.Append(" and em.AmCareGroup = 'ED' ");
        strSQL.Append(" and ev.InstitutionNumber = ");
        strSQL.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
        strSQL.Append(" and ev.AdmitDate between ");
        strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
        strSQL.Append(" and ");
        strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
        strSQL.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
        strSQL.Append(" and r.RecordID = er.RecordID) ");
      }

      // The order by must remain the final clause, after any branch condition.
      strSQL.Append(" order by v.VisitDate, c.ChartNumber ");
      return strSQL.ToString();
    }

    protected override string GetBatchVerifyCountSQL()
    {
      return "";
    }

    protected override string GetBatchGrouperCountSQL()
    {
      return "";
    }

    protected override DataSet GetBatchFileContent()
    {
      return null;
    }

    protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
    {
    }

    /// <summary>
    /// The record is reloaded by recordID, and the line comes from its abstract rather than from
    /// the content row.
    /// </summary>
    protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
    {
      // If not include...  
      if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) == true)
      {
        return;
      }

      // Get abstract...  
      if (!(cRecordFill.Execute(Module, recordID)))
      {
        // A listed record that cannot be loaded aborts the run rather than being left out of the
        // file.
        throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record from batch list: " + recordID.ToString());
      }

      // This step follows a successful load and comes before the field overrides.
      cRecordEdit.Execute(Module);

      // Set fields for sending...  
      Module.Fields["FK32306"].FieldElements[1][eFieldValueKey.System] = "2";
      // FK30508 is "3" for this layout and "2" for level 2; FK32306 and FK30009 get the same
      // values in both.
      Module.Fields["FK30508"].FieldElements[1][eFieldValueKey.System] = "3";
      Module.Fields["FK30009"].FieldElements[1][eFieldValueKey.System] = "2";
      // The local date at the time each record is processed is written as year/month/day with
      // slashes.
      Module.Fields["FK30018"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("yyyy/MM/dd");

      // The edited Module is converted through FileElements into this record's line.
      fileRecords.Include(FileElements.ConvertRecord(Module));

      // Purge and Close empty the Module so the next record's load does not see this abstract.
      Module.Purge();
      Module.Close();
    }

    protected override ICommands BatchRecordCommands()
    {
      return null;
    }

    public override void PostCreate()
    {
    }
  }
}
