/*
 * Passes FK22023 to SmokingPregnancy_M18_67_A on the rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_SmokingPregnancy_M18_67_A : cEdit
    {


        public MADE_SDS_SmokingPregnancy_M18_67_A(IModule module, bool externalOccurrence) : base(module, "M18 67A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Nothing is read or reported when Create returns no rule set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    SmokingPregnancy_M18_67_A(
                        messages,
		                Module.Fields["FK22023"].FieldEdit(1)
                    );


        }

    }
}       
