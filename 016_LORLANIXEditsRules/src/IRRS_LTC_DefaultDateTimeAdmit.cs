/*
 * Applies the field collection's admit date/time defaulting to the system value of FK700603 for
 * the given occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_DefaultDateTimeAdmit : cFunction
    {
        #region Entry Points

        public IRRS_LTC_DefaultDateTimeAdmit(IModule module) : base(module, "IRRS_LTC_DefaultDateTimeAdmit") { }

        public override void Execute(int occurrenceNumber)
        {
            // The one-argument entry uses Load level, so it defaults only for a positive
            // occurrence on a new record or after a user save.
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            // Full level skips the occurrence and record-state tests, so FK700603 is then read at
            // whatever occurrence is passed, including 0.
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.User)))
                Module.Fields.DefaultDateTimeAdmit(Module.Fields["FK700603"].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
        }

        #endregion Entry Points
    }
}
