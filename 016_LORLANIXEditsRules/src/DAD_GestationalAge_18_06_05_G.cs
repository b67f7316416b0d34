using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;


namespace LORLANIX.EditsRules;

/// <summary>
///   Edit 18_06_05_G: If a record has newborn admission, and at least one intervention code starting with 'HA','HJ','HL','HM', then Newborn gestational age must not be between 24 weeks and 59 days and 42 weeks and 0 day 
///   or 999; If it is 7 days 0 hours or less, it is a warning but accepted.
/// </summary>
public class DAD_GestationalAge_18_06_05_G : cEdit
{
    public DAD_GestationalAge_18_06_05_G(IModule module, bool externalOccurrence = false)
        : base(module, "18 06 05G", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {

        // The facility comes from the record settings; the intervention codes are passed as the
        // full list of occurrences.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .GestationalAge_18_06_05_G(messages
                                                          , Module.ModuleElement.RecordElement[eRecordSettingKey.Facility]
                                                          , Module.Fields["FK11907"].FieldEdit()    // gestational age
                                                          , Module.Fields["FK11104"].FieldEdits()); // intervention codes

    }
}
