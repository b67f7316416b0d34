/*
 * Runs the "03 11 05 NB" check by passing FK20014 and fields FK20211 to FK20219 to the edit-method
 * object that DAD_EditMethodFactory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NB_Ancillary_03_11_05 : cEdit
    {
        public SDS_NB_Ancillary_03_11_05(IModule module, bool externalOccurrence) : base(module, "03 11 05 NB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The ?. means nothing is validated when Create returns null, and the ten arguments
            // are matched to NB_Ancillary_03_11_05 by position.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_Ancillary_03_11_05(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20211"].FieldEdit(1), Module.Fields["FK20212"].FieldEdit(1), Module.Fields["FK20213"].FieldEdit(1), Module.Fields["FK20214"].FieldEdit(1), Module.Fields["FK20215"].FieldEdit(1), Module.Fields["FK20216"].FieldEdit(1), Module.Fields["FK20217"].FieldEdit(1), Module.Fields["FK20218"].FieldEdit(1), Module.Fields["FK20219"].FieldEdit(1));
        }
    }
}
