/*
 * Extends the 2016 rules with 2017 versions: a 62999 correction test that accepts four MB numbers,
 * two acute-care length-of-stay edits with 24- and 48-hour limits, and transfer overrides that
 * route the 62999 test into 2017 message keys. Each public override either creates its keyed
 * message with the fields involved or records that key as not applicable, so a call leaves one
 * outcome for its rule. Because CheckInstitutions_62999 is overridden, the transfer overrides here
 * use this version rather than the inherited one.
 */
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.EditsRules
{
    // Inheriting MADE_ 2016 methods from MADE_EditMethods2016
    public class MADE_EditMethods2017 : MADE_EditMethods2016
    {
        /// <summary>
        /// Only chains to the 2016 base constructor.
        /// </summary>
        internal MADE_EditMethods2017()
            : base()
        {
        }

        #region Functions
        //7. MOHLTC Institutions Corrections - CIHIInstitutionNumber - 62999 to ‘0507’ or ‘9998’ or ‘0311’ or ‘9999’
        protected override bool CheckInstitutions_62999(IFieldEdit cihiInst, IFieldEdit mbInst)
        {
            // Check if MB Institution Number is blank
            if (mbInst.ValidateValue.Length == 0)
            {
                // A blank MB number never triggers the correction, whatever the CIHI value.
                return false;
            }

            // Both Institutions are in appropriate corrections.
            if (cihiInst.ValidateValue == "62999" &&
                    (mbInst.ValidateValue != "9999" && mbInst.ValidateValue != "0507" && mbInst.ValidateValue != "9998" && mbInst.ValidateValue != "0311"))
            {
                // Example: 62999 with MB 0507, 9998, 0311 or 9999 is accepted and returns false;
                // 62999 with MB 0400 returns true and is reported.
                return true;
            }

            return false;
        }

        #endregion //Functions

        #region TotalLengthOfStay_MB_D

        public override void TotalLengthOfStay_MB_D(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit admissionDate, IFieldEdit admissionTime, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
        {
            // Acute Care and not Surgical Day Care
            if (institutionType == "A" && institutionNumber.Left(2) != "61" && institutionNumber.ValidateValue != "67016")
            {
                // All four values must be a valid date or time; if any fails, no duration is
                // computed and the rule is marked not applicable.
                if (Common.cCommonMethods.IsDate(admissionDate.ValidateValue) && Common.cCommonMethods.IsTime(admissionTime.ValidateValue) &&
                        Common.cCommonMethods.IsDate(dischargeDate.ValidateValue) && Common.cCommonMethods.IsTime(dischargeTime.ValidateValue))
                {
                    // Date and time are joined with a space into one string for each end before
                    // the minute difference is taken.
                    double lengthOfStayMinute = Common.cCommonMethods.DateDiffMinutes(admissionDate.ValidateValue + " " + admissionTime.ValidateValue,
                            dischargeDate.ValidateValue + " " + dischargeTime.ValidateValue);
                    // Hours stay fractional because this is double division: 1441 minutes gives
                    // about 24.017 hours, which exceeds 24 and triggers the message, while exactly
                    // 1440 gives 24 and does not.
                    double hours = lengthOfStayMinute / 60;
                    double mins = lengthOfStayMinute % 60;
                    if (hours == 24 && mins > 0)
                    {
                        hours += 1;
                    }
                    if (hours > 24)
                    {
                        messages.Create("M-MB SDS LOS D", admissionDate, admissionTime, dischargeDate, dischargeTime);
                        // Returning here keeps the not-applicable key from also being added after
                        // the message.
                        return;
                    }
                }
            }

            // Reached for non-acute or excluded institutions, invalid dates or times, or stays of
            // 24 hours or less.
            messages.AddNotApplicableMessageKey("M-MB SDS LOS D");
        }

        #endregion // TotalLengthOfStay_MB_D

        #region TotalLengthOfStay_MB_E

        public override void TotalLengthOfStay_MB_E(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit admissionDate, IFieldEdit admissionTime, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
        {
            // Acute Care and not Surgical Day Care
            if (institutionType == "A" && institutionNumber.Left(2) != "61" && institutionNumber.ValidateValue != "67016")
            {
                if (Common.cCommonMethods.IsDate(admissionDate.ValidateValue) && Common.cCommonMethods.IsTime(admissionTime.ValidateValue) &&
                        Common.cCommonMethods.IsDate(dischargeDate.ValidateValue) && Common.cCommonMethods.IsTime(dischargeTime.ValidateValue))
                {
                    double lengthOfStayMinute = Common.cCommonMethods.DateDiffMinutes(admissionDate.ValidateValue + " " + admissionTime.ValidateValue,
                            dischargeDate.ValidateValue + " " + dischargeTime.ValidateValue);
                    // Same computation as the D edit but with a 48-hour limit: 2880 minutes is not
                    // flagged, while 2881 minutes, about 48.017 hours, is.
                    double hours = lengthOfStayMinute / 60;
                    double mins = lengthOfStayMinute % 60;
                    if (hours == 48 && mins > 0)
                    {
                        hours += 1;
                    }
                    if (hours > 48)
                    {
                        messages.Create("M-MB SDS LOS E", admissionDate, admissionTime, dischargeDate, dischargeTime);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("M-MB SDS LOS E");
        }

        #endregion //TotalLengthOfStay_MB_E

        #region TransferTo_M05_60_E

        public override void TransferTo_M05_60_E(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
        {
            // Institution-to is passed as the CIHI number and transfer-to as the MB number, so a
            // blank transfer-to means not applicable.
            if (CheckInstitutions_62999(institutionTo, transferTo))
            {
                messages.Create("M-05-60E_2017", transferTo, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-60E_2017");
            }
        }

        #endregion //TransferTo_M05_60_E

        #region TransferFrom_M04_60_E

        public override void TransferFrom_M04_60_E(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
        {
            // TransferFrom - CihiInstitutionNumber corrected.
            if (CheckInstitutions_62999(institutionFrom, transferFrom))
            {
                // Created when the from-institution is 62999 and the transfer-from value is filled
                // but matches none of the four accepted numbers.
                messages.Create("M-04-60E_2017", transferFrom, institutionFrom);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-60E_2017");
            }
        }

        #endregion //TransferFrom_M04_60_E
    }
}
