/*
 * Runs the "03 03 16 NU" check by passing fields FK20014 and FK20105 to the edit-method object
 * chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NU_ResidenceCode_03_03_16 : cEdit
    {
        public SDS_NU_ResidenceCode_03_03_16(IModule module, bool externalOccurrence) : base(module, "03 03 16 NU", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create returns null for that year, the ?. skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_ResidenceCode_03_03_16(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20105"].FieldEdit(1));
        }
    }
}
