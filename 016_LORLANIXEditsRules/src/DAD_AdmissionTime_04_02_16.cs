/*
 * Edit "04 02 16" passes FK10303's FieldEdit(1) to AdmissionTime_04_02_16 of the fiscal year's
 * rule set; edit "04 02 05" uses the same field.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmissionTime_04_02_16 : cEdit
    {
        public DAD_AdmissionTime_04_02_16(IModule module, bool externalOccurrence = false) : base(module, "04 02 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null rule set means both the field lookup and the edit are skipped.
            factory?.AdmissionTime_04_02_16(messages,
                                        Module.Fields["FK10303"].FieldEdit(1)
                                     );
        }

    }
}
