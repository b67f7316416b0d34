/*
 * Runs the 2013-version rule checks over the field values of an ambulatory care record. Each check
 * either raises a keyed message through messages.Create, listing the fields involved, or calls
 * messages.AddNotApplicableMessageKey with the same key when it does not fire. Single-value checks
 * read IFieldEdit.ValidateValue directly. Checks on repeating fields go through a public wrapper
 * that takes occurrenceNumber and a private Check helper that returns true once it has raised its
 * message. A positive occurrenceNumber tests only the 1-based entry at that position, zero tests
 * each entry in list order and stops at the first hit, and a negative value tests nothing. The
 * methods share no state beyond the messages sink passed on each call, and several overrides have
 * empty bodies, so nothing is recorded for their keys.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

using System.Linq;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NACRS Edit Methods that are changed in version 2013
    /// </summary>
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        /// <summary>
        /// 13502 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="nonPhysicianInitialAssessmentProviderService"></param>
        public override void NonPhysicianInitialAssessmentProviderService_13502(IMessages messages, string ambulatoryModuleLevel, IFieldEdit nonPhysicianInitialAssessmentProviderService, IFieldEdit reportingProvince)
        {
            // The edit only applies when the module level is none of "DS", "CL" or "CLT"; for
            // those three levels control falls straight through to the not-applicable call below.
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // An empty provider service value never raises 13502, so the numeric parse is
                // attempted only on non-empty text.
                if (nonPhysicianInitialAssessmentProviderService.ValidateValue.Length > 0)
                {
                    // The parsed number is used only for the range test below; the text is not
                    // checked any further in this method.
                    long nonPhysicianInitialAssessmentProviderServiceNumeric = cCommonMethods.ParseLong(nonPhysicianInitialAssessmentProviderService.ValidateValue);
                    // Raises when the province is anything other than "ON" and the number lies
                    // between 0 and 130 inclusive. The province is compared after ToUpper, so "on"
                    // counts as "ON". Example: value "45" with province "ab" gives 45 and "AB", so
                    // 13502 fires; the same value with province "On" becomes "ON" and the edit is
                    // not applicable.
                    if (reportingProvince.ValidateValue.ToUpper() != "ON" && nonPhysicianInitialAssessmentProviderServiceNumeric >= 0 && nonPhysicianInitialAssessmentProviderServiceNumeric <= 130)
                    {
                        // Both the service field and the province field are attached because
                        // together they break the rule. The return keeps the not-applicable call
                        // below from also running for the same key.
                        messages.Create("13502", new IFieldEdit[] { nonPhysicianInitialAssessmentProviderService, reportingProvince });
                        return;
                    }
                }
            }
            // Reached for excluded module levels, for empty service values, and for values that
            // fail either the province test or the 0 to 130 range.
            messages.AddNotApplicableMessageKey("13502");
        }

        /// <summary>
        /// 13503 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="nonPhysicianInitialAssessmentProviderService"></param>
        /// <param name="timeNonPhysicianInitialAssessment"></param>
        public override void NonPhysicianInitialAssessmentProviderService_13503(IMessages messages, string ambulatoryModuleLevel, IFieldEdit nonPhysicianInitialAssessmentProviderService, IFieldEdit timeNonPhysicianInitialAssessment)
        {
            // Uses the same three-level exclusion as 13502.
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // Fires only when a time is recorded but the provider service is empty. Both
                // fields empty, both filled, or a service with no time are all not applicable.
                if (timeNonPhysicianInitialAssessment.ValidateValue.Length > 0 && nonPhysicianInitialAssessmentProviderService.ValidateValue.Length == 0)
                {
                    // The service field is listed first and the time second, matching the pair
                    // that conflicts.
                    messages.Create("13503", new IFieldEdit[] { nonPhysicianInitialAssessmentProviderService, timeNonPhysicianInitialAssessment });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("13503");
        }

        /// <summary>
        /// 13504 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="ambulatoryCareGroup"></param>
        /// <param name="nonPhysicianInitialAssessmentProviderService"></param>
        public override void NonPhysicianInitialAssessmentProviderService_13504(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit nonPhysicianInitialAssessmentProviderService)
        {
            // Unlike its neighbours, this edit does not read ambulatoryModuleLevel, even though
            // the parameter is passed. It fires whenever the care group is anything other than
            // "ED" and a provider service value is present, so a care group of "ED" never triggers
            // it.
            if (ambulatoryCareGroup != "ED" && nonPhysicianInitialAssessmentProviderService.ValidateValue.Length > 0)
            {
                messages.Create("13504", new IFieldEdit[] { nonPhysicianInitialAssessmentProviderService });
                return;
            }
            messages.AddNotApplicableMessageKey("13504");
        }

        /// <summary>
        /// 136a01 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="presentingComplaint1"></param>
        /// <param name="edDischargeDiagnosis1"></param>
        public override void PresentingComplaint_136a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit presentingComplaint1, IFieldEdit edDischargeDiagnosis1)
        {
            // Only module level "ED2" with an empty first discharge diagnosis is considered; any
            // other level is not applicable whatever the complaint holds.
            if (ambulatoryModuleLevel == "ED2" && edDischargeDiagnosis1.ValidateValue.Length == 0)
            {
                // Fires when the first presenting complaint is also empty, so neither field in the
                // first position carries a value.
                if (presentingComplaint1.ValidateValue.Length == 0)
                {
                    messages.Create("136a01", new IFieldEdit[] { presentingComplaint1, edDischargeDiagnosis1 });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("136a01");
        }

        /// <summary>
        /// 136a03 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="presentingComplaints"></param>
        public override void PresentingComplaint_136a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> presentingComplaints)
        {
            // occurrenceNumber is 1-based, so 1 selects presentingComplaints[0]. A value larger
            // than the list count makes the List indexer throw ArgumentOutOfRangeException.
            if (occurrenceNumber > 0)
            {
                // The whole list is passed as well so the helper can compare the selected entry
                // with every other occurrence. The boolean result is not needed here because only
                // one entry is checked.
                CheckPresentingComplaint_136a03(messages, ambulatoryModuleLevel, presentingComplaints[occurrenceNumber - 1], presentingComplaints);
            }
            else if (occurrenceNumber == 0)
            {
                // Zero means check every occurrence. Each entry that finds no duplicate adds
                // another not-applicable key for 136a03 before the next entry is tried.
                foreach (IFieldEdit fieldEdit in presentingComplaints)
                {
                    if (CheckPresentingComplaint_136a03(messages, ambulatoryModuleLevel, fieldEdit, presentingComplaints))
                    {
                        // Stops at the first entry that has a duplicate, so a list with several
                        // repeated values yields a single 136a03 message naming the first pair
                        // found.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true after raising 136a03 for the given entry paired with its first duplicate.
        /// Returns false after recording the key as not applicable.
        /// </summary>
        private bool CheckPresentingComplaint_136a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit presentingComplaint, List<IFieldEdit> presentingComplaints)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // Empty entries are skipped, so several blank occurrences are never reported as
                // duplicates of each other.
                if (presentingComplaint.ValidateValue.Length > 0)
                {
                    // Scans the entire list, including the entry itself; the OccurrenceNumber test
                    // below is what keeps an entry from matching itself.
                    foreach (IFieldEdit presentingComplaint2 in presentingComplaints)
                    {
                        // Values are compared with ordinal string equality, so differences in case
                        // or spacing count as distinct. Example: occurrences 1, 2 and 3 hold "K1",
                        // "M2" and "K1". Checking occurrence 1 matches occurrence 3 and raises
                        // with that pair, while checking occurrence 2 finds no match. Two entries
                        // sharing an OccurrenceNumber are never treated as duplicates, even if
                        // their values match.
                        if (presentingComplaint.ValidateValue == presentingComplaint2.ValidateValue && presentingComplaint.OccurrenceNumber != presentingComplaint2.OccurrenceNumber)
                        {
                            // The checked entry is listed first and the matching occurrence
                            // second.
                            messages.Create("136a03", new IFieldEdit[] { presentingComplaint, presentingComplaint2 });
                            return true;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("136a03");
            return false;
        }

        /// <summary>
        /// 136a05 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="presentingComplaints"></param>
        public override void PresentingComplaint_136a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> presentingComplaints)
        {
            // Uses the same occurrence dispatch as 136a03: a positive value selects one 1-based
            // entry, zero walks them all, and a negative value does nothing.
            if (occurrenceNumber > 0)
            {
                // Only the selected entry is passed because this rule does not compare occurrences
                // with each other.
                CheckPresentingComplaint_136a05(messages, ambulatoryModuleLevel, presentingComplaints[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // In a full scan, the first non-empty complaint under one of the three listed
                // levels raises the message and ends the loop.
                foreach (IFieldEdit fieldEdit in presentingComplaints)
                {
                    if (CheckPresentingComplaint_136a05(messages, ambulatoryModuleLevel, fieldEdit))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when it has raised 136a05.
        /// </summary>
        private bool CheckPresentingComplaint_136a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit presentingComplaint)
        {
            // This is the reverse of the other edits' exclusion: the rule applies only at levels
            // "DS", "CL" or "CLT", and at those levels any presenting complaint value is reported.
            if (ambulatoryModuleLevel == "DS" || ambulatoryModuleLevel == "CL" || ambulatoryModuleLevel == "CLT")
            {
                if (presentingComplaint.ValidateValue.Length > 0)
                {
                    messages.Create("136a05", new IFieldEdit[] { presentingComplaint });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("136a05");
            return false;
        }

        /// <summary>
        /// 137a01 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="edDischargeDiagnosis1"></param>
        /// <param name="presentingComplaint1"></param>
        public override void EDDischargeDiagnosis_137a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit edDischargeDiagnosis1, IFieldEdit presentingComplaint1)
        {
            // Tests the same state as 136a01 from the discharge diagnosis side: level "ED2" with
            // both the first complaint and the first diagnosis empty. A record that fails one of
            // these edits therefore fails both, each under its own key and with the two fields in
            // opposite order.
            if (ambulatoryModuleLevel == "ED2" && presentingComplaint1.ValidateValue.Length == 0 && edDischargeDiagnosis1.ValidateValue.Length == 0)
            {
                messages.Create("137a01", new IFieldEdit[] { edDischargeDiagnosis1, presentingComplaint1 });
                return;
            }
            messages.AddNotApplicableMessageKey("137a01");
        }

        /// <summary>
        /// 137a04 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="edDischargeDiagnosises"></param>
        public override void EDDischargeDiagnosis_137a04(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> edDischargeDiagnosises)
        {
            // Dispatches in the same way as the presenting complaint duplicate check, with the
            // same 1-based indexing and bounds.
            if (occurrenceNumber > 0)
            {
                CheckEDDischargeDiagnosis_137a04(messages, ambulatoryModuleLevel, edDischargeDiagnosises[occurrenceNumber - 1], edDischargeDiagnosises);
            }
            else if (occurrenceNumber == 0)
            {
                // Each non-matching entry adds a not-applicable key before the loop moves on, and
                // the first match ends the scan.
                foreach (IFieldEdit fieldEdit in edDischargeDiagnosises)
                {
                    if (CheckEDDischargeDiagnosis_137a04(messages, ambulatoryModuleLevel, fieldEdit, edDischargeDiagnosises))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Detects duplicate discharge diagnoses. It is built like CheckPresentingComplaint_136a03
        /// and keeps the same rules on empty values, ordinal comparison and self-matching.
        /// </summary>
        private bool CheckEDDischargeDiagnosis_137a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit edDischargeDiagnosis, List<IFieldEdit> edDischargeDiagnosises)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                if (edDischargeDiagnosis.ValidateValue.Length > 0)
                {
                    foreach (IFieldEdit edDischargeDiagnosis2 in edDischargeDiagnosises)
                    {
                        // Example: diagnoses at occurrences 1 and 2 both hold "Q9". Checking
                        // occurrence 1 raises 137a04 naming entry 1 and then entry 2; checking
                        // occurrence 2 names them in the reverse order.
                        if (edDischargeDiagnosis.ValidateValue == edDischargeDiagnosis2.ValidateValue && edDischargeDiagnosis.OccurrenceNumber != edDischargeDiagnosis2.OccurrenceNumber)
                        {
                            messages.Create("137a04", new IFieldEdit[] { edDischargeDiagnosis, edDischargeDiagnosis2 });
                            return true;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("137a04");
            return false;
        }

        /// <summary>
        /// 13801 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="statusAfterTriage"></param>
        public override void StatusAfterTriage_13801(IMessages messages, string ambulatoryModuleLevel, IFieldEdit statusAfterTriage)
        {
            // Allowed values are matched exactly as strings, so "01" or " 1" are rejected even
            // though they read as numbers. The set is rebuilt on every call.
            var validTriageValues = new HashSet<string>() { "1", "2", "3", "9" };

            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                if (statusAfterTriage.ValidateValue.Length > 0)
                {
                    // Only a non-empty value outside the set raises 13801; an empty value is
                    // recorded as not applicable.
                    if (!validTriageValues.Contains(statusAfterTriage.ValidateValue))
                    {
                        messages.Create("13801", new IFieldEdit[] { statusAfterTriage });
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("13801");
        }

        /// <summary>
        /// 13901 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="edVisitIndicator"></param>
        public override void EDVisitIndicator_13901(IMessages messages, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                if (edVisitIndicator.ValidateValue.Length > 0)
                {
                    // Only the exact strings "0" and "1" pass. Values such as "00" or "2" raise
                    // 13901.
                    if (edVisitIndicator.ValidateValue != "0" && edVisitIndicator.ValidateValue != "1")
                    {
                        messages.Create("13901", new IFieldEdit[] { edVisitIndicator });
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("13901");
        }

        /// <summary>
        /// 13902 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="ambulatoryCareGroup"></param>
        /// <param name="edVisitIndicator"></param>
        public override void EDVisitIndicator_13902(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit edVisitIndicator)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // At levels that are not excluded, a care group of "ED" requires a visit
                // indicator, and a missing one raises 13902. The opposite case is covered by
                // 13903.
                if (ambulatoryCareGroup == "ED" && edVisitIndicator.ValidateValue.Length == 0)
                {
                    messages.Create("13902", new IFieldEdit[] { edVisitIndicator });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("13902");
        }

        /// <summary>
        /// 13903 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="ambulatoryCareGroup"></param>
        /// <param name="edVisitIndicator"></param>
        public override void EDVisitIndicator_13903(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit edVisitIndicator)
        {
            // This is the inverse of 13902, and it does not consult the module level. Outside the
            // "ED" care group, any visit indicator value is reported. Combined with 13902, an "ED"
            // group at a non-excluded level must carry the indicator, while every other group must
            // leave it empty.
            if (ambulatoryCareGroup != "ED")
            {
                if (edVisitIndicator.ValidateValue.Length > 0)
                {
                    messages.Create("13903", new IFieldEdit[] { edVisitIndicator });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("13903");
        }

        /// <summary>
        /// 143a01 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="consultArrivalDates"></param>
        public override void ConsultArrivalDate_143a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> consultArrivalDates)
        {
            // Dispatches like the other repeating-field edits. The module level is passed along,
            // but the helper does not use it.
            if (occurrenceNumber > 0)
            {
                CheckConsultArrivalDate_143a01(messages, ambulatoryModuleLevel, consultArrivalDates[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Stops at the first occurrence whose date is rejected.
                foreach (IFieldEdit fieldEdit in consultArrivalDates)
                {
                    if (CheckConsultArrivalDate_143a01(messages, ambulatoryModuleLevel, fieldEdit))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true after raising 143a01 for a non-empty value that cCommonMethods.IsDate
        /// rejects. An empty date is recorded as not applicable rather than invalid.
        /// </summary>
        private bool CheckConsultArrivalDate_143a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit consultArrivalDate)
        {
            if (consultArrivalDate.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsDate(consultArrivalDate.ValidateValue))
                {
                    messages.Create("143a01", new IFieldEdit[] { consultArrivalDate });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("143a01");
            return false;
        }

        /// <summary>
        /// 143a02 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="consultArrivalDates"></param>
        /// <param name="consultArrivalTimes"></param>
        public override void ConsultArrivalDate_143a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> consultArrivalDates, List<IFieldEdit> consultArrivalTimes)
        {
            // The date and time lists are paired by position: occurrence n uses index n - 1 in
            // both, so the time list needs an entry there or the indexer throws.
            if (occurrenceNumber > 0)
            {
                CheckConsultArrivalDate_143a02(messages, ambulatoryModuleLevel, consultArrivalDates[occurrenceNumber - 1], consultArrivalTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in consultArrivalDates)
                {
                    // In a full scan, the partner time is looked up by the date entry's own
                    // OccurrenceNumber rather than by loop position. This relies on each date's
                    // OccurrenceNumber being a valid 1-based position in the time list.
                    if (CheckConsultArrivalDate_143a02(messages, ambulatoryModuleLevel, fieldEdit, consultArrivalTimes[fieldEdit.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 143a02 when a time is present but its paired date is empty. A date without a
        /// time, or both fields empty, is not applicable.
        /// </summary>
        private bool CheckConsultArrivalDate_143a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit consultArrivalDate, IFieldEdit consultArrivalTime)
        {
            if (consultArrivalTime.ValidateValue.Length > 0)
            {
                if (consultArrivalDate.ValidateValue.Length == 0)
                {
                    messages.Create("143a02", new IFieldEdit[] { consultArrivalDate, consultArrivalTime });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("143a02");
            return false;
        }

        /// <summary>
        /// 143a03 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="consultArrivalDates"></param>
        /// <param name="visitDisposition"></param>
        public override void ConsultArrivalDate_143a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> consultArrivalDates, IFieldEdit visitDisposition)
        {
            // The single visitDisposition field is shared by every occurrence that is checked.
            if (occurrenceNumber > 0)
            {
                CheckConsultArrivalDate_143a03(messages, ambulatoryModuleLevel, consultArrivalDates[occurrenceNumber - 1], visitDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in consultArrivalDates)
                {
                    if (CheckConsultArrivalDate_143a03(messages, ambulatoryModuleLevel, fieldEdit, visitDisposition))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true after raising 143a03 for one date occurrence.
        /// </summary>
        private bool CheckConsultArrivalDate_143a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit consultArrivalDate, IFieldEdit visitDisposition)
        {
            // When the disposition is exactly "02", any recorded consult arrival date is reported
            // together with the disposition field. Every other disposition string, including "2",
            // makes the edit not applicable.
            if (visitDisposition.ValidateValue == "02")
            {
                if (consultArrivalDate.ValidateValue.Length > 0)
                {
                    messages.Create("143a03", new IFieldEdit[] { consultArrivalDate, visitDisposition });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("143a03");
            return false;
        }

        /// <summary>
        /// 143a04 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="consultArrivalDates"></param>
        /// <param name="consultArrivalTimes"></param>
        /// <param name="consultRequestDates"></param>
        /// <param name="consultRequestTimes"></param>
        public override void ConsultArrivalDate_143a04(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> consultArrivalDates, List<IFieldEdit> consultArrivalTimes, List<IFieldEdit> consultRequestDates, List<IFieldEdit> consultRequestTimes)
        {
            // All four lists are indexed with the same 1-based occurrence, so each list must have
            // an entry at that position.
            if (occurrenceNumber > 0)
            {
                CheckConsultArrivalDate_143a04(messages, ambulatoryModuleLevel, consultArrivalDates[occurrenceNumber - 1], consultArrivalTimes[occurrenceNumber - 1], consultRequestDates[occurrenceNumber - 1], consultRequestTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in consultArrivalDates)
                {
                    // As in 143a02, the three partner fields are taken from each date entry's own
                    // OccurrenceNumber.
                    if (CheckConsultArrivalDate_143a04(messages, ambulatoryModuleLevel, fieldEdit, consultArrivalTimes[fieldEdit.OccurrenceNumber - 1], consultRequestDates[fieldEdit.OccurrenceNumber - 1], consultRequestTimes[fieldEdit.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true after raising 143a04. If any of the four dates or times is invalid, the
        /// edit is not applicable here; the case with valid dates but an invalid time is handled by
        /// 143a05 instead.
        /// </summary>
        private bool CheckConsultArrivalDate_143a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit consultArrivalDate, IFieldEdit consultArrivalTime, IFieldEdit consultRequestDate, IFieldEdit consultRequestTime)
        {
            // The && chain short-circuits, so DateDiffCompare runs only when all four parts pass
            // IsDate or IsTime. Each stamp is built as the date, a space, then the time, and the
            // request stamp is passed first. The edit fires when DateDiffCompare returns a
            // negative number for that pair.
            if (cCommonMethods.IsDate(consultArrivalDate.ValidateValue) && cCommonMethods.IsTime(consultArrivalTime.ValidateValue) && cCommonMethods.IsDate(consultRequestDate.ValidateValue) && cCommonMethods.IsTime(consultRequestTime.ValidateValue) && cCommonMethods.DateDiffCompare(consultRequestDate.ValidateValue + " " + consultRequestTime.ValidateValue, consultArrivalDate.ValidateValue + " " + consultArrivalTime.ValidateValue) < 0)
            {
                // All four fields are attached because any of them may be the value to correct.
                messages.Create("143a04", new IFieldEdit[] { consultArrivalDate, consultArrivalTime, consultRequestDate, consultRequestTime });
                return true;
            }
            messages.AddNotApplicableMessageKey("143a04");
            return false;
        }

        /// <summary>
        /// 143a05 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="consultArrivalDates"></param>
        /// <param name="consultArrivalTimes"></param>
        /// <param name="consultRequestDates"></param>
        /// <param name="consultRequestTimes"></param>
        public override void ConsultArrivalDate_143a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> consultArrivalDates, List<IFieldEdit> consultArrivalTimes, List<IFieldEdit> consultRequestDates, List<IFieldEdit> consultRequestTimes)
        {
            // Dispatches exactly as 143a04, with the same positional pairing of the four lists.
            if (occurrenceNumber > 0)
            {
                CheckConsultArrivalDate_143a05(messages, ambulatoryModuleLevel, consultArrivalDates[occurrenceNumber - 1], consultArrivalTimes[occurrenceNumber - 1], consultRequestDates[occurrenceNumber - 1], consultRequestTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in consultArrivalDates)
                {
                    if (CheckConsultArrivalDate_143a05(messages, ambulatoryModuleLevel, fieldEdit, consultArrivalTimes[fieldEdit.OccurrenceNumber - 1], consultRequestDates[fieldEdit.OccurrenceNumber - 1], consultRequestTimes[fieldEdit.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Date-only counterpart of 143a04; returns true after raising 143a05.
        /// </summary>
        private bool CheckConsultArrivalDate_143a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit consultArrivalDate, IFieldEdit consultArrivalTime, IFieldEdit consultRequestDate, IFieldEdit consultRequestTime)
        {
            // Both dates must pass IsDate; otherwise the edit is not applicable, whatever the
            // times hold.
            if (cCommonMethods.IsDate(consultArrivalDate.ValidateValue) && cCommonMethods.IsDate(consultRequestDate.ValidateValue))
            {
                // Runs only when at least one of the two times fails IsTime. This keeps 143a05 and
                // 143a04 mutually exclusive: when both times are valid, 143a04 compares the full
                // stamps and this edit is not applicable.
                if (!(cCommonMethods.IsTime(consultArrivalTime.ValidateValue) && cCommonMethods.IsTime(consultRequestTime.ValidateValue)))
                {
                    // Compares the bare dates, request date first, using the same negative-result
                    // test as 143a04.
                    if (cCommonMethods.DateDiffCompare(consultRequestDate.ValidateValue, consultArrivalDate.ValidateValue) < 0)
                    {
                        // All four fields are attached, including the times whose failure routed
                        // the check to this date-only comparison.
                        messages.Create("143a05", new IFieldEdit[] { consultArrivalDate, consultArrivalTime, consultRequestDate, consultRequestTime });
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("143a05");
            return false;
        }

        /// <summary>
        /// 144a01 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="consultArrivalTimes"></param>
        public override void ConsultArrivalTime_144a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> consultArrivalTimes)
        {
            // Dispatches like the other repeating-field edits; the module level is passed along
            // but not used.
            if (occurrenceNumber > 0)
            {
                CheckConsultArrivalTime_144a01(messages, ambulatoryModuleLevel, consultArrivalTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in consultArrivalTimes)
                {
                    if (CheckConsultArrivalTime_144a01(messages, ambulatoryModuleLevel, fieldEdit))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true after raising 144a01 for a non-empty time that cCommonMethods.IsTimeUnknown
        /// does not accept. An empty time is not applicable.
        /// </summary>
        private bool CheckConsultArrivalTime_144a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit consultArrivalTime)
        {
            if (consultArrivalTime.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsTimeUnknown(consultArrivalTime.ValidateValue))
                {
                    messages.Create("144a01", new IFieldEdit[] { consultArrivalTime });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("144a01");
            return false;
        }

        /// <summary>
        /// 144a02 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="consultArrivalTimes"></param>
        /// <param name="visitDisposition"></param>
        public override void ConsultArrivalTime_144a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> consultArrivalTimes, IFieldEdit visitDisposition)
        {
            // As in 143a03, one visitDisposition field is shared by every occurrence.
            if (occurrenceNumber > 0)
            {
                CheckConsultArrivalTime_144a02(messages, ambulatoryModuleLevel, consultArrivalTimes[occurrenceNumber - 1], visitDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in consultArrivalTimes)
                {
                    if (CheckConsultArrivalTime_144a02(messages, ambulatoryModuleLevel, fieldEdit, visitDisposition))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Time counterpart of CheckConsultArrivalDate_143a03; returns true after raising 144a02.
        /// </summary>
        private bool CheckConsultArrivalTime_144a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit consultArrivalTime, IFieldEdit visitDisposition)
        {
            // When the disposition is exactly "02", any consult arrival time is reported along
            // with the disposition field. Other disposition values make the edit not applicable.
            if (visitDisposition.ValidateValue == "02")
            {
                if (consultArrivalTime.ValidateValue.Length > 0)
                {
                    messages.Create("144a02", new IFieldEdit[] { consultArrivalTime, visitDisposition });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("144a02");
            return false;
        }

        /// <summary>
        /// Defect 0325 - MTSS Manual Edits
        /// </summary>
        public override void AmbulatoryRegistrationNumber_Defect_0325(IMessages messages, IFieldEdit ambulatoryRegistrationNumber)
        {

        }

        /// <summary>
        /// Defect 0325_B - MTSS Manual Edits
        /// </summary>
        public override void AmbulanceCallNumber_Defect_0325(IMessages messages, IFieldEdit ambulanceCallNumber)
        {
            // An empty call number is not applicable, so only supplied values are inspected.
            if (ambulanceCallNumber.ValidateValue.Length > 0)
            {
                // Walks the value one character at a time and stops at the first character that
                // fails both checks.
                for (int index = 0; index < ambulanceCallNumber.ValidateValue.Length; index++)
                {
                    // Each character is taken as a one-character string because the cCommonMethods
                    // checks take strings.
                    string word = ambulanceCallNumber.ValidateValue.Substring(index, 1);
                    // A character passes if either IsAlphaUpper or IsNumber accepts it. The first
                    // character that neither accepts raises the message once, and the characters
                    // after it are not examined.
                    if (cCommonMethods.IsAlphaUpper(word) == false && cCommonMethods.IsNumber(word) == false)
                    {
                        messages.Create("Defect 0325_B", new IFieldEdit[] { ambulanceCallNumber });
                        return;
                    }
                }
            }
            // Reached for empty values and for values in which every character passed.
            messages.AddNotApplicableMessageKey("Defect 0325_B");
        }

        /// <summary>
        /// MTSS Manual Edits - SecondChartRegister Criteria - Defect 0325_C
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="secondChartRegisterNumber"></param>
        public override void SecondChartRegisterNumber_Defect_0325(IMessages messages, IFieldEdit secondChartRegisterNumber)
        {
            // Applies the same character-by-character test as the ambulance call number check,
            // under key "Defect 0325_C".
            if (secondChartRegisterNumber.ValidateValue.Length > 0)
            {
                for (int index = 0; index < secondChartRegisterNumber.ValidateValue.Length; index++)
                {
                    string word = secondChartRegisterNumber.ValidateValue.Substring(index, 1);
                    // Uses the same pass rule: each character must satisfy IsAlphaUpper or
                    // IsNumber.
                    if (cCommonMethods.IsAlphaUpper(word) == false && cCommonMethods.IsNumber(word) == false)
                    {
                        messages.Create("Defect 0325_C", new IFieldEdit[] { secondChartRegisterNumber });
                        return;
                    }
                }
            }
            // Reached for an empty register number or one in which every character passed.
            messages.AddNotApplicableMessageKey("Defect 0325_C");
        }

        /// <summary>
        /// 5708 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="bloodTransfusionIndicator"></param>
        /// <param name="autologousBloodTransfusion"></param>
        public override void BloodTransfusionIndicator_5708(IMessages messages, string ambulatoryModuleLevel, IFieldEdit bloodTransfusionIndicator, IFieldEdit autologousBloodTransfusion)
        {
        }

        /// <summary>
        /// 145a02 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectNumbers"></param>
        public override void ProjectNumber_145a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers)
        {
        }

        /// <summary>
        /// 147a01 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectNumbers"></param>
        /// <param name="projectFields2"></param>
        public override void ProjectField2_147a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
        }

        /// <summary>
        /// 147a02 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectNumbers"></param>
        /// <param name="projectFields2"></param>
        public override void ProjectField2_147a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
        }

        /// <summary>
        /// 147a06 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectNumbers"></param>
        /// <param name="projectFields2"></param>
        /// <param name="interventionCodes"></param>
        public override void ProjectField2_147a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2, List<IFieldEdit> interventionCodes)
        {
        }

        /// <summary>
        /// W1302 - MTSS Manual Edits
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="misCodeOriginal"></param>
        /// <param name="visitMISFunctionalCentreAccountCode"></param>
        /// <param name="fileCreateFlag"></param>
        public override void VisitMISFunctionalCentreAccountCode_W1302(IMessages messages, string ambulatoryModuleLevel, long misCodeOriginal, IFieldEdit visitMISFunctionalCentreAccountCode, IFieldEdit fileCreateFlag)
        {
        }

        /// <summary>
        /// 12308 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="clinicalDecisionUnitDateIn"></param>
        /// <param name="clinicalDecisionUnitTimeIn"></param>
        /// <param name="dispositionDate"></param>
        /// <param name="dispositionTime"></param>
        public override void ClinicalDecisionUnitDateIn_12308(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateIn, IFieldEdit clinicalDecisionUnitTimeIn, IFieldEdit dispositionDate, IFieldEdit dispositionTime)
        {
        }

        /// <summary>
        /// 12504 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="clinicalDecisionUnitDateOut"></param>
        /// <param name="clinicalDecisionUnitTimeOut"></param>
        /// <param name="dispositionDate"></param>
        /// <param name="dispositionTime"></param>
        /// <param name="visitDisposition"></param>
        public override void ClinicalDecisionUnitDateOut_12504(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateOut, IFieldEdit clinicalDecisionUnitTimeOut, IFieldEdit dispositionDate, IFieldEdit dispositionTime, IFieldEdit visitDisposition)
        {
        }

        /// <summary>
        /// 146a12 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectNumbers"></param>
        /// <param name="projectFields1"></param>
        public override void ProjectField1_146a12(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields1)
        {
        }

        /// <summary>
        /// 146a14 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectField1s"></param>
        public override void ProjectField1_146a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField1s)
        {
        }

        /// <summary>
        /// 147a07 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectNumbers"></param>
        /// <param name="projectFields2"></param>
        public override void ProjectField2_147a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
        }

        /// <summary>
        /// 147a14 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectField2s"></param>
        public override void ProjectField2_147a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField2s)
        {
        }

        /// <summary>
        /// 148a13 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectNumbers"></param>
        /// <param name="projectFields3"></param>
        public override void ProjectField3_148a13(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3)
        {
        }

        /// <summary>
        /// 148a14 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectField3s"></param>
        public override void ProjectField3_148a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s)
        {
        }

        /// <summary>
        /// 149a06 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectField4s"></param>
        /// <param name="projectField3s"></param>
        /// <param name="projectField5s"></param>
        /// <param name="projectNumbers"></param>
        public override void ProjectField4_149a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectNumbers)
        {
        }

        /// <summary>
        /// 149a14 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectField4s"></param>
        public override void ProjectField4_149a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField4s)
        {
        }

        /// <summary>
        /// 150a14 - MTSS Manual Edits
        /// </summary>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectField5s"></param>
        public override void ProjectField5_150a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField5s)
        {
        }
    }
}
