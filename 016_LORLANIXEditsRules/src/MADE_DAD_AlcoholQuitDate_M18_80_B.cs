/*
 * Check "M18 80B" resolves the fiscal year's edit methods and passes the messages, FK12024's
 * FieldEdit(1), FK10903's FieldEdits(), and FieldEdit(1) of FK10106, FK10602 and FK12012.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AlcoholQuitDate_M18_80_B : cEdit
    {
        public MADE_DAD_AlcoholQuitDate_M18_80_B(IModule module, bool externalOccurrence = false) : base(module, "M18 80B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The factory is called on every Validate, so the record's fiscal year at that moment
            // picks the rule set; the argument order must match the method's parameters.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AlcoholQuitDate_M18_80_B(messages, Module.Fields["FK12024"].FieldEdit(1), Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10106"].FieldEdit(1), Module.Fields["FK10602"].FieldEdit(1), Module.Fields["FK12012"].FieldEdit(1));
        }
    }
}
