/*
 * Joint-identifier and revision-reason edit rules for intervention occurrences whose codes fall in
 * a fixed set of four five-character prefixes. Each public override picks the occurrences to test.
 * A positive occurrenceNumber checks the single occurrence at index occurrenceNumber - 1. Zero
 * walks every intervention code and indexes the parallel lists by that code's 1-based
 * OccurrenceNumber, stopping at the first occurrence that raises a message. Each private Check
 * method either creates the rule's message with the offending fields and returns true, or records
 * the rule's not-applicable key and returns false. The parallel lists must line up with
 * OccurrenceNumber, or indexing reads the wrong occurrence or throws.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2018 : DAD_EditMethods2016
    {

        /// <summary>
        /// Runs rule 11 22 16B only when cjrrFlag is exactly "1"; any other flag value records
        /// nothing at all, not even the not-applicable key.
        /// </summary>
        public override void InterventionJointIdentifier_11_22_16_B(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> revisionReasons, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                // A negative occurrenceNumber matches neither branch, so the call silently does
                // nothing.
                if (occurrenceNumber > 0)
                {
                    // The occurrence's own status, indicator and reason are picked by position,
                    // while the two joint-identifier lists go in whole because the check counts
                    // across every occurrence.
                    CheckInterventionJointIdentifier_11_22_16_B(messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1], cjrrJointIdentifiers, interventionJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // Loop mode: the true returned by the check ends the scan, so at most one 16B
                    // message is created per call. Each earlier occurrence that passes leaves a
                    // not-applicable key behind.
                    foreach (IFieldEdit interventionCode in interventionCodes)
                    {
                        if (CheckInterventionJointIdentifier_11_22_16_B(messages, interventionCode, interventionAttributeStatuses[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1], revisionReasons[interventionCode.OccurrenceNumber - 1], cjrrJointIdentifiers, interventionJointIdentifiers))
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires only for a prefix-matched code with status P or R, an empty indicator, at least
        /// one CJRR joint identifier of "1", and a count of intervention joint identifiers equal to
        /// "1" other than exactly one. Because the counts span all occurrences, every qualifying
        /// occurrence gives the same verdict.
        /// </summary>
        private bool CheckInterventionJointIdentifier_11_22_16_B(IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator, IFieldEdit revisionReason, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionJointIdentifiers)
        {
            List<IFieldEdit> fieldEdits = new List<IFieldEdit>();
            string interventionCodeStart = interventionCode.Left(5);

            // The prefix Left(5) yields must be one of these four codes; any other code skips
            // straight to the not-applicable path.
            if (new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" }.Contains(interventionCodeStart))
            {
                // ToUpper makes the status test case-insensitive, so "p" and "r" qualify as well.
                if (interventionAttributeStatus.ValidateValue.ToUpper() == "P" || interventionAttributeStatus.ValidateValue.ToUpper() == "R")
                {
                    // A non-empty indicator exempts the occurrence from this rule entirely.
                    if (oohIndicator.ValidateValue.Length == 0)
                    {
                        bool revisedJCJRRCode = false;

                        // Only the first CJRR joint identifier equal to "1" is kept for the
                        // message; later matches are not collected.
                        foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                        {
                            if (cjrrJointIdentifier.ValidateValue == "1")
                            {
                                revisedJCJRRCode = true;
                                fieldEdits.Add(cjrrJointIdentifier);
                                break;
                            }
                        }

                        if (revisedJCJRRCode)
                        {
                            var partsOfJointInd = 0;

                            // For each "1" found, the intervention code is added before the
                            // identifier. With two matches the message fields are: CJRR id, code,
                            // id, code, id.
                            foreach (IFieldEdit interventionJointIdentifier in interventionJointIdentifiers)
                            {
                                if (interventionJointIdentifier.ValidateValue == "1")
                                {
                                    partsOfJointInd++;
                                    fieldEdits.Add(interventionCode);
                                    fieldEdits.Add(interventionJointIdentifier);
                                }
                            }

                            // The message fires for zero matches as well as for two or more. For
                            // example, a count of 0 means the CJRR side claims a first part that
                            // no intervention carries, and the message then holds only the CJRR
                            // identifier.
                            if (partsOfJointInd != 1)
                            {
                                messages.Create("11 22 16B", fieldEdits.ToArray());
                                return true;
                            }
                        }
                    }
                }
            }

            // Reached by every path that does not create the message, including a prefix miss, a
            // wrong status, a filled indicator or no CJRR "1".
            messages.AddNotApplicableMessageKey("11 22 16B");
            return false;
        }

        /// <summary>
        /// Same dispatch as rule 16B, but for rule 11 22 16C, and it is likewise gated on cjrrFlag
        /// being "1".
        /// </summary>
        public override void InterventionJointIdentifier_11_22_16_C(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> revisionReasons, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckInterventionJointIdentifier_11_22_16_C(messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1], cjrrJointIdentifiers, interventionJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (IFieldEdit interventionCode in interventionCodes)
                    {
                        if (CheckInterventionJointIdentifier_11_22_16_C(messages, interventionCode, interventionAttributeStatuses[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1], revisionReasons[interventionCode.OccurrenceNumber - 1], cjrrJointIdentifiers, interventionJointIdentifiers))
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of 16B keyed on the value "2". It needs a CJRR joint identifier of "2" and
        /// exactly one intervention joint identifier of "2" across all occurrences, or message 11
        /// 22 16C is created.
        /// </summary>
        private bool CheckInterventionJointIdentifier_11_22_16_C(IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator, IFieldEdit revisionReason, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionJointIdentifiers)
        {
            List<IFieldEdit> fieldEdits = new List<IFieldEdit>();
            string interventionCodeStart = interventionCode.Left(5);

            if (new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" }.Contains(interventionCodeStart))
            {
                if (interventionAttributeStatus.ValidateValue.ToUpper() == "P" || interventionAttributeStatus.ValidateValue.ToUpper() == "R")
                {
                    if (oohIndicator.ValidateValue.Length == 0)
                    {
                        bool revisedJCJRRCode = false;

                        foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                        {
                            // Only the first CJRR identifier equal to "2" is captured, and the
                            // scan stops there.
                            if (cjrrJointIdentifier.ValidateValue == "2")
                            {
                                revisedJCJRRCode = true;
                                fieldEdits.Add(cjrrJointIdentifier);
                                break;
                            }
                        }

                        if (revisedJCJRRCode)
                        {
                            // The intervention code is added once, ahead of the loop. As a result
                            // the message lists the CJRR id, the code, and then each "2"
                            // identifier.
                            fieldEdits.Add(interventionCode);
                            var partsOfJointInd = 0;

                            foreach (IFieldEdit interventionJointIdentifier in interventionJointIdentifiers)
                            {
                                if (interventionJointIdentifier.ValidateValue == "2")
                                {
                                    partsOfJointInd++;
                                    fieldEdits.Add(interventionJointIdentifier);
                                }
                            }

                            // The message fires when the count of "2" is either zero or above one.
                            // For example, identifiers "2", "", "2" give a count of 2 and create
                            // the message.
                            if (partsOfJointInd != 1)
                            {
                                messages.Create("11 22 16C", fieldEdits.ToArray());
                                return true;
                            }
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("11 22 16C");
            return false;
        }

        /// <summary>
        /// Dispatches rule 11 22 16D under the same cjrrFlag "1" gate. Unlike 16B and 16C, it takes
        /// no CJRR identifiers and no revision reasons.
        /// </summary>
        public override void InterventionJointIdentifier_11_22_16_D(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckInterventionJointIdentifier_11_22_16_D(messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], interventionJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (IFieldEdit intervention in interventionCodes)
                    {
                        if (CheckInterventionJointIdentifier_11_22_16_D(messages, intervention, interventionAttributeStatuses[intervention.OccurrenceNumber - 1], oohIndicators[intervention.OccurrenceNumber - 1], interventionJointIdentifiers))
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires when some intervention joint identifier across all occurrences is "2" and none is
        /// "1", that is, a second part with no first part. This holds for a prefix-matched code
        /// with status P or R and an empty indicator.
        /// </summary>
        private bool CheckInterventionJointIdentifier_11_22_16_D(IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator, List<IFieldEdit> interventionJointIdentifiers)
        {
            List<IFieldEdit> fieldEdits = new List<IFieldEdit>();
            string interventionCodeStart = interventionCode.Left(5);

            if (new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" }.Contains(interventionCodeStart))
            {
                if (interventionAttributeStatus.ValidateValue.ToUpper() == "P" || interventionAttributeStatus.ValidateValue.ToUpper() == "R")
                {
                    if (oohIndicator.ValidateValue.Length == 0)
                    {
                        var firstPartIndicator = 0;
                        var secondPartIndicator = 0;
                        // The message fields start with the code and then take every "1" or "2"
                        // identifier in list order. When the rule fires there are no "1" entries,
                        // so only the code and the "2" entries appear.
                        fieldEdits.Add(interventionCode);

                        foreach (IFieldEdit interventionJointIdentifier in interventionJointIdentifiers)
                        {
                            if (interventionJointIdentifier.ValidateValue == "1")
                            {
                                firstPartIndicator++;
                                fieldEdits.Add(interventionJointIdentifier);
                            }

                            if (interventionJointIdentifier.ValidateValue == "2")
                            {
                                secondPartIndicator++;
                                fieldEdits.Add(interventionJointIdentifier);
                            }
                        }

                        // Example: identifiers "2", "" give second = 1 and first = 0, so the
                        // message is created. Identifiers "1", "2" give first = 1, so the result
                        // is not applicable.
                        if (secondPartIndicator > 0 && firstPartIndicator < 1)
                        {
                            messages.Create("11 22 16D", fieldEdits.ToArray());
                            return true;
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("11 22 16D");
            return false;
        }

        /// <summary>
        /// Dispatches rule 11 22 16E. Here the occurrence's own joint identifier is passed
        /// separately as well as the whole list.
        /// </summary>
        public override void InterventionJointIdentifier_11_22_16_E(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    // Indexes interventionJointIdentifiers by occurrence, so that list must have
                    // an entry for every intervention occurrence.
                    CheckInterventionJointIdentifier_11_22_16_E(messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], interventionJointIdentifiers[occurrenceNumber - 1], interventionJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (IFieldEdit interventionCode in interventionCodes)
                    {
                        if (CheckInterventionJointIdentifier_11_22_16_E(messages, interventionCode, interventionAttributeStatuses[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1], interventionJointIdentifiers[interventionCode.OccurrenceNumber - 1], interventionJointIdentifiers))
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires for a prefix-matched code with status P or R when both this occurrence's indicator
        /// and its own joint identifier are empty, while elsewhere some joint identifier is "1" and
        /// none is "2". The occurrence is then flagged as an unmarked part alongside a lone first
        /// part.
        /// </summary>
        private bool CheckInterventionJointIdentifier_11_22_16_E(IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator, IFieldEdit interventionJointIdentifer, List<IFieldEdit> interventionJointIdentifiers)
        {
            string interventionCodeStart = interventionCode.Left(5);

            if (new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" }.Contains(interventionCodeStart))
            {
                if (interventionAttributeStatus.ValidateValue.ToUpper() == "P" || interventionAttributeStatus.ValidateValue.ToUpper() == "R")
                {
                    // An occurrence that already carries any joint identifier is never reported by
                    // this rule.
                    if (oohIndicator.ValidateValue.Length == 0 && interventionJointIdentifer.ValidateValue.Length == 0)
                    {
                        var firstPartIndicator = 0;
                        var secondPartIndicator = 0;

                        foreach (IFieldEdit interventionJointIdentifier in interventionJointIdentifiers)
                        {
                            if (interventionJointIdentifier.ValidateValue == "1")
                            {
                                firstPartIndicator++;
                            }

                            if (interventionJointIdentifier.ValidateValue == "2")
                            {
                                secondPartIndicator++;
                            }
                        }

                        // Example: this occurrence is empty and the others hold "1" and "" — first
                        // = 1 and second = 0, so the message names this code and its empty
                        // identifier.
                        if (firstPartIndicator > 0 && secondPartIndicator == 0)
                        {
                            messages.Create("11 22 16E", new IFieldEdit[] { interventionCode, interventionJointIdentifer });
                            return true;
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("11 22 16E");
            return false;
        }

        /// <summary>
        /// Rule 11 23 05A has no cjrrFlag gate in this code, even though the parameter is passed:
        /// every occurrence is examined regardless of the flag.
        /// </summary>
        public override void RevisionReason_11_23_05_A(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers, List<IFieldEdit> revisionReasons)
        {
            if (occurrenceNumber > 0)
            {
                CheckRevisionReason_11_23_05_A(messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], interventionJointIdentifiers[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit intervention in interventionCodes)
                {
                    if (CheckRevisionReason_11_23_05_A(messages, intervention, interventionAttributeStatuses[intervention.OccurrenceNumber - 1], oohIndicators[intervention.OccurrenceNumber - 1], interventionJointIdentifiers[intervention.OccurrenceNumber - 1], revisionReasons[intervention.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Flags a prefix-matched code whose status is anything but R (case-insensitive, and
        /// including empty) yet which carries both a joint identifier and a revision reason, with
        /// an empty indicator.
        /// </summary>
        private bool CheckRevisionReason_11_23_05_A(IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator, IFieldEdit interventionJointIdentifier, IFieldEdit revisionReason)
        {
            string interventionCodeStart = interventionCode.Left(5);

            if (new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" }.Contains(interventionCodeStart))
            {
                // All four conditions must hold together. If either the joint identifier or the
                // revision reason is empty, the result is not applicable.
                if (interventionAttributeStatus.ValidateValue.ToUpper() != "R" && oohIndicator.ValidateValue.Length == 0 && interventionJointIdentifier.ValidateValue.Length > 0 && revisionReason.ValidateValue.Length > 0)
                {
                    messages.Create("11 23 05A", new IFieldEdit[] { interventionCode, interventionJointIdentifier, revisionReason });
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("11 23 05A");
            return false;
        }

        /// <summary>
        /// Rule 11 23 16 has no cjrrFlag parameter. The revision reasons go in as the full list
        /// because the check looks for any non-empty reason across occurrences.
        /// </summary>
        public override void RevisionReason_11_23_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers, List<IFieldEdit> revisionReasons)
        {
            if (occurrenceNumber > 0)
            {
                CheckRevisionReason_11_23_16(messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], interventionJointIdentifiers[occurrenceNumber - 1], revisionReasons);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit intervention in interventionCodes)
                {
                    if (CheckRevisionReason_11_23_16(messages, intervention, interventionAttributeStatuses[intervention.OccurrenceNumber - 1], oohIndicators[intervention.OccurrenceNumber - 1], interventionJointIdentifiers[intervention.OccurrenceNumber - 1], revisionReasons))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fires for a prefix-matched code with status R, an empty indicator and a non-empty joint
        /// identifier when no occurrence has any revision reason. The message carries only the
        /// code.
        /// </summary>
        private bool CheckRevisionReason_11_23_16(IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator, IFieldEdit interventionJointIdentifier, List<IFieldEdit> revisionReasons)
        {
            var interventionCodeStart = interventionCode.Left(5);

            if (new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" }.Contains(interventionCodeStart))
            {
                if (interventionAttributeStatus.ValidateValue.ToUpper() == "R" && oohIndicator.ValidateValue.Length == 0 && interventionJointIdentifier.ValidateValue.Length > 0)
                {
                    bool revisionReasonCode = false;

                    // A reason on any occurrence, not just this one, satisfies the rule. For
                    // example, reasons "", "3" set the flag on the second entry and the rule does
                    // not fire.
                    foreach (IFieldEdit revisionReason in revisionReasons)
                    {
                        if (revisionReason.ValidateValue.Length > 0)
                        {
                            revisionReasonCode = true;
                            break;
                        }
                    }

                    if (!revisionReasonCode)
                    {
                        messages.Create("11 23 16", new IFieldEdit[] { interventionCode });
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("11 23 16");
            return false;
        }

        /// <summary>
        /// Dispatches rule 11 23 05B per occurrence, pairing each code with its own revision
        /// reason.
        /// </summary>
        public override void RevisionReason_11_23_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers, List<IFieldEdit> revisionReasons)
        {
            if (occurrenceNumber > 0)
            {
                CheckRevisionReason_11_23_05_B(messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], interventionJointIdentifiers[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit intervention in interventionCodes)
                {
                    if (CheckRevisionReason_11_23_05_B(messages, intervention, interventionAttributeStatuses[intervention.OccurrenceNumber - 1], oohIndicators[intervention.OccurrenceNumber - 1], interventionJointIdentifiers[intervention.OccurrenceNumber - 1], revisionReasons[intervention.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Validates the content of a revision reason on a revised (R) prefix-matched occurrence
        /// that has an empty indicator and a joint identifier of exactly "1" or "2".
        /// </summary>
        private bool CheckRevisionReason_11_23_05_B(IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator, IFieldEdit interventionJointIdentifier, IFieldEdit revisionReason)
        {
            string interventionCodeStart = interventionCode.Left(5);
            var summary = new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };

            // A non-empty reason is tested first, so an empty reason is never range-checked here;
            // rule 11 23 16 covers missing reasons instead.
            if (revisionReason.ValidateValue.Length > 0 && summary.Contains(interventionCodeStart) && interventionAttributeStatus.ValidateValue.ToUpper() == "R" && oohIndicator.ValidateValue.Length == 0)
            {
                if (interventionJointIdentifier.ValidateValue == "1" || interventionJointIdentifier.ValidateValue == "2")
                {
                    // Accepted reasons are those whose parsed integer lies in 1..18 inclusive. For
                    // example, "19" parses to 19 > 18 and falls through to the "OTH" test, while
                    // "7" passes.
                    if (cCommonMethods.ParseInteger(revisionReason.ValidateValue) < 1 || cCommonMethods.ParseInteger(revisionReason.ValidateValue) > 18)
                    {
                        // "OTH" is the one non-numeric value accepted; the comparison is exact and
                        // case-sensitive, so "oth" would still raise the message.
                        if (revisionReason.ValidateValue != "OTH")
                        {
                            messages.Create("11 23 05B", new IFieldEdit[] { interventionCode, revisionReason });
                            return true;
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("11 23 05B");
            return false;
        }

        /// <summary>
        /// Dispatches rule 20 00 05A for every occurrence, with no flag gate.
        /// </summary>
        public override void RevisionReasonIntervJointIdentifier_20_00_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionJointIdentifiers, List<IFieldEdit> revisionReasons)
        {
            if (occurrenceNumber > 0)
            {
                CheckRevisionReasonIntervJointIdentifier_20_00_05_A(messages, interventionCodes[occurrenceNumber - 1], interventionJointIdentifiers[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit intervention in interventionCodes)
                {
                    if (CheckRevisionReasonIntervJointIdentifier_20_00_05_A(messages, intervention, interventionJointIdentifiers[intervention.OccurrenceNumber - 1], revisionReasons[intervention.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The inverse of the prefix checks above: a code outside the four prefixes must carry
        /// neither a joint identifier nor a revision reason.
        /// </summary>
        private bool CheckRevisionReasonIntervJointIdentifier_20_00_05_A(IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionJointIdentifier, IFieldEdit revisionReason)
        {
            var summary = new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };
            var interventionCodeStart = interventionCode.Left(5);

            if (!summary.Contains(interventionCodeStart))
            {
                // Either field alone is enough to fire, and both fields go into the message
                // whichever of them is filled.
                if (interventionJointIdentifier.ValidateValue.Length > 0 || revisionReason.ValidateValue.Length > 0)
                {
                    messages.Create("20 00 05A", new IFieldEdit[] { interventionCode, interventionJointIdentifier, revisionReason });
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("20 00 05A");
            return false;
        }

        /// <summary>
        /// Dispatches rule 20 00 05B per occurrence, again with no flag gate.
        /// </summary>
        public override void RevisionReasonIntervJointIdentifier_20_00_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers, List<IFieldEdit> revisionReasons)
        {
            if (occurrenceNumber > 0)
            {
                CheckRevisionReasonIntervJointIdentifier_20_00_05_B(messages, interventionCodes[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], interventionJointIdentifiers[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit intervention in interventionCodes)
                {
                    if (CheckRevisionReasonIntervJointIdentifier_20_00_05_B(messages, intervention, oohIndicators[intervention.OccurrenceNumber - 1], interventionJointIdentifiers[intervention.OccurrenceNumber - 1], revisionReasons[intervention.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For a prefix-matched code whose indicator is exactly "Y", neither a joint identifier nor
        /// a revision reason may be present. Other non-empty indicator values do not trigger this
        /// rule.
        /// </summary>
        private bool CheckRevisionReasonIntervJointIdentifier_20_00_05_B(IMessages messages, IFieldEdit interventionCode, IFieldEdit oohIndicator, IFieldEdit interventionJointIdentifier, IFieldEdit revisionReason)
        {
            var summary = new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };
            var interventionCodeStart = interventionCode.Left(5);

            if (summary.Contains(interventionCodeStart) && oohIndicator.ValidateValue == "Y")
            {
                if (interventionJointIdentifier.ValidateValue.Length > 0 || revisionReason.ValidateValue.Length > 0)
                {
                    messages.Create("20 00 05B", new IFieldEdit[] { interventionCode, oohIndicator, interventionJointIdentifier, revisionReason });
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("20 00 05B");
            return false;
        }

        /// <summary>
        /// Validates the CJRR joint identifiers under the cjrrFlag "1" gate, either at one position
        /// or across all of them until the first failure.
        /// </summary>
        public override void JointIdentifier_20_01_05_A(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    // In single mode the index comes straight from occurrenceNumber, so the list
                    // must have at least that many entries.
                    CheckJointIdentifier_20_01_05_A(messages, cjrrJointIdentifiers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                    {
                        if (CheckJointIdentifier_20_01_05_A(messages, cjrrJointIdentifier))
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empty is allowed; any other value except "1" and "2" raises 20 01 05A. For example, "3"
        /// or " " fires, while "" does not.
        /// </summary>
        private bool CheckJointIdentifier_20_01_05_A(IMessages messages, IFieldEdit cjrrJointIdentifier)
        {

            if (cjrrJointIdentifier.ValidateValue.Length > 0 && cjrrJointIdentifier.ValidateValue != "1" && cjrrJointIdentifier.ValidateValue != "2")
            {
                messages.Create("20 01 05A", new IFieldEdit[] { cjrrJointIdentifier });
                return true;
            }

            messages.AddNotApplicableMessageKey("20 01 05A");
            return false;
        }

        /// <summary>
        /// Not per-occurrence: it tests one main CJRR joint identifier against all interventions
        /// and creates at most one message.
        /// </summary>
        public override void JointIdentifier_20_01_05_B(IMessages messages, string cjrrFlag, IFieldEdit cjrrJointIdentifierMain, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // The rule applies only when the flag is "1" and the main identifier is anything other
            // than "1", including empty.
            if (cjrrFlag == "1" && cjrrJointIdentifierMain.ValidateValue != "1")
            {
                var lengthOfStayIntensities = new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };

                foreach (IFieldEdit intervention in interventionCodes)
                {
                    var interventionCodeStart = intervention.Left(5);

                    if (lengthOfStayIntensities.Contains(interventionCodeStart))
                    {
                        // The status match is exact, with no upper-casing, so only uppercase "P"
                        // or "R" qualifies here.
                        if (statusAttributes[intervention.OccurrenceNumber - 1].ValidateValue == "P" || statusAttributes[intervention.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // A qualifying intervention with an empty indicator that is marked as
                            // first part "1" contradicts the main identifier.
                            if (oohIndicators[intervention.OccurrenceNumber - 1].ValidateValue.Length == 0 && intervJointIdentifiers[intervention.OccurrenceNumber - 1].ValidateValue == "1")
                            {
                                messages.Create("20 01 05B", new IFieldEdit[] { cjrrJointIdentifierMain, intervention, statusAttributes[intervention.OccurrenceNumber - 1], oohIndicators[intervention.OccurrenceNumber - 1], intervJointIdentifiers[intervention.OccurrenceNumber - 1] });
                                // Returning here skips the not-applicable key, so that key is
                                // recorded only when no intervention matched.
                                return;
                            }
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("20 01 05B");
        }

        /// <summary>
        /// Rule 20 01 05C checks CJRR joint identifiers from the second occurrence on, using the
        /// full intervention lists each time.
        /// </summary>
        public override void JointIdentifier_20_01_05_C(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                // Only occurrences above 1 are checked in single mode; an occurrenceNumber of 1
                // (or negative) does nothing.
                if (occurrenceNumber > 1)
                {
                    CheckJointIdentifier_20_01_05_C(messages, cjrrJointIdentifiers[occurrenceNumber - 1], interventionCodes, statusAttributes, locationAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // Loop mode ignores the check's result and never breaks, so every CJRR
                    // identifier past the first is checked.
                    foreach (IFieldEdit cjrrJointInd in cjrrJointIdentifiers)
                    {
                        // Uses the identifier's own OccurrenceNumber rather than its list position
                        // to skip the first occurrence.
                        if (cjrrJointInd.OccurrenceNumber > 1)
                        {
                            CheckJointIdentifier_20_01_05_C(messages, cjrrJointInd, interventionCodes, statusAttributes, locationAttributes, oohIndicators, intervJointIdentifiers);
                        }
                    }
                }
            }
        }
    }
}
