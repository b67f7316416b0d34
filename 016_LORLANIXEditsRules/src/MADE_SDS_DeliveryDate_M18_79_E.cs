/*
 * Cross-checks FK21908 with FK20302 through DeliveryDate_M18_79_E on the rule set chosen by fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeliveryDate_M18_79_E : cEdit
    {


        public MADE_SDS_DeliveryDate_M18_79_E(IModule module, bool externalOccurrence) : base(module, "M18 79E", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Both values come from FieldEdit(1). A null from Create leaves messages untouched and
            // the fields unread.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    DeliveryDate_M18_79_E(
                        messages,
		                Module.Fields["FK21908"].FieldEdit(1),
                        Module.Fields["FK20302"].FieldEdit(1)
                    );


        }

    }
}       
