/*
 * Passes FK21908 to DeliveryDate_M18_79_A on the rule set selected by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeliveryDate_M18_79_A : cEdit
    {


        public MADE_SDS_DeliveryDate_M18_79_A(IModule module, bool externalOccurrence) : base(module, "M18 79A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // A null result from Create short-circuits the call, so no message can be added and
            // the field is not read.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    DeliveryDate_M18_79_A(
                        messages,
		                Module.Fields["FK21908"].FieldEdit(1)
                    );


        }

    }
}       
