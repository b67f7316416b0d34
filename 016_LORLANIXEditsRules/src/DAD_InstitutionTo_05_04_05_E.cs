/*
 * Runs edit 05 04 05E by passing the record's institution setting and fields FK10404 and FK10405
 * to the rule method chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 05_04_05E: MRDT as a destination is valid only for selected types of admissions: Emergency, Urgent.
/// </summary>
public class DAD_InstitutionTo_05_04_05_E : cEdit
{
    public DAD_InstitutionTo_05_04_05_E(IModule module, bool externalOccurrence = false)
        : base(module, "05 04 05E", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The null-conditional call skips the edit when the factory returns null for this fiscal
        // year, and occurrenceNumber is not used.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .InstitutionTo_05_04_05_E(messages
                                                        , Module.ModuleElement.RecordElement[eRecordSettingKey.Institution]
                                                        , Module.Fields["FK10404"].FieldEdit()
                                                        , Module.Fields["FK10405"].FieldEdit());
    }
}
