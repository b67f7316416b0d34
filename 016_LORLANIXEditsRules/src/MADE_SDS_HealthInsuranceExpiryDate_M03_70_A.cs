/*
 * Checks FK20709 against FK20108 and FK20107 by calling HealthInsuranceExpiryDate_M03_70_A on the
 * rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_HealthInsuranceExpiryDate_M03_70_A : cEdit
    {


        public MADE_SDS_HealthInsuranceExpiryDate_M03_70_A(IModule module, bool externalOccurrence) : base(module, "M03 70A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Each field is read with FieldEdit(1), and only after Create returns a non-null rule
            // set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    HealthInsuranceExpiryDate_M03_70_A(
                        messages,
		                Module.Fields["FK20709"].FieldEdit(1),
                        Module.Fields["FK20108"].FieldEdit(1),
                        Module.Fields["FK20107"].FieldEdit(1)
                    );


        }

    }
}       
