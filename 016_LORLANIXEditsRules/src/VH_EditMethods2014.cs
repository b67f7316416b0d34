/*
 * Applies the date-consistency edits for one record. Each method first checks that its fields hold
 * valid dates, and valid times where it uses them. It then compares the parsed values and either
 * raises a message under the edit's key through messages.Create or records that key as not
 * applicable; each call makes exactly one of these two calls. DischargeDate and DischargeDateTime
 * split the discharge check between them: the first runs only when the two times are not both
 * valid, the second only when they are.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// files within the Master Data Dictionary /Fiscal Year /Volume & Linkage data set /Rev 1 2014-2019
    /// Edits Rules Book - Volume & Linkage Files.xls - Data
    /// Masterfile Layout - Volume&Linkage Files V0.1.xls - VOL- XXXX
    /// DischargeInstitutions.1415-1516.xlsx - DischargeOutcome
    /// </summary>
    public class VH_EditMethods2014 : VH_EditMethodsBase
    {
        /// <summary>
        /// Internal constructor: code outside the assembly obtains instances through
        /// VH_EditMethodsFactory.Create.
        /// </summary>
        internal VH_EditMethods2014()
        {
        }

        public override void BirthDate(IMessages messages, IFieldEdit birthDate, IFieldEdit admitDate)
        {
            // The age rule is evaluated only when both values are valid dates; otherwise the edit
            // falls through to not applicable.
            if (cCommonMethods.IsDate(birthDate.ValidateValue) && cCommonMethods.IsDate(admitDate.ValidateValue))
            {
                var admitDateWork = cCommonMethods.ParseDateTime(admitDate.ValidateValue);
                var birthDateWork = cCommonMethods.ParseDateTime(birthDate.ValidateValue);
                // Calendar-year difference, reduced by one when the admit month is earlier than
                // the birth month; the day of month is never consulted. Example: birth 1880-04,
                // admit 2011-05 gives 131 and is flagged; birth 1880-06, admit 2011-05 gives 130
                // and passes.
                var ageAdmit = admitDateWork.Year - birthDateWork.Year;

                if (admitDateWork.Month < birthDateWork.Month)
                {
                    ageAdmit--;
                }

                if (ageAdmit > 130)
                {
                    messages.Create("BirthDate", birthDate, admitDate);
                    return;
                }
            }

            // Reached when either value is not a date or the computed age is 130 or less.
            messages.AddNotApplicableMessageKey("BirthDate");
        }

        public override void AdmitDate(IMessages messages, IFieldEdit admitDate, IFieldEdit birthDate)
        {
            if (cCommonMethods.IsDate(admitDate.ValidateValue) && cCommonMethods.IsDate(birthDate.ValidateValue))
            {
                // Only a strictly earlier admit date raises the message; an admit date equal to
                // the birth date passes.
                if (DateTime.Compare(cCommonMethods.ParseDateTime(admitDate.ValidateValue),
                        cCommonMethods.ParseDateTime(birthDate.ValidateValue)) < 0)
                {
                    //      IF COMPARE(admit_date,birth_date,'D') = -1 THEN ADMITDATE = MISSVALUE (M)
                    messages.Create("AdmitDate", admitDate, birthDate);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("AdmitDate");
        }

        public override void DischargeDate(IMessages messages, IFieldEdit dischargeDate, IFieldEdit dischargeTime,
            IFieldEdit admissionDate, IFieldEdit admissionTime)
        {
            // Date-only comparison applies when at least one of the two times is missing or
            // invalid; when both times are valid, DischargeDateTime performs the check instead.
            if (cCommonMethods.IsDate(dischargeDate.ValidateValue) && cCommonMethods.IsDate(admissionDate.ValidateValue) &&
                !(cCommonMethods.IsTime(dischargeTime.ValidateValue) && cCommonMethods.IsTime(admissionTime.ValidateValue)))
            {
                //      IF COMPARE(discharge_date,admit_date,'D') = -1 THEN DISCHARGEDATE = MISSVALUE (M)
                if (DateTime.Compare(cCommonMethods.ParseDateTime(dischargeDate.ValidateValue),
                        cCommonMethods.ParseDateTime(admissionDate.ValidateValue)) < 0)
                {
                    messages.Create("DischargeDate", dischargeDate, dischargeTime, admissionDate, admissionTime);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("DischargeDate");
        }

        public override void DischargeDateTime(IMessages messages, IFieldEdit dischargeDate, IFieldEdit dischargeTime,
            IFieldEdit admissionDate, IFieldEdit admissionTime)
        {
            if (cCommonMethods.IsDate(dischargeDate.ValidateValue) && cCommonMethods.IsDate(admissionDate.ValidateValue) &&
                cCommonMethods.IsTime(dischargeTime.ValidateValue) && cCommonMethods.IsTime(admissionTime.ValidateValue))
            {
                // Each date is joined to its time with a space before parsing. A same-day record
                // with discharge at 08:00 and admission at 10:00 therefore compares as earlier and
                // is flagged, while equal timestamps pass.
                if (DateTime.Compare(
                        cCommonMethods.ParseDateTime(dischargeDate.ValidateValue + ' ' + dischargeTime.ValidateValue),
                        cCommonMethods.ParseDateTime(admissionDate.ValidateValue + ' ' + admissionTime.ValidateValue)) < 0)
                {
                    //      IF compare(discharge_date,admit_date,'D') = 0 AND COMPARE(dischargetime,admittime,'D') = -1 THEN DISCHARGETIME = MISSVALUE (M)
                    //      IF COMPARE(discharge_date,admit_date,'D') = -1 THEN DISCHARGEDATE = MISSVALUE (M)
                    messages.Create("DischargeDateTime", dischargeDate, dischargeTime, admissionDate, admissionTime);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("DischargeDateTime");
        }
    }
}
