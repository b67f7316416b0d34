/*
 * Fills the admission date-time defaults from field FK300401 of the given occurrence. This happens
 * on a full verify, or for a positive occurrence when the record is new or its user-saved status
 * is unknown.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_DefaultDateTimeAdmit : cFunction
    {
        public MHRS_DefaultDateTimeAdmit(IModule module)
            : base(module, "MHRS_DefaultDateTimeAdmit")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // The one-argument form runs at Load level, so only the new-or-unsaved branch of the
            // test below can fire.
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                Module.Fields.DefaultDateTimeAdmit(Module.Fields["FK300401"].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
            }
        }
    }
}
