/*
 * Applies province-specific validation rules to a record's fields, with one public override per
 * rule, and records each outcome on the shared IMessages object. Each rule ends in one of two
 * ways: if the data breaks the rule, messages.Create is called with the rule key and the fields
 * involved and the method returns early; otherwise messages.AddNotApplicableMessageKey is called
 * with the same key. Rules over repeating data take an occurrenceNumber. A positive value checks
 * that one 1-based occurrence, zero walks every occurrence through a private Check helper that
 * returns true on error and stops the walk, and a negative value records nothing. Several
 * overrides in the BC region have empty bodies, so they record neither outcome.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class contains all the edit checks used by version 15 of the programs
    /// </summary>
    public partial class DAD_EditMethods2015 : DAD_EditMethods2014
    {
        #region SK Province Specific Edit Checks

        #region 03 Ancillary Codes
        /// <summary>
        /// SK-specific change
        /// </summary>
        public override void SK_Ancillary_03_16_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary23, IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
            // Only institution numbers whose first character is 7 are checked; any other
            // institution falls through to the not-applicable key.
            if (institutionNumber.Left(1) == "7")
            {
                // The rule is broken by presence, not content: any one of the twelve ancillary
                // fields 16 to 27 holding a value, such as ancillary20 alone, is enough.
                if (ancillary16.ValidateValue.Length > 0
                || ancillary17.ValidateValue.Length > 0
                || ancillary18.ValidateValue.Length > 0
                || ancillary19.ValidateValue.Length > 0
                || ancillary20.ValidateValue.Length > 0
                || ancillary21.ValidateValue.Length > 0
                || ancillary22.ValidateValue.Length > 0
                || ancillary23.ValidateValue.Length > 0
                || ancillary24.ValidateValue.Length > 0
                || ancillary25.ValidateValue.Length > 0
                || ancillary26.ValidateValue.Length > 0
                || ancillary27.ValidateValue.Length > 0)
                {
                    // All twelve fields are attached to the message, so whichever one is filled is
                    // among them.
                    messages.Create("SK03 16 08", institutionNumber, ancillary16, ancillary17, ancillary18, ancillary19, ancillary20, ancillary21, ancillary22, ancillary23, ancillary24, ancillary25, ancillary26, ancillary27);
                    // The return keeps the not-applicable key from also being recorded for a
                    // record that has already failed; every rule below follows the same pattern.
                    return;
                }
            }
            // Reached both when the institution is out of scope and when all twelve fields are
            // empty.
            messages.AddNotApplicableMessageKey("SK03 16 08");
        }
        #endregion

        #region 04 Administrative
        /// <summary>
        /// Flags a record at an institution starting with 7 with institution type 1 and entry code
        /// E where the date the patient left is blank.
        /// </summary>
        public override void SK_DatePatientLeft_04_13_16(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
            // The entry code is upper-cased first, so e and E both qualify, while institutionType
            // is compared as an exact string.
            if (institutionNumber.Left(1) == "7" && institutionType == "1" && entryCode.ValidateValue.ToUpper() == "E" && datePatientLeftED.ValidateValue.Length == 0)
            {
                messages.Create("SK04 13 16", institutionNumber, datePatientLeftED, entryCode);
                return;
            }
            messages.AddNotApplicableMessageKey("SK04 13 16");
        }
        #endregion

        #region 11 Intervention
        /// <summary>
        /// The lists are parallel and 1-based by occurrence: entry k-1 of each list belongs to
        /// occurrence k, so every list needs an entry for each occurrence number used.
        /// </summary>
        public override void SK_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices,
            List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> preAdmitFlags, List<IFieldEdit> interventionCodes)
        {
            //Finish off the function unless a message is returned.
            if (occurrenceNumber > 0)
            {
                // A single occurrence is checked here and the helper's return value is ignored,
                // because the helper has already recorded either the error or the not-applicable
                // key.
                CheckSK_InterventionProviderNumber_11_06_54(messages, institutionNumber, interventionProviderNumbers[occurrenceNumber - 1], interventionProviderServices[occurrenceNumber - 1],
                    episodeStartDates[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1],
                    preAdmitFlags[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1]);
            }
            //Go through each occurrence of the intervention and stop after writing an error for an occurrence.
            else if (occurrenceNumber == 0)
            {
                // The loop walks the provider number list. The matching entries of the other lists
                // come from each item's own OccurrenceNumber, not its loop position, so an item
                // with OccurrenceNumber 3 reads index 2 of every other list.
                foreach (IFieldEdit interventionProviderNumber in interventionProviderNumbers)
                {
                    // The first failing occurrence stops the loop, so at most one SK11 06 54 error
                    // is created per call. Each passing occurrence before it has already added the
                    // not-applicable key, so a record whose occurrence 3 fails gets that key twice
                    // and then the error.
                    if (CheckSK_InterventionProviderNumber_11_06_54(messages, institutionNumber, interventionProviderNumber, interventionProviderServices[interventionProviderNumber.OccurrenceNumber - 1],
                        episodeStartDates[interventionProviderNumber.OccurrenceNumber - 1], interventionAttributeStatuses[interventionProviderNumber.OccurrenceNumber - 1],
                        oohIndicators[interventionProviderNumber.OccurrenceNumber - 1], preAdmitFlags[interventionProviderNumber.OccurrenceNumber - 1],
                        interventionCodes[interventionProviderNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        //------------------------------------------------------------------
        private bool CheckSK_InterventionProviderNumber_11_06_54(IMessages messages, IFieldEdit institutionNumber, IFieldEdit interventionProviderNumber,
            IFieldEdit interventionProviderService, IFieldEdit episodeStartDate, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator, IFieldEdit preAdmitFlag, IFieldEdit interventionCode)
        {
            // The rule applies only when the episode start date is filled, the attribute status
            // does not start with A, neither the OOH indicator nor the pre-admit flag is Y in
            // either case, and the intervention code is not CANCELLED in any letter case.
            if (institutionNumber.Left(1) == "7" && episodeStartDate.ValidateValue.Length > 0
                && interventionAttributeStatus.Left(1) != "A" && oohIndicator.ValidateValue.ToUpper() != "Y"
                && preAdmitFlag.ValidateValue.ToUpper() != "Y" && interventionCode.ValidateValue.ToUpper() != "CANCELLED")
            {
                // Within scope, the provider number and the provider service must both be present;
                // a blank in either one is an error.
                if(interventionProviderNumber.ValidateValue.Length == 0 || interventionProviderService.ValidateValue.Length == 0)
                {
                    messages.Create("SK11 06 54", institutionNumber, interventionProviderNumber, interventionProviderService,
                        episodeStartDate, interventionAttributeStatus, oohIndicator, interventionCode);
                    // True tells the zero-occurrence loop in the caller to stop checking further
                    // occurrences.
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("SK11 06 54");
            // False lets the caller move on to the next occurrence.
            return false;
        }
        #endregion

        #region 16 Project
        /// <summary>
        /// Checks a single set of project fields, not lists, for institutions starting with 7.
        /// </summary>
        public override void SK_ProjectField16_16_16_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField16,
            IFieldEdit projectDataField17, IFieldEdit projectDataField18, IFieldEdit projectDataField19, IFieldEdit projectDataField20)
        {
            // The project number must equal the exact string 225, so 0225 or 225 with spaces does
            // not match. The error needs all five data fields 16 to 20 to be empty, so any one
            // filled field avoids it.
            if (institutionNumber.Left(1) == "7" && projectNumber.ValidateValue == "225" && projectDataField16.ValidateValue.Length == 0 && projectDataField17.ValidateValue.Length == 0
                && projectDataField18.ValidateValue.Length == 0 && projectDataField19.ValidateValue.Length == 0 && projectDataField20.ValidateValue.Length == 0)
            {
                // The project number and all five empty fields are attached, so the message shows
                // every field the rule looked at.
                messages.Create("SK16 16 16", institutionNumber, projectNumber, projectDataField16, projectDataField17, projectDataField18, projectDataField19, projectDataField20);
                return;
            }
            messages.AddNotApplicableMessageKey("SK16 16 16");
        }

        /// <summary>
        /// Dispatches like the intervention rule: a positive number selects one 1-based entry, and
        /// zero walks the list and stops at the first error.
        /// </summary>
        public override void SK_ProjectNumber_16_99_08(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectNumbers)
        {
            //Finish off the function unless a message is returned.
            if (occurrenceNumber > 0)
            {
                // The helper takes institutionType before institutionNumber, the reverse of this
                // method's own parameter order, so the arguments are swapped here.
                CheckSK_ProjectNumber_16_99_08(messages, institutionType, institutionNumber, projectNumbers[occurrenceNumber - 1]);
            }
            //Go through each occurrence of the intervention and stop after writing an error for an occurrence.
            else if (occurrenceNumber == 0)
            {
                // List items are passed directly, so no other list has to be aligned by
                // OccurrenceNumber.
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckSK_ProjectNumber_16_99_08(messages, institutionType,institutionNumber, projectNumber))
                        break;
                }
            }
        }

        //------------------------------------------------------------------
        private bool CheckSK_ProjectNumber_16_99_08(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber)
        {
            // Project 225 is an error at any institution starting with 7 whose type is anything
            // other than A; type A with project 225 passes.
            if (institutionNumber.Left(1) == "7" && institutionType != "A" && projectNumber.ValidateValue == "225")
            {
                // Only the institution and the project number are attached to this message.
                messages.Create("SK16 99 08", institutionNumber, projectNumber);
                return true;
            }
            messages.AddNotApplicableMessageKey("SK16 99 08");
            return false;
        }
        #endregion

        #region 18 Reproductive Care
        /// <summary>
        /// A level 3 range check on the previous term deliveries count; the four rules after it
        /// repeat the same test for other counts under their own keys.
        /// </summary>
        public override void SK_PreviousTermDeliveries_18_01_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            if (institutionNumber.Left(1) == "7")
            {
                // The value is parsed before the care level is tested, but it is only used inside
                // the level 3 branch.
                int iReproductiveCareValue = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
                // reproductiveCareLevel is matched as an exact string, so only 3 reaches the range
                // test; level 4 is handled by the _B rules further down.
                if (reproductiveCareLevel == "3")
                {
                    // Because && binds tighter than ||, this reads as not numeric, or outside 0 to
                    // 20 and not 99. For example, 7 and 99 pass, 21 fails because it is above 20
                    // and not 99, and a value failing IsNumber is an error whatever it parses to.
                    if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) || (iReproductiveCareValue < 0 || iReproductiveCareValue > 20) && iReproductiveCareValue != 99)
                    {
                        messages.Create("SK18 01 05", institutionNumber, previousTermDeliveries);
                        return;
                    }
                }
            }
            // Recorded for institutions not starting with 7, for care levels other than 3, and for
            // values that pass the range test.
            messages.AddNotApplicableMessageKey("SK18 01 05");
        }

        //------------------------------------------------------------------
        public override void SK_PreviousPreTermDeliveries_18_02_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            // Same structure as the term deliveries rule above, reported under SK18 02 05 for
            // previous pre-term deliveries.
            if (institutionNumber.Left(1) == "7")
            {
                int iReproductiveCareValue = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
                if (reproductiveCareLevel == "3")
                {
                    // Accepted values are whole numbers from 0 to 20 plus 99; any other value that
                    // passes IsNumber, such as 30, creates the error.
                    if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) || (iReproductiveCareValue < 0 || iReproductiveCareValue > 20) && iReproductiveCareValue != 99)
                    {
                        messages.Create("SK18 02 05", institutionNumber, previousPreTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("SK18 02 05");
        }

        //------------------------------------------------------------------
        public override void SK_NumberPreviousSpontaneousAbortions_18_03_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit numberPreviousSpontaneousAbortions)
        {
            // Same level 3 range check, here for previous spontaneous abortions.
            if (institutionNumber.Left(1) == "7")
            {
                int iReproductiveCareValue = cCommonMethods.ParseInteger(numberPreviousSpontaneousAbortions.ValidateValue);
                if (reproductiveCareLevel == "3")
                {
                    if (!cCommonMethods.IsNumber(numberPreviousSpontaneousAbortions.ValidateValue) || (iReproductiveCareValue < 0 || iReproductiveCareValue > 20) && iReproductiveCareValue != 99)
                    {
                        messages.Create("SK18 03 05", institutionNumber, numberPreviousSpontaneousAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("SK18 03 05");
        }

        //------------------------------------------------------------------
        public override void SK_NumberPreviousTherapeuticAbortions_18_04_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit numberPreviousTherapeuticAbortions)
        {
            // Same level 3 range check, here for previous therapeutic abortions.
            if (institutionNumber.Left(1) == "7")
            {
                int iReproductiveCareValue = cCommonMethods.ParseInteger(numberPreviousTherapeuticAbortions.ValidateValue);
                if (reproductiveCareLevel == "3")
                {
                    if (!cCommonMethods.IsNumber(numberPreviousTherapeuticAbortions.ValidateValue) || (iReproductiveCareValue < 0 || iReproductiveCareValue > 20) && iReproductiveCareValue != 99)
                    {
                        messages.Create("SK18 04 05", institutionNumber, numberPreviousTherapeuticAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("SK18 04 05");
        }

        //------------------------------------------------------------------
        public override void SK_NumberPreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit numberPreviousLiveBirths)
        {
            // Same level 3 range check, here for previous live births.
            if (institutionNumber.Left(1) == "7")
            {
                int iReproductiveCareValue = cCommonMethods.ParseInteger(numberPreviousLiveBirths.ValidateValue);
                if (reproductiveCareLevel == "3")
                {
                    if (!cCommonMethods.IsNumber(numberPreviousLiveBirths.ValidateValue) || (iReproductiveCareValue < 0 || iReproductiveCareValue > 20) && iReproductiveCareValue != 99)
                    {
                        messages.Create("SK18 05 05", institutionNumber, numberPreviousLiveBirths);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("SK18 05 05");
        }

        //------------------------------------------------------------------
        public override void SK_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
        {
            // The message is created when the delivery time is anything IsTimeUnknown does not
            // accept. At level 3, a recorded clock time is therefore the error case and the
            // unknown value is the pass case.
            if (institutionNumber.Left(1) == "7" && reproductiveCareLevel == "3" && !cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue))
            {
                messages.Create("SK18 07 05", institutionNumber, deliveryTime);
                return;
            }
            messages.AddNotApplicableMessageKey("SK18 07 05");
        }

        //------------------------------------------------------------------
        public override void SK_BreastfeedingDischarge_18_09_16(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit breastfeedingDischarge)
        {
            // At level 3 a blank breastfeeding-at-discharge field is an error; any non-empty value
            // passes with no further check.
            if (institutionNumber.Left(1) == "7" && reproductiveCareLevel == "3" && breastfeedingDischarge.ValidateValue.Length == 0)
            {
                messages.Create("SK18 09 16", institutionNumber, breastfeedingDischarge);
                return;
            }
            messages.AddNotApplicableMessageKey("SK18 09 16");
        }

        //------------------------------------------------------------------
        public override void SK_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            // Level 4 version of the previous term deliveries rule, with the same 0 to 20 or 99
            // range, reported under SK18 01 05B.
            if (institutionNumber.Left(1) == "7")
            {
                int iReproductiveCareValue = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
                // Only level 4 reaches the range test here; a level 3 record gets this rule's
                // not-applicable key and is judged by the rule without the _B suffix.
                if (reproductiveCareLevel == "4")
                {
                    if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) || (iReproductiveCareValue < 0 || iReproductiveCareValue > 20) && iReproductiveCareValue != 99)
                    {
                        messages.Create("SK18 01 05B", institutionNumber, previousTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("SK18 01 05B");
        }

        //------------------------------------------------------------------
        public override void SK_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            // Level 4 counterpart of the pre-term deliveries rule, reported under SK18 02 05B.
            if (institutionNumber.Left(1) == "7")
            {
                int iReproductiveCareValue = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
                if (reproductiveCareLevel == "4")
                {
                    if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) || (iReproductiveCareValue < 0 || iReproductiveCareValue > 20) && iReproductiveCareValue != 99)
                    {
                        messages.Create("SK18 02 05B", institutionNumber, previousPreTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("SK18 02 05B");
        }

        //------------------------------------------------------------------
        public override void SK_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {
            // Level 4 counterpart of the spontaneous abortions rule, reported under SK18 03 05B.
            if (institutionNumber.Left(1) == "7")
            {
                int iReproductiveCareValue = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
                if (reproductiveCareLevel == "4")
                {
                    if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) || (iReproductiveCareValue < 0 || iReproductiveCareValue > 20) && iReproductiveCareValue != 99)
                    {
                        messages.Create("SK18 03 05B", institutionNumber, previousSpontaneousAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("SK18 03 05B");
        }

        //------------------------------------------------------------------
        public override void SK_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        {
            // Level 4 counterpart of the therapeutic abortions rule, reported under SK18 04 05B.
            if (institutionNumber.Left(1) == "7")
            {
                int iReproductiveCareValue = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);
                if (reproductiveCareLevel == "4")
                {
                    if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) || (iReproductiveCareValue < 0 || iReproductiveCareValue > 20) && iReproductiveCareValue != 99)
                    {
                        messages.Create("SK18 04 05B", institutionNumber, previosuTherapeuticAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("SK18 04 05B");
        }

        //------------------------------------------------------------------
        public override void SK_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
        {
            // A level 4 gestational age check, using a wider range than the count rules above.
            if (institutionNumber.Left(1) == "7")
            {
                // Unlike the count rules, there is no IsNumber test, so the outcome for a
                // non-numeric value depends entirely on what ParseInteger returns for it.
                int iReproductiveCareValue = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
                if (reproductiveCareLevel == "4")
                {
                    //The Gestational Age has to be between 1 and 45 with another reasonable exception of 99
                    if ((iReproductiveCareValue < 1 || iReproductiveCareValue > 45) && iReproductiveCareValue != 99)
                    {
                        // Reached for values such as 0 or 46; 1, 45 and 99 all pass.
                        messages.Create("SK18 06 05", institutionNumber, gestationalAge);
                        return;
                    }
                }
            }
            // Also reached for institutions not starting with 7 and for care levels other than 4.
            messages.AddNotApplicableMessageKey("SK18 06 05");
        }
        #endregion


        #endregion

        #region BC Province Specific Edit Checks

        #region 03 Ancillary Codes
        //------------------------------------------------------------------
        public override void BC_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14)
        {
            //No edit checks for this province. Edit is to be voided now.
        }

        //------------------------------------------------------------------
        public override void BC_Ancillary_03_16_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary23, IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
            //No edit checks for this province. Edit is to be voided now.
        }
        #endregion

        #region 04 Administrative
        //------------------------------------------------------------------
        public override void BC_MainPatientService_07_01_57_C(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, int ageYears, IFieldEdit mainPatientService)
        {
            //No edit checks for this province. Edit is to be voided now.
        }

        //------------------------------------------------------------------
        public override void BC_MainPatientService_07_01_57_D(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, int ageYears, IFieldEdit mainPatientService)
        {
            //No edit checks for this province. Edit is to be voided now.
        }

        //------------------------------------------------------------------
        public override void BC_HealthCareNumber_03_01_09_B_2015(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit hcnVersion, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            //if health care number is not 0, 8 or 9, entry code is not S and provinceIssuingHCN=bc then health care number must be 10 digits not starting with 0 and hcn version must be alpha or blank
            if (institutionNumber.Left(1) == "9" && submittingProvince == "BC" && provinceIssuingHCN.ValidateValue.ToUpper() == "BC" && healthCareNumber.ValidateValue != "9"
                && entryCode.ValidateValue != "S" && healthCareNumber.ValidateValue != "0" && healthCareNumber.ValidateValue != "8" && healthCareNumber.ValidateValue != "9")
            {
                // Scope is an institution starting with 9, submittingProvince BC, an issuing
                // province of BC in any case, and entry code not S (a case-sensitive compare).
                // Within it, the number must be exactly 10 digits, not start with 0 and not equal
                // 9999999999, and the version must be at most 2 characters and pass IsAlphaSpace.
                // For example, 0123456789 fails on its leading zero and 123456789 fails on length.
                if (healthCareNumber.ValidateValue.Length != 10 || hcnVersion.ValidateValue.Length > 2 || !cCommonMethods.IsAlphaSpace(hcnVersion.ValidateValue)
                    || !cCommonMethods.IsNumber(healthCareNumber.ValidateValue) || healthCareNumber.Left(1) == "0" || healthCareNumber.ValidateValue == "9999999999")
                {
                    // The message carries the number, version and issuing province, but not the
                    // entry code.
                    messages.Create("BC03 01 09B", institutionNumber, healthCareNumber, hcnVersion, provinceIssuingHCN);
                    return;
                }
            }
            // Recorded both for records outside the scope test and for numbers and versions that
            // meet every format rule.
            messages.AddNotApplicableMessageKey("BC03 01 09B");
        }
        #endregion

        #region 04 Administrative
        //------------------------------------------------------------------
        public override void BC_ReadmissionCode_04_08_16(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit admitCategory, IFieldEdit readmissionCode)
        {
            //No edit checks for this province. Edit is to be voided now.
        }

        //------------------------------------------------------------------
        public override void BC_DatePatientLeftED_04_13_16_B(IMessages messages, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit datePatientleftED)
        {
            // Institutions starting with 9 with entry code E in either case must have the date the
            // patient left filled. Unlike SK04 13 16, institution type is not considered.
            if (institutionNumber.Left(1) == "9" && entryCode.ValidateValue.ToUpper() == "E" && datePatientleftED.ValidateValue.Length == 0)
            {
                messages.Create("BC04 13 16B", institutionNumber, entryCode, datePatientleftED);
                return;
            }
            messages.AddNotApplicableMessageKey("BC04 13 16B");
        }
        #endregion

        #region 07 Patient Service
        /// <summary>
        /// Dispatches by occurrence like the other list rules; only one list is passed, so no
        /// cross-list alignment is needed.
        /// </summary>
        public override void BC_MainPatientService_07_01_08(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> patientService)
        {
            //Finish off the function unless a message is returned.
            if (occurrenceNumber > 0)
            {
                // A positive occurrenceNumber k selects patientService[k-1].
                CheckBC_MainPatientService_07_01_08(messages, institutionNumber, patientService[occurrenceNumber-1]);
            }
            //Go through each occurrence of the intervention and stop after writing an error for an occurrence.
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit mainPatientService in patientService)
                {
                    // Stops at the first patient service that fails; each passing service before
                    // it has already added the not-applicable key.
                    if (CheckBC_MainPatientService_07_01_08(messages, institutionNumber, mainPatientService))
                        break;
                }
            }
        }

        //---------------------------------------------------------------------
        private bool CheckBC_MainPatientService_07_01_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit patientService)
        {
            // Both sets are rebuilt on every call, so once per occurrence when looping. Together
            // they list the exact institution numbers exempt from this rule.
            HashSet<string> bcInstitutions = new HashSet<string> { "90136", "90202", "90301", "90302", "90303", "90401", "90501", "90601", "90603", "90604", "90703", "94114", "94119"}; 
            HashSet<string> tmaInstitutions = new HashSet<string> { "90102", "90112", "90116", "90131", "90135" };
            // It is an error when an institution starting with 9 and in neither set reports a
            // patient service whose first two characters are 76. Set membership is an exact match
            // on the whole institution number, so any surrounding spaces prevent a match.
            if (institutionNumber.Left(1) == "9" && cCommonMethods.Left(patientService.ValidateValue,2) == "76" && !bcInstitutions.Contains(institutionNumber.ValidateValue)
                && !tmaInstitutions.Contains(institutionNumber.ValidateValue))
            {
                // Only the institution and the offending patient service are attached.
                messages.Create("BC07 01 08", institutionNumber, patientService); 
                return true;
            }
            messages.AddNotApplicableMessageKey("BC07 01 08");
            // False lets the caller go on to the next patient service.
            return false;
        }
        #endregion

        #region 16 Project
        //...................................................................
        public override void BC_ProjectField16_16_16_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectDataField16, List<IFieldEdit> projectNumber, List<IFieldEdit> projectDataField17, List<IFieldEdit> projectDataField18, List<IFieldEdit> projectDataField19, List<IFieldEdit> projectDataField20)
        {
            //Finish off the function unless a message is returned.
            if (occurrenceNumber > 0)
            {
                // The public signature lists projectDataField16 before projectNumber, while the
                // helper expects projectNumber first, so the arguments are reordered here.
                CheckBC_ProjectField16_16_16_16(messages, institutionNumber, institutionType, projectNumber[occurrenceNumber - 1], projectDataField16[occurrenceNumber - 1],
                    projectDataField17[occurrenceNumber - 1], projectDataField18[occurrenceNumber - 1], projectDataField19[occurrenceNumber - 1], projectDataField20[occurrenceNumber - 1]);
            }
            //Go through each occurrence of the intervention and stop after writing an error for an occurrence.
            else if (occurrenceNumber == 0)
            {
                // The loop runs over the data field 16 list. The loop variable named ProjectNumber
                // holds a field 16 item, which is passed as the helper's projectDataField16
                // argument, and its OccurrenceNumber picks the matching project number and fields
                // 17 to 20.
                foreach (IFieldEdit ProjectNumber in projectDataField16)
                {
                    if (CheckBC_ProjectField16_16_16_16(messages, institutionNumber, institutionType, projectNumber[ProjectNumber.OccurrenceNumber - 1], ProjectNumber,
                        projectDataField17[ProjectNumber.OccurrenceNumber - 1], projectDataField18[ProjectNumber.OccurrenceNumber - 1],
                        projectDataField19[ProjectNumber.OccurrenceNumber - 1], projectDataField20[ProjectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        //------------------------------------------------------------------
        private bool CheckBC_ProjectField16_16_16_16(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit projectNumber,
            IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField18, IFieldEdit projectDataField19, IFieldEdit projectDataField20)
        {
            // Only type A institutions starting with 9 on project 225 are checked, the reverse of
            // the type test in SK16 99 08. The error needs all five data fields to be empty.
            if (institutionNumber.Left(1) == "9" && institutionType == "A" && projectNumber.ValidateValue == "225" && projectDataField16.ValidateValue.Length == 0
                && projectDataField17.ValidateValue.Length == 0 && projectDataField18.ValidateValue.Length == 0 && projectDataField19.ValidateValue.Length == 0 && projectDataField20.ValidateValue.Length == 0)
            {
                messages.Create("BC16 16 16", institutionNumber, projectNumber, projectDataField16, projectDataField17, projectDataField18, projectDataField19, projectDataField20);
                return true;
            }
            // Recorded for out-of-scope occurrences and for project 225 occurrences with at least
            // one data field filled.
            messages.AddNotApplicableMessageKey("BC16 16 16");
            return false;
        }

        //...................................................................
        public override void BC_ProjectField16_16_21(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16, List<IFieldEdit> projectDataField17, List<IFieldEdit> projectDataField18, List<IFieldEdit> projectDataField19, List<IFieldEdit> projectDataField20)
        {
            //Finish off the function unless a message is returned.
            if (occurrenceNumber > 0)
            {
                // A positive occurrenceNumber k takes index k-1 from each of the six lists, so
                // every list must have at least k entries.
                CheckBC_ProjectField16_16_21(messages, institutionNumber, institutionType, projectNumbers[occurrenceNumber-1], projectDataField16[occurrenceNumber-1], 
                    projectDataField17[occurrenceNumber-1], projectDataField18[occurrenceNumber-1], projectDataField19[occurrenceNumber-1], projectDataField20[occurrenceNumber-1]);
            }
            //Go through each occurrence of the intervention and stop after writing an error for an occurrence.
            else if (occurrenceNumber == 0)
            {
                // Walks the field 16 list and finds the other five lists' entries through each
                // item's OccurrenceNumber, stopping at the first occurrence that fails.
                foreach (IFieldEdit ProjectDataField16 in projectDataField16)
                {
                    if (CheckBC_ProjectField16_16_21(messages, institutionNumber, institutionType, projectNumbers[ProjectDataField16.OccurrenceNumber - 1], ProjectDataField16, 
                        projectDataField17[ProjectDataField16.OccurrenceNumber - 1], projectDataField18[ProjectDataField16.OccurrenceNumber - 1],
                        projectDataField19[ProjectDataField16.OccurrenceNumber - 1], projectDataField20[ProjectDataField16.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        //------------------------------------------------------------------
        protected bool CheckBC_ProjectField16_16_21(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit projectNumber,
            IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField18, IFieldEdit projectDataField19, IFieldEdit projectDataField20)
        {
            // Same scope as BC16 16 16: an institution starting with 9, type A, and project number
            // exactly 225. The helper is protected rather than private, so derived classes can
            // call it.
            if (institutionNumber.Left(1) == "9" && institutionType == "A" && projectNumber.ValidateValue == "225")
            {
                // Joins the trimmed first character of each of fields 16 to 20. A blank or
                // space-led field contributes nothing, so the string reaches length 5 only when
                // all five fields start with a non-blank character; first characters 9, 1, 2,
                // blank and 3 give 9123, length 4.
                string sDataField16List = projectDataField16.Left(1).Trim() + projectDataField17.Left(1).Trim() + projectDataField18.Left(1).Trim() + projectDataField19.Left(1).Trim() + projectDataField20.Left(1).Trim();

                //if Record Type data is not equal to 9 and the length is not equal to 5
                if (projectDataField16.Left(1) != "9" || sDataField16List.Length != 5)
                {
                    // Created when field 16 does not start with 9 or any of the five fields is
                    // blank or space-led; in the example above the length test alone triggers it.
                    messages.Create("BC16 16 21", institutionNumber, projectNumber, projectDataField16, projectDataField17, projectDataField18, projectDataField19, projectDataField20);
                    // True stops the zero-occurrence loop in the caller at this occurrence.
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("BC16 16 21");
            // False lets the caller continue with the next field 16 occurrence.
            return false;
        }
        #endregion

        #endregion
    }
}
