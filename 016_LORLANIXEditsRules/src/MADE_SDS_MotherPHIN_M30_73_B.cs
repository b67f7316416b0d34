/*
 * Rule "M30 73B" checks FK22117 against five other fields: FK20903, FK20602, FK20306, FK20108 and
 * FK20107. It is the longest argument list among these edits and is handled by the year's rule
 * set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_MotherPHIN_M30_73_B : cEdit
    {


        public MADE_SDS_MotherPHIN_M30_73_B(IModule module, bool externalOccurrence) : base(module, "M30 73B", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // FK20903 alone uses FieldEdits(). Argument order must follow the parameters of
            // MotherPHIN_M30_73_B, and a null rule set skips all six reads.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    MotherPHIN_M30_73_B(
                        messages,
		                Module.Fields["FK22117"].FieldEdit(1),
                        Module.Fields["FK20903"].FieldEdits(),
                        Module.Fields["FK20602"].FieldEdit(1),
                        Module.Fields["FK20306"].FieldEdit(1),
		                Module.Fields["FK20108"].FieldEdit(1),
                        Module.Fields["FK20107"].FieldEdit(1)
                    );


        }

    }
}       
