/*
 * Validates edit "04 13 16 BC" by handing FK10014, FK10306 and FK10309 to the edit methods chosen
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_DatePatientLeftED_04_13_16_B : cEdit
    {
        /// <summary>
        /// Because externalOccurrence defaults to false, callers can build this edit from the
        /// module alone.
        /// </summary>
        public DAD_BC_DatePatientLeftED_04_13_16_B(IModule module, bool externalOccurrence = false)
            : base(module, "04 13 16 BC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.BC_DatePatientLeftED_04_13_16_B(messages, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1), Module.Fields["FK10309"].FieldEdit(1));
        }
    }
}
