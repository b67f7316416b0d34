/*
 * Decides, field by field, how a data-entry form should present each field: whether it is enabled,
 * whether its current value should be cleared, and what status it carries. Each rule returns a
 * cStateResult built from a field key, an occurrence number, an enabled flag, a status and a clear
 * flag. Rules for single fields return that result directly. Rules for repeating fields add
 * results to an IStateResults collection: a positive occurrence number targets one occurrence,
 * zero targets every occurrence in the list that drives the rule, and a negative number adds
 * nothing. Project data field rules start from the inherited CheckProjectDataField result and then
 * adjust it using the project number, province and sibling field values. The ED intervention count
 * rule also reads the cached lookup table supplied at construction.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Overrides field-state rules inherited from NACRS_StateMethods2019; any rule not overridden
    /// here keeps the base class behaviour. Results are built fresh on each call, and the class
    /// keeps no state of its own beyond what the base holds.
    /// </summary>
    public class NACRS_StateMethods2022 : NACRS_StateMethods2019
    {
        /// <summary>
        /// Internal, so only code in the same assembly can create it; the lookup cache goes to the
        /// base class, and the inherited CachedLookUps property later reads the ED intervention
        /// value-set table from it.
        /// </summary>
        internal NACRS_StateMethods2022(CachedLookUps cachedLookUps) : base(cachedLookUps) { }

        /// <summary>
        /// Returns the same enabled, unflagged, uncleared result for occurrence 1 of FK30113
        /// whatever module is passed.
        /// </summary>
        public override IStateResult NACRS_HighestLevelEducation(eModuleID moduleID)
        {
            return new cStateResult("FK30113", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Returns a fixed enabled, uncleared result for occurrence 1 of FK30213; the module
        /// argument does not change it.
        /// </summary>
        public override IStateResult NACRS_InstitutionFrom(eModuleID moduleID)
        {
            return new cStateResult("FK30213", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Returns a fixed enabled, uncleared result for occurrence 1 of FK30302 for any module.
        /// </summary>
        public override IStateResult NACRS_ReferredTo(eModuleID moduleID)
        {
            return new cStateResult("FK30302", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Chooses the state of FK30303 from the visit disposition value, the module and the
        /// ambulatory module level. The first matching branch wins. Only the first branch disables
        /// the field and asks for its value to be cleared; every other path returns it enabled with
        /// its value kept. visitDisposition must be non-null because its ValidateValue is read
        /// before anything else.
        /// </summary>
        public override IStateResult NACRS_InstitutionTo(eModuleID moduleID, IFieldEdit visitDisposition, string ambulatoryModuleLevel)
        {
            // Both disposition lists are rebuilt on every call. Contains compares exact strings,
            // so leading zeros matter: "06" is in the second list but "6" is not.
            List<string> visitDispositionOutpatientDepartmentDcontinuingCare = new List<string>();
            visitDispositionOutpatientDepartmentDcontinuingCare.Add("17");
            visitDispositionOutpatientDepartmentDcontinuingCare.Add("61");
            visitDispositionOutpatientDepartmentDcontinuingCare.Add("62");
            visitDispositionOutpatientDepartmentDcontinuingCare.Add("63");
            visitDispositionOutpatientDepartmentDcontinuingCare.Add("64");
            visitDispositionOutpatientDepartmentDcontinuingCare.Add("71");
            visitDispositionOutpatientDepartmentDcontinuingCare.Add("72");
            visitDispositionOutpatientDepartmentDcontinuingCare.Add("73");
            visitDispositionOutpatientDepartmentDcontinuingCare.Add("74");

            // Second group of disposition codes. It is checked only after the first group has
            // failed to match with the given module.
            List<string> visitDispositionAmbulanceEvacHealthCare = new List<string>() { "06", "07", "08", "09", "30", "40" };

            // Example: disposition "61" with moduleID None disables FK30303 and sets the clear
            // flag. The same "61" with any other module falls through to the later branches and
            // comes back enabled.
            if (visitDispositionOutpatientDepartmentDcontinuingCare.Contains(visitDisposition.ValidateValue)
                && moduleID == eModuleID.None)
                return new cStateResult("FK30303", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (visitDispositionAmbulanceEvacHealthCare.Contains(visitDisposition.ValidateValue)
                && (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT"))
                return new cStateResult("FK30303", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            else if (moduleID == eModuleID.None || moduleID == eModuleID.None
                || ambulatoryModuleLevel != "CLT")
                return new cStateResult("FK30303", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            else
                return new cStateResult("FK30303", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Adds start-date state results to stateResults. A positive occurrenceNumber N checks
        /// element N-1 of interventionStartTimes, so the list must hold at least N items or the
        /// indexer throws. Zero checks every element. A negative number adds nothing.
        /// </summary>
        public override void NACRS_InterventionStartDate(IStateResults stateResults, int occurrenceNumber, string amcareTypeCode, List<IFieldEdit> interventionStartTimes, IFieldEdit problemCode, string ambulatoryModuleLevel)
        {
            // Occurrence numbers are 1-based and list positions are 0-based; occurrence 3 reads
            // interventionStartTimes[2].
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_InterventionStartDate(occurrenceNumber, amcareTypeCode,
                    interventionStartTimes[occurrenceNumber - 1], problemCode, ambulatoryModuleLevel));
            else if (occurrenceNumber == 0)
            {
                // In the all-occurrences pass, each element supplies its own OccurrenceNumber, so
                // the results are keyed by the numbers stored on the fields rather than by their
                // position in the list.
                foreach (IFieldEdit interventionStartTime in interventionStartTimes)
                    stateResults.Include(CheckNACRS_InterventionStartDate(interventionStartTime.OccurrenceNumber,
                        amcareTypeCode, interventionStartTime, problemCode, ambulatoryModuleLevel));
            }
        }

        /// <summary>
        /// Produces the FK30804 result for one occurrence and carries that occurrence number into
        /// the result. Because &amp;&amp; short-circuits, problemCode.Left(3) and the start time's
        /// value are evaluated only when the occurrence is 1 and the care type code is exactly
        /// "31". For other occurrences those arguments are never touched.
        /// </summary>
        private IStateResult CheckNACRS_InterventionStartDate(int occurrenceNumber, string amcareTypeCode, IFieldEdit interventionStartTime, IFieldEdit problemCode, string ambulatoryModuleLevel)
        {
            if (occurrenceNumber == 1 && amcareTypeCode == "31"
                && !problemCode.Left(3).Equals("Z53") && interventionStartTime.ValidateValue.Length == 0)
                return new cStateResult("FK30804", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            else
                return new cStateResult("FK30804", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Same dispatch shape as the start-date rule, but driven by interventionStartDates. A
        /// positive N reads element N-1, zero walks the whole list, and a negative value includes
        /// nothing.
        /// </summary>
        public override void NACRS_InterventionStartTime(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> interventionStartDates, string ambulatoryModuleLevel)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_InterventionStartTime(occurrenceNumber, interventionStartDates[occurrenceNumber - 1], ambulatoryModuleLevel));
            else if (occurrenceNumber == 0)
            {
                // Each date element passes its own OccurrenceNumber, so the FK30805 result lines
                // up with the start-time occurrence that has the same number.
                foreach (IFieldEdit interventionStartDate in interventionStartDates)
                    stateResults.Include(CheckNACRS_InterventionStartTime(interventionStartDate.OccurrenceNumber, interventionStartDate, ambulatoryModuleLevel));
            }
        }

        /// <summary>
        /// Builds the FK30805 result for one occurrence from the paired start date. The date's
        /// ValidateValue must be non-null, since its Length is read. The field comes back enabled,
        /// with no status and the value kept.
        /// </summary>
        private IStateResult CheckNACRS_InterventionStartTime(int occurrenceNumber, IFieldEdit interventionStartDate, string ambulatoryModuleLevel)
        {
            if (interventionStartDate.ValidateValue.Length > 0)
                return new cStateResult("FK30805", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            else
                return new cStateResult("FK30805", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Adds FK30813 results. A positive N reads interventionCodes[N-1] and
        /// interventionDates[N-1]. Zero walks interventionOccurrences and uses each element's
        /// OccurrenceNumber to index the code and date lists, so those lists must be at least as
        /// long as the highest occurrence number found there. The full interventionCodes list is
        /// passed along as well.
        /// </summary>
        public override void NACRS_AnaestheticTechnique(IStateResults stateResults, int occurrenceNumber, string provinceCode, string ambulatoryModuleLevel, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionDates, List<IFieldEdit> interventionOccurrences, List<IFieldEdit> anaestheticTechniques)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_AnaestheticTechnique(occurrenceNumber, provinceCode, ambulatoryModuleLevel, interventionCodes[occurrenceNumber - 1], interventionDates[occurrenceNumber - 1], interventionCodes, anaestheticTechniques));
            else if (occurrenceNumber == 0)
            {
                // interventionDates and anaestheticTechniques are never iterated here; they are
                // only indexed or passed through, so an occurrence number above their length
                // throws ArgumentOutOfRangeException.
                foreach (IFieldEdit interventionOccurrence in interventionOccurrences)
                    stateResults.Include(CheckNACRS_AnaestheticTechnique(interventionOccurrence.OccurrenceNumber, provinceCode, ambulatoryModuleLevel, interventionCodes[interventionOccurrence.OccurrenceNumber - 1], interventionDates[interventionOccurrence.OccurrenceNumber - 1], interventionCodes, anaestheticTechniques));
            }
        }

        /// <summary>
        /// Evaluates conditions in a fixed order: province "AB", module level "CLT" or a
        /// "CANCELLED" intervention code first, then the first occurrence with a non-empty code,
        /// then later occurrences whose date passes cCommonMethods.IsDate. provinceCode and
        /// ambulatoryModuleLevel must be non-null because Equals is called on them. The comparisons
        /// are case-sensitive, so "cancelled" does not match "CANCELLED".
        /// </summary>
        private IStateResult CheckNACRS_AnaestheticTechnique(int occurrenceNumber, string provinceCode, string ambulatoryModuleLevel, IFieldEdit interventionCode, IFieldEdit interventionDate, List<IFieldEdit> interventionCodes, List<IFieldEdit> anaestheticTechniques)
        {
            // Example: province "AB" returns here for any occurrence before the intervention code
            // or date is examined, so a missing date on occurrence 2 has no effect in that
            // province.
            if (provinceCode.Equals("AB") || ambulatoryModuleLevel.Equals("CLT") || interventionCode.ValidateValue.Equals("CANCELLED"))
                return new cStateResult("FK30813", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            else if (occurrenceNumber == 1 && interventionCode.ValidateValue.Length > 0 && !interventionCode.ValidateValue.Equals("CANCELLED"))
                return new cStateResult("FK30813", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            else if (occurrenceNumber > 1 && cCommonMethods.IsDate(interventionDate.ValidateValue))
                return new cStateResult("FK30813", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            else
                return new cStateResult("FK30813", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Reads FK30108 occurrence 1 plus the record's ERType and CareType settings, then picks
        /// the FK31002 state. A previous-delivery value of exactly "M" disables the field and sets
        /// the clear flag. Any other value, including empty, returns it enabled with the value
        /// kept.
        /// </summary>
        public override IStateResult NACRS_NumberPreviousTermDeliveries(IModule module)
        {
            // GetFieldElement must return a non-null element for FK30108 occurrence 1, since
            // ValidateValue is read from it without a check.
            IFieldElement previousDelivery = module.GetFieldElement("FK30108", 1);
            string erType = module.ModuleElement.RecordElement[eRecordSettingKey.ERType];
            string careType = module.ModuleElement.RecordElement[eRecordSettingKey.CareType];

            // The "M" test comes first, so it decides the result even when the ER type is "1" and
            // the care type is listed; "m" in lower case does not match.
            if (previousDelivery.ValidateValue == "M")
                return new cStateResult("FK31002", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            // Care types compared exactly; "ED3" matches but "ED" or "ed3" do not.
            List<string> careTypes = new List<string> { "ED3", "CL", "DS" };
            if (erType == "1" && careTypes.Contains(careType))
                return new cStateResult("FK31002", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK31002", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Same decision as the previous-term-deliveries rule, applied to FK31003: "M" in FK30108
        /// disables and clears, and anything else enables.
        /// </summary>
        public override IStateResult NACRS_NumberPreviousPreTermDeliveries(IModule module)
        {
            IFieldElement previousDelivery = module.GetFieldElement("FK30108", 1);
            string erType = module.ModuleElement.RecordElement[eRecordSettingKey.ERType];
            string careType = module.ModuleElement.RecordElement[eRecordSettingKey.CareType];

            if (previousDelivery.ValidateValue == "M")
                return new cStateResult("FK31003", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            List<string> careTypes = new List<string> { "ED3", "CL", "DS" };
            if (erType == "1" && careTypes.Contains(careType))
                return new cStateResult("FK31003", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK31003", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Same "M" test on FK30108, applied to FK31004, with the same enabled, uncleared outcome
        /// for every other value.
        /// </summary>
        public override IStateResult NACRS_NumberPreviousSpontaneousAbortions(IModule module)
        {
            IFieldElement previousDelivery = module.GetFieldElement("FK30108", 1);
            string erType = module.ModuleElement.RecordElement[eRecordSettingKey.ERType];
            string careType = module.ModuleElement.RecordElement[eRecordSettingKey.CareType];

            if (previousDelivery.ValidateValue == "M")
                return new cStateResult("FK31004", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            List<string> careTypes = new List<string> { "ED3", "CL", "DS" };
            if (erType == "1" && careTypes.Contains(careType))
                return new cStateResult("FK31004", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK31004", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Same FK30108 "M" rule, producing the state for FK31005.
        /// </summary>
        public override IStateResult NACRS_NumberPreviousTherapeuticAbortions(IModule module)
        {
            IFieldElement previousDelivery = module.GetFieldElement("FK30108", 1);
            string erType = module.ModuleElement.RecordElement[eRecordSettingKey.ERType];
            string careType = module.ModuleElement.RecordElement[eRecordSettingKey.CareType];

            if (previousDelivery.ValidateValue == "M")
                return new cStateResult("FK31005", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            List<string> careTypes = new List<string> { "ED3", "CL", "DS" };
            if (erType == "1" && careTypes.Contains(careType))
                return new cStateResult("FK31005", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK31005", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Same FK30108 "M" rule, producing the state for FK31007. FK31007 is the field that the
        /// last-menses rule below reads as its gestational-age input.
        /// </summary>
        public override IStateResult NACRS_GestationalAge(IModule module)
        {
            IFieldElement previousDelivery = module.GetFieldElement("FK30108", 1);
            string erType = module.ModuleElement.RecordElement[eRecordSettingKey.ERType];
            string careType = module.ModuleElement.RecordElement[eRecordSettingKey.CareType];

            if (previousDelivery.ValidateValue == "M")
                return new cStateResult("FK31007", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            List<string> careTypes = new List<string> { "ED3", "CL", "DS" };
            if (erType == "1" && careTypes.Contains(careType))
                return new cStateResult("FK31007", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK31007", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Like the other delivery-history rules, but it also reads FK31007 occurrence 1, whose
        /// value "99" is part of the care-type branch. FK31007 must exist, because it is fetched
        /// before the "M" test.
        /// </summary>
        public override IStateResult NACRS_DateLastMenses(IModule module)
        {
            IFieldElement previousDelivery = module.GetFieldElement("FK30108", 1);
            string erType = module.ModuleElement.RecordElement[eRecordSettingKey.ERType];
            string careType = module.ModuleElement.RecordElement[eRecordSettingKey.CareType];
            IFieldElement gestationalAge = module.GetFieldElement("FK31007", 1);

            // Example: FK30108 = "M" disables and clears FK31010 even when FK31007 holds "99"; the
            // early return means the gestational-age value is never examined.
            if (previousDelivery.ValidateValue == "M")
                return new cStateResult("FK31010", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            List<string> careTypes = new List<string> { "ED3", "CL", "DS" };
            if (erType == "1" && careTypes.Contains(careType) && gestationalAge.ValidateValue == "99")
                return new cStateResult("FK31010", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

            return new cStateResult("FK31010", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Adds FK31201-family results for project data field 1. A positive N pairs
        /// projectNumbers[N-1] with projectDataField1s[N-1]; zero walks projectNumbers and pairs
        /// each with the data field at its own OccurrenceNumber minus one. Province and care group
        /// apply to every occurrence alike.
        /// </summary>
        public override void NACRS_ProjectDataField1(IStateResults stateResults, int occurrenceNumber, string provinceCode, string ambulatoryCareGroup, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField1(occurrenceNumber, provinceCode, ambulatoryCareGroup, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField1(projectNumber.OccurrenceNumber, provinceCode, ambulatoryCareGroup, projectNumber, projectDataField1s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Starts from the inherited CheckProjectDataField result for this field and project
        /// number. If that result has no status, it is returned unchanged. Otherwise certain
        /// province, care-group and project-number combinations clear the status and enable the
        /// field. The returned object is the one CheckProjectDataField produced, modified in place.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField1(int occurrenceNumber, string provinceCode, string ambulatoryCareGroup, IFieldEdit projectNumber, IFieldEdit projectDataField1)
        {
            // SystemValueAsInt passes the project number in integer form, while the override tests
            // below compare its ValidateValue text, so both forms of the project number are
            // involved.
            IStateResult stateResult = CheckProjectDataField(projectDataField1, occurrenceNumber, projectNumber.SystemValueAsInt);

            // The early return means the overrides below can only ever remove a status; they never
            // add one to a field that came back clean.
            if (stateResult.FieldStatus == eFieldStatus.None)
                return stateResult;
            // Because && binds tighter than ||, the test reads as (ON and ED-or-DS and "100") or
            // "019". Example: province "QC" with project "019" still reaches the override, but
            // province "QC" with project "100" does not. provinceCode and ambulatoryCareGroup must
            // be non-null for the Equals calls.
            if ((provinceCode.Equals("ON") &&
                ((ambulatoryCareGroup.Equals("ED") || ambulatoryCareGroup.Equals("DS")) && projectNumber.ValidateValue.Equals("100"))
                || projectNumber.ValidateValue.Equals("019")))
            {
                // Clearing the status and enabling go together, so the overridden field is both
                // editable and free of the inherited status.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }

        /// <summary>
        /// Dispatches FK31205 checks for project data field 2, with the same positive, zero and
        /// negative occurrence handling as the other project data fields.
        /// </summary>
        public override void NACRS_ProjectDataField2(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField2s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField2(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField2s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField2(projectNumber.OccurrenceNumber, projectNumber, projectDataField2s[projectNumber.OccurrenceNumber - 1]));
            }
        }
        /// <summary>
        /// Project "065" short-circuits before CheckProjectDataField is consulted: the field is
        /// disabled, but its value is not cleared. Any other project number returns the inherited
        /// result untouched.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField2(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField2)
        {
            // Exact text match on ValidateValue; "65" or " 065" does not trigger the disable.
            if (projectNumber.ValidateValue == ("065"))
                return new cStateResult("FK31205", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            return CheckProjectDataField(projectDataField2, occurrenceNumber, projectNumber.SystemValueAsInt);
        }

        /// <summary>
        /// Dispatches project data field 3 checks; a positive N reads element N-1 of both lists,
        /// and zero walks projectNumbers.
        /// </summary>
        public override void NACRS_ProjectDataField3(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField3s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField3(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField3s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField3(projectNumber.OccurrenceNumber, projectNumber, projectDataField3s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Same shape as field 2, keyed FK31206: "065" disables without clearing, and otherwise the
        /// inherited CheckProjectDataField result is returned as is.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField3(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField3)
        {
            if (projectNumber.ValidateValue == ("065"))
                return new cStateResult("FK31206", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            IStateResult stateResult = CheckProjectDataField(projectDataField3, occurrenceNumber, projectNumber.SystemValueAsInt);
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 4 checks with the shared occurrence handling.
        /// </summary>
        public override void NACRS_ProjectDataField4(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField4s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField4(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField4s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField4(projectNumber.OccurrenceNumber, projectNumber, projectDataField4s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Project "065" disables FK31207 and keeps its value; other projects defer entirely to
        /// CheckProjectDataField.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField4(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField4)
        {
            if (projectNumber.ValidateValue == ("065"))
                return new cStateResult("FK31207", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            IStateResult stateResult = CheckProjectDataField(projectDataField4, occurrenceNumber, projectNumber.SystemValueAsInt);
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 5 checks; the data field list must be at least as long as
        /// the highest occurrence number in projectNumbers.
        /// </summary>
        public override void NACRS_ProjectDataField5(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField5s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField5(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField5s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField5(projectNumber.OccurrenceNumber, projectNumber, projectDataField5s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Project "065" disables FK31208 without clearing; otherwise the inherited result is
        /// passed through.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField5(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField5)
        {
            if (projectNumber.ValidateValue == ("065"))
                return new cStateResult("FK31208", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            IStateResult stateResult = CheckProjectDataField(projectDataField5, occurrenceNumber, projectNumber.SystemValueAsInt);
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 6 checks with the shared occurrence handling.
        /// </summary>
        public override void NACRS_ProjectDataField6(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField6s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField6(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField6s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField6(projectNumber.OccurrenceNumber, projectNumber, projectDataField6s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Project "065" disables FK31209 without clearing; other projects get the
        /// CheckProjectDataField result unchanged.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField6(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField6)
        {
            if (projectNumber.ValidateValue == ("065"))
                return new cStateResult("FK31209", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            IStateResult stateResult = CheckProjectDataField(projectDataField6, occurrenceNumber, projectNumber.SystemValueAsInt);
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 7 checks. Each occurrence also needs the matching field 1
        /// value, so projectDataField1s is indexed by the same occurrence number as the other two
        /// lists.
        /// </summary>
        public override void NACRS_ProjectDataField7(IStateResults stateResults, int occurrenceNumber, string provinceCode, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField7s, List<IFieldEdit> projectDataField1s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField7(occurrenceNumber, provinceCode, projectNumbers[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField7(projectNumber.OccurrenceNumber, provinceCode, projectNumber, projectDataField7s[projectNumber.OccurrenceNumber - 1], projectDataField1s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Starts from CheckProjectDataField. If a status is present, an Ontario project "100"
        /// whose field 1 answer is "N" has that status removed and the field enabled. With no
        /// status the result is returned as is.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField7(int occurrenceNumber, string provinceCode, IFieldEdit projectNumber, IFieldEdit projectDataField7, IFieldEdit projectDataField1)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField7, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (stateResult.FieldStatus == eFieldStatus.None)
                return stateResult;
            // ToUpper makes the field 1 test case-insensitive. Example: province "ON", project
            // "100", field 1 "n" clears the status; field 1 "Y" leaves the inherited status in
            // place.
            if ((provinceCode.Equals("ON") && projectNumber.ValidateValue.Equals("100") && projectDataField1.ValidateValue.ToUpper().Equals("N")))
            {
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 8 checks. The paired field 7 value for the same occurrence
        /// drives both adjustments in the check below.
        /// </summary>
        public override void NACRS_ProjectDataField8(IStateResults stateResults, int occurrenceNumber, string provinceCode, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField8s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField8(occurrenceNumber, provinceCode, projectNumbers[occurrenceNumber - 1], projectDataField8s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField8(projectNumber.OccurrenceNumber, provinceCode, projectNumber, projectDataField8s[projectNumber.OccurrenceNumber - 1], projectDataField7s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// After the status early return, two independent adjustments run in order. A project
        /// number cannot be both "065" and "100", so at most one of them changes the result.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField8(int occurrenceNumber, string provinceCode, IFieldEdit projectNumber, IFieldEdit projectDataField8, IFieldEdit projectDataField7)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField8, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (stateResult.FieldStatus == eFieldStatus.None)
                return stateResult;
            // Project "065" with field 7 answered "N" (any case) disables field 8 and sets the
            // clear flag, while keeping the inherited status. This only happens when
            // CheckProjectDataField returned a status.
            if (projectNumber.ValidateValue == ("065") && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            // Ontario project "100" with field 7 answered "Y" removes the status and enables field
            // 8, so a "Y" answer to field 7 opens field 8 in that case.
            if ((provinceCode.Equals("ON") && projectNumber.ValidateValue.Equals("100") && projectDataField7.ValidateValue.ToUpper().Equals("Y")))
            {
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 9 checks, each paired with the field 7 value that has the
        /// same occurrence number.
        /// </summary>
        public override void NACRS_ProjectDataField9(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField9s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField9(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField9s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField9(projectNumber.OccurrenceNumber, projectNumber, projectDataField9s[projectNumber.OccurrenceNumber - 1], projectDataField7s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Keeps a clean inherited result as is. When a status is present, project "065" with field
        /// 7 "N" disables field 9 and clears it, and the status is kept.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField9(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField9, IFieldEdit projectDataField7)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField9, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (stateResult.FieldStatus == eFieldStatus.None)
                return stateResult;
            if (projectNumber.ValidateValue == ("065") && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 10 checks, each paired with the field 7 value for the same
        /// occurrence.
        /// </summary>
        public override void NACRS_ProjectDataField10(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField10s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField10(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField10s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField10(projectNumber.OccurrenceNumber, projectNumber, projectDataField10s[projectNumber.OccurrenceNumber - 1], projectDataField7s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Same rule as field 9: a clean result passes through; otherwise "065" plus field 7 "N"
        /// disables and clears field 10.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField10(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField10, IFieldEdit projectDataField7)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField10, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (stateResult.FieldStatus == eFieldStatus.None)
                return stateResult;
            if (projectNumber.ValidateValue == ("065") && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 11 checks, each paired with the field 7 value for the same
        /// occurrence.
        /// </summary>
        public override void NACRS_ProjectDataField11(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField11(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField11(projectNumber.OccurrenceNumber, projectNumber, projectDataField11s[projectNumber.OccurrenceNumber - 1], projectDataField7s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Same field 7 "N" rule for project "065", applied to field 11 only when
        /// CheckProjectDataField returned a status.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField11(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField7)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField11, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (stateResult.FieldStatus == eFieldStatus.None)
                return stateResult;
            if (projectNumber.ValidateValue == ("065") && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 12 checks. Field 12 answers are read by the rules for
        /// fields 13 to 16.
        /// </summary>
        public override void NACRS_ProjectDataField12(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField12s, List<IFieldEdit> projectDataField11s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField12(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField12(projectNumber.OccurrenceNumber, projectNumber, projectDataField12s[projectNumber.OccurrenceNumber - 1], projectDataField11s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Returns the inherited CheckProjectDataField result for field 12 without any adjustment.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField12(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField12, IFieldEdit projectDataField11)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField12, occurrenceNumber, projectNumber.SystemValueAsInt);
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 13 checks. A positive N indexes all four lists at N-1, so
        /// each must hold at least N items.
        /// </summary>
        public override void NACRS_ProjectDataField13(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField13s, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField13(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField13s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField13(projectNumber.OccurrenceNumber, projectNumber, projectDataField13s[projectNumber.OccurrenceNumber - 1], projectDataField11s[projectNumber.OccurrenceNumber - 1], projectDataField12s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Unlike fields 8 to 11, this rule has no early return on an empty status. Project "065"
        /// with field 12 "N" disables and clears field 13 whether or not CheckProjectDataField
        /// flagged it. Example: a clean result for project "065" with field 12 "n" still comes back
        /// disabled and cleared.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField13(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField13, IFieldEdit projectDataField11, IFieldEdit projectDataField12)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField13, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (projectNumber.ValidateValue == ("065") && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 14 checks. Every parallel list is indexed by the same
        /// occurrence number, so each must be at least as long as the highest occurrence used.
        /// </summary>
        public override void NACRS_ProjectDataField14(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField14(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField14(projectNumber.OccurrenceNumber, projectNumber, projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField11s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField12s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Project "065" with field 12 "N" (any case) disables and clears field 14 regardless of
        /// the inherited status; any other combination returns the CheckProjectDataField result
        /// unchanged.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField14(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField11, IFieldEdit projectDataField15, IFieldEdit projectDataField17, IFieldEdit projectDataField12)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField14, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (projectNumber.ValidateValue == ("065") && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 15 checks with the shared occurrence handling across five
        /// parallel lists.
        /// </summary>
        public override void NACRS_ProjectDataField15(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField15(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField15(projectNumber.OccurrenceNumber, projectNumber, projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField12s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Same field 12 "N" rule for project "065", applied to field 15 without checking the
        /// inherited status first.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField15(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField15, IFieldEdit projectDataField14, IFieldEdit projectDataField17, IFieldEdit projectDataField12)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField15, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (projectNumber.ValidateValue == ("065") && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 16 checks, indexing three companion lists by each
        /// project's occurrence number.
        /// </summary>
        public override void NACRS_ProjectDataField16(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField16(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField16(projectNumber.OccurrenceNumber, projectNumber, projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField12s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Project "065" with field 12 "N" disables and clears field 16; otherwise the inherited
        /// result passes through.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField16(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField15, IFieldEdit projectDataField12)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField16, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (projectNumber.ValidateValue == ("065") && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }

        /// <summary>
        /// Dispatches project data field 17 checks; a positive N indexes all four lists at N-1.
        /// </summary>
        public override void NACRS_ProjectDataField17(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_ProjectDataField17(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                    stateResults.Include(CheckNACRS_ProjectDataField17(projectNumber.OccurrenceNumber, projectNumber, projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Returns the inherited CheckProjectDataField result for field 17 as is.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField17(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField17, IFieldEdit projectDataField14, IFieldEdit projectDataField15)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField17, occurrenceNumber, projectNumber.SystemValueAsInt);
            return stateResult;
        }

        /// <summary>
        /// FK30124 occurrence 1 is always enabled, with no status, and its value is kept.
        /// </summary>
        public override IStateResult NACRS_IndigenousIdentity()
        {
            return new cStateResult("FK30124", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// FK30125 occurrence 1 is always enabled, with no status, and its value is kept.
        /// </summary>
        public override IStateResult NACRS_RacializedGroups()
        {
            return new cStateResult("FK30125", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Adds one disabled, uncleared result for FK32501 at occurrence 1, whatever occurrence
        /// number or care group is passed.
        /// </summary>
        public override void NACRS_EDInterventionPicklistHeader(IStateResults stateResults, int occurrenceNumber, string ambulatoryCareGroup)
        {
            stateResults.Include(new cStateResult("FK32501", 1, eFieldEnabled.Disable, eFieldStatus.None, false));
        }

        /// <summary>
        /// Adds FK32504 results. A positive N requires edInterventionPickLists to hold at least N
        /// items, zero covers every element by its own OccurrenceNumber, and a negative number
        /// includes nothing.
        /// </summary>
        public override void NACRS_EDInterventionPicklist(IStateResults stateResults, int occurrenceNumber,
            string ambulatoryCareGroup, List<IFieldEdit> edInterventionPickLists)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(
                    CheckNACRS_EDInterventionPicklist(occurrenceNumber, ambulatoryCareGroup,
                    edInterventionPickLists[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit edInterventionPickList in edInterventionPickLists)
                    stateResults.Include(
                        CheckNACRS_EDInterventionPicklist(edInterventionPickList.OccurrenceNumber,
                        ambulatoryCareGroup, edInterventionPickList));
            }
        }

        /// <summary>
        /// Every occurrence of FK32504 comes back disabled with the clear flag set, whatever care
        /// group or value it has.
        /// </summary>
        private IStateResult CheckNACRS_EDInterventionPicklist(int occurrenceNumber,
            string ambulatoryCareGroup, IFieldEdit edInterventionPickLists)
        {
            return new cStateResult("FK32504", occurrenceNumber,
                eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        /// <summary>
        /// Adds a single disabled, uncleared FK32551 result at occurrence 1, for any occurrence
        /// number or care group.
        /// </summary>
        public override void NACRS_EDInvestigativeTechnologyHeader(IStateResults stateResults,
            int occurrenceNumber, string ambulatoryCareGroup)
        {
            stateResults.Include(new cStateResult("FK32551", 1,
                eFieldEnabled.Disable, eFieldStatus.None, false));
        }

        /// <summary>
        /// Adds FK32554 results. Zero walks edInvestigativeTechnologies and indexes
        /// numberEDTechnologiesPerformed by each element's occurrence number, so the second list
        /// must be at least as long.
        /// </summary>
        public override void NACRS_EDInvestigativeTechnology(IStateResults stateResults, int occurrenceNumber,
            string ambulatoryModuleLevel, string ambulatoryCareGroup,
            List<IFieldEdit> edInvestigativeTechnologies, List<IFieldEdit> numberEDTechnologiesPerformed)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(
                    CheckNACRS_EDInvestigativeTechnology(occurrenceNumber, ambulatoryModuleLevel, ambulatoryCareGroup,
                    edInvestigativeTechnologies[occurrenceNumber - 1], numberEDTechnologiesPerformed[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit edInvestigativeTechnology in edInvestigativeTechnologies)
                    stateResults.Include(
                        CheckNACRS_EDInvestigativeTechnology(edInvestigativeTechnology.OccurrenceNumber,
                        ambulatoryModuleLevel, ambulatoryCareGroup, edInvestigativeTechnology,
                        numberEDTechnologiesPerformed[edInvestigativeTechnology.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Each FK32554 occurrence is returned disabled with the clear flag set, for any module
        /// level or care group.
        /// </summary>
        private IStateResult CheckNACRS_EDInvestigativeTechnology(int occurrenceNumber,
            string ambulatoryModuleLevel, string ambulatoryCareGroup,
            IFieldEdit edInvestigativeTechnologies, IFieldEdit numberEDTechnologiesPerformed)
        {
            return new cStateResult("FK32554", occurrenceNumber,
                eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Adds FK32555 results, using the same pairing of technology and count lists as the
        /// investigative-technology rule above.
        /// </summary>
        public override void NACRS_EDNumberInvestigativeTechnologiesPerformed(IStateResults stateResults,
            int occurrenceNumber, string ambulatoryModuleLevel, string ambulatoryCareGroup,
            List<IFieldEdit> edInvestigativeTechnologies, List<IFieldEdit> numberEDTechnologiesPerformed)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(
                    CheckNACRS_EDNumberInvestigativeTechnologiesPerformed(occurrenceNumber,
                    ambulatoryModuleLevel, edInvestigativeTechnologies[occurrenceNumber - 1],
                    numberEDTechnologiesPerformed[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit edInvestigativeTechnology in edInvestigativeTechnologies)
                    stateResults.Include(
                        CheckNACRS_EDNumberInvestigativeTechnologiesPerformed(edInvestigativeTechnology.OccurrenceNumber,
                        ambulatoryModuleLevel, edInvestigativeTechnology,
                        numberEDTechnologiesPerformed[edInvestigativeTechnology.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Each FK32555 occurrence is returned disabled with the clear flag set, so counts are
        /// cleared along with their technologies.
        /// </summary>
        private IStateResult CheckNACRS_EDNumberInvestigativeTechnologiesPerformed(int occurrenceNumber,
            string ambulatoryModuleLevel, IFieldEdit edInvestigativeTechnologies, IFieldEdit numberEDTechnologiesPerformed)
        {
            return new cStateResult("FK32555",
                occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Enables FK32561 only when the care group is exactly "ED", which is case-sensitive; any
        /// other value, including null, disables it. In both cases it is a single result at
        /// occurrence 1 and the value is not cleared.
        /// </summary>
        public override void NACRS_EDVS_Header(IStateResults stateResults, int occurrenceNumber, string ambulatoryCareGroup)
        {
            if (ambulatoryCareGroup != "ED")
            {
                stateResults.Include(new cStateResult("FK32561", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false));
            }
            else
            {
                    stateResults.Include(new cStateResult("FK32561", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false));
            }
        }

        /// <summary>
        /// Adds FK32564 results. A positive N does not index the list, so N may exceed its length;
        /// zero uses each element's OccurrenceNumber.
        /// </summary>
        public override void NACRS_EDVS_InterventionType(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> eDVS_InterventionType)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_EDVS_InterventionType(occurrenceNumber));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventionType in eDVS_InterventionType)
                    stateResults.Include(CheckNACRS_EDVS_InterventionType(interventionType.OccurrenceNumber));
            }
        }

        /// <summary>
        /// Every FK32564 occurrence is disabled and keeps its value.
        /// </summary>
        private IStateResult CheckNACRS_EDVS_InterventionType(int occurrenceNumber)
        {
            return new cStateResult("FK32564", occurrenceNumber,
                eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Adds FK32565 results. A positive N requires eDInterventionValues to hold at least N
        /// items; zero covers every element by its own occurrence number.
        /// </summary>
        public override void NACRS_EDInterventionValueSet(IStateResults stateResults, int occurrenceNumber,
            string ambulatoryCareGroup, List<IFieldEdit> eDInterventionValues)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_EDInterventionValueSet(occurrenceNumber, ambulatoryCareGroup,
                    eDInterventionValues[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit eDInterventionValue in eDInterventionValues)
                    stateResults.Include(
                        CheckNACRS_EDInterventionValueSet(eDInterventionValue.OccurrenceNumber,
                        ambulatoryCareGroup, eDInterventionValue));
            }
        }

        /// <summary>
        /// Care group "ED" enables the value-set field. Any other group disables it and sets the
        /// clear flag, so values entered under another care group are cleared.
        /// </summary>
        private IStateResult CheckNACRS_EDInterventionValueSet(int occurrenceNumber,
            string ambulatoryCareGroup, IFieldEdit eDInterventionValue)
        {
            if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK32565", occurrenceNumber,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK32565", occurrenceNumber,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Adds FK32566 results. A positive N reads element N-1 of both lists. Zero walks the count
        /// list rather than the value list, so eDInterventionValues must be at least as long as the
        /// highest count occurrence number.
        /// </summary>
        public override void NACRS_EDVS_NumberEDInterventionTechnologiesPerformed(IStateResults stateResults,
            int occurrenceNumber, string ambulatoryCareGroup,
            List<IFieldEdit> eDInterventionValues, List<IFieldEdit> eDVS_NumberEDInterventionTechnologiesPerformed)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckEDVS_NumberEDInterventionTechnologiesPerformed(stateResults,
                    occurrenceNumber, ambulatoryCareGroup, eDInterventionValues[occurrenceNumber - 1],
                    eDVS_NumberEDInterventionTechnologiesPerformed[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                // Each count field supplies its occurrence number, and the value with that same
                // number decides whether the count is enabled.
                foreach (IFieldEdit interventionType in eDVS_NumberEDInterventionTechnologiesPerformed)
                    stateResults.Include(CheckEDVS_NumberEDInterventionTechnologiesPerformed(stateResults,
                        interventionType.OccurrenceNumber, ambulatoryCareGroup,
                        eDInterventionValues[interventionType.OccurrenceNumber - 1], interventionType));
            }
        }

        /// <summary>
        /// Starts from disabled, with no status and the clear flag set, and switches to enabled
        /// only for care group "ED" when the paired value-set entry's lookup row has
        /// InterventionType 1. The clear flag stays true on every path, including the enabled one.
        /// </summary>
        private IStateResult CheckEDVS_NumberEDInterventionTechnologiesPerformed(IStateResults stateResults,
            int occurrenceNumber, string ambulatoryCareGroup, IFieldEdit eDInterventionValue,
            IFieldEdit eDVS_NumberEDInterventionTechnologiesPerformed)
        {
            // These defaults are the result whenever the conditions below are not met, for example
            // for care group "DS" or an empty value.
            bool clearValue = true;
            eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
            eFieldStatus fieldStatus = eFieldStatus.None;
            // The empty-value test guards the lookup: with no value selected, no record id is
            // looked up and the count stays disabled.
            if (ambulatoryCareGroup == "ED" && eDInterventionValue.ValidateValue.Length > 0)
            {
                int value = eDInterventionValue.SystemValueAsInt;
                // SystemValueAsInt is used as the record id. The row returned is read without a
                // null check, so the id must exist in the cached table.
                LookUpICDEDInterventionValueSetRow value1 = CachedLookUps.LookUpICDEDInterventionValueSetTable.FindByRecordId(value);

                // Example: care group "ED", a selected value whose row has InterventionType 1
                // gives Enable. A row with InterventionType 2 leaves the Disable default in place.
                if (value1.InterventionType == 1)
                {
                    fieldEnabled = eFieldEnabled.Enable;
                    fieldStatus = eFieldStatus.None;
                }
            }
            return new cStateResult("FK32566", occurrenceNumber,
                fieldEnabled, fieldStatus, clearValue);
        }

        /// <summary>
        /// FK32901 is enabled only when moduleID is None and the flag is exactly "1"; otherwise it
        /// is disabled. Neither path clears a value.
        /// </summary>
        public override IStateResult NACRS_CJRR_GridHeader(eModuleID moduleID, string cjrrFlag)
        {
            if (moduleID == eModuleID.None && cjrrFlag == "1")
            {
                return new cStateResult("FK32901", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
                return new cStateResult("FK32901", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Adds FK30828 results. A positive N pairs interventionCodes[N-1] with
        /// intvAttributeStatus[N-1]; zero walks interventionCodes and indexes the status list by
        /// each code's occurrence number.
        /// </summary>
        public override void NACRS_CJRR_RevisionReason(IStateResults stateResults, int occurrenceNumber,
            eModuleID moduleID, string cjrrFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> intvAttributeStatus)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckNACRS_CJRR_RevisionReason(occurrenceNumber, moduleID, cjrrFlag,
                    interventionCodes[occurrenceNumber - 1], intvAttributeStatus[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                    stateResults.Include(CheckNACRS_CJRR_RevisionReason(interventionCode.OccurrenceNumber, moduleID,
                        cjrrFlag, interventionCode, intvAttributeStatus[interventionCode.OccurrenceNumber - 1]));
            }
        }

        /// <summary>
        /// Only moduleID None with flag "1" can enable the field, and even then only for the four
        /// listed code prefixes combined with a non-empty attribute status other than "A". Every
        /// other combination falls through to disabled with the clear flag set.
        /// </summary>
        private IStateResult CheckNACRS_CJRR_RevisionReason(int occurrenceNumber, eModuleID moduleID,
            string cjrrFlag, IFieldEdit interventionCode, IFieldEdit intvAttributeStatus)
        {
            if (moduleID == eModuleID.None && cjrrFlag == "1")
            {
                // Left(5) gives the code prefix compared against the set. Example: an intervention
                // code whose first five characters are "1VG53" is in the set; "1VG52" is not.
                string icdCode = interventionCode.Left(5);
                // The HashSet is rebuilt on each call; Contains matches exact, case-sensitive
                // prefixes.
                HashSet<string> interventionCodeSet = new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };
                // Status "A" with a listed prefix disables the field and sets the clear flag.
                if (intvAttributeStatus.ValidateValue.Length > 0
                   && intvAttributeStatus.ValidateValue == "A" && interventionCodeSet.Contains(icdCode))
                {
                    return new cStateResult("FK30828", occurrenceNumber, eFieldEnabled.Disable,
                        eFieldStatus.None, true);
                }
                else if (intvAttributeStatus.ValidateValue.Length > 0
                   && intvAttributeStatus.ValidateValue != "A" && interventionCodeSet.Contains(icdCode))
                {
                    return new cStateResult("FK30828", occurrenceNumber, eFieldEnabled.Enable,
                        eFieldStatus.None, false);
                }
            }
            // Reached for any other module, any flag other than "1", an empty status, or a prefix
            // outside the set; in all of these the field is disabled and the clear flag is set.
            return new cStateResult("FK30828", occurrenceNumber, eFieldEnabled.Disable,
                eFieldStatus.None, true);
        }
    }
}
