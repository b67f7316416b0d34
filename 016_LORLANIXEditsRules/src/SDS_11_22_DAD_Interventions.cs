using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  // Rule 11 22 16: Given the concatenation of “Intervention Date (301)” + “Intervention Code – Canadian 4 (317)”: the value must not be used more than once within the concatenation of “Chart No. (203)” + “Intervention Date (301)” + “Intervention Code – Canadian 4 (317)”.
  public class SDS_InterventionJointIdentifier_11_22_16 : cEdit
  {
    public SDS_InterventionJointIdentifier_11_22_16(IModule module, bool externalOccurrence) : base(module, "11 22 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // An external occurrence is checked as occurrence 0 rather than under its own number, so the
      // rule logic takes it as a separate case.
      if (ExternalOccurrence)
        occurrenceNumber = 0;

      // This rule passes the Facility setting; 16B and 16C pass FacilityCode instead, and both
      // also pass FK22904.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionJointIdentifier_11_22_16
      (messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.Facility], Module.Fields["FK21309"].FieldEdits(),
        Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), 
        Module.Fields["FK21332"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
    }
  }

  // Rule 11 22 05A: The value in “Chart No. (203)” must be unique when combined with the values in: “Intervention Date (301)” + “Surgeon ID (320)” + “Intervention Success (307)” + “Intervention Code – Canadian 4 (317)”.
  public class SDS_InterventionJointIdentifier_11_22_05_A : cEdit
  {
    public SDS_InterventionJointIdentifier_11_22_05_A(IModule module, bool externalOccurrence) : base(module, "11 22 05A", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      if (ExternalOccurrence)
        occurrenceNumber = 0;

      // No facility value is passed, so the uniqueness check stays within this record's own lists.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionJointIdentifier_11_22_05_A
      (messages, occurrenceNumber, Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), 
        Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
    }
  }

  // Rule 11 22 05B: The value in “Chart No. (203)” must be unique when combined with the values in: “Intervention Date (301)” + “Intervention Anaesthesiologist ID - Primary (321)” + “Intervention Success (307)” + “Intervention Code – Canadian 4 (317)”.
  public class SDS_InterventionJointIdentifier_11_22_05_B : cEdit
  {
    public SDS_InterventionJointIdentifier_11_22_05_B(IModule module, bool externalOccurrence) : base(module, "11 22 05B", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      if (ExternalOccurrence)
        occurrenceNumber = 0;

      // Same arguments as 05A; the rule logic decides which ID field is used in the combination.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionJointIdentifier_11_22_05_B
      (messages, occurrenceNumber, Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(),
        Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
    }
  }

  // Rule 11 22 05C: The value in “Chart No. (203)” must be unique when combined with the values in: “Intervention Date (301)” + “Anaesthesiologist ID - Primary (308)” + “Intervention Success (307)” + “Intervention Code – Canadian 4 (317)”.
  public class SDS_InterventionJointIdentifier_11_22_05_C : cEdit
  {
    public SDS_InterventionJointIdentifier_11_22_05_C(IModule module, bool externalOccurrence) : base(module, "11 22 05C", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      if (ExternalOccurrence)
        occurrenceNumber = 0;

      // Same arguments as 05A and 05B.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionJointIdentifier_11_22_05_C
      (messages, occurrenceNumber, Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(),
        Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
    }
  }

  // Rule 11 22 16_B: Given the combination of “Intervention Date (301)” + “Intervention Code – Canadian 4 (317)”, the combination of “Intervention Date (301)” + “Intervention Code – Canadian 4 (317)” must be unique when combined with the concatenation of “Chart No. (203)” + “Intervention Date (301)” + “Intervention Code – Canadian 4 (317)”.
  public class SDS_InterventionJointIdentifier_11_22_16_B : cEdit
  {
    public SDS_InterventionJointIdentifier_11_22_16_B(IModule module, bool externalOccurrence) : base(module, "11 22 16B", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // External occurrences are reset to 0 here as in the other duplicate rules.
      if (ExternalOccurrence)
        occurrenceNumber = 0;

      // FK22904 is passed only to 16B and 16C, along with FacilityCode.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionJointIdentifier_11_22_16_B
      (messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityCode], Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(),
        Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21332"].FieldEdits(), Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
    }
  }

  // Rule 11 22 16_C: Given the combination of “Intervention Date (301)” + “Intervention Code – Canadian 4 (317)”, the combination of “Intervention Date (301)” + “Intervention Code – Canadian 4 (317)” must be unique when combined with the combination of “Intervention Date (301)” + “Intervention Code – Canadian 4 (317)”.
  public class SDS_InterventionJointIdentifier_11_22_16_C : cEdit
  {
    public SDS_InterventionJointIdentifier_11_22_16_C(IModule module, bool externalOccurrence) : base(module, "11 22 16C", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      if (ExternalOccurrence)
        occurrenceNumber = 0;

      // Same arguments as 16B; only the factory method differs.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionJointIdentifier_11_22_16_C
      (messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityCode], Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(),
        Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21332"].FieldEdits(), Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
    }
  }
}
