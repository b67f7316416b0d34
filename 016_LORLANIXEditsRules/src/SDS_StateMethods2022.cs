/*
 * Computes the enabled state and edit status of abstract-record fields for a 2022 rule set,
 * overriding inherited rules for the mental-health legal status, gestational age, the project data
 * fields 1 to 24, and the two identity fields. Each rule reads the current values of related
 * fields through IFieldEdit.ValidateValue and returns a cStateResult, or adds results to a
 * caller-supplied IStateResults through Include. The project data rules share one control path: a
 * public method selects one occurrence or every occurrence, and a private helper starts from the
 * inherited CheckProjectDataField result and then adjusts FieldStatus, FieldEnabled or ClearValue
 * according to the project number, the institution number and type, and sibling project fields.
 * Every list passed for a project field is indexed by the same one-based occurrence number as the
 * project number list, so the lists must stay aligned and long enough.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using System.Collections.Generic;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Inherits every rule it does not override from SDS_StateMethods2018, so a rule left out of
    /// this class keeps the 2018 behaviour.
    /// </summary>
    public class SDS_StateMethods2022 : SDS_StateMethods2018
    {
        /// <summary>
        /// Internal, so only code in the same assembly can build it; the cached lookups go straight
        /// to the base class, which is where CheckProjectDataField and the other inherited checks
        /// run.
        /// </summary>
        internal SDS_StateMethods2022(CachedLookUps cachedLookUps) : base(cachedLookUps) { }
        /// <summary>
        /// Returns the state of the field keyed "FK21614" from three gates: institution type "1" or
        /// "5", a mental-health patient service found by the inherited
        /// CheckPatientServiceMentalHealth, and the entry code. The gates are checked again for the
        /// second branch, so the mental-health check can run twice for one call.
        /// </summary>
        public override IStateResult SDS_MHLegalStatusUponArrivalToED(string institutionType, List<IFieldEdit> patientServices, IFieldEdit entryCode, IFieldEdit mhLegalStatusUponArrivalToED)
        {
            // ToUpper makes the entry code test case-insensitive, so "e" and "E" both take this
            // branch; because && short-circuits, the entry code is read only when the first two
            // gates pass.
            if ((institutionType == "1" || institutionType == "5") && CheckPatientServiceMentalHealth(patientServices) && entryCode.ValidateValue.ToUpper() == "E")
            {
                // An empty value is accepted as it is and falls through to the plain enabled
                // result below, so the range check applies only to an entered value.
                if (mhLegalStatusUponArrivalToED.ValidateValue.Length > 0)
                {
                    // The value must parse to a number from 10 to 99 inclusive: "7" gives 7 < 10
                    // and "100" gives 100 > 99, both warnings, while "45" passes. The value is
                    // parsed twice, once for each bound.
                    if (cCommonMethods.ParseInteger(mhLegalStatusUponArrivalToED.ValidateValue) < 10 || cCommonMethods.ParseInteger(mhLegalStatusUponArrivalToED.ValidateValue) > 99)
                    {
                        return new cStateResult("FK21614", 1, eFieldEnabled.Enable, eFieldStatus.CIHIWarn);
                    }
                }
                // Reached when the value is empty or inside the range: the field stays enabled
                // with no status.
                return new cStateResult("FK21614", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            // Same institution and service gates, but the entry code is anything other than "E",
            // including an empty code.
            if ((institutionType == "1" || institutionType == "5") && CheckPatientServiceMentalHealth(patientServices) && entryCode.ValidateValue.ToUpper() != "E")
            {
                // The field is disabled, and the trailing true argument is passed, as the other
                // disable-only outcomes in this class do.
                return new cStateResult("FK21614", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Any record that fails the institution or service gate leaves the field enabled with
            // no status.
            return new cStateResult("FK21614", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Derives the state of the field keyed "FK21907" from the reproductive care code; the
        /// province, previous-pregnancy fields and gestational age matter only for code "4", and
        /// the diagnosis list only for code "0".
        /// </summary>
        public override IStateResult SDS_GestationalAge(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit gestationalAge, List<IFieldEdit> diagnosisCodes)
        {
            // A null or unlisted code matches no case and goes to default, which enables the field
            // with a warning.
            switch (reproductiveCare)
            {
                case "4":
                    // Code "4" warns outright for any of the eight listed province codes; for
                    // other provinces the warning depends only on the inherited
                    // CheckReprodfieldsTA over the four previous-pregnancy fields and gestational
                    // age.
                    if (provinceCode == "ON" || provinceCode == "MB" || provinceCode == "NB" || provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NU" || provinceCode == "YT" || provinceCode == "AB" || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge))
                    {
                        return new cStateResult("FK21907", 1, eFieldEnabled.Enable, eFieldStatus.CIHIWarn);
                    }

                    // Code "4" from a province not in the list, with CheckReprodfieldsTA false,
                    // leaves the field enabled with no status.
                    return new cStateResult("FK21907", 1, eFieldEnabled.Enable, eFieldStatus.None);
                case "2":
                    // Code "2" disables the field with the trailing true argument, whatever the
                    // other fields hold.
                    return new cStateResult("FK21907", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
                case "0":
                    // For code "0" the field is enabled only if some diagnosis starts with one of
                    // the listed prefixes; otherwise it is disabled.
                    bool pregnancyEndedInMiscarriage = false;
                    string diagnosisForComparison = "";
                    // Prefixes are compared exactly, so they must match the three leading
                    // characters Left(3) returns, including case.
                    List<string> diagnosiscodesToCompare = new() { "O00", "O01", "O02", "O03", "O05" };
                    // An empty diagnosis list never sets the flag, so the field ends disabled.
                    foreach (IFieldEdit diagnosisField in diagnosisCodes)
                    {
                        // The entry is looked up by the field's own one-based OccurrenceNumber
                        // rather than by loop position, so each OccurrenceNumber must lie between
                        // 1 and the list's count.
                        diagnosisForComparison = diagnosisCodes[diagnosisField.OccurrenceNumber - 1].Left(3);
                        // For example, a diagnosis whose first three characters are "O03" is in
                        // the list, sets the flag and stops the loop at the first match.
                        if (diagnosiscodesToCompare.Contains(diagnosisForComparison))
                        {
                            pregnancyEndedInMiscarriage = true;
                            break;
                        }
                    }
                    // A match keeps the field open for entry with no status.
                    if (pregnancyEndedInMiscarriage)
                    {
                        return new cStateResult("FK21907", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    }

                    // No listed prefix found: the field is disabled with the trailing true
                    // argument, as for code "2".
                    return new cStateResult("FK21907", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
                // Any other code, null included, enables the field with a warning.
                default:
                    return new cStateResult("FK21907", 1, eFieldEnabled.Enable, eFieldStatus.CIHIWarn);
            }
        }

        /// <summary>
        /// Adds project data field 1 results to stateResults. A positive occurrenceNumber checks
        /// that single one-based occurrence, zero checks every project number, and a negative
        /// number adds nothing.
        /// </summary>
        public override void SDS_ProjectDataField1(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s)
        {
            // A single occurrence n reads entry n - 1 of both lists, so occurrence 3 uses index 2;
            // both lists need at least n entries.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProjectDataField1(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
                return;
            }
            // Zero means all occurrences. Each project number supplies its own OccurrenceNumber,
            // which picks the matching data field 1 entry.
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField1(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField1s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Starts from the inherited CheckProjectDataField result for this field and project, then
        /// applies the 2022 warning rule.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField1(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField1)
        {
            // The project number's SystemValueAsInt tells the inherited check which project's
            // rules to apply to the value.
            IStateResult stateResult = CheckProjectDataField(projectDataField1, occurrenceNumber, projectNumber.SystemValueAsInt);
            // An error from the shared check is returned unchanged, so the warning rule below can
            // never downgrade it.
            if (stateResult.FieldStatus == eFieldStatus.CIHIError)
            {
                return stateResult;
            }
            // Warns and enables for project "100" at an institution number starting with "5" and
            // institution type "1", or for project "019" at any institution. For example, "100"
            // with institution number "5xxxx" but type "2" keeps the shared result.
            if ((projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1") || projectNumber.ValidateValue == "019")
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }

        /// <summary>
        /// Adds project data field 2 results: one occurrence when occurrenceNumber is positive,
        /// every project number when it is zero, nothing when it is negative.
        /// </summary>
        public override void SDS_ProjectDataField2(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField2s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 of the project number and data field 2 lists.
                stateResults.Include(CheckSDS_ProjectDataField2(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField2s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number indexes its own data field 2 entry through
                    // OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField2(projectNumber.OccurrenceNumber, projectNumber, projectDataField2s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Project "065" short-circuits to a disabled result; any other project goes through the
        /// shared check, an error is kept, and project "019" turns a non-error result into an
        /// enabled warning.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField2(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField2)
        {
            // For "065" the inherited check is never called, so its status for this field is
            // ignored; the new result uses the four-argument constructor, with no ClearValue set
            // here.
            if (projectNumber.ValidateValue == "065")
            {
                return new cStateResult("FK21705", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);
            }
            // Only non-"065" projects reach the inherited check.
            IStateResult stateResult = CheckProjectDataField(projectDataField2, occurrenceNumber, projectNumber.SystemValueAsInt);
            // The early return keeps an error from being replaced by the "019" warning.
            if (stateResult.FieldStatus == eFieldStatus.CIHIError) { return stateResult; }

            // For "019" a non-error result becomes an enabled warning; all other projects keep the
            // shared result as it is.
            if (projectNumber.ValidateValue == "019")
            {
                {
                    stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                }
            }
            return stateResult;

        }

        /// <summary>
        /// Adds project data field 3 results, using the same one-or-all selection by
        /// occurrenceNumber as field 2.
        /// </summary>
        public override void SDS_ProjectDataField3(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField3s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n uses index n - 1 of both lists.
                stateResults.Include(CheckSDS_ProjectDataField3(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField3s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // The project number's own OccurrenceNumber picks its data field 3 entry.
                    stateResults.Include(CheckSDS_ProjectDataField3(projectNumber.OccurrenceNumber, projectNumber, projectDataField3s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Same three steps as field 2, keyed "FK21706": disable for "065", keep errors, warn for
        /// "019".
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField3(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField3)
        {
            // A "065" project never reaches the inherited check and gets a fresh disabled result
            // with no status.
            if (projectNumber.ValidateValue == "065")
            {
                return new cStateResult("FK21706", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);
            }
            // The inherited check runs for every other project number.
            IStateResult stateResult = CheckProjectDataField(projectDataField3, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (stateResult.FieldStatus == eFieldStatus.CIHIError) { return stateResult; }

            // Reached only for non-error results; "019" forces an enabled warning.
            if (projectNumber.ValidateValue == "019")
            {
                {
                    stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                }
            }
            return stateResult;
        }

        /// <summary>
        /// Adds project data field 4 results, one occurrence or every one depending on
        /// occurrenceNumber.
        /// </summary>
        public override void SDS_ProjectDataField4(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField4s)
        {
            if (occurrenceNumber > 0)
            {
                // A positive occurrence reads index n - 1.
                stateResults.Include(CheckSDS_ProjectDataField4(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField4s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // The loop pairs each project number with the data field 4 entry at its own
                    // OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField4(projectNumber.OccurrenceNumber, projectNumber, projectDataField4s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Mirrors field 2 for the field keyed "FK21707": "065" disables, errors pass through,
        /// "019" warns.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField4(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField4)
        {
            // No shared check is made for "065"; the field is disabled with no status.
            if (projectNumber.ValidateValue == "065")
            {
                return new cStateResult("FK21707", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);
            }
            // The result comes from the inherited check for the data field 4 value under this
            // project.
            IStateResult stateResult = CheckProjectDataField(projectDataField4, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (stateResult.FieldStatus == eFieldStatus.CIHIError) { return stateResult; }

            // A non-error result under "019" is raised to an enabled warning.
            if (projectNumber.ValidateValue == "019")
            {
                {
                    stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                }
            }
            return stateResult;
        }

        /// <summary>
        /// Adds project data field 5 results for one occurrence or for every project number.
        /// </summary>
        public override void SDS_ProjectDataField5(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField5s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n uses index n - 1 of both lists.
                stateResults.Include(CheckSDS_ProjectDataField5(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField5s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number's OccurrenceNumber selects the data field 5 entry.
                    stateResults.Include(CheckSDS_ProjectDataField5(projectNumber.OccurrenceNumber, projectNumber, projectDataField5s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Project "065" disables the field keyed "FK21708"; every other project number takes the
        /// inherited check's result unchanged.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField5(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField5)
        {
            // Returns before the inherited check, so a "065" occurrence never reports an error or
            // warning for this field.
            if (projectNumber.ValidateValue == "065")
            {
                return new cStateResult("FK21708", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);
            }
            // Unlike fields 2 to 4, project "019" gets no extra warning here.
            IStateResult stateResult = CheckProjectDataField(projectDataField5, occurrenceNumber, projectNumber.SystemValueAsInt);
            return stateResult;
        }

        /// <summary>
        /// Adds project data field 6 results for one occurrence or for all of them.
        /// </summary>
        public override void SDS_ProjectDataField6(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField6s)
        {
            if (occurrenceNumber > 0)
            {
                // A positive occurrence reads index n - 1 from both lists.
                stateResults.Include(CheckSDS_ProjectDataField6(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField6s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Data field 6 entries are matched to project numbers through
                    // OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField6(projectNumber.OccurrenceNumber, projectNumber, projectDataField6s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Same shape as field 5 for the field keyed "FK21709": disable for "065", otherwise the
        /// unchanged inherited result.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField6(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField6)
        {
            // A "065" project skips the inherited check entirely.
            if (projectNumber.ValidateValue == "065")
            {
                return new cStateResult("FK21709", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);
            }
            // All other projects take the shared result as it is.
            IStateResult stateResult = CheckProjectDataField(projectDataField6, occurrenceNumber, projectNumber.SystemValueAsInt);
            return stateResult;
        }

        /// <summary>
        /// Adds project data field 7 results; data field 1 is passed in as well, because the field
        /// 7 warning depends on its value in the same occurrence.
        /// </summary>
        public override void SDS_ProjectDataField7(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField7s, List<IFieldEdit> projectDataField1s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 of the project number, data field 7 and data
                // field 1 lists, so all three lists must be at least n long.
                stateResults.Include(CheckSDS_ProjectDataField7(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number's OccurrenceNumber picks both its data field 7 and its
                    // data field 1 entry.
                    stateResults.Include(CheckSDS_ProjectDataField7(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField7s[projectNumber.OccurrenceNumber - 1], projectDataField1s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Starts from the inherited check for data field 7, keeps errors, and warns when data
        /// field 1 holds "N" under the project "100" institution rule.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField7(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField7, IFieldEdit projectDataField1)
        {
            // The inherited check sees the data field 7 value and the project's system value.
            IStateResult stateResult = CheckProjectDataField(projectDataField7, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Returning here keeps an error from being masked by the warning below.
            if (stateResult.FieldStatus == eFieldStatus.CIHIError)
            {
                return stateResult;
            }
            // All four conditions must hold; the data field 1 test is case-insensitive, so "n"
            // also counts. For example, project "100", institution number starting with "5", type
            // "1" and data field 1 "N" gives an enabled warning; data field 1 "Y" keeps the shared
            // result.
            if (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" && projectDataField1.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 8 results; data field 7 is passed in as well because both field
        /// 8 rules read it.
        /// </summary>
        public override void SDS_ProjectDataField8(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField8s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 of the project number, data field 8 and data
                // field 7 lists.
                stateResults.Include(CheckSDS_ProjectDataField8(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField8s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number's OccurrenceNumber selects its data field 8 and data
                    // field 7 entries.
                    stateResults.Include(CheckSDS_ProjectDataField8(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField8s[projectNumber.OccurrenceNumber - 1], projectDataField7s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Adjusts the inherited result for data field 8 according to data field 7: "N" under
        /// project "065" disables and clears the field, and "Y" under the project "100" institution
        /// rule warns.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField8(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField8, IFieldEdit projectDataField7)
        {
            // The inherited check runs first; its result object is then changed in place.
            IStateResult stateResult = CheckProjectDataField(projectDataField8, occurrenceNumber, projectNumber.SystemValueAsInt);
            // An error is returned at once, so neither rule below applies to it.
            if (stateResult.FieldStatus == eFieldStatus.CIHIError)
            {
                return stateResult;
            }
            // Disabling also sets ClearValue, so the field is cleared as well as locked; the
            // status from the shared check is left as it was.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // This rule needs project "100", so it cannot apply in the same call as the "065" rule
            // above and the two never compete. The data field 7 test is case-insensitive.
            if ((projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1"
                    && projectDataField7.ValidateValue.ToUpper() == "Y"))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 9 results with the same one-or-all occurrence selection, passing
        /// data field 7 along.
        /// </summary>
        public override void SDS_ProjectDataField9(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField9s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n uses index n - 1 of all three lists.
                stateResults.Include(CheckSDS_ProjectDataField9(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField9s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Data field 9 and data field 7 entries are matched to each project number
                    // through OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField9(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField9s[projectNumber.OccurrenceNumber - 1], projectDataField7s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Adjusts the inherited result for data field 9: under project "065" with data field 7 "N"
        /// the field is disabled and cleared; otherwise the project "100" institution rule enables
        /// it with no status.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField9(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField9, IFieldEdit projectDataField7)
        {
            // The shared check supplies the starting result.
            IStateResult stateResult = CheckProjectDataField(projectDataField9, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Errors are returned unchanged and skip both rules.
            if (stateResult.FieldStatus == eFieldStatus.CIHIError)
            {
                return stateResult;
            }
            // Data field 7 is compared case-insensitively, so "n" also disables and clears.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            else if ((projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1"))
            {
                // This branch sets the status to None, so a warning from the shared check is
                // removed for project "100" at an institution starting with "5" with type "1",
                // rather than added as it is for most sibling fields.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }

            return stateResult;
        }
        /// <summary>
        /// Adds project data field 10 results, passing data field 7 along for the disable rule.
        /// </summary>
        public override void SDS_ProjectDataField10(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField10s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 from the project number, data field 10 and data
                // field 7 lists.
                stateResults.Include(CheckSDS_ProjectDataField10(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField10s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Entries are paired with each project number through its OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField10(projectNumber.OccurrenceNumber, projectNumber, projectDataField10s[projectNumber.OccurrenceNumber - 1], projectDataField7s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Keeps the inherited result for data field 10 except that project "065" with data field 7
        /// "N" disables and clears the field.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField10(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField10, IFieldEdit projectDataField7)
        {
            // The result starts from the inherited check.
            IStateResult stateResult = CheckProjectDataField(projectDataField10, occurrenceNumber, projectNumber.SystemValueAsInt);
            // An error is returned as it is, before the disable rule.
            if (stateResult.FieldStatus == eFieldStatus.CIHIError)
            {
                return stateResult;
            }
            // Only FieldEnabled and ClearValue change here; the shared status is kept.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }

        /// <summary>
        /// Adds project data field 11 results, with data field 7 passed along for the disable rule.
        /// </summary>
        public override void SDS_ProjectDataField11(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n uses index n - 1 of all three lists.
                stateResults.Include(CheckSDS_ProjectDataField11(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number selects its data field 11 and data field 7 entries by
                    // OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField11(projectNumber.OccurrenceNumber, projectNumber, projectDataField11s[projectNumber.OccurrenceNumber - 1], projectDataField7s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Same rule as field 10 applied to data field 11: keep the shared result, keep errors, and
        /// disable and clear under "065" when data field 7 is "N".
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField11(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField7)
        {
            // The inherited check supplies the starting state.
            IStateResult stateResult = CheckProjectDataField(projectDataField11, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Errors return unchanged.
            if (stateResult.FieldStatus == eFieldStatus.CIHIError)
            {
                return stateResult;
            }
            // Both tests must hold; the data field 7 comparison ignores case.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }

        /// <summary>
        /// Adds project data field 12 results for one occurrence or every project number; data
        /// field 11 entries are selected by the same occurrence.
        /// </summary>
        public override void SDS_ProjectDataField12(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField12s, List<IFieldEdit> projectDataField11s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 of the three lists, so the data field 11 list
                // must be at least n long as well.
                stateResults.Include(CheckSDS_ProjectDataField12(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // The loop picks the entries for each project number by its OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField12(projectNumber.OccurrenceNumber, projectNumber, projectDataField12s[projectNumber.OccurrenceNumber - 1], projectDataField11s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Returns the inherited check's result for data field 12 with no 2022 adjustment.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField12(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField12, IFieldEdit projectDataField11)
        {
            // Whatever status the shared check gives, error included, is what the caller receives.
            IStateResult stateResult = CheckProjectDataField(projectDataField12, occurrenceNumber, projectNumber.SystemValueAsInt);
            return stateResult;
        }

        /// <summary>
        /// Adds project data field 13 results; the data field 11 and data field 12 lists are
        /// indexed by the same occurrence.
        /// </summary>
        public override void SDS_ProjectDataField13(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField13s, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 of the four lists, so each needs at least n
                // entries.
                stateResults.Include(CheckSDS_ProjectDataField13(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField13s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number selects its data field 13, 11 and 12 entries through
                    // OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField13(projectNumber.OccurrenceNumber, projectNumber, projectDataField13s[projectNumber.OccurrenceNumber - 1], projectDataField11s[projectNumber.OccurrenceNumber - 1], projectDataField12s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Adjusts the inherited result for data field 13: project "065" with data field 12 "N"
        /// disables and clears the field.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField13(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField13, IFieldEdit projectDataField11, IFieldEdit projectDataField12)
        {
            // There is no early return on error here, so the disable rule applies even when the
            // shared check reports an error, and that status is kept.
            IStateResult stateResult = CheckProjectDataField(projectDataField13, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Data field 12, not data field 7, controls this rule; the comparison ignores case.
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }

        /// <summary>
        /// Adds project data field 14 results. Eight sibling fields (14 to 17 and 21 to 24) are
        /// passed so the warning can test whether any of them holds a value, and data field 12
        /// drives the disable rule.
        /// </summary>
        public override void SDS_ProjectDataField14(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 of every list passed, so all the lists must reach
                // at least n entries.
                stateResults.Include(CheckSDS_ProjectDataField14(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number's OccurrenceNumber selects its entry from every sibling
                    // list.
                    stateResults.Include(CheckSDS_ProjectDataField14(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField11s[projectNumber.OccurrenceNumber - 1], projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1], projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1], projectDataField12s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Adjusts the inherited result for data field 14: "065" with data field 12 "N" disables
        /// and clears, and project "100" under the institution rule warns when any of the eight
        /// sibling fields is filled.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField14(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24, IFieldEdit projectDataField12)
        {
            // The shared check runs first and is not returned early on error; the error guard sits
            // inside the warning test instead.
            IStateResult stateResult = CheckProjectDataField(projectDataField14, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Project "065" with data field 12 "N" (any case) disables and clears the field
            // whatever status the shared check gave.
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // Project "100" cannot also be "065", so this block and the disable block never both
            // apply. The eight-field test includes data field 14 itself: with all eight empty the
            // result is kept, and if only data field 23 holds a value the field is enabled with a
            // warning.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5"
                    && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0
                    || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0
                    || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 15 results, passing the same eight sibling fields and data field
        /// 12 as field 14.
        /// </summary>
        public override void SDS_ProjectDataField15(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 from every list passed.
                stateResults.Include(CheckSDS_ProjectDataField15(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number indexes all its sibling lists through OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField15(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField11s[projectNumber.OccurrenceNumber - 1], projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1], projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1], projectDataField12s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Same two rules as field 14, applied to the data field 15 result.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField15(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24, IFieldEdit projectDataField12)
        {
            // The inherited check supplies the starting state for data field 15.
            IStateResult stateResult = CheckProjectDataField(projectDataField15, occurrenceNumber, projectNumber.SystemValueAsInt);
            // The disable and clear rule depends on data field 12 holding "N" under project "065".
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // A warning needs a non-error result, project "100", an institution number starting
            // with "5", type "1", and at least one of the eight sibling fields non-empty.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5"
                    && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0
                    || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0
                    || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 16 results; the institution number comes before the institution
        /// type in this signature, unlike the field 14 and 15 overrides.
        /// </summary>
        public override void SDS_ProjectDataField16(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber, string instutionType,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 from the project number list and each sibling
                // list.
                stateResults.Include(CheckSDS_ProjectDataField16(occurrenceNumber, institutionNumber, instutionType, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // The loop selects each project number's sibling entries through its
                    // OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField16(projectNumber.OccurrenceNumber, institutionNumber, instutionType, projectNumber, projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1], projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1], projectDataField12s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Adjusts the inherited result for data field 16: disable and clear under "065" with data
        /// field 12 "N", and warn either under the project "100" eight-field rule or under project
        /// "225".
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField16(int occurrenceNumber, IFieldEdit institutionNumber, string instutionType,
            IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24, IFieldEdit projectDataField12)
        {
            // The starting result comes from the shared check.
            IStateResult stateResult = CheckProjectDataField(projectDataField16, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Data field 12 being "N", in any case, disables and clears the field for project
            // "065" even after an error.
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // Two alternatives lead to the warning if the result is not an error: the project
            // "100" rule used by field 14, or project "225" at an institution number starting with
            // "7" or "9". For example, project "225" with institution number "9xxxx" warns whether
            // or not any sibling is filled.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && ((projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1"
                    && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0
                    || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0
                    || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
                    || (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9"))))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 17 results from the eight sibling field lists; no data field 12
        /// list is taken, so field 17 has no disable rule.
        /// </summary>
        public override void SDS_ProjectDataField17(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber, string instutionType,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 of each list; the helper takes the institution
                // type before the institution number.
                stateResults.Include(CheckSDS_ProjectDataField17(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number's OccurrenceNumber picks its entries from all the
                    // sibling lists.
                    stateResults.Include(CheckSDS_ProjectDataField17(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1], projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Starts from the inherited data field 17 result and applies only the warning rules that
        /// field 16 uses.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField17(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // The shared check's result is kept as it is unless the warning applies.
            IStateResult stateResult = CheckProjectDataField(projectDataField17, occurrenceNumber, projectNumber.SystemValueAsInt);
            // The warning needs a non-error result plus either the project "100" eight-field rule
            // or project "225" at an institution number starting with "7" or "9".
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && ((projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1"
                    && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0
                    || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0
                    || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
                    || (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9"))))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 18 results; the data field 16 and data field 17 lists are
        /// indexed by the same occurrence.
        /// </summary>
        public override void SDS_ProjectDataField18(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField18s, List<IFieldEdit> projectDataField17s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 from the project number and the three data field
                // lists.
                stateResults.Include(CheckSDS_ProjectDataField18(occurrenceNumber, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField18s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Entries are matched to each project number through its OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField18(projectNumber.OccurrenceNumber, institutionNumber, projectNumber, projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField18s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Adjusts the inherited data field 18 result: data field 17 "N" under project "065"
        /// disables and clears, and project "225" at an institution number starting with "7" or "9"
        /// warns.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField18(int occurrenceNumber, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField18, IFieldEdit projectDataField17)
        {
            // The data field 16 entry is passed in but only the data field 17 entry is read below.
            IStateResult stateResult = CheckProjectDataField(projectDataField18, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Data field 17 controls this disable rule, compared without regard to case.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // This rule has no error guard, so for project "225" at those institutions its warning
            // replaces whatever status the shared check returned; the "065" rule above cannot
            // apply in the same call.
            if (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9"))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 19 results in the same way as field 18.
        /// </summary>
        public override void SDS_ProjectDataField19(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField19s, List<IFieldEdit> projectDataField17s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 of the four lists.
                stateResults.Include(CheckSDS_ProjectDataField19(occurrenceNumber, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField19s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number selects its entries through OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField19(projectNumber.OccurrenceNumber, institutionNumber, projectNumber, projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField19s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Same two rules as field 18, applied to the data field 19 result.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField19(int occurrenceNumber, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField19, IFieldEdit projectDataField17)
        {
            // The inherited check gives the starting state for data field 19.
            IStateResult stateResult = CheckProjectDataField(projectDataField19, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Data field 17 "N" (any case) under project "065" disables and clears the field.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // Project "225" at an institution number starting with "7" or "9" sets an enabled
            // warning regardless of the shared status.
            if (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9"))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 20 results in the same way as fields 18 and 19.
        /// </summary>
        public override void SDS_ProjectDataField20(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField20s, List<IFieldEdit> projectDataField17s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n uses index n - 1 of all four lists.
                stateResults.Include(CheckSDS_ProjectDataField20(occurrenceNumber, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField20s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // The loop pairs each project number with its entries by OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField20(projectNumber.OccurrenceNumber, institutionNumber, projectNumber, projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField20s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Same two rules as field 18, applied to the data field 20 result.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField20(int occurrenceNumber, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField20, IFieldEdit projectDataField17)
        {
            // The starting state comes from the inherited check on data field 20.
            IStateResult stateResult = CheckProjectDataField(projectDataField20, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Project "065" with data field 17 "N" disables and clears the field.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // The "225" warning replaces any status from the shared check, as it does for fields
            // 18 and 19.
            if (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9"))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 21 results from the eight sibling field lists.
        /// </summary>
        public override void SDS_ProjectDataField21(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 from each list.
                stateResults.Include(CheckSDS_ProjectDataField21(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number's OccurrenceNumber selects its sibling entries.
                    stateResults.Include(CheckSDS_ProjectDataField21(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1], projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Adjusts the inherited data field 21 result: data field 17 "N" under "065" disables and
        /// clears it, and the project "100" eight-field rule warns.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField21(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // The shared check runs first and is not returned early on error.
            IStateResult stateResult = CheckProjectDataField(projectDataField21, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Data field 17, not data field 12 as in fields 14 to 16, controls the disable rule
            // here.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // A non-error result under project "100", an institution number starting with "5" and
            // type "1", with any of the eight siblings filled, becomes an enabled warning.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5"
                    && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0
                    || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0
                    || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 22 results from the eight sibling field lists.
        /// </summary>
        public override void SDS_ProjectDataField22(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 of each list.
                stateResults.Include(CheckSDS_ProjectDataField22(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Entries are matched to project numbers by OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField22(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1], projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Starts from the inherited data field 22 result and applies only the project "100"
        /// eight-field warning; there is no disable rule.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField22(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // The inherited check supplies the starting state.
            IStateResult stateResult = CheckProjectDataField(projectDataField22, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Errors are kept; otherwise the warning needs project "100", an institution number
            // starting with "5", type "1", and at least one filled sibling.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5"
                    && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0
                    || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0
                    || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 23 results from the eight sibling field lists.
        /// </summary>
        public override void SDS_ProjectDataField23(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 from each list.
                stateResults.Include(CheckSDS_ProjectDataField23(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Each project number picks its entries by OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField23(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1], projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Same single warning rule as field 22, applied to the data field 23 result.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField23(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // The starting result comes from the inherited check on data field 23.
            IStateResult stateResult = CheckProjectDataField(projectDataField23, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Data field 23 itself is among the eight tested, so a value in this field alone is
            // enough to warn under project "100" at a matching institution.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5"
                    && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0
                    || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0
                    || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }
        /// <summary>
        /// Adds project data field 24 results from the eight sibling field lists.
        /// </summary>
        public override void SDS_ProjectDataField24(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence n reads index n - 1 of each list.
                stateResults.Include(CheckSDS_ProjectDataField24(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // The loop selects each project number's entries by OccurrenceNumber.
                    stateResults.Include(CheckSDS_ProjectDataField24(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber, projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1], projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Same single warning rule as fields 22 and 23, applied to the data field 24 result.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField24(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // The inherited check gives the starting state for data field 24.
            IStateResult stateResult = CheckProjectDataField(projectDataField24, occurrenceNumber, projectNumber.SystemValueAsInt);
            // A non-error result warns only under project "100" at an institution starting with
            // "5" with type "1" and at least one sibling filled.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5"
                    && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0
                    || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0
                    || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
            {
                stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }

        /// <summary>
        /// The module is not read; the field keyed "FK20121" is always enabled with no status.
        /// </summary>
        public override IStateResult SDS_IndigenousIdentity(IModule module)
        {
            return new cStateResult("FK20121", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// The module is not read; the field keyed "FK20122" is always enabled with no status.
        /// </summary>
        public override IStateResult SDS_RacializedGroups(IModule module)
        {
            return new cStateResult("FK20122", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
    }
}
