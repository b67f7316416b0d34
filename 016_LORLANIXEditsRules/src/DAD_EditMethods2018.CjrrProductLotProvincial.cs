/*
 * Applies per-occurrence warning rules to an abstract's repeating field groups: product numbers
 * against lot numbers, sticker manufacturer/catalogue/lot rows against component fields, and
 * project fields against institution data. It also overrides several inherited provincial rules
 * with empty bodies. Several public rules share one shape: a gate on a flag or an institution
 * prefix, then either one 1-based occurrence or, when the occurrence number is 0, a scan of every
 * occurrence that stops at the first hit. The helpers shown behind those rules either call
 * messages.Create with the fields involved and return true, or record the rule's not-applicable
 * key and return false. During a scan, each clean occurrence before the hit therefore leaves its
 * own not-applicable entry. Parallel lists are indexed by OccurrenceNumber - 1, and the sticker
 * rules treat 84 sticker rows as four blocks of 21, each split into three runs of 7.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2018 : DAD_EditMethods2016
    {
        #region 20 05 05C - Cement Product and Cement Lot COU

        /// <summary>
        /// Group - COU Indicator
        /// If COU Indicator = 1 then for each Occurrence of:
        /// Cement Product Number and corresponding Cement Lot Number
        /// display Warning Message 20 05 05C if Cement Product Number matches Cement Lot Number
        /// then repeat for all Occurrences of the group.
        /// </summary>
        public override void CementProductNum_20_05_05_C(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            // Only flag value "1" runs the rule; any other value, including null, returns without
            // creating a message or adding the not-applicable key.
            if (cjrrFlag == "1")
            {
                // A positive occurrenceNumber checks just that 1-based occurrence, so occurrence 3
                // reads productNumbers[2] and lotNumbers[2]; a negative value falls through both
                // branches and does nothing.
                if (occurrenceNumber > 0)
                {
                    CheckCementProductNum_20_05_05_C(messages, productNumbers[occurrenceNumber - 1], lotNumbers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    // Occurrence 0 checks the whole group, pairing each product with the lot at
                    // the product's own OccurrenceNumber - 1 and returning at the first occurrence
                    // that produces the warning.
                    foreach (IFieldEdit productNumber in productNumbers)
                    {
                        // lotNumbers is indexed by the product's OccurrenceNumber, not by loop
                        // position, so a product numbered 0 or beyond the end of the lot list
                        // makes the List indexer throw.
                        if (CheckCementProductNum_20_05_05_C(messages, productNumber, lotNumbers[(productNumber.OccurrenceNumber - 1)]))
                            return;
                    }
                }
            }
        }
        /// <summary>
        /// Warns when the product value is non-empty, equals the lot value under ordinal string
        /// equality, and CheckProductLotMatchConditions rejects the product value; e.g. product
        /// "A1" with lot "A1" warns only if that check returns false.
        /// </summary>
        private bool CheckCementProductNum_20_05_05_C(IMessages messages, IFieldEdit productNumber, IFieldEdit lotNumber)
        {
            if (productNumber.ValidateValue.Length > 0 && productNumber.ValidateValue == lotNumber.ValidateValue
                && !CheckProductLotMatchConditions(productNumber.ValidateValue))
            {
                // The product field is passed ahead of the lot field.
                messages.Create("20 05 05C", productNumber, lotNumber);
                return true;
            }

            // Reached for a blank product, for differing values, or for a product accepted by the
            // match-conditions check.
            messages.AddNotApplicableMessageKey("20 05 05C");
            return false;
        }

        #endregion

        #region 20 06 05B - Cement Product and Cement Lot COU

        /// <summary>
        /// Group - COU Indicator
        /// If COU Indicator = 1 then for each Occurrence of:
        /// Cement Product Number and corresponding Cement Lot Number
        /// display Warning Message 20 06 05B if Cement Product Number does not match Cement Lot Number
        /// then repeat for all Occurrences of the group.
        /// </summary>
        public override void CementLotNum_20_06_05_B(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            // Gated and dispatched exactly like the 20 05 05C rule; only the helper's test
            // differs.
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckCementLotNum_20_06_05_B(messages, productNumbers[occurrenceNumber - 1], lotNumbers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (IFieldEdit productNumber in productNumbers)
                    {
                        if (CheckCementLotNum_20_06_05_B(messages, productNumber, lotNumbers[(productNumber.OccurrenceNumber - 1)]))
                            return;
                    }
                }
            }
        }
        /// <summary>
        /// Opposite test to 20 05 05C: warns when the product is non-empty, differs from the lot,
        /// and CheckProductLotMatchConditions accepts the product value; e.g. product "A1" with lot
        /// "B2" warns only if that check returns true.
        /// </summary>
        private bool CheckCementLotNum_20_06_05_B(IMessages messages, IFieldEdit productNumber, IFieldEdit lotNumber)
        {
            if (productNumber.ValidateValue.Length > 0 && productNumber.ValidateValue != lotNumber.ValidateValue
                && CheckProductLotMatchConditions(productNumber.ValidateValue))
            {
                // Unlike 20 05 05C, the lot field is passed ahead of the product field.
                messages.Create("20 06 05B", lotNumber, productNumber);
                return true;
            }

            messages.AddNotApplicableMessageKey("20 06 05B");
            return false;
        }

        #endregion

        #region 20 10 05B - Product and Lot COU

        /// <summary>
        /// Group - COU Indicator
        /// If COU Indicator = 1 then for each Occurrence of:
        /// Product Number and converresponding Lot Number
        /// display Warning Message 20 10 05B if Product Number does not match Lot Number
        /// then repeat for all Occurrences of the group.
        /// </summary>
        public override void ProductNum_20_10_05_B(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            // Same flag gate and single-or-scan dispatch as the cement rules, over the general
            // product and lot lists.
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckProductNum_20_10_05_B(messages, productNumbers[occurrenceNumber - 1], lotNumbers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (IFieldEdit productNumber in productNumbers)
                    {
                        if (CheckProductNum_20_10_05_B(messages, productNumber, lotNumbers[(productNumber.OccurrenceNumber - 1)]))
                            return;
                    }
                }
            }
        }
        /// <summary>
        /// Both the emptiness test and the match-conditions check use the lot value rather than the
        /// product value, so a blank lot never warns even when the product is filled.
        /// </summary>
        private bool CheckProductNum_20_10_05_B(IMessages messages, IFieldEdit productNumber, IFieldEdit lotNumber)
        {
            if (lotNumber.ValidateValue.Length > 0 && productNumber.ValidateValue != lotNumber.ValidateValue
                && CheckProductLotMatchConditions(lotNumber.ValidateValue))
            {
                // Product first, then lot, as in 20 05 05C.
                messages.Create("20 10 05B", productNumber, lotNumber);
                return true;
            }

            messages.AddNotApplicableMessageKey("20 10 05B");
            return false;
        }

        #endregion

        #region 20 10 05C - Product and Lot COU

        /// <summary>
        /// Group - COU Indicator
        /// If COU Indicator = 1 then for each Occurrence of:
        /// Product Number and converresponding Lot Number
        /// display Warning Message 20 10 05C if Product Number matches Lot Number
        /// then repeat for all Occurrences of the group.
        /// </summary>
        public override void ProductNum_20_10_05_C(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            // Same flag gate and dispatch as the other product and lot rules.
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckProductNum_20_10_05_C(messages, productNumbers[occurrenceNumber - 1], lotNumbers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (IFieldEdit productNumber in productNumbers)
                    {
                        if (CheckProductNum_20_10_05_C(messages, productNumber, lotNumbers[(productNumber.OccurrenceNumber - 1)]))
                            return;
                    }
                }
            }
        }
        /// <summary>
        /// Same conditions as the 20 05 05C check, applied to the general product and lot fields;
        /// only the message key differs.
        /// </summary>
        private bool CheckProductNum_20_10_05_C(IMessages messages, IFieldEdit productNumber, IFieldEdit lotNumber)
        {
            if (productNumber.ValidateValue.Length > 0 && productNumber.ValidateValue == lotNumber.ValidateValue
                && !CheckProductLotMatchConditions(productNumber.ValidateValue))
            {
                messages.Create("20 10 05C", productNumber, lotNumber);
                return true;
            }

            messages.AddNotApplicableMessageKey("20 10 05C");
            return false;
        }

        #endregion

        #region 20 11 05B - Product and Lot COU

        /// <summary>
        /// Group - COU Indicator
        /// If COU Indicator = 1 then for each Occurrence of:
        /// Product Number and converresponding Lot Number
        /// display Warning Message 20 11 05B if Product Number does not match Lot Number
        /// then repeat for all Occurrences of the group.
        /// </summary>
        public override void LotNum_20_11_05_B(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            // Same flag gate and dispatch as the other product and lot rules.
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckLotNum_20_11_05_B(messages, productNumbers[occurrenceNumber - 1], lotNumbers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (IFieldEdit productNumber in productNumbers)
                    {
                        if (CheckLotNum_20_11_05_B(messages, productNumber, lotNumbers[(productNumber.OccurrenceNumber - 1)]))
                            return;
                    }
                }
            }
        }
        /// <summary>
        /// Same conditions as the 20 06 05B check, including passing the lot field first, under its
        /// own message key.
        /// </summary>
        private bool CheckLotNum_20_11_05_B(IMessages messages, IFieldEdit productNumber, IFieldEdit lotNumber)
        {
            if (productNumber.ValidateValue.Length > 0 && productNumber.ValidateValue != lotNumber.ValidateValue
                && CheckProductLotMatchConditions(productNumber.ValidateValue))
            {
                messages.Create("20 11 05B", lotNumber, productNumber);
                return true;
            }

            messages.AddNotApplicableMessageKey("20 11 05B");
            return false;
        }

        #endregion

        #region WR3 Components and Parts - Completeness

        /// <summary>
        /// CR 078871 - Final Project Date:  Aug 7, 2018
        /// Warning Message WR3 02 03 - Missing data for NACRS Sticker Components
        /// If any sticker occurrence of Component #1, #2, #3 or #4 has only part of the NACRS Sticker Manufacturer Name,
        /// Catalogue Number and Lot Number entered, then the Warning Message is displayed.
        /// </summary>
        public override void WR3_CheckComponentsAndParts(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s,
            List<IFieldEdit> manufacturers, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            // Components are tested in order 1 to 4; the first failing component raises one
            // message and ends the rule.
            if (cjrrFlag == "1")
            {
                int componentNumber = 0;
                // componentNumber - 1 indexes the three component lists, so each must hold at
                // least four entries, and the helper maps componentNumber to its 21-row sticker
                // block.
                for (componentNumber = 1; componentNumber < 5; componentNumber++)
                {
                    if (WR3_CheckComponentsAndParts(messages, componentNumber, component1s[componentNumber - 1], component2s[componentNumber - 1],
                        component3s[componentNumber - 1], manufacturers, productNumbers, lotNumbers))
                    {
                        // The message carries the three component fields of the failing component,
                        // not the sticker rows that caused it.
                        messages.Create("WR3_ComponentAndParts",
                            component1s[componentNumber - 1], component2s[componentNumber - 1], component3s[componentNumber - 1]);
                        return;
                    }
                }
                // Added only when none of the four components fails.
                messages.AddNotApplicableMessageKey("WR3_ComponentAndParts");
            }
        }
        /// <summary>
        /// All three section checks run before any result is inspected, and the method returns true
        /// if any one of them is true.
        /// </summary>
        private bool WR3_CheckComponentsAndParts(IMessages messages, int occurrenceNumber, IFieldEdit component1, IFieldEdit component2,
            IFieldEdit component3, List<IFieldEdit> manufacturers, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            // Each call receives the same occurrenceNumber, so all three examine the same 21-row
            // sticker block.
            bool componentError1 = CheckComponentPartSection(occurrenceNumber, component1, manufacturers, productNumbers, lotNumbers);
            bool componentError2 = CheckComponentPartSection(occurrenceNumber, component2, manufacturers, productNumbers, lotNumbers);
            bool componentError3 = CheckComponentPartSection(occurrenceNumber, component3, manufacturers, productNumbers, lotNumbers);
            if (componentError1 == true)
                return true;
            if (componentError2 == true)
                return true;
            if (componentError3 == true)
                return true;
            return false;
        }
        private static bool CheckComponentPartSection(int jointOccurrence, IFieldEdit component, List<IFieldEdit> manufacturers,
            List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            bool cData = component.ValidateValue.Length > 0;
            // stickerData is true when any row in this component's 21-row block has some, but not
            // all, of manufacturer, catalogue and lot filled.
            bool stickerData = CheckStickerOccurrences(jointOccurrence, manufacturers, productNumbers, lotNumbers);

            // If component has no data but sticker data is incomplete fail
            if (cData == false && stickerData == true) return true;

            // If component has data and sticker data is incomplete fail
            if (cData == true && stickerData == true) return true;

            // Reached only when stickerData is false.
            return false;
        }

        /// <summary>
        /// Maps jointOccurrence 1 to 4 onto a 21-row block starting at 0, 21, 42 or 63; any other
        /// value leaves the start at 0 and so checks the first block.
        /// </summary>
        private static bool CheckStickerOccurrences(int jointOccurrence, List<IFieldEdit> manufacturers,
            List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            int i = 0;
            int stickerEnd = 0;
            switch (jointOccurrence)
            {
                case 1:
                    i = 0; // from 0 to 20
                    break;
                case 2:
                    i = 21; // from 21 to 41
                    break;
                case 3:
                    i = 42; // from 42 to 62
                    break;
                case 4:
                    i = 63; // from 63 to 83
                    break;
            }
            // The end is exclusive: for jointOccurrence 2 the rows 21 through 41 are checked, and
            // block 4 needs the sticker lists to hold at least 84 entries.
            stickerEnd = i + 21;

            // Each row is tested by CheckStickerOccurrence with the manufacturer, catalogue and
            // lot entries at the same index.
            for (int j = i; j < stickerEnd; j++)
            {
                // Check for any sticker entries
                if (CheckStickerOccurrence(manufacturers[j], productNumbers[j], lotNumbers[j]))
                {
                    // Stops at the first incomplete row; later rows in the block are not examined.
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region WR3 StickerComponents and Sticker Parts - Completeness

        /// <summary>
        /// CR 078871 - Final Project Date:  Aug 7, 2018
        /// Warning Message WR3 01 03 - Missing data for manufacturer, catalogue number or LOT for corresponding sticker part
        /// If any Component # has corresponding Sticker data then if manufacturer, catalogue and lot number do not have data
        /// when corresponding part does, then the warning message is displayed.
        /// e.g. 1st occurrence of the three component fields are optional but if data is entered in one of those 3 occurrences
        /// then the corresponding occurrences of Manufacturer, Catalogue and Lot Number must have data unless there is no data
        /// at the corresponding part.
        /// </summary>
        public override void WR3_CheckStickerComponentsAndParts(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s,
            List<IFieldEdit> manufacturers, List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            // Runs only for flag "1", like the other COU rules.
            if (cjrrFlag == "1")
            {
                // invalidStickerData is the stop signal shared by both loops and by the final
                // message decision.
                bool invalidStickerData = false;
                int occurrenceToUse = 0;
                int componentOccurrence = 0;

                // Loop through 4 component COU's
                for (int componentcount = 1; componentcount < 5; componentcount++)
                {
                    // occurrenceToUse tracks the component being examined, so after a break it
                    // still names the component whose part set the flag.
                    occurrenceToUse = componentcount;
                    // Loop through the 3 part COU's for each component COU
                    for (int partcount = 1; partcount < 4; partcount++)
                    {
                        // Sticker Occurrences are 0-83
                        // Component1's Part 1 Sticker Occurrences are 0-6, Part 2 are 7-13, Part 3 are 14-20
                        // Component2's Part 1 Sticker Occurrences are 21-27, Part 2 are 28-34, Part 3 are 35-41
                        // Component3's Part 1 Sticker Occurrences are 42-48, Part 2 are 49-55, Part 3 are 56-62
                        // Component4's Part 1 Sticker Occurrences are 63-69, Part 2 are 70-76, Part 3 are 77-83
                        if (componentcount == 1)
                        {
                            // Each start equals (componentcount - 1) * 21 + (partcount - 1) * 7;
                            // e.g. component 3, part 2 gives 42 + 7 = 49.
                            if (partcount == 1) componentOccurrence = 0;
                            if (partcount == 2) componentOccurrence = 7;
                            if (partcount == 3) componentOccurrence = 14;
                        }
                        if (componentcount == 2)
                        {
                            if (partcount == 1) componentOccurrence = 21;
                            if (partcount == 2) componentOccurrence = 28;
                            if (partcount == 3) componentOccurrence = 35;
                        }
                        if (componentcount == 3)
                        {
                            if (partcount == 1) componentOccurrence = 42;
                            if (partcount == 2) componentOccurrence = 49;
                            if (partcount == 3) componentOccurrence = 56;
                        }
                        if (componentcount == 4)
                        {
                            if (partcount == 1) componentOccurrence = 63;
                            if (partcount == 2) componentOccurrence = 70;
                            if (partcount == 3) componentOccurrence = 77;
                        }

                        // Part 1 is paired with component1s, part 2 with component2s and part 3
                        // with component3s, each read at the current component's index.
                        if (partcount == 1)
                        {
                            // The flag is set when the seven-row check returns true and the paired
                            // component field is empty.
                            if (!CheckPartOccurrencesByComponent(componentOccurrence, manufacturers, productNumbers, lotNumbers)
                                && component1s[componentcount - 1].ValidateValue.Length == 0)
                            {
                                invalidStickerData = true;
                            }
                        }
                        if (partcount == 2)
                        {
                            if (!CheckPartOccurrencesByComponent(componentOccurrence, manufacturers, productNumbers, lotNumbers)
                                && component2s[componentcount - 1].ValidateValue.Length == 0)
                            {
                                invalidStickerData = true;
                            }
                        }
                        if (partcount == 3)
                        {
                            if (!CheckPartOccurrencesByComponent(componentOccurrence, manufacturers, productNumbers, lotNumbers)
                                && component3s[componentcount - 1].ValidateValue.Length == 0)
                            {
                                invalidStickerData = true;
                            }
                        }
                        // Leaves the part loop as soon as the flag is set; the matching test after
                        // the inner loop then leaves the component loop.
                        if (invalidStickerData == true)
                        {
                            break;
                        }
                    }
                    if (invalidStickerData == true)
                    {
                        break;
                    }
                }

                // The message uses the three component fields at occurrenceToUse - 1, i.e. those
                // of the component being checked when the loops stopped.
                if (invalidStickerData == true)
                {
                    messages.Create("WR3_StickerComponent",
                        component1s[occurrenceToUse - 1], component2s[occurrenceToUse - 1], component3s[occurrenceToUse - 1]);
                    return;
                }
                // Added only after all 12 component-part pairs pass.
                messages.AddNotApplicableMessageKey("WR3_StickerComponent");
            }
        }
        /// <summary>
        /// Scores each of the seven rows starting at componentOccurrence with CheckPartOccurrence
        /// and returns true only when the scores sum to zero; e.g. seven blank rows give 0 and
        /// return true, while one complete row among six blank rows gives 1 and returns false.
        /// </summary>
        private static bool CheckPartOccurrencesByComponent(int componentOccurrence, List<IFieldEdit> manufacturers,
            List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
            // results has exactly seven slots to match the fixed run length, and countCheck maps
            // list index i back to slot i - start.
            int[] results = new int[7];
            int countCheck = 0;
            int correctStickerData = 0;
            int start = componentOccurrence;
            // Reads indices start through start + 6, so for start 77 the lists must reach index
            // 83.
            int stickerEnd = start + 7;
            for (int i = start; i < stickerEnd; i++)
            {
                // Check for any sticker entries
                results[countCheck] = CheckPartOccurrence(manufacturers[i], productNumbers[i], lotNumbers[i]);
                countCheck += 1;
            }
            // Scores lie between -1 and 1, so the total ranges from -7 to 7.
            for (int i = 0; i < 7; i++)
            {
                correctStickerData += results[i];
            }
            // If total is zero then no data entered; if results come back as a total of 7, then complete data entered;
            // any other number then its possible there is an error, as all 7 data items must be complete or blank
            if (correctStickerData == 0)
            {
                return true; // No sticker data entered
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region WR3 Sticker Completeness - CheckStickerOccurrence

        /// <summary>
        /// Check to make sure if one sticker field has data, then they all do;
        /// and if no data is present, then no error is raised
        /// </summary>
        private static bool CheckStickerOccurrence(IFieldEdit manufacturer, IFieldEdit productNumber, IFieldEdit lotNumber)
        {
            // Presence means a non-empty ValidateValue, so a value of only spaces counts as
            // present.
            bool mfrDataPresent = manufacturer.ValidateValue.Length > 0;
            bool partDataPresent = productNumber.ValidateValue.Length > 0;
            bool lotDataPresent = lotNumber.ValidateValue.Length > 0;

            // If all fields have data, then fine; if all fields do not have data
            // then its fine too
            if ((mfrDataPresent && partDataPresent && lotDataPresent) ||
                (!mfrDataPresent && !partDataPresent && !lotDataPresent))
                return false;

            // Any mixture returns true; e.g. manufacturer and catalogue filled with a blank lot.
            return true;
        }
        /// <summary>
        /// Scores one row for the seven-row sum: 0 when all three fields are empty, 1 when all
        /// three are filled, and -1 for any mixture.
        /// </summary>
        private static int CheckPartOccurrence(IFieldEdit manufacturer, IFieldEdit productNumber, IFieldEdit lotNumber)
        {
            bool mfrDataPresent = manufacturer.ValidateValue.Length > 0;
            bool partDataPresent = productNumber.ValidateValue.Length > 0;
            bool lotDataPresent = lotNumber.ValidateValue.Length > 0;

            if (!mfrDataPresent && !partDataPresent && !lotDataPresent)
                return 0;

            if (mfrDataPresent && partDataPresent && lotDataPresent)
                return 1;

            return -1;
        }
        #endregion

        #region 15 03 05 - 2018 MentalHealthAdmissionMethod is validate for DAD

        /// <summary>
        /// Empty override: this class records neither a message nor a not-applicable key for the
        /// rule.
        /// </summary>
        public override void ON_MentalHealthAdmissionMethod_15_03_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthAdmissionMethod)
        {
        }

        #endregion

        #region 15 04 05 - 2018 MentalHealthLegalStatus is validate for DAD

        /// <summary>
        /// Also empty, so nothing is recorded for this rule in this class.
        /// </summary>
        public override void ON_MentalHealthLegalStatus_15_04_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthLegalStatus)
        {
        }

        #endregion

        public override void ON_InterventionJointIdentifier_11_22_50(IMessages messages, int occurrenceNumber, string cjrrFlag
            , IFieldEdit institutionNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses
            , List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
        {
            //Error message 11 22 50 is retired for ON DAD
        }

        #region 07 03 16, 07 03 29 16 - 2018 - Weight - Newborn Information

        public override void MB_Weight07_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit weight, IFieldEdit entryCode)
        {
            // Retired for DAD
        }
        /// <summary>
        /// Fires when the institution number starts with "6", the entry code is "S" and weight is
        /// blank; all three fields go to the message.
        /// </summary>
        public override void MB_Weight_03_29_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit weight, IFieldEdit entryCode)
        {
            // ToUpper lets a lowercase "s" match too; a weight of only spaces has nonzero length
            // and does not fire.
            if (institutionNumber.Left(1) == "6" && entryCode.ValidateValue.ToUpper() == "S" && weight.ValidateValue.Length == 0)
            {
                messages.Create("MB03 29 16", institutionNumber, weight, entryCode);
                return;
            }
            messages.AddNotApplicableMessageKey("MB03 29 16");
        }

        #endregion

        #region 05 05 05 - Discharge Disposition Release

        public override void MB_DischargeDisposition_05_05_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit dischargeDisposition)
        {
            // Retired for DAD
        }

        #endregion

        public override void MB_InterventionJointIdentifier_11_22_50(IMessages messages, int occurrenceNumber
            , IFieldEdit institutionNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses
            , List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
        {
            //Error message 11 22 50 is retired for DAD
        }

        #region SK 16 16 21 - Project ID and Extra Data Field

        /// <summary>
        /// Same single-or-scan shape as the product rules, with no flag gate; the scan walks
        /// projectDataField16 and fetches the other five lists at that field's OccurrenceNumber -
        /// 1.
        /// </summary>
        public override void SK_ProjectField16_16_21(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber
            , string institutionType
            , List<IFieldEdit> projectNumber, List<IFieldEdit> projectDataField16, List<IFieldEdit> projectDataField17
            , List<IFieldEdit> projectDataField18, List<IFieldEdit> projectDataField19, List<IFieldEdit> projectDataField20)
        {
            if (occurrenceNumber > 0)
            {
                CheckSK_ProjectField16_16_21(messages, institutionNumber, institutionType, projectNumber[occurrenceNumber - 1]
                    , projectDataField16[occurrenceNumber - 1]
                    , projectDataField17[occurrenceNumber - 1]
                    , projectDataField18[occurrenceNumber - 1]
                    , projectDataField19[occurrenceNumber - 1]
                    , projectDataField20[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectOccurrence in projectDataField16)
                {
                    if (CheckSK_ProjectField16_16_21(messages, institutionNumber, institutionType, projectNumber[(projectOccurrence.OccurrenceNumber - 1)]
                    , projectOccurrence
                    , projectDataField17[(projectOccurrence.OccurrenceNumber - 1)]
                    , projectDataField18[(projectOccurrence.OccurrenceNumber - 1)]
                    , projectDataField19[(projectOccurrence.OccurrenceNumber - 1)]
                    , projectDataField20[(projectOccurrence.OccurrenceNumber - 1)])) return;
                }
            }
        }
        /// <summary>
        /// Applies only when the institution number starts with "7", the institution type is "A"
        /// and the project number is exactly "225"; every other record gets the not-applicable key.
        /// </summary>
        private bool CheckSK_ProjectField16_16_21(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit projectNumber
            , IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField18, IFieldEdit projectDataField19, IFieldEdit projectDataField20)
        {
            if (institutionNumber.Left(1) == "7" && institutionType == "A" && projectNumber.ValidateValue == "225")
            {
                // Builds a code from the trimmed first character of each of fields 16 to 20; a
                // blank or space first character contributes nothing, so the code reaches length 5
                // only when all five supply a character, e.g. "7","1","2","3","4" gives "71234".
                string institutionCode = projectDataField16.Left(1).Trim() + projectDataField17.Left(1).Trim()
                    + projectDataField18.Left(1).Trim() + projectDataField19.Left(1).Trim() + projectDataField20.Left(1).Trim();
                bool validInstitution = false;
                // The code must also start with "7" and pass cCommonMethods.IsNumber before the
                // lookup runs; otherwise validInstitution stays false and the warning fires.
                if (institutionCode.Length == 5 && projectDataField16.Left(1) == "7" && cCommonMethods.IsNumber(institutionCode))
                {
                    // Takes the institution type from the first cached institution row whose code
                    // matches, whose type is not blank and whose ValidTo is on or after the fixed
                    // cutoff in the query; FirstOrDefault yields null when no row qualifies.
                    string lookUpInstitutionType = CachedLookUps.GetInstance().LookUpInstitutionsTable.Rows
                        .WhereEquals(r => r.ValidateCode, institutionCode)
                        .Where(r => !string.IsNullOrWhiteSpace(r.InstitutionType) && r.ValidTo >= new DateTime(2018, 4, 1))
                        .Select(r => r.InstitutionType)
                        .FirstOrDefault();
                    // Only a looked-up type of "0" counts as valid; null or any other type leads
                    // to the warning.
                    if (lookUpInstitutionType == "0")
                    {
                        validInstitution = true;
                    }
                }
                if (validInstitution == false)
                {
                    messages.Create("SK16 16 21", institutionNumber, projectNumber, projectDataField16, projectDataField17
                        , projectDataField18, projectDataField19, projectDataField20);
                    return true;
                }
            }
            // Also reached when the gate matches and the looked-up type is "0".
            messages.AddNotApplicableMessageKey("SK16 16 21");
            return false;
        }

        #endregion

        #region 07 01 52 B, C - Main Patient Service Age

        public override void AB_MainPatientService_07_01_52_B(IMessages messages, IFieldEdit institutionNumber, string submittingProvince
            , int ageYears, IFieldEdit mainPatientService, IFieldEdit birthDate)
        {
            // Retired for DAD
        }

        public override void AB_MainPatientService_07_01_52_C(IMessages messages, IFieldEdit institutionNumber, string submittingProvince
    , int ageYears, IFieldEdit mainPatientService, IFieldEdit birthDate)
        {
            // Retired for DAD
        }

        #endregion

        #region 07 01 08 - 2018 Patient Service – Service Category

        /// <summary>
        /// Empty override: records nothing for this rule.
        /// </summary>
        public override void NB_MainPatientService_07_01_08(IMessages messages, IFieldEdit institutionNumber
            , string institutionType, IFieldEdit patientService)
        {
        }

        #endregion

        #region AB, MB - NS 16 00 57, 16 01 06, (MH 16 21 06 & 16 22 06) - End Of Proccess flags entered if Emergency Visit

        /// <summary>
        /// Unlike the other scans here, occurrenceNumber selects a project occurrence, while
        /// patientServices is always passed whole to the helper.
        /// </summary>
        public override void NS_ProjectField_16_00_57(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber,
           List<IFieldEdit> patientServices, List<IFieldEdit> projectNumbers)
        {
            // An accepted project number on any occurrence satisfies the whole abstract.
            if (projectNumbers.Any(p => p.ValidateValue == "303" || p.ValidateValue == "306"))
            {
                // Added once for the whole call, without visiting any occurrence.
                messages.AddNotApplicableMessageKey("NS16 00 57_2018");
                return;
            }
            // A negative occurrence number does nothing after the early test.
            if (occurrenceNumber > 0)
            {
                CheckNS_ProjectField_16_00_57(messages, institutionNumber, patientServices, projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckNS_ProjectField_16_00_57(messages, institutionNumber, patientServices, projectNumber)) return;
                }
            }
        }
        /// <summary>
        /// Warns only for institution numbers starting with "2" that are also in the fixed set
        /// below; fieldEdits is built fresh per call, so each message lists only the services found
        /// during that call.
        /// </summary>
        private bool CheckNS_ProjectField_16_00_57(IMessages messages, IFieldEdit institutionNumber, List<IFieldEdit> patientServices, IFieldEdit projectNumber)
        {
            List<IFieldEdit> fieldEdits = new List<IFieldEdit>();
            if (institutionNumber.Left(1) == "2")
            {
                // The set is rebuilt on every call, and membership is an exact match on the full
                // institution number value.
                HashSet<string> RMBContactRadioSet = new HashSet<string>();
                RMBContactRadioSet.Add("20011");
                RMBContactRadioSet.Add("20014");
                RMBContactRadioSet.Add("20018");
                RMBContactRadioSet.Add("20043");
                RMBContactRadioSet.Add("20056");
                RMBContactRadioSet.Add("20067");
                RMBContactRadioSet.Add("20073");
                RMBContactRadioSet.Add("20077");
                RMBContactRadioSet.Add("20085");
                RMBContactRadioSet.Add("20086");
                RMBContactRadioSet.Add("20087");
                RMBContactRadioSet.Add("22071");
                RMBContactRadioSet.Add("22086");
                RMBContactRadioSet.Add("24076");

                int isEmergencyCount = 0;
                bool caseMixProjectLogic = false;
                int emergencyCount = 0;
                if (RMBContactRadioSet.Contains(institutionNumber.ValidateValue))
                {
                    foreach (IFieldEdit patientService in patientServices)
                    {
                        // Parses the one-character substring at offset 2 of the patient service;
                        // the value only matters for occurrences after the first.
                        emergencyCount = cCommonMethods.ParseInteger(patientService.SubString(2, 1));
                        // A service qualifies when CheckPatientServices_64_65 accepts it and it is
                        // either occurrence 1 or has a nonzero parsed value; e.g. occurrence 2
                        // with a zero there is skipped.
                        if (CheckPatientServices_64_65(patientService))
                        {
                            if (patientService.OccurrenceNumber == 1 ||
                               (patientService.OccurrenceNumber > 1 && emergencyCount != 0))
                            {
                                // Fetches the entry by OccurrenceNumber - 1, which is the same
                                // service only when occurrence numbers line up with list order.
                                fieldEdits.Add(patientServices[(patientService.OccurrenceNumber - 1)]);
                                isEmergencyCount += 1;
                            }
                        }
                    }
                    // caseMixProjectLogic reflects only the project number under check, so an
                    // accepted value on this occurrence suppresses the warning.
                    if (projectNumber.ValidateValue == "303" || projectNumber.ValidateValue == "306")
                    {
                        caseMixProjectLogic = true;
                    }
                }
                // The message lists every qualifying service first, then the institution number,
                // then the project number.
                if ((isEmergencyCount > 0) && (caseMixProjectLogic == false))
                {
                    fieldEdits.Add(institutionNumber);
                    fieldEdits.Add(projectNumber);
                    messages.Create("NS16 00 57_2018", fieldEdits.ToArray());
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("NS16 00 57_2018");
            return false;
        }

        /// <summary>
        /// Same single-or-scan shape; the scan walks projectField1s and pairs each with the project
        /// number at its OccurrenceNumber - 1.
        /// </summary>
        public override void NS_ProjectField1_16_01_06(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber,
            List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckNS_NS_ProjectField1_16_01_06(messages, institutionNumber, projectField1s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField1 in projectField1s)
                {
                    if (CheckNS_NS_ProjectField1_16_01_06(messages, institutionNumber, projectField1,
                             projectNumbers[(projectField1.OccurrenceNumber - 1)])) return;
                }
            }
        }
        /// <summary>
        /// Warns when a "2"-prefixed institution has project number "303" or "306" on this
        /// occurrence and a non-empty project field 1 that fails cCommonMethods.IsNumber; a blank
        /// field 1 never warns.
        /// </summary>
        private bool CheckNS_NS_ProjectField1_16_01_06(IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectField1,
            IFieldEdit projectNumber)
        {
            // Each nested test must pass; failing any one of them ends in the not-applicable key.
            if (institutionNumber.Left(1) == "2")
            {
                if (projectNumber.ValidateValue == "303" || projectNumber.ValidateValue == "306")
                {
                    if (projectField1.ValidateValue.Length > 0)
                    {
                        if (!cCommonMethods.IsNumber(projectField1.ValidateValue))
                        {
                            messages.Create("NS16 01 06", institutionNumber, projectNumber, projectField1);
                            return true;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NS16 01 06");
            return false;
        }

        /// <summary>
        /// Same single-or-scan shape, driven by projectField21; fields 22 to 24 and the project
        /// number are fetched at the scanned field's OccurrenceNumber - 1, and the scan stops when
        /// CheckNS_ProjectField21_16_21_06 returns true.
        /// </summary>
        public override void NS_ProjectField21_16_21_06(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber,
            List<IFieldEdit> projectField21, List<IFieldEdit> projectField22, List<IFieldEdit> projectField23, List<IFieldEdit> projectField24, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckNS_ProjectField21_16_21_06(messages, institutionNumber, projectField21[occurrenceNumber - 1]
                    , projectField22[occurrenceNumber - 1], projectField23[occurrenceNumber - 1], projectField24[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit occurrenceNumber1 in projectField21)
                {
                    if (CheckNS_ProjectField21_16_21_06(messages, institutionNumber, occurrenceNumber1,
             projectField22[(occurrenceNumber1.OccurrenceNumber - 1)], projectField23[(occurrenceNumber1.OccurrenceNumber - 1)], projectField24[(occurrenceNumber1.OccurrenceNumber - 1)], projectNumbers[(occurrenceNumber1.OccurrenceNumber - 1)])) return;
                }
            }
        }
        #endregion
    }
}
