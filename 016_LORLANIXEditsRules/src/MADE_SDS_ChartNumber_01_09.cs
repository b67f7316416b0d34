/*
 * Validates FK20020 alongside FK20306 through ChartNumber_01_09 on the rule set chosen for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_ChartNumber_01_09 : cEdit
    {


        /// <summary>
        /// Registers with the base edit under code "M_01_09", forwarding the module and the
        /// externalOccurrence flag.
        /// </summary>
        public MADE_SDS_ChartNumber_01_09(IModule module, bool externalOccurrence) : base(module, "M_01_09", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Nothing happens if MADE_EditMethodFactory.Create returns null for the year.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    ChartNumber_01_09(
                        messages,
		                Module.Fields["FK20020"].FieldEdit(1),
                        Module.Fields["FK20306"].FieldEdit(1)
                    );


        }

    }
}       
