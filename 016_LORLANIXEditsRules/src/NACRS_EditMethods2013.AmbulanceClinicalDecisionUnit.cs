using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

using LORLANIX.Utility;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        /// <summary>
        /// Rule 11804 flags an ambulance arrival that falls after registration or more than 24
        /// hours before it. It only runs when all four date and time fields parse; otherwise it is
        /// reported as not applicable.
        /// </summary>
        public override void AmbulanceArrivalDate_11804(LORLANIX.ClassInterfaces.IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceArrivalDate, IFieldEdit ambulanceArrivalTime, IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
            // Group (6a): Triage, Urgency Rating or Responsetime, & Disposition method
            if (cCommonMethods.IsDate(ambulanceArrivalDate.ValidateValue) && cCommonMethods.IsTime(ambulanceArrivalTime.ValidateValue) &&
                cCommonMethods.IsDate(registrationDate.ValidateValue) && cCommonMethods.IsTime(registrationTime.ValidateValue))
            {
                // The date and time are joined with a single space before parsing. The sign of the
                // result encodes order: arrival at 08:00 with registration at 07:00 the same day
                // gives -1, while registration at 10:00 the next day gives 26. Both of those raise
                // 11804.
                double hourDiff = cCommonMethods.DateDiffHours(ambulanceArrivalDate.ValidateValue + " " + ambulanceArrivalTime.ValidateValue,
                    registrationDate.ValidateValue + " " + registrationTime.ValidateValue);
                // The range is inclusive at both ends. An arrival exactly 0 or exactly 24 hours
                // before registration passes.
                if (hourDiff < 0 || hourDiff > 24)
                {
                    messages.Create("11804", ambulanceArrivalDate, ambulanceArrivalTime, registrationDate, registrationTime);
                    // Each rule either creates its warning or adds its not-applicable key, never
                    // both. The early return is what keeps the two outcomes exclusive.
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("11804");
        }

        /// <summary>
        /// Rule 11805 is the date-only form of 11804. It is used when the arrival time holds a
        /// value that IsTimeUnknown accepts, so only whole days can be compared.
        /// </summary>
        public override void AmbulanceArrivalDate_11805(LORLANIX.ClassInterfaces.IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceArrivalDate, IFieldEdit ambulanceArrivalTime, IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
            // Group (6a): Triage, Urgency Rating or Responsetime, & Disposition method
            if (ambulanceArrivalDate.ValidateValue.Length > 0 && ambulanceArrivalTime.ValidateValue.Length > 0 &&
                cCommonMethods.IsTimeUnknown(ambulanceArrivalTime.ValidateValue) && cCommonMethods.IsDate(ambulanceArrivalDate.ValidateValue) && cCommonMethods.IsDate(registrationDate.ValidateValue))
            {
                // The day difference must be 0 or 1. For example, arrival on the 10th with
                // registration on the 11th passes, while registration on the 12th, or arrival
                // after registration, raises 11805.
                double dayDiff = cCommonMethods.DateDiffDays(ambulanceArrivalDate.ValidateValue, registrationDate.ValidateValue);
                if (dayDiff < 0 || dayDiff > 1)
                {
                    messages.Create("11805", ambulanceArrivalDate, registrationDate);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("11805");
        }

        /// <summary>
        /// Rule 11901 flags a non-blank arrival time that IsTimeUnknown rejects. A blank time is
        /// not flagged here; rule 11902 covers a missing time when a date is present.
        /// </summary>
        public override void AmbulanceArrivalTime_11901(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceArrivalTime)
        {
            // 2013 UPDATE 2616:Warnings for Unknown Times
            if (ambulanceArrivalTime.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(ambulanceArrivalTime.ValidateValue))
            {
                messages.Create("11901", ambulanceArrivalTime);
                return;
            }
            messages.AddNotApplicableMessageKey("11901");
        }

        /// <summary>
        /// Rule 11902 requires a time whenever an arrival date is entered. A time without a date is
        /// not checked by this rule.
        /// </summary>
        public override void AmbulanceArrivalTime_11902(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceArrivalTime, IFieldEdit ambulanceArrivalDate)
        {
            // Group (6a): Triage, Urgency Rating or Responsetime, & Disposition method
            if (ambulanceArrivalDate.ValidateValue.Length > 0 && ambulanceArrivalTime.ValidateValue.Length == 0)
            {
                messages.Create("11902", ambulanceArrivalTime, ambulanceArrivalDate);
                return;
            }
            messages.AddNotApplicableMessageKey("11902");
        }

        /// <summary>
        /// Rule 12001 flags a non-blank transfer-of-care date that is not a valid date. A blank
        /// date is reported as not applicable.
        /// </summary>
        public override void AmbulanceTransferCareDate_12001(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceTransferCareDate)
        {
            // Group (6a): Triage, Urgency Rating or Responsetime, & Disposition method
            if (ambulanceTransferCareDate.ValidateValue.Length > 0 && !cCommonMethods.IsDate(ambulanceTransferCareDate.ValidateValue))
            {
                messages.Create("12001", ambulanceTransferCareDate);
                return;
            }
            messages.AddNotApplicableMessageKey("12001");
        }

        /// <summary>
        /// Rule 12002 requires a transfer-of-care date whenever a time is entered. Rule 12102 is
        /// the reverse case.
        /// </summary>
        public override void AmbulanceTransferCareDate_12002(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceTransferCareDate, IFieldEdit ambulanceTransferCareTime)
        {
            // Group (6a): Triage, Urgency Rating or Responsetime, & Disposition method
            if (ambulanceTransferCareTime.ValidateValue.Length > 0 && ambulanceTransferCareDate.ValidateValue.Length == 0)
            {
                messages.Create("12002", ambulanceTransferCareDate, ambulanceTransferCareTime);
                return;
            }
            messages.AddNotApplicableMessageKey("12002");
        }

        /// <summary>
        /// Rule 12101 flags a non-blank transfer time that IsTimeUnknown rejects. It uses the same
        /// test as rule 11901.
        /// </summary>
        public override void AmbulanceTransferCareTime_12101(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceTransferCareTime)
        {
            // 2013 UPDATE 2616:Warnings for Unknown Times
            if (ambulanceTransferCareTime.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(ambulanceTransferCareTime.ValidateValue))
            {
                messages.Create("12101", ambulanceTransferCareTime);
                return;
            }
            messages.AddNotApplicableMessageKey("12101");
        }

        /// <summary>
        /// Rule 12102 requires a transfer time whenever a transfer date is entered.
        /// </summary>
        public override void AmbulanceTransferCareTime_12102(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceTransferCareTime, IFieldEdit ambulanceTransferCareDate)
        {
            // Group (6a): Triage, Urgency Rating or Responsetime, & Disposition method
            if (ambulanceTransferCareDate.ValidateValue.Length > 0 && ambulanceTransferCareTime.ValidateValue.Length == 0)
            {
                messages.Create("12102", ambulanceTransferCareTime, ambulanceTransferCareDate);
                return;
            }
            messages.AddNotApplicableMessageKey("12102");
        }

        /// <summary>
        /// This rule and every other clinical decision unit rule except 12307, 12404, 12503 and
        /// 12604 skip module levels DS, CL and CLT. For those levels each rule always reports not
        /// applicable.
        /// </summary>
        public override void ClinicalDecisionUnitFlag_12201(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitFlag)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitFlag.ValidateValue.Length > 0 &&
                clinicalDecisionUnitFlag.ValidateValue.ToUpper() != "Y" && clinicalDecisionUnitFlag.ValidateValue.ToUpper() != "N")
            {
                // R: If value not equal to Y or N, produce warning message (#12201). Field: clinical_decision_unit_flag.
                messages.Create("12201", clinicalDecisionUnitFlag);
                return;
            }
            messages.AddNotApplicableMessageKey("12201");
        }

        public override void ClinicalDecisionUnitFlag_12202(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitFlag)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitFlag.ValidateValue.Length > 0)
            {
                // The loop checks one character at a time so that only alphabetic characters are
                // tested for case. Digits and symbols never raise 12202. Only the first lowercase
                // letter found triggers the warning.
                for (int i = 0; i < clinicalDecisionUnitFlag.ValidateValue.Length; i++)
                {
                    string myChar = clinicalDecisionUnitFlag.ValidateValue.Substring(i, 1);
                    if (cCommonMethods.IsAlpha(myChar) && !cCommonMethods.IsUpperCase(myChar))
                    {
                        // R: If value is all in upper case, No Error. Else produce warning (#12202). Field: clinical_decision_unit_flag.
                        messages.Create("12202", clinicalDecisionUnitFlag);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("12202");
        }

        public override void ClinicalDecisionUnitDateIn_12301(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateIn)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitDateIn.ValidateValue.Length > 0 && !cCommonMethods.IsDate(clinicalDecisionUnitDateIn.ValidateValue))
            {
                // R: If date field entry is less than the alphanumeric format,then produce warning (#12301). Field: clinical_decision_unit_date_in.
                messages.Create("12301", clinicalDecisionUnitDateIn);
                return;
            }
            messages.AddNotApplicableMessageKey("12301");
        }

        public override void ClinicalDecisionUnitDateIn_12302(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateIn, IFieldEdit clinicalDecisionUnitTimeIn)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitTimeIn.ValidateValue.Length > 0 && clinicalDecisionUnitDateIn.ValidateValue.Length == 0)
            {
                // R: Date is required when Time is entered, else produce warning message (#12302). Field: clinical_decision_unit_date_in.
                messages.Create("12302", clinicalDecisionUnitDateIn, clinicalDecisionUnitTimeIn);
                return;
            }
            messages.AddNotApplicableMessageKey("12302");
        }

        public override void ClinicalDecisionUnitDateIn_12303(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateIn, IFieldEdit clinicalDecisionUnitTimeIn,
            IFieldEdit registrationDate, IFieldEdit registrationTime, IFieldEdit triageDate, IFieldEdit triageTime)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(clinicalDecisionUnitDateIn.ValidateValue) && cCommonMethods.IsTime(clinicalDecisionUnitTimeIn.ValidateValue) &&
                cCommonMethods.IsDate(registrationDate.ValidateValue) && cCommonMethods.IsTime(registrationTime.ValidateValue) &&
                cCommonMethods.IsDate(triageDate.ValidateValue) && cCommonMethods.IsTime(triageTime.ValidateValue))
            {
                // The later of registration and triage becomes the reference point. This assumes
                // DateDiffCompare returns a positive value when its first argument is earlier than
                // its second.
                string theDate = registrationDate.ValidateValue + " " + registrationTime.ValidateValue;
                if (cCommonMethods.DateDiffCompare(theDate, triageDate.ValidateValue + " " + triageTime.ValidateValue) > 0)
                {
                    theDate = triageDate.ValidateValue + " " + triageTime.ValidateValue;
                }
                // 12303 is raised when the unit's time-in falls before that later moment, so before
                // registration or triage.
                if (cCommonMethods.DateDiffCompare(clinicalDecisionUnitDateIn.ValidateValue + " " + clinicalDecisionUnitTimeIn.ValidateValue, theDate) > 0)
                {
                    // R: If |Date and Time In| > |Registration date | and Time| or |Triage date| & time, 
                    // then produce warning message (#12303). Field: clinical_decision_unit_date_in.
                    messages.Create("12303", clinicalDecisionUnitDateIn, clinicalDecisionUnitTimeIn, registrationDate, registrationTime, triageDate, triageTime);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("12303");
        }

        /// <summary>
        /// Rule 12304 is the date-only form of 12303. It applies only when the unit time-in,
        /// registration time and triage time all fail IsTime while their three dates are valid.
        /// </summary>
        public override void ClinicalDecisionUnitDateIn_12304(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateIn, IFieldEdit clinicalDecisionUnitTimeIn,
            IFieldEdit registrationDate, IFieldEdit registrationTime, IFieldEdit triageDate, IFieldEdit triageTime)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" && cCommonMethods.IsDate(clinicalDecisionUnitDateIn.ValidateValue) &&
                !cCommonMethods.IsTime(clinicalDecisionUnitTimeIn.ValidateValue) && cCommonMethods.IsDate(registrationDate.ValidateValue) && !cCommonMethods.IsTime(registrationTime.ValidateValue)
                && cCommonMethods.IsDate(triageDate.ValidateValue) && !cCommonMethods.IsTime(triageTime.ValidateValue))
            {
                // The later of the registration and triage dates is used as the reference point.
                var theDate = registrationDate.ValidateValue;
                if (cCommonMethods.DateDiffCompare(theDate, triageDate.ValidateValue) > 0)
                {
                    theDate = triageDate.ValidateValue;
                }
                if (cCommonMethods.DateDiffCompare(clinicalDecisionUnitDateIn.ValidateValue, theDate) > 0)
                {
                    // R: If |Date  In| > |Registration date | and Time| or |Triage date| & time, then produce warning message (#12304). 
                    // Field: clinical_decision_unit_date_in.
                    messages.Create("12304", clinicalDecisionUnitDateIn, clinicalDecisionUnitTimeIn, registrationDate, registrationTime, triageDate, triageTime);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("12304");
        }

        /// <summary>
        /// Rule 12305 is raised when the full out date-time falls before the in date-time. The
        /// comparison is built directly into the condition, so any unparsed field makes the rule
        /// not applicable.
        /// </summary>
        public override void ClinicalDecisionUnitDateIn_12305(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateIn, IFieldEdit clinicalDecisionUnitTimeIn,
            IFieldEdit clinicalDecisionUnitDateOut, IFieldEdit clinicalDecisionUnitTimeOut)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && cCommonMethods.IsDate(clinicalDecisionUnitDateIn.ValidateValue) && cCommonMethods.IsTime(clinicalDecisionUnitTimeIn.ValidateValue) &&
                cCommonMethods.IsDate(clinicalDecisionUnitDateOut.ValidateValue) && cCommonMethods.IsTime(clinicalDecisionUnitTimeOut.ValidateValue) &&
                cCommonMethods.DateDiffCompare(clinicalDecisionUnitDateIn.ValidateValue + " " + clinicalDecisionUnitTimeIn.ValidateValue, clinicalDecisionUnitDateOut.ValidateValue + " " + clinicalDecisionUnitTimeOut.ValidateValue) < 0)
            {
                // R: Date and Time OUT can't be Less than Date and Time In, else produce warning message (#12305). Field: clinical_decision_unit_date_in.
                messages.Create("12305", clinicalDecisionUnitDateIn, clinicalDecisionUnitTimeIn, clinicalDecisionUnitDateOut, clinicalDecisionUnitTimeOut);
                return;
            }
            messages.AddNotApplicableMessageKey("12305");
        }

        /// <summary>
        /// Rule 12306 applies when at least one of the in and out times fails IsTime. In that case
        /// only whole dates are compared, so a same-day in and out never raises it.
        /// </summary>
        public override void ClinicalDecisionUnitDateIn_12306(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateIn, IFieldEdit clinicalDecisionUnitTimeIn,
            IFieldEdit clinicalDecisionUnitDateOut, IFieldEdit clinicalDecisionUnitTimeOut)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" && cCommonMethods.IsDate(clinicalDecisionUnitDateIn.ValidateValue) &&
                cCommonMethods.IsDate(clinicalDecisionUnitDateOut.ValidateValue) &&
                (!cCommonMethods.IsTime(clinicalDecisionUnitTimeIn.ValidateValue) || !cCommonMethods.IsTime(clinicalDecisionUnitTimeOut.ValidateValue)) &&
                cCommonMethods.DateDiffCompare(clinicalDecisionUnitDateIn.ValidateValue, clinicalDecisionUnitDateOut.ValidateValue) < 0)
            {
                // R: If |Date In| > |Date Out.| and (no |In| or |Out|), then produce warning message (#12306). Field: clinical_decision_unit_date_in.
                messages.Create("12306", clinicalDecisionUnitDateIn, clinicalDecisionUnitTimeIn, clinicalDecisionUnitDateOut, clinicalDecisionUnitTimeOut);
                return;
            }
            messages.AddNotApplicableMessageKey("12306");
        }

        /// <summary>
        /// Rules 12307, 12404, 12503 and 12604 ignore the module level. They depend only on the
        /// care group and the ED visit indicator, and both conditions must hold before any
        /// non-blank unit field is flagged.
        /// </summary>
        public override void ClinicalDecisionUnitDateIn_12307(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit clinicalDecisionUnitDateIn, IFieldEdit edVisitIndicator)
        {
            // 2013,12307,Warning Edit,any,any,208ED,NA,DateIN_12307
            // Date IN should not be reported if Ambulatory Care Field = “ED” and ED Visit indicator equals 1. Correct Errors and resubmit claim.
            // Past edit
            // R: If ((Program Area not "ED") and (EDVisitIndicator not= "1") and DateIn not= blank), produce warning message (#12307). Field: clinical_decision_unit_date_in
            if (ambulatoryCareGroup != "ED" && edVisitIndicator.ValidateValue != "1" && clinicalDecisionUnitDateIn.ValidateValue.Length > 0)
            {
                messages.Create("12307", clinicalDecisionUnitDateIn, edVisitIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey("12307");
        }

        /// <summary>
        /// Rule 12401 flags a non-blank time-in that IsTimeUnknown rejects. A blank value is left
        /// to rule 12402.
        /// </summary>
        public override void ClinicalDecisionUnitTimeIn_12401(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitTimeIn)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitTimeIn.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(clinicalDecisionUnitTimeIn.ValidateValue))
            {
                // R: If Time is not a valid alphanumeric format, then produce warning message (#12401). Field: clinical_decision_unit_time_in.
                messages.Create("12401", clinicalDecisionUnitTimeIn);
                return;
            }
            messages.AddNotApplicableMessageKey("12401");
        }

        /// <summary>
        /// Rule 12402 requires a time-in whenever a date-in is entered.
        /// </summary>
        public override void ClinicalDecisionUnitTimeIn_12402(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitTimeIn, IFieldEdit clinicalDecisionUnitDateIn)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitDateIn.ValidateValue.Length > 0 && clinicalDecisionUnitTimeIn.ValidateValue.Length == 0)
            {
                // R: Time In is required if Date In is entered, else produce warning message (#12402). Field: clinical_decision_unit_time_in.
                messages.Create("12402", clinicalDecisionUnitTimeIn, clinicalDecisionUnitDateIn);
                return;
            }
            messages.AddNotApplicableMessageKey("12402");
        }

        /// <summary>
        /// The flag is compared case-insensitively, so "y" also counts. The ED visit indicator must
        /// equal "1" exactly.
        /// </summary>
        public override void ClinicalDecisionUnitTimeIn_12403(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitTimeIn, IFieldEdit clinicalDecisionUnitFlag, IFieldEdit edVisitIndicator)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitFlag.ValidateValue.ToUpper() == "Y" && edVisitIndicator.ValidateValue == "1" &&
                clinicalDecisionUnitTimeIn.ValidateValue.Length == 0)
            {
                // R: If CDU flag=Y and ED visit indicator=1 and timein=blank, produce warning. Field: clinical_decision_unit_time_in.
                messages.Create("12403", clinicalDecisionUnitTimeIn, clinicalDecisionUnitFlag, edVisitIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey("12403");
        }

        public override void ClinicalDecisionUnitTimeIn_12404(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit clinicalDecisionUnitTimeIn, IFieldEdit edVisitIndicator)
        {
            // 2013,12404,Warning Edit,any,any,208ED,NA,TimeIn_12404
            // Time IN should not be reported if Ambulatory Care Field = “ED” and ED Visit indicator equals 1. Correct Errors and resubmit claim. 
            // Past edit
            // R: If ((Program Area not "ED") and (EDVisitIndicator not= "1") and TimeIn not= blank),produce warning message (#12404). Field: clinical_decision_unit_time_in
            if (ambulatoryCareGroup != "ED" && edVisitIndicator.ValidateValue != "1" && clinicalDecisionUnitTimeIn.ValidateValue.Length > 0)
            {
                messages.Create("12404", clinicalDecisionUnitTimeIn, edVisitIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey("12404");
        }

        /// <summary>
        /// Rule 12501 flags a non-blank date-out that is not a valid date.
        /// </summary>
        public override void ClinicalDecisionUnitDateOut_12501(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateOut)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitDateOut.ValidateValue.Length > 0 && !cCommonMethods.IsDate(clinicalDecisionUnitDateOut.ValidateValue))
            {
                // R: If date field has has invalid alphanumeric entry, then produce warning message (#12501). Field: clinical_decision_unit_date_out.
                messages.Create("12501", clinicalDecisionUnitDateOut);
                return;
            }
            messages.AddNotApplicableMessageKey("12501");
        }

        /// <summary>
        /// Rule 12502 requires a date-out whenever a time-out is entered.
        /// </summary>
        public override void ClinicalDecisionUnitDateOut_12502(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateOut, IFieldEdit clinicalDecisionUnitTimeOut)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitTimeOut.ValidateValue.Length > 0 && clinicalDecisionUnitDateOut.ValidateValue.Length == 0)
            {
                // R: Date is required when Time is entered, else produce warning message (#12502). Field: clinical_decision_unit_date_out.
                messages.Create("12502", clinicalDecisionUnitDateOut, clinicalDecisionUnitTimeOut);
                return;
            }
            messages.AddNotApplicableMessageKey("12502");
        }

        public override void ClinicalDecisionUnitDateOut_12503(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit clinicalDecisionUnitDateOut, IFieldEdit edVisitIndicator)
        {
            // 2013,12503,Warning Edit,any,any,208ED,NA,DateOut_12503
            // Date OUT should not be reported if Ambulatory Care Field = “ED” and ED Visit indicator equals 1. Correct Errors and resubmit claim. 
            // Past edit
            // R: If ((Program Area not "ED") and (EDVisitIndicator not= "1") and DateOut not= blank), produce warning message (#12503). Field:  clinical_decision_unit_date_out
            if (ambulatoryCareGroup != "ED" && edVisitIndicator.ValidateValue != "1" && clinicalDecisionUnitDateOut.ValidateValue.Length > 0)
            {
                messages.Create("12503", clinicalDecisionUnitDateOut, edVisitIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey("12503");
        }

        /// <summary>
        /// Rule 12601 flags a non-blank time-out that IsTimeUnknown rejects.
        /// </summary>
        public override void ClinicalDecisionUnitTimeOut_12601(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitTimeOut)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitTimeOut.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(clinicalDecisionUnitTimeOut.ValidateValue))
            {
                // R: If Time is not a valid alphanumeric entry, then produce warning message (#12601). Field: clinical_decision_unit_time_out.
                messages.Create("12601", clinicalDecisionUnitTimeOut);
                return;
            }
            messages.AddNotApplicableMessageKey("12601");
        }

        /// <summary>
        /// Rule 12602 requires a time-out whenever a date-out is entered.
        /// </summary>
        public override void ClinicalDecisionUnitTimeOut_12602(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitTimeOut, IFieldEdit clinicalDecisionUnitDateOut)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitDateOut.ValidateValue.Length > 0 && clinicalDecisionUnitTimeOut.ValidateValue.Length == 0)
            {
                // R: Time Out is required when Date Out entered in edit (#7014); else produce warning message (#12602). Field: clinical_decision_unit_time_out.
                messages.Create("12602", clinicalDecisionUnitTimeOut, clinicalDecisionUnitDateOut);
                return;
            }
            messages.AddNotApplicableMessageKey("12602");
        }

        /// <summary>
        /// This rule mirrors 12403 for the time-out field.
        /// </summary>
        public override void ClinicalDecisionUnitTimeOut_12603(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitTimeOut, IFieldEdit clinicalDecisionUnitFlag, IFieldEdit edVisitIndicator)
        {
            // Clinical Decision Unit Indicator
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" && clinicalDecisionUnitFlag.ValidateValue.ToUpper() == "Y" && edVisitIndicator.ValidateValue == "1" &&
                clinicalDecisionUnitTimeOut.ValidateValue.Length == 0)
            {
                // R: If CDU flag=Y and ED visit indicator=1 and timeout=blank, produce warning. Field: clinical_decision_unit_time_out.
                messages.Create("12603", clinicalDecisionUnitTimeOut, clinicalDecisionUnitFlag, edVisitIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey("12603");
        }

        public override void ClinicalDecisionUnitTimeOut_12604(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit clinicalDecisionUnitTimeOut, IFieldEdit edVisitIndicator)
        {
            // 2013,12604,Warning Edit,any,any,208ED,NA,TimeOut_12604
            // Time OUT should not be reported if Ambulatory Care Field = “ED” and ED Visit indicator equals 1. Correct Errors and resubmit claim. 
            // Past edit
            // R: If ((Program Area not "ED") and (EDVisitIndicator not= "1") and TimeOut not= blank),produce warning message (#12604). Field: clinical_decision_unit_time_out
            if (ambulatoryCareGroup != "ED" && edVisitIndicator.ValidateValue != "1" && clinicalDecisionUnitTimeOut.ValidateValue.Length > 0)
            {
                messages.Create("12604", clinicalDecisionUnitTimeOut, edVisitIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey("12604");
        }

        /// <summary>
        /// occurrenceNumber is 1-based when positive, so it selects that single cluster. A value of
        /// 0 checks every cluster. Negative values do nothing, so neither a warning nor a
        /// not-applicable key is added.
        /// </summary>
        public override void ProblemCluster_127a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemClusters)
        {
            // problemCode might contain an occurrenceNumber, but it is not used in this edit. Therefore only PROBLEM_CLUSTERS[x] is handed over
            if (occurrenceNumber > 0)
                CheckProblemCluster_127a01(messages, ambulatoryModuleLevel, problemClusters[occurrenceNumber - 1]);
            // check all problemClusters
            else if (occurrenceNumber == 0)
            {
                // The scan stops at the first cluster that raises 127a01, so at most one warning
                // is created. Each cluster checked before that point adds its own not-applicable
                // key.
                foreach (var problemCluster in problemClusters)
                {
                    if (CheckProblemCluster_127a01(messages, ambulatoryModuleLevel, problemCluster))
                        break;
                }
            }
        }
        /// <summary>
        /// Returns true only when a warning was created. Module levels ED1 and ED2 are excluded,
        /// and clusters that are blank or contain only whitespace are reported as not applicable.
        /// </summary>
        private bool CheckProblemCluster_127a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCluster)
        {
            if (ambulatoryModuleLevel != "ED1" &&
                ambulatoryModuleLevel != "ED2" &&
                problemCluster.ValidateValue.Trim().Length > 0)
            {
                // The alpha test runs on the whole value, not on each character. The letter "Z" in
                // either case is also flagged even though it is alphabetic.
                if (!cCommonMethods.IsAlpha(problemCluster.ValidateValue) || problemCluster.ValidateValue.ToUpper() == "Z")
                {
                    messages.Create("127a01", problemCluster);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("127a01");
            return false;
        }

        /// <summary>
        /// This uses the same occurrence dispatch as 127a01. The first cluster with a lowercase
        /// letter stops the scan.
        /// </summary>
        public override void ProblemCluster_127a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemClusters)
        {
            // R: If cluster=alpha then if not= uppercase, produce warning message (#127a02). Field: problem_cluster.
            // problemCode might contain an occurrenceNumber, but it is not used in this edit. Therefore only PROBLEM_CLUSTERS[x] is handed over
            if (occurrenceNumber > 0)
                CheckProblemCluster_127a02(messages, ambulatoryModuleLevel, problemClusters[occurrenceNumber - 1]);
            // check all problemClusters
            else if (occurrenceNumber == 0)
            {
                foreach (var problemCluster in problemClusters)
                {
                    if (CheckProblemCluster_127a02(messages, ambulatoryModuleLevel, problemCluster))
                        break;
                }
            }
        }
        private bool CheckProblemCluster_127a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCluster)
        {
            if (ambulatoryModuleLevel != "ED1" &&
                ambulatoryModuleLevel != "ED2" && problemCluster.ValidateValue.Trim().Length > 0)
            {
                // The loop runs over the untrimmed value, and only letters are tested for case.
                for (int i = 0; i < problemCluster.ValidateValue.Length; i++)
                {
                    string myChar = problemCluster.ValidateValue.Substring(i, 1);
                    if (cCommonMethods.IsAlpha(myChar) && !cCommonMethods.IsUpperCase(myChar))
                    {
                        messages.Create("127a02", problemCluster);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("127a02");
            return false;
        }
        /// <summary>
        /// An occurrenceNumber of 1 or a negative value does nothing, so the first cluster is never
        /// checked. In the full scan, each cluster's own OccurrenceNumber, counted from 1, selects
        /// the matching problem code.
        /// </summary>
        public override void ProblemCluster_127a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            // R: If NOT= blank, then occurrence cannot be = 1, else produce warning message (#127a03). Field: problem_code.
            if (occurrenceNumber > 1)
                CheckProblemCluster_127a03(messages, ambulatoryModuleLevel, problemClusters[occurrenceNumber - 1], problemCodes[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (var problemCluster in problemClusters)
                {
                    // problemCodes must have at least as many entries as the highest cluster
                    // occurrence number, or the indexed lookup will throw.
                    if (problemCluster.OccurrenceNumber > 1 && CheckProblemCluster_127a03(messages, ambulatoryModuleLevel, problemCluster, problemCodes[problemCluster.OccurrenceNumber - 1]))
                        break;
                }
            }
        }
    }
}
