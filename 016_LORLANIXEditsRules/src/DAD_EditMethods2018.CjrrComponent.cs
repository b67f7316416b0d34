using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2018 : DAD_EditMethods2016
    {
        #region Component_20_07_16(B)

        /// <summary>
        /// Check to see whether any illegal Joint/Bone Code (if not null or empty) exists (Intermediate)
        ///     Fail if Left Hip PN (Intermediate Status field and Initial Extend field are blank) Is Not recorded with Emergency Department (All other elements are blank) or Emergency Sentinel Encounter and CJRR Reference Number exists (Occurrence Numbers data matches CJRR Reference Number) or Out-of-hospital and Identifiers not equal (blank or Not Applicable) to CJRR Reference Number and CJRR Joint Claim Status flag = Y OR
        ///     Right Hip PN (Intermediate Status field and Initial Extend field are blank) Is Not recorded with Emergency Department (All other elements are blank) or Emergency Sentinel Encounter and CJRR Reference Number exists (Occurrence Numbers data matches CJRR Reference Number) or Out-of-hospital and Identifiers not equal (blank or Not Applicable) to CJRR Reference Number and CJRR Joint Claim Status flag = Y
        /// then Trigger
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="cjrrJointIdentifier"></param>
        /// <param name="component1"></param>
        /// <param name="component2"></param>
        /// <param name="component3"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="extentAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        /// <returns></returns>
        private bool CheckComponent_20_07_16_B(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1, IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // The scan is skipped only when "1" and "2" both appear somewhere among the three
            // components. Example: component1 "1" and component3 "2" gives not applicable without
            // looking at any intervention. "1" alone still scans.
            if (!((component1.ValidateValue == "1" || component2.ValidateValue == "1" || component3.ValidateValue == "1")
                && (component1.ValidateValue == "2" || component2.ValidateValue == "2" || component3.ValidateValue == "2")))
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    var subStringInterventionCode = interventionCode.Left(9);
                    // The four attribute lists are indexed by the intervention's one-based
                    // OccurrenceNumber. Each list must hold an entry at that position, or indexing
                    // throws. An intervention with occurrence 3 reads element 2 of each list.
                    var statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var extentAttribute = extentAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var intervJointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;

                    if ((subStringInterventionCode == "1VA53LAPN" || subStringInterventionCode == "1VA53LLPN")
                        && (statusAttribute == "P")
                        && (extentAttribute == "MO" || extentAttribute == "MU" || extentAttribute == "UN")
                        && (oohIndicator.Length == 0 && intervJointIdentifier.Length > 0 && intervJointIdentifier == cjrrJointIdentifier.ValidateValue))
                    {
                        messages.Create("20 07 16B", new IFieldEdit[] { cjrrJointIdentifier, component1, component2, component3, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1],
                            extentAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1] } );

                        // The loop stops at the first matching intervention, so at most one "20 07
                        // 16B" message is created per call. Later matches are not reported.
                        return true;
                    }
                }
            }

            // This is reached both when the component gate skips the scan and when no intervention
            // matches. The not-applicable key is added in either case.
            messages.AddNotApplicableMessageKey("20 07 16B");

            return false;
        }

        #endregion
        #region Component_20_07_05(F)

        /// <summary>
        /// Check messages
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="cjrrFlag"></param>
        /// <param name="cjrrJointIdentifiers"></param>
        /// <param name="component1s"></param>
        /// <param name="component2s"></param>
        /// <param name="component3s"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="extentAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        public override void Component_20_07_05_F(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // The rule runs only when the CJRR claim flag is exactly "1". Any other value,
            // including empty, adds neither an edit message nor a not-applicable key.
            if (cjrrFlag == "1")
            {
                // A positive occurrenceNumber checks only that one CJRR joint, using one-based
                // indexing into the parallel joint and component lists. The result is ignored
                // because there is nothing more to stop.
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_F(messages, cjrrJointIdentifiers[occurrenceNumber - 1], component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1], component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, extentAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // The joint identifiers are walked in list order, and the first joint that
                    // raises the edit ends the walk. Each joint that does not raise it adds its
                    // own not-applicable key before the next joint is tried.
                    foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                    {
                        // Each joint's components are located by that joint's own OccurrenceNumber
                        // rather than by loop position. The component lists must therefore hold an
                        // entry at every occurrence number present.
                        if (CheckComponent_20_07_05_F(messages, cjrrJointIdentifier, component1s[cjrrJointIdentifier.OccurrenceNumber - 1], component2s[cjrrJointIdentifier.OccurrenceNumber - 1], component3s[cjrrJointIdentifier.OccurrenceNumber - 1], interventionCodes, statusAttributes, extentAttributes, oohIndicators, intervJointIdentifiers))
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Check to see whether any illegal Joint/Bone Code (of any occurrence) exists (Ambulatory)
        ///     Fail if Left Hip PM (Ambulatory Status field is set and Skip Extend Attribute field is blank or Minimally Invasive or Not Applicable) Is Not recorded with Hospitalization, Day Surgery and No Identifier or CJRR Number Not equal (blank) to CJRR Reference Number and (Component 1 or Component 2 or Component 3 have values) and CJRR Joint Claim Status flag = Y
        ///     or Right Hip PM (Ambulatory Status field is set and Skip Extend Attribute field is blank or Minimally Invasive or Not Applicable) Is Not recorded with Hospitalization, Day Surgery and No Identifier or CJRR Number Not equal (blank) to CJRR Reference Number and (Component 1 or Component 2 or Component 3 have values) and CJRR Joint Claim Status flag = Y
        /// then trigger
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="component1"></param>
        /// <param name="component2"></param>
        /// <param name="component3"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="extentAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        /// <returns></returns>
        private bool CheckComponent_20_07_05_F(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1, IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // The first branch checks component1 equal to "1" and the second checks it not equal,
            // so together they cover every component1 value. The result is true exactly when
            // component2 or component3 is non-empty. Example: component1 "7", component2 "",
            // component3 "2" gives true.
            var condition1 = (component1.ValidateValue == "1" && (component2.ValidateValue.Length > 0 || component3.ValidateValue.Length > 0))
                || (component1.ValidateValue != "1" && (component2.ValidateValue.Length > 0 || component3.ValidateValue.Length > 0));

            // Every intervention is compared against this single CJRR joint, and only those whose
            // joint identifier equals it can raise the edit.
            foreach (IFieldEdit interventionCode in interventionCodes)
            {
                // Left(9) takes the first nine characters of the code. Matching is exact on that
                // prefix, so any trailing characters are ignored.
                var subStringInterventionCode = interventionCode.Left(9);
                var statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                var extentAttribute = extentAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                var oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;
                var intervJointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;

                if ((subStringInterventionCode == "1VA53LAPM" || subStringInterventionCode == "1VA53LLPM")
                    && (statusAttribute == "P")
                    && (extentAttribute == "M1" || extentAttribute == "M2" || extentAttribute == "UN")
                    && (oohIndicator.Length == 0)
                    && (intervJointIdentifier.Length > 0 && intervJointIdentifier == cjrrJointIdentifier.ValidateValue)
                    && condition1)
                {
                    // The message carries the CJRR joint, its three components, the intervention,
                    // and that intervention's status, extent and out-of-hospital fields. All of
                    // these come from the same occurrence.
                    messages.Create("20 07 05F", new IFieldEdit[] { cjrrJointIdentifier, component1, component2, component3, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1],
                        extentAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1] });
                    // The first match wins, giving one "20 07 05F" message per joint at most.
                    return true;
                }
            }

            // Reached when no intervention satisfies every condition, including when the
            // intervention list is empty.
            messages.AddNotApplicableMessageKey("20 07 05F");

            return false;
        }

        #endregion
        #region Component_20_07_05(G)

        /// <summary>
        /// Check messages
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="cjrrFlag"></param>
        /// <param name="cjrrJointIdentifiers"></param>
        /// <param name="component1s"></param>
        /// <param name="component2s"></param>
        /// <param name="component3s"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        public override void Component_20_07_05_G(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // Same dispatch as the other rules: it runs only for flag "1", handles a single joint
            // when occurrenceNumber is positive, and handles all joints when it is zero.
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_G(messages, cjrrJointIdentifiers[occurrenceNumber - 1], component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1], component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // The first joint that raises "20 07 05G" stops the walk. Joints checked
                    // before it have already added not-applicable keys.
                    foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_G(messages, cjrrJointIdentifier, component1s[cjrrJointIdentifier.OccurrenceNumber - 1], component2s[cjrrJointIdentifier.OccurrenceNumber - 1], component3s[cjrrJointIdentifier.OccurrenceNumber - 1], interventionCodes, statusAttributes, oohIndicators, intervJointIdentifiers))
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Check to see whether any illegal Joint/Bone Code (of any occurrence) exists (Intermediate)
        ///     Fail if Left Knee PN Is Not (Intermediate Status field is blank and Out-of-hospital field is blank) and CJRR Reference Number exists (Occurrence Numbers data matches CJRR Reference Number) and CJRR Joint Claim Status flag = Y, or
        ///     if Right Knee PN Is Not (Intermediate Status field is blank and Out-of-hospital field is blank) and CJRR Reference Number exists (Occurrence Numbers data matches CJRR Reference Number) and CJRR Joint Claim Status flag = Y
        /// then trigger
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="component1"></param>
        /// <param name="component2"></param>
        /// <param name="component3"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        /// <returns></returns>
        private bool CheckComponent_20_07_05_G(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1, IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // A "2" in any of the three components skips the scan entirely. Blank components do
            // not count as "2".
            if (!(component1.ValidateValue == "2" || component2.ValidateValue == "2" || component3.ValidateValue == "2"))
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    // Only the first five characters are compared here, so every code sharing the
                    // "1SQ53" prefix qualifies.
                    var subStringInterventionCode5 = interventionCode.Left(5);
                    var statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var intervJointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;

                    // Unlike the rules that check an extent attribute, this one needs only status
                    // "P", an empty out-of-hospital indicator and a matching joint.
                    if ((subStringInterventionCode5 == "1SQ53")
                        && (statusAttribute == "P")
                        && (oohIndicator.Length == 0)
                        && (intervJointIdentifier.Length > 0 && intervJointIdentifier == cjrrJointIdentifier.ValidateValue))
                    {
                        // No extent field is passed, because this rule does not read one.
                        messages.Create("20 07 05G", new IFieldEdit[] { cjrrJointIdentifier, component1, component2, component3, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1] });
                        return true;
                    }
                }
            }

            // Also reached when a "2" component skipped the scan.
            messages.AddNotApplicableMessageKey("20 07 05G");

            return false;
        }

        #endregion
        #region Component_20_07_05_H

        /// <summary>
        /// Check messages
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="cjrrFlag"></param>
        /// <param name="cjrrJointIdentifiers"></param>
        /// <param name="component1s"></param>
        /// <param name="component2s"></param>
        /// <param name="component3s"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        public override void Component_20_07_05_H(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // Only flag "1" runs the rule. Positive occurrenceNumber checks one joint, zero checks
            // all, and negative does nothing.
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_H(messages, cjrrJointIdentifiers[occurrenceNumber - 1], component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1], component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // Stops at the first joint that raises "20 07 05H".
                    foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_H(messages, cjrrJointIdentifier, component1s[cjrrJointIdentifier.OccurrenceNumber - 1], component2s[cjrrJointIdentifier.OccurrenceNumber - 1], component3s[cjrrJointIdentifier.OccurrenceNumber - 1], interventionCodes, statusAttributes, oohIndicators, intervJointIdentifiers))
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Check to see whether any illegal Joint/Bone Code (of any occurrence) with Patellar Preparation attribute exists (Ambulatory)
        ///     Fail if (Left Knee PG Is Not (Status attribuge is available and Ambulatory Status field is blank and Skip Extend Attribute field is not blank and Out-of-Hospitalization field is blank) and CJRR Reference Number data matches (Occurrence Numbers data matches CJRR Reference Number) and all (Component 1 and Component 2 and Component 3) is not in (3, 4, 5) and CJRR Joint Claim Status flag = Y)
        ///      or (Right Knee PG Is Not (Status attribute is available and Ambulatory Status field is blank and Skip Extend Attribute field is not blank and Out-of-Hospitalization field is blank) and CJRR Reference Number data matches (Occurrence Numbers data matches CJRR Reference Number) and all (Component 1 and Component 2 and Component 3) is not in (3, 4, 5) and CJRR Joint Claim Status flag = Y)
        /// then trigger
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="component1"></param>
        /// <param name="component2"></param>
        /// <param name="component3"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        /// <returns></returns>
        private bool CheckComponent_20_07_05_H(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1, IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // There is no component gate before the loop. The component test sits inside the
            // per-intervention condition, so it is evaluated for each intervention.
            foreach (IFieldEdit interventionCode in interventionCodes)
            {
                var subStringInterventionCode5 = interventionCode.Left(5);
                // Both prefixes are needed: the five-character prefix selects the family and the
                // nine-character one excludes a single code from it.
                var subStringInterventionCode9 = interventionCode.Left(9);
                var statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                var oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;
                var intervJointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;

                // C# binds && tighter than ||, so the first clause reads as ("1VG53" prefix and
                // not the "1VG53LASL" prefix) or the "1VP53" prefix. The nine-character exclusion
                // applies only to the "1VG53" family.
                if ((subStringInterventionCode5 == "1VG53" && subStringInterventionCode9 != "1VG53LASL" || subStringInterventionCode5 == "1VP53")
                    && (statusAttribute == "P" || statusAttribute == "R")
                    && (oohIndicator.Length == 0)
                    && (intervJointIdentifier.Length > 0 && intervJointIdentifier == cjrrJointIdentifier.ValidateValue)
                    && (component1.ValidateValue.Length > 0 && component1.ValidateValue != "3" && component1.ValidateValue != "4" && component1.ValidateValue != "5" ||
                    (component2.ValidateValue.Length > 0 && component2.ValidateValue != "3" && component2.ValidateValue != "4" && component2.ValidateValue != "5") ||
                    (component3.ValidateValue.Length > 0 && component3.ValidateValue != "3" && component3.ValidateValue != "4" && component3.ValidateValue != "5")))
                {
                    // The first qualifying intervention creates the message and ends the check for
                    // this joint.
                    messages.Create("20 07 05H", new IFieldEdit[] { cjrrJointIdentifier, component1, component2, component3, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1] });
                    return true;
                }
            }

            // Reached when no intervention passes every test.
            messages.AddNotApplicableMessageKey("20 07 05H");

            return false;
        }

        #endregion
        #region Component_20_07_05(I) and CJRR Component 1 Created Reject --> Ambulatory & Not Recorded With Hospitalization - Day Surgery

        #region Component_20_07_05(I)

        /// <summary>
        /// Check messages
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="cjrrFlag"></param>
        /// <param name="cjrrJointIdentifiers"></param>
        /// <param name="component1s"></param>
        /// <param name="component2s"></param>
        /// <param name="component3s"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="extentAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        public override void Component_20_07_05_I(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // Same dispatch pattern: flag "1" only, one joint for a positive occurrenceNumber, all
            // joints for zero.
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_I(messages, cjrrJointIdentifiers[occurrenceNumber - 1], component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1], component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, extentAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // Ends at the first joint that raises "20 07 05I".
                    foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_I(messages, cjrrJointIdentifier, component1s[cjrrJointIdentifier.OccurrenceNumber - 1], component2s[cjrrJointIdentifier.OccurrenceNumber - 1], component3s[cjrrJointIdentifier.OccurrenceNumber - 1], interventionCodes, statusAttributes, extentAttributes, oohIndicators, intervJointIdentifiers))
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Check to see whether any illegal Joint/Bone Code (of any occurrence) exists (Ambulatory)
        ///     Fail if not (Left Knee PS or Right Knee PS are not recorded in Ambulatory Status with Diagnostic Arthroscopy only and Out-of-Hospitalization field is blank and all components are not 3 and CJRR Reference Number data matches and CJRR Joint Claim Status flag = Y
        /// then trigger
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="cjrrJointIdentifier"></param>
        /// <param name="component1"></param>
        /// <param name="component2"></param>
        /// <param name="component3"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="extentAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        /// <returns></returns>
        private bool CheckComponent_20_07_05_I(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1, IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // These compare against component values, not component positions. Component3Value is
            // the value "3", not component3.
            const string Component3Value = "3";
            const string Component4Value = "4";
            const string Component5Value = "5";

            // Each flag is true when its value appears in any of the three components.
            var component3Has3Value = (component1.ValidateValue == Component3Value || component2.ValidateValue == Component3Value || component3.ValidateValue == Component3Value);
            var component3Has4Value = (component1.ValidateValue == Component4Value || component2.ValidateValue == Component4Value || component3.ValidateValue == Component4Value);
            var component3Has5Value = (component1.ValidateValue == Component5Value || component2.ValidateValue == Component5Value || component3.ValidateValue == Component5Value);

            // The edit goes on to the intervention scan unless all three values "3", "4" and "5"
            // appear across the three components. If any one of them is absent from all three, the
            // scan runs.
            if (!component3Has3Value || !component3Has4Value || !component3Has5Value)
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    var subStringInterventionCode5 = interventionCode.Left(5);
                    var subStringInterventionCode9 = interventionCode.Left(9);
                    var statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var extentAttribute = extentAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var intervJointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;

                    // The "1VG53LASL" code is excluded even though it shares the five-character
                    // prefix.
                    if ((subStringInterventionCode5 == "1VG53" && subStringInterventionCode9 != "1VG53LASL")
                        && (statusAttribute == "P")
                        && (extentAttribute == "3")
                        && (oohIndicator.Length == 0)
                        && (intervJointIdentifier.Length > 0 && intervJointIdentifier == cjrrJointIdentifier.ValidateValue))
                    {
                        // The extent field is read for the test but not passed into the message.
                        messages.Create("20 07 05I", new IFieldEdit[] { cjrrJointIdentifier, component1, component2, component3, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1] });
                        return true;
                    }
                }
            }

            // Reached when all three values are present or no intervention qualifies.
            messages.AddNotApplicableMessageKey("20 07 05I");

            return false;
        }

        #endregion

        public override void Component_20_07_05_J(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // Runs only when the flag is "1". A positive occurrenceNumber checks one joint and
            // zero checks all.
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_J(messages, cjrrJointIdentifiers[occurrenceNumber - 1], component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1], component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, extentAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // Stops at the first joint that raises "20 07 05J".
                    foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_J(messages, cjrrJointIdentifier, component1s[cjrrJointIdentifier.OccurrenceNumber - 1], component2s[cjrrJointIdentifier.OccurrenceNumber - 1], component3s[cjrrJointIdentifier.OccurrenceNumber - 1], interventionCodes, statusAttributes, extentAttributes, oohIndicators, intervJointIdentifiers))
                            return;
                    }
                }
            }
        }

        private bool CheckComponent_20_07_05_J(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1, IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            const string Component3Value = "3";
            const string Component4Value = "4";

            // Only component1 and component2 are searched for "3" and "4", and component3 must be
            // empty for the skip. Example: component1 "3", component2 "4", component3 "" skips the
            // scan and reports not applicable. The same values with component3 "5" run the scan.
            if (!((component1.ValidateValue == Component3Value || component2.ValidateValue == Component3Value) && (component1.ValidateValue == Component4Value || component2.ValidateValue == Component4Value) && component3.ValidateValue.Length == 0))
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    var subStringInterventionCode5 = interventionCode.Left(5);
                    var subStringInterventionCode9 = interventionCode.Left(9);
                    var statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var extentAttribute = extentAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var intervJointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;

                    if ((subStringInterventionCode5 == "1VG53" && subStringInterventionCode9 != "1VG53LASL")
                        && (statusAttribute == "P")
                        && (extentAttribute == "1A" || extentAttribute == "1B" || extentAttribute == "1C" || extentAttribute == "2")
                        && (oohIndicator.Length == 0 && intervJointIdentifier.Length > 0 && intervJointIdentifier == cjrrJointIdentifier.ValidateValue))
                    {
                        // The extent is tested but not included in the message fields.
                        messages.Create("20 07 05J", new IFieldEdit[] { cjrrJointIdentifier, component1, component2, component3, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1] });
                        return true;
                    }
                }
            }

            // Reached when the component gate skips the scan or nothing matches.
            messages.AddNotApplicableMessageKey("20 07 05J");

            return false;
        }

        #endregion

        #region Component_20_07_05_K

        /// <summary>
        /// Check messages
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="cjrrFlag"></param>
        /// <param name="cjrrJointIdentifiers"></param>
        /// <param name="component1s"></param>
        /// <param name="component2s"></param>
        /// <param name="component3s"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        public override void Component_20_07_05_K(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // Flag "1" only. Positive occurrenceNumber checks one joint, zero checks all.
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_K(messages, cjrrJointIdentifiers[occurrenceNumber - 1], component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1], component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // Stops at the first joint that raises "20 07 05K".
                    foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_K(messages, cjrrJointIdentifier, component1s[cjrrJointIdentifier.OccurrenceNumber - 1], component2s[cjrrJointIdentifier.OccurrenceNumber - 1], component3s[cjrrJointIdentifier.OccurrenceNumber - 1], interventionCodes, statusAttributes, oohIndicators, intervJointIdentifiers))
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Check to see whether any illegal Joint/Bone Code (of any occurrence) exists (Ambulatory)
        ///     Fail if Left Elbow PV or Right Elbow PV is recorded in Ambulatory Status and Out-of-Hospitalization field is blank when any component is not 5 and CJRR Reference Number data matches CJRR Reference Number and CJRR Joint Claim Status flag = Y 
        /// then trigger
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="component1"></param>
        /// <param name="component2"></param>
        /// <param name="component3"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        /// <returns></returns>
        private bool CheckComponent_20_07_05_K(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1, IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            const string Component5Value = "5";

            // A "5" in any component skips the scan. K and L both look at "1VP53" interventions
            // but use different component gates.
            if (!(component1.ValidateValue == Component5Value || component2.ValidateValue == Component5Value || component3.ValidateValue == Component5Value))
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    var subStringInterventionCode5 = interventionCode.Left(5);
                    var statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var intervJointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;

                    // Any code with the "1VP53" prefix qualifies, because no nine-character
                    // exclusion applies here.
                    if ((subStringInterventionCode5 == "1VP53")
                        && (statusAttribute == "P")
                        && (oohIndicator.Length == 0)
                        && (intervJointIdentifier.Length > 0 && intervJointIdentifier == cjrrJointIdentifier.ValidateValue))
                    {
                        // The first match ends the check for this joint.
                        messages.Create("20 07 05K", new IFieldEdit[] { cjrrJointIdentifier, component1, component2, component3, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1] });
                        return true;
                    }
                }
            }

            // Also reached when a "5" component skipped the scan.
            messages.AddNotApplicableMessageKey("20 07 05K");

            return false;
        }

        #endregion
        #region Component_20_07_05_L

        /// <summary>
        /// Check messages
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="cjrrFlag"></param>
        /// <param name="cjrrJointIdentifiers"></param>
        /// <param name="component1s"></param>
        /// <param name="component2s"></param>
        /// <param name="component3s"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        public override void Component_20_07_05_L(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // Flag "1" only. Positive occurrenceNumber checks one joint, zero checks all.
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    CheckComponent_20_07_05_L(messages, cjrrJointIdentifiers[occurrenceNumber - 1], component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1], component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // Stops at the first joint that raises "20 07 05L".
                    foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_L(messages, cjrrJointIdentifier, component1s[cjrrJointIdentifier.OccurrenceNumber - 1], component2s[cjrrJointIdentifier.OccurrenceNumber - 1], component3s[cjrrJointIdentifier.OccurrenceNumber - 1], interventionCodes, statusAttributes, oohIndicators, intervJointIdentifiers))
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Check to see whether any illegal Joint/Bone Code (intervJointIdentifier) exists (Intermediate)
        ///     Fail if Left/Right Elbow PV is recorded on an Encounter that has any component that is 1, 2 or 4 and Out-of-Hospitalization field is blank and CJRR Reference Number data matches CJRR Reference Number AND CJRR Joint Claim Status flag = Y
        /// then Trigger
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="cjrrJointIdentifier"></param>
        /// <param name="component1"></param>
        /// <param name="component2"></param>
        /// <param name="component3"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="statusAttributes"></param>
        /// <param name="oohIndicators"></param>
        /// <param name="intervJointIdentifiers"></param>
        /// <returns></returns>
        private bool CheckComponent_20_07_05_L(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1, IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // The scan runs when any component holds "1", "2" or "4". When all three are blank, or
            // hold only other values, the result is not applicable.
            if (component1.ValidateValue == "1" || component1.ValidateValue == "2" || component1.ValidateValue == "4" ||
                component2.ValidateValue == "1" || component2.ValidateValue == "2" || component2.ValidateValue == "4" ||
                component3.ValidateValue == "1" || component3.ValidateValue == "2" || component3.ValidateValue == "4")
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    var subStringInterventionCode5 = interventionCode.Left(5);
                    var statusAttribute = statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var oohIndicator = oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue;
                    var intervJointIdentifier = intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue;

                    // Same intervention test as K, so a single "1VP53" intervention can raise
                    // either rule depending on the components. Example: components "4", "", ""
                    // fail K's gate and pass L's. Components "5", "1", "" skip K and run L.
                    if ((subStringInterventionCode5 == "1VP53")
                        && (statusAttribute == "P")
                        && (oohIndicator.Length == 0)
                        && (intervJointIdentifier.Length > 0 && intervJointIdentifier == cjrrJointIdentifier.ValidateValue))
                    {
                        // The first match ends the check for this joint.
                        messages.Create("20 07 05L", new IFieldEdit[] { cjrrJointIdentifier, component1, component2, component3, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1] });
                        return true;
                    }
                }
            }

            // Reached when no component is "1", "2" or "4", or no intervention qualifies.
            messages.AddNotApplicableMessageKey("20 07 05L");

            return false;
        }

        #endregion
    }
}
