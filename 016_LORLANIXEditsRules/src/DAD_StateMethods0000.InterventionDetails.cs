/*
 * Computes field state for each intervention occurrence of a record. Each public override gets
 * parallel lists of field edits, picks one occurrence or all of them, and adds one cStateResult
 * per occurrence to the caller's IStateResults. A positive occurrenceNumber is taken as 1-based
 * and checked alone, and zero walks a driving list, using each item's OccurrenceNumber to pull
 * matching items from the other lists. A negative number adds nothing. The private Check methods
 * hold the rules, read only the values passed in, and return a fixed key, the occurrence number,
 * an enabled or disabled flag, eFieldStatus.None and a boolean that is true exactly when the field
 * is disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class DAD_StateMethods0000 : DAD_StateMethodsBase


    {
        /// <summary>
        /// Adds the location-attribute state for one occurrence, or for every item in
        /// interventionCodes when occurrenceNumber is zero; negative numbers add nothing.
        /// </summary>
        public override void DAD_LocationAttribute(IStateResults stateResults, int occurrenceNumber, string searchDate,
            List<IFieldEdit> interventionCodes)
        {

            // A single occurrence is 1-based, so occurrenceNumber 3 reads interventionCodes[2]; a
            // number above the list count throws ArgumentOutOfRangeException.
            if (occurrenceNumber > 0)
            {
                stateResults.Include
                 (CheckDAD_LocationAttribute(occurrenceNumber, searchDate,
                 interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // In all-occurrences mode the loop item itself is the intervention code and its
                // own OccurrenceNumber is reported, so results follow list order; an empty list
                // adds nothing.
                foreach (IFieldEdit f in interventionCodes)
                {
                    stateResults.Include
                 (CheckDAD_LocationAttribute(f.OccurrenceNumber, searchDate,
                 f));
                }
            }
        }

        /// <summary>
        /// Returns a disabled result when the code has no numeric value or no entry in the location
        /// attribute list for searchDate, and an enabled result otherwise.
        /// </summary>
        private IStateResult CheckDAD_LocationAttribute(int occurrenceNumber, string searchDate, IFieldEdit interventionCode)
        {
            // The || short-circuits, so a SystemValueAsInt of zero disables the field without
            // calling cCheckAttributeList; only a non-zero code is looked up in
            // ICD_IntervAttLocationList as of searchDate.
            if ((interventionCode.SystemValueAsInt == 0) || (!cCheckAttributeList.Execute("ICD_IntervAttLocationList", searchDate, interventionCode.SystemValueAsInt)))
            {
                return new cStateResult("FK11312", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (cCheckAttributeBlank.Execute("ICD_IntervAttLocation", "ICD_IntervAttLocationList", searchDate, interventionCode.SystemValueAsInt))
            {
                // Reached when the code is listed and cCheckAttributeBlank reports true for the
                // ICD_IntervAttLocation attribute of this code.
                return new cStateResult("FK11312", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Reached when the code is listed but the blank check returns false.
                return new cStateResult("FK11312", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Adds the extent-attribute state with the same single or all-occurrences dispatch as the
        /// location attribute, driven by interventionCodes.
        /// </summary>
        public override void DAD_ExtentAttribute(IStateResults stateResults, int occurrenceNumber, string searchDate,
        List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence 1 reads interventionCodes[0]; zero and negative values never reach
                // this indexer.
                stateResults.Include
         (CheckDAD_ExtentAttribute(occurrenceNumber, searchDate,
         interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Each intervention code is checked under its own OccurrenceNumber, so gaps in
                // numbering pass straight through to the results.
                foreach (IFieldEdit f in interventionCodes)
                {
                    stateResults.Include
                 (CheckDAD_ExtentAttribute(f.OccurrenceNumber, searchDate,
                 f));
                }
            }
        }

        /// <summary>
        /// Mirrors the location-attribute rule against ICD_IntervAttExtentList and the
        /// ICD_IntervAttExtent attribute, under its own result key.
        /// </summary>
        private IStateResult CheckDAD_ExtentAttribute(int occurrenceNumber, string searchDate, IFieldEdit interventionCode)
        {
            // A zero code disables the field before any list lookup; otherwise the code must be
            // found in the extent list for searchDate to stay enabled.
            if ((interventionCode.SystemValueAsInt == 0) || (!cCheckAttributeList.Execute("ICD_IntervAttExtentList", searchDate, interventionCode.SystemValueAsInt)))
            {
                // Disabled results always carry true as the last argument, matching every other
                // disable in this file.
                return new cStateResult("FK11313", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (cCheckAttributeBlank.Execute("ICD_IntervAttExtent", "ICD_IntervAttExtentList", searchDate, interventionCode.SystemValueAsInt))
            {
                // Listed code whose extent attribute the blank check reports as true.
                return new cStateResult("FK11313", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Listed code whose extent attribute the blank check reports as false.
                return new cStateResult("FK11313", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Adds provider-number state; the whole provider-number and provider-service lists are
        /// forwarded as well as the items for the chosen occurrence.
        /// </summary>
        public override void DAD_InterventionProviderNumber(IStateResults stateResults,
        int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> intervProviderNumbers,
        List<IFieldEdit> intervProviderServices, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes,
        List<IFieldEdit> intervAttStatuses, List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervPreAdmitFlags)
        {
            // For a single occurrence every parallel list is indexed at occurrenceNumber - 1, so
            // all six lists must hold at least that many items.
            if (occurrenceNumber > 0)
            {
                stateResults.Include
         (CheckDAD_InterventionProviderNumber(occurrenceNumber, institutionNumber,
         intervProviderServices[occurrenceNumber - 1],

         intervEpisodeStartDates[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1],
         intervAttStatuses[occurrenceNumber - 1], intervOOHIndicators[occurrenceNumber - 1],
         intervPreAdmitFlags[occurrenceNumber - 1], intervProviderNumbers, intervProviderServices));
            }
            else if (occurrenceNumber == 0)
            {
                // The loop is driven by intervProviderServices, each item fills the
                // provider-service slot, and its OccurrenceNumber indexes the other lists.
                foreach (IFieldEdit f in intervProviderServices)
                {
                    stateResults.Include
                (CheckDAD_InterventionProviderNumber(f.OccurrenceNumber, institutionNumber,
                f,

                intervEpisodeStartDates[f.OccurrenceNumber - 1], interventionCodes[f.OccurrenceNumber - 1],
                intervAttStatuses[f.OccurrenceNumber - 1], intervOOHIndicators[f.OccurrenceNumber - 1],
                intervPreAdmitFlags[f.OccurrenceNumber - 1], intervProviderNumbers, intervProviderServices));
                }
            }
        }

        /// <summary>
        /// Decides by three tests in order: a filled provider service, then the institution's first
        /// character, then the nested episode conditions; each path returns an enabled result.
        /// </summary>
        private IStateResult CheckDAD_InterventionProviderNumber(int occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit intervProviderService,
        IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode,
        IFieldEdit intervAttStatus, IFieldEdit intervOOHIndicator,
        IFieldEdit intervPreAdmitFlag, List<IFieldEdit> intervProviderNumbers, List<IFieldEdit> intervProviderServices)
        {
            // Any non-empty provider-service value is decided here, before the institution number
            // is read.
            if (intervProviderService.ValidateValue.Length > 0)
            {
                return new cStateResult("FK11316", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);

            }
            else if (institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9")
            {
                // applied only if Institution is "6" or "9"
                if (cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) &&
                                                intervAttStatus.Left(1) != "A" &&
                                                intervOOHIndicator.ValidateValue.ToUpper() != "Y" &&
                                                intervPreAdmitFlag.ValidateValue.ToUpper() != "Y" &&
                                                interventionCode.ValidateValue.ToUpper() != "CANCELLED")
                {  // start formerly X14
                    // Reached when the start date parses, the attendance status does not start
                    // with "A", neither flag is "Y" in any case, and the code is not "cancelled"
                    // in any case.
                    return new cStateResult("FK11316", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }  // end formerly X14
                else
                {
                    // Reached when any one of the five nested conditions fails, for example a
                    // blank start date or an out-of-hospital flag of "y".
                    return new cStateResult("FK11316", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else // not institution 6 or 9
            {
                // Institutions whose Left(1) is neither "6" nor "9" end here without the episode
                // fields being examined.
                return new cStateResult("FK11316", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }  // end not institution 6 or 9
        }

        /// <summary>
        /// Adds provider-service state, the counterpart of the provider-number rule with the two
        /// fields swapped in the first test.
        /// </summary>
        public override void DAD_InterventionProviderService(IStateResults stateResults,
        int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> intervProviderNumbers,
        List<IFieldEdit> intervProviderServices, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes,
        List<IFieldEdit> intervAttStatuses, List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervPreAdmitFlags)
        {
            // Passes the provider number and service for the same 1-based occurrence plus both
            // full lists.
            if (occurrenceNumber > 0)
            {
                stateResults.Include
         (CheckDAD_InterventionProviderService(occurrenceNumber, institutionNumber,
         intervProviderNumbers[occurrenceNumber - 1], intervProviderServices[occurrenceNumber - 1],
         intervEpisodeStartDates[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1],
         intervAttStatuses[occurrenceNumber - 1], intervOOHIndicators[occurrenceNumber - 1],
         intervPreAdmitFlags[occurrenceNumber - 1], intervProviderNumbers, intervProviderServices));
            }
            else if (occurrenceNumber == 0)
            {
                // This loop runs over interventionCodes, and each item is passed in the
                // provider-service position as well as being re-read from interventionCodes by its
                // OccurrenceNumber for the code position.
                foreach (IFieldEdit f in interventionCodes)
                {
                    stateResults.Include
                (CheckDAD_InterventionProviderService(f.OccurrenceNumber, institutionNumber,
                intervProviderNumbers[f.OccurrenceNumber - 1],
                f,
                intervEpisodeStartDates[f.OccurrenceNumber - 1], interventionCodes[f.OccurrenceNumber - 1],
                intervAttStatuses[f.OccurrenceNumber - 1], intervOOHIndicators[f.OccurrenceNumber - 1],
                intervPreAdmitFlags[f.OccurrenceNumber - 1], intervProviderNumbers, intervProviderServices));
                }
            }
        }

        /// <summary>
        /// Checks a filled provider number first, then institution prefix "6" or "9", then the
        /// episode conditions; every path yields an enabled result.
        /// </summary>
        private IStateResult CheckDAD_InterventionProviderService(int occurrenceNumber, IFieldEdit institutionNumber, IFieldEdit intervProviderNumber,
        IFieldEdit intervProviderService, IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode,
        IFieldEdit intervAttStatus, IFieldEdit intervOOHIndicator,
        IFieldEdit intervPreAdmitFlag, List<IFieldEdit> intervProviderNumbers, List<IFieldEdit> intervProviderServices)
        {
            // A provider number of any non-zero length decides the result before the institution
            // is consulted.
            if (intervProviderNumber.ValidateValue.Length > 0)
            {
                return new cStateResult("FK11317", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9")
            {
                // All five conditions must hold together; the text comparisons go through ToUpper,
                // so "Cancelled" and "CANCELLED" are treated alike.
                if (cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) &&
                intervAttStatus.Left(1) != "A" &&
                intervOOHIndicator.ValidateValue.ToUpper() != "Y" &&
                intervPreAdmitFlag.ValidateValue.ToUpper() != "Y" &&
                    interventionCode.ValidateValue.ToUpper() != "CANCELLED")
                {  // start formerly X14      
                    return new cStateResult("FK11317", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }  // end formerly X14
                else
                {
                    return new cStateResult("FK11317", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else // not institution 6 or 9
            {
                // Institution numbers starting with any other character skip the episode
                // conditions.
                return new cStateResult("FK11317", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }  // end not institution 6 or 9
        }

        /// <summary>
        /// Adds tissue-code state for one or all occurrences; the full tissue-code list is
        /// forwarded unchanged.
        /// </summary>
        public override void DAD_TissueCode(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervTissueCodes)
        {
            if (occurrenceNumber > 0)
            {
                // Only the start date and intervention code are indexed here, so intervTissueCodes
                // is not bounds-checked by this call.
                stateResults.Include
         (CheckDAD_TissueCode(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
         interventionCodes[occurrenceNumber - 1], intervTissueCodes));
            }
            else if (occurrenceNumber == 0)
            {
                // Each intervention code is paired with the start date at its OccurrenceNumber -
                // 1.
                foreach (IFieldEdit f in interventionCodes)
                {
                    stateResults.Include
                (CheckDAD_TissueCode(f.OccurrenceNumber, intervEpisodeStartDates[f.OccurrenceNumber - 1],
                f, intervTissueCodes));
                }
            }
        }

        /// <summary>
        /// Returns the same enabled result for every occurrence; none of the passed fields are
        /// read.
        /// </summary>
        private IStateResult CheckDAD_TissueCode(int occurrenceNumber, IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode,
            List<IFieldEdit> intervTissueCodes)
        {
            return new cStateResult("FK11315", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Adds location-code state, driven by the episode start dates when all occurrences are
        /// requested.
        /// </summary>
        public override void DAD_LocationCode(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses,
        List<IFieldEdit> intervOOHIndicators)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include
         (CheckDAD_LocationCode(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
         interventionCodes[occurrenceNumber - 1], intervAttStatuses[occurrenceNumber - 1],
         intervOOHIndicators[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // The start date item is passed directly, and its OccurrenceNumber selects the
                // code, attendance status and out-of-hospital flag.
                foreach (IFieldEdit f in intervEpisodeStartDates)
                {
                    stateResults.Include
                 (CheckDAD_LocationCode(f.OccurrenceNumber, f, interventionCodes[f.OccurrenceNumber - 1],
                 intervAttStatuses[f.OccurrenceNumber - 1], intervOOHIndicators[f.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Disables the field when the episode start date does not parse and enables it otherwise.
        /// </summary>
        private IStateResult CheckDAD_LocationCode(int occurrenceNumber, IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode,
        IFieldEdit intervAttStatus, IFieldEdit intervOOHIndicator)
        {
            // Any value cCommonMethods.IsDate rejects, such as an empty string, disables the field
            // and sets the flag to true.
            if (!cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue))
            {
                return new cStateResult("FK11314", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) &&
                        intervAttStatus.Left(1) != "A" &&
                        intervOOHIndicator.ValidateValue.ToUpper() != "Y" &&
                        interventionCode.ValidateValue.ToUpper() != "CANCELLED")
            {
                // Reached for a valid date with attendance status not starting "A",
                // out-of-hospital flag not "Y" and a code other than "cancelled", comparing
                // case-insensitively where ToUpper is used.
                return new cStateResult("FK11314", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Reached for a valid date when any of the other three conditions fails.
                return new cStateResult("FK11314", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Adds anaesthetist state; the institution number is shared by every occurrence while the
        /// episode fields are taken per occurrence.
        /// </summary>
        public override void DAD_Anaesthetist(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit institutionNumber, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes,
        List<IFieldEdit> intervAttStatuses, List<IFieldEdit> intervOOHIndicators,
        List<IFieldEdit> intervAnaestTechniques, List<IFieldEdit> intervAnaesthetists)
        {

            if (occurrenceNumber > 0)
            {
                // Anaesthetic technique is indexed like the other per-occurrence lists, so it must
                // be as long as the start-date list.
                stateResults.Include
         (CheckDAD_Anaesthetist(occurrenceNumber, institutionNumber,
         intervEpisodeStartDates[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1],
         intervAttStatuses[occurrenceNumber - 1], intervOOHIndicators[occurrenceNumber - 1],
         intervAnaestTechniques[occurrenceNumber - 1], intervAnaesthetists));
            }
            else if (occurrenceNumber == 0)
            {
                // Driven by intervEpisodeStartDates; each item's OccurrenceNumber picks the code,
                // status, flag and technique for that row.
                foreach (IFieldEdit f in intervEpisodeStartDates)
                {
                    stateResults.Include
                 (CheckDAD_Anaesthetist(f.OccurrenceNumber, institutionNumber, f,
                 interventionCodes[f.OccurrenceNumber - 1], intervAttStatuses[f.OccurrenceNumber - 1],
                 intervOOHIndicators[f.OccurrenceNumber - 1], intervAnaestTechniques[f.OccurrenceNumber - 1],
                 intervAnaesthetists));
                }
            }
        }

        /// <summary>
        /// Applies the episode and technique conditions only for institutions whose Left(1) is "5",
        /// "6" or "9"; every path returns an enabled result.
        /// </summary>
        private IStateResult CheckDAD_Anaesthetist(int occurrenceNumber, IFieldEdit institutionNumber,
        IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode,
        IFieldEdit intervAttStatus, IFieldEdit intervOOHIndicator, IFieldEdit intervAnaestTechnique,
        List<IFieldEdit> intervAnaesthetists)
        {
            // Three prefix tests; an institution starting with "7" goes straight to the outer
            // else.
            if (institutionNumber.Left(1) == "5" ||
            institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9")
            {
                // The technique must be none of "5", "7", "8", "9" or "U", compared exactly, so
                // "u" or "05" pass this test; status, flag and code use the same tests as
                // elsewhere.
                if (cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) &&
                intervAnaestTechnique.ValidateValue != "5" &&
                intervAnaestTechnique.ValidateValue != "7" &&
                intervAnaestTechnique.ValidateValue != "8" &&
                intervAnaestTechnique.ValidateValue != "9" &&
                intervAnaestTechnique.ValidateValue != "U" &&
                intervAttStatus.Left(1) != "A" &&
                intervOOHIndicator.ValidateValue.ToUpper() != "Y" &&
                interventionCode.ValidateValue.ToUpper() != "CANCELLED")
                {
                    return new cStateResult("FK11318", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK11318", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

            }
            else
            {
                // Institutions outside the three prefixes get the enabled result without reading
                // any episode field.
                return new cStateResult("FK11318", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Adds anaesthetic-technique state, driven by episode start dates in all-occurrences mode
        /// and forwarding the whole technique list.
        /// </summary>
        public override void DAD_AnaestheticTechnique(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAnaestTechniques)
            {

        if (occurrenceNumber > 0)
        {
            // Only the start date and intervention code are indexed for the chosen occurrence.
            stateResults.Include
             (CheckDAD_AnaestheticTechnique(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
             interventionCodes[occurrenceNumber - 1], intervAnaestTechniques));
        }
            else if (occurrenceNumber == 0)
    {
        // Each start date supplies its own OccurrenceNumber to pick the matching intervention
        // code.
        foreach (IFieldEdit f in intervEpisodeStartDates)
        {
            stateResults.Include
                     (CheckDAD_AnaestheticTechnique(f.OccurrenceNumber, f,
                     interventionCodes[f.OccurrenceNumber - 1], intervAnaestTechniques));
        }
    }
        }

        /// <summary>
        /// Looks only at the start date and intervention code; the technique list is not read, and
        /// either branch returns an enabled result.
        /// </summary>
        private IStateResult CheckDAD_AnaestheticTechnique(int occurrenceNumber, IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode,
        List<IFieldEdit> intervAnaestTechniques)
            {
            // Episode commencement date not blank, intervention code not = 'Cancelled'
            if (cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue) &&
            interventionCode.ValidateValue.ToUpper() != "CANCELLED")
            {
                // Reached when the start date parses and the code is not "cancelled" in any letter
                // case.
                return new cStateResult("FK11319", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11319", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Adds out-of-hospital indicator state from the start dates alone, so the intervention
        /// code is not part of this rule.
        /// </summary>
        public override void DAD_OOHIndicator(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> intervEpisodeStartDates)
        {  // cancelled does NOT override 
            if (occurrenceNumber > 0)
            {
                // Only the start-date list is indexed, at occurrenceNumber - 1.
                stateResults.Include
         (CheckDAD_OOHIndicator(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Every start date is checked under its own OccurrenceNumber.
                foreach (IFieldEdit f in intervEpisodeStartDates)
                {
                    stateResults.Include
                 (CheckDAD_OOHIndicator(f.OccurrenceNumber, f));
                }
            }
        }

        /// <summary>
        /// Enables the indicator only when the start date parses; an empty or malformed date
        /// disables it with the flag set to true.
        /// </summary>
        private IStateResult CheckDAD_OOHIndicator(int occurrenceNumber, IFieldEdit intervEpisodeStartDate)
        {
            // A date that IsDate accepts takes the enabled branch regardless of any other field.
            if (!cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue))
            {
                // Blank
                return new cStateResult("FK11320", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                // Not blank (evaluation models permit both 'not applicable' and 'never required' blank values)
                return new cStateResult("FK11320", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Adds out-of-hospital institution state for one or all occurrences, pairing each start
        /// date with the indicator at the same position.
        /// </summary>
        public override void DAD_OOHInstitution(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> intervOOHIndicators)
        {
            if (occurrenceNumber > 0)
            {
                // Both lists are indexed at occurrenceNumber - 1, so they must be parallel.
                stateResults.Include
         (CheckDAD_OOHInstitution(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
         intervOOHIndicators[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // The indicator is fetched by the start date's OccurrenceNumber, not by loop
                // position.
                foreach (IFieldEdit f in intervEpisodeStartDates)
                {
                    stateResults.Include
                 (CheckDAD_OOHInstitution(f.OccurrenceNumber, f, intervOOHIndicators[f.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Enables the field only when the out-of-hospital indicator is "Y"; the start date is
        /// passed but not read.
        /// </summary>
        private IStateResult CheckDAD_OOHInstitution(int occurrenceNumber, IFieldEdit intervEpisodeStartDate,
        IFieldEdit intervOOHIndicator)
        {

            // ToUpper makes "y" enable the field too; any other value, including blank, reaches
            // the disable branch.
            if (intervOOHIndicator.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK11321", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK11321", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Adds unplanned-return state; the start dates only supply occurrence numbers.
        /// </summary>
        public override void DAD_UnplanReturnToLocation(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> intervEpisodeStartDates)
        {
            if (occurrenceNumber > 0)
            {
                // A single occurrence still indexes the start-date list, so an out-of-range number
                // throws even though the value is unused.
                stateResults.Include
         (CheckDAD_UnplanReturnToLocation(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // One result per start date, each tagged with that item's OccurrenceNumber.
                foreach (IFieldEdit f in intervEpisodeStartDates)
                {
                    stateResults.Include
                 (CheckDAD_UnplanReturnToLocation(f.OccurrenceNumber, f));
                }
            }
        }

        /// <summary>
        /// Every occurrence gets the same enabled result.
        /// </summary>
        private IStateResult CheckDAD_UnplanReturnToLocation(int occurrenceNumber, IFieldEdit intervEpisodeStartDate)
        {
            // no condition to check - always 'Not applicable'
            return new cStateResult("FK11322", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Adds episode start-time state, driven by start dates, pulling code, status, indicator
        /// and location code for the same occurrence.
        /// </summary>
        public override void DAD_EpisodeStartTime(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses,
        List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervLocationCodes)
        {

            if (occurrenceNumber > 0)
            {
                // Five parallel lists are indexed at occurrenceNumber - 1; all must reach that
                // length.
                stateResults.Include
         (CheckDAD_EpisodeStartTime(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
         interventionCodes[occurrenceNumber - 1], intervAttStatuses[occurrenceNumber - 1],
         intervOOHIndicators[occurrenceNumber - 1], intervLocationCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Each start date's OccurrenceNumber selects the other four fields; the start date
                // itself is passed but not read by the check.
                foreach (IFieldEdit f in intervEpisodeStartDates)
                {
                    stateResults.Include
                 (CheckDAD_EpisodeStartTime(f.OccurrenceNumber, f, interventionCodes[f.OccurrenceNumber - 1],
                 intervAttStatuses[f.OccurrenceNumber - 1], intervOOHIndicators[f.OccurrenceNumber - 1],
                 intervLocationCodes[f.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Tests location code "01" or "08" and then the status, code and indicator conditions;
        /// every path returns the same enabled result.
        /// </summary>
        private IStateResult CheckDAD_EpisodeStartTime(int occurrenceNumber, IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode,
        IFieldEdit intervAttStatus, IFieldEdit intervOOHIndicator, IFieldEdit intervLocationCode)
        {
            // Exact string match, so a location of "1" or " 01" does not take this branch.
            if (intervLocationCode.ValidateValue == "01" || intervLocationCode.ValidateValue == "08")
            {
                // Requires status not starting "A", a code other than "cancelled" and an indicator
                // other than "Y", with case ignored for the last two.
                if (intervAttStatus.Left(1) != "A" &&
                interventionCode.ValidateValue.ToUpper() != "CANCELLED" &&
                intervOOHIndicator.ValidateValue.ToUpper() != "Y")
                {
                    return new cStateResult("FK11305", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            // Reached for any other location code and for "01" or "08" when an inner condition
            // fails.
            return new cStateResult("FK11305", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Adds episode end-date state with the same inputs and dispatch as the start-time rule,
        /// under its own result key.
        /// </summary>
        public override void DAD_EpisodeEndDate(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses,
        List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervLocationCodes)
        {
            if (occurrenceNumber > 0)
            {
                // The single occurrence reads all five lists at occurrenceNumber - 1.
                stateResults.Include
         (CheckDAD_EpisodeEndDate(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
         interventionCodes[occurrenceNumber - 1], intervAttStatuses[occurrenceNumber - 1],
         intervOOHIndicators[occurrenceNumber - 1], intervLocationCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Each start date drives one result and supplies the index for the code, status,
                // indicator and location.
                foreach (IFieldEdit f in intervEpisodeStartDates)
                {
                    stateResults.Include
                 (CheckDAD_EpisodeEndDate(f.OccurrenceNumber, f, interventionCodes[f.OccurrenceNumber - 1],
                 intervAttStatuses[f.OccurrenceNumber - 1], intervOOHIndicators[f.OccurrenceNumber - 1],
                 intervLocationCodes[f.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Same location, status, code and indicator tests as the start-time rule; every path
        /// returns an enabled result.
        /// </summary>
        private IStateResult CheckDAD_EpisodeEndDate(int occurrenceNumber, IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode,
        IFieldEdit intervAttStatus, IFieldEdit intervOOHIndicator, IFieldEdit intervLocationCode)
        {
            // Only the exact values "01" and "08" enter the nested test.
            if (intervLocationCode.ValidateValue == "01" || intervLocationCode.ValidateValue == "08")
            {
                if (intervAttStatus.Left(1) != "A" &&
                interventionCode.ValidateValue.ToUpper() != "CANCELLED" &&
                intervOOHIndicator.ValidateValue.ToUpper() != "Y")
                {
                    return new cStateResult("FK11306", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            // Shared exit for non-matching locations and for matching locations whose inner
            // conditions fail.
            return new cStateResult("FK11306", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
    }
}
