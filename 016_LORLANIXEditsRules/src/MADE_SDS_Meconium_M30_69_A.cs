/*
 * Passes FK22113 to Meconium_M30_69_A on the rule set chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Meconium_M30_69_A : cEdit
    {


        public MADE_SDS_Meconium_M30_69_A(IModule module, bool externalOccurrence) : base(module, "M30 69A", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // A null rule set turns this edit into a no-op, with no field read and no message.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    Meconium_M30_69_A(
                        messages,
		                Module.Fields["FK22113"].FieldEdit(1)
                    );


        }

    }
}       
