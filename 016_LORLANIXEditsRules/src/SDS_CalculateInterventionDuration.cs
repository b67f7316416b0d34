using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    using CommonMethods = LORLANIX.Common.cCommonMethods;

    /// <summary>
    /// Sets the field "Duration" to the difference in minutes for operative events between the start and end.
    /// </summary>
    public class SDS_CalculateInterventionDuration : cFunction
    {
        #region " Constructors"
        /// <summary>
        /// Base class has the module, fields "FK21308", "FK21304", "FK21305", "FK21306" and "FK21307"
        /// It also saves the name for better tracing message: "SDS_CalcIntervLOS"
        /// </summary>
        /// <param name="module">The module with an active demographic data reference</param>
        public SDS_CalculateInterventionDuration(ClassInterfaces.IModule module)
            : base(module, "SDS_CalcIntervLOS")
        {
        }
        #endregion // Constructors

        #region " Methods" // ----------------------------------------------------------------------------------
        /// <summary>
        /// Calculates the number of minutes between dates when there are both start&amp;end date&amp;time.
        /// </summary>
        /// <param name="occurrenceNumber">Ignored.</param>
        public override void Execute(int occurrenceNumber)
        {
            // for each duration field occurrence, get the minute difference between start and end
            List<ClassInterfaces.IFieldEdit> forCalc = Module.Fields["FK21308"].FieldEdits();
            // The start date, start time, end date and end time lists are indexed by
            // OccurrenceNumber - 1, so they are assumed to hold at least as many occurrences as
            // the duration field.
            List<ClassInterfaces.IFieldEdit> patients = Module.Fields["FK21304"].FieldEdits();
            List<ClassInterfaces.IFieldEdit> patientsTime = Module.Fields["FK21305"].FieldEdits();
            List<ClassInterfaces.IFieldEdit> ends = Module.Fields["FK21306"].FieldEdits();
            List<ClassInterfaces.IFieldEdit> endsTime = Module.Fields["FK21307"].FieldEdits();
            foreach (ClassInterfaces.IFieldEdit birth in forCalc)
            {
                // Begins from the value already shown, so an occurrence with no valid start date
                // keeps whatever duration it had, unless that value parses to zero.
                string diffMinutes = birth.ValidateValue;
                if (CommonMethods.IsDate( patients[birth.OccurrenceNumber - 1].ValidateValue))
                {
                    if (CommonMethods.IsTime(patientsTime[birth.OccurrenceNumber - 1].ValidateValue)
                        && CommonMethods.IsDate(ends[birth.OccurrenceNumber - 1].ValidateValue)
                        && CommonMethods.IsTime(endsTime[birth.OccurrenceNumber - 1].ValidateValue))
                    {
                        // The date and time are joined with a space before parsing, so both parts
                        // must be in a format that DateDiffMinutes accepts as a single date-time
                        // string.
                        diffMinutes = CommonMethods.DateDiffMinutes(
                            patients[birth.OccurrenceNumber - 1].ValidateValue + " " + patientsTime[birth.OccurrenceNumber - 1].ValidateValue,
                            ends[birth.OccurrenceNumber - 1].ValidateValue + " " + endsTime[birth.OccurrenceNumber - 1].ValidateValue).ToString();

                    }
                    else if (CommonMethods.IsDate(ends[birth.OccurrenceNumber - 1].ValidateValue) )
                    {
                        // An end date without a full set of start and end times leaves the
                        // duration unknown, so it is cleared rather than left stale.
                        diffMinutes = "";
                    }
                    //else do not change the displayed string
                }
                // A zero result, or any text that parses to zero, is shown as blank rather than
                // "0"; a start and end in the same minute therefore gives no duration.
                if (CommonMethods.ParseLong(diffMinutes) == 0)
                {
                    diffMinutes = "";
                }
                Module.Fields["FK21308"].FieldElements[birth.OccurrenceNumber][ClassInterfaces.eFieldValueKey.Validate] = diffMinutes;
            }
        }
        #endregion // Methods
    }
}
