using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Triage Level [t4a09] is reported at least once with Service Category [t1ac09] reported as 'A' for Emergency or 'C' for Psychiatric for General and Level 2 encounter types  [Case Files]
  /// </summary>
  public class NACRS_TriageLevel_W2601
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "W2601". This warning-style edit passes messages first,
    /// unlike the project edits above.
    /// </summary>
    public NACRS_TriageLevel_W2601(IModule module, bool externalOccurrence)
      : base(module, "W2601", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only the first occurrences of FK30209 and FK30409 are passed, and no occurrence number.
      // The check is made once per record, not per occurrence.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageLevel_W2601(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], Module.Fields["FK30209"].FieldEdit(1), Module.Fields["FK30409"].FieldEdit(1));
    }
  }
}
