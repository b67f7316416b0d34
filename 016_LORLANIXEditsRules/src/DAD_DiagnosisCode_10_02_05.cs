/*
 * Runs edit "10 02 05" through the checker that DAD_EditMethodFactory returns for the record's
 * fiscal year. It forwards the FK11104, FK11105, FK10903 and FK10904 collections in that order.
 * The occurrence number is zeroed for an external edit.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_05 : cEdit
    {
        public DAD_DiagnosisCode_10_02_05(IModule module, bool externalOccurrence)
        : base(module, "10 02 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number becomes 0 when ExternalOccurrence is set; otherwise the
            // caller's value passes through unchanged.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // The arguments are positional, so reordering the field keys would hand the wrong
            // field to the checker.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisCode_10_02_05(messages
                    , occurrenceNumber
                    , Module.Fields["FK11104"].FieldEdits()
                    , Module.Fields["FK11105"].FieldEdits()
                    , Module.Fields["FK10903"].FieldEdits()
                    , Module.Fields["FK10904"].FieldEdits()
                    );
        }

    }
}
