/*
 * Applies a set of field edits to the cement and component entries of a record. Each edit is a
 * public override that hands the work to a private check, and that check returns whether it raised
 * its message. Every override does nothing unless cjrrFlag is "1". A positive occurrenceNumber
 * checks the single 1-based entry at that position; zero checks every entry in order and stops at
 * the first one that raises a message. Per-entry fields arrive as parallel lists indexed by
 * OccurrenceNumber - 1, while intervention lists are passed whole so a check can scan every
 * intervention for one linked to the entry by joint identifier. Each check either calls
 * messages.Create with its edit key or records that key through AddNotApplicableMessageKey, so the
 * not-applicable key is recorded once for every entry checked that does not raise it.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2018 : DAD_EditMethods2016
    {
        /// <summary>
        /// Edit 20 03 16A applies to an entry whose joint identifier is "1" or "2" and where any of
        /// the four cement sticker fields is filled in. For such an entry, cement type, product
        /// number and lot number must all be present; cementOther counts toward "filled in" but is
        /// never required.
        /// </summary>
        public override void CementStickerInfo_20_03_16_A(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> cements, List<IFieldEdit> cementOthers,
            List<IFieldEdit> cementProductNumbers, List<IFieldEdit> cementLotNumbers)
        {
            // cjrrFlag is compared as a string, so any value other than exactly "1", including
            // null or " 1", skips the edit entirely.
            if (cjrrFlag == "1")
            {
                // A negative occurrenceNumber matches neither branch and checks nothing.
                if (occurrenceNumber > 0)
                {
                    // occurrenceNumber is 1-based, so entry 3 reads index 2 of each parallel list;
                    // a number past the list length makes the List indexer throw
                    // ArgumentOutOfRangeException. The boolean result is ignored because only one
                    // entry is checked.
                    CheckCementStickerInfo_20_03_16_A(messages, cjrrJointIdentifiers[occurrenceNumber - 1],
                        cements[occurrenceNumber - 1], cementOthers[occurrenceNumber - 1],
                        cementProductNumbers[occurrenceNumber - 1], cementLotNumbers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    // Each joint identifier supplies its own OccurrenceNumber, which selects the
                    // matching cement fields. The lists must therefore stay aligned by that number
                    // rather than by loop position, and an OccurrenceNumber of 0 would index -1
                    // and throw.
                    foreach (var jointIdentifier in cjrrJointIdentifiers)
                    {
                        if (CheckCementStickerInfo_20_03_16_A(messages, jointIdentifier, cements[jointIdentifier.OccurrenceNumber - 1],
                            cementOthers[jointIdentifier.OccurrenceNumber - 1], cementProductNumbers[jointIdentifier.OccurrenceNumber - 1],
                            cementLotNumbers[jointIdentifier.OccurrenceNumber - 1]))
                        {
                            // Stops after the first entry that raises 20 03 16A, so at most one
                            // such message is created per call; each entry checked before it has
                            // already recorded the not-applicable key.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only after creating the 20 03 16A message, and the caller uses that result
        /// to end its loop.
        /// </summary>
        private bool CheckCementStickerInfo_20_03_16_A(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit cement,
            IFieldEdit cementOther, IFieldEdit cementProductNumber, IFieldEdit cementLotNumber)
        {
            // Only joint identifiers "1" and "2" are subject to this edit; any other value,
            // including empty, falls through to not applicable.
            if (cjrrJointIdentifier.ValidateValue == "1" || cjrrJointIdentifier.ValidateValue == "2")
            {
                // Example: cement "2", other "", product "", lot "L1" passes this test because lot
                // is filled. It then fails the next test because product is empty, so the message
                // is raised. If all four fields are empty, the entry is not applicable.
                if (cement.ValidateValue.Length > 0 || cementOther.ValidateValue.Length > 0 || cementProductNumber.ValidateValue.Length > 0 || cementLotNumber.ValidateValue.Length > 0)
                {
                    if (cement.ValidateValue.Length == 0 || cementProductNumber.ValidateValue.Length == 0 || cementLotNumber.ValidateValue.Length == 0)
                    {
                        messages.Create("20 03 16A", cjrrJointIdentifier, cement, cementOther, cementProductNumber, cementLotNumber);
                        return true;
                    }
                }
            }
            // Reached for every entry that does not raise the message, including complete sticker
            // data and wholly empty sticker data.
            messages.AddNotApplicableMessageKey("20 03 16A");
            return false;
        }

        /// <summary>
        /// Edit 20 03 16B requires cement type, product number and lot number on an entry when a
        /// linked intervention matches one of the listed codes and has no ooh indicator. Unlike
        /// 16A, it does not test the entry's joint identifier for "1" or "2" and ignores
        /// cementOther.
        /// </summary>
        public override void CementStickerInfo_20_03_16_B(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> cements, List<IFieldEdit> cementProductNumbers,
            List<IFieldEdit> cementLotNumbers, List<IFieldEdit> interventionCodes, List<IFieldEdit> extentAttributes,
            List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    // Only the entry's own fields are indexed; the four intervention lists are
                    // passed whole because the check scans every intervention against this entry.
                    CheckCementStickerInfo_20_03_16_B(messages, cjrrJointIdentifiers[occurrenceNumber - 1], cements[occurrenceNumber - 1],
                        cementProductNumbers[occurrenceNumber - 1], cementLotNumbers[occurrenceNumber - 1],
                        interventionCodes, extentAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // annualSummaryId holds each cjrrJointIdentifiers element, and its
                    // OccurrenceNumber picks the cement, product and lot fields for that entry.
                    foreach (var annualSummaryId in cjrrJointIdentifiers)
                    {
                        if (CheckCementStickerInfo_20_03_16_B(messages, annualSummaryId, cements[annualSummaryId.OccurrenceNumber - 1],
                            cementProductNumbers[annualSummaryId.OccurrenceNumber - 1], cementLotNumbers[annualSummaryId.OccurrenceNumber - 1],
                            interventionCodes, extentAttributes, oohIndicators, intervJointIdentifiers))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool CheckCementStickerInfo_20_03_16_B(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit cement,
            IFieldEdit cementProductNumber, IFieldEdit cementLotNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> extentAttributes,
            List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // Scans every intervention. The extent, ooh and joint lists are read at each
            // intervention's own OccurrenceNumber - 1, so they must be aligned with
            // interventionCodes, not with the cement lists.
            foreach (var interventionCode in interventionCodes)
            {
                string keywordsPlus4 = interventionCode.Left(9);

                // Qualifying codes are 1VA53LLSL or 1VA53LASL only with extent "CS", or 1VG53LASL
                // with any extent. For example, 1VA53LASL with extent "XY" is skipped, while
                // 1VG53LASL with extent "XY" goes on to the next tests.
                if (((keywordsPlus4 == "1VA53LLSL" || keywordsPlus4 == "1VA53LASL") && extentAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue == "CS")
                    || keywordsPlus4 == "1VG53LASL")
                {
                    // A non-empty ooh indicator exempts the intervention from this edit.
                    if (oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue.Length == 0)
                    {
                        // Links the intervention to this entry by equal joint identifier values.
                        // The length test that follows stops two empty values from counting as a
                        // link.
                        if (intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue == cjrrJointIdentifier.ValidateValue)
                        {
                            if (cjrrJointIdentifier.ValidateValue.Length > 0)
                            {
                                // Any one of the three fields being empty raises the message, and
                                // the first qualifying intervention ends the scan.
                                if (cement.ValidateValue.Length == 0 || cementProductNumber.ValidateValue.Length == 0 || cementLotNumber.ValidateValue.Length == 0)
                                {
                                    messages.Create("20 03 16B", interventionCode, extentAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1],
                                        intervJointIdentifiers[interventionCode.OccurrenceNumber - 1], cjrrJointIdentifier, cement, cementProductNumber, cementLotNumber);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // Reached when no intervention meets every condition, including when interventionCodes
            // is empty.
            messages.AddNotApplicableMessageKey("20 03 16B");
            return false;
        }

        /// <summary>
        /// Edit 20 03 05: a filled-in cement value must be one of the listed codes.
        /// </summary>
        public override void Cement_20_03_05(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cements)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckCement_20_03_05(messages, cements[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    // Loops over the cement entries directly, because this edit needs no joint
                    // identifier or companion field.
                    foreach (var annualSummaryId in cements)
                    {
                        if (CheckCement_20_03_05(messages, annualSummaryId))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool CheckCement_20_03_05(IMessages messages, IFieldEdit cement)
        {
            // The set is rebuilt on every call. Lookup uses default case-sensitive string
            // equality, so "oth" is rejected while "OTH" is accepted.
            var valid = new HashSet<string> { "1", "2", "3", "4", "5", "6", "7", "8", "OTH" };
            // Empty values are not tested. Example: "9" raises the message, while "" and "4" do
            // not.
            if (cement.ValidateValue.Length > 0 && !valid.Contains(cement.ValidateValue))
            {
                messages.Create("20 03 05", cement);
                return true;
            }
            messages.AddNotApplicableMessageKey("20 03 05");
            return false;
        }

        /// <summary>
        /// Edit 20 04 16: when cement is "OTH", the companion cementOther text must be present.
        /// </summary>
        public override void CementOther_20_04_16(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cements, List<IFieldEdit> cementOthers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckCementOther_20_04_16(messages, cements[occurrenceNumber - 1], cementOthers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (var annualSummaryId in cements)
                    {
                        // The cement entry's OccurrenceNumber selects the matching cementOther, so
                        // both lists must share that numbering.
                        if (CheckCementOther_20_04_16(messages, annualSummaryId, cementOthers[annualSummaryId.OccurrenceNumber - 1]))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool CheckCementOther_20_04_16(IMessages messages, IFieldEdit cement, IFieldEdit cementOther)
        {
            // Example: cement "OTH" with cementOther "" raises the message. Cement "OTH" with any
            // text, or any other cement value, is not applicable.
            if (cement.ValidateValue == "OTH")
            {
                if (cementOther.ValidateValue.Length == 0)
                {
                    messages.Create("20 04 16", cement, cementOther);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("20 04 16");
            return false;
        }

        /// <summary>
        /// Edit 20 04 05 checks the characters of each cementOther value and reports under its own
        /// key.
        /// </summary>
        public override void CementOther_20_04_05(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cementOthers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckCementOther_20_04_05(messages, cementOthers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (var annualSummaryId in cementOthers)
                    {
                        if (CheckCementOther_20_04_05(messages, annualSummaryId))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool CheckCementOther_20_04_05(IMessages messages, IFieldEdit cementOther)
        {
            // The outcome rests wholly on CheckInvalidChar_Other; a true result raises the
            // message.
            if (CheckInvalidChar_Other(cementOther.ValidateValue))
            {
                messages.Create("20 04 05", cementOther);
                return true;
            }
            messages.AddNotApplicableMessageKey("20 04 05");
            return false;
        }

        /// <summary>
        /// Edit 20 05 05 checks the characters of each cement product number with
        /// CheckInvalidChar_Number.
        /// </summary>
        public override void CementProductNum_20_05_05(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cementProductNumbers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckCementProductNum_20_05_05(messages, cementProductNumbers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (var annualSummaryId in cementProductNumbers)
                    {
                        if (CheckCementProductNum_20_05_05(messages, annualSummaryId))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool CheckCementProductNum_20_05_05(IMessages messages, IFieldEdit cementProductNumber)
        {
            // A true result from CheckInvalidChar_Number raises 20 05 05 for this product number.
            if (CheckInvalidChar_Number(cementProductNumber.ValidateValue))
            {
                messages.Create("20 05 05", cementProductNumber);
                return true;
            }
            messages.AddNotApplicableMessageKey("20 05 05");
            return false;
        }

        /// <summary>
        /// Edit 20 06 05 applies the same CheckInvalidChar_Number test as 20 05 05, but to cement
        /// lot numbers and under its own key.
        /// </summary>
        public override void CementLotNum_20_06_05(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cementLotNumbers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckCementLotNum_20_06_05(messages, cementLotNumbers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (var annualSummaryId in cementLotNumbers)
                    {
                        if (CheckCementLotNum_20_06_05(messages, annualSummaryId))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool CheckCementLotNum_20_06_05(IMessages messages, IFieldEdit cementLotNumber)
        {
            if (CheckInvalidChar_Number(cementLotNumber.ValidateValue))
            {
                messages.Create("20 06 05", cementLotNumber);
                return true;
            }
            messages.AddNotApplicableMessageKey("20 06 05");
            return false;
        }

        /// <summary>
        /// Edit 20 07 16A flags an entry with all three components empty when a linked intervention
        /// of a listed family has status "P" or "R" and no ooh indicator. The three codes handled
        /// by 20 03 16B are excluded from the qualifying interventions.
        /// </summary>
        public override void Component_20_07_16_A(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s,
            List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
            List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_16_A(messages, cjrrJointIdentifiers[occurrenceNumber - 1],
                        component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1],
                        component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, oohIndicators,
                        intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (var annualSummaryId in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_16_A(messages, annualSummaryId,
                            component1s[annualSummaryId.OccurrenceNumber - 1],
                            component2s[annualSummaryId.OccurrenceNumber - 1],
                            component3s[annualSummaryId.OccurrenceNumber - 1], interventionCodes, statusAttributes,
                            oohIndicators, intervJointIdentifiers))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool CheckComponent_20_07_16_A(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1,
            IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // Only entries with no component at all go further; if any component is filled, the
            // edit is not applicable and interventions are not scanned.
            if (component1.ValidateValue.Length == 0 && component2.ValidateValue.Length == 0 && component3.ValidateValue.Length == 0)
            {
                foreach (var interventionCode in interventionCodes)
                {
                    // Two prefixes are taken: five characters to pick the intervention family and
                    // nine to exclude specific codes.
                    string keyword = interventionCode.Left(5);
                    string keywordAndLevel = interventionCode.Left(9);
                    string statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    string oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    string jointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;

                    if (keyword == "1VA53" || keyword == "1SQ53" || keyword == "1VG53" || keyword == "1VP53")
                    {
                        // Example: 1VA53LASL shares the 1VA53 prefix but is excluded here, while a
                        // 1VA53 code with any other nine-character prefix continues to the status
                        // test.
                        if (keywordAndLevel != "1VA53LLSL" && keywordAndLevel != "1VA53LASL" && keywordAndLevel != "1VG53LASL")
                        {
                            if (statusAttribute == "P" || statusAttribute == "R")
                            {
                                if (oohIndicator.Length == 0)
                                {
                                    // Requires a non-empty intervention joint identifier equal to
                                    // the entry's, so interventions without a joint are ignored.
                                    if (jointIdentifier.Length > 0 && jointIdentifier == cjrrJointIdentifier.ValidateValue)
                                    {
                                        messages.Create("20 07 16A", cjrrJointIdentifier,
                                            component1, component2, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1]);
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("20 07 16A");
            return false;
        }

        /// <summary>
        /// Edit 20 07 05B: for joint identifier "1" or "2", no two filled-in components may hold
        /// the same value.
        /// </summary>
        public override void Component_20_07_05_B(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s,
            List<IFieldEdit> component3s)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_B(messages, cjrrJointIdentifiers[occurrenceNumber - 1], component1s[occurrenceNumber - 1],
                        component2s[occurrenceNumber - 1], component3s[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (var annualSummaryId in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_B(messages, annualSummaryId, component1s[annualSummaryId.OccurrenceNumber - 1],
                            component2s[annualSummaryId.OccurrenceNumber - 1], component3s[annualSummaryId.OccurrenceNumber - 1]))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool CheckComponent_20_07_05_B(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1,
            IFieldEdit component2, IFieldEdit component3)
        {
            if (cjrrJointIdentifier.ValidateValue == "1" || cjrrJointIdentifier.ValidateValue == "2")
            {
                // Empty values are never treated as duplicates, because component1 is compared
                // only when filled and component2 only when filled. Example: "3","","3" raises the
                // message through component1 and component3; "","4","4" raises it through the
                // second clause; "","","" does not.
                if ((component1.ValidateValue.Length > 0 && (component1.ValidateValue == component2.ValidateValue || component1.ValidateValue == component3.ValidateValue))
                    || (component2.ValidateValue.Length > 0 && component2.ValidateValue == component3.ValidateValue))
                {
                    messages.Create("20 07 05B", cjrrJointIdentifier, component1, component2, component3);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("20 07 05B");
            return false;
        }

        /// <summary>
        /// Edit 20 07 05C: for joint identifier "1" or "2", every filled-in component must be one
        /// of "1" to "5".
        /// </summary>
        public override void Component_20_07_05_C(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s,
            List<IFieldEdit> component3s)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_C(messages, cjrrJointIdentifiers[occurrenceNumber - 1], component1s[occurrenceNumber - 1],
                        component2s[occurrenceNumber - 1], component3s[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (var annualSummaryId in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_C(messages, annualSummaryId, component1s[annualSummaryId.OccurrenceNumber - 1],
                            component2s[annualSummaryId.OccurrenceNumber - 1], component3s[annualSummaryId.OccurrenceNumber - 1]))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool CheckComponent_20_07_05_C(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1,
            IFieldEdit component2, IFieldEdit component3)
        {
            // Built before the joint test, so the set is allocated even for entries that turn out
            // not applicable.
            var valid = new HashSet<string> { "1", "2", "3", "4", "5" };
            if (cjrrJointIdentifier.ValidateValue == "1" || cjrrJointIdentifier.ValidateValue == "2")
            {
                // Example: components "2","6","" raise the message because "6" is outside the set.
                // Components "2","","" do not, since empty components are skipped.
                if ((component1.ValidateValue.Length > 0 && !valid.Contains(component1.ValidateValue))
                    || (component2.ValidateValue.Length > 0 && !valid.Contains(component2.ValidateValue))
                    || (component3.ValidateValue.Length > 0 && !valid.Contains(component3.ValidateValue)))
                {
                    messages.Create("20 07 05C", cjrrJointIdentifier, component1, component2, component3);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("20 07 05C");
            return false;
        }

        /// <summary>
        /// Edit 20 07 05D applies when a linked 1VA53 or 1SQ53 intervention has status "R" or "P"
        /// and no ooh indicator. In that case at least one filled-in component must be "1" or "2".
        /// </summary>
        public override void Component_20_07_05_D(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s,
            List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
            List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_D(messages, cjrrJointIdentifiers[occurrenceNumber - 1],
                        component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1],
                        component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, oohIndicators,
                        intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (var annualSummaryId in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_D(messages, annualSummaryId,
                            component1s[annualSummaryId.OccurrenceNumber - 1],
                            component2s[annualSummaryId.OccurrenceNumber - 1],
                            component3s[annualSummaryId.OccurrenceNumber - 1], interventionCodes, statusAttributes,
                            oohIndicators, intervJointIdentifiers))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool CheckComponent_20_07_05_D(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1,
            IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // The intervention scan comes first, and the component tests run inside it. Component
            // values are the same in every iteration, so for a given entry either the first linked
            // qualifying intervention raises the message or none does.
            foreach (var interventionCode in interventionCodes)
            {
                string keyword = interventionCode.Left(5);
                string statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                string oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;
                string jointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;

                if (keyword == "1VA53" || keyword == "1SQ53")
                {
                    if (statusAttribute == "R" || statusAttribute == "P")
                    {
                        if (oohIndicator.Length == 0)
                        {
                            if (jointIdentifier.Length > 0 && jointIdentifier == cjrrJointIdentifier.ValidateValue)
                            {
                                // When all three components are empty, this edit is not applicable
                                // for the entry.
                                if (component1.ValidateValue.Length > 0 || component2.ValidateValue.Length > 0 || component3.ValidateValue.Length > 0)
                                {
                                    // Fires only when none of the three holds "1" or "2". Example:
                                    // "3","4","" raises the message; "3","1","" does not because
                                    // component2 is "1".
                                    if (component1.ValidateValue != "1" && component1.ValidateValue != "2"
                                        && component2.ValidateValue != "1" && component2.ValidateValue != "2"
                                        && component3.ValidateValue != "1" && component3.ValidateValue != "2")
                                    {
                                        messages.Create("20 07 05D", cjrrJointIdentifier, component1, component2, component3, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1],
                                            oohIndicators[interventionCode.OccurrenceNumber - 1]);
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("20 07 05D");
            return false;
        }

        /// <summary>
        /// Edit 20 07 05E: when no component is "1", a linked 1VA53 intervention with status "P",
        /// extent "RE" and no ooh indicator raises the message.
        /// </summary>
        public override void Component_20_07_05_E(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s,
            List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
            List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_E(messages, cjrrJointIdentifiers[occurrenceNumber - 1],
                        component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1],
                        component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, extentAttributes,
                        oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (var annualSummaryId in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_E(messages, annualSummaryId,
                            component1s[annualSummaryId.OccurrenceNumber - 1],
                            component2s[annualSummaryId.OccurrenceNumber - 1],
                            component3s[annualSummaryId.OccurrenceNumber - 1], interventionCodes, statusAttributes,
                            extentAttributes, oohIndicators, intervJointIdentifiers))
                        {
                            break;
                        }
                    }
                }
            }
        }
        private bool CheckComponent_20_07_05_E(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1,
            IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> statusAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators,
            List<IFieldEdit> intervJointIdentifiers)
        {
            // Empty components also pass this gate, so an entry with no components at all is still
            // checked against the interventions. Example: "2","","" continues, while "2","1","" is
            // not applicable.
            if (component1.ValidateValue != "1" && component2.ValidateValue != "1" && component3.ValidateValue != "1")
            {
                foreach (var interventionCode in interventionCodes)
                {
                    string keyword = interventionCode.Left(5);
                    string statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    string extentAttribute = extentAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    string oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    string jointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;

                    // Only the five-character prefix is tested, so every 1VA53 code qualifies,
                    // including the nine-character codes that 20 07 16A excludes.
                    if (keyword == "1VA53" && statusAttribute == "P")
                    {
                        if (extentAttribute == "RE")
                        {
                            if (oohIndicator.Length == 0)
                            {
                                // As in the other component edits, an empty intervention joint
                                // identifier never links to the entry.
                                if (jointIdentifier.Length > 0 && jointIdentifier == cjrrJointIdentifier.ValidateValue)
                                {
                                    messages.Create("20 07 05E", cjrrJointIdentifier, component1, component2, component3, interventionCode,
                                        statusAttributes[interventionCode.OccurrenceNumber - 1], extentAttributes[interventionCode.OccurrenceNumber - 1],
                                        oohIndicators[interventionCode.OccurrenceNumber - 1]);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("20 07 05E");
            return false;
        }

        /// <summary>
        /// Edit 20 07 16B uses the same cjrrFlag gate and occurrence handling as the other
        /// component edits. It forwards the entry's components, together with the whole status,
        /// extent, ooh and joint lists, to CheckComponent_20_07_16_B.
        /// </summary>
        public override void Component_20_07_16_B(IMessages messages, int occurrenceNumber, string cjrrFlag,
            List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s,
            List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
            List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_16_B(messages, cjrrJointIdentifiers[occurrenceNumber - 1],
                        component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1],
                        component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, extentAttributes,
                        oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (var annualSummaryId in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_16_B(messages, annualSummaryId,
                            component1s[annualSummaryId.OccurrenceNumber - 1],
                            component2s[annualSummaryId.OccurrenceNumber - 1],
                            component3s[annualSummaryId.OccurrenceNumber - 1], interventionCodes, statusAttributes,
                            extentAttributes, oohIndicators, intervJointIdentifiers))
                        {
                            // The loop ends on the first entry for which the check reports that it
                            // raised its message.
                            break;
                        }
                    }
                }
            }
        }
    }
}
