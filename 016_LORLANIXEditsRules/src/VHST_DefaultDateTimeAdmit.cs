/*
 * Applies the module's admit date/time defaulting to the display values of FK2050205 and FK2050206
 * at the given occurrence. The one-argument Execute runs a Full verification. Defaulting happens
 * only on a Load, or for an occurrence above 0 when the record is new or its saved status is User.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_DefaultDateTimeAdmit : cFunction
    {
        public VHST_DefaultDateTimeAdmit(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "VHST_DefaultDateTimeAdmit")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, LORLANIX.ClassInterfaces.eVerifyLevel.Full);
        }

        public override void Execute(int occurrenceNumber, LORLANIX.ClassInterfaces.eVerifyLevel verifyLevel)
        {
            // Outside a Load, occurrence 0 never triggers the defaulting.
            if (verifyLevel == LORLANIX.ClassInterfaces.eVerifyLevel.Load || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == LORLANIX.ClassInterfaces.eRecordState.New || Module.GetUserSaved() == LORLANIX.ClassInterfaces.eUserSavedStatus.User)))
            {
                Module.Fields.DefaultDateTimeAdmit(Module.Fields["FK2050205"].FieldElements[occurrenceNumber][ LORLANIX.ClassInterfaces.eFieldValueKey.Display],
                    Module.Fields["FK2050206"].FieldElements[occurrenceNumber][ LORLANIX.ClassInterfaces.eFieldValueKey.Display]);
            }
        }
    }
}
