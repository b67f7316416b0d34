/*
 * Cross-checks FK22023 with FK22011 through SmokingPregnancy_M18_67_C on the rule set chosen by
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_SmokingPregnancy_M18_67_C : cEdit
    {


        public MADE_SDS_SmokingPregnancy_M18_67_C(IModule module, bool externalOccurrence) : base(module, "M18 67C", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Both values come from FieldEdit(1) and are read only after Create has returned a
            // non-null rule set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    SmokingPregnancy_M18_67_C(
                        messages,
                        Module.Fields["FK22023"].FieldEdit(1),
                        Module.Fields["FK22011"].FieldEdit(1)
                    );


        }

    }
}       
