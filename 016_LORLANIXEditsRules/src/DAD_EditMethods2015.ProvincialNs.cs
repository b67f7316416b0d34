/*
 * Adds the NS-specific edits to the 2015 edit set by overriding base-class edit methods. Each edit
 * tests fields of one abstract and records exactly one outcome per check: a message through
 * messages.Create, listing the fields involved, or the rule's key through
 * AddNotApplicableMessageKey. Every check first requires an institution number starting with "2".
 * Edits on repeating fields take an occurrenceNumber: a positive value checks that 1-based
 * occurrence, zero walks every occurrence and stops at the first message, and a negative value
 * records nothing. A private Check helper returns true when it creates a message, so the caller
 * can stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 2015
    /// Formerly known as Q03 edits
    /// </summary>
    public partial class DAD_EditMethods2015: DAD_EditMethods2014
    {
        #region edits

        #region HealthCareNumber
        /* 
         * NS03 01 09 
         */
        public override void NS_HealthCareNumber_03_01_09_A(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit hcnVersion, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            // The edit applies only when all of these hold: the issuing province is "NS" in any
            // letter case, the submitting province is exactly "NS", the health care number is not
            // the single value "9" or "0", and the entry code is not "S". The entry code is
            // compared case-sensitively.
            if (institutionNumber.Left(1) == "2" && (submittingProvince == "NS") && (provinceIssuingHCN.ValidateValue.ToUpper() == "NS") &&
                 (healthCareNumber.ValidateValue != "9") && (entryCode.ValidateValue != "S") && healthCareNumber.ValidateValue != "0")
            {
                // The number fails if any of these is true: it is not exactly 10 characters, it is
                // not numeric, or it starts with "0". It also fails if the version is longer than
                // 2 characters or IsAlphaSpace rejects it. For example, "0123456789" is 10 numeric
                // characters but still fails on its leading zero.
                if (healthCareNumber.ValidateValue.Length != 10 || hcnVersion.ValidateValue.Length > 2 || !(cCommonMethods.IsAlphaSpace(hcnVersion.ValidateValue))
                    || !(cCommonMethods.IsNumber(healthCareNumber.ValidateValue)) || healthCareNumber.Left(1) == "0")  
                {
                    // Returning here keeps the not-applicable key from also being recorded, so
                    // each call leaves exactly one outcome.
                    messages.Create("NS03 01 09A", new IFieldEdit[] { institutionNumber, healthCareNumber, hcnVersion, provinceIssuingHCN });
                    return;
                }
            }
            // Reached both when the preconditions fail and when the number passes the format
            // checks; both cases count as not applicable.
            messages.AddNotApplicableMessageKey("NS03 01 09A");
        }

        /// <summary>
        /// Uses the same preconditions as 09A, but the test is delegated to
        /// cHealthCareNumberProvincialValidations.Execute. Because it sits last in the &amp;&amp;
        /// chain, Execute runs only after every earlier condition has held.
        /// </summary>
        public override void NS_HealthCareNumber_03_01_09_B(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, IFieldEdit healthCareNumber,
            IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            if (institutionNumber.Left(1) == "2" && (submittingProvince == "NS") && (provinceIssuingHCN.ValidateValue.ToUpper() == "NS") &&
                 (healthCareNumber.ValidateValue != "9") && (entryCode.ValidateValue != "S") && healthCareNumber.ValidateValue != "0"
                 && !(cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue)))
            {
                messages.Create("NS03 01 09B", new IFieldEdit[] { institutionNumber, healthCareNumber, provinceIssuingHCN });
                return;
            }
            messages.AddNotApplicableMessageKey("NS03 01 09B");
        }
        #endregion

        #region Residence Code
        /*
         * NS03 03 16 
         */
        public override void NS_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit entryCode, IFieldEdit admitCategory, IFieldEdit residenceCode)
        {
            // A blank residence code is flagged only for institution type "1", when the entry code
            // is not "S" and the admit category is not "R". Both comparisons are case-sensitive.
            if (institutionNumber.Left(1) == "2" && institutionType == "1" && (entryCode.ValidateValue != "S") && (admitCategory.ValidateValue != "R") && residenceCode.ValidateValue.Length == 0)
            {
                messages.Create("NS03 03 16", new IFieldEdit[] { institutionNumber, entryCode, admitCategory, residenceCode });
                return;
            }
            messages.AddNotApplicableMessageKey("NS03 03 16");
        }
        #endregion

        #region Ancillary
        /*
         * NS03 11 08 
         */
        public override void NS_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11)
        {
            // Any non-empty value is flagged, including one made only of spaces, because only
            // Length is tested.
            if (institutionNumber.Left(1) == "2" && ancillary11.ValidateValue.Length > 0)
            {
                messages.Create("NS03 11 08", new IFieldEdit[] { institutionNumber, ancillary11 });
                return;
            }
            messages.AddNotApplicableMessageKey("NS03 11 08");
        }
        /*
         * NS03 20 05 
         */
        public override void NS_Ancillary_03_20_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20)
        {
            // Membership is an exact string match against the single digits 1 to 8. A blank value,
            // "01" or " 1" therefore all produce the message.
            HashSet<string> st = new HashSet<string>() { "1", "2", "3", "4", "5", "6", "7", "8" };
            if (institutionNumber.Left(1) == "2" && (!st.Contains(ancillary20.ValidateValue)))
            {
                messages.Create("NS03 20 05", new IFieldEdit[] { institutionNumber, ancillary20 });
                return;
            }
            messages.AddNotApplicableMessageKey("NS03 20 05");
        }
        /*
         * NS03 20 16 
         */
        public override void NS_Ancillary_03_20_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
            // Flags ancillary 20 being empty while ancillary 21 and 22 are both filled.
            if (institutionNumber.Left(1) == "2" && (ancillary21.ValidateValue.Length != 0 && ancillary22.ValidateValue.Length != 0) && ancillary20.ValidateValue.Length == 0)
            {
                messages.Create("NS03 20 16", new IFieldEdit[] { institutionNumber, ancillary20, ancillary21, ancillary22 });
                return;
            }
            messages.AddNotApplicableMessageKey("NS03 20 16");
        }
        /*
         * NS03 21 16 
         */
        public override void NS_Ancillary_03_21_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
            // This is the converse of NS03 20 16: ancillary 20 filled while 21 and 22 are both
            // empty. If only one of 21 and 22 is filled, neither edit fires.
            if (institutionNumber.Left(1) == "2" && (ancillary21.ValidateValue.Length == 0 && ancillary22.ValidateValue.Length == 0) && ancillary20.ValidateValue.Length != 0)
            {
                messages.Create("NS03 21 16", new IFieldEdit[] { institutionNumber, ancillary20, ancillary21, ancillary22 });
                return;
            }
            messages.AddNotApplicableMessageKey("NS03 21 16");
        }
        /*
         * NS03 21 06 
         */
        public override void NS_Ancillary_03_21_06(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
            // Runs only when both values are present; a blank value is left to other edits.
            if (institutionNumber.Left(1) == "2" && (ancillary21.ValidateValue.Length > 0 && ancillary22.ValidateValue.Length > 0) )
            {
                // Both start at 0, so a non-numeric value stays 0 and falls below the range check.
                int ans21 = 0, ans22 = 0;

                if (cCommonMethods.IsNumber(ancillary21.ValidateValue))
                    ans21 = cCommonMethods.ParseInteger(ancillary21.ValidateValue);

                if (cCommonMethods.IsNumber(ancillary22.ValidateValue))
                    ans22 = cCommonMethods.ParseInteger(ancillary22.ValidateValue);

                // Each value must lie in 1 to 99 inclusive. For example, "100" parses to 100 and
                // fails, and "ab" stays 0 and fails.
                if (ans21 < 1 || ans21 > 99 || ans22 < 1 || ans22 > 99 )
                {
                    messages.Create("NS03 21 06", new IFieldEdit[] { institutionNumber, ancillary21, ancillary22 });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("NS03 21 06");
        }

        /*
         * NS03 21 51 
         */
        public override void NS_TotalLengthOfStay_03_21_51(IMessages messages, IFieldEdit institutionNumber, string losDays, IFieldEdit admissionDate, IFieldEdit dischargeDate, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
            // The sum is compared only when both dates pass IsDate. Otherwise the edit is not
            // applicable.
            if (institutionNumber.Left(1) == "2" && (cCommonMethods.IsDate(admissionDate.ValidateValue)
                && cCommonMethods.IsDate(dischargeDate.ValidateValue)))
            {
                // A blank or non-numeric ancillary value counts as 0, so it adds nothing to the
                // sum.
                int ans21 = 0, ans22 = 0;

                if (cCommonMethods.IsNumber(ancillary21.ValidateValue))
                    ans21 = cCommonMethods.ParseInteger(ancillary21.ValidateValue);

                if (cCommonMethods.IsNumber(ancillary22.ValidateValue))
                    ans22 = cCommonMethods.ParseInteger(ancillary22.ValidateValue);

                // Example: ancillary 21 "3" and ancillary 22 "4" against losDays "6" gives 7 > 6,
                // so the message is created. A sum of exactly 6 passes.
                if ((ans21 + ans22) > cCommonMethods.ParseInteger(losDays))
                {
                    messages.Create("NS03 21 51", new IFieldEdit[] { institutionNumber, ancillary21, ancillary22, admissionDate, dischargeDate });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("NS03 21 51");
        }

        /*
         * NS03 23 08 
         */
        public override void NS_Ancillary_03_23_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary23)
        {
            // Any non-empty ancillary 23 is flagged, including whitespace.
            if (institutionNumber.Left(1) == "2" && (ancillary23.ValidateValue.Length != 0))
            {
                messages.Create("NS03 23 08", new IFieldEdit[] { institutionNumber, ancillary23});
                return;
            }
            messages.AddNotApplicableMessageKey("NS03 23 08");
        }
        /*
         * NS03 26 08 
         */
        public override void NS_Ancillary_03_26_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
                // Fires only when ancillary 26 and 27 are both filled; either one alone passes.
                if (institutionNumber.Left(1) == "2" && ancillary26.ValidateValue.Length != 0 && ancillary27.ValidateValue.Length != 0)
                {
                    messages.Create("NS03 26 08", new IFieldEdit[] { institutionNumber, ancillary26, ancillary27 });
                    return;
                }
                messages.AddNotApplicableMessageKey("NS03 26 08");
        }
        #endregion

        #region Date Patient Left ED - 04 13 16

        /*
         * NS04 13 16 
         */
        public override void NS_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
            // The entry code is compared case-insensitively to "E". The date must be present for
            // institution type "1".
            if (institutionNumber.Left(1) == "2" && institutionType == "1" && entryCode.ValidateValue.ToUpper() == "E" && datePatientLeftED.ValidateValue.Length == 0)
            {
                messages.Create("NS04 13 16", new IFieldEdit[] { institutionNumber, datePatientLeftED, entryCode });
                return;
            }
            messages.AddNotApplicableMessageKey("NS04 13 16");
        }
        #endregion

        #region Main Patient Service - 07 01 13
        /*
         * NS07 01 13 
         */
        public override void NS_MainPatientService_07_01_13(IMessages messages, IFieldEdit institutionNumber, IFieldEdit mainPatientService, IFieldEdit entryCode)
        {
            // With entry code "S", the service must start with "89" or "98". For example, "8901"
            // passes and "6401" is flagged. Entry codes other than "S" make the edit not
            // applicable.
            if (institutionNumber.Left(1) == "2" && entryCode.ValidateValue.ToUpper() == "S"
                && cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "89"
                && cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "98")
            {
                messages.Create("NS07 01 13", new IFieldEdit[] { institutionNumber, mainPatientService, entryCode });
                return;
            }
            messages.AddNotApplicableMessageKey("NS07 01 13");
        }
        /*
         * NS07 01 52 
         */
        public override void NS_MainPatientService_07_01_52(IMessages messages, IFieldEdit institutionNumber, IFieldEdit mainPatientService, IFieldEdit entryCode)
        {
            // With entry code "N", the service must start with "54" or "97".
            if (institutionNumber.Left(1) == "2" && entryCode.ValidateValue.ToUpper() == "N"
                && cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "54"
                && cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "97")
            {
                messages.Create("NS07 01 52", new IFieldEdit[] { institutionNumber, mainPatientService, entryCode });
                return;
            }
            messages.AddNotApplicableMessageKey("NS07 01 52");
        }
        /*
         * NS07 01 05 
         */
        public override void NS_MainPatientService_07_01_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit mainPatientService, IFieldEdit entryCode)
        {
            // With entry code "R", the service must start with "90" or "98".
            if (institutionNumber.Left(1) == "2" && entryCode.ValidateValue.ToUpper() == "R"
                && cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "90"
                && cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "98")
            {
                messages.Create("NS07 01 05", new IFieldEdit[] { institutionNumber, mainPatientService, entryCode });
                return;
            }
            messages.AddNotApplicableMessageKey("NS07 01 05");
        }
        #endregion

        #region Intervention Provider Number - 11 06 54
        /*
         * NS11 06 54
         */
        public override void NS_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> interventionProviderNumbers
            , List<IFieldEdit> interventionProviderServices, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses
            , List<IFieldEdit> oohIndicators, List<IFieldEdit> preAdmitFlags, List<IFieldEdit> interventionCodes)
        {
            // A positive occurrenceNumber is a 1-based index into every parallel list, so each
            // list needs an element at that position.
            if (occurrenceNumber > 0)
                CheckNS_InterventionProviderNumber_11_06_54(messages, institutionNumber, interventionProviderNumbers[occurrenceNumber - 1], interventionProviderServices[occurrenceNumber - 1]
                    , episodeStartDates[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], preAdmitFlags[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                // Each item's own OccurrenceNumber indexes the sibling lists, so those lists must
                // be ordered by occurrence. The loop breaks after the first message, so at most
                // one NS11 06 54 is created per abstract. Each passing occurrence before it adds a
                // not-applicable key.
                foreach (IFieldEdit item in interventionProviderNumbers)
                {
                    if (CheckNS_InterventionProviderNumber_11_06_54(messages, institutionNumber, item,  interventionProviderServices[item.OccurrenceNumber - 1]
                        , episodeStartDates[item.OccurrenceNumber - 1], interventionAttributeStatuses[item.OccurrenceNumber - 1], oohIndicators[item.OccurrenceNumber - 1], preAdmitFlags[item.OccurrenceNumber - 1], interventionCodes[item.OccurrenceNumber - 1])) { break; }
                }
            }
        }

        /// <summary>
        /// Returns true only when it creates the message; the caller uses this to stop looping.
        /// </summary>
        private bool CheckNS_InterventionProviderNumber_11_06_54(IMessages messages, IFieldEdit institutionNumber, IFieldEdit interventionProviderNumber
            , IFieldEdit interventionProviderService, IFieldEdit episodeStartDate, IFieldEdit interventionAttributeStatus
            , IFieldEdit oohIndicator, IFieldEdit preAdmitFlag, IFieldEdit interventionCode)
        {
            // The check applies only when the episode start date is present and the attribute
            // status does not start with "A". The OOH indicator and pre-admit flag must not be
            // "Y", and the intervention code must not be "CANCELLED"; these last three comparisons
            // ignore case.
            if (institutionNumber.Left(1) == "2" && episodeStartDate.ValidateValue.Length > 0 && interventionAttributeStatus.Left(1) != "A" && oohIndicator.ValidateValue.ToUpper() != "Y"
                 && preAdmitFlag.ValidateValue.ToUpper() != "Y" && interventionCode.ValidateValue.ToUpper() != "CANCELLED")
            {
                // A missing provider number or a missing provider service is enough to fail.
                if ((interventionProviderNumber.ValidateValue.Length == 0 || interventionProviderService.ValidateValue.Length == 0))
                {
                    messages.Create("NS11 06 54", new IFieldEdit[] { institutionNumber, interventionProviderNumber, interventionProviderService, episodeStartDate, interventionAttributeStatus, oohIndicator, interventionCode });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("NS11 06 54");
            return false;
        }
        #endregion

        #region Project Number1 - 16 00 57
        /*
         * NS16 00 57
         */
        public override void NS_ProjectField_16_00_57(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> patientServices, List<IFieldEdit> projectNumbers)
        {
            // An accepted project number on any occurrence satisfies the whole abstract.
            if (projectNumbers.Any(p => p.ValidateValue == "303" || p.ValidateValue == "306" || p.ValidateValue == "308"))
            {
                // A single not-applicable key is recorded whatever occurrenceNumber was passed.
                messages.AddNotApplicableMessageKey("NS16 00 57");
                return;
            }
            // Same dispatch as the other repeating edits, with the project number list driving the
            // loop.
            if (occurrenceNumber > 0)
                CheckNS_ProjectField_16_00_57(messages, institutionNumber, patientServices, projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit item in projectNumbers)
                {
                    if (CheckNS_ProjectField_16_00_57(messages, institutionNumber, patientServices, item) ) { break; }
                }
            }
        }

        /// <summary>
        /// Creates the message when three things hold: the institution is in the set below, at
        /// least one qualifying 64/65 patient service exists, and this project number is not an
        /// accepted one.
        /// </summary>
        private bool CheckNS_ProjectField_16_00_57(IMessages messages, IFieldEdit institutionNumber, List<IFieldEdit> patientServices, IFieldEdit projectNumber)
        {
            if (institutionNumber.Left(1) == "2")
            {
                // icnt counts qualifying patient services; ifound records whether this project
                // number was accepted.
                int icnt = 0;
                bool ifound = false;
                //CIHI updated to more CEDAR sites
                int iPSOccur = 0;
                // Matching is by exact institution number. Any institution outside the set leaves
                // icnt at 0, so it can only be marked not applicable.
                HashSet<string> ht = new HashSet<string>();
                ht.Add("20011");
                ht.Add("20014");
                ht.Add("20018");
                ht.Add("20043");
                ht.Add("20056");
                ht.Add("20067");
                ht.Add("20067");
                ht.Add("20073");
                ht.Add("20077");
                ht.Add("20085");
                ht.Add("20086");
                ht.Add("20087");

                //chemotherapy preparation CEDAR addition
                ht.Add("22071");

                //low-dose metronomic chemotherapy CEDAR addition
                ht.Add("24076");

                ht.Add("22086");

                // Collects the qualifying patient services so they are all reported in the
                // message.
                List<IFieldEdit> lsPSchemo = new List<IFieldEdit>();
                if (ht.Contains(institutionNumber.ValidateValue))
                {
                    foreach (IFieldEdit item in patientServices)
                    {
                        // A one-character piece of the service value, taken by SubString(2, 1) and
                        // parsed as an integer.
                        iPSOccur = cCommonMethods.ParseInteger(item.SubString(2, 1));
                        if (cCommonMethods.Left(item.ValidateValue, 2) == "64" || cCommonMethods.Left(item.ValidateValue, 2) == "65")
                        {
                            // The first occurrence always qualifies. A later occurrence qualifies
                            // only when that parsed character is not 0.
                            if (item.OccurrenceNumber == 1 || (item.OccurrenceNumber > 1 && iPSOccur != 0))
                            {
                                // The service is re-read from the list by its own occurrence
                                // number, so patientServices must be ordered by occurrence.
                                lsPSchemo.Add(patientServices[item.OccurrenceNumber - 1]);
                                icnt++;
                            }

                        }
                    }

                    // When reached from NS_ProjectField_16_00_57, no project number is 303, 306 or
                    // 308, so on that path this does not set ifound.
                    if (projectNumber.ValidateValue == "303" || projectNumber.ValidateValue == "306" || projectNumber.ValidateValue == "308")
                    {
                        ifound = true;
                    }

                }

                // Example: institution "20011" with service "6401" at occurrence 1 and a blank
                // project number gives icnt 1 and ifound false, so the message is created.
                if (icnt > 0 && ifound == false)
                {

                    // The institution and project number are appended after the collected
                    // services, so the message lists them last.
                    lsPSchemo.Add(institutionNumber);
                    lsPSchemo.Add(projectNumber);

                    messages.Create("NS16 00 57", lsPSchemo.ToArray());
                    return true;
                }

            }
            messages.AddNotApplicableMessageKey("NS16 00 57");
            return false;
        }

        #endregion

        #region Project Number1 - 16 01 16
        /*
         * NS16 01 16
         */
        public override void NS_ProjectField1_16_01_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit patientService, List<IFieldEdit> projectField1, List<IFieldEdit> projectField18, List<IFieldEdit> projectField19, List<IFieldEdit> projectField20, List<IFieldEdit> projectNumbers)
        {
            // The single patientService is shared by every occurrence. Only the project field
            // lists are indexed by occurrence.
            if (occurrenceNumber > 0)
                CheckNS_ProjectField1_16_01_16(messages, institutionNumber, patientService, projectField1[occurrenceNumber - 1], projectField18[occurrenceNumber - 1], projectField19[occurrenceNumber - 1], projectField20[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit item in projectField1)
                {
                    if (CheckNS_ProjectField1_16_01_16(messages, institutionNumber, patientService, item, projectField18[item.OccurrenceNumber - 1], projectField19[item.OccurrenceNumber - 1], projectField20[item.OccurrenceNumber - 1], projectNumbers[item.OccurrenceNumber - 1])) { break; }
                }
            }
        }

        private bool CheckNS_ProjectField1_16_01_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit patientService, IFieldEdit projectField1, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectNumber)
        {
            // Fires for project 303 when field 1 is empty while fields 18, 19 and 20 are all
            // filled.
            if (institutionNumber.Left(1) == "2" && projectNumber.ValidateValue == "303" && projectField1.ValidateValue.Length == 0 && projectField18.ValidateValue.Length != 0
                && projectField19.ValidateValue.Length != 0 && projectField20.ValidateValue.Length != 0)
            {
                // Only services whose first two characters are "64" or "65" are flagged; any other
                // service makes the check not applicable.
                if (cCommonMethods.Left(patientService.ValidateValue, 2) == "64" || cCommonMethods.Left(patientService.ValidateValue, 2) == "65")
                {
                    messages.Create("NS16 01 16", new IFieldEdit[] { institutionNumber, patientService, projectField1, projectField18, projectField19, projectField20, projectNumber });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("NS16 01 16");
            return false;
        }


        /*
         * NS16 01 16B
         */
        public override void NS_ProjectField1_16_01_16_B(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit patientService, List<IFieldEdit> projectField1, List<IFieldEdit> projectField2, List<IFieldEdit> projectNumbers)
        {
            // Same dispatch pattern, with projectField1 driving the loop and projectField2 and
            // projectNumbers aligned to it by occurrence.
            if (occurrenceNumber > 0)
                CheckNS_ProjectField1_16_01_16_B(messages, institutionNumber, patientService, projectField1[occurrenceNumber - 1], projectField2[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit item in projectField1)
                {
                    if (CheckNS_ProjectField1_16_01_16_B(messages, institutionNumber, patientService, item, projectField2[item.OccurrenceNumber - 1], projectNumbers[item.OccurrenceNumber - 1])) { break; }
                }
            }
        }

        private bool CheckNS_ProjectField1_16_01_16_B(IMessages messages, IFieldEdit institutionNumber, IFieldEdit patientService, IFieldEdit projectField1, IFieldEdit projectField2, IFieldEdit projectNumber)
        {
            // Fires for project 303 when fields 1 and 2 are both empty.
            if (institutionNumber.Left(1) == "2" && projectNumber.ValidateValue == "303" && projectField1.ValidateValue.Length == 0 && projectField2.ValidateValue.Length == 0)
            {
                if (cCommonMethods.Left(patientService.ValidateValue, 2) == "64" || cCommonMethods.Left(patientService.ValidateValue, 2) == "65")
                {
                    messages.Create("NS16 01 16B", new IFieldEdit[] { institutionNumber, patientService, projectField1, projectField2, projectNumber });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("NS16 01 16B");
            return false;
        }


        /*
         * NS16 01 16C
         */
        public override void NS_ProjectField1_16_01_16_C(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit patientService, List<IFieldEdit> projectField1, List<IFieldEdit> projectNumbers)
        {
            // Same dispatch pattern, with projectField1 driving the loop.
            if (occurrenceNumber > 0)
                CheckNS_ProjectField1_16_01_16_C(messages, institutionNumber, patientService, projectField1[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit item in projectField1)
                {
                    if (CheckNS_ProjectField1_16_01_16_C(messages, institutionNumber, patientService, item, projectNumbers[item.OccurrenceNumber - 1])) { break; }
                }
            }
        }

        private bool CheckNS_ProjectField1_16_01_16_C(IMessages messages, IFieldEdit institutionNumber, IFieldEdit patientService, IFieldEdit projectField1, IFieldEdit projectNumber)
        {
            // Only field 1 being empty is required. Any record that fails NS16 01 16 or NS16 01
            // 16B for project 303 therefore fails this edit too.
            if (institutionNumber.Left(1) == "2" && projectNumber.ValidateValue == "303" && projectField1.ValidateValue.Length == 0 )
            {
                if (cCommonMethods.Left(patientService.ValidateValue, 2) == "64" || cCommonMethods.Left(patientService.ValidateValue, 2) == "65")
                {
                    messages.Create("NS16 01 16C", new IFieldEdit[] { institutionNumber, patientService, projectField1, projectNumber });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("NS16 01 16C");
            return false;
        }

        #endregion

        #region Project Number2 - 16 02 16
        /*
         * NS16 02 16 
         */
        public override void NS_ProjectField1_16_02_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit patientService
            , List<IFieldEdit> projectField2, List<IFieldEdit> projectField21, List<IFieldEdit> projectField22, List<IFieldEdit> projectField23, List<IFieldEdit> projectField24, List<IFieldEdit> projectNumbers)
        {
            // Same dispatch pattern; projectField2 drives the loop, and fields 21 to 24 and
            // projectNumbers are read at the same occurrence.
            if (occurrenceNumber > 0)
                CheckNS_ProjectField1_16_02_16(messages, institutionNumber, patientService, projectField2[occurrenceNumber - 1], projectField21[occurrenceNumber - 1], projectField22[occurrenceNumber - 1], projectField23[occurrenceNumber - 1], projectField24[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit item in projectField2)
                {
                    if (CheckNS_ProjectField1_16_02_16(messages, institutionNumber, patientService, item, projectField21[item.OccurrenceNumber - 1], projectField22[item.OccurrenceNumber - 1], projectField23[item.OccurrenceNumber - 1], projectField24[item.OccurrenceNumber - 1], projectNumbers[item.OccurrenceNumber - 1])) { break; }
                }
            }
        }

        private bool CheckNS_ProjectField1_16_02_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit patientService, IFieldEdit projectField2, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24, IFieldEdit projectNumber)
        {
            // Fires for project 303 when field 2 is empty while fields 21, 22, 23 and 24 are all
            // filled, and only for 64/65 services.
            if (institutionNumber.Left(1) == "2" && projectNumber.ValidateValue == "303" && projectField2.ValidateValue.Length == 0 && projectField21.ValidateValue.Length != 0
                && projectField22.ValidateValue.Length != 0 && projectField23.ValidateValue.Length != 0 && projectField24.ValidateValue.Length != 0)
            {
                if (cCommonMethods.Left(patientService.ValidateValue, 2) == "64" || cCommonMethods.Left(patientService.ValidateValue, 2) == "65")
                {
                    messages.Create("NS16 02 16", new IFieldEdit[] { institutionNumber, patientService, projectField21, projectField22, projectField23, projectField24, projectNumber });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("NS16 02 16");
            return false;
        }
        #endregion

        #region Project Number1 - 16 18 06
        /*
        * NS16 18 06
        */
        public override void NS_ProjectField1_16_18_06(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectField18, List<IFieldEdit> projectField19, List<IFieldEdit> projectField20, List<IFieldEdit> projectNumbers)
        {
            // Same dispatch; projectField18 drives the loop, and the helper's true result stops it
            // at the first message.
            if (occurrenceNumber > 0)
                CheckNS_ProjectField1_16_18_06(messages, institutionNumber, projectField18[occurrenceNumber - 1], projectField19[occurrenceNumber - 1], projectField20[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit item in projectField18)
                {
                    if (CheckNS_ProjectField1_16_18_06(messages, institutionNumber, item, projectField19[item.OccurrenceNumber - 1], projectField20[item.OccurrenceNumber - 1], projectNumbers[item.OccurrenceNumber - 1])) { break; }
                }
            }
        }
        #endregion
        #endregion

    }
}
