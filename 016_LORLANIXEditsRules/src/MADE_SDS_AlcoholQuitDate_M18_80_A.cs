/*
 * Checks field FK22024 with the AlcoholQuitDate_M18_80_A method of whichever rule set
 * MADE_EditMethodFactory returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AlcoholQuitDate_M18_80_A : cEdit
    {


        public MADE_SDS_AlcoholQuitDate_M18_80_A(IModule module, bool externalOccurrence) : base(module, "M18 80A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // If Create returns null, meaning there is no rule set for that year, the
            // null-conditional skips the call and the FK22024 read, so no message is added.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    AlcoholQuitDate_M18_80_A(
                        messages,
		                Module.Fields["FK22024"].FieldEdit(1)
                    );


        }

    }
}       
