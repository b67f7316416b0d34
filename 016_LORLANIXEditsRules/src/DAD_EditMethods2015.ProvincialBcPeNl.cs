/*
 * Runs province-specific chart edits for BC, PE, NL and NS. They override base methods of
 * DAD_EditMethods2014 inside the partial class DAD_EditMethods2015. Each rule picks its province
 * by the first character of the institution number ("9", "1", "0" or "2"). It then tests the field
 * values and either calls messages.Create with its message key and the fields involved, or calls
 * messages.AddNotApplicableMessageKey with the same key. For repeating fields, a public method
 * picks occurrences by occurrenceNumber and hands each to a private Check helper. The helper
 * returns true once it has created a message, so scanning stops at the first error.
 */
using System;
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;

using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using System.Linq;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2015 : DAD_EditMethods2014
    {

        /// <summary>
        /// occurrenceNumber selects the mode: a positive value checks only the 1-based occurrence
        /// at that position. Zero checks every occurrence in list order. A negative value matches
        /// neither branch, so nothing is checked and no message or not-applicable key is recorded.
        /// </summary>
        public override void BC_ProjectNumber_16_99_08(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectNumbers)
        {
            // Index occurrenceNumber - 1 maps the 1-based occurrence to the list. For example,
            // occurrenceNumber 3 reads projectNumbers[2]. A value larger than the list count makes
            // the List indexer throw ArgumentOutOfRangeException. The helper's bool result is not
            // needed here because only one occurrence is checked.
            if (occurrenceNumber > 0)
            {
                CheckBC_ProjectNumber_16_99_08(
                    messages,
                    institutionType,
                    institutionNumber,
                    projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Every occurrence before the first failing one calls AddNotApplicableMessageKey,
                // so with values "100", "225", "300" the key is added once for "100", then "225"
                // creates the message and the loop stops before "300" is examined.
                foreach (IFieldEdit occurrence in projectNumbers)
                {
                    if (CheckBC_ProjectNumber_16_99_08(
                        messages,
                        institutionType,
                        institutionNumber,
                        occurrence))
                    {
                        // Error reported, don't need to keep checking
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when it created the "BC16 99 08" message. The callers rely on that
        /// result to stop scanning the remaining occurrences after the first error.
        /// </summary>
        private Boolean CheckBC_ProjectNumber_16_99_08(
            IMessages messages,
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit projectNumber)
        {
            // All three conditions must hold: the institution number starts with "9", the
            // institution type is anything other than exactly "A" (case-sensitive), and the
            // project number equals the string "225" exactly. Because the match is on the string,
            // "0225" or " 225" does not match.
            if (institutionNumber.Left(1) == "9" &&
                institutionType != "A" &&
                projectNumber.ValidateValue == "225")
            {
                // Message:
                // Error Type: Warning.
                //
                // Chart Audit:  16 99 08
                //
                // Description of error: (BC)
                // Project Number (Field 16) value of ‘225’ is invalid when Institution Number is for a TMS Restorative institution.
                messages.Create("BC16 99 08", institutionNumber, projectNumber);
                // Signals the loop in BC_ProjectNumber_16_99_08 to break, so at most one BC16 99
                // 08 message is created per call.
                return true;
            }
            else
            {
                // Returns false so the caller keeps scanning; the not-applicable key is still
                // recorded for this occurrence.
                messages.AddNotApplicableMessageKey("BC16 99 08");
                return false;
            }
        }

        /*******************************************************************************/

        public override void PE_HealthCareNumber_03_01_09(IMessages messages, IFieldEdit institutionNumber, string submittingProvince,
            IFieldEdit healthCareNumber, IFieldEdit hcnVersion, IFieldEdit provinceIssuingHCN)
        {
            // The rule only applies when the number is issued by a province other than PE and a PE
            // institution (prefix "1") submits from "PE". ToUpper makes "pe" count as PE, while
            // submittingProvince is compared case-sensitively. A health care number of exactly "0"
            // skips the format test entirely.
            if (institutionNumber.Left(1) == "1" && submittingProvince == "PE" && provinceIssuingHCN.ValidateValue.ToUpper() != "PE" &&
                    healthCareNumber.ValidateValue != "0")
            {
                // Any one failure creates the message. The failures are a length other than 8, a
                // version longer than 2 characters, a version failing IsAlphaSpace, a number
                // failing IsNumber, or a leading "0". For example, "12345678" with version "AB"
                // passes, while "01234567" fails on the leading zero and "1234567" fails on length
                // 7.
                if (healthCareNumber.ValidateValue.Length != 8 ||
                    hcnVersion.ValidateValue.Length > 2 ||
                    !cCommonMethods.IsAlphaSpace(hcnVersion.ValidateValue) ||
                    !cCommonMethods.IsNumber(healthCareNumber.ValidateValue) ||
                    healthCareNumber.Left(1) == "0")
                {
                    // Returning here skips the not-applicable key at the end, so each call records
                    // either the error or the not-applicable key, not both.
                    messages.Create("PE03 01 09", institutionNumber, healthCareNumber, hcnVersion, provinceIssuingHCN);
                    return;
                }
            }
            // Reached both when the outer gate fails and when the number passes every format test.
            messages.AddNotApplicableMessageKey("PE03 01 09");
        }

        /*******************************************************************************/

        public override void PE_HealthCareNumber_03_01_54(IMessages messages, IFieldEdit institutionNumber, string submittingProvince,
            IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            // Only a number of exactly nine zeros matches. "00000000" (eight zeros) does not. An
            // entry code of "N" or "n" exempts the record, and the issuing province must be "PE"
            // in any case.
            if (institutionNumber.Left(1) == "1" && submittingProvince == "PE" && provinceIssuingHCN.ValidateValue.ToUpper() == "PE" &&
                    entryCode.ValidateValue.ToUpper() != "N" && healthCareNumber.ValidateValue == "000000000")
            {
                // Message:
                // Error Type: Acceptable.
                //
                // Chart Audit:  03 01 54
                //
                // Description of error: (PE)
                // Health Care Number (Field 03) is ‘000000000’ and Province Issuing Health Care Number (Field 04) is ‘PE’ (Prince Edward Island)
                // (5 CCIS validation messages 04 573 – 04 577).  Exception: Code ‘N’ (Newborn) in Date Established (Field 04).
                messages.Create("PE03 01 54", institutionNumber, healthCareNumber, provinceIssuingHCN, entryCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey("PE03 01 54");
            }
        }

        /*******************************************************************************/

        public override void PE_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14)
        {
            // Only PE institutions (prefix "1") are tested; any other prefix falls through to the
            // not-applicable key.
            if (institutionNumber.Left(1) == "1")
            {
                // A single non-empty ancillary field out of the four is enough to create the
                // message. All four are passed to Create regardless of which one was filled.
                if (ancillary11.ValidateValue.Length > 0 ||
                    ancillary12.ValidateValue.Length > 0 ||
                    ancillary13.ValidateValue.Length > 0 ||
                    ancillary14.ValidateValue.Length > 0)
                {
                    //  Cannot submit CCI for PEI.

                    messages.Create("PE03 11 08", institutionNumber, ancillary11, ancillary12,
                        ancillary13, ancillary14);
                    // Prevents the not-applicable key from also being recorded after the error.
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("PE03 11 08");
        }

        /*******************************************************************************/

        public override void PE_HealthCareNumber_07_01_52(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit admitCategory, IFieldEdit mainPatientService)
        {
            // Admit category must be exactly "N", with no case folding here. Main patient services
            // whose first two characters are "54" or "97" are exempt. For example, service "5410"
            // with category "N" is not applicable, while "6010" with "N" creates the message.
            if (institutionNumber.Left(1) == "1" &&
                admitCategory.ValidateValue == "N" &&
                cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "54" &&
                cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "97")
            {
                messages.Create("PE07 01 52", institutionNumber, mainPatientService, admitCategory);
            }
            else
            {
                messages.AddNotApplicableMessageKey("PE07 01 52");
            }
        }

        /*******************************************************************************/

        public override void PE_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit deliveryTime)
        {
            // Fires for PE when the reproductive care level string is exactly "3" and
            // cCommonMethods.IsTimeUnknown returns false for the delivery time value. Any other
            // level is not applicable.
            if (institutionNumber.Left(1) == "1" &&
                reproductiveCareLevel == "3" &&
                !cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue))
            {
                messages.Create("PE18 07 05", institutionNumber, deliveryTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("PE18 07 05");
            }
        }

        #region NL

        /*******************************************************************************/

        public override void NL_RegisterNumber_01_10_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit registerNumber,
            IFieldEdit entryCode, IFieldEdit admitCategory)
        {
            // For NL (prefix "0"), a blank register number is reported unless the entry code is
            // "S" or the admit category is "R". Both comparisons are case-insensitive through
            // ToUpper. A register number containing only spaces has non-zero length and passes.
            if (institutionNumber.Left(1) == "0" && entryCode.ValidateValue.ToUpper() != "S" &&
                    admitCategory.ValidateValue.ToUpper() != "R" && registerNumber.ValidateValue.Length == 0)
            {
                messages.Create("NL01 10 16", institutionNumber, registerNumber, entryCode, admitCategory);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL01 10 16");
            }
        }

        /*******************************************************************************/

        public override void NL_HealthCareNumber_03_01_06(IMessages messages, IFieldEdit institutionNumber, string submittingProvince,
            IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
        {
            // The && operators short-circuit, so cHealthCareNumberProvincialValidations.Execute is
            // only called for NL submissions of an NL-issued number that is not "0". The message
            // is created when that call returns false.
            if (institutionNumber.Left(1) == "0" && submittingProvince == "NL" && provinceIssuingHCN.ValidateValue.ToUpper() == "NL" &&
                    healthCareNumber.ValidateValue != "0" &&
                    !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue)) 
            {
                messages.Create("NL03 01 06", institutionNumber, healthCareNumber, provinceIssuingHCN);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL03 01 06");
            }
        }

        /*******************************************************************************/

        public override void NL_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode)
        {
            // Only an empty residence code counts; a value of spaces has non-zero length and is
            // not reported.
            if (institutionNumber.Left(1) == "0" && residenceCode.ValidateValue.Length == 0)
            {
                messages.Create("NL03 03 16", institutionNumber, residenceCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL03 03 16");
            }
        }

        /*******************************************************************************/

        public override void NL_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, 
            IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14,
            IFieldEdit ancillary15, IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19,
            IFieldEdit ancillary20,
            IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary23, IFieldEdit ancillary24, IFieldEdit ancillary25,
            IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
            // NL institutions only; the ancillary fields of other provinces are not examined by
            // this rule.
            if (institutionNumber.Left(1) == "0")
            {
                // Checks all seventeen fields, ancillary11 through ancillary27. The first
                // non-empty one short-circuits the rest and the message is created with all
                // seventeen attached.
                if (ancillary11.ValidateValue.Length > 0 ||
                    ancillary12.ValidateValue.Length > 0 ||
                    ancillary13.ValidateValue.Length > 0 ||
                    ancillary14.ValidateValue.Length > 0 ||
                    ancillary15.ValidateValue.Length > 0 ||
                    ancillary16.ValidateValue.Length > 0 ||
                    ancillary17.ValidateValue.Length > 0 ||
                    ancillary18.ValidateValue.Length > 0 ||
                    ancillary19.ValidateValue.Length > 0 ||
                    ancillary20.ValidateValue.Length > 0 ||
                    ancillary21.ValidateValue.Length > 0 ||
                    ancillary22.ValidateValue.Length > 0 ||
                    ancillary23.ValidateValue.Length > 0 ||
                    ancillary24.ValidateValue.Length > 0 ||
                    ancillary25.ValidateValue.Length > 0 ||
                    ancillary26.ValidateValue.Length > 0 ||
                    ancillary27.ValidateValue.Length > 0)
                {
                    //  Cannot submit CCI for NFLD.  If submitted, error message:
                    messages.Create("NL03 11 08", institutionNumber, ancillary11, ancillary12, ancillary13, ancillary14,
                        ancillary15, ancillary16, ancillary17, ancillary18, ancillary19, ancillary20,
                        ancillary21, ancillary22, ancillary23, ancillary24, ancillary25, ancillary26, ancillary27);
                    // Skips the not-applicable key so the call records only the error.
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("NL03 11 08");
        }

        /*******************************************************************************/

        /*******************************************************************************/

        public override void NL_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber, string institutionType,
            IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
            // message only if NL and ICM = Emergency and entry code is E and date patient left ED is empty
            if (institutionNumber.Left(1) == "0" && institutionType == "1" && entryCode.ValidateValue.ToUpper() == "E" &&
                datePatientLeftED.ValidateValue.Length == 0)
            {
                // institutionType must be exactly "1", while the entry code comparison is
                // case-insensitive. A date containing spaces is not treated as empty.
                messages.Create("NL04 13 16", institutionNumber, datePatientLeftED, entryCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL04 13 16");
            }
        }        

        /*******************************************************************************/

        public override void NL_MainPatientService_07_01_05(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit admitCategory, IFieldEdit patientService)
        {
            //  Chart Audit NL07 01 05 – (NL).

            if (institutionNumber.Left(1) == "0" && admitCategory.ValidateValue.ToUpper() == "R" &&
                    cCommonMethods.Left(patientService.ValidateValue, 2) != "90")
            {
                // Reached when an NL admit category of "R" (any case) is paired with a patient
                // service whose first two characters are not "90". For example, "9005" is accepted
                // and "1005" is reported.
                messages.Create("NL07 01 05", institutionNumber, admitCategory, patientService);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL07 01 05");
            }
        }

        /*******************************************************************************/

        public override void NL_Weight07_03_16(IMessages messages, IFieldEdit institutionNumber, 
            IFieldEdit weight, IFieldEdit entryCode)
        {
            // Reports an empty weight only for entry code "S" (any case) at NL institutions; all
            // other entry codes are not applicable.
            if (institutionNumber.Left(1) == "0" && entryCode.ValidateValue.ToUpper() == "S" && weight.ValidateValue.Length == 0)
            {
                messages.Create("NL07 03 16", institutionNumber, weight, entryCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL07 03 16");
            }
        }

        #region Intervention

        /*******************************************************************************/

        #region Transfer Service



        public override void NL_TransferService_08_01_57(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, int ageYears,
                List<IFieldEdit> transferService)
        {
            // Uses the same occurrence modes as the BC project number rule: positive checks one
            // 1-based occurrence, zero scans all until the first error, and negative does nothing.
            if (occurrenceNumber > 0)
            {
                CheckNL_TransferService_08_01_57(
                    messages,
                    institutionNumber,
                    ageYears,
                    transferService[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Scans transferService in list order; ageYears is the same for every occurrence,
                // so only the service value varies between iterations.
                foreach (IFieldEdit occurrence in transferService)
                {
                    if (CheckNL_TransferService_08_01_57(
                        messages,
                        institutionNumber,
                        ageYears,
                        occurrence))
                    {
                        // Error reported, don't need to keep checking
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when it created "NL08 01 57", which stops the caller's loop.
        /// </summary>
        private Boolean CheckNL_TransferService_08_01_57(IMessages messages, IFieldEdit institutionNumber, int ageYears,
                IFieldEdit transferService)
        {

            // Service "64" is reported only below age 16. For example, age 15 with "64" creates
            // the message while age 16 does not.
            if (institutionNumber.Left(1) == "0" && transferService.ValidateValue == "64" && ageYears < 16)
            {
                messages.Create("NL08 01 57",
                    institutionNumber, transferService);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL08 01 57");
                return false;
            }
        }

        /// <summary>
        /// Same dispatch as NL_TransferService_08_01_57, but it calls the "B" helper, which tests
        /// service "65" instead.
        /// </summary>
        public override void NL_TransferService_08_01_57_B(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, int ageYears,
            List<IFieldEdit> transferService)
        {
            if (occurrenceNumber > 0)
            {
                CheckNL_TransferService_08_01_57_B(
                    messages,
                    institutionNumber,
                    ageYears,
                    transferService[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit occurrence in transferService)
                {
                    if (CheckNL_TransferService_08_01_57_B(
                        messages,
                        institutionNumber,
                        ageYears,
                        occurrence))
                    {
                        // Error reported, don't need to keep checking
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when it created "NL08 01 57B"; false lets the caller continue to the
        /// next occurrence.
        /// </summary>
        private Boolean CheckNL_TransferService_08_01_57_B(IMessages messages, IFieldEdit institutionNumber, int ageYears, IFieldEdit transferService)
        {
            // Service "65" is reported only above age 16, so age 16 itself passes. Together with
            // the "64" rule, a patient aged exactly 16 triggers neither message.
            if (institutionNumber.Left(1) == "0" && transferService.ValidateValue == "65" && ageYears > 16)
            {
                messages.Create("NL08 01 57B",
                    institutionNumber, transferService);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL08 01 57B");
                return false;
            }
        }

        #endregion Transfer Service

        /*******************************************************************************/

        #region Provider Service

        public override void NL_ProviderService_09_03_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber,
                List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
        {
            // providerServices and providerTypes are read at the same index, so both lists must
            // hold the selected occurrence or the List indexer throws.
            if (occurrenceNumber > 0)
            {
                CheckNL_ProviderService_09_03_05(messages, institutionNumber, providerServices[occurrenceNumber - 1],
                    providerTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // The loop walks providerServices and finds the matching type through
                // occurrence.OccurrenceNumber - 1 rather than through the loop position. This
                // assumes OccurrenceNumber is 1-based and within the bounds of providerTypes.
                foreach (IFieldEdit occurrence in providerServices)
                {
                    if (CheckNL_ProviderService_09_03_05(messages, institutionNumber, occurrence,
                            providerTypes[occurrence.OccurrenceNumber - 1]))
                    {
                        // Error reported, don't need to keep checking
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets invalid only for provider type "M" at one of six exact institution numbers. It then
        /// either creates the message and returns true, or records the not-applicable key and
        /// returns false.
        /// </summary>
        private Boolean CheckNL_ProviderService_09_03_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit providerService, IFieldEdit providerType)
        {
            // The extra codes accepted outside 1–999; the list is rebuilt on every call.
            List<long> NLresidentProviderServices = new List<long> { 1001, 1002, 1003, 11004, 2001, 1012, 1013, 11001, 11003 };
            bool invalid = false;

            // ToUpper makes "m" and "M" equivalent; any other provider type leaves invalid false.
            if (providerType.ValidateValue.ToUpper() == "M") // Provider type = resident
            {
                // Validate the provider service.
                // For institutions 00027, 00030, 00031, 00035, 00045 and 00047:
                //      If Provider Service is not in the range 1-999 or 1001, 1002, 1003, 11004, 2001, 1012, 1013, 11001 or 11003, post error for record.
                if (institutionNumber.ValidateValue == "00027" ||
                    institutionNumber.ValidateValue == "00030" ||
                    institutionNumber.ValidateValue == "00031" ||
                    institutionNumber.ValidateValue == "00035" ||
                    institutionNumber.ValidateValue == "00045" ||
                    institutionNumber.ValidateValue == "00047")
                {
                    // A value failing IsNumber is invalid without being parsed, so ParseLong is
                    // only reached for values that passed IsNumber.
                    if (!cCommonMethods.IsNumber(providerService.ValidateValue))
                    {
                        invalid = true;
                    }
                    else
                    {
                        // Values in 1–999 pass outright, and only values outside that range are
                        // looked up in the extra list. For example, 500 passes, 11004 passes
                        // through the list, and 0 or 1500 is invalid.
                        long value = cCommonMethods.ParseLong(providerService.ValidateValue);
                        if (value < 1 || value > 999)
                        {
                            if (!NLresidentProviderServices.Contains(value))
                            {
                                invalid = true;
                            }
                        }
                    }
                }
            }
            // Single exit for the error path, reached only when one of the two invalid assignments
            // above ran.
            if (invalid)
            {
                messages.Create("NL09 03 05", institutionNumber, providerService, providerType);
                return true;
            }
            // Recorded for every provider type other than "M", for institutions outside the six
            // listed, and for valid services.
            messages.AddNotApplicableMessageKey("NL09 03 05"); 
            return false;
            }
        #endregion Provider Service

        /*******************************************************************************/

        #region Provider Number

        

        public override void NL_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber,
                List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionOOHIndicators,
                List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> interventionCodes,
                List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices)
        {
            // Seven parallel lists are read at the same index, so every list must reach
            // occurrenceNumber or the List indexer throws.
            if (occurrenceNumber > 0)
            {
                CheckNL_InterventionProviderNumber_11_06_54(
                    messages,
                    institutionNumber,
                    episodeStartDates[occurrenceNumber - 1],
                    interventionAttributeStatuses[occurrenceNumber - 1],
                    interventionOOHIndicators[occurrenceNumber - 1],
                    interventionPreAdmitFlags[occurrenceNumber - 1],
                    interventionCodes[occurrenceNumber - 1],
                    interventionProviderNumbers[occurrenceNumber - 1],
                    interventionProviderServices[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Iterates episodeStartDates and finds the matching entry in each other list
                // through episodeStartDate.OccurrenceNumber - 1. Every list must therefore cover
                // each occurrence number present in episodeStartDates.
                foreach (IFieldEdit episodeStartDate in episodeStartDates)
                {
                    if (CheckNL_InterventionProviderNumber_11_06_54(
                        messages,
                        institutionNumber,
                        episodeStartDate,
                        interventionAttributeStatuses[episodeStartDate.OccurrenceNumber - 1],
                        interventionOOHIndicators[episodeStartDate.OccurrenceNumber - 1],
                        interventionPreAdmitFlags[episodeStartDate.OccurrenceNumber - 1],
                        interventionCodes[episodeStartDate.OccurrenceNumber - 1],
                        interventionProviderNumbers[episodeStartDate.OccurrenceNumber - 1],
                        interventionProviderServices[episodeStartDate.OccurrenceNumber - 1]))
                    {
                        // Error reported, don't need to keep checking
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when it created "NL11 06 54". Both branches that do not report add the
        /// not-applicable key before returning false.
        /// </summary>
        private Boolean CheckNL_InterventionProviderNumber_11_06_54(IMessages messages,
                IFieldEdit institutionNumber,
                IFieldEdit episodeStartDate,
                IFieldEdit interventionAttributeStatus,
                IFieldEdit interventionOOHIndicator,
                IFieldEdit interventionPreAdmitFlag,
                IFieldEdit interventionCode,
                IFieldEdit interventionProviderNumber,
                IFieldEdit interventionProviderService)
        {
            // A non-empty episode start date is required. An attribute status starting with "A"
            // exempts the intervention; this check is case-sensitive. An out-of-hospital indicator
            // or pre-admit flag of "Y" in any case exempts it, and so does an intervention code
            // equal to "CANCELLED" ignoring case, so "Cancelled" is also exempt.
            if (
                // NFLD only
                institutionNumber.Left(1) == "0" &&
                // Within the episode
                episodeStartDate.ValidateValue.Length > 0 &&
                // Diagnostic or Therapuetic
                interventionAttributeStatus.Left(1) != "A" &&
                // Non OB
                interventionOOHIndicator.ValidateValue.ToUpper() != "Y" &&
                // Non Pre-operative      
                interventionPreAdmitFlag.ValidateValue.ToUpper() != "Y" &&
                // Valid (not Cancelled)
                interventionCode.ValidateValue.ToUpper() != "CANCELLED"
                )
            {
                // Either blank field is enough to report. For example, a provider number present
                // with an empty provider service still creates the message.
                if (interventionProviderNumber.ValidateValue.Length == 0 ||
                    interventionProviderService.ValidateValue.Length == 0)
                {
                    messages.Create("NL11 06 54", institutionNumber, episodeStartDate, interventionAttributeStatus, interventionOOHIndicator,
                        interventionPreAdmitFlag, interventionCode, interventionProviderNumber, interventionProviderService);
                    return true;
                }
                else { messages.AddNotApplicableMessageKey("NL11 06 54"); }
            }
            else { messages.AddNotApplicableMessageKey("NL11 06 54"); }
            return false;
        }

        #endregion Provider Number

        /*******************************************************************************/

        #region Anaesthetist

        public override void NL_Anaesthetist_11_11_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber,
                List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionOOHIndicators
            , List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> interventionCodes, List<IFieldEdit> anaesthetist)
        {
            // Six parallel lists are read at the same index, so each must hold the selected
            // occurrence.
            if (occurrenceNumber > 0)
            {
                CheckNL_Anaesthetist_11_11_16(
                    messages,
                    institutionNumber,
                    episodeStartDates[occurrenceNumber - 1],
                    interventionAttributeStatuses[occurrenceNumber - 1],
                    interventionOOHIndicators[occurrenceNumber - 1],
                    anaestheticTechniques[occurrenceNumber - 1],
                    interventionCodes[occurrenceNumber - 1],
                    anaesthetist[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Pairs each episode start date with the other lists through its OccurrenceNumber
                // and stops at the first occurrence that creates a message.
                foreach (IFieldEdit episodeStartDate in episodeStartDates)
                {
                    if (CheckNL_Anaesthetist_11_11_16(
                        messages,
                        institutionNumber,
                        episodeStartDate,
                        interventionAttributeStatuses[episodeStartDate.OccurrenceNumber - 1],
                        interventionOOHIndicators[episodeStartDate.OccurrenceNumber - 1],
                        anaestheticTechniques[episodeStartDate.OccurrenceNumber - 1],
                        interventionCodes[episodeStartDate.OccurrenceNumber - 1],
                        anaesthetist[episodeStartDate.OccurrenceNumber - 1]))
                    {
                        // Error reported, don't need to keep checking
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when it created "NL11 11 16"; every other outcome records the
        /// not-applicable key and returns false.
        /// </summary>
        private Boolean CheckNL_Anaesthetist_11_11_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit episodeStartDate,
            IFieldEdit interventionAttributeStatus, IFieldEdit interventionOOHIndicator, IFieldEdit anaestheticTechnique,
            IFieldEdit interventionCode, IFieldEdit anaesthetist)
        {
            // HashSet<string> uses the default ordinal comparer here, so membership is
            // case-sensitive. A technique of "U" is excluded but "u" is not. The set is rebuilt on
            // each call.
            HashSet<string> exceptionsAnaestheticTechnique = new HashSet<string>() { "5", "7", "8", "9", "U" };
            // Every condition must hold. These include a non-empty episode start date, an
            // attribute status not starting with "A", an indicator other than "Y" in any case, and
            // a code other than "CANCELLED" in any case. The technique must also be outside the
            // exception set and the anaesthetist field must be empty.
            if (
                    // NFLD only
                    institutionNumber.Left(1) == "0" &&
                    // Within the episode
                    episodeStartDate.ValidateValue.Length > 0 &&
                    // Diagnostic or Therapuetic
                    interventionAttributeStatus.Left(1) != "A" &&
                    // Not OB
                    interventionOOHIndicator.ValidateValue.ToUpper() != "Y" &&
                    // Valid (not Cancelled)
                    interventionCode.ValidateValue.ToUpper() != "CANCELLED" &&
                    // Anaesthetic technique not equal to 5, 7, 8, 9 or U
                    !exceptionsAnaestheticTechnique.Contains(anaestheticTechnique.ValidateValue) &&
                    // 11.11 = blank
                    anaesthetist.ValidateValue.Length == 0
                )
            {
                messages.Create("NL11 11 16", institutionNumber, episodeStartDate, interventionAttributeStatus,
                    interventionOOHIndicator, interventionCode, anaestheticTechnique, anaesthetist);
                return true;
            }
            else { messages.AddNotApplicableMessageKey("NL11 11 16"); }
            return false;
        }

        #endregion Anaesthetist

        #endregion Intervention

        /*******************************************************************************/

        

        /*******************************************************************************/

        public override void NL_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit deliveryTime)
        {
            // Mirrors PE_DeliveryTime_18_07_05 for institutions with prefix "0", using the same
            // level "3" and IsTimeUnknown test.
            if (institutionNumber.Left(1) == "0" &&
                    reproductiveCareLevel == "3" &&
                    !cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue))
            {
                messages.Create("NL18 07 05", institutionNumber, deliveryTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL18 07 05");
            }
        }

        /*******************************************************************************/

        public override void NL_BreastfeedingDischarge_18_09_16(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit breastfeedingDischarge)
        {
            // Reports an empty breastfeeding-at-discharge value only at reproductive care level
            // "3"; other levels are not applicable.
            if (institutionNumber.Left(1) == "0" && reproductiveCareLevel == "3" && breastfeedingDischarge.ValidateValue.Length == 0)
            {
                messages.Create("NL18 09 16", institutionNumber, breastfeedingDischarge);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL18 09 16");
            }
        }

        /*******************************************************************************/

        /*******************************************************************************/

        public override void NL_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            // NL Checks are redundant with base level checks except for when review level = 4 and content Level = A
            if (institutionNumber.Left(1) == "0")
            {
                // The value is parsed before the level is checked, but it is only used when the
                // level is "4".
                int previousTerm = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);

                // Only level "4" is validated. Any other level, including "3", falls through to
                // the not-applicable key.
                if (reproductiveCareLevel == "4")
                {
                    // A value failing IsNumber is reported whatever ParseInteger returned.
                    // Otherwise 0–20 and 99 are accepted. For example, "21" is reported, "20" and
                    // "99" pass, and "-1" is reported if IsNumber accepts it.
                    if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) ||
                        ((previousTerm < 0 || previousTerm > 20) && previousTerm != 99))
                    {
                        messages.Create("NL18 01 05A", institutionNumber, previousTermDeliveries);
                        return;
                    }
                }
            }
            // Reached when the prefix is not "0", the level is not "4", or the count is in range.
            messages.AddNotApplicableMessageKey("NL18 01 05A");
        }

        /*******************************************************************************/

        public override void NL_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            // NL Checks are redundant with Base level Checks except for when review level = 4 and content Level = A
            if (institutionNumber.Left(1) == "0")
            {
                // Same pattern as NL_PreviousTermDeliveries_18_01_05_A, applied to pre-term
                // deliveries with the "NL18 02 05A" key.
                int previousPreTerm = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);

                if (reproductiveCareLevel == "4")
                {
                    // Accepts 0–20 or 99 once the value passes IsNumber; for example, "25" is
                    // reported and "99" passes.
                    if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) ||
                                        ((previousPreTerm < 0 || previousPreTerm > 20) && previousPreTerm != 99))
                    {
                        messages.Create("NL18 02 05A", institutionNumber, previousPreTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NL18 02 05A");
        }

        /*******************************************************************************/

        public override void NL_PreviousSpontaneousAbortions_18_03_05_A(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {
            // NL Checks are redundant with Base level Checks except for when review level = 4 and content Level = A
            if (institutionNumber.Left(1) == "0")
            {
                // Same parse-then-validate pattern, applied to spontaneous abortions with the
                // "NL18 03 05A" key.
                int prevSpontAbort = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);

                if (reproductiveCareLevel == "4")
                {
                    // A non-numeric value is reported before the range test. Numeric values
                    // outside 0–20, other than 99, are reported as well.
                    if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) ||
                                        ((prevSpontAbort < 0 || prevSpontAbort > 20) && prevSpontAbort != 99))
                    {
                        messages.Create("NL18 03 05A", institutionNumber, previousSpontaneousAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NL18 03 05A");
        }

        /*******************************************************************************/

        public override void NL_PreviousTherapeuticAbortions_18_04_05_A(IMessages messages, IFieldEdit institutionNumber,
            string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        {
            // NL Checks are redundant with Base level Checks except for when review level = 4 and content Level = A
            if (institutionNumber.Left(1) == "0")
            {
                // Same parse-then-validate pattern, applied to therapeutic abortions with the
                // "NL18 04 05A" key.
                int prevTherapAbort = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);

                if (reproductiveCareLevel == "4")
                {
                    // Accepts 0–20 or 99; any other numeric value, or any value failing IsNumber,
                    // creates the message.
                    if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) ||
                               ((prevTherapAbort < 0 || prevTherapAbort > 20) && prevTherapAbort != 99))
                    {
                        messages.Create("NL18 04 05A", institutionNumber, previosuTherapeuticAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NL18 04 05A");
        }

        /*******************************************************************************/

        public override void NL_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel,
            IFieldEdit gestationalAge)
        {
            // Based on "NL18 01 05A" but allowing different ranges for NFLD
            if (institutionNumber.Left(1) == "0")
            {
                // Unlike the previous-delivery rules, there is no IsNumber guard here. The outcome
                // depends only on the integer ParseInteger returns.
                int gestAge = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);

                if (reproductiveCareLevel == "4")
                {
                    // Accepts 1–45 or 99. For example, 40 passes, 0 and 46 are reported, and 99
                    // passes.
                    if ((gestAge < 1 || gestAge > 45) && gestAge != 99)
                    {
                        messages.Create("NL18 06 05", institutionNumber, gestationalAge);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NL18 06 05");
        }

        #endregion NL

        #region NS

        /*******************************************************************************/

        public override void NS_RegisterNumber_01_10_16(IMessages messages, IFieldEdit institutionNumber, string institutionType,
            IFieldEdit registerNumber, IFieldEdit entryCode, IFieldEdit admitCategory)
        {
            // All five conditions must hold. The institution type must be exactly "1", and the
            // entry code and admit category comparisons ignore case. Otherwise the not-applicable
            // key is recorded.
            if (
                // NS only
                institutionNumber.Left(1) == "2" &&
                // Acute care
                institutionType == "1" &&
                // Entry code is not ‘S’
                entryCode.ValidateValue.ToUpper() != "S" &&
                // And not R                       
                admitCategory.ValidateValue.ToUpper() != "R" &&
                // Register number value is blank
                registerNumber.ValidateValue.Length == 0)
            {
                messages.Create("NS01 10 16", institutionNumber, registerNumber, entryCode, admitCategory);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NS01 10 16");
            }
        }

        #endregion NS
    }

}
