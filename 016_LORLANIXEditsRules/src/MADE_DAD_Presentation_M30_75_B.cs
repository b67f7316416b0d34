/*
 * Check "M30 75B" resolves the fiscal year's edit methods and passes the messages, FK12103's
 * FieldEdit(1), FK10903's FieldEdits(), and FieldEdit(1) of FK10602 and FK10306.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Presentation_M30_75_B : cEdit
    {
        public MADE_DAD_Presentation_M30_75_B(IModule module, bool externalOccurrence = false) : base(module, "M30 75B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The order of the four field arguments must match the parameters of
            // Presentation_M30_75_B.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Presentation_M30_75_B(messages, Module.Fields["FK12103"].FieldEdit(1), Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
