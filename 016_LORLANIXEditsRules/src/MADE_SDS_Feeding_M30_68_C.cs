/*
 * Cross-checks FK22112 with FK20306 through Feeding_M30_68_C of the rule set selected by fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Feeding_M30_68_C : cEdit
    {


        public MADE_SDS_Feeding_M30_68_C(IModule module, bool externalOccurrence) : base(module, "M30 68C", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // The field reads and the rule call are both skipped when
            // MADE_EditMethodFactory.Create returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Feeding_M30_68_C(
                        messages,
		                Module.Fields["FK22112"].FieldEdit(1),
                        Module.Fields["FK20306"].FieldEdit(1)
                    );


        }

    }
}       
