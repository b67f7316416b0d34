/*
 * Hands FK22117 to MotherPHIN_M30_73_A on the rule set selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_MotherPHIN_M30_73_A : cEdit
    {


        public MADE_SDS_MotherPHIN_M30_73_A(IModule module, bool externalOccurrence) : base(module, "M30 73A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // The ?. operator skips the call and the field read when there is no rule set for the
            // year.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    MotherPHIN_M30_73_A(
                        messages,
		                Module.Fields["FK22117"].FieldEdit(1)
                    );


        }

    }
}       
