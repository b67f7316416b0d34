/*
 * Applies MaternalNewbornChartNumber_M00_00_A to FK20024, with FK20020 as a second input, on the
 * rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_MaternalNewbornChartNumber_M00_00_A : cEdit
    {


        public MADE_SDS_MaternalNewbornChartNumber_M00_00_A(IModule module, bool externalOccurrence) : base(module, "M00 00A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // If Create returns no rule set, both lookups and the call are skipped.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    MaternalNewbornChartNumber_M00_00_A(
                        messages,
		                Module.Fields["FK20024"].FieldEdit(1),
                        Module.Fields["FK20020"].FieldEdit(1)
                    );


        }

    }
}       
