namespace LORLANIX.Utility;

/// <summary>
/// Element name for use in 'RecordSearch' naming convention, over and above 'FieldElement' ones.
/// </summary>
public enum eRecordSearchElement
    {
    /// <summary>
    /// These names are used alongside the field element names in the record search naming
    /// convention.
    /// </summary>
    InterchangeSearch,
    TopCount,
    ViewSensitiveFlagRecord,
    ViewDeleteFlagRecord,
    RecordKeyName,
    LinkKeyName,
    EnctrKeyName,
    ModuleTypeName,
    ModuleKeyName,
    DeleteFlagName,
    BaseSearchTable,
    JoinSearchTable
    }
