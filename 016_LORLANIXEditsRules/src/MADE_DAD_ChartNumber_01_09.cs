/*
 * Check "M_01_09" resolves the fiscal year's edit methods and passes the messages plus
 * FieldEdit(1) of FK10020 and FK10306.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_ChartNumber_01_09 : cEdit
    {
        public MADE_DAD_ChartNumber_01_09(IModule module, bool externalOccurrence = false) : base(module, "M_01_09", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Both fields are read from the same Module, and the occurrence number is not
            // forwarded.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChartNumber_01_09(messages, Module.Fields["FK10020"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
