/*
 * Check "M30 74C" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK12104 and FK10306.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Position_M30_74_C : cEdit
    {
        public MADE_DAD_Position_M30_74_C(IModule module, bool externalOccurrence = false) : base(module, "M30 74C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null; occurrenceNumber is ignored.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Position_M30_74_C(messages, Module.Fields["FK12104"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
