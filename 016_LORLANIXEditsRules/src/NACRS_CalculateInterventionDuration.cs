/*
 * Keeps the intervention duration field FK30822 in minutes between each intervention's start
 * (FK30804, FK30805) and end (FK30820, FK30821). A positive occurrence number recalculates that
 * one intervention. Zero walks every occurrence of FK30802 as an initial load, which keeps
 * durations already stored.
 */
using System;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_CalculateInterventionDuration : cFunction
    {
        public NACRS_CalculateInterventionDuration(IModule module) : base(module, "NACRS_CalcIntervLOS")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // A negative occurrence number falls through both branches and changes nothing.
            if (occurrenceNumber > 0)
            {
                SetInterventionDuration(occurrenceNumber, false);
                return;
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit intervention in Module.Fields["FK30802"].FieldEdits())
                {
                    SetInterventionDuration(intervention.OccurrenceNumber, true);
                }
            }
        }

        private void SetInterventionDuration(int occurrenceNumber, bool isInitialLoad)
        {
            string startDate = Module.Fields["FK30804"].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string startTime = Module.Fields["FK30805"].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string endDate = Module.Fields["FK30820"].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string endTime = Module.Fields["FK30821"].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string currentValue = Module.Fields["FK30822"].FieldElements[occurrenceNumber][eFieldValueKey.System];

            string interimValue = currentValue;

            // A "99:99" start or end time means the duration cannot be computed from the times.
            bool endTimeUnknown = startTime == "99:99" || endTime == "99:99";

            // On initial load a stored positive value is kept as is, so loading never overwrites
            // an existing duration.
            if (isInitialLoad && cCommonMethods.ParseLong(currentValue) > 0)
                return;

            if (endTimeUnknown)
            {
                // On initial load a non-empty stored value is kept here. A user edit always sets
                // "9999".
                if (!isInitialLoad || currentValue.Length == 0)
                    interimValue = "9999";
            }
            else if (cCommonMethods.IsDate(startDate) && cCommonMethods.IsTime(startTime) && cCommonMethods.IsDate(endDate) && cCommonMethods.IsTime(endTime))
                interimValue = cCommonMethods.DateDiffMinutes(startDate + " " + startTime, endDate + " " + endTime).ToString();

            // Calculated to result in zero => make the value empty
            if (cCommonMethods.ParseLong(interimValue) == 0)
                interimValue = "";

            // Only change the value if different
            if (interimValue.CompareTo(currentValue) != 0)
                Module.Fields["FK30822"].FieldElements[occurrenceNumber][eFieldValueKey.System] = interimValue;
        }
    }
}
