/*
 * Builds the NACRS level 2 delete batch by selecting records flagged for deletion and writing one
 * line per record from its full abstract. The constructor picks the FileElements layout for the
 * batch year. GetBatchRecordListSQL then chooses records by institution, admit-date range and care
 * type, and returns RecordID with two status columns reduced to 0, 3 or 4. For each record,
 * CheckBatchRecordLine loads the abstract into the shared Module, stamps four fields and converts
 * it through FileElements. It then purges and closes the Module before the next record.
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
  public class cFileLayoutDeleteCIHI_NACRS2 : cFileLayout
  {
    internal cFileLayoutDeleteCIHI_NACRS2(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) :
                 base(eFileLayoutType.NACRS2_CIHI_Delete, fileCreateType, coreController, module, fileSettings)
    {
      // FileElements is read from FileSettings, so the base constructor must already have stored
      // the settings; the layout returned varies with BatchYear, and CheckBatchRecordLine converts
      // every record through it.
      FileElements = cFileElementsDeleteCIHI_NACRS.Execute(FileSettings[eFileSetting.BatchYear]);
    }

    protected override void SetFileSummary()
    {
      // Both summaries use the same TotalRecordCount, so this layout always reports equal pre and
      // post counts.
      PreFileSummary = $"NACRS L2 (delete): total records in batch: {TotalRecordCount}";
      PostFileSummary = $"NACRS L2 (delete): final valid records in batch file: {TotalRecordCount}";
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
      strSQL.Append(" ,(case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 then 0 when 3986 then 0 when 3982 then 4 when 3987 then 4 when 4007 then 4 else 3 end) as IsValid");
      // As with IsValid above, a null status is replaced by a default code that matches no case
      // and falls to 3; here 3988 and 4010 give 0, 3989 gives 4, and any other value, including
      // the null default 3990, gives 3.
      strSQL.Append(" ,(case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) as IsCustomValid");
      // The inner joins drop any record lacking a status, visit or patient row; nolock lets the
      // query read rows that are not yet committed.
      strSQL.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
      // Although this is a left join, the AmCareGroup = 'ED' test below discards rows with no
      // matching MIS code, because a null group never equals 'ED'.
      strSQL.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
      strSQL.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
      strSQL.Append(" and r.IsDelete in (1, 3) ");
      strSQL.Append(" and s.IsFileCreate = 4003 ");
      // A null IsLiteSubmit passes this test just as 0 and 4552 do.
      strSQL.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
      strSQL.Append(" and m.AmCareGroup = 'ED' ");
      strSQL.Append(" and v.InstitutionNumber = ");
      // The institution is appended as a parsed integer, while both dates go through
      // FormatVarchar; between includes both end dates.
      strSQL.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
      strSQL.Append(" and v.AdmitDate between ");
      strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
      strSQL.Append(" and ");
      strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

      // CareType values other than B-E-O and B-C19 add no condition, leaving only the ED,
      // institution and date filters above.
      if (FileSettings[eFileSetting.CareType] == "B-E-O")
      {
        // Add in diagnosis exists test...  
        strSQL.Append(" and exists (select er.RecordID ");
        // The exists subquery repeats the outer filters on a second alias of the same tables and
        // is tied back to the outer row by the closing r.RecordID = er.RecordID.
        strSQL.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
        strSQL.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
        strSQL.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
        strSQL.Append(" and er.IsDelete in (1, 3) ");
        strSQL.Append(" and es.IsFileCreate = 4003 ");
        strSQL.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
        strSQL.Append(" and em.AmCareGroup = 'ED' ");
        strSQL.Append(" and ev.InstitutionNumber = ");
        strSQL.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
        strSQL.Append(" and ev.AdmitDate between ");
        strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
        strSQL.Append(" and ");
        strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
        // A record qualifies if any of its diagnosis rows has an ICD ValidateCode whose first four
        // characters are in this list; for example, a code beginning T401 matches, and a code
        // beginning T405 does not.
        strSQL.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
        // Only a BatchYear below 2020, such as 2019, adds the prefix exclusion; for 2020 and
        // later, diagnoses with any prefix count.
        if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
        {
          // A diagnosis with no matching prefix lookup row has a null ValidateCode and still
          // qualifies.
          strSQL.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
        }

        strSQL.Append(" and r.RecordID = er.RecordID) ");
      }
      else if (FileSettings[eFileSetting.CareType] == "B-C19")
      {
        // Add in diagnosis exists test...  
        strSQL.Append(" and m.AmCareGroup = 'ED' ");
        // For B-C19 the subquery also joins discharge diagnoses, so a U071 or U072 code in either
        // table selects the record.
        strSQL.Append(" and exists (select er.RecordID ");
        strSQL.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
        strSQL.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
        strSQL.Append(" left join NACRS_DischargeDiagnosis ddg with (nolock) on ddg.RecordID = er.RecordID ");
        strSQL.Append(" left join ICD_Diagnosis10 icd2 with (nolock) on ddg.DischargeDiagnosis = icd2.RecordID ");
        strSQL.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
        strSQL.Append(" and er.IsDelete in (1, 3) ");
        strSQL.Append(" and es.IsFileCreate = 4003 ");
        strSQL.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
        strSQL.Append(" and em.AmCareGroup = 'ED' ");
        strSQL.Append(" and ev.InstitutionNumber = ");
        strSQL.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
        strSQL.Append(" and ev.AdmitDate between ");
        strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
        strSQL.Append(" and ");
        strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
        strSQL.Append(" and (left(icd.ValidateCode, 4) in ('U071', 'U072') ");
        // The outer parentheses keep this or inside the and chain, so the institution and date
        // filters still apply to both diagnosis sources.
        strSQL.Append(" or left(icd2.ValidateCode, 4) in ('U071', 'U072')) ");
        strSQL.Append(" and r.RecordID = er.RecordID) ");
      }

      // The order by has to stay last, after any care-type branch has appended its conditions.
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
    /// The line is built from the full abstract loaded by recordID, not from the columns of the
    /// content row.
    /// </summary>
    protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
    {
      // If not include...  
      if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) == true)
      {
        // With BatchVerifyOnly set, no abstract is loaded or written for this record.
        return;
      }

      // Get abstract...  
      if (!(cRecordFill.Execute(Module, recordID)))
      {
        // A record returned by the list query that cannot be loaded stops the run with a NO_RECORD
        // exception instead of being skipped.
        throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record from batch list: " + recordID.ToString());
      }

      // cRecordEdit runs only after a successful cRecordFill and before the field values below are
      // overwritten.
      cRecordEdit.Execute(Module);

      // Set fields for sending...  
      Module.Fields["FK32306"].FieldElements[1][eFieldValueKey.System] = "2";
      // FK30508 is set to "2" here; the level 3 delete layout sets it to "3", and the other three
      // stamped fields are set the same way in both.
      Module.Fields["FK30508"].FieldElements[1][eFieldValueKey.System] = "2";
      Module.Fields["FK30009"].FieldElements[1][eFieldValueKey.System] = "2";
      // The current local date is written as year/month/day with slashes and is read separately
      // for each record, so a run that crosses midnight can stamp two different dates.
      Module.Fields["FK30018"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("yyyy/MM/dd");

      // The converted text from the edited Module becomes this record's line in fileRecords.
      fileRecords.Include(FileElements.ConvertRecord(Module));

      // Purge and Close release the loaded abstract so that the next record's cRecordFill starts
      // from an empty Module.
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
