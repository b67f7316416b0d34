using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Actual or Estimated Length of Stay = 0 Days and Institution From [t1a08] = 'A', 'D' or 'E' and Institution To [t1a:10] not reported [Case Files]
  /// </summary>
  public class NACRS_InstitutionTo_W3901
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "W3901". The check runs once per record, with no occurrence
    /// number.
    /// </summary>
    public NACRS_InstitutionTo_W3901(IModule module, bool externalOccurrence)
      : base(module, "W3901", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only the first occurrences of FK30409 and FK30303 are passed. Length of stay and
      // Institution From are not passed as fields here.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_W3901(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30303"].FieldEdit(1));
    }
  }
}
