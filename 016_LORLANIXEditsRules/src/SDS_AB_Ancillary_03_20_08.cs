/*
 * Runs the "03 20 08 AB" check by passing fields FK20014 and FK20220 to the edit-method object
 * chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_AB_Ancillary_03_20_08 : cEdit
    {
        public SDS_AB_Ancillary_03_20_08(IModule module, bool externalOccurrence) : base(module, "03 20 08 AB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // If Create returns null for this fiscal year, the ?. skips the check entirely.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_Ancillary_03_20_08(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20220"].FieldEdit(1));
        }
    }
}
