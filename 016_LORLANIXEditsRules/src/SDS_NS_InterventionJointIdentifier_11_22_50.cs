/*
 * Runs edit 11 22 50NS through the fiscal year's method set. It passes the occurrence number,
 * SubmitProvince, FK20014 as FieldEdit(1) and the FieldEdits() of FK21309, FK21311, FK21320 and
 * FK21331.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_NS_InterventionJointIdentifier_11_22_50 : cEdit
{
    public SDS_NS_InterventionJointIdentifier_11_22_50(IModule module, bool externalOccurrence) : base(module, "11 22 50NS", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When the edit is built with externalOccurrence true, as SDS_InstitutionNumber_Edits
        // does, the method receives 0 instead of the caller's number. With false, the number
        // passes through unchanged.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NS_InterventionJointIdentifier_11_22_50(messages,
            occurrenceNumber,
            Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK21309"].FieldEdits(),
            Module.Fields["FK21311"].FieldEdits(),
            Module.Fields["FK21320"].FieldEdits(),
            Module.Fields["FK21331"].FieldEdits());
    }
}
