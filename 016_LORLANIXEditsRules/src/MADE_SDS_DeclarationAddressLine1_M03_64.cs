/*
 * Applies DeclarationAddressLine1_M03_64 to FK20704, with FK20108 as a second input, through the
 * rule set chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeclarationAddressLine1_M03_64 : cEdit
    {


        public MADE_SDS_DeclarationAddressLine1_M03_64(IModule module, bool externalOccurrence) : base(module, "M03 64", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Because of the null-conditional, a year without a rule set raises no message and
            // reads neither field.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    DeclarationAddressLine1_M03_64(
                        messages,
		                Module.Fields["FK20704"].FieldEdit(1),
                        Module.Fields["FK20108"].FieldEdit(1)
                    );


        }

    }
}       
