/*
 * Rule "M18 67B" checks FK22023 with FK20903, FK20106 and FK20602 as context, through the year's
 * rule set. Unlike the M30 "B" edits, it does not pass FK20306.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_SmokingPregnancy_M18_67_B : cEdit
    {


        public MADE_SDS_SmokingPregnancy_M18_67_B(IModule module, bool externalOccurrence) : base(module, "M18 67B", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // FK20903 alone goes through FieldEdits(), and a null rule set skips every lookup.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    SmokingPregnancy_M18_67_B(
                        messages,
		                Module.Fields["FK22023"].FieldEdit(1),
                        Module.Fields["FK20903"].FieldEdits(),
                        Module.Fields["FK20106"].FieldEdit(1),
                        Module.Fields["FK20602"].FieldEdit(1)
                    );


        }

    }
}       
