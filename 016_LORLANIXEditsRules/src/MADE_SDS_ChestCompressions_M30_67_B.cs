/*
 * Rule "M30 67B" judges FK22111 with FK20903, FK20602 and FK20306 as context. The checking logic
 * lives in the year's rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_ChestCompressions_M30_67_B : cEdit
    {


        public MADE_SDS_ChestCompressions_M30_67_B(IModule module, bool externalOccurrence) : base(module, "M30 67B", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Parameter order is fixed by the rule method, and FK20903 alone is supplied through
            // FieldEdits(). A null rule set skips all four reads.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    ChestCompressions_M30_67_B(
                        messages,
                        Module.Fields["FK22111"].FieldEdit(1),
                        Module.Fields["FK20903"].FieldEdits(),
                        Module.Fields["FK20602"].FieldEdit(1),
                        Module.Fields["FK20306"].FieldEdit(1)
                    );


        }

    }
}       
