/*
 * Checks FK22116 together with FK20306 and FK22008 through Gestation_M30_72_C on the rule set
 * chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Gestation_M30_72_C : cEdit
    {


        public MADE_SDS_Gestation_M30_72_C(IModule module, bool externalOccurrence) : base(module, "M30 72C", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // All three fields use FieldEdit(1), and none of them is read when Create returns
            // null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Gestation_M30_72_C(
                        messages,
		                Module.Fields["FK22116"].FieldEdit(1),
                        Module.Fields["FK20306"].FieldEdit(1),
                        Module.Fields["FK22008"].FieldEdit(1)
                    );


        }

    }
}       
