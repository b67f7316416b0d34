/*
 * Runs the "03 20 08 NB" check by passing FK20014 and the eight fields FK20220 to FK20227 to the
 * edit-method object chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NB_Ancillary_03_20_08 : cEdit
    {
        public SDS_NB_Ancillary_03_20_08(IModule module, bool externalOccurrence) : base(module, "03 20 08 NB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The nine arguments are positional, so their order must follow
            // NB_Ancillary_03_20_08's parameters; the ?. skips the call when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_Ancillary_03_20_08(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20220"].FieldEdit(1), Module.Fields["FK20221"].FieldEdit(1), Module.Fields["FK20222"].FieldEdit(1), Module.Fields["FK20223"].FieldEdit(1), Module.Fields["FK20224"].FieldEdit(1), Module.Fields["FK20225"].FieldEdit(1), Module.Fields["FK20226"].FieldEdit(1), Module.Fields["FK20227"].FieldEdit(1));
        }
    }
}
