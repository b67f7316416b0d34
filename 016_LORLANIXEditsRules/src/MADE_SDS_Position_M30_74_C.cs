/*
 * Cross-checks FK22104 with FK20306 through Position_M30_74_C on the rule set for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Position_M30_74_C : cEdit
    {


        public MADE_SDS_Position_M30_74_C(IModule module, bool externalOccurrence) : base(module, "M30 74C", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // A null from Create leaves both fields unread and messages unchanged.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Position_M30_74_C(
                        messages,
		                Module.Fields["FK22104"].FieldEdit(1),
                        Module.Fields["FK20306"].FieldEdit(1)
                    );


        }

    }
}       
