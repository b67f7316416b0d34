namespace LORLANIX.Tools;

/// <summary>An enumeration that defines the elements of a database record selection for a merge.</summary>
public enum eVisitElement
{
    /// <summary>
    /// Values start at 0 in declaration order. Reordering or inserting members shifts every later
    /// value, which breaks any lookup by position.
    /// </summary>
    ReSend,
    ReLocate,
    FileType,
    CloneID,
    RecordID,
    ModuleType,
    ModuleID,
    HospitalID,
    PatientID,
    HospitalLink,
    AppLink,
    InstitutionNumber,
    VisitDate,
    VisitTime,
    AdmitDate,
    AdmitTime,
    DischargeDate,
    DischargeTime,
    EncounterNumber,
    EncounterSequence,
    IsValid,
    IsFile,
    FileDate,
    BatchYear,
    BatchPeriod
}
