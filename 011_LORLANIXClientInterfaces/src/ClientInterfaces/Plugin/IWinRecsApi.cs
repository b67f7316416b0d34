using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces.Plugin
{
    /// <summary>
    /// The record facade the interchange code works through (implemented by the plugin's WinRecsApi).
    /// </summary>
    public interface IWinRecsApi
    {
        IUser WinRecsUser { get; set; }
        IModule GetModule(IWinRecsRecord record);
        IWinRecsApiResult RefreshCaches();
        IWinRecsApiResult<int> HL7AuditNumberWeeksToKeep();
        bool HasModuleAccess(eModuleID moduleId);
        IWinRecsApiResult<bool> NewRecord(IWinRecsRecord record, long parentId, long linkId);
        void DeleteRecord(IWinRecsRecord record);
        void PurgeRecord(IWinRecsRecord record);
        void RelocateVisitChart(IWinRecsRecord record, long visitID, string sourceChart, long sourcePatientID, string targetChart, long targetPatientID);
        IWinRecsApiResult<IVerifyType> VerifyRecord(IWinRecsRecord record);
        IWinRecsApiResult<bool> SaveRecord(IWinRecsRecord record);
        IWinRecsApiResult<bool> FillRecord(IWinRecsRecord record, long recordKey);
        IWinRecsApiResult<long> GetRecordPatientId(IWinRecsRecord record);
        IWinRecsRecord GetRecord(eModuleID moduleId);
        void CloseRecord(IWinRecsRecord record);
        IWinRecsSearchQuery CreateSearchQuery(IWinRecsRecord record);
        IEnumerable<long> FindRecordKeys(IWinRecsSearchQuery query);
        IWinRecsApiResult AuditInterface(bool isHL7, bool isIncoming, long batchId, long recordKey, HL7EventType hL7EventType = HL7EventType.None);
        IWinRecsApiResult<string> GetStringResourceValue(eStringResourceMessages key);
        IWinRecsApiResult ChartMergeChart(long sourceID, string sourceChart, long targetID, string targetChart);
        IWinRecsApiResult MhrsChangeAssessmentType(IWinRecsRecord mhrsRecord);
        IWinRecsApiResult<bool> RecordIsSavedByBatchInterface(long recordKey);
        IWinRecsApiResult<bool> RecordIsSavedByHL7(long recordKey);
    }

    /// <summary>
    /// One open record (module) as the interchange code reads and writes it.
    /// </summary>
    public interface IWinRecsRecord
    {
        eModuleID ModuleId { get; }
        eModuleType ModuleType { get; }
        long RecordKey { get; }
        long UserId { get; }
        bool IsSavedBySystem { get; }
        bool IsSavedByHL7 { get; }
        bool IsSavedByBatchInterface { get; }
        bool IsSavedByUser { get; }
        bool IsNewRecord { get; }
        bool IsEditRecordState { get; }
        bool IsSubmitFileCreated { get; }
        bool HasBeenUpdated { get; }
        bool IsClosed { get; }
        void Edit();
        void SetUserSavedStatus(eUserSavedStatus status);
        bool ContainsField(string fieldKey);
        string GetFieldHeader(string fieldKey);
        string GetSystemValue(string fieldKey, int occurrence = 1);
        void SetSystemValue(string fieldKey, int occurrence, string value);
        string GetValidateValue(string fieldKey, int occurrence = 1);
        string GetUserCode(string fieldKey, int occurrence);
        string GetInterfaceInValue(string fieldKey, int occurrence);
        void SetInterfaceInValue(string fieldKey, int occurrence, string value);
        string GetInterfaceOutValue(string fieldKey, int occurrence);
        void SetInputValue(string fieldKey, int occurrence, string value);
        string GetRecordProfileElement(eProfileElement element);
        IModule GetModule();
        int GetOccurrenceCount(string fieldKey);
        IEnumerable<int> GetOccurrences(string fieldKey);
        bool OccurrenceExists(string fieldKey, int occurrence);
        bool OccurrenceBlank(string fieldKey, int occurrence);
        int SetUpOccurrence(string fieldKey, int preferredOccurrence, out string errorMessage);
        IFieldGroup GetGroupID(string fieldKey);
        int CreateOccurrence(string fieldKey);
        int FindOccurrenceKeyMatch(string fieldKey, string searchValue);
        int? FindOccurrenceOfValidateValue(string fieldKey, string searchValue);
        bool HasValueIfLookup(string fieldKey, int occurrence);
        bool FieldIsLULookup(string fieldKey);
        bool FieldIsLookUp(string fieldKey);
        int GetMultiIndex(string fieldKey);
        IEnumerable<int> EnumerateOccurrences(string fieldKey);
        void DeleteOccurrence(string fieldKey, int occurrence);
        ICachedLookUpRow FindLookupByInterfaceIn(string fieldKey, string searchValue);
        int FindLookupIdByInterfaceIn(string fieldKey, string searchValue);
        void SetSuspendValidation(bool value);
        string GetMessages();
        string GetFieldTableName(string fieldKey);
        string GetFieldColumnName(string fieldKey);
        string GetFieldFormattedForSql(string fieldKey, bool betweenSearch, string criteria1, string criteria2 = null);
        string GetRecordElement(eRecordSettingKey settingKey);
    }

    /// <summary>
    /// Search criteria built against one record's fields.
    /// </summary>
    public interface IWinRecsSearchQuery
    {
        int TopCount { get; set; }
        bool IncludeExtraSearchCriteria { get; set; }
        bool IsCheckValidInterfaceIn { get; set; }
        void AddBlankSearchFilter(string fieldKey);
        void AddEqualsFilter(string fieldKey, string searchValue);
        void AddEqualsFilter(string fieldKey, string searchValue, bool emptyIsInvalid);
        void AddBetweenFilter(string fieldKey, string searchValue1, string searchValue2);
        void AddSortBy(string fieldKey);
    }

    /// <summary>
    /// Ordered: the overall level of a list is its highest member.
    /// </summary>
    public enum WinRecsApiErrorLevel
    {
        None,
        Warning,
        Error
    }

    public interface IWinRecsApiError
    {
        bool IsError { get; }
        bool IsWarning { get; }
        WinRecsApiErrorLevel Level { get; }
        string Message { get; }
    }

    public interface IWinRecsApiErrors : IEnumerable<IWinRecsApiError>
    {
        WinRecsApiErrorLevel Level { get; }
        bool IsError { get; }
        bool IsWarning { get; }
    }

    public interface IWinRecsApiResult
    {
        bool IsError { get; }
        bool IsWarning { get; }
        bool IsVoidResult { get; }
        object ResultObject { get; }
        IWinRecsApiErrors Errors { get; }
    }

    public interface IWinRecsApiResult<TResult> : IWinRecsApiResult
    {
        TResult Result { get; }
    }
}
