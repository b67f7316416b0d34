/*
 * Tidies NACRS batch-import records that the user has not saved. For layout 14008 it deletes
 * time-to-treatment occurrences that carry neither provider code nor other name. For other layouts
 * it may add a third provider occurrence when FK31902 has user code "3". It then puts "99:99" into
 * blank time fields whose paired date field holds a valid date.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;   // IWinRecsPlugin etc
using LORLANIX.HL7.LayoutPostFill;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    public class cLayoutPostFillDalronix_NACRS_BI : LayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record,
                                     ITransmission transmission)
        {
            if (record.IsSavedByUser)   //Message into record maintenance (Not insurance check)
            {
                return;
            }
            ProcessNACRS(layout, record, transmission);
        }

        private void ProcessNACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            int NACRSMaxOccurrences = record.GetOccurrenceCount("FK30602");  //Time to Treatment Occurrences
            long PCT;  //Provider code

            // The delete loop runs from the last occurrence down. If a delete renumbers later
            // occurrences, only ones already checked are affected.
            if (layout.LayoutId == 14008)
            {
                //Remove blank occurrences
                for (int i = NACRSMaxOccurrences; i > 0; i--)
                {
                    long ProviderCode = cCommonMethods.ParseLong(record.GetSystemValue("FK30604", i));
                    long ProviderOtherLastName = cCommonMethods.ParseLong(record.GetSystemValue("FK30605", i));
                    // An occurrence is removed only when both values parse to 0.
                    if (ProviderCode == 0 && ProviderOtherLastName == 0)
                    {
                        record.DeleteOccurrence("FK30602", i);
                    }
                }
            }
            else
            {
                PCT = cCommonMethods.ParseLong(record.GetSystemValue("FK30512", 1));
                // This applies only with exactly two occurrences, user code "3" on FK31902 and a
                // positive FK30512, so the created occurrence is written as index 3. Example:
                // FK30512 = 512 sets occurrence 3's FK30604 to "512" and its FK30603 to "P".
                if (NACRSMaxOccurrences == 2 && record.GetUserCode("FK31902", 1) == "3" && PCT > 0)
                {
                    record.CreateOccurrence("FK30602");
                    record.SetSystemValue("FK30604", 3, PCT.ToString());
                    record.SetInterfaceInValue("FK30603",3,"P");
                }

                //Set midnight if SurveyTime null
                NACRSMaxOccurrences = record.GetOccurrenceCount("FK31502");   //Survey Occurrences 
                // Both survey loops use the FK31502 occurrence count and check the date/time pairs
                // FK31503/FK31504 and FK31507/FK31508 in each occurrence.
                for (int i = 1; i <= NACRSMaxOccurrences; i++)
                {
                    if (cCommonMethods.IsDate(record.GetValidateValue("FK31503", i)) &&
                        record.GetValidateValue("FK31504", i).Trim().Length == 0)
                    {
                        // Only a time that is blank after trimming is replaced; an existing time,
                        // or a missing or invalid date, leaves the field as it is.
                        record.SetInterfaceInValue("FK31504", i, "99:99");
                    }
                }
                for (int i = 1; i <= NACRSMaxOccurrences; i++)
                {
                    if (cCommonMethods.IsDate(record.GetValidateValue("FK31507", i)) &&
                        record.GetValidateValue("FK31508", i).Trim().Length == 0)
                    {
                        record.SetInterfaceInValue("FK31508", i, "99:99");
                    }
                }
                // The remaining pairs are single-occurrence fields checked at occurrence 1. Each
                // pair is independent of the others.
                if (cCommonMethods.IsDate(record.GetValidateValue("FK30510", 1)) &&
                    record.GetValidateValue("FK30511", 1).Trim().Length == 0)
                {
                    record.SetInterfaceInValue("FK30511", 1, "99:99");
                }
                if (cCommonMethods.IsDate(record.GetValidateValue("FK30502", 1)) &&
                    record.GetValidateValue("FK30503", 1).Trim().Length == 0)
                {
                    record.SetInterfaceInValue("FK30503", 1, "99:99");
                }
                if (cCommonMethods.IsDate(record.GetValidateValue("FK30214", 1)) &&
                    record.GetValidateValue("FK30215", 1).Trim().Length == 0)
                {
                    record.SetInterfaceInValue("FK30215", 1, "99:99");
                }
                if (cCommonMethods.IsDate(record.GetValidateValue("FK30216", 1)) &&
                    record.GetValidateValue("FK30217", 1).Trim().Length == 0)
                {
                    record.SetInterfaceInValue("FK30217", 1, "99:99");
                }
                if (cCommonMethods.IsDate(record.GetValidateValue("FK30305", 1)) &&
                    record.GetValidateValue("FK30306", 1).Trim().Length == 0)
                {
                    record.SetInterfaceInValue("FK30306", 1, "99:99");
                }
                if (cCommonMethods.IsDate(record.GetValidateValue("FK30307", 1)) &&
                    record.GetValidateValue("FK30308", 1).Trim().Length == 0)
                {
                    record.SetInterfaceInValue("FK30308", 1, "99:99");
                }
                if (cCommonMethods.IsDate(record.GetValidateValue("FK30206", 1)) &&
                    record.GetValidateValue("FK30207", 1).Trim().Length == 0)
                {
                    record.SetInterfaceInValue("FK30207", 1, "99:99");
                }
                if (cCommonMethods.IsDate(record.GetValidateValue("FK31303", 1)) &&
                    record.GetValidateValue("FK31304", 1).Trim().Length == 0)
                {
                    record.SetInterfaceInValue("FK31304", 1, "99:99");
                }
                if (cCommonMethods.IsDate(record.GetValidateValue("FK31305", 1)) &&
                    record.GetValidateValue("FK31306", 1).Trim().Length == 0)
                {
                    record.SetInterfaceInValue("FK31306", 1, "99:99");
                }
            }
        }
    }
}
