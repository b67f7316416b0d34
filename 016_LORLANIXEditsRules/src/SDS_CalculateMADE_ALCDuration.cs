using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    /// <summary>
    /// Computes days for each ALC occurrence into FK22306 and writes their total into FK20611.
    /// </summary>
    public class SDS_CalculateMADE_ALCDuration : cFunction
    {
        public SDS_CalculateMADE_ALCDuration(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_CalcMADE_ALC")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            long lngALCDuration = 0;

            List<IFieldEdit> sdStart = this.Module.Fields["FK22303"].FieldEdits();
            List<IFieldEdit> sdEnd = this.Module.Fields["FK22304"].FieldEdits();

            // loop through all the ALC start dates
            foreach (IFieldEdit cihiField in sdStart)
            {
                long lngAlcDays = 0;

                // find the end date with the same occurrence number
                string strEnd = sdEnd[cihiField.OccurrenceNumber - 1].ValidateValue;

                // if the end date isn't a date, and the start date isn't the last one, use the next start date
                if (!cCommonMethods.IsDate(sdEnd[cihiField.OccurrenceNumber - 1].ValidateValue) && cihiField.OccurrenceNumber < sdEnd.Count)
                {
                    strEnd = sdStart[cihiField.OccurrenceNumber].ValidateValue;
                }
                // if the end date isn't a date, and the start date is the last one, use the disposition date of care
                else if (!cCommonMethods.IsDate(sdEnd[cihiField.OccurrenceNumber - 1].ValidateValue) && cihiField.OccurrenceNumber == sdEnd.Count)
                {
                    strEnd = this.Module.Fields["FK20402"].FieldElements[1][eFieldValueKey.System];
                }

                // if both the start and end dates are valid, calculate the number of ALC days
                if (cCommonMethods.IsDate(cihiField.ValidateValue) && cCommonMethods.IsDate(strEnd))
                {
                    TimeSpan span = cCommonMethods.ParseDateTime(strEnd).Subtract(cCommonMethods.ParseDateTime(cihiField.ValidateValue));
                    // Whole days, truncated; e.g. 2024-01-01 to 2024-01-11 gives 10. A start date
                    // that is not a valid date counts as 0 days.
                    lngAlcDays = (int)span.TotalDays;
                }

                // populate the ALC days field
                this.Module.Fields["FK22306"].FieldElements[cihiField.OccurrenceNumber][eFieldValueKey.System] = lngAlcDays.ToString();

                // add to the count of ALC days
                lngALCDuration += lngAlcDays;
            }

            // populate the total ALC duration field
            this.Module.Fields["FK20611"].FieldElements[1][eFieldValueKey.System] = lngALCDuration.ToString();
        }
    }
}
