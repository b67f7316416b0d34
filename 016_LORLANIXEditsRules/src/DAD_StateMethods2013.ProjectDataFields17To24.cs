/*
 * Decides, for each project occurrence, whether project data fields 17 through 24 are required,
 * enabled or cleared, as overrides of DAD_StateMethods2013. Each public override either checks one
 * occurrence, picked by a one-based occurrenceNumber, or walks every entry of projectNumbers when
 * occurrenceNumber is 0, and passes each result to stateResults.Include. The private Check methods
 * start from the CheckProjectDataField result for their target field. They then overwrite
 * FieldStatus, FieldEnabled and ClearValue based on the project number's ValidateValue, the values
 * of fields 16 or 17, the result of institutionNumber.Left(1) and instutionType. All lists are
 * read by the same index, so each must line up with projectNumbers by occurrence.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class DAD_StateMethods2013 : DAD_StateMethods0000
    {
        #region DAD2013 
        /// <summary>
        /// Field 17 entry point. A positive occurrenceNumber is one-based, so occurrence 3 reads
        /// index 2 of every list. Zero means all occurrences. A negative value matches neither
        /// branch and adds nothing to stateResults.
        /// </summary>
        public override void DAD_ProjectDataField17(IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            string instutionType,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s, 
            List<IFieldEdit> projectDataField15s, 
            List<IFieldEdit> projectDataField16s, 
            List<IFieldEdit> projectDataField17s, 
            List<IFieldEdit> projectDataField21s, 
            List<IFieldEdit> projectDataField22s, 
            List<IFieldEdit> projectDataField23s, 
            List<IFieldEdit> projectDataField24s)
        {
            // Single-occurrence path. Every list must hold at least occurrenceNumber entries, or
            // the List indexer throws ArgumentOutOfRangeException.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField17(
                    occurrenceNumber, 
                    instutionType,
                    institutionNumber,
                    projectNumbers[occurrenceNumber - 1], 
                    projectDataField14s[occurrenceNumber - 1], 
                    projectDataField15s[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1], 
                    projectDataField17s[occurrenceNumber - 1], 
                    projectDataField21s[occurrenceNumber - 1],
                    projectDataField22s[occurrenceNumber - 1],
                    projectDataField23s[occurrenceNumber - 1],
                    projectDataField24s[occurrenceNumber - 1]
                    ));
                return;
            }
            if (occurrenceNumber == 0)
            {
                // The lists are indexed by each project number's own OccurrenceNumber, not by its
                // position in the loop. A project number whose OccurrenceNumber is 0 would read
                // index -1 and throw.
                foreach (var pn in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField17(
                        pn.OccurrenceNumber,
                        instutionType,
                        institutionNumber,
                        pn,
                        projectDataField14s[pn.OccurrenceNumber - 1],
                        projectDataField15s[pn.OccurrenceNumber - 1],
                        projectDataField16s[pn.OccurrenceNumber - 1],
                        projectDataField17s[pn.OccurrenceNumber - 1],
                        projectDataField21s[pn.OccurrenceNumber - 1],
                        projectDataField22s[pn.OccurrenceNumber - 1],
                        projectDataField23s[pn.OccurrenceNumber - 1],
                        projectDataField24s[pn.OccurrenceNumber - 1]
                        ));
                }
            }
        }

        /// <summary>
        /// Builds the field 17 state. Unlike fields 18 to 21, it has no rule for project number
        /// "065". The three releases below run only when the base result already carries a status.
        /// Each returns at once, so a match skips the later "150" require rule.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField17(
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            IFieldEdit projectNumber,
            IFieldEdit projectDataField14,
            IFieldEdit projectDataField15,
            IFieldEdit projectDataField16,
            IFieldEdit projectDataField17,
            IFieldEdit projectDataField21,
            IFieldEdit projectDataField22,
            IFieldEdit projectDataField23,
            IFieldEdit projectDataField24
            )
        {
            // Base state for this field, keyed by the occurrence and the project number's
            // SystemValueAsInt. Everything after this only adjusts it.
            IStateResult stateResult = CheckProjectDataField(projectDataField17, occurrenceNumber, projectNumber.SystemValueAsInt);
            // A status of None leaves nothing to lift, so the releases are skipped and only the
            // "150" require rule can still change the result.
            if (stateResult.FieldStatus != eFieldStatus.None)
            {
                // Project "150" with field 16 equal to exactly "1", "2" or "3" releases the field:
                // status None and enabled. The comparison is on the raw string, so "01" or " 1"
                // would not match.
                if (projectNumber.ValidateValue == "150" &&
                    (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3"))
                {
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    return stateResult;
                }
                // Project "100" release needs Left(1) of the institution number to be "5",
                // instutionType to be "1", and at least one of fields 14, 15, 16, 17, 21, 22, 23
                // or 24 to be non-empty. For example, if only field 23 holds "X", its length of 1
                // satisfies the test and field 17 is released. Field 17 counts itself, so a value
                // already in it keeps it open.
                if (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" &&
                    (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 ||
                    projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 ||
                    projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
                {
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    return stateResult;
                }
                // Project "225" is released when Left(1) of the institution number is "7" or "9",
                // whatever the field values are.
                if (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9"))
                {
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    return stateResult;
                }
            }
            // Reached when the base status was None or no release matched. A project "150" with an
            // empty field 16 becomes system-required, disabled and marked for clearing. A field 16
            // of "1" to "3" cannot reach this, since those values are not empty.
            if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                stateResult.FieldStatus = eFieldStatus.SystemRequire;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // This may still be the untouched base result when no rule applied.
            return stateResult;
        }

        /// <summary>
        /// Field 18 entry point. The positive branch has no return, but the zero test below cannot
        /// also be true, so only one branch ever runs. Only fields 16, 17 and 18 of the occurrence
        /// are needed.
        /// </summary>
        public override void DAD_ProjectDataField18(IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField18s,
            List<IFieldEdit> projectDataField17s)
        {
            // One-based occurrence: occurrenceNumber 1 reads index 0 of all four lists.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField18(occurrenceNumber,
                    institutionNumber,
                    projectNumbers[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1],
                    projectDataField18s[occurrenceNumber - 1],
                    projectDataField17s[occurrenceNumber - 1]
                    ));
            }
            if (occurrenceNumber == 0)
            {
                // Walks all project numbers and indexes the other three lists by each entry's
                // OccurrenceNumber.
                foreach (var pn in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField18(
                        pn.OccurrenceNumber,
                        institutionNumber,
                        pn,
                        projectDataField16s[pn.OccurrenceNumber - 1],
                        projectDataField18s[pn.OccurrenceNumber - 1],
                        projectDataField17s[pn.OccurrenceNumber - 1]
                        ));
                }
            }
        }

        /// <summary>
        /// Field 18 state. It has the shape of the field 17 rules without the "100" release, plus a
        /// "065" rule that runs before the status test.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField18(
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            IFieldEdit projectNumber,
            IFieldEdit projectDataField16,
            IFieldEdit projectDataField18,
            IFieldEdit projectDataField17)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField18, occurrenceNumber, projectNumber.SystemValueAsInt);

            // For project "065", a field 17 value of "N" in either case (ToUpper makes "n" match
            // too) disables field 18 and asks for its value to be cleared. The status is left as
            // the base check set it.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                 stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

             // Releases apply only when the base status is not None, and both end the method
             // early.
             if (stateResult.FieldStatus != eFieldStatus.None)
            {
               
                // Project "150" with field 16 at "1", "2" or "3" re-enables the field. A project
                // number cannot be both "065" and "150", so this never undoes the "065" rule
                // above.
                if (projectNumber.ValidateValue == "150" && 
                    (projectDataField16.ValidateValue == "1" ||  projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3"))
                {
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    return stateResult;
                }
               
                // A project "225" under an institution whose Left(1) is "7" or "9" is released in
                // the same way.
                if (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9"))
                {
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    return stateResult;
                }
            }
            // Project "150" with nothing in field 16 becomes system-required but disabled and
            // cleared. This overwrites any enabled state the base check gave.
            if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                stateResult.FieldStatus = eFieldStatus.SystemRequire;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // Carries the "065" disable, or the base state when no later rule matched.
            return stateResult;
        }
        /// <summary>
        /// Field 19 entry point. It dispatches like field 18, with field 19's list in place of
        /// field 18's.
        /// </summary>
        public override void DAD_ProjectDataField19(IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField19s,
            List<IFieldEdit> projectDataField17s)
        {
            // A positive occurrenceNumber selects a single one-based occurrence. Zero covers all
            // occurrences, and a negative value adds nothing.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField19(occurrenceNumber,
                    institutionNumber,
                    projectNumbers[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1],
                    projectDataField19s[occurrenceNumber - 1],
                    projectDataField17s[occurrenceNumber - 1]
                    ));
            }
            if (occurrenceNumber == 0)
            {
                foreach (var pn in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField19(
                        pn.OccurrenceNumber,
                        institutionNumber,
                        pn,
                        projectDataField16s[pn.OccurrenceNumber - 1],
                        projectDataField19s[pn.OccurrenceNumber - 1],
                        projectDataField17s[pn.OccurrenceNumber - 1]
                        ));
                }
            }
        }

        /// <summary>
        /// Field 19 state follows the field 18 rules exactly. Project "065" with field 17 "N"
        /// disables and clears. Projects "150" and "225" release only when the base status is set.
        /// Project "150" with an empty field 16 forces SystemRequire.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField19(
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            IFieldEdit projectNumber,
            IFieldEdit projectDataField16,
            IFieldEdit projectDataField19,
            IFieldEdit projectDataField17)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField19, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Case-insensitive "N" check on field 17. Only FieldEnabled and ClearValue change
            // here.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // Trace: with the base status set, project "225" and Left(1) "9" give None and Enable,
            // then return. Project "225" with Left(1) "5" skips both releases and, not being
            // "150", returns the base result.
            if (stateResult.FieldStatus != eFieldStatus.None)
            {
                if (projectNumber.ValidateValue == "150" &&
                    (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3"))
                {
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    return stateResult;
                }
              
                if (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9"))
                {
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    return stateResult;
                }
            }
            // Only project "150" with an empty field 16 is changed by this rule.
            if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                stateResult.FieldStatus = eFieldStatus.SystemRequire;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }
        /// <summary>
        /// Field 20 entry point. It dispatches exactly as fields 18 and 19 do.
        /// </summary>
        public override void DAD_ProjectDataField20(IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField20s,
            List<IFieldEdit> projectDataField17s)
        {
            // Occurrence 2 reads index 1 of projectNumbers and of the field 16, 20 and 17 lists.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField20(occurrenceNumber,
                    institutionNumber,
                    projectNumbers[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1],
                    projectDataField20s[occurrenceNumber - 1],
                    projectDataField17s[occurrenceNumber - 1]
                    ));
            }
            if (occurrenceNumber == 0)
            {
                foreach (var pn in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField20(
                        pn.OccurrenceNumber,
                        institutionNumber,
                        pn,
                        projectDataField16s[pn.OccurrenceNumber - 1],
                        projectDataField20s[pn.OccurrenceNumber - 1],
                        projectDataField17s[pn.OccurrenceNumber - 1]
                        ));
                }
            }
        }

        /// <summary>
        /// Field 20 state, using the same three-step order as field 19: the "065" disable first,
        /// then the status-gated releases, then the "150" require rule.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField20(
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            IFieldEdit projectNumber,
            IFieldEdit projectDataField16,
            IFieldEdit projectDataField20,
            IFieldEdit projectDataField17)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField20, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Project "065" with "N" or "n" in field 17 disables and clears field 20, while the
            // base status stays as it was.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            // A release here returns before the require rule below can run, so the order of these
            // blocks matters.
            if (stateResult.FieldStatus != eFieldStatus.None)
            {
                if (projectNumber.ValidateValue == "150" &&
                  (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3"))
                {
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    return stateResult;
                }
               
                if (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9"))
                {
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    return stateResult;
                }
            }
            // This rule also applies when the base status is None, so even a field the base check
            // left free becomes SystemRequire here.
            if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                stateResult.FieldStatus = eFieldStatus.SystemRequire;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }
        /// <summary>
        /// Field 21 entry point. Its parameter order puts instutionType before institutionNumber,
        /// the reverse of field 17's override, so callers must follow this signature.
        /// </summary>
        public override void DAD_ProjectDataField21(IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s)
        {
            // A positive occurrenceNumber is a one-based index into all nine lists, after which
            // the method returns.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField21(
                    occurrenceNumber,
                    instutionType,
                    institutionNumber,
                    projectNumbers[occurrenceNumber - 1],
                    projectDataField14s[occurrenceNumber - 1],
                    projectDataField15s[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1],
                    projectDataField17s[occurrenceNumber - 1],
                    projectDataField21s[occurrenceNumber - 1],
                    projectDataField22s[occurrenceNumber - 1],
                    projectDataField23s[occurrenceNumber - 1],
                    projectDataField24s[occurrenceNumber - 1]
                    ));
                return;
            }
            if (occurrenceNumber == 0)
            {
                // All-occurrence path. Each project number's OccurrenceNumber picks the matching
                // entry in the other eight lists.
                foreach (var pn in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField21(
                        pn.OccurrenceNumber,
                        instutionType,
                        institutionNumber,
                        pn,
                        projectDataField14s[pn.OccurrenceNumber - 1],
                        projectDataField15s[pn.OccurrenceNumber - 1],
                        projectDataField16s[pn.OccurrenceNumber - 1],
                        projectDataField17s[pn.OccurrenceNumber - 1],
                        projectDataField21s[pn.OccurrenceNumber - 1],
                        projectDataField22s[pn.OccurrenceNumber - 1],
                        projectDataField23s[pn.OccurrenceNumber - 1],
                        projectDataField24s[pn.OccurrenceNumber - 1]
                        ));
                }
            }
        }

        /// <summary>
        /// Field 21 state. Fields 21 to 23 combine the release rules into one condition with an
        /// else branch instead of early returns, and they have no "225" release.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField21(
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            IFieldEdit projectNumber,
            IFieldEdit projectDataField14,
            IFieldEdit projectDataField15,
            IFieldEdit projectDataField16,
            IFieldEdit projectDataField17,
            IFieldEdit projectDataField21,
            IFieldEdit projectDataField22,
            IFieldEdit projectDataField23,
            IFieldEdit projectDataField24
            )
        {
            // Base state for field 21, from the same shared check the other fields use.
            IStateResult stateResult = CheckProjectDataField(projectDataField21, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Same "065" rule as fields 18 to 20. If the release below then fires, FieldEnabled
            // returns to Enable, but the ClearValue set here stays true.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // The base-status test binds only to the "150" part. The "100" part is ORed in after
            // it, so it releases the field even when the base status is None. Example: project
            // "100", Left(1) "5", instutionType "1" and field 14 "A" release the field whatever
            // the base said. Project "150" with field 16 "2" and a base status of None fails both
            // parts and falls to the else test.
            if ((stateResult.FieldStatus != eFieldStatus.None && projectNumber.ValidateValue == "150" &&
                     (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) ||
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" &&
                            (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 ||
                            projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 ||
                            projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // Reached only when the release did not fire. A project "150" with an empty field
                // 16 becomes required, disabled and cleared.
                stateResult.FieldStatus = eFieldStatus.SystemRequire;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            return stateResult;
        }
        /// <summary>
        /// Field 22 entry point, with the same argument list and dispatch as field 21.
        /// </summary>
        public override void DAD_ProjectDataField22(IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s)
        {
            // Handles a single occurrence, then returns. Occurrence 1 maps to index 0.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField22(
                    occurrenceNumber,
                    instutionType,
                    institutionNumber,
                    projectNumbers[occurrenceNumber - 1],
                    projectDataField14s[occurrenceNumber - 1],
                    projectDataField15s[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1],
                    projectDataField17s[occurrenceNumber - 1],
                    projectDataField21s[occurrenceNumber - 1],
                    projectDataField22s[occurrenceNumber - 1],
                    projectDataField23s[occurrenceNumber - 1],
                    projectDataField24s[occurrenceNumber - 1]
                    ));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (var pn in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField22(
                        pn.OccurrenceNumber,
                        instutionType,
                        institutionNumber,
                        pn,
                        projectDataField14s[pn.OccurrenceNumber - 1],
                        projectDataField15s[pn.OccurrenceNumber - 1],
                        projectDataField16s[pn.OccurrenceNumber - 1],
                        projectDataField17s[pn.OccurrenceNumber - 1],
                        projectDataField21s[pn.OccurrenceNumber - 1],
                        projectDataField22s[pn.OccurrenceNumber - 1],
                        projectDataField23s[pn.OccurrenceNumber - 1],
                        projectDataField24s[pn.OccurrenceNumber - 1]
                        ));
                }
            }
        }

        /// <summary>
        /// Field 22 state uses the field 21 rules without the "065" step. Field 17 matters here
        /// only as one of the eight values in the "100" test.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField22(
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            IFieldEdit projectNumber,
            IFieldEdit projectDataField14,
            IFieldEdit projectDataField15,
            IFieldEdit projectDataField16,
            IFieldEdit projectDataField17,
            IFieldEdit projectDataField21,
            IFieldEdit projectDataField22,
            IFieldEdit projectDataField23,
            IFieldEdit projectDataField24
            )
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField22, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Same combined condition as field 21: the base status gates only the "150" release,
            // while the "100" release applies on any base status. With project "100" and all eight
            // fields empty, neither part holds, and since the project is not "150" the base result
            // is returned unchanged.
            if ((stateResult.FieldStatus != eFieldStatus.None && projectNumber.ValidateValue == "150" &&
                     (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) ||
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" &&
                            (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 ||
                            projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 ||
                            projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // Else branch: an empty field 16 under project "150" forces SystemRequire,
                // disables the field and clears it.
                stateResult.FieldStatus = eFieldStatus.SystemRequire;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            return stateResult;
        }
        /// <summary>
        /// Field 23 entry point, structured like those for fields 21 and 22.
        /// </summary>
        public override void DAD_ProjectDataField23(IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s)
        {
            // A positive occurrenceNumber handles that one occurrence only. Zero handles all
            // occurrences below.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField23(
                    occurrenceNumber,
                    instutionType,
                    institutionNumber,
                    projectNumbers[occurrenceNumber - 1],
                    projectDataField14s[occurrenceNumber - 1],
                    projectDataField15s[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1],
                    projectDataField17s[occurrenceNumber - 1],
                    projectDataField21s[occurrenceNumber - 1],
                    projectDataField22s[occurrenceNumber - 1],
                    projectDataField23s[occurrenceNumber - 1],
                    projectDataField24s[occurrenceNumber - 1]
                    ));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (var pn in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField23(
                        pn.OccurrenceNumber,
                        instutionType,
                        institutionNumber,
                        pn,
                        projectDataField14s[pn.OccurrenceNumber - 1],
                        projectDataField15s[pn.OccurrenceNumber - 1],
                        projectDataField16s[pn.OccurrenceNumber - 1],
                        projectDataField17s[pn.OccurrenceNumber - 1],
                        projectDataField21s[pn.OccurrenceNumber - 1],
                        projectDataField22s[pn.OccurrenceNumber - 1],
                        projectDataField23s[pn.OccurrenceNumber - 1],
                        projectDataField24s[pn.OccurrenceNumber - 1]
                        ));
                }
            }
        }

        /// <summary>
        /// Field 23 state applies the field 22 rules unchanged to field 23's base result.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField23(
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            IFieldEdit projectNumber,
            IFieldEdit projectDataField14,
            IFieldEdit projectDataField15,
            IFieldEdit projectDataField16,
            IFieldEdit projectDataField17,
            IFieldEdit projectDataField21,
            IFieldEdit projectDataField22,
            IFieldEdit projectDataField23,
            IFieldEdit projectDataField24
            )
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField23, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Example: with the base status set, project "150" and field 16 "3" give None and
            // Enable. Field 16 "4" matches neither part nor the else test, so the base state
            // stands.
            if ((stateResult.FieldStatus != eFieldStatus.None && projectNumber.ValidateValue == "150" &&
                    (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) ||
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" &&
                            (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 ||
                            projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 ||
                            projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // Only an empty field 16 under project "150" triggers this. A value of "4" does
                // not, since its length is 1.
                stateResult.FieldStatus = eFieldStatus.SystemRequire;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            return stateResult;
        }
        /// <summary>
        /// Field 24 entry point. It calls CheckDAD_ProjectDataField24 with the same arguments
        /// fields 21 to 23 receive, in the same order.
        /// </summary>
        public override void DAD_ProjectDataField24(IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s)
        {
            // One-based single occurrence. Every list must reach index occurrenceNumber - 1.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField24(
                    occurrenceNumber,
                    instutionType,
                    institutionNumber,
                    projectNumbers[occurrenceNumber - 1],
                    projectDataField14s[occurrenceNumber - 1],
                    projectDataField15s[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1],
                    projectDataField17s[occurrenceNumber - 1],
                    projectDataField21s[occurrenceNumber - 1],
                    projectDataField22s[occurrenceNumber - 1],
                    projectDataField23s[occurrenceNumber - 1],
                    projectDataField24s[occurrenceNumber - 1]
                    ));
                return;
            }
            if (occurrenceNumber == 0)
            {
                // Zero walks every project number, as in the other entry points, and indexes each
                // list by the entry's OccurrenceNumber.
                foreach (var pn in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField24(
                        pn.OccurrenceNumber,
                        instutionType,
                        institutionNumber,
                        pn,
                        projectDataField14s[pn.OccurrenceNumber - 1],
                        projectDataField15s[pn.OccurrenceNumber - 1],
                        projectDataField16s[pn.OccurrenceNumber - 1],
                        projectDataField17s[pn.OccurrenceNumber - 1],
                        projectDataField21s[pn.OccurrenceNumber - 1],
                        projectDataField22s[pn.OccurrenceNumber - 1],
                        projectDataField23s[pn.OccurrenceNumber - 1],
                        projectDataField24s[pn.OccurrenceNumber - 1]
                        ));
                }
            }
        }
        #endregion
    }
}
