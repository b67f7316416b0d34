/*
 * Sends the FieldEdits() of FK22303, FK22304 and FK22305 to ALC_M08_63_64_65_MaxOcc on the rule
 * set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DateDesignatedALC_M08_63_64_65_MaxOcc : cEdit
    {


        /// <summary>
        /// Registers the edit under code "M-08-63-64-65-Max" with the base class.
        /// </summary>
        public MADE_SDS_DateDesignatedALC_M08_63_64_65_MaxOcc(IModule module, bool externalOccurrence) : base(module, "M-08-63-64-65-Max", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // All three fields go through FieldEdits() and none through FieldEdit(1). A null from
            // Create skips the check entirely.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    ALC_M08_63_64_65_MaxOcc(
                        messages,
		                Module.Fields["FK22303"].FieldEdits(),
		                Module.Fields["FK22304"].FieldEdits(),
                        Module.Fields["FK22305"].FieldEdits()
                    );


        }

    }
}       
