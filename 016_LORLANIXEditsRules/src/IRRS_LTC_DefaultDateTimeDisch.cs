/*
 * Applies the field collection's discharge date/time defaulting to the system value of FK703402
 * for the given occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_DefaultDateTimeDisch : cFunction
    {
        #region Entry Points

        public IRRS_LTC_DefaultDateTimeDisch(IModule module) : base(module, "IRRS_LTC_DefaultDateTimeDisch") { }

        public override void Execute(int occurrenceNumber)
        {
            // Load level is the default here, which restricts defaulting to a positive occurrence
            // on a new record or a user-saved one.
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            // At Full level the occurrence and record-state tests are skipped and FK703402 is read
            // at the occurrence passed, even 0.
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.User)))
                Module.Fields.DefaultDateTimeDisch(Module.Fields["FK703402"].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
        }
        #endregion Entry Points

    }
}
