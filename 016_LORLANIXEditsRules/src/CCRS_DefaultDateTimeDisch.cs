using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_DefaultDateTimeDisch : cFunction
    {
        public CCRS_DefaultDateTimeDisch(IModule module)
            : base(module, "CCRS_DefaultDateTimeDisch")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // The one-argument call passes Always, so it runs only for a positive occurrence on a
            // new record or when the user-saved status is New.
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        /// <summary>
        /// A Manual call runs for any occurrence, even 0, and then reads FK202223 at that same
        /// occurrence.
        /// </summary>
        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            //if 89:  manual call by user OR at least 1 occurrence above this column
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.New)))
            {
                //this function will only drop date and add 1 minute to time
                Module.Fields.DefaultDateTimeDisch(Module.Fields["FK202223"].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
            }
        }
    }
}
