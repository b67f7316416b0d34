/*
 * Builds the NACRS-CJRR level 3 delete batch without loading any abstracts. GetBatchRecordListSQL
 * lists entries from the VH_CJRR_Deleted table for the institution and visit-date range.
 * GetBatchFileContent calls a year-specific stored procedure whose rows carry prebuilt text
 * columns. CheckBatchRecordLine joins four of those columns into each line. BatchRecordCommands
 * supplies a purge that removes the entries from VH_CJRR_Deleted that W3_FileCreateRecordList
 * holds for this layout type, institution and batch period.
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
  public class cFileLayoutDeleteCIHI_NACRSCJRR3 : cFileLayout
  {
    internal cFileLayoutDeleteCIHI_NACRSCJRR3(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) :
                 base(eFileLayoutType.NACRS_CJRR3_CIHI_Delete, fileCreateType, coreController, module, fileSettings)
    {
      FileElements = cFileElementsDeleteCIHI_NACRS.Execute(FileSettings[eFileSetting.BatchYear]);
    }

    private string InstitutionLevelCode { get; set; }

    protected override void SetFileSummary()
    {
      PreFileSummary = $"NACRS-CJRR L3 (delete): total records in batch: {TotalRecordCount}";
      PostFileSummary = $"NACRS-CJRR L3 (delete): final valid records in batch file: {TotalRecordCount}";
    }

    protected override DataSet GetBatchRecordList()
    {
      return null;
    }

    protected override string GetBatchRecordListSQL()
    {
      System.Text.StringBuilder strSQL = new System.Text.StringBuilder();

      // Split up SQL statement for highlighting purposes...  
      strSQL.Append(" select RecordID, 0, 0 ");
      // The two constant 0 columns fill the positions that the other delete layouts use for their
      // IsValid and IsCustomValid status columns.
      strSQL.Append(" from [VH_CJRR_Deleted] with (nolock) ");
      strSQL.Append(" where InstitutionNumber = ");
      strSQL.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
      // This layout filters on VisitDate, where the other NACRS delete layouts filter on
      // AdmitDate.
      strSQL.Append(" and VisitDate between ");
      strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
      strSQL.Append(" and ");
      strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
      strSQL.Append(" order by AbstractNumber ");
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
      // Sent to the stored procedure as 1 for a LORLANIX coder, else 0.
      string strLorlanixCoder = "0";
      // The coder flag comes from the user on the Module's core controller and is sent as the
      // string "1" or "0".
      if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
      {
        strLorlanixCoder = "1";
      }

      // The stored procedure name is derived from the base name FC_NACRS3_DeleteCJRR and the batch
      // year.
      string spName = cGetStoredProcedureNameNACRS.Execute("FC_NACRS3_DeleteCJRR", FileSettings[eFileSetting.BatchYear]);

      // NOTE: Declare all parameters (so easier moving between stored procedures)...  
      ICommand commandRetrieve = (ICommand)CreateCommand(eCommandType.StoredProcedure, spName, 60);
      // The province is the first character of InstitutionDisplay; for example, a display value of
      // "X123" sends "X".
      commandRetrieve.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
      // The institution is passed as the raw setting string with an Int32 type and size 0, while
      // the string parameters carry sizes 1, 4, 2 and 10.
      commandRetrieve.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, FileSettings[eFileSetting.InstitutionSystem]));
      commandRetrieve.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
      commandRetrieve.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
      commandRetrieve.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
      commandRetrieve.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
      commandRetrieve.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
      // The coder flag string is sent with an Int32 type.
      commandRetrieve.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, strLorlanixCoder));
      return cDataAccess.GetInstance().RetrieveStatement(commandRetrieve);
    }

    protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
    {
    }

    protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
    {
      // If not include...  
      if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) == true)
      {
        return;
      }

      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      // Each line is the four columns joined in this fixed order with no separator, so field
      // positions depend on the text each column already holds. A DBNull value adds nothing, and a
      // missing column makes the DataRow indexer throw.
      sb.Append(content["ControlElements"].ToString());
      sb.Append(content["CJRRIntervElements"].ToString());
      sb.Append(content["CJRR1Elements"].ToString());
      sb.Append(content["CJRR2Elements"].ToString());

      fileRecords.Include(sb.ToString());
    }

    protected override ICommands BatchRecordCommands()
    {
      cCommands commands = new cCommands();
      // The purge is the only batch record command for this layout.
      commands.Include(CommandPurgeDeletedCJRR());
      return commands;
    }

    // Separate procedure so can override...
    private ICommand CommandPurgeDeletedCJRR()
    {
      // NOTE: Purge based on the FileCreateRecordList - which needs to be most up to date - else does not work...
      System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
      // Only VH_CJRR_Deleted rows whose RecordID appears in W3_FileCreateRecordList are deleted,
      // so the list must already hold this batch's records.
      strSQL.Append(" delete d from [VH_CJRR_Deleted] d inner join [W3_FileCreateRecordList] l on d.RecordID = l.RecordID ");
      // The fixed LayoutType 166 and the institution, batch year and batch period limit the purge
      // to list entries from this batch setting.
      strSQL.Append(" where [LayoutType] = 166 and l.InstitutionNumber = ");
      strSQL.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
      strSQL.Append(" and l.BatchYear = ");
      strSQL.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
      strSQL.Append(" and l.BatchPeriod = ");
      strSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
      return CreateCommand(eCommandType.TextStatement, strSQL.ToString(), 60);
    }

    public override void PostCreate()
    {
    }
  }
}
