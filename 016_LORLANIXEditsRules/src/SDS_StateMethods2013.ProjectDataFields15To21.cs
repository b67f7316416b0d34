/*
 * Decides, for each project occurrence, how project data fields 15 through 21 are presented:
 * whether each is required, enabled, disabled, cleared or given a warning. Every public override
 * follows one pattern. It picks the entries at OccurrenceNumber - 1 from lists aligned by
 * occurrence with the project numbers, passes them to a private check, and adds that check's
 * IStateResult to the shared stateResults collection. Each check starts from the base
 * CheckProjectDataField result for its own field, then applies rules keyed on the project number's
 * ValidateValue ("065", "100", "150", "225"), sibling fields, the institution type and the Left(1)
 * of the institution number. Require rules run only when the base result is not CIHIError and end
 * the check early, while disable-and-clear and warning rules run outside that guard.
 */
using System;
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class SDS_StateMethods2013: SDS_StateMethodsBase
    {
        /// <summary>
        /// Evaluates field 15 for one occurrence when occurrenceNumber is positive, or for every
        /// entry in projectNumbers when it is zero; a negative occurrenceNumber matches neither
        /// branch and adds nothing to stateResults. This override takes instutionType before
        /// institutionNumber, the reverse of the field 16 and 17 overrides.
        /// </summary>
        public override void SDS_ProjectDataField15(IStateResults stateResults, Int32 occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
        {
            // Occurrence numbers are 1-based: occurrenceNumber 3 reads index 2 from projectNumbers
            // and from every field list.
            if (occurrenceNumber > 0)
            {
                // One index selects both the project number and each field entry, so every list
                // must hold an entry for the requested occurrence.
                stateResults.Include(CheckSDS_ProjectDataField15(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Zero means all occurrences. Each project number's own OccurrenceNumber, not its
                // position in projectNumbers, selects the matching entries from the other lists,
                // so a project number with OccurrenceNumber 2 reads index 1 everywhere.
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField15(f.OccurrenceNumber, instutionType, institutionNumber, f, projectDataField11s[f.OccurrenceNumber - 1], projectDataField14s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1], projectDataField16s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1], projectDataField21s[f.OccurrenceNumber - 1], projectDataField22s[f.OccurrenceNumber - 1], projectDataField23s[f.OccurrenceNumber - 1], projectDataField24s[f.OccurrenceNumber - 1], projectDataField12s[f.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Builds field 15's state from the base CheckProjectDataField result, then applies three
        /// rules in order: disable-and-clear for project 065, the require rules, and the project
        /// 150 warning.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField15(Int32 occurrenceNumber, string instutionType,  IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24, IFieldEdit projectDataField12)
        {
            // The project number's SystemValueAsInt is passed with the field and occurrence; every
            // later step here only changes FieldEnabled, FieldStatus or ClearValue on this
            // returned object.
            IStateResult result = CheckProjectDataField(projectDataField15, occurrenceNumber, projectNumber.SystemValueAsInt);

            // For project 065, a field 12 value of "N" or "n" (ToUpper makes the test
            // case-insensitive) disables field 15 and sets ClearValue; FieldStatus stays as the
            // base check set it.
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }
            

            // The require rules are skipped when the base check already reported CIHIError, so
            // SystemRequire never replaces an error status here.
            if (result.FieldStatus != eFieldStatus.CIHIError)
            {
                // Field 15 is required when any one case holds: project 150 with field 11 other
                // than "0" (an empty field 11 also counts); project 100 at an institution whose
                // Left(1) is "5", with instutionType "1" and at least one of fields 14, 15, 16,
                // 17, 21, 22, 23 or 24 non-empty; or project 225 at an institution whose Left(1)
                // is "7" or "9". The project 100 list includes field 15 itself, so a value in
                // field 15 alone keeps it required.
                if ((projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue != "0") ||
                    (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField15.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField16.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField17.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField21.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField22.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField23.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField24.ValidateValue.Length > 0)) ||
                    (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9")))
                {
                    // Returning here skips the project 150 warning below. That warning needs field
                    // 11 equal to "0", which this project 150 case excludes, and the other cases
                    // are for different project numbers, so the return does not change the
                    // outcome.
                    result.FieldStatus = eFieldStatus.SystemRequire;
                    result.FieldEnabled = eFieldEnabled.Enable;
                    return result;
                }

            }
            



            // Project 150 with field 11 exactly "0" disables field 15 with CIHIWarn but does not
            // set ClearValue, unlike the field 17 to 21 warnings. This block is outside the
            // CIHIError guard, so it also overwrites a CIHIError status from the base check.
            if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                result.FieldStatus = eFieldStatus.CIHIWarn;
                result.FieldEnabled = eFieldEnabled.Disable;
            }
            

            
            return result;
        }

        /// <summary>
        /// Same single-or-all dispatch as field 15, but with no field 11 list and with
        /// institutionNumber before instutionType in the signature.
        /// </summary>
        public override void SDS_ProjectDataField16(IStateResults stateResults, Int32 occurrenceNumber, IFieldEdit institutionNumber, string instutionType, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProjectDataField16(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField16(f.OccurrenceNumber, instutionType, institutionNumber, f, projectDataField14s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1], projectDataField16s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1], projectDataField21s[f.OccurrenceNumber - 1], projectDataField22s[f.OccurrenceNumber - 1], projectDataField23s[f.OccurrenceNumber - 1], projectDataField24s[f.OccurrenceNumber - 1], projectDataField12s[f.OccurrenceNumber - 1]));
                }
            }
        }


        /// <summary>
        /// Field 16 uses field 15's 065 disable rule and its project 100 and 225 require rules,
        /// without any project 150 case, so for project 150 the base result is returned unchanged.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField16(Int32 occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24, IFieldEdit projectDataField12)
        {
            IStateResult result = CheckProjectDataField(projectDataField16, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Field 12 decides the 065 case here, as for field 15; the field 18 to 21 checks read
            // field 17 instead.
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }


            // No early return is needed in this check because nothing follows the require block.
            if (result.FieldStatus != eFieldStatus.CIHIError)
            {
                // Example: project 100, institution Left(1) "5", instutionType "1", field 14 empty
                // but field 23 holding a value, gives SystemRequire and Enable. With instutionType
                // "2" the case fails and the base result stands.
                if ((projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField15.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField16.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField17.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField21.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField22.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField23.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField24.ValidateValue.Length > 0)) ||
                    (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9")))
                {
                    result.FieldStatus = eFieldStatus.SystemRequire;
                    result.FieldEnabled = eFieldEnabled.Enable;
                }

            }

            return result;
        }

        /// <summary>
        /// Dispatches field 17 checks like the other overrides; it takes no field 12 list, so field
        /// 17 has no 065 disable rule.
        /// </summary>
        public override void SDS_ProjectDataField17(IStateResults stateResults, Int32 occurrenceNumber, IFieldEdit institutionNumber, string instutionType, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProjectDataField17(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField17(f.OccurrenceNumber, instutionType, institutionNumber, f, projectDataField14s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1], projectDataField16s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1], projectDataField21s[f.OccurrenceNumber - 1], projectDataField22s[f.OccurrenceNumber - 1], projectDataField23s[f.OccurrenceNumber - 1], projectDataField24s[f.OccurrenceNumber - 1]));
                }
            }
        }


        /// <summary>
        /// Field 17 is required for project 150 when field 16 is "1", "2" or "3", and under the
        /// same project 100 and 225 cases as field 15. For project 150 with an empty field 16 it is
        /// warned, disabled and cleared.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField17(Int32 occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            IStateResult result = CheckProjectDataField(projectDataField17, occurrenceNumber, projectNumber.SystemValueAsInt);

            if (result.FieldStatus != eFieldStatus.CIHIError)
            {
                // Only the exact strings "1", "2" and "3" count. A field 16 of "4" or " 1" matches
                // neither this case nor the empty-field warning below, leaving the base result for
                // project 150.
                if ((projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" ||
                                                              projectDataField16.ValidateValue == "2" ||
                                                              projectDataField16.ValidateValue == "3")) ||
                    (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField15.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField16.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField17.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField21.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField22.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField23.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField24.ValidateValue.Length > 0)) ||
                    (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9")))
                {
                    result.FieldStatus = eFieldStatus.SystemRequire;
                    result.FieldEnabled = eFieldEnabled.Enable;
                    return result;
                }
            }
            
            // Emptiness is tested with Length == 0, so a value of only spaces is not treated as
            // empty. ClearValue asks for any field 17 value to be removed once field 16 is blank.
            if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                result.FieldStatus = eFieldStatus.CIHIWarn;
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }
            
            return result;
        }

        
        /// <summary>
        /// Field 18's override has no instutionType because none of its rules use the project 100
        /// case. The lists arrive as field 16, field 18, then field 17, and the calls below must
        /// keep that order.
        /// </summary>
        public override void SDS_ProjectDataField18(IStateResults stateResults, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField18s, List<IFieldEdit> projectDataField17s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProjectDataField18(occurrenceNumber, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField18s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField18(f.OccurrenceNumber, institutionNumber, f, projectDataField16s[f.OccurrenceNumber - 1], projectDataField18s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1]));
                }
            }
        }


        /// <summary>
        /// Fields 18, 19 and 20 share one rule set: 065 disabling keyed on field 17; require for
        /// project 150 with field 16 of "1" to "3", or for project 225 at institutions with Left(1)
        /// "7" or "9"; and a warning for project 150 with an empty field 16.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField18(Int32 occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField18, IFieldEdit projectDataField17)
        {
            IStateResult result = CheckProjectDataField(projectDataField18, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Field 17 equal to "N" in either case disables and clears field 18 for project 065.
            // This runs before the CIHIError test, so it applies whatever status the base check
            // gave.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }

            // As in the other checks, a CIHIError from CheckProjectDataField suppresses the
            // require rules.
            if (result.FieldStatus != eFieldStatus.CIHIError)
            {
                // Example: project 225 at an institution whose Left(1) is "9" makes field 18
                // required and enabled regardless of field 16. At an institution starting with "5"
                // it stays as the base check left it.
                if ((projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" ||
                                                              projectDataField16.ValidateValue == "2" ||
                                                              projectDataField16.ValidateValue == "3")) ||
                    (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9")))
                {
                    result.FieldStatus = eFieldStatus.SystemRequire;
                    result.FieldEnabled = eFieldEnabled.Enable;
                    return result;
                }
            }

            // Reached only when the require block did not match; for project 150 the require case
            // and this case test opposite states of field 16, so they never both hold.
            if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                result.FieldStatus = eFieldStatus.CIHIWarn;
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }
            return result;
        }

        /// <summary>
        /// Dispatch for field 19, with the same argument layout as field 18.
        /// </summary>
        public override void SDS_ProjectDataField19(IStateResults stateResults, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField19s, List<IFieldEdit> projectDataField17s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProjectDataField19(occurrenceNumber, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField19s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField19(f.OccurrenceNumber, institutionNumber, f, projectDataField16s[f.OccurrenceNumber - 1], projectDataField19s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1]));
                }
            }
        }


        /// <summary>
        /// Field 19 applies exactly field 18's rules, checking field 19's own value through
        /// CheckProjectDataField.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField19(Int32 occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField19, IFieldEdit projectDataField17)
        {
            IStateResult result = CheckProjectDataField(projectDataField19, occurrenceNumber, projectNumber.SystemValueAsInt);

            // For project 065 the deciding field is field 17, not field 12 as in fields 15 and 16.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }

            if (result.FieldStatus != eFieldStatus.CIHIError)
            {
                // Project 150 with field 16 "2", for example, gives SystemRequire and Enable and
                // returns before the warning block.
                if ((projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" ||
                                                              projectDataField16.ValidateValue == "2" ||
                                                              projectDataField16.ValidateValue == "3")) ||
                    (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9")))
                {
                    result.FieldStatus = eFieldStatus.SystemRequire;
                    result.FieldEnabled = eFieldEnabled.Enable;
                    return result;
                }
            }

            // With project 150 and field 16 empty, field 19 is warned, disabled and cleared; other
            // field 16 values outside "1" to "3" fall through to the base result.
            if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                result.FieldStatus = eFieldStatus.CIHIWarn;
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }
            
            return result;
        }

        /// <summary>
        /// Dispatch for field 20, with the same argument layout as fields 18 and 19.
        /// </summary>
        public override void SDS_ProjectDataField20(IStateResults stateResults, Int32 occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField20s, List<IFieldEdit> projectDataField17s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProjectDataField20(occurrenceNumber, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField20s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField20(f.OccurrenceNumber, institutionNumber, f, projectDataField16s[f.OccurrenceNumber - 1], projectDataField20s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1]));
                }
            }
        }


        /// <summary>
        /// Field 20 follows the same three rules as fields 18 and 19, applied to field 20's own
        /// base result.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField20(Int32 occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField20, IFieldEdit projectDataField17)
        {
            IStateResult result = CheckProjectDataField(projectDataField20, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Field 17 "N" or "n" on project 065 disables and clears field 20, independent of any
            // later status.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }

            if (result.FieldStatus != eFieldStatus.CIHIError)
            {
                // Either the project 150 case with field 16 "1", "2" or "3", or the project 225
                // case at institutions with Left(1) "7" or "9", makes field 20 required, unless
                // the base check reported CIHIError.
                if ((projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" ||
                                                              projectDataField16.ValidateValue == "2" ||
                                                              projectDataField16.ValidateValue == "3")) ||
                    (projectNumber.ValidateValue == "225" && (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9")))
                {
                    result.FieldStatus = eFieldStatus.SystemRequire;
                    result.FieldEnabled = eFieldEnabled.Enable;
                    return result;
                }
            }

            // Project 150 with an empty field 16 disables and clears field 20 with CIHIWarn,
            // including when the base status was CIHIError.
            if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                result.FieldStatus = eFieldStatus.CIHIWarn;
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }
            
            return result;
        }



        /// <summary>
        /// Field 21's override takes instutionType before institutionNumber, as field 15's does,
        /// and needs no field 12 list because its 065 rule reads field 17.
        /// </summary>
        public override void SDS_ProjectDataField21(IStateResults stateResults, Int32 occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProjectDataField21(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField21(f.OccurrenceNumber, instutionType, institutionNumber, f, projectDataField14s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1], projectDataField16s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1], projectDataField21s[f.OccurrenceNumber - 1], projectDataField22s[f.OccurrenceNumber - 1], projectDataField23s[f.OccurrenceNumber - 1], projectDataField24s[f.OccurrenceNumber - 1]));
                }
            }
        }


        /// <summary>
        /// Field 21 has field 17's project 150 and project 100 require cases but, unlike fields 15
        /// to 20, no project 225 case, so a project 225 occurrence keeps the base result.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField21(Int32 occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            IStateResult result = CheckProjectDataField(projectDataField21, occurrenceNumber, projectNumber.SystemValueAsInt);

            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }

            // The CIHIError guard works as in the other checks, keeping an error from the base
            // check in place of SystemRequire.
            if (result.FieldStatus != eFieldStatus.CIHIError)
            {
                // Example: project 100, Left(1) "5", instutionType "1", with only field 21 itself
                // filled, makes field 21 required. Emptying every field in the list lets the base
                // result stand again.
                if ((projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" ||
                                                              projectDataField16.ValidateValue == "2" ||
                                                              projectDataField16.ValidateValue == "3")) ||
                    (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField15.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField16.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField17.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField21.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField22.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField23.ValidateValue.Length > 0 ||
                                                                                                                          projectDataField24.ValidateValue.Length > 0)))
                {
                    result.FieldStatus = eFieldStatus.SystemRequire;
                    result.FieldEnabled = eFieldEnabled.Enable;
                    return result;
                }
            }




            // Reached only when the require block did not match; an empty field 16 on project 150
            // disables and clears field 21 with CIHIWarn.
            if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                result.FieldStatus = eFieldStatus.CIHIWarn;
                result.FieldEnabled = eFieldEnabled.Disable;
                result.ClearValue = true;
            }
            
            // The result goes back to the public override, which adds it to stateResults.
            return result;
        }

       
    }
}
