/*
 * Decides, for each occurrence of a repeating field on a record, whether the field is enabled and
 * whether the system requires it, and adds one cStateResult per evaluated occurrence to the
 * supplied IStateResults. Each public override is a dispatcher. A positive occurrenceNumber
 * evaluates just that occurrence, reading each parallel list at occurrenceNumber - 1. Zero walks
 * one list and uses each element's own OccurrenceNumber to pick matching entries from the other
 * lists, and a negative number adds nothing. The private Check methods defined here hold the
 * rules, and each returns one result with a fixed field key on every branch. The rules read only
 * the values passed in: whether related fields are blank, leading characters of codes, or
 * attribute lookups keyed by a search date.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class SDS_StateMethods2013 : SDS_StateMethodsBase
    {
        #region Patient related Fields

        /// <summary>
        /// Occurrence 1 of the provider number is system required and later occurrences are
        /// optional. The list is read only in the all-occurrences mode, so checking a single
        /// occurrence never indexes into it and works even if the list is shorter.
        /// </summary>
        public override void SDS_ProviderNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> providerNumbers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProviderNumber(occurrenceNumber));
            }
            else if (occurrenceNumber == 0)
            {
                // Only the OccurrenceNumber of each entry is used here. The entry's value has no
                // effect on the result, so a blank provider number still yields a result for its
                // position.
                foreach (IFieldEdit f in providerNumbers)
                {
                    stateResults.Include(CheckSDS_ProviderNumber(f.OccurrenceNumber));
                }
            }
        }
        /// <summary>
        /// Key FK21004 stays enabled in every case, and the status depends purely on position. For
        /// example, occurrence 1 gives SystemRequire, while occurrence 2 or 7 gives None.
        /// </summary>
        IStateResult CheckSDS_ProviderNumber(int occurrenceNumber)
        {
            if (occurrenceNumber == 1)
            {
                return new cStateResult("FK21004", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK21004", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Passes the diagnosis code at the same position to the check. With occurrenceNumber 3 the
        /// entry at index 2 is used, so the list must hold at least three entries or the List
        /// indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public override void SDS_DiagnosisPrefix(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_DiagnosisPrefix(occurrenceNumber, diagnosisCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    stateResults.Include(CheckSDS_DiagnosisPrefix(f.OccurrenceNumber, f));
                }
            }
        }
        /// <summary>
        /// Enabled and optional (FK21103) for every occurrence. The diagnosis code argument is
        /// accepted but does not change the outcome.
        /// </summary>
        IStateResult CheckSDS_DiagnosisPrefix(int occurrenceNumber, IFieldEdit diagnosisCode)
        {
            return new cStateResult("FK21103", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Same shape as SDS_ProviderNumber: in the all-occurrences mode the diagnosis code list
        /// supplies only the occurrence numbers to evaluate.
        /// </summary>
        public override void SDS_DiagnosisCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_DiagnosisCode(occurrenceNumber));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    stateResults.Include(CheckSDS_DiagnosisCode(f.OccurrenceNumber));
                }
            }
        }
        /// <summary>
        /// FK21104 is system required on occurrence 1, so the first diagnosis is always demanded.
        /// Every later occurrence is enabled and optional.
        /// </summary>
        IStateResult CheckSDS_DiagnosisCode(int occurrenceNumber)
        {
            if (occurrenceNumber == 1)
            {
                return new cStateResult("FK21104", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK21104", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// The cluster of occurrence n is judged by diagnosis code n, indexed at n - 1 in single
        /// mode or taken from the loop element in all-occurrences mode.
        /// </summary>
        public override void SDS_DiagnosisCluster(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_DiagnosisCluster(occurrenceNumber, diagnosisCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    stateResults.Include(CheckSDS_DiagnosisCluster(f.OccurrenceNumber, f));
                }
            }
        }
        /// <summary>
        /// Cluster (FK21106) has three outcomes driven by the diagnosis code at the same position.
        /// A blank code disables it with the final flag true. A code whose first three characters
        /// are U82, U83, U84 or Y80 to Y84, or whose first two are Y4 to Y7, makes it system
        /// required. Any other code leaves it enabled and optional.
        /// </summary>
        IStateResult CheckSDS_DiagnosisCluster(int occurrenceNumber, IFieldEdit diagnosisCode)
        {
            // Both prefixes are taken before the blank test. They are compared with ==, which is
            // an exact, case-sensitive ordinal match on whatever Left returns.
            string codeRoot = diagnosisCode.Left(2);
            string left3 = diagnosisCode.Left(3);
            // The blank test runs before the prefix tests, so an empty code is disabled rather
            // than falling through to the enabled, optional result.
            if (diagnosisCode.ValidateValue.Length == 0)
            {
                return new cStateResult("FK21106", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Worked cases: Y45 has root Y4 and is required, and U83 matches left3 and is
            // required. Y85 (root Y8, left3 Y85) and U81 match nothing and fall through to the
            // optional result.
            if (left3 == "U82" || left3 == "U83" || left3 == "U84" ||
                codeRoot == "Y4" || codeRoot == "Y5" || codeRoot == "Y6" || codeRoot == "Y7" ||
                left3 == "Y80" || left3 == "Y81" || left3 == "Y82" || left3 == "Y83" || left3 == "Y84")
            {
                return new cStateResult("FK21106", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK21106", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Diagnosis type is judged by the diagnosis code at the same position, with the same
        /// single and all-occurrences dispatch as the cluster.
        /// </summary>
        public override void SDS_DiagnosisType(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_DiagnosisType(occurrenceNumber, diagnosisCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    stateResults.Include(CheckSDS_DiagnosisType(f.OccurrenceNumber, f));
                }
            }
        }
        /// <summary>
        /// Diagnosis type (FK21105) has no optional state. It is disabled with the final flag true
        /// while the diagnosis at that position is blank, and system required as soon as it holds
        /// any value.
        /// </summary>
        IStateResult CheckSDS_DiagnosisType(int occurrenceNumber, IFieldEdit diagnosisCode)
        {
            if (diagnosisCode.ValidateValue.Length == 0)
            {
                return new cStateResult("FK21105", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK21105", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        #endregion

        #region Clinical fields

        /// <summary>
        /// The list passed here holds intervention codes, so the episode start date of occurrence n
        /// is judged by intervention code n.
        /// </summary>
        public override void SDS_EpisodeStartDate(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_EpisodeStartDate(occurrenceNumber, interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in interventionCodes)
                {
                    stateResults.Include(CheckSDS_EpisodeStartDate(f.OccurrenceNumber, f));
                }
            }
        }
        /// <summary>
        /// Only occurrence 1 can become required, and only when its intervention code is non-blank.
        /// For example, occurrence 1 with a code gives SystemRequire, while occurrence 1 blank or
        /// occurrence 2 with a code gives None. The field stays enabled throughout.
        /// </summary>
        IStateResult CheckSDS_EpisodeStartDate(int occurrenceNumber, IFieldEdit interventionCode)
        {
            if (occurrenceNumber == 1 && interventionCode.ValidateValue.Length > 0)
            {
                return new cStateResult("FK21304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK21304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Takes eighteen parallel lists of the intervention's companion fields. Every list must
        /// have an entry at occurrenceNumber - 1, and in the all-occurrences mode each episode
        /// start date's OccurrenceNumber selects the matching entries, so all lists must be aligned
        /// by position and at least as long.
        /// </summary>
        public override void SDS_InterventionCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes, List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes, List<IFieldEdit> episodeDurations, List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> locationCodes, List<IFieldEdit> tissueCodes, List<IFieldEdit> providerNumbers, List<IFieldEdit> providerServices, List<IFieldEdit> anaesthetists, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> oohIndicators, List<IFieldEdit> oohInstitutions, List<IFieldEdit> unplanReturnToLocations, List<IFieldEdit> preAdmitFlags)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_InterventionCode(occurrenceNumber,
                    episodeStartDates[occurrenceNumber - 1],
                    episodeStartTimes[occurrenceNumber - 1],
                    episodeEndDates[occurrenceNumber - 1],
                    episodeEndTimes[occurrenceNumber - 1],
                    episodeDurations[occurrenceNumber - 1],
                    statusAttributes[occurrenceNumber - 1],
                    locationAttributes[occurrenceNumber - 1],
                    extentAttributes[occurrenceNumber - 1],
                    locationCodes[occurrenceNumber - 1],
                    tissueCodes[occurrenceNumber - 1],
                    providerNumbers[occurrenceNumber - 1],
                    providerServices[occurrenceNumber - 1],
                    anaesthetists[occurrenceNumber - 1],
                    anaestheticTechniques[occurrenceNumber - 1],
                    oohIndicators[occurrenceNumber - 1],
                    oohInstitutions[occurrenceNumber - 1],
                    unplanReturnToLocations[occurrenceNumber - 1],
                    preAdmitFlags[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // The start-date element itself is passed as the first companion field. The
                // remaining seventeen are looked up by its occurrence number.
                foreach (IFieldEdit f in episodeStartDates)
                {
                    stateResults.Include(CheckSDS_InterventionCode(f.OccurrenceNumber,
                        f,
                        episodeStartTimes[f.OccurrenceNumber - 1],
                        episodeEndDates[f.OccurrenceNumber - 1],
                        episodeEndTimes[f.OccurrenceNumber - 1],
                        episodeDurations[f.OccurrenceNumber - 1],
                        statusAttributes[f.OccurrenceNumber - 1],
                        locationAttributes[f.OccurrenceNumber - 1],
                        extentAttributes[f.OccurrenceNumber - 1],
                        locationCodes[f.OccurrenceNumber - 1],
                        tissueCodes[f.OccurrenceNumber - 1],
                        providerNumbers[f.OccurrenceNumber - 1],
                        providerServices[f.OccurrenceNumber - 1],
                        anaesthetists[f.OccurrenceNumber - 1],
                        anaestheticTechniques[f.OccurrenceNumber - 1],
                        oohIndicators[f.OccurrenceNumber - 1],
                        oohInstitutions[f.OccurrenceNumber - 1],
                        unplanReturnToLocations[f.OccurrenceNumber - 1],
                        preAdmitFlags[f.OccurrenceNumber - 1]));
                }
            }
        }
        /// <summary>
        /// Intervention code (FK21309) is required only on occurrence 1, and only when at least one
        /// of its eighteen companion fields holds a value. If all are blank, or the occurrence is
        /// later than 1, it stays enabled and optional.
        /// </summary>
        IStateResult CheckSDS_InterventionCode(int occurrenceNumber,
            IFieldEdit episodeStartDate,
            IFieldEdit episodeStartTime,
            IFieldEdit episodeEndDate,
            IFieldEdit episodeEndTime,
            IFieldEdit episodeDuration,
            IFieldEdit statusAttribute,
            IFieldEdit locationAttribute,
            IFieldEdit extentAttribute,
            IFieldEdit locationCode,
            IFieldEdit tissueCode,
            IFieldEdit providerNumber,
            IFieldEdit providerService,
            IFieldEdit anaesthetist,
            IFieldEdit anaestheticTechnique,
            IFieldEdit oohIndicator,
            IFieldEdit oohInstitution,
            IFieldEdit unplanReturnToLocation,
            IFieldEdit preAdmitFlag)
        {
            if (occurrenceNumber == 1)
            {
                // The OR short-circuits, so the first non-blank field decides. For example, a
                // filled anaesthetist with everything else blank is enough to require the code.
                if (episodeStartDate.ValidateValue.Length > 0 ||
                    episodeStartTime.ValidateValue.Length > 0 ||
                    episodeEndDate.ValidateValue.Length > 0 ||
                    episodeEndTime.ValidateValue.Length > 0 ||
                    episodeDuration.ValidateValue.Length > 0 ||
                    statusAttribute.ValidateValue.Length > 0 ||
                    locationAttribute.ValidateValue.Length > 0 ||
                    extentAttribute.ValidateValue.Length > 0 ||
                    locationCode.ValidateValue.Length > 0 ||
                    tissueCode.ValidateValue.Length > 0 ||
                    providerNumber.ValidateValue.Length > 0 ||
                    providerService.ValidateValue.Length > 0 ||
                    anaesthetist.ValidateValue.Length > 0 ||
                    anaestheticTechnique.ValidateValue.Length > 0 ||
                    oohIndicator.ValidateValue.Length > 0 ||
                    oohInstitution.ValidateValue.Length > 0 ||
                    unplanReturnToLocation.ValidateValue.Length > 0 ||
                    preAdmitFlag.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK21309", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }
            return new cStateResult("FK21309", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// searchDate is passed unchanged to the attribute lookups, so the same intervention code
        /// can give different results for different dates.
        /// </summary>
        public override void SDS_StatusAttribute(IStateResults stateResults, int occurrenceNumber, string searchDate, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_StatusAttribute(occurrenceNumber, searchDate, interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in interventionCodes)
                {
                    stateResults.Include(CheckSDS_StatusAttribute(f.OccurrenceNumber, searchDate, f));
                }
            }
        }
        /// <summary>
        /// Status attribute (FK21311) has three outcomes. It is disabled with the final flag true
        /// when the intervention code's system value is 0 or cCheckAttributeList rejects it for
        /// ICD_IntervAttStatusList at searchDate. It is enabled and optional when
        /// cCheckAttributeBlank returns true. Otherwise it is system required.
        /// </summary>
        IStateResult CheckSDS_StatusAttribute(int occurrenceNumber, string searchDate, IFieldEdit interventionCode)
        {
            // The || short-circuits, so a system value of 0 skips the list lookup entirely.
            if (interventionCode.SystemValueAsInt == 0 || LORLANIX.EditsRules.cCheckAttributeList.Execute("ICD_IntervAttStatusList", searchDate, interventionCode.SystemValueAsInt) == false)
            {
                return new cStateResult("FK21311", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // This is reached only after the list check accepted the code, so the blank lookup is
            // consulted only for accepted codes.
            if (LORLANIX.EditsRules.cCheckAttributeBlank.Execute("ICD_IntervAttStatus", "ICD_IntervAttStatusList", searchDate, interventionCode.SystemValueAsInt))
            {
                return new cStateResult("FK21311", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK21311", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// Uses the same dispatch as SDS_StatusAttribute, with searchDate shared by every
        /// occurrence.
        /// </summary>
        public override void SDS_LocationAttribute(IStateResults stateResults, int occurrenceNumber, string searchDate, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_LocationAttribute(occurrenceNumber, searchDate, interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in interventionCodes)
                {
                    stateResults.Include(CheckSDS_LocationAttribute(f.OccurrenceNumber, searchDate, f));
                }
            }
        }
        /// <summary>
        /// Applies the same three-way rule as CheckSDS_StatusAttribute, but with key FK21312 and
        /// the ICD_IntervAttLocation lookups. Each attribute has its own copy, so editing one rule
        /// leaves the others unchanged.
        /// </summary>
        IStateResult CheckSDS_LocationAttribute(int occurrenceNumber, string searchDate, IFieldEdit interventionCode)
        {
            if (interventionCode.SystemValueAsInt == 0 || LORLANIX.EditsRules.cCheckAttributeList.Execute("ICD_IntervAttLocationList", searchDate, interventionCode.SystemValueAsInt) == false)
            {
                return new cStateResult("FK21312", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (LORLANIX.EditsRules.cCheckAttributeBlank.Execute("ICD_IntervAttLocation", "ICD_IntervAttLocationList", searchDate, interventionCode.SystemValueAsInt))
            {
                return new cStateResult("FK21312", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK21312", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// Uses the same dispatch as SDS_StatusAttribute, with searchDate shared by every
        /// occurrence.
        /// </summary>
        public override void SDS_ExtentAttribute(IStateResults stateResults, int occurrenceNumber, string searchDate, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ExtentAttribute(occurrenceNumber, searchDate, interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in interventionCodes)
                {
                    stateResults.Include(CheckSDS_ExtentAttribute(f.OccurrenceNumber, searchDate, f));
                }
            }
        }
        /// <summary>
        /// Applies the same three-way rule as the status and location attributes, with key FK21313
        /// and the ICD_IntervAttExtent lookups. A system value of 0 disables the field without any
        /// lookup.
        /// </summary>
        IStateResult CheckSDS_ExtentAttribute(int occurrenceNumber, string searchDate, IFieldEdit interventionCode)
        {
            if (interventionCode.SystemValueAsInt == 0 || LORLANIX.EditsRules.cCheckAttributeList.Execute("ICD_IntervAttExtentList", searchDate, interventionCode.SystemValueAsInt) == false)
            {
                return new cStateResult("FK21313", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (LORLANIX.EditsRules.cCheckAttributeBlank.Execute("ICD_IntervAttExtent", "ICD_IntervAttExtentList", searchDate, interventionCode.SystemValueAsInt))
            {
                return new cStateResult("FK21313", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK21313", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// Only the provider service and episode lists are indexed per occurrence, and the full
        /// number and service lists are handed through unchanged. In the all-occurrences mode the
        /// service list drives the loop, and its element is passed as that occurrence's provider
        /// service.
        /// </summary>
        public override void SDS_InterventionProviderNumber(
            IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> intervProviderNumbers,
            List<IFieldEdit> intervProviderServices,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators,
            List<IFieldEdit> intervPreAdmitFlags )
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_InterventionProviderNumber(occurrenceNumber,
                            institutionNumber, intervProviderServices[occurrenceNumber - 1],
                            intervEpisodeStartDates[occurrenceNumber - 1],
                            interventionCodes[occurrenceNumber - 1],
                            intervAttStatuses[occurrenceNumber - 1],
                            intervOOHIndicators[occurrenceNumber - 1],
                            intervPreAdmitFlags[occurrenceNumber - 1], intervProviderNumbers, intervProviderServices));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in intervProviderServices)
                {
                    stateResults.Include(CheckSDS_InterventionProviderNumber(f.OccurrenceNumber,
                        institutionNumber, f,
                        intervEpisodeStartDates[f.OccurrenceNumber - 1],
                        interventionCodes[f.OccurrenceNumber - 1],
                        intervAttStatuses[f.OccurrenceNumber - 1],
                        intervOOHIndicators[f.OccurrenceNumber - 1],
                        intervPreAdmitFlags[f.OccurrenceNumber - 1], intervProviderNumbers, intervProviderServices));
                }
            }
        }
        /// <summary>
        /// Provider number (FK21316) is required when the provider service at the same position is
        /// filled. Otherwise it is required only for institutions whose number starts with 6 or 9
        /// when the episode conditions below all hold. In every other case it is enabled and
        /// optional.
        /// </summary>
        IStateResult CheckSDS_InterventionProviderNumber(
            int occurrenceNumber, 
            IFieldEdit institutionNumber,
            IFieldEdit intervProviderService,
            IFieldEdit intervEpisodeStartDate,
            IFieldEdit interventionCode,
            IFieldEdit intervAttStatus,
            IFieldEdit intervOOHIndicator,
            IFieldEdit intervPreAdmitFlag,
            List<IFieldEdit> intervProviderNumbers,
            List<IFieldEdit> intervProviderServices)
        {
            // This test comes first, so a filled provider service makes the number required
            // whatever the institution or episode state.
            if (intervProviderService.ValidateValue.Length > 0)
            {
                return new cStateResult("FK21316", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            // Only the first character is compared. For example, 612 and 9 both qualify, while 512
            // does not.
            if (institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9")
            {
                // All five conditions must hold: IsDate accepts the start date, the status
                // attribute does not begin with A, neither the out-of-hours indicator nor the
                // pre-admit flag is Y in either case, and the intervention code is not CANCELLED
                // in any casing. Example: institution 610, a valid date, status beginning with B,
                // both flags N and a filled code gives SystemRequire; changing the pre-admit flag
                // to y gives None.
                if (LORLANIX.Common.cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) && 
                    intervAttStatus.Left(1) != "A" && 
                    intervOOHIndicator.ValidateValue.ToUpper() != "Y" && 
                    intervPreAdmitFlag.ValidateValue.ToUpper() != "Y" && 
                    interventionCode.ValidateValue.ToUpper() != "CANCELLED")
                {
                    return new cStateResult("FK21316", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }
            return new cStateResult("FK21316", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Mirrors SDS_InterventionProviderNumber for the provider service. In the all-occurrences
        /// mode the intervention code list supplies the occurrence numbers that index every other
        /// list.
        /// </summary>
        public override void SDS_InterventionProviderService(
            IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> intervProviderNumbers,
            List<IFieldEdit> intervProviderServices,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators,
            List<IFieldEdit> intervPreAdmitFlags)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_InterventionProviderService(occurrenceNumber,
                            institutionNumber, intervProviderNumbers[occurrenceNumber - 1],
                            intervProviderServices[occurrenceNumber - 1],
                            intervEpisodeStartDates[occurrenceNumber - 1],
                            interventionCodes[occurrenceNumber - 1],
                            intervAttStatuses[occurrenceNumber - 1],
                            intervOOHIndicators[occurrenceNumber - 1],
                            intervPreAdmitFlags[occurrenceNumber - 1], intervProviderNumbers, intervProviderServices));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in interventionCodes)
                {
                    stateResults.Include(CheckSDS_InterventionProviderService(f.OccurrenceNumber,
                        institutionNumber, intervProviderNumbers[f.OccurrenceNumber - 1],
                        f,
                        intervEpisodeStartDates[f.OccurrenceNumber - 1],
                        interventionCodes[f.OccurrenceNumber - 1],
                        intervAttStatuses[f.OccurrenceNumber - 1],
                        intervOOHIndicators[f.OccurrenceNumber - 1],
                        intervPreAdmitFlags[f.OccurrenceNumber - 1], intervProviderNumbers, intervProviderServices));
                }
            }
        }
        /// <summary>
        /// Provider service (FK21317) uses the provider number's rule with the roles swapped. A
        /// filled provider number at this position makes it required; otherwise the institution 6
        /// or 9 test and the same five episode conditions decide.
        /// </summary>
        IStateResult CheckSDS_InterventionProviderService(
            int occurrenceNumber,
            IFieldEdit institutionNumber,
             IFieldEdit intervProviderNumber,
            IFieldEdit intervProviderService,
            IFieldEdit intervEpisodeStartDate,
            IFieldEdit interventionCode,
            IFieldEdit intervAttStatus,
            IFieldEdit intervOOHIndicator,
            IFieldEdit intervPreAdmitFlag,
            List<IFieldEdit> intervProviderNumbers,
            List<IFieldEdit> intervProviderServices)
        {
            // This test comes first, so together with CheckSDS_InterventionProviderNumber the pair
            // is tied: filling either field makes the other required on that occurrence.
            if (intervProviderNumber.ValidateValue.Length > 0)
            {
                return new cStateResult("FK21317", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            // As for the provider number, only institutions whose number begins with 6 or 9 can
            // reach the episode-based requirement.
            if (institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9")
            {
                if (LORLANIX.Common.cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) &&
                    intervAttStatus.Left(1) != "A" &&
                    intervOOHIndicator.ValidateValue.ToUpper() != "Y" &&
                    intervPreAdmitFlag.ValidateValue.ToUpper() != "Y" &&
                    interventionCode.ValidateValue.ToUpper() != "CANCELLED")
                {
                    return new cStateResult("FK21317", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }
            return new cStateResult("FK21317", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// The whole tissue code list is passed through to the check. Only the intervention code
        /// list decides which occurrences produce results.
        /// </summary>
        public override void SDS_TissueCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervTissueCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_TissueCode(occurrenceNumber, interventionCodes[occurrenceNumber - 1], intervTissueCodes));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in interventionCodes)
                {
                    stateResults.Include(CheckSDS_TissueCode(f.OccurrenceNumber, f, intervTissueCodes));
                }
            }
        }
        /// <summary>
        /// Tissue code (FK21315) is enabled and optional on every occurrence, and none of the
        /// arguments change the result.
        /// </summary>
        IStateResult CheckSDS_TissueCode(int occurrenceNumber, IFieldEdit interventionCode, List<IFieldEdit> intervTissueCodes)
        {
            return new cStateResult("FK21315", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Location code is checked against the start date, intervention code, status attribute and
        /// out-of-hours indicator at the same position. In the all-occurrences mode the start-date
        /// list drives the loop and its element is passed as the start date, so the other three
        /// lists need an entry at each of its occurrence numbers.
        /// </summary>
        public override void SDS_LocationCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses, List<IFieldEdit> intervOOHIndicators)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_LocationCode(occurrenceNumber, 
                    intervEpisodeStartDates[occurrenceNumber - 1], 
                    interventionCodes[occurrenceNumber - 1],
                    intervAttStatuses[occurrenceNumber - 1],
                    intervOOHIndicators[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in intervEpisodeStartDates)
                {
                    stateResults.Include(CheckSDS_LocationCode(f.OccurrenceNumber, f, interventionCodes[f.OccurrenceNumber - 1],
                        intervAttStatuses[f.OccurrenceNumber - 1],
                    intervOOHIndicators[f.OccurrenceNumber - 1]));
                }
            }
        }

        #endregion

    }
}
