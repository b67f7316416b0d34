/*
 * Hands FK22114 to the Apgar1Min_M30_70_A method of the fiscal-year rule set, which may then add a
 * message.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Apgar1Min_M30_70_A : cEdit
    {


        public MADE_SDS_Apgar1Min_M30_70_A(IModule module, bool externalOccurrence) : base(module, "M30 70A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Without a rule set for the year, the ?. operator makes the whole edit a no-op,
            // including the field lookup.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Apgar1Min_M30_70_A(
                        messages,
		                Module.Fields["FK22114"].FieldEdit(1)
                    );


        }

    }
}       
