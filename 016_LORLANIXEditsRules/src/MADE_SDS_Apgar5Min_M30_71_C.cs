/*
 * Calls Apgar5Min_M30_71_C with FK22115 and FK20306 on the rule set selected by the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Apgar5Min_M30_71_C : cEdit
    {


        public MADE_SDS_Apgar5Min_M30_71_C(IModule module, bool externalOccurrence) : base(module, "M30 71C", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // The ?. guard skips both the call and the two field reads when no rule set is
            // returned.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Apgar5Min_M30_71_C(
                        messages,
		                Module.Fields["FK22115"].FieldEdit(1),
                        Module.Fields["FK20306"].FieldEdit(1)
                    );


        }

    }
}       
