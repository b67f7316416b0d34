using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    /// <summary>
    /// Applies the defaults that depend on the admit date and time.
    /// </summary>
    public class NACRS_DefaultDateTimeAdmit : cFunction
    {
        public NACRS_DefaultDateTimeAdmit(IModule module) : base(module, "NACRS_DefaultDateTimeAdmit")
        {
        }

        /// <summary>
        /// The rule for verifylevel none.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number of the field.</param>
        public override void Execute(int occurrenceNumber)
        {
            // A plain call goes through the level-aware overload with no verify level, so it only
            // acts when the occurrence is positive and the record is new or user-saved.
            this.Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        /// <summary>
        /// Executes this function.
        /// Sets other field to this field if this field is null and default with a setting exists.
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence number of the current field.</param>
        /// <param name="verifyLevel">The level of verification that triggered the associated function call.</param>
        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            // Function is called at creation and save of record
            // Function is called only when user changes a field
            if (verifyLevel == eVerifyLevel.Full ||
                (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New ||
                                          Module.GetUserSaved() == eUserSavedStatus.User)))
            {
                // Passes the stored values, not the edit values, of the admit date and time.
                Module.Fields.DefaultDateTimeAdmit(
                    Module.Fields["FK30210"].FieldElements[occurrenceNumber]
                        [eFieldValueKey.System],
                    Module.Fields["FK30211"].FieldElements[occurrenceNumber]
                        [eFieldValueKey.System]);
            }
        }
    }
}
