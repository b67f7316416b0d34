/*
 * Sends FK22116 to Gestation_M30_72_A on the rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Gestation_M30_72_A : cEdit
    {


        public MADE_SDS_Gestation_M30_72_A(IModule module, bool externalOccurrence) : base(module, "M30 72A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // If Create returns null, the edit is skipped without any error and nothing is added
            // to messages.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Gestation_M30_72_A(
                        messages,
		                Module.Fields["FK22116"].FieldEdit(1)
                    );


        }

    }
}       
