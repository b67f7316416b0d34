/*
 * Exposes a module's fields by key, field ID or header, and groups by group ID, multiple index or
 * table. It also holds sub-lists for search, record info, tables and deleted occurrences. A
 * group-count event, a clear-value switch and six suspend levels control how fills and checks
 * behave.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFields : System.Collections.Generic.IEnumerable<IField>,
                               System.Collections.IEnumerable,
                               System.IDisposable
    {
        //Events
        event UpdateGroupCountEventHandler UpdateGroupCount;

        //Field Subset
        IField this[string key] { get; }
        /// <summary>
        /// Clear sits beside the key indexer and takes no arguments.
        /// </summary>
        void Clear();

        //Delete occurrences
        IFieldDeleteOccurrences FieldDeleteOccurrences { get; }

        //Search List
        IFieldList FieldSearchList { get; }

        //Record info List
        IFieldList FieldRecordInfoList { get; }

        //TableGroup list
        IFieldTableList FieldTableList { get; }

        //Field info by Field Key
        bool FieldExists(string fieldKey);

        //Do not clear value
        eDisableClearValue DisableClearValue { get; set; }

        /// <summary>
        /// Fills, state checks, state clearing, edit checks, lookup edit checks and function checks
        /// each have their own settable suspend level, so one family can be paused without the
        /// others. SuspendChecks takes a single level instead.
        /// </summary>
        eSuspendLevel SuspendFill { get; set; }
        eSuspendLevel SuspendStateChecks { get; set; }
        eSuspendLevel SuspendStateDisableClear { get; set; }
        eSuspendLevel SuspendEditChecks { get; set; }
        eSuspendLevel SuspendLookUpEditChecks { get; set; }
        eSuspendLevel SuspendFunctionChecks { get; set; }

        IFieldGroup GetFieldGroupMultiple(long multipleIndex);
        IFieldGroup GetFieldGroup(long groupID);
        IFieldTableGroup GetFieldTableGroup(string table);
        int GetMultipleGroupIDByTable(string table);
        IField GetFieldByFieldID(int fieldID);
        IField GetFieldByHeader(string header);
        IField GetGroupHeaderField(long groupID);
        void SuspendChecks(eSuspendLevel value);
        /// <summary>
        /// Admission and discharge defaults are each passed as separate date and time strings, not
        /// as DateTime.
        /// </summary>
        void DefaultDateTimeAdmit(string date, string time);
        void DefaultDateTimeDisch(string date, string time);
        /// <summary>
        /// The result is the non-generic IEnumerable, so callers must cast each item they read from
        /// it.
        /// </summary>
        System.Collections.IEnumerable IsUpdateFieldList();
    }
}
