/*
 * Validates FK20102, with FK20602 and FK20108 as context, through HealthCareNumber_M03_01 on the
 * rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_HealthCareNumber_M03_01 : cEdit
    {


        public MADE_SDS_HealthCareNumber_M03_01(IModule module, bool externalOccurrence) : base(module, "M03 70C", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // A null rule set from Create skips the call, so none of the three fields is read and
            // no message is added.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    HealthCareNumber_M03_01(
                        messages,
		                Module.Fields["FK20102"].FieldEdit(1),
                        Module.Fields["FK20602"].FieldEdit(1),
                        Module.Fields["FK20108"].FieldEdit(1)
                    );


        }

    }
}       
