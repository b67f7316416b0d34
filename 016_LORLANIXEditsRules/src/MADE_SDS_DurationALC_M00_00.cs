/*
 * Hands FK20611 and FK22707 to DurationALC_M00_00 on the rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DurationALC_M00_00 : cEdit
    {


        public MADE_SDS_DurationALC_M00_00(IModule module, bool externalOccurrence) : base(module, "M00 00 ALC", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // If Create returns null, the ?. operator skips the call and both field lookups, so
            // the edit reports nothing for that year.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    DurationALC_M00_00(
                        messages,
                        Module.Fields["FK20611"].FieldEdit(1),
                        Module.Fields["FK22707"].FieldEdit(1)
                    );


        }

    }
}       
