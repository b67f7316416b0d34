/*
 * Applies DeclarationAddressLine2_M03_65 to FK20705, again paired with FK20108, on the rule set
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeclarationAddressLine2_M03_65 : cEdit
    {


        public MADE_SDS_DeclarationAddressLine2_M03_65(IModule module, bool externalOccurrence) : base(module, "M03 65", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // The fields are read only when Create returns a rule set. Otherwise the edit adds
            // nothing.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    DeclarationAddressLine2_M03_65(
                        messages,
		                Module.Fields["FK20705"].FieldEdit(1),
                        Module.Fields["FK20108"].FieldEdit(1)
                    );


        }

    }
}       
