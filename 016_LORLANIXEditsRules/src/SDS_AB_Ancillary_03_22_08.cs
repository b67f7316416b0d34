/*
 * Runs the "03 22 08 AB" check by passing FK20014 and the six fields FK20222 to FK20227 to the
 * edit-method object chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_AB_Ancillary_03_22_08 : cEdit
    {
        public SDS_AB_Ancillary_03_22_08(IModule module, bool externalOccurrence) : base(module, "03 22 08 AB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // Arguments are positional, so their order must match the parameters of
            // AB_Ancillary_03_22_08; swapping two keys silently changes which value is checked.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_Ancillary_03_22_08(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20222"].FieldEdit(1), Module.Fields["FK20223"].FieldEdit(1), Module.Fields["FK20224"].FieldEdit(1), Module.Fields["FK20225"].FieldEdit(1), Module.Fields["FK20226"].FieldEdit(1), Module.Fields["FK20227"].FieldEdit(1));
        }
    }
}
