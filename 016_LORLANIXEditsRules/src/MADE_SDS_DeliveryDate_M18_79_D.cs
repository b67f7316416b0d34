/*
 * Cross-checks FK21908 with FK22020 through DeliveryDate_M18_79_D on the rule set for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeliveryDate_M18_79_D : cEdit
    {


        public MADE_SDS_DeliveryDate_M18_79_D(IModule module, bool externalOccurrence) : base(module, "M18 79D", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // When no rule set is returned, the ?. operator skips the call, so neither field is
            // read.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    DeliveryDate_M18_79_D(
                        messages,
		                Module.Fields["FK21908"].FieldEdit(1),
                        Module.Fields["FK22020"].FieldEdit(1)
                    );


        }

    }
}       
