/*
 * Runs the 2018 joint identifier and side edits, each tied to a rule key such as "20 01 05D", over
 * parallel field lists that are indexed by an intervention's 1-based OccurrenceNumber minus one.
 * Every edit first needs a qualifying intervention: its code's Left(5) value is in a fixed
 * four-code set, its status is "P" or "R", its oohIndicators value is empty, and its location and
 * intervention joint identifier match what that rule asks for. Once such a row is found, the edit
 * checks the cjrr joint identifier and side entries; on a breach it calls messages.Create with the
 * rule key and stops, and otherwise it calls AddNotApplicableMessageKey for that key. The
 * per-occurrence side edits take an occurrenceNumber: a positive value checks that one occurrence,
 * and zero checks every occurrence until the first error. They pass this work to private Check
 * helpers, which return true once they have created a message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2018 : DAD_EditMethods2016
    {
        /// <summary>
        /// Reports "20 01 05C" when this cjrr joint identifier is "1" and any intervention
        /// qualifies with location "L" or "R" and an intervention joint identifier of "1". It
        /// returns true once the message is created, so a caller looping over occurrences can stop
        /// at the first error. It returns false after registering the key as not applicable. Each
        /// attribute list must hold an entry at every intervention's OccurrenceNumber - 1, or the
        /// indexer throws ArgumentOutOfRangeException.
        /// </summary>
        private bool CheckJointIdentifier_20_01_05_C(IMessages messages, IFieldEdit cjrrJointIdentifier, 
                                                     List<IFieldEdit> interventionCodes,
                                                     List<IFieldEdit> statusAttributes, 
                                                     List<IFieldEdit> locationAttributes, 
                                                     List<IFieldEdit> oohIndicators,
                                                     List<IFieldEdit> intervJointIdentifiers)
        {
            // When the cjrr joint identifier is anything but "1", including empty, the scan is
            // skipped and the key goes straight to not applicable.
            if (cjrrJointIdentifier.ValidateValue == "1")
            {
                // Every edit in this class uses this same four-entry set of qualifying
                // intervention code prefixes.
                HashSet<string> Check_20_01_05_C = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                // Order matters only for which intervention is named in the message, because the
                // first qualifying one ends the method.
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    // The lookup is an exact, case-sensitive HashSet match on whatever Left(5)
                    // returns, so a code that differs in case does not qualify.
                    if (Check_20_01_05_C.Contains(first5))
                    {
                        // The attribute lists run parallel to the interventions, and
                        // OccurrenceNumber is 1-based. For example, the intervention with
                        // OccurrenceNumber 3 reads its status from statusAttributes[2].
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // Here a single-side location of either "L" or "R" qualifies. The "B"
                            // location is handled separately by edit 20 01 05D.
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "L" ||
                                locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                            {
                                // An intervention with any non-empty oohIndicators value is
                                // ignored, even if everything else matches.
                                if (oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                    intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "1")
                                {
                                    // The message carries the cjrr joint identifier, the
                                    // intervention code and that intervention's four attribute
                                    // fields, so all the fields involved in the breach are
                                    // attached to it.
                                    messages.Create("20 01 05C", cjrrJointIdentifier, intervCode, 
                                                                 statusAttributes[intervCode.OccurrenceNumber - 1],
                                                                 locationAttributes[intervCode.OccurrenceNumber - 1],
                                                                 oohIndicators[intervCode.OccurrenceNumber - 1],
                                                                 intervJointIdentifiers[intervCode.OccurrenceNumber - 1]);
                                    // Returning here skips the not-applicable call below, so a
                                    // single call never both creates a message and marks the key
                                    // not applicable.
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // This is reached when the joint identifier is not "1" or when no intervention
            // qualifies.
            messages.AddNotApplicableMessageKey("20 01 05C");
            return false;
        }

        /// <summary>
        /// When a qualifying "B" location intervention with joint identifier "1" exists, the first
        /// two cjrr joint identifiers must both be "1". For example, the values ["1","2"] or a
        /// single ["1"] raise "20 01 05D", while ["1","1"] passes. Entries after the second are
        /// never examined.
        /// </summary>
        public override void JointIdentifier_20_01_05_D(IMessages messages, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                                        List<IFieldEdit> interventionCodes,
                                                        List<IFieldEdit> statusAttributes,
                                                        List<IFieldEdit> locationAttributes,
                                                        List<IFieldEdit> oohIndicators,
                                                        List<IFieldEdit> intervJointIdentifiers)
        {
            // With any cjrrFlag other than "1", the edit is marked not applicable without looking
            // at the lists.
            if (cjrrFlag == "1")
            {
                // Despite the plain name, this flag is set only by an intervention that has
                // location "B", an empty oohIndicators value and intervention joint identifier
                // "1".
                bool hasBLocation = false;
                HashSet<string> Check_20_01_05_D = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                // The scan stops at the first qualifying intervention, because only the existence
                // of one matters and not how many there are.
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_01_05_D.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // All three conditions have to hold on the same intervention
                            // occurrence; a "B" location on one row and a "1" identifier on
                            // another do not combine.
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "B" && 
                                oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "1")
                            {
                                hasBLocation = true;
                                // Once the flag is set, further interventions cannot change the
                                // outcome.
                                break;
                            }
                        }
                    }
                }

                // Without a qualifying intervention, control drops to the not-applicable call even
                // though the flag was "1".
                if (hasBLocation)
                {
                    bool joint1IsOne = false;
                    bool joint2IsOne = false;
                    // The Count guards let lists shorter than two leave the flags false rather
                    // than throw. A missing entry therefore counts as not "1".
                    if (cjrrJointIdentifiers.Count >= 1 && cjrrJointIdentifiers[0].ValidateValue == "1")
                    {
                        joint1IsOne = true;
                    }
                    // The second entry is checked on its own, so a list of exactly one element
                    // always leaves joint2IsOne false.
                    if (cjrrJointIdentifiers.Count >= 2 && cjrrJointIdentifiers[1].ValidateValue == "1")
                    {
                        joint2IsOne = true;
                    }
                    // An error is reported if either of the first two entries is not "1".
                    if (!joint1IsOne || ! joint2IsOne) // ! (A & B) = !A or !B
                    {
                        // The message is attached to the first cjrr joint identifier, whichever
                        // entry actually failed.
                        messages.Create("20 01 05D", cjrrJointIdentifiers[0]);
                        return;
                    }
                }
            }

            // Reached when the flag is not "1", when no "B" location intervention qualifies, or
            // when both of the first two identifiers are "1".
            messages.AddNotApplicableMessageKey("20 01 05D");
        }

        /// <summary>
        /// When a qualifying single-side ("L" or "R") intervention has joint identifier "2", this
        /// edit raises "20 01 05E" if the cjrr joint identifier at occurrence 1 is "2" or if more
        /// than one entry is "2". For example, ["1","2"] passes, while ["2"] and ["1","2","2"] both
        /// fail.
        /// </summary>
        public override void JointIdentifier_20_01_05_E(IMessages messages, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                                        List<IFieldEdit> interventionCodes,
                                                        List<IFieldEdit> statusAttributes,
                                                        List<IFieldEdit> locationAttributes,
                                                        List<IFieldEdit> oohIndicators,
                                                        List<IFieldEdit> intervJointIdentifiers)
        {
            // A cjrrFlag other than "1" skips every check below.
            if (cjrrFlag == "1")
            {
                bool hasLorR = false;
                HashSet<string> Check_20_01_05_E = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_01_05_E.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "L" ||
                                locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                            {
                                // Unlike edit 20 01 05C, the intervention here must carry joint
                                // identifier "2".
                                if (oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                    intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "2")
                                {
                                    hasLorR = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                // If no intervention qualifies, the cjrr joint identifiers are never inspected.
                if (hasLorR)
                {
                    bool errorExists = false;
                    // Despite its name, this counter counts every entry equal to "2", including
                    // one at occurrence 1. For example, ["2","2"] yields a count of 2 and also
                    // sets errorExists.
                    int numberOftwosBeyond1st = 0;
                    foreach (IFieldEdit jID in cjrrJointIdentifiers)
                    {
                        // The comparison is exact, so an empty or padded value is not counted.
                        if (jID.ValidateValue == "2")
                        {
                            // This check uses the entry's own OccurrenceNumber rather than its
                            // position in the list, so it relies on the entries carrying their
                            // 1-based occurrence.
                            if (jID.OccurrenceNumber == 1)
                            {
                                errorExists = true;
                            }
                            numberOftwosBeyond1st++;
                        }
                    }
                    // Either condition alone is enough. For example, ["2"] fails because of
                    // errorExists even though the count is only 1.
                    if (errorExists ||  numberOftwosBeyond1st > 1)
                    {
                        messages.Create("20 01 05E", cjrrJointIdentifiers[0]);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("20 01 05E");
        }

        /// <summary>
        /// This is the "B" location counterpart of edit 20 01 05E. The cjrr joint identifier at
        /// occurrence 1 must not be "2", and at most two entries may be "2". For example,
        /// ["1","2","2"] passes with a count of 2, while ["1","2","2","2"] fails with a count of 3.
        /// </summary>
        public override void JointIdentifier_20_01_05_F(IMessages messages, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                                        List<IFieldEdit> interventionCodes,
                                                        List<IFieldEdit> statusAttributes,
                                                        List<IFieldEdit> locationAttributes,
                                                        List<IFieldEdit> oohIndicators,
                                                        List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                bool hasBLocationWithJointIdentifier2 = false;
                HashSet<string> Check_20_01_05_F = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_01_05_F.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // The qualifying intervention has location "B" and joint identifier
                            // "2", so this edit and edit 20 01 05D are triggered by different
                            // intervention joint identifiers.
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "B" &&
                                oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "2")
                            {
                                hasBLocationWithJointIdentifier2 = true;
                                break;
                            }
                        }
                    }
                }

                // This flag gates the counting, so a record without such an intervention is always
                // not applicable here.
                if (hasBLocationWithJointIdentifier2)
                {
                    bool errorExists = false;
                    int numberOftwosBeyond1st = 0;
                    foreach (IFieldEdit jID in cjrrJointIdentifiers)
                    {
                        if (jID.ValidateValue == "2")
                        {
                            if (jID.OccurrenceNumber == 1)
                            {
                                errorExists = true;
                            }
                            numberOftwosBeyond1st++;
                        }
                    }
                    // The limit is two here rather than the single entry allowed in 20 01 05E, so
                    // a count of exactly 2 passes.
                    if (errorExists || numberOftwosBeyond1st > 2)
                    {
                        messages.Create("20 01 05F", cjrrJointIdentifiers[0]);
                        return;
                    }
                }
            }

            // Reached on every path that did not return after creating a message.
            messages.AddNotApplicableMessageKey("20 01 05F");
        }
        /// <summary>
        /// Applies rule "20 02 05A" either to one occurrence or to all of them. The sides and
        /// cjrrJointIdentifiers lists must line up by OccurrenceNumber - 1. If cjrrFlag is not "1",
        /// or occurrenceNumber is negative, nothing is recorded, not even a not-applicable key.
        /// </summary>
        public override void Side_20_02_05_A(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> sides, List<IFieldEdit> cjrrJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                // A positive occurrenceNumber is 1-based. For example, occurrenceNumber 2 pairs
                // sides[1] with cjrrJointIdentifiers[1].
                if (occurrenceNumber > 0)
                {
                    CheckSide_20_02_05_A(messages, sides[occurrenceNumber - 1], cjrrJointIdentifiers[occurrenceNumber - 1]);
                }
                else if (occurrenceNumber == 0)
                {
                    // Each side is paired with the joint identifier at the side's own
                    // OccurrenceNumber - 1, not with the loop position.
                    foreach (IFieldEdit side in sides)
                    {
                        // Every passing occurrence registers the not-applicable key inside the
                        // helper, so several passing occurrences register it more than once before
                        // any error ends the loop.
                        if (CheckSide_20_02_05_A(messages, side, cjrrJointIdentifiers[side.OccurrenceNumber - 1]))
                        {
                            break;  // break on first occurrence of error
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any non-empty joint identifier requires the side to be exactly "L" or "R". For example,
        /// a joint identifier "2" with side "B" or an empty side raises "20 02 05A", while an empty
        /// joint identifier always passes. It returns true only when a message was created.
        /// </summary>
        private bool CheckSide_20_02_05_A(IMessages messages, IFieldEdit side, IFieldEdit cjrrJointIdentifiers)
        {
            // The Length check comes first, so an empty joint identifier never leads to the side
            // being compared.
            if (cjrrJointIdentifiers.ValidateValue.Length > 0 &&
                side.ValidateValue != "L" && side.ValidateValue != "R")
            {
                messages.Create("20 02 05A", side);
                return true;
            }
            // This path covers both an empty joint identifier and a valid "L" or "R" side.
            messages.AddNotApplicableMessageKey("20 02 05A");
            return false;
        }

        /// <summary>
        /// Applies rule "20 02 05B" to one occurrence or to all of them. Unlike 20 02 05A, the loop
        /// is driven by cjrrJointIdentifiers, and sides is indexed from each identifier's
        /// OccurrenceNumber.
        /// </summary>
        public override void Side_20_02_05_B(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                             List<IFieldEdit> sides, 
                                             List<IFieldEdit> interventionCodes,
                                             List<IFieldEdit> statusAttributes,
                                             List<IFieldEdit> locationAttributes,
                                             List<IFieldEdit> oohIndicators,
                                             List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    // A positive occurrenceNumber picks the joint identifier and side at
                    // occurrenceNumber - 1, while the whole intervention lists are still scanned
                    // for a qualifying row.
                    CheckSide_20_02_05_B(messages, cjrrJointIdentifiers[occurrenceNumber - 1], sides[occurrenceNumber - 1],
                                         interventionCodes, statusAttributes, locationAttributes, oohIndicators, intervJointIdentifiers); 
                }
                else if (occurrenceNumber == 0)
                {
                    // With occurrenceNumber zero, every joint identifier is checked in list order
                    // until the first one creates a message.
                    foreach (IFieldEdit ciid in cjrrJointIdentifiers)
                    {
                        // The sides list needs an entry at each identifier's OccurrenceNumber - 1,
                        // or this indexer throws.
                        if (CheckSide_20_02_05_B(messages, ciid, sides[ciid.OccurrenceNumber - 1],
                                                 interventionCodes, statusAttributes, locationAttributes, oohIndicators, intervJointIdentifiers))
                        {
                            break; // break on first occurrence of error
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises "20 02 05B" when the joint identifier is "1", its side is anything but "L", and
        /// some intervention qualifies with location "L" and joint identifier "1". For example,
        /// joint identifier "1" with side "R" fails when such an "L" intervention exists.
        /// </summary>
        private bool CheckSide_20_02_05_B(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit side, 
                                         List<IFieldEdit> interventionCodes,
                                         List<IFieldEdit> statusAttributes,
                                         List<IFieldEdit> locationAttributes,
                                         List<IFieldEdit> oohIndicators,
                                         List<IFieldEdit> intervJointIdentifiers)
        {
            // Side "L", or a joint identifier other than "1", means there is nothing to check, and
            // the key is marked not applicable.
            if (cjrrJointIdentifier.ValidateValue == "1" && side.ValidateValue != "L")
            {
                HashSet<string> Check_20_02_05_B = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_02_05_B.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // Only a left-location intervention triggers this rule; the right-side
                            // case is handled by 20 02 05C.
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "L" && 
                                oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "1")
                            {
                                // The side field is attached along with the joint identifier and
                                // the intervention's fields, so the message points at the
                                // inconsistent side.
                                messages.Create("20 02 05B", cjrrJointIdentifier, side, intervCode, 
                                                             statusAttributes[intervCode.OccurrenceNumber - 1],
                                                             locationAttributes[intervCode.OccurrenceNumber - 1],
                                                             oohIndicators[intervCode.OccurrenceNumber - 1],
                                                             intervJointIdentifiers[intervCode.OccurrenceNumber - 1]);
                                return true;
                            }
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("20 02 05B");
            return false;
        }


        /// <summary>
        /// Applies rule "20 02 05C", the right-side counterpart of 20 02 05B. It uses the same
        /// dispatch: a positive occurrenceNumber checks that occurrence, and zero loops over all
        /// joint identifiers until the first error.
        /// </summary>
        public override void Side_20_02_05_C(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                             List<IFieldEdit> sides,
                                             List<IFieldEdit> interventionCodes,
                                             List<IFieldEdit> statusAttributes,
                                             List<IFieldEdit> locationAttributes,
                                             List<IFieldEdit> oohIndicators,
                                             List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckSide_20_02_05_C(messages, cjrrJointIdentifiers[occurrenceNumber - 1], sides[occurrenceNumber - 1],
                                         interventionCodes, statusAttributes, locationAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    foreach (IFieldEdit ciid in cjrrJointIdentifiers)
                    {
                        if (CheckSide_20_02_05_C(messages, ciid, sides[ciid.OccurrenceNumber - 1],
                                                 interventionCodes, statusAttributes, locationAttributes, oohIndicators, intervJointIdentifiers))
                        {
                            break; // break on first occurrence of error
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises "20 02 05C" when the joint identifier is "1", its side is anything but "R", and
        /// some intervention qualifies with location "R" and joint identifier "1". It returns true
        /// once the message is created.
        /// </summary>
        private bool CheckSide_20_02_05_C(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit side,
                                         List<IFieldEdit> interventionCodes,
                                         List<IFieldEdit> statusAttributes,
                                         List<IFieldEdit> locationAttributes,
                                         List<IFieldEdit> oohIndicators,
                                         List<IFieldEdit> intervJointIdentifiers)
        {
            // Side "R" satisfies the rule outright; any other side value, including empty, goes on
            // to the intervention scan.
            if (cjrrJointIdentifier.ValidateValue == "1" && side.ValidateValue != "R")
            {
                HashSet<string> Check_20_02_05_B = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_02_05_B.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // This requires the right location, which mirrors the "L" condition of
                            // the 20 02 05B helper.
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R" &&
                                oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "1")
                            {
                                messages.Create("20 02 05C", cjrrJointIdentifier, side, intervCode,
                                                             statusAttributes[intervCode.OccurrenceNumber - 1],
                                                             locationAttributes[intervCode.OccurrenceNumber - 1],
                                                             oohIndicators[intervCode.OccurrenceNumber - 1],
                                                             intervJointIdentifiers[intervCode.OccurrenceNumber - 1]);
                                return true;
                            }
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("20 02 05C");
            return false;
        }

        /// <summary>
        /// When a qualifying "B" location intervention has joint identifier "1", the first two
        /// sides must not both be "L". For example, sides ["L","L"] raise "20 02 05D", while
        /// ["L","R"] or a single ["L"] pass. Only the first two entries are examined.
        /// </summary>
        public override void Side_20_02_05_D(IMessages messages, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                             List<IFieldEdit> sides,
                                             List<IFieldEdit> interventionCodes,
                                             List<IFieldEdit> statusAttributes,
                                             List<IFieldEdit> locationAttributes,
                                             List<IFieldEdit> oohIndicators,
                                             List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                bool hasBLocation = false;
                HashSet<string> Check_20_01_05_D = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_01_05_D.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // The trigger is the same "B" location with joint identifier "1" that
                            // edit 20 01 05D uses.
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "B" &&
                                oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "1")
                            {
                                hasBLocation = true;
                                break;
                            }
                        }
                    }
                }

                // Without such an intervention, the sides are never read.
                if (hasBLocation)
                {
                    bool side1IsLeft = false;
                    bool side2IsLeft = false;
                    // The Count guard makes an empty sides list leave the flag false, so that list
                    // passes.
                    if (sides.Count >= 1 && sides[0].ValidateValue == "L")
                    {
                        side1IsLeft = true;
                    }
                    // A one-element sides list cannot fail here, because side2IsLeft stays false.
                    if (sides.Count >= 2 && sides[1].ValidateValue == "L")
                    {
                        side2IsLeft = true;
                    }

                    // Both flags must be true, so mixed or missing sides pass.
                    if (side1IsLeft && side2IsLeft) 
                    {
                        messages.Create("20 02 05D", cjrrJointIdentifiers[0], sides[0]);
                        return;
                    }
                }
            }
            // Reached whenever the first two sides are not both "L" or the trigger is absent.
            messages.AddNotApplicableMessageKey("20 02 05D");
        }

        /// <summary>
        /// This is the "R" mirror of 20 02 05D. After a qualifying "B" location intervention with
        /// joint identifier "1", sides ["R","R"] raise "20 02 05E", while ["R","L"] pass.
        /// </summary>
        public override void Side_20_02_05_E(IMessages messages, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                             List<IFieldEdit> sides,
                                             List<IFieldEdit> interventionCodes,
                                             List<IFieldEdit> statusAttributes,
                                             List<IFieldEdit> locationAttributes,
                                             List<IFieldEdit> oohIndicators,
                                             List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                bool hasBLocation = false;
                HashSet<string> Check_20_01_05_D = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_01_05_D.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // The trigger condition is the same as in 20 02 05D, so both side
                            // edits are either evaluated together or skipped together.
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "B" &&
                                oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "1")
                            {
                                hasBLocation = true;
                                break;
                            }
                        }
                    }
                }

                if (hasBLocation)
                {
                    bool side1IsRight = false;
                    bool side2IsRight = false;
                    if (sides.Count >= 1 && sides[0].ValidateValue == "R")
                    {
                        side1IsRight = true;
                    }
                    if (sides.Count >= 2 && sides[1].ValidateValue == "R")
                    {
                        side2IsRight = true;
                    }
                    // A message is raised only when both of the first two sides are "R".
                    if (side1IsRight && side2IsRight)
                    {
                        messages.Create("20 02 05E", cjrrJointIdentifiers[0], sides[0]);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("20 02 05E");
        }

        /// <summary>
        /// When an intervention with location "L" and joint identifier "2" qualifies, exactly one
        /// cjrr joint identifier of "2" must sit on side "L". For example, joint identifiers
        /// ["2","2"] with sides ["L","L"] give a count of 2, and having no such pair gives 0; both
        /// raise "20 02 05F".
        /// </summary>
        public override void Side_20_02_05_F(IMessages messages, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                             List<IFieldEdit> sides,
                                             List<IFieldEdit> interventionCodes,
                                             List<IFieldEdit> statusAttributes,
                                             List<IFieldEdit> locationAttributes,
                                             List<IFieldEdit> oohIndicators,
                                             List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                bool hasBLocation = false;
                HashSet<string> Check_20_01_05_D = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_01_05_D.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // Despite the hasBLocation name, this edit is triggered by location
                            // "L", not "B".
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "L" &&
                                oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "2")
                            {
                                hasBLocation = true;
                                break;
                            }
                        }
                    }
                }

                // The count starts only after a qualifying intervention is found; otherwise the
                // key is not applicable.
                if (hasBLocation)
                {
                    // Despite its name, this counts every "2"/"L" pair, including one at
                    // occurrence 1.
                    int numberOfLsBeyond1st = 0;
                    foreach (IFieldEdit cjrrJntId in cjrrJointIdentifiers)
                    {
                        // Each joint identifier is paired with the side at its own
                        // OccurrenceNumber - 1, so sides needs an entry for every occurrence.
                        if (cjrrJntId.ValidateValue == "2" && sides[cjrrJntId.OccurrenceNumber - 1].ValidateValue == "L")
                        {
                            numberOfLsBeyond1st++;
                        }
                    }
                    // The test is not-equal-to-one, so both zero and several matching pairs fail.
                    if (numberOfLsBeyond1st != 1)
                    {
                        messages.Create("20 02 05F", cjrrJointIdentifiers[0], sides[0]);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("20 02 05F");
        }

        /// <summary>
        /// This is the "R" mirror of 20 02 05F. When an intervention with location "R" and joint
        /// identifier "2" qualifies, exactly one joint identifier "2" must have side "R". For
        /// example, ["1","2"] with sides ["L","R"] gives a count of 1 and passes.
        /// </summary>
        public override void Side_20_02_05_G(IMessages messages, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                             List<IFieldEdit> sides,
                                             List<IFieldEdit> interventionCodes,
                                             List<IFieldEdit> statusAttributes,
                                             List<IFieldEdit> locationAttributes,
                                             List<IFieldEdit> oohIndicators,
                                             List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                bool hasBLocation = false;
                HashSet<string> Check_20_01_05_D = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_01_05_D.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // The trigger needs location "R" with intervention joint identifier
                            // "2"; a "B" location does not trigger this edit.
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R" &&
                                oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "2")
                            {
                                hasBLocation = true;
                                break;
                            }
                        }
                    }
                }

                if (hasBLocation)
                {
                    int numberOfRsBeyond1st = 0;
                    foreach (IFieldEdit cjrrJntId in cjrrJointIdentifiers)
                    {
                        if (cjrrJntId.ValidateValue == "2" && sides[cjrrJntId.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            numberOfRsBeyond1st++;
                        }
                    }
                    // A count of 0 or of 2 or more both raise "20 02 05G".
                    if (numberOfRsBeyond1st != 1)
                    {
                        messages.Create("20 02 05G", cjrrJointIdentifiers[0], sides[0]);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("20 02 05G");
        }

        /// <summary>
        /// This uses the same count as 20 02 05F, exactly one joint identifier "2" on side "L", but
        /// it is triggered by a "B" location intervention with joint identifier "2". For example,
        /// ["2","2"] with sides ["L","R"] passes, while ["2","2"] with sides ["R","R"] gives 0 and
        /// raises "20 02 16A".
        /// </summary>
        public override void Side_20_02_16_A(IMessages messages, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                             List<IFieldEdit> sides,
                                             List<IFieldEdit> interventionCodes,
                                             List<IFieldEdit> statusAttributes,
                                             List<IFieldEdit> locationAttributes,
                                             List<IFieldEdit> oohIndicators,
                                             List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                bool hasBLocation = false;
                HashSet<string> Check_20_01_05_D = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_01_05_D.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // This is the same "B" location, joint identifier "2" trigger used by
                            // 20 01 05F and 20 02 16B.
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "B" &&
                                oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "2")
                            {
                                hasBLocation = true;
                                break;
                            }
                        }
                    }
                }

                if (hasBLocation)
                {
                    int numberOfLsBeyond1st = 0;
                    foreach (IFieldEdit cjrrJntId in cjrrJointIdentifiers)
                    {
                        // Only entries whose joint identifier is exactly "2" and whose matching
                        // side is exactly "L" are counted.
                        if (cjrrJntId.ValidateValue == "2" && sides[cjrrJntId.OccurrenceNumber - 1].ValidateValue == "L")
                        {
                            numberOfLsBeyond1st++;
                        }
                    }
                    // Exactly one matching pair is required; anything else creates the message on
                    // the first joint identifier and first side.
                    if (numberOfLsBeyond1st != 1)
                    {
                        messages.Create("20 02 16A", cjrrJointIdentifiers[0], sides[0]);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("20 02 16A");
        }

        /// <summary>
        /// This pairs with 20 02 16A under the same "B" location, joint identifier "2" trigger, but
        /// requires exactly one joint identifier "2" on side "R". For example, ["2","2"] with sides
        /// ["L","R"] passes both edits, while ["L","L"] fails this one with a count of 0.
        /// </summary>
        public override void Side_20_02_16_B(IMessages messages, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
                                             List<IFieldEdit> sides,
                                             List<IFieldEdit> interventionCodes,
                                             List<IFieldEdit> statusAttributes,
                                             List<IFieldEdit> locationAttributes,
                                             List<IFieldEdit> oohIndicators,
                                             List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                bool hasBLocation = false;
                HashSet<string> Check_20_01_05_D = new HashSet<string>()
                {
                    "1VA53", "1SQ53", "1VG53", "1VP53"
                };
                foreach (IFieldEdit intervCode in interventionCodes)
                {
                    string first5 = intervCode.Left(5);
                    if (Check_20_01_05_D.Contains(first5))
                    {
                        if (statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            // As in 20 02 16A, a "B" location intervention with joint identifier
                            // "2" must exist before the sides are counted.
                            if (locationAttributes[intervCode.OccurrenceNumber - 1].ValidateValue == "B" &&
                                oohIndicators[intervCode.OccurrenceNumber - 1].ValidateValue.Length == 0 &&
                                intervJointIdentifiers[intervCode.OccurrenceNumber - 1].ValidateValue == "2")
                            {
                                hasBLocation = true;
                                break;
                            }
                        }
                    }
                }

                if (hasBLocation)
                {
                    int numberOfRsBeyond1st = 0;
                    foreach (IFieldEdit cjrrJntId in cjrrJointIdentifiers)
                    {
                        if (cjrrJntId.ValidateValue == "2" && sides[cjrrJntId.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            numberOfRsBeyond1st++;
                        }
                    }
                    // Zero or several "2"/"R" pairs raise "20 02 16B" and return before the
                    // not-applicable call.
                    if (numberOfRsBeyond1st != 1)
                    {
                        messages.Create("20 02 16B", cjrrJointIdentifiers[0], sides[0]);
                        return;
                    }
                }
            }
            // Reached when the flag is not "1", when no intervention qualifies, or when exactly
            // one "2"/"R" pair exists.
            messages.AddNotApplicableMessageKey("20 02 16B");
        }
    }
}
