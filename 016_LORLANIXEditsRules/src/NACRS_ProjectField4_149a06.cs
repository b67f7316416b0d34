/*
 * Registers edit 149a06 with the cEdit base. Each validation passes the current raw record, the
 * occurrence number and four field edit sets to the edit method chosen for the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When DTID = A04 or A10, Project Field cannot be greater than 1 [Project Files].
  /// </summary>
  public class NACRS_ProjectField4_149a06
  : cEdit
  {
    public NACRS_ProjectField4_149a06(IModule module, bool externalOccurrence)
      : base(module, "149a06", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Nothing is compared here. The fiscal-year method does the checking and writes any message
      // into messages.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField4_149a06(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31207"].FieldEdits(), Module.Fields["FK31206"].FieldEdits(), Module.Fields["FK31208"].FieldEdits(), Module.Fields["FK31203"].FieldEdits());
    }
  }
}
