/*
 * Loads one patient's request history as a DataSet for the history grid by building a SQL text
 * command and running it through the shared cDataAccess instance. Execute returns null for a
 * patient ID of 0 or less without querying. Command defines nine result fields whose order AddRowH
 * reads by position.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs;

internal static class cGetRequestHistory
{
    public static System.Data.DataSet Execute(ICoreController coreController, long patientID)
    {
        // Null here makes BuildGridH show an empty grid.
        if (patientID <= 0) return null;

        var dataAccessManager = cDataAccess.GetInstance();

        return dataAccessManager.RetrieveStatement( Command(coreController, patientID));
    }
    private static ICommand Command(ICoreController coreController, long patientID)
    {
  
        // The profile's date format is turned into an SQL date format so that the Date column is
        // formatted on the server.
        var sDateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

        var cSF = new System.Text.StringBuilder();

        // The module ID is written in as a constant, so every row carries the same module value
        // for double-click selection.
        cSF.AppendLine("select ROI_Record.RecordID as [ROIID], " + ((int)eModuleID.ReleaseInformation) + " as AppID, ");
        cSF.AppendLine("    (select top 1 UserCode from HOSP_LookUp with(nolock) where isnull(RecordID, 0) = isnull(ROI_Record.HospitalID, 0)) as [Hosp ID], ");
	    cSF.AppendLine("    RequestNumber as [Req #], ");


	    cSF.AppendLine($"    dbo.ConvertToDateString(ROI_Request.RequestReceived, {sDateFormat}) as [Date], ");
        cSF.AppendLine("    (select UserCode from LU_ROI_RequestTypes with(nolock)  where RecordID = RequestType) as [Q Type], ");
        cSF.AppendLine("    (select UserCode from LU_ROI_Requesters with(nolock)  where RecordID = ROI_RequesterInfo.ID) as  [ID], ");
        cSF.AppendLine("    (select UserCode from LU_LookUps with(nolock) where RecordID = RequesterType) as [R Type], ");
        cSF.AppendLine("    (select UserCode from LU_LookUps with(nolock) where RecordID = ROIStatus) as [Status] ");

        cSF.AppendLine("from dbo.ROI_Record with(nolock) inner join ");
        // The inner join keeps only records that have a request row; the left joins keep records
        // without requester or sent info, whose lookups then come back null.
        cSF.AppendLine("    dbo.ROI_Request with(nolock) on ROI_Record.RecordID = ROI_Request.RecordID left join ");
        cSF.AppendLine("    dbo.ROI_RequesterInfo with(nolock) on ROI_Record.RecordID = ROI_RequesterInfo.RecordID  left join ");
        cSF.AppendLine("    dbo.ROI_SentInfo with(nolock) on ROI_Record.RecordID = ROI_SentInfo.RecordID  ");

        // Records with IsDelete set to 1 are left out; a null IsDelete counts as 0 and is kept.
        cSF.AppendLine($"where PatientID = {patientID} and isnull(ROI_Record.IsDelete, 0) <> 1  ");

        // Sorts by the hospital code, then by the [Date] alias, which is the formatted date string
        // and not the raw date value.
        cSF.AppendLine("order by [Hosp ID], [Date] desc ");

        return new cCommand(eCommandType.TextStatement, cSF.ToString(), "");
    }

}
