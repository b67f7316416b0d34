/*
 * Passes FK22115 to Apgar5Min_M30_71_A on the fiscal-year rule set, which decides whether to write
 * to messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Apgar5Min_M30_71_A : cEdit
    {


        public MADE_SDS_Apgar5Min_M30_71_A(IModule module, bool externalOccurrence) : base(module, "M30 71A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // If Create returns null, the call is short-circuited and nothing is added to
            // messages.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Apgar5Min_M30_71_A(
                        messages,
		                Module.Fields["FK22115"].FieldEdit(1)
                    );


        }

    }
}       
