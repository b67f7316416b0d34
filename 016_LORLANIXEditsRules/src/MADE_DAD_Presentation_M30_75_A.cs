/*
 * Check "M30 75A" resolves the fiscal year's edit methods and passes the messages and FK12103's
 * FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Presentation_M30_75_A : cEdit
    {
        public MADE_DAD_Presentation_M30_75_A(IModule module, bool externalOccurrence = false) : base(module, "M30 75A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null; occurrenceNumber is unused.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Presentation_M30_75_A(messages, Module.Fields["FK12103"].FieldEdit(1));
        }
    }
}
