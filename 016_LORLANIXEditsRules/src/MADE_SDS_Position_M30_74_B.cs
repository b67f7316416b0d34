/*
 * Rule "M30 74B" evaluates FK22104, with FK20903, FK20602 and FK20306 supplied as context to the
 * year's rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Position_M30_74_B : cEdit
    {


        public MADE_SDS_Position_M30_74_B(IModule module, bool externalOccurrence) : base(module, "M30 74B", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Keep this order, because Position_M30_74_B receives the arguments by position.
            // FK20903 is the one passed as FieldEdits().
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Position_M30_74_B(
                        messages,
		                Module.Fields["FK22104"].FieldEdit(1),
                        Module.Fields["FK20903"].FieldEdits(),
                        Module.Fields["FK20602"].FieldEdit(1),
                        Module.Fields["FK20306"].FieldEdit(1)
                    );


        }

    }
}       
