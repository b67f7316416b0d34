/*
 * Runs edit "16 01 05b" with the FK11704 and FK11703 collections. The checker comes from the
 * record's fiscal year, and the occurrence number is zeroed for an external edit.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField1_16_01_05_B : cEdit
    {
        /// <summary>
        /// Unlike the "16 01 05 ON" edit, this one passes neither FK10014 nor File_Type.
        /// </summary>
        public DAD_ProjectField1_16_01_05_B(IModule module, bool externalOccurrence)
        : base(module, "16 01 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence true, occurrence 0 is sent.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // The check does not run when Create yields null.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField1_16_01_05_B(messages
                    , occurrenceNumber
                    , Module.Fields["FK11704"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    );
        }

    }
}
