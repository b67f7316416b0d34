/*
 * Passes FK22112 to Feeding_M30_68_A on the rule set matched to the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Feeding_M30_68_A : cEdit
    {


        public MADE_SDS_Feeding_M30_68_A(IModule module, bool externalOccurrence) : base(module, "M30 68A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // If there is no rule set for the year, there is no call, no field read and no
            // message.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Feeding_M30_68_A(
                        messages,
		                Module.Fields["FK22112"].FieldEdit(1)
                    );


        }

    }
}       
