/*
 * Cross-checks FK20709 with FK20302 through HealthInsuranceExpiryDate_M03_70_B on the rule set
 * that matches the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_HealthInsuranceExpiryDate_M03_70_B : cEdit
    {


        public MADE_SDS_HealthInsuranceExpiryDate_M03_70_B(IModule module, bool externalOccurrence) : base(module, "M03 70B", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // This edit shares FK20709 with rule 70A but uses FK20302 as its only companion field.
            // A null rule set skips both reads.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    HealthInsuranceExpiryDate_M03_70_B(
                        messages,
		                Module.Fields["FK20709"].FieldEdit(1),
                        Module.Fields["FK20302"].FieldEdit(1)
                    );


        }

    }
}       
