/*
 * Checks FK21908 against FK20903 through DeliveryDate_M18_79_B of the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeliveryDate_M18_79_B : cEdit
    {


        public MADE_SDS_DeliveryDate_M18_79_B(IModule module, bool externalOccurrence) : base(module, "M18 79B", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // FK21908 is sent as FieldEdit(1) and FK20903 as FieldEdits(). Both reads are skipped
            // if Create returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    DeliveryDate_M18_79_B(
                        messages,
		                Module.Fields["FK21908"].FieldEdit(1),
                        Module.Fields["FK20903"].FieldEdits()

                    );


        }

    }
}       
