using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Type = 2 and Funding Source = "Bureau of Refugee Medical Assistance (BRMA)" (T3 = 000072). 
  /// Date Project Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField2_147a14
    : cEdit
  {
    /// <summary>
    /// The class is named 147a14, and that is the edit code registered here, even though the file
    /// name says t3a14.
    /// </summary>
    public NACRS_ProjectField2_147a14(IModule module, bool externalOccurrence)
      : base(module, "147a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only FK31205 is passed. The rule body for this fiscal year decides which values count as
      // reported, and it reads the raw record for any other fields.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_147a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31205"].FieldEdits());
    }
  }
}
