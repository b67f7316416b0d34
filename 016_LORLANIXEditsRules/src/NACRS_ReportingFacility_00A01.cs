/*
 * Edit 00A01 runs ReportingFacilityProvince_00A01 of the fiscal year's edit methods on field
 * FK30014.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ReportingFacility_00A01 : cEdit
    {
        public NACRS_ReportingFacility_00A01(IModule module, bool externalOccurrence) : base(module, "00A01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only messages and the field value are passed, no record setting; ?. skips it on
            // null.
            editMethod?.ReportingFacilityProvince_00A01(messages, Module.Fields["FK30014"].FieldEdit(1));
        }
    }
}
