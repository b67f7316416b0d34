/*
 * Passes FK22104 to Position_M30_74_A on the rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Position_M30_74_A : cEdit
    {


        public MADE_SDS_Position_M30_74_A(IModule module, bool externalOccurrence) : base(module, "M30 74A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // When MADE_EditMethodFactory.Create returns null, the call and the FK22104 read are
            // skipped, so messages gets nothing.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Position_M30_74_A(
                        messages,
		                Module.Fields["FK22104"].FieldEdit(1)
                    );


        }

    }
}       
