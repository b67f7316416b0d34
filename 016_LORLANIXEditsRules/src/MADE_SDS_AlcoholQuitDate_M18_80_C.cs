/*
 * Applies rule "M18 80C" to FK22024 together with FK20402, using the rule set chosen by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AlcoholQuitDate_M18_80_C : cEdit
    {


        public MADE_SDS_AlcoholQuitDate_M18_80_C(IModule module, bool externalOccurrence) : base(module, "M18 80C", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // The arguments are evaluated only when Create returns a rule set. Otherwise nothing
            // is checked or reported.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    AlcoholQuitDate_M18_80_C(
                        messages,
		                Module.Fields["FK22024"].FieldEdit(1),
                        Module.Fields["FK20402"].FieldEdit(1)
                    );


        }

    }
}       
