/*
 * Runs DeliveryDate_M18_79_C on FK21908 alone, using the rule set that matches the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeliveryDate_M18_79_C : cEdit
    {


        public MADE_SDS_DeliveryDate_M18_79_C(IModule module, bool externalOccurrence) : base(module, "M18 79C", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Rule 79A passes the same single field, so the two differ only in the method called.
            // A null rule set skips it.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    DeliveryDate_M18_79_C(
                    messages,
                        Module.Fields["FK21908"].FieldEdit(1)
                    );


        }

    }
}       
