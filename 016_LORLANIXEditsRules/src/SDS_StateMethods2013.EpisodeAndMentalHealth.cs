/*
 * Decides, for each episode and mental-health field of an abstract, whether the field is enabled
 * and whether it carries eFieldStatus.CIHIError, packing each decision into a cStateResult tagged
 * with a fixed field key. The public overrides for repeating episode fields take a 1-based
 * occurrence number. A positive number checks that one occurrence, and zero walks every entry of
 * the first list, using each entry's own OccurrenceNumber to index the parallel lists. Results go
 * into the shared IStateResults collection through Include. The private Check methods hold the
 * rules and return one result each, while the single-occurrence mental-health overrides return
 * their result directly, several by handing off to CheckMentalHealthIndicator with their own key.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utils.Logging;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Class containing the method specific to the Jurisdiction Code Edit Method Set
    /// </summary>
    /// <remarks>
    /// Class containing the method specific to the Jurisdiction Code Edit Method Set
    /// </remarks>
    public partial class SDS_StateMethods2013 : SDS_StateMethodsBase
    {
	    #region Private Edit Methods

        /// <summary>
        /// SDS_LocationCode - 1
        /// </summary>
        /// <remarks>
        /// SDS_LocationCode - 1
        /// </remarks>
        private IStateResult CheckSDS_LocationCode(int occurrenceNumber, IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode, IFieldEdit intervAttStatus, IFieldEdit intervOOHIndicator)
        {
            // A start date that IsDate rejects ends the check here, before any other field of the
            // occurrence is read.
            if (!cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue))
            {
                // With no valid start date the location code is switched off, and the final
                // constructor flag is set to true alongside Disable.
                return new cStateResult("FK21314", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) && intervAttStatus.Left(1) != "A" && intervOOHIndicator.ValidateValue.ToUpper() != "Y" && interventionCode.ValidateValue.ToUpper() != "CANCELLED")
            {
                // Reached only with a valid date. The field is enabled and flagged as an error
                // when Left(1) of the status is not "A", the OOH indicator is not Y in either
                // case, and the intervention code is not CANCELLED in any case. Example: status
                // "B", OOH "n", code "Cancelled" gives no error, because ToUpper turns "Cancelled"
                // into "CANCELLED".
                return new cStateResult("FK21314", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
            }
            // Valid date, but the status starts with A, or OOH is Y, or the intervention is
            // cancelled: the field stays enabled with no status.
            return new cStateResult("FK21314", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_Anaesthetist - 2 
        /// </summary>
        /// <remarks>
        /// SDS_Anaesthetist - 2
        /// </remarks>
        public override void SDS_Anaesthetist(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber,
                                                List<IFieldEdit> intervEpisodeStartDates,
                                                List<IFieldEdit> interventionCodes,
                                                List<IFieldEdit> intervAttStatuses,
                                                List<IFieldEdit> intervOOHIndicators,
                                                List<IFieldEdit> intervAnaestTechniques,
                                                List<IFieldEdit> intervAnaesthetists)
        {
            // occurrenceNumber is 1-based. A positive value checks one occurrence by reading index
            // occurrenceNumber - 1 from every list, so occurrence 3 reads element 2. Each list
            // must hold at least that many entries, or List indexing throws
            // ArgumentOutOfRangeException. Negative values fall through both branches and add
            // nothing.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_Anaesthetist(occurrenceNumber, institutionNumber,
                                                                intervEpisodeStartDates[occurrenceNumber - 1],
                                                                interventionCodes[occurrenceNumber - 1],
                                                                intervAttStatuses[occurrenceNumber - 1],
                                                                intervOOHIndicators[occurrenceNumber - 1],
                                                                intervAnaestTechniques[occurrenceNumber - 1],
                                                                intervAnaesthetists));
            }
            else if (occurrenceNumber == 0)
            {
                // Zero means every occurrence, and the loop is driven by the start-date list. Each
                // field's own OccurrenceNumber, not its position in that list, picks the entries
                // of the parallel lists. A field with OccurrenceNumber 2 reads index 1 of each
                // list, so the lists must stay aligned by occurrence number. Results are included
                // in start-date list order.
                foreach (IFieldEdit field in intervEpisodeStartDates)
                {
                    // The institution number and the whole anaesthetist list are shared by every
                    // occurrence; only the per-episode fields change between iterations.
                    stateResults.Include(CheckSDS_Anaesthetist(field.OccurrenceNumber, institutionNumber,
                                                                field,
                                                                interventionCodes[field.OccurrenceNumber - 1],
                                                                intervAttStatuses[field.OccurrenceNumber - 1],
                                                                intervOOHIndicators[field.OccurrenceNumber - 1],
                                                                intervAnaestTechniques[field.OccurrenceNumber - 1],
                                                                intervAnaesthetists));
                }
            }
        }

        /// <summary>
        /// SDS_Anaesthetist - 2
        /// </summary>
        /// <remarks>
        /// SDS_Anaesthetist - 2
        /// </remarks>
        private IStateResult CheckSDS_Anaesthetist(int occurrenceNumber, IFieldEdit institutionNumber,
                                                    IFieldEdit intervEpisodeStartDate,
                                                    IFieldEdit interventionCode,
                                                    IFieldEdit intervAttStatus,
                                                    IFieldEdit intervOOHIndicator,
                                                    IFieldEdit intervAnaestTechnique,
                                                    List<IFieldEdit> intervAnaesthetists)
        {
            // The rule applies only to institution numbers whose Left(1) is 5, 6 or 9. For any
            // other institution the field is never flagged, whatever the episode holds.
            if (institutionNumber.Left(1) == "5" || institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9")
            {
                // Flagging needs all of these: a valid start date, an anaesthetic technique
                // outside 5, 7, 8, 9 and U, a status not starting with A, OOH not Y, and an
                // intervention that is not cancelled. The technique test is an exact,
                // case-sensitive match, so "u" is not treated like "U". Example: institution
                // starting with 6, valid date, technique "2", status "B", OOH "N", code "ABC"
                // gives CIHIError.
                if (cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) && intervAnaestTechnique.ValidateValue != "5" && intervAnaestTechnique.ValidateValue != "7" && intervAnaestTechnique.ValidateValue != "8" && intervAnaestTechnique.ValidateValue != "9" && intervAnaestTechnique.ValidateValue != "U" && intervAttStatus.Left(1) != "A" && intervOOHIndicator.ValidateValue.ToUpper() != "Y" && interventionCode.ValidateValue.ToUpper() != "CANCELLED")
                {
                    return new cStateResult("FK21318", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
                }
            }
            // Every path that misses the conditions leaves the field enabled with no status; this
            // check never disables the field.
            return new cStateResult("FK21318", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_AnaestheticTechnique - 3
        /// </summary>
        /// <remarks>
        /// SDS_AnaestheticTechnique - 3
        /// </remarks>
        public override void SDS_AnaestheticTechnique(IStateResults stateResults, int occurrenceNumber,
                                                        List<IFieldEdit> intervEpisodeStartDates,
                                                        List<IFieldEdit> interventionCodes,
                                                        List<IFieldEdit> intervAnaestTechniques)
        {
            // Same occurrence dispatch as the other repeating edits, except that the full
            // technique list is handed to each check rather than one element.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_AnaestheticTechnique(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
                                                                    interventionCodes[occurrenceNumber - 1],
                                                                    intervAnaestTechniques));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in intervEpisodeStartDates)
                {
                    stateResults.Include(CheckSDS_AnaestheticTechnique(field.OccurrenceNumber, field,
                                                                        interventionCodes[field.OccurrenceNumber - 1],
                                                                        intervAnaestTechniques));
                }
            }
        }

        /// <summary>
        /// SDS_AnaestheticTechnique - 3
        /// </summary>
        /// <remarks>
        /// SDS_AnaestheticTechnique - 3
        /// </remarks>
        private IStateResult CheckSDS_AnaestheticTechnique(int occurrenceNumber, IFieldEdit intervEpisodeStartDate,
                                                            IFieldEdit interventionCode,
                                                            List<IFieldEdit> intervAnaestTechniques)
        {
            // Any occurrence with a valid start date whose intervention code is not CANCELLED,
            // compared case-insensitively, gets the error status.
            if (cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) && interventionCode.ValidateValue.ToUpper() != "CANCELLED")
            {
                return new cStateResult("FK21319", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
            }
            // An invalid date or a cancelled intervention leaves the field enabled without status.
            return new cStateResult("FK21319", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_OOHIndicator - 4
        /// </summary>
        /// <remarks>
        /// SDS_OOHIndicator - 4
        /// </remarks>
        public override void SDS_OOHIndicator(IStateResults stateResults, int occurrenceNumber,
                                                List<IFieldEdit> intervEpisodeStartDates)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_OOHIndicator(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in intervEpisodeStartDates)
                {
                    stateResults.Include(CheckSDS_OOHIndicator(field.OccurrenceNumber, field));
                }
            }
        }

        /// <summary>
        /// SDS_OOHIndicator - 4
        /// </summary>
        /// <remarks>
        /// SDS_OOHIndicator - 4
        /// </remarks>
        private IStateResult CheckSDS_OOHIndicator(int occurrenceNumber, IFieldEdit intervEpisodeStartDate)
        {
            // The outcome does not depend on any input: each occurrence gets an enabled field with
            // no status under key FK21320.
            return new cStateResult("FK21320", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_OOHInstitution - 5
        /// </summary>
        /// <remarks>
        /// SDS_OOHInstitution - 5
        /// </remarks>
        public override void SDS_OOHInstitution(IStateResults stateResults, int occurrenceNumber,
                                                    List<IFieldEdit> intervEpisodeStartDates,
                                                    List<IFieldEdit> intervOOHIndicators)
        {
            // Only the start-date and OOH-indicator lists are needed, and both are indexed by the
            // same 1-based occurrence number.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_OOHInstitution(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
                                                            intervOOHIndicators[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in intervEpisodeStartDates)
                {
                    stateResults.Include(CheckSDS_OOHInstitution(field.OccurrenceNumber, field,
                                                                intervOOHIndicators[field.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// SDS_OOHInstitution - 5
        /// </summary>
        /// <remarks>
        /// SDS_OOHInstitution - 5
        /// </remarks>
        private IStateResult CheckSDS_OOHInstitution(int occurrenceNumber, IFieldEdit intervEpisodeStartDate,
                                                        IFieldEdit intervOOHIndicator)
        {
            // An OOH indicator of Y, in either case, makes the field enabled and flagged with
            // CIHIError. A null ValidateValue would throw at ToUpper.
            if (intervOOHIndicator.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK21321", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
            }
            // Any other indicator value disables the field and sets the final flag to true.
            return new cStateResult("FK21321", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// SDS_UnplanReturnToLocation - 6
        /// </summary>
        /// <remarks>
        /// SDS_UnplanReturnToLocation - 6
        /// </remarks>
        public override void SDS_UnplanReturnToLocation(IStateResults stateResults, int occurrenceNumber,
                                                        List<IFieldEdit> intervEpisodeStartDates)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_UnplanReturnToLocation(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in intervEpisodeStartDates)
                {
                    stateResults.Include(CheckSDS_UnplanReturnToLocation(field.OccurrenceNumber, field));
                }
            }
        }

        /// <summary>
        /// SDS_UnplanReturnToLocation - 6
        /// </summary>
        /// <remarks>
        /// SDS_UnplanReturnToLocation - 6
        /// </remarks>
        private IStateResult CheckSDS_UnplanReturnToLocation(int occurrenceNumber, IFieldEdit intervEpisodeStartDate)
        {
            // As with the OOH-indicator check, every occurrence gets an enabled, status-free
            // result for FK21322 whatever the start date holds.
            return new cStateResult("FK21322", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_EpisodeStartTime - 7
        /// </summary>
        /// <remarks>
        /// SDS_EpisodeStartTime - 7
        /// </remarks>
        public override void SDS_EpisodeStartTime(IStateResults stateResults, int occurrenceNumber,
                                                    List<IFieldEdit> intervEpisodeStartDates,
                                                    List<IFieldEdit> interventionCodes,
                                                    List<IFieldEdit> intervAttStatuses,
                                                    List<IFieldEdit> intervOOHIndicators,
                                                    List<IFieldEdit> intervLocationCodes)
        {
            // The location-code list joins the parallel inputs here, and it decides whether the
            // time rule applies at all.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_EpisodeStartTime(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
                                                                interventionCodes[occurrenceNumber - 1],
                                                                intervAttStatuses[occurrenceNumber - 1],
                                                                intervOOHIndicators[occurrenceNumber - 1],
                                                                intervLocationCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in intervEpisodeStartDates)
                {
                    stateResults.Include(CheckSDS_EpisodeStartTime(field.OccurrenceNumber, field,
                                                                    interventionCodes[field.OccurrenceNumber - 1],
                                                                    intervAttStatuses[field.OccurrenceNumber - 1],
                                                                    intervOOHIndicators[field.OccurrenceNumber - 1],
                                                                    intervLocationCodes[field.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// SDS_EpisodeStartTime - 7
        /// </summary>
        /// <remarks>
        /// SDS_EpisodeStartTime - 7
        /// </remarks>
        private IStateResult CheckSDS_EpisodeStartTime(int occurrenceNumber, IFieldEdit intervEpisodeStartDate,
                                                        IFieldEdit interventionCode,
                                                        IFieldEdit intervAttStatus,
                                                        IFieldEdit intervOOHIndicator,
                                                        IFieldEdit intervLocationCode)
        {
            // Only location codes exactly "01" or "08" can trigger the error. Other codes,
            // including "1" or "8" without the leading zero, go straight to the neutral result.
            if (intervLocationCode.ValidateValue == "01" || intervLocationCode.ValidateValue == "08")
            {
                // Within those locations the occurrence must also have a status not starting with
                // A, an intervention that is not cancelled, and OOH not Y. Example: location "08",
                // status "C", code "X", OOH "N" gives CIHIError; the same with OOH "y" gives no
                // status.
                if (intervAttStatus.Left(1) != "A" && interventionCode.ValidateValue.ToUpper() != "CANCELLED" && intervOOHIndicator.ValidateValue.ToUpper() != "Y")
                {
                    return new cStateResult("FK21305", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
                }
            }
            // A location outside 01/08, or an occurrence that fails the status, cancellation or
            // OOH test, stays enabled with no status.
            return new cStateResult("FK21305", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_EpisodeEndDate - 8
        /// </summary>
        /// <remarks>
        /// SDS_EpisodeEndDate - 8
        /// </remarks>
        public override void SDS_EpisodeEndDate(IStateResults stateResults, int occurrenceNumber,
                                                List<IFieldEdit> intervEpisodeStartDates,
                                                List<IFieldEdit> interventionCodes,
                                                List<IFieldEdit> intervAttStatuses,
                                                List<IFieldEdit> intervOOHIndicators,
                                                List<IFieldEdit> intervLocationCodes)
        {
            // Takes the same five lists as the start-time edit, and its private check applies the
            // same rule under key FK21306.
            if (occurrenceNumber > 0) 
            {
                stateResults.Include(CheckSDS_EpisodeEndDate(occurrenceNumber,intervEpisodeStartDates[occurrenceNumber - 1],
                                                            interventionCodes[occurrenceNumber - 1],
                                                            intervAttStatuses[occurrenceNumber - 1],
                                                            intervOOHIndicators[occurrenceNumber - 1],
                                                            intervLocationCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var field in intervEpisodeStartDates)
                {
                    stateResults.Include(CheckSDS_EpisodeEndDate(field.OccurrenceNumber, field,
                                                                 interventionCodes[field.OccurrenceNumber - 1],
                                                                 intervAttStatuses[field.OccurrenceNumber - 1],
                                                                 intervOOHIndicators[field.OccurrenceNumber - 1],
                                                                 intervLocationCodes[field.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// SDS_EpisodeEndDate - 8
        /// </summary>
        /// <remarks>
        /// SDS_EpisodeEndDate - 8
        /// </remarks>
        private IStateResult CheckSDS_EpisodeEndDate(int occurrenceNumber, IFieldEdit intervEpisodeStartDate,
                                                    IFieldEdit interventionCode,
                                                    IFieldEdit intervAttStatus,
                                                    IFieldEdit intervOOHIndicator,
                                                    IFieldEdit intervLocationCode)
        {
            // Same location and status/cancellation/OOH test as the start-time rule; only the
            // result key differs. The three sibling rules stay identical only if they are edited
            // together.
            if (intervLocationCode.ValidateValue == "01" || intervLocationCode.ValidateValue == "08")
            {
                if (intervAttStatus.Left(1) != "A" && interventionCode.ValidateValue.ToUpper() != "CANCELLED" && intervOOHIndicator.ValidateValue.ToUpper() != "Y")
                {
                    return new cStateResult("FK21306", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
                }
            }
            return new cStateResult("FK21306", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_EpisodeEndTime - 9
        /// </summary>
        /// <remarks>
        /// SDS_EpisodeEndTime - 9
        /// </remarks>
        public override void SDS_EpisodeEndTime(IStateResults stateResults, int occurrenceNumber,
                                                List<IFieldEdit> intervEpisodeStartDates,
                                                List<IFieldEdit> interventionCodes,
                                                List<IFieldEdit> intervAttStatuses,
                                                List<IFieldEdit> intervOOHIndicators,
                                                List<IFieldEdit> intervLocationCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_EpisodeEndTime(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
                                                            interventionCodes[occurrenceNumber - 1],
                                                            intervAttStatuses[occurrenceNumber - 1],
                                                            intervOOHIndicators[occurrenceNumber - 1],
                                                            intervLocationCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var field in intervEpisodeStartDates)
                {
                    stateResults.Include(CheckSDS_EpisodeEndTime(field.OccurrenceNumber, field,
                                                                 interventionCodes[field.OccurrenceNumber - 1],
                                                                 intervAttStatuses[field.OccurrenceNumber - 1],
                                                                 intervOOHIndicators[field.OccurrenceNumber - 1],
                                                                 intervLocationCodes[field.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// SDS_EpisodeEndTime - 9
        /// </summary>
        /// <remarks>
        /// SDS_EpisodeEndTime - 9
        /// </remarks>
        private IStateResult CheckSDS_EpisodeEndTime(int occurrenceNumber, IFieldEdit intervEpisodeStartDate,
                                                    IFieldEdit interventionCode,
                                                    IFieldEdit intervAttStatus,
                                                    IFieldEdit intervOOHIndicator,
                                                    IFieldEdit intervLocationCode)
        {
            // Third copy of the location 01/08 rule, reported under FK21307.
            if (intervLocationCode.ValidateValue == "01" || intervLocationCode.ValidateValue == "08") 
            {
                if(intervAttStatus.Left(1) != "A" && interventionCode.ValidateValue.ToUpper() != "CANCELLED" && intervOOHIndicator.ValidateValue.ToUpper() != "Y")
                {
                    return new cStateResult("FK21307", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
                }
            }
            return new cStateResult("FK21307", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_EpisodeDuration - 10
        /// </summary>
        /// <remarks>
        /// SDS_EpisodeDuration - 10
        /// </remarks>
        public override void SDS_EpisodeDuration(IStateResults stateResults, int occurrenceNumber,
                                                    List<IFieldEdit> episodeStartDates,
                                                    List<IFieldEdit> episodeStartTimes,
                                                    List<IFieldEdit> episodeEndDates,
                                                    List<IFieldEdit> episodeEndTimes)
        {
            // This edit works on its own episode lists (start and end dates and times) instead of
            // the intervention lists, but uses the same 1-based dispatch.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_EpisodeDuration(occurrenceNumber,
                                                            episodeStartDates[occurrenceNumber - 1],
                                                            episodeStartTimes[occurrenceNumber - 1],
                                                            episodeEndDates[occurrenceNumber - 1],
                                                            episodeEndTimes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Zero walks the start-date list, and each field's OccurrenceNumber picks the
                // matching start time, end date and end time.
                foreach (var field in episodeStartDates)
                {
                    stateResults.Include(CheckSDS_EpisodeDuration(field.OccurrenceNumber,
                                                                    field,
                                                                    episodeStartTimes[field.OccurrenceNumber - 1],
                                                                    episodeEndDates[field.OccurrenceNumber - 1],
                                                                    episodeEndTimes[field.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// SDS_EpisodeDuration - 10
        /// </summary>
        /// <remarks>
        /// SDS_EpisodeDuration - 10
        /// </remarks>
        private IStateResult CheckSDS_EpisodeDuration(int occurrenceNumber, IFieldEdit episodeStartDate,
                                                    IFieldEdit episodeStartTime,
                                                    IFieldEdit episodeEndDate,
                                                    IFieldEdit episodeEndTime)
        {
            // The decision rests on the two dates alone: once both start and end dates pass
            // IsDate, the duration field is disabled.
            if (cCommonMethods.IsDate(episodeStartDate.ValidateValue) && cCommonMethods.IsDate(episodeEndDate.ValidateValue))
            {
                // This disabling branch passes false as the final flag, unlike the location,
                // OOH-institution and mental-health disabling branches in this file.
                return new cStateResult("FK21308", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            }
            // If either date fails IsDate, the field is left enabled.
            return new cStateResult("FK21308", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_PreAdmitFlag - 11
        /// </summary>
        /// <remarks>
        /// SDS_PreAdmitFlag - 11
        /// </remarks>
        public override void SDS_PreAdmitFlag(IStateResults stateResults, int occurrenceNumber, string institutionType,
                                                List<IFieldEdit> intervEpisodeStartDates,
                                                List<IFieldEdit> intervOOHIndicators)
        {
            // institutionType is a plain string shared across occurrences and passed through
            // unchanged to the check.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_PreAdmitFlag(occurrenceNumber, institutionType,
                                                          intervEpisodeStartDates[occurrenceNumber - 1],
                                                          intervOOHIndicators[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var field in intervEpisodeStartDates)
                {
                    stateResults.Include(CheckSDS_PreAdmitFlag(field.OccurrenceNumber, institutionType, field,
                                                                intervOOHIndicators[field.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// SDS_PreAdmitFlag - 11
        /// </summary>
        /// <remarks>
        /// SDS_PreAdmitFlag - 11
        /// </remarks>
        private IStateResult CheckSDS_PreAdmitFlag(int occurrenceNumber, string institutionType,
                                                        IFieldEdit intervEpisodeStartDate, IFieldEdit intervOOHIndicator)
        {
            // The result is fixed at enabled with no status for every occurrence, whatever the
            // institution type, start date or OOH indicator.
            return new cStateResult("FK21323", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_ReferralSource - 12
        /// </summary>
        /// <remarks>
        /// SDS_ReferralSource - 12
        /// </remarks>
        public override IStateResult SDS_ReferralSource(string mentalHealthFlag, string provinceCode)
        {
            // Hands off to CheckMentalHealthIndicator with key FK21602, passing the mental-health
            // flag and province code through unchanged.
            return CheckMentalHealthIndicator("FK21602", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// SDS_AdmitMethod - 13
        /// </summary>
        /// <remarks>
        /// SDS_AdmitMethod - 13
        /// </remarks>
        public override IStateResult SDS_AdmitMethod(string mentalHealthFlag, string provinceCode)
        {
            // Same hand-off, keyed FK21603.
            return CheckMentalHealthIndicator("FK21603", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// SDS_LegalStatusChange - 14
        /// </summary>
        /// <remarks>
        /// SDS_LegalStatusChange - 14
        /// </remarks>
        public override IStateResult SDS_LegalStatusChange(string mentalHealthFlag, string provinceCode, string institutionType, List<IFieldEdit> patientServices)
        {
            // Same hand-off, keyed FK21604.
            return CheckMentalHealthIndicator("FK21604", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// SDS_AWOL - 15
        /// </summary>
        /// <remarks>
        /// SDS_AWOL - 15
        /// </remarks>
        public override IStateResult SDS_AWOL(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
            // Reports occurrence 1, since this field has a single occurrence. The field is
            // disabled, with the final flag true, when the discharge disposition is anything but
            // "06" or the mental-health flag is "0". A flag of "0" disables it whatever the
            // disposition.
            if (dischargeDisposition.ValidateValue != "06" || mentalHealthFlag == "0")
            {
                return new cStateResult("FK21605", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (mentalHealthFlag == "1")
            {
                // Both remaining branches give the same enabled, status-free result, so with
                // disposition "06" any flag other than "0" enables the field.
                return new cStateResult("FK21605", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK21605", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// SDS_Suicide - 16
        /// </summary>
        /// <remarks>
        /// SDS_Suicide - 16
        /// </remarks>
        public override IStateResult SDS_Suicide(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
            // Same shape as the AWOL edit, keyed FK21606 and tied to disposition "07". Any other
            // disposition, or flag "0", disables the field; otherwise it is enabled.
            if (dischargeDisposition.ValidateValue != "07" || mentalHealthFlag == "0")
            {
                return new cStateResult("FK21606", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (mentalHealthFlag == "1")
            {
                return new cStateResult("FK21606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK21606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// SDS_PreviousPsychiatricAdmit - 17
        /// </summary>
        /// <remarks>
        /// SDS_PreviousPsychiatricAdmit - 17
        /// </remarks>
        public override IStateResult SDS_PreviousPsychiatricAdmit(string mentalHealthFlag, string provinceCode,
                                                                    string institutionType, List<IFieldEdit> patientServices)
        {
            // Hands off with its own key, FK21607.
            return CheckMentalHealthIndicator("FK21607", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// SDS_ReferredTo - 18
        /// </summary>
        /// <remarks>
        /// SDS_ReferredTo - 18
        /// </remarks>
        public override IStateResult SDS_ReferredTo(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
            // The disposition must be exactly one of 01, 02, 03, 04, 05 or 12, and the flag must
            // not be "0"; failing either disables the field with the final flag true. Example:
            // disposition "12" with flag "1" is enabled, while disposition "06" with flag "1" is
            // disabled.
            if ((dischargeDisposition.ValidateValue != "01" && dischargeDisposition.ValidateValue != "02" && dischargeDisposition.ValidateValue != "03" && dischargeDisposition.ValidateValue != "04" && dischargeDisposition.ValidateValue != "05" && dischargeDisposition.ValidateValue != "12") || mentalHealthFlag == "0")
            {
                return new cStateResult("FK21608", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (mentalHealthFlag == "1")
            {
                //  Mental Health Indicator = 1 and Discharge Disposition = 01, 02, 03, 04, 05 or 12
                return new cStateResult("FK21608", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // Reached with an allowed disposition and a flag other than "0" or "1"; the result is
            // the same as for "1".
            return new cStateResult("FK21608", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_ECTTreatment - 19
        /// </summary>
        /// <remarks>
        /// SDS_ECTTreatment - 19
        /// </remarks>
        public override IStateResult SDS_ECTTreatment(string mentalHealthFlag, string provinceCode)
        {
            // Hands off with key FK21609.
            return CheckMentalHealthIndicator("FK21609", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// SDS_NumberECT - 20
        /// </summary>
        /// <remarks>
        /// SDS_NumberECT - 20
        /// </remarks>
        public override IStateResult SDS_NumberECT(string mentalHealthFlag, IFieldEdit ectTreatment, string institutionType, IFieldEdit numECTTreatments)
        {
            // An ECT treatment value of "1", or a mental-health flag of "0", disables the
            // number-of-treatments field with the final flag true. The ECT test is part of the
            // same condition, so "1" disables the field even when the flag is "1".
            if (ectTreatment.ValidateValue == "1" || mentalHealthFlag == "0")
            {
                return new cStateResult("FK21610", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (ectTreatment.ValidateValue.Length > 0 && ectTreatment.ValidateValue != "1" && mentalHealthFlag == "1")
            {
                // A non-empty ECT value other than "1" together with flag "1" leaves the field
                // enabled.
                return new cStateResult("FK21610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Any remaining case, such as an empty ECT value with flag "1", is likewise left
            // enabled with no status.
            return new cStateResult("FK21610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SDS_Education - 21
        /// </summary>
        /// <remarks>
        /// SDS_Education - 21
        /// </remarks>
        public override IStateResult SDS_Education(string mentalHealthFlag, string provinceCode)
        {
            // Hands off with key FK21611.
            return CheckMentalHealthIndicator("FK21611", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// SDS_EmploymentStatus - 22
        /// </summary>
        /// <remarks>
        /// SDS_EmploymentStatus - 22
        /// </remarks>
        public override IStateResult SDS_EmploymentStatus(string mentalHealthFlag, string provinceCode)
        {
            // Hands off with key FK21612.
            return CheckMentalHealthIndicator("FK21612", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// SDS_FinancialSupport - 23
        /// </summary>
        /// <remarks>
        /// SDS_FinancialSupport - 23
        /// </remarks>
        public override IStateResult SDS_FinancialSupport(string mentalHealthFlag, string provinceCode)
        {
            // Hands off with key FK21613.
            return CheckMentalHealthIndicator("FK21613", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// SDS_ProjectDataField1 - 24
        /// </summary>
        /// <remarks>
        /// SDS_ProjectDataField1 - 24
        /// </remarks>
        public override void SDS_ProjectDataField1(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
                                                    List<IFieldEdit> projectNumbers,
                                                    List<IFieldEdit> projectDataField1s)
        {
            // Dispatch is driven by the project-number list, and the institution type and number
            // are shared by all occurrences.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProjectDataField1(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var field in projectNumbers)
                {
                    // Each project number's OccurrenceNumber selects the data field at index
                    // OccurrenceNumber - 1.
                    stateResults.Include(CheckSDS_ProjectDataField1(field.OccurrenceNumber, instutionType, institutionNumber, field, projectDataField1s[field.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// SDS_ProjectDataField1 - 24
        /// </summary>
        /// <remarks>
        /// SDS_ProjectDataField1 - 24
        /// </remarks>
        private IStateResult CheckSDS_ProjectDataField1(int occurrenceNumber, string instutionType,
                                                        IFieldEdit institutionNumber,
                                                        IFieldEdit projectNumber,
                                                        IFieldEdit projectDataField1)
        {
            // The base result comes from CheckProjectDataField, which gets the data field, the
            // occurrence and the project number as an integer through SystemValueAsInt. The rule
            // below can only raise that result to an error, never lower it.
            IStateResult stateResult = CheckProjectDataField(projectDataField1, occurrenceNumber, projectNumber.SystemValueAsInt);

            // An existing CIHIError is kept as is. Otherwise the project number's text decides:
            // "150" or "019" always force the error, and "100" does so only when the institution
            // number's Left(1) is 5 and the institution type is "1". Matching is on the exact
            // string, so "19" does not match "019". Example: project "100", institution starting
            // with 5, type "2" keeps the base result.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && (
                projectNumber.ValidateValue == "150" ||
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1") ||
                projectNumber.ValidateValue == "019"))
            {
                // The returned object is changed in place: its status is set to error and the
                // field is enabled, even if the base result had disabled it.
                stateResult.FieldStatus = eFieldStatus.CIHIError;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }

            // Returns the same instance CheckProjectDataField produced, possibly modified by the
            // rule above.
            return stateResult;
        }

        /// <summary>
        /// SDS_ProjectDataField2 - 24
        /// </summary>
        /// <remarks>
        /// SDS_ProjectDataField2 - 24
        /// </remarks>
        public override void SDS_ProjectDataField2(IStateResults stateResults, int occurrenceNumber,
                                                    List<IFieldEdit> projectNumbers,
                                                    List<IFieldEdit> projectDataField2s)
        {
            // Same 1-based dispatch keyed on project numbers, without the institution inputs that
            // field 1 uses.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProjectDataField2(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField2s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Zero iterates every project number and pairs it with the second data field of
                // the same occurrence.
                foreach (var field in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField2(field.OccurrenceNumber, field, projectDataField2s[field.OccurrenceNumber - 1]));
                }
            }
        }
	    #endregion
    }
}
