/*
 * Validates edit "07 03 16 NL" by passing FK10014, FK10502 and FK10306 to the edit methods chosen
 * by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_Weight07_03_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, and Validate never reads occurrenceNumber.
        /// </summary>
        public DAD_NL_Weight07_03_16(IModule module, bool externalOccurrence = false)
            : base(module, "07 03 16 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.NL_Weight07_03_16(messages, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10502"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
