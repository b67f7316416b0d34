/*
 * Sends FK22103 to Presentation_M30_75_A on the rule set matched to the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Presentation_M30_75_A : cEdit
    {


        public MADE_SDS_Presentation_M30_75_A(IModule module, bool externalOccurrence) : base(module, "M30 75A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // The null-conditional makes the edit a no-op when the factory returns no rule set for
            // the year.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Presentation_M30_75_A(
                        messages,
		                Module.Fields["FK22103"].FieldEdit(1)
                    );


        }

    }
}       
