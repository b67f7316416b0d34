using LORLANIX.ClassInterfaces;
using System.Data;

namespace LORLANIX.ModuleManagement;

/// <summary>Field audit handling for active module data</summary>
public interface IModuleFieldAudit
{
    /// <summary>
    /// These identify which user, module and record the audit rows belong to. RecordID is
    /// presumably the one passed to Fill.
    /// </summary>
    long UserID { get; }
    eModuleType ModuleType { get; }
    eModuleID ModuleID { get; }
    long RecordID { get; }

    /// <summary>Captures active module data into audit store</summary>
    void Fill(long recordID);

    /// <summary>Returns audit rows for a field and occurrence</summary>
    DataView GetFieldAuditItem(int fieldID, int occurrence);

    /// <summary>Handles field change auditing</summary>
    void Change(IFieldElement fieldElement);

    /// <summary>Clears audit state for a removed occurrence</summary>
    void DeleteOccurrence(IFieldGroup fieldGroup, int occurrence);

    /// <summary>Provides audit command handling for this module audit object</summary>
    ICommands Commands(eModuleOwner moduleOwner);
}
