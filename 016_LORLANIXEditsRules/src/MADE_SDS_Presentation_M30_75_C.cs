/*
 * Cross-checks FK22103 with FK20306 through Presentation_M30_75_C on the rule set chosen by fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Presentation_M30_75_C : cEdit
    {


        public MADE_SDS_Presentation_M30_75_C(IModule module, bool externalOccurrence) : base(module, "M30 75C", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // If Create returns null, the call is skipped together with both field lookups.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Presentation_M30_75_C(
                        messages,
		                Module.Fields["FK22103"].FieldEdit(1),
                        Module.Fields["FK20306"].FieldEdit(1)
                    );


        }

    }
}       
