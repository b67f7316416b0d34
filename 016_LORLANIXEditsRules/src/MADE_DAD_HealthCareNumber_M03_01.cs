/*
 * Resolves the fiscal year's edit methods and calls HealthCareNumber_M03_01 with the messages and
 * FieldEdit(1) of FK10102, FK10602 and FK10108.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_HealthCareNumber_M03_01 : cEdit
    {
        /// <summary>
        /// The edit is registered under the code "M03 70C", not "M03 01".
        /// </summary>
        public MADE_DAD_HealthCareNumber_M03_01(IModule module, bool externalOccurrence = false) : base(module, "M03 70C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null; occurrenceNumber is ignored.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumber_M03_01(messages, Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10602"].FieldEdit(1), Module.Fields["FK10108"].FieldEdit(1));
        }
    }
}
