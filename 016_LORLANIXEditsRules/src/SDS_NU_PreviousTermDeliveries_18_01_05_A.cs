/*
 * Runs the "18 01 05a NU" check by passing FK20014, the record's Gender setting and FK21902 to the
 * edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NU_PreviousTermDeliveries_18_01_05_A : cEdit
    {
        public SDS_NU_PreviousTermDeliveries_18_01_05_A(IModule module, bool externalOccurrence) : base(module, "18 01 05a NU", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The B variant takes the same inputs, and this class calls the A method; the ?. skips
            // the call when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_PreviousTermDeliveries_18_01_05_A(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Gender]!, Module.Fields["FK21902"].FieldEdit(1));
        }
    }
}
