/*
 * Sets the enabled state, status and clear flag of project data fields 8 through 16 for each
 * project occurrence, based on that occurrence's project number and a few companion fields. Each
 * public override is a dispatcher: a positive occurrence number checks one occurrence, zero walks
 * every entry in projectNumbers, and each result goes to stateResults.Include. Each private Check
 * method starts from the result CheckProjectDataField returns and then overrides FieldEnabled,
 * FieldStatus or ClearValue for particular project numbers. Every list argument is parallel to
 * projectNumbers and indexed by occurrence number minus one, so all of them must cover the same
 * occurrences.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public partial class DAD_StateMethods2013 : DAD_StateMethods0000
{

	/// <summary>
	/// Field 8 depends on field 7 and, for project number "100", on the institution number and
	/// type. A positive occurrence number selects one slot: occurrence 3 reads index 2 of every
	/// list. A negative number matches neither branch, so nothing is included.
	/// </summary>
	public override void DAD_ProjectDataField8(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField8s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {
                // Every list is read at the same index, so each one must hold at least
                // occurrenceNumber entries, or the List indexer throws.
                stateResults.Include(CheckDAD_ProjectDataField8(occurrenceNumber, instutionType, institutionNumber,
                    projectNumbers[occurrenceNumber - 1],
                    projectDataField8s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));

            }
            else if(occurrenceNumber == 0)
            {
                // Zero means every occurrence. Each project number entry supplies its own
                // OccurrenceNumber, and that value indexes the companion lists. The loop therefore
                // relies on entry k carrying occurrence k+1, or at least a number no larger than
                // each list's count.
                foreach (IFieldEdit f in projectNumbers)
                {
                    // The loop entry itself is passed as the project number, rather than being
                    // read back from projectNumbers by index.
                    stateResults.Include(CheckDAD_ProjectDataField8(f.OccurrenceNumber, instutionType, institutionNumber, f,
                    projectDataField8s[f.OccurrenceNumber - 1], projectDataField7s[f.OccurrenceNumber - 1]));
                }
            }            
        }
        /// <summary>
        /// Builds the result for one occurrence of field 8. The base result can be disabled and
        /// cleared for "065", or forced enabled for "150" and some "100" cases.
        /// </summary>
        IStateResult CheckDAD_ProjectDataField8(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField8, IFieldEdit projectDataField7)
        {
            // The base result comes from CheckProjectDataField, given the field, the occurrence
            // and the project number's SystemValueAsInt. Everything below only adjusts that
            // result.
            IStateResult r = CheckProjectDataField(projectDataField8, occurrenceNumber, projectNumber.SystemValueAsInt);

            // An error result is returned unchanged, so for field 8 neither the disable rule nor
            // the enable rule below can touch it.
            if (r.FieldStatus == eFieldStatus.CIHIError)
                return r;


            // ToUpper lets "n" match as well as "N". The project number can equal only one string,
            // so this "065" rule and the "150"/"100" rule below never both fire for one
            // occurrence.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                r.FieldEnabled = eFieldEnabled.Disable;
                r.ClearValue = true;
            }

            // && binds tighter than ||, so "150" enables on its own. "100" needs all of these:
            // Left(1) of the institution number equal to "5", institution type "1", and field 7
            // equal to Y. Example: "100", Left(1) "5", type "1", field 7 "y" gives enabled with
            // status None. With field 7 "N" the base result is kept.
            if (projectNumber.ValidateValue == "150" || (projectNumber.ValidateValue == "100" &&
                institutionNumber.Left(1) == "5" && instutionType == "1" && projectDataField7.ValidateValue.ToUpper() == "Y"))
            {
                // Setting the status to None replaces whatever non-error status the base check
                // produced, so an enabled field shows no warning.
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Enable;
            }

             return r;
        }
        /// <summary>
        /// Same single-or-all dispatch as field 8, with field 9 values paired with field 7 at the
        /// same index.
        /// </summary>
        public override void DAD_ProjectDataField9(IStateResults stateResults, int occurrenceNumber,
            string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField9s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField9(occurrenceNumber, instutionType, institutionNumber,
                    projectNumbers[occurrenceNumber - 1], projectDataField9s[occurrenceNumber - 1],
                    projectDataField7s[occurrenceNumber - 1]));

            }
            else if(occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField9(f.OccurrenceNumber, instutionType, institutionNumber,
                        f, projectDataField9s[f.OccurrenceNumber - 1],
                        projectDataField7s[f.OccurrenceNumber - 1]));;
                }
            }            
        }
        /// <summary>
        /// Field 9 follows the field 8 rules, except that the "100" case does not look at field 7.
        /// </summary>
        IStateResult CheckDAD_ProjectDataField9(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField9, IFieldEdit projectDataField7)
        {
            // The base result comes from CheckProjectDataField, keyed by the project number's
            // integer system value.
            IStateResult r = CheckProjectDataField(projectDataField9, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Errors return early, so the rules below never clear or enable a field that failed
            // the base check.
            if (r.FieldStatus == eFieldStatus.CIHIError)
                return r;


            // "065" with field 7 N or n disables the field and asks for its value to be cleared.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                r.FieldEnabled = eFieldEnabled.Disable;
                r.ClearValue = true;
            }
            // "150" always enables field 9 and resets its status. "065" cannot reach this branch.
            if (projectNumber.ValidateValue == "150")
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1")
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Enable;
            }
            return r;
        }
        /// <summary>
        /// Fields 10 and 11 take no institution inputs. Their only overrides are the "065" disable
        /// and the "150" enable.
        /// </summary>
        public override void DAD_ProjectDataField10(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField10s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {
                // The project number, field 10 and field 7 are all read at index occurrenceNumber
                // - 1.
                stateResults.Include(CheckDAD_ProjectDataField10(occurrenceNumber,
                    projectNumbers[occurrenceNumber - 1], projectDataField10s[occurrenceNumber - 1],
                    projectDataField7s[occurrenceNumber - 1]));

            }
            else if(occurrenceNumber == 0)
            {
                // Each project number entry's OccurrenceNumber picks the matching field 10 and
                // field 7 entries.
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField10(f.OccurrenceNumber,
                        f, projectDataField10s[f.OccurrenceNumber - 1],
                        projectDataField7s[f.OccurrenceNumber - 1]));;
                }
            }            
        }
        /// <summary>
        /// Result for one occurrence of field 10.
        /// </summary>
        IStateResult CheckDAD_ProjectDataField10(int occurrenceNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField10, IFieldEdit projectDataField7)
        {
            // The base check runs before any override, and its status decides whether the
            // overrides run at all.
            IStateResult r = CheckProjectDataField(projectDataField10, occurrenceNumber, projectNumber.SystemValueAsInt);

            // An error status ends the method, so "065" cannot clear and "150" cannot enable a
            // field in error.
            if (r.FieldStatus == eFieldStatus.CIHIError)
                return r;


            // "065" with field 7 N disables and clears field 10. Any other field 7 value leaves
            // the base enabled state.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                r.FieldEnabled = eFieldEnabled.Disable;
                r.ClearValue = true;
            }
            // Only "150" re-enables field 10. "100" gets no special case here.
            if (projectNumber.ValidateValue == "150")
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Enable;
            }
            return r;
        }
        /// <summary>
        /// Same dispatch as field 10. Field 11 values are paired with field 7 values at the same
        /// index.
        /// </summary>
        public override void DAD_ProjectDataField11(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField11(occurrenceNumber,
                    projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1],
                    projectDataField7s[occurrenceNumber - 1]));

            }
            else if(occurrenceNumber == 0)
            {
                // Iterates every project number entry and uses its OccurrenceNumber as the
                // one-based index into the other two lists.
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField11(f.OccurrenceNumber,f,
                        projectDataField11s[f.OccurrenceNumber - 1],projectDataField7s[f.OccurrenceNumber - 1]));;
                }
            }            
        }
        /// <summary>
        /// Result for one occurrence of field 11, with the same rules as field 10.
        /// </summary>
        IStateResult CheckDAD_ProjectDataField11(int occurrenceNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField11, IFieldEdit projectDataField7)
        {
            // The base result is adjusted below only when it is not an error.
            IStateResult r = CheckProjectDataField(projectDataField11, occurrenceNumber, projectNumber.SystemValueAsInt);

            if (r.FieldStatus == eFieldStatus.CIHIError)
                return r;


            // Field 7 N or n under "065" disables and clears field 11.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                r.FieldEnabled = eFieldEnabled.Disable;
                r.ClearValue = true;
            }
            // "150" enables field 11 and sets its status to None.
            if (projectNumber.ValidateValue == "150")
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Enable;
            }
            return r;
        }
        /// <summary>
        /// Field 12 is driven by field 11 rather than field 7.
        /// </summary>
        public override void DAD_ProjectDataField12(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField12s, List<IFieldEdit> projectDataField11s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField12(occurrenceNumber,
                    projectNumbers[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1],
                    projectDataField11s[occurrenceNumber - 1]));

            }
            else if(occurrenceNumber == 0)
            {
                // Walks all occurrences and pairs each project number entry with field 12 and
                // field 11 at its OccurrenceNumber - 1.
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField12(f.OccurrenceNumber,f,
                        projectDataField12s[f.OccurrenceNumber - 1],projectDataField11s[f.OccurrenceNumber - 1]));;
                }
            }            
        }
        /// <summary>
        /// Field 12 has no "065" rule and no early return. The error check lives inside the first
        /// condition only.
        /// </summary>
        IStateResult CheckDAD_ProjectDataField12(int occurrenceNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField12, IFieldEdit projectDataField11)
        {
            IStateResult r = CheckProjectDataField(projectDataField12, occurrenceNumber, projectNumber.SystemValueAsInt);

            // "0" is a plain string comparison, so "00" or an empty field 11 counts as not "0" and
            // enables field 12. Example: "150" with field 11 "3" gives enabled with status None.
            if (r.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue != "0")
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Disable;
            }
            return r;
        }
        /// <summary>
        /// Field 13 reads field 12 for the "065" rule and field 11 for the "150" rules.
        /// </summary>
        public override void DAD_ProjectDataField13(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField13s, List<IFieldEdit> projectDataField11s,
            List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField13(occurrenceNumber,
                    projectNumbers[occurrenceNumber - 1], projectDataField13s[occurrenceNumber - 1],
                    projectDataField11s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));

            }
            else if(occurrenceNumber == 0)
            {
                // All-occurrence path: field 13, field 11 and field 12 are read at each entry's
                // OccurrenceNumber - 1.
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField13(f.OccurrenceNumber,f,
                        projectDataField13s[f.OccurrenceNumber - 1],projectDataField11s[f.OccurrenceNumber - 1],
                        projectDataField12s[f.OccurrenceNumber - 1]));;
                }
            }            
        }
        /// <summary>
        /// Result for one occurrence of field 13, combining the field 8 style "065" rule with the
        /// field 12 style "150" rules.
        /// </summary>
        IStateResult CheckDAD_ProjectDataField13(int occurrenceNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField13, IFieldEdit projectDataField11, IFieldEdit projectDataField12)
        {
            // There is no early return here, so the "065" rule below can disable and clear even a
            // field whose base result is an error.
            IStateResult r = CheckProjectDataField(projectDataField13, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Field 12 N or n (not field 7) triggers the disable and clear under "065".
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                r.FieldEnabled = eFieldEnabled.Disable;
                r.ClearValue = true;
            }
            // Enabling needs a non-error base result, "150", and a field 11 value other than the
            // exact string "0".
            if (r.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue != "0")
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Disable;
            }
            return r;
        }
        /// <summary>
        /// Field 14 gathers fields 11, 12, 14 to 17 and 21 to 24, because its "100" rule asks
        /// whether any of eight fields has a value.
        /// </summary>
        public override void DAD_ProjectDataField14(IStateResults stateResults, int occurrenceNumber,
            string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s,
            List<IFieldEdit> projectDataField14s,List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {
                // Ten parallel lists are read at the same index. Each must be at least
                // occurrenceNumber long.
                stateResults.Include(CheckDAD_ProjectDataField14(occurrenceNumber, instutionType, institutionNumber,
                    projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1],
                    projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1],
                    projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1],
                    projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1],
                    projectDataField12s[occurrenceNumber - 1]));
            }
            else if(occurrenceNumber == 0)
            {
                // Each project number entry drives one result. Its OccurrenceNumber indexes all
                // nine companion lists.
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField14(f.OccurrenceNumber, instutionType, institutionNumber,
                        f, projectDataField11s[f.OccurrenceNumber - 1],
                        projectDataField14s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1],
                        projectDataField16s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1],
                        projectDataField21s[f.OccurrenceNumber - 1], projectDataField22s[f.OccurrenceNumber - 1],
                        projectDataField23s[f.OccurrenceNumber - 1], projectDataField24s[f.OccurrenceNumber - 1],
                        projectDataField12s[f.OccurrenceNumber - 1]));
                }
            }            
        }
        /// <summary>
        /// Result for one occurrence of field 14. The "065" rule uses field 12. The enable rule
        /// uses field 11 for "150", and the institution plus the eight-field test for "100".
        /// </summary>
        IStateResult CheckDAD_ProjectDataField14(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, 
            IFieldEdit projectNumber,
            IFieldEdit projectDataField11, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16,
            IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23,
            IFieldEdit projectDataField24, IFieldEdit projectDataField12)
        {
            // No early return on error, so each rule below decides for itself whether an error
            // blocks it.
            IStateResult r = CheckProjectDataField(projectDataField14, occurrenceNumber, projectNumber.SystemValueAsInt);

            // "065" with field 12 N disables and clears field 14, even when the base result is an
            // error.
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                r.FieldEnabled = eFieldEnabled.Disable;
                r.ClearValue = true;
            }
            // Only the "150" alternative checks for an error. The "100" alternative can turn an
            // error into status None. The length test includes field 14 itself, so once field 14
            // has text it stays enabled. Example: "100", Left(1) "5", type "1", only field 22
            // filled gives enabled. If all eight are empty, control falls to the else-if, which
            // needs "150", so the base result is kept.
            if ((r.FieldStatus != eFieldStatus.CIHIError && 
                projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue != "0") || 
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" 
                && instutionType == "1"
                &&
                (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 ||
                projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 ||
                projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 ||
                projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Disable;
            }
            return r;
        }
        /// <summary>
        /// Field 15 takes the same inputs as field 14, in the same order.
        /// </summary>
        public override void DAD_ProjectDataField15(IStateResults stateResults, int occurrenceNumber,
            string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s,
            List<IFieldEdit> projectDataField14s,List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProjectDataField15(occurrenceNumber, instutionType, institutionNumber,
                    projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1],
                    projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1],
                    projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1],
                    projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1],
                    projectDataField12s[occurrenceNumber - 1]));
            }
            else if(occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    // Each occurrence's entries are read at f.OccurrenceNumber - 1 across all nine
                    // companion lists.
                    stateResults.Include(CheckDAD_ProjectDataField15(f.OccurrenceNumber, instutionType, institutionNumber,
                        f, projectDataField11s[f.OccurrenceNumber - 1],
                        projectDataField14s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1],
                        projectDataField16s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1],
                        projectDataField21s[f.OccurrenceNumber - 1], projectDataField22s[f.OccurrenceNumber - 1],
                        projectDataField23s[f.OccurrenceNumber - 1], projectDataField24s[f.OccurrenceNumber - 1],
                        projectDataField12s[f.OccurrenceNumber - 1]));;
                }
            }            
        }
        /// <summary>
        /// Result for one occurrence of field 15, with rules matching field 14's.
        /// </summary>
        IStateResult CheckDAD_ProjectDataField15(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, 
            IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField14,
            IFieldEdit projectDataField15, IFieldEdit projectDataField16,
            IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22,
            IFieldEdit projectDataField23, IFieldEdit projectDataField24, IFieldEdit projectDataField12)
        {
            // The base result from CheckProjectDataField for field 15 is adjusted by the rules
            // below.
            IStateResult r = CheckProjectDataField(projectDataField15, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Field 12 N or n under "065" disables and clears field 15, regardless of the base
            // status.
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                r.FieldEnabled = eFieldEnabled.Disable;
                r.ClearValue = true;
            }
            // The "100" alternative has no error guard, and its eight-field test includes field
            // 15's own value. Any one non-empty field among 14, 15, 16, 17, 21, 22, 23 or 24 is
            // enough.
            if ((r.FieldStatus != eFieldStatus.CIHIError &&
                projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue != "0") ||
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5"
                && instutionType == "1"
                &&
                (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 ||
                projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 ||
                projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 ||
                projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Disable;
            }
            return r;
        }
        /// <summary>
        /// Here institutionNumber comes before instutionType, unlike the field 14 and 15 overrides.
        /// The calls below pass them in the Check method's order.
        /// </summary>
        public override void DAD_ProjectDataField16(IStateResults stateResults, int occurrenceNumber,
            IFieldEdit institutionNumber, string instutionType, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {
                // Field 11 is not passed, because field 16 has no "150" rule.
                stateResults.Include(CheckDAD_ProjectDataField16(occurrenceNumber, instutionType, institutionNumber,
                    projectNumbers[occurrenceNumber - 1], 
                    projectDataField14s[occurrenceNumber - 1],
                    projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1],
                    projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1],
                    projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1],
                    projectDataField24s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            }
            else if(occurrenceNumber == 0)
            {
                // Walks every project number entry. Its OccurrenceNumber indexes the nine
                // companion lists.
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckDAD_ProjectDataField16(f.OccurrenceNumber, instutionType, institutionNumber,
                        f, projectDataField14s[f.OccurrenceNumber - 1],
                        projectDataField15s[f.OccurrenceNumber - 1], projectDataField16s[f.OccurrenceNumber - 1],
                        projectDataField17s[f.OccurrenceNumber - 1], projectDataField21s[f.OccurrenceNumber - 1],
                        projectDataField22s[f.OccurrenceNumber - 1], projectDataField23s[f.OccurrenceNumber - 1],
                        projectDataField24s[f.OccurrenceNumber - 1], projectDataField12s[f.OccurrenceNumber - 1]));;
                }
            }            
        }
        /// <summary>
        /// Result for one occurrence of field 16. "065" can disable it; "100" and "225" can enable
        /// it; no branch disables for "150".
        /// </summary>
        IStateResult CheckDAD_ProjectDataField16(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, 
            IFieldEdit projectNumber, IFieldEdit projectDataField14,
            IFieldEdit projectDataField15, IFieldEdit projectDataField16,
            IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22,
            IFieldEdit projectDataField23, IFieldEdit projectDataField24, IFieldEdit projectDataField12)
        {
            // The base result from CheckProjectDataField is the starting point. It is kept
            // whenever no rule below matches.
            IStateResult r = CheckProjectDataField(projectDataField16, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Field 12 N or n under "065" disables and clears field 16, even over an error.
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                r.FieldEnabled = eFieldEnabled.Disable;
                r.ClearValue = true;
            }
            // The unbraced if governs only the nested if that follows, so the enable block runs
            // only when the base status is not an error. Unlike fields 14 and 15, the "100" case
            // cannot hide an error here.
            if (r.FieldStatus != eFieldStatus.CIHIError)
                if ((projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5"
                    && instutionType == "1"
                    &&
                    (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 ||
                    projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 ||
                    projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 ||
                    projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)) || 
                    (projectNumber.ValidateValue == "225" &&
                    (institutionNumber.Left(1) == "7" || institutionNumber.Left(1) == "9")))
            {
                r.FieldStatus = eFieldStatus.None;
                r.FieldEnabled = eFieldEnabled.Enable;
            }
            return r;
        }
    }
