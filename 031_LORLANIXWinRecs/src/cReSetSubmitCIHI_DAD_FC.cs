/*
 * Re-sets the records of one institution in a discharge-date range and writes an audit row for the
 * re-set. Execute builds three text statements with Commands and passes them together to one
 * ExecuteStatements call on the cDataAccess singleton. The statements are included in this order:
 * the VH_Status update, the DAD_Abstract update, and the AUD_FileCreate insert. Both updates
 * select records with the same filter: institution number, IsProfile null or 0, AppType 10000, and
 * a DischargeDate between the two dates.
 */
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System;
using LORLANIX.Common;
using System.Text;
using System.Windows;

namespace LORLANIX.WinRecs

{
    /// <summary>
    /// This class executes the commands to Reset the status of File creates CICHI H.
    /// </summary>
    static internal class cReSetSubmitCIHI_DAD_FC
    {
        /*************************************************************************************
        /  FUNCTION :	Execute
        /*************************************************************************************
        /  DESCRIPTION	:	This method executes the commands for setting the reset status.
        /*************************************************************************************
        /*************************************************************************************
        /  PARAMETERS  :	int, string, string, string, string, string
        /*************************************************************************************
        /  RETURNS 	:  void
        /*************************************************************************************/
        static public void Execute(int institution, string institutionDisplay, String batchYear, String batchPeriod, String dateFrom, String dateTo)
        {
            // Nothing is validated here, so an institution of 0 or a malformed date goes straight
            // into the statement text. No result or row count is returned to the caller.
            cDataAccess.GetInstance().ExecuteStatements(Commands(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));
        }

		/*************************************************************************************
		/  FUNCTION :	Commands
		/*************************************************************************************
		/  DESCRIPTION	:	This method returns the ICommands for the task.
		/*************************************************************************************
		/*************************************************************************************
		/  PARAMETERS  :	int, string, string, string, string, string
		/*************************************************************************************
		/  RETURNS 	:  ICommands
		/*************************************************************************************/
	static private ICommands Commands(int institution, string institutionDisplay, String batchYear, String batchPeriod, String dateFrom, String dateTo)
        {
            cCommands commands = new cCommands();

            commands.Include(VH_Status(institution, dateFrom, dateTo));
            commands.Include(DAD_Abstract(institution, dateFrom, dateTo));

            // The audit insert is included no matter how many rows the two updates match, so a
            // re-set that touches nothing still logs a row.
            commands.Include(AUD_FileCreate(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));

            return commands;
        }

		/*************************************************************************************
		/  FUNCTION :	VH_Status
		/*************************************************************************************
		/  DESCRIPTION	:	This method returns the ICommand for the task.
		/*************************************************************************************
		/*************************************************************************************
		/  PARAMETERS  :	int, string, string
		/*************************************************************************************
		/  RETURNS 	:  ICommand
		/*************************************************************************************/
	static private ICommand VH_Status(int institution, string dateFrom, string dateTo)
        {
            StringBuilder sb = new StringBuilder();

            // Sets IsCorrect to 2091 and IsFileCreate to 2081 for every status row that passes the
            // filter. Unlike the select in cCheckReSetSubmitCIHI_DAD_FC, it neither filters on
            // IsFileCreate or IsDelete nor joins CPI_Record, so the current file-create status of
            // a record has no effect on whether it is updated.
            sb.Append("update s set s.IsCorrect = 2091, s.IsFileCreate = 2081 from VH_Status s inner join VH_Visit v on s.RecordID = v.RecordID inner join VH_Record r on s.RecordID = r.RecordID ");
            // The institution int is concatenated as plain digits, and each date goes through
            // FormatVarchar; BETWEEN includes both end dates.
            sb.Append("where v.InstitutionNumber = " + institution + " and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and v.DischargeDate between " + cCommonMethods.FormatVarchar(dateFrom) + " and " + cCommonMethods.FormatVarchar(dateTo));

            return new cCommand(eCommandType.TextStatement, sb.ToString());

        }
		/*************************************************************************************
		/  FUNCTION :	DAD_Abstract
		/*************************************************************************************
		/  DESCRIPTION	:	This method returns the ICommand for the task.
		/*************************************************************************************
		/*************************************************************************************
		/  PARAMETERS  :	int, string, string
		/*************************************************************************************
		/  RETURNS 	:  ICommand
		/*************************************************************************************/
	static private ICommand DAD_Abstract(int institution, string dateFrom, string dateTo)
        {
            StringBuilder sb = new StringBuilder();

            // Clears the four batch fields, so the abstract no longer carries the batch year,
            // period, number or abstract number it had before.
            sb.Append("update a set a.BatchYear = null, a.BatchPeriod = null, a.BatchNumber = null, a.AbstractNumber = null ");
            // The inner joins mean only abstracts with matching VH_Visit and VH_Record rows are
            // cleared.
            sb.Append("from DAD_Abstract a inner join VH_Visit v on a.RecordID = v.RecordID inner join VH_Record r on a.RecordID = r.RecordID ");
            sb.Append("where v.InstitutionNumber = " + institution + " and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and v.DischargeDate between " + cCommonMethods.FormatVarchar(dateFrom) + " and " + cCommonMethods.FormatVarchar(dateTo));

            return new cCommand(eCommandType.TextStatement, sb.ToString());

        }
		/*************************************************************************************
		/  FUNCTION :	AUD_FileCreate
		/*************************************************************************************
		/  DESCRIPTION	:	This method returns the ICommand for the task.
		/*************************************************************************************
		/*************************************************************************************
		/  PARAMETERS  :	int, string, string, string, string, string
		/*************************************************************************************
		/  RETURNS 	:  ICommand
		/*************************************************************************************/
	static private ICommand AUD_FileCreate(int institution, string institutionDisplay, String batchYear, String batchPeriod, String dateFrom, String dateTo)
        {
            StringBuilder sb = new StringBuilder();

            // The 14 column names must stay in the same order as the 14 values in the next line.
            sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) ");
            // Each call writes a new GUID, quoted by hand, as AuditID. The fixed values are
            // AppType 10000, FileType 132, an empty CareType, IsReSet 1, an empty FileName and
            // CoderNumber 1. CreateDate comes from the database server's getdate(), not the client
            // clock. batchYear goes through ParseInteger and is inserted unquoted, so "2023" is
            // written as 2023. institutionDisplay, batchPeriod and both dates go through
            // FormatVarchar.
            sb.Append("values('" + Guid.NewGuid() + "',10000,132,'',1," + institution + "," + cCommonMethods.FormatVarchar(institutionDisplay) + "," + cCommonMethods.ParseInteger(batchYear) + "," + cCommonMethods.FormatVarchar(batchPeriod) + "," + cCommonMethods.FormatVarchar(dateFrom) + "," + cCommonMethods.FormatVarchar(dateTo) + ",'',getdate(),1)");

            return new cCommand(eCommandType.TextStatement, sb.ToString());

        }
    }

}
