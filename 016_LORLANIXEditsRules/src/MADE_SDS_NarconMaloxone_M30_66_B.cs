/*
 * Rule "M30 66B" judges FK22110 with FK20903, FK20602 and FK20306 as context, through the rule set
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_NarconMaloxone_M30_66_B : cEdit
    {


        public MADE_SDS_NarconMaloxone_M30_66_B(IModule module, bool externalOccurrence) : base(module, "M30 66B", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Only FK20903 goes through FieldEdits(). A null from Create skips the call and every
            // lookup.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    NarconMaloxone_M30_66_B(
                        messages,
                        Module.Fields["FK22110"].FieldEdit(1),
                        Module.Fields["FK20903"].FieldEdits(),
                        Module.Fields["FK20602"].FieldEdit(1),
                        Module.Fields["FK20306"].FieldEdit(1)
                    );


        }

    }
}       
