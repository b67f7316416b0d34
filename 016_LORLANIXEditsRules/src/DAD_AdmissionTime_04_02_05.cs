/*
 * Edit "04 02 05" checks FK10303 alone by calling AdmissionTime_04_02_05 on the rule set for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmissionTime_04_02_05 : cEdit
    {
        public DAD_AdmissionTime_04_02_05(IModule module, bool externalOccurrence = false) : base(module, "04 02 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule method writes any finding to messages; Validate itself returns nothing and
            // adds nothing.
            factory?.AdmissionTime_04_02_05(messages,
             Module.Fields["FK10303"].FieldEdit(1)
             );
        }

    }
}
