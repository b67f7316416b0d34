/*
 * Sets the enabled or disabled state of NACRS provider, problem and intervention fields for the
 * 2013-2014 rule set, and tags each cStateResult with an FK code and an occurrence number. Each
 * public override that takes an IStateResults collector works in one of two ways: a positive
 * occurrence number checks only that occurrence, and zero checks every entry of a list. A private
 * Check method then builds the result from the arguments. A field is disabled, with the trailing
 * flag set true, when its prerequisite is missing: a visit disposition of "02", an empty
 * intervention code, an OOH indicator other than "Y", or an intervention code that fails the
 * attribute-list lookup. None of these methods reads instance fields, and every parameterless
 * override returns null.
 */
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    #region NACRS 2013-2014
    public partial class NACRS_StateMethods2013 : NACRS_StateMethodsBase
    {

        /// <summary>
        /// Builds the FK30603 result for one provider occurrence. A visit disposition of "02" is
        /// the only value that produces a disabled result with the trailing flag true. Every other
        /// combination of province, module level and provider service gives an enabled result with
        /// status None.
        /// </summary>
        private IStateResult CheckNACRS_ProviderType(int occurrenceNumber, string provinceCode,
            string ambulatoryModuleLevel, IFieldEdit visitDisposition, IFieldEdit providerService)
        {
            // provider type check FK30603 Start 
            if (visitDisposition.ValidateValue == "02")
            {
                // The disposition test runs first, so a "02" visit is disabled whatever the
                // province, module level or provider service holds. For example, disposition "02"
                // with a non-empty provider service still returns Disable.
                return new cStateResult("FK30603", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None,
                    true);
            }

            // conditional for Alberta - V20_0 
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && provinceCode != "AB")
            {
                // not appropriately blank 
                if (occurrenceNumber == 1 && visitDisposition.ValidateValue != "02" ||
                    providerService.ValidateValue.Length > 0)
                {
                    // Because && binds tighter than ||, this branch is reached in two cases, and
                    // only when the level is neither ED1 nor ED2 and the province is not AB. The
                    // first case is occurrence 1 on a visit whose disposition is not "02". The
                    // second is any occurrence whose provider service is non-empty.
                    return new cStateResult("FK30603", occurrenceNumber, eFieldEnabled.Enable,
                        eFieldStatus.None, false);
                }
            }


            return new cStateResult("FK30603", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);


        }

        /// <summary>
        /// FK30604 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="visitDisposition"></param>
        /// <param name="providerServices"></param>
        public override void NACRS_ProviderNumber(
            IStateResults stateResults,
            int occurrenceNumber,
            string ambulatoryModuleLevel,
            IFieldEdit visitDisposition,
            List<IFieldEdit> providerServices)
        {
            // A positive number checks just that occurrence and reads the 1-based entry
            // providerServices[occurrenceNumber - 1]. The list must therefore hold at least
            // occurrenceNumber entries, or the List indexer throws ArgumentOutOfRangeException. A
            // negative number adds no result.
            if (occurrenceNumber > 0)
            {
                // For example, occurrenceNumber 3 reads providerServices[2] and tags the result
                // with occurrence 3.
                stateResults.Include(this.CheckNACRS_ProviderNumber(occurrenceNumber, ambulatoryModuleLevel,
                    visitDisposition, providerServices[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Zero means check every entry. Each result carries the field's own
                // OccurrenceNumber, not its list position, and an empty list adds no results.
                foreach (var f in providerServices)
                {
                    stateResults.Include(this.CheckNACRS_ProviderNumber(f.OccurrenceNumber,
                        ambulatoryModuleLevel, visitDisposition, f));
                }
            }
        }

        /// <summary>
        /// Builds the FK30604 result for one occurrence. A disposition of "02" disables the field
        /// with the trailing flag true, and every other input gives an enabled result. The provider
        /// service text is passed to ParseLong before the disposition test, so it is parsed even
        /// when the field ends up disabled.
        /// </summary>
        private IStateResult CheckNACRS_ProviderNumber(int occurrenceNumber, string ambulatoryModuleLevel,
            IFieldEdit visitDisposition, IFieldEdit providerService)
        {
            // start 
            long providerNumber = cCommonMethods.ParseLong(providerService.ValidateValue);
            if (visitDisposition.ValidateValue == "02")
            {
                // The disposition check comes before the module-level and range tests, so a "02"
                // visit is disabled whatever provider number was entered.
                return new cStateResult("FK30604", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None,
                    true);
            }

            // The range is inclusive at both ends: parsed values 0 and 130 pass, while 131 and -1
            // fail. An empty value fails the length test, whatever ParseLong returned for it.
            // Levels ED1, ED2 and CLT never take this branch.
            if ((ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT") &&
                providerService.ValidateValue.Length > 0 &&
                providerNumber >= 0 && providerNumber <= 130)
            {
                return new cStateResult("FK30604", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            return new cStateResult("FK30604", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }


        /// <summary>
        /// FK30605 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="moduleID"></param>
        /// <param name="visitDisposition"></param>
        /// <param name="providerTypes"></param>
        public override void NACRS_ProviderService(
            IStateResults stateResults,
            int occurrenceNumber,
            eModuleID moduleID,
            IFieldEdit visitDisposition,
            List<IFieldEdit> providerTypes)
        {
            // Same dispatch as the provider number rule, over the providerTypes list. A positive
            // occurrence reads providerTypes[occurrenceNumber - 1], and zero walks the list using
            // each field's own OccurrenceNumber.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_ProviderService(occurrenceNumber, moduleID, visitDisposition,
                    providerTypes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in providerTypes)
                {
                    stateResults.Include(this.CheckNACRS_ProviderService(f.OccurrenceNumber, moduleID,
                        visitDisposition, f));
                }
            }
        }

        /// <summary>
        /// Builds the FK30605 result from the module ID, the disposition and one provider type.
        /// Only a "02" disposition disables the field; every other input gives an enabled result.
        /// </summary>
        private IStateResult CheckNACRS_ProviderService(int occurrenceNumber, eModuleID moduleID,
            IFieldEdit visitDisposition, IFieldEdit providerType)
        {
            // Start here 
            if (visitDisposition.ValidateValue == "02")
            {
                return new cStateResult("FK30605", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None,
                    true);
            }

            // With && binding tighter than ||, the left group needs three things at once: module
            // ID None, occurrence 1 and a disposition other than "02". The right side accepts any
            // occurrence whose provider type is non-empty.
            if ((moduleID == eModuleID.None &&
                 occurrenceNumber == 1 && visitDisposition.ValidateValue != "02") ||
                providerType.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30605", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            return new cStateResult("FK30605", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }


        /// <summary>
        /// FK30700 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProviderCallDate()
        {
            // Every parameterless override here returns null, so FK30700 and the other fields
            // handled this way get no state result from this rule set.
            return null;
        }

        /// <summary>
        /// FK30623 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProviderCallTime()
        {
            return null;
        }

        /// <summary>
        /// FK30702 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProviderArrivalDate()
        {
            return null;
        }

        /// <summary>
        /// FK30703 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProviderArrivalTime()
        {
            return null;
        }

        /// <summary>
        /// FK30701 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProviderTotalTime()
        {
            return null;
        }

        /// <summary>
        /// FK30624 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProviderOccurrenceCount()
        {
            return null;
        }

        /// <summary>
        /// FK30625 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProviderNumberDescription()
        {
            return null;
        }

        /// <summary>
        /// Returns null like the other parameterless overrides, so problem occurrence gets no state
        /// result here.
        /// </summary>
        public override IStateResult NACRS_ProblemOccurrence()
        {
            return null;
        }

        /// <summary>
        /// FK30707 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProblemPrefix()
        {
            return null;
        }

        /// <summary>
        /// FK30704 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="moduleID"></param>
        /// <param name="problemCodes"></param>
        /// <param name="ambulatoryModuleLevel"></param>
        public override void NACRS_ProblemCode(
            IStateResults stateResults,
            int occurrenceNumber,
            eModuleID moduleID,
            List<IFieldEdit> problemCodes,
            string ambulatoryModuleLevel)
        {
            // A positive number builds one result without indexing problemCodes, so the list
            // length places no limit on that call. Zero walks the list and uses each field only
            // for its OccurrenceNumber.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_ProblemCode(occurrenceNumber, moduleID, ambulatoryModuleLevel));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in problemCodes)
                {
                    stateResults.Include(this.CheckNACRS_ProblemCode(f.OccurrenceNumber, moduleID,
                        ambulatoryModuleLevel));
                }
            }
        }

        /// <summary>
        /// The FK30704 result depends only on the module level, the module ID and the occurrence
        /// number. No problem code value is read, and the field is never disabled.
        /// </summary>
        private IStateResult CheckNACRS_ProblemCode(int occurrenceNumber, eModuleID moduleID,
            string ambulatoryModuleLevel)
        {
            // The condition holds only for occurrence 1, with module ID None and a module level
            // other than ED1, ED2 or CLT. Under it, the result is enabled with status None.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" &&
                moduleID == eModuleID.None && occurrenceNumber == 1)
            {
                return new cStateResult("FK30704", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            return new cStateResult("FK30704", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }

        /// <summary>
        /// FK30708 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProblemType()
        {
            return null;
        }

        /// <summary>
        /// FK30706 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="problemCodes"></param>
        public override void NACRS_ProblemCluster(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> problemCodes)
        {
            // A positive number reads problemCodes[occurrenceNumber - 1], and zero checks every
            // problem code under its own OccurrenceNumber. A negative number adds nothing.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_ProblemCluster(occurrenceNumber,
                    problemCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in problemCodes)
                {
                    stateResults.Include(this.CheckNACRS_ProblemCluster(f.OccurrenceNumber, f));
                }
            }
        }

        /// <summary>
        /// Builds the FK30706 result from a single problem code. Both paths return an enabled
        /// result, so the cluster field is never disabled by this rule.
        /// </summary>
        private IStateResult CheckNACRS_ProblemCluster(int occurrenceNumber, IFieldEdit problemCode)
        {
            // Twelve prefixes are tested. Left(2) is compared against the four two-character ones,
            // Y4 to Y7. Left(3) is compared against the eight three-character ones, Y80 to Y84 and
            // U82 to U84. A value whose Left(2) is "Y8" and Left(3) is "Y85" matches none of them.
            if (problemCode.Left(2) == "Y4" ||
                problemCode.Left(2) == "Y5" ||
                problemCode.Left(2) == "Y6" ||
                problemCode.Left(2) == "Y7" ||
                problemCode.Left(3) == "Y80" ||
                problemCode.Left(3) == "Y81" ||
                problemCode.Left(3) == "Y82" ||
                problemCode.Left(3) == "Y83" ||
                problemCode.Left(3) == "Y84" ||
                problemCode.Left(3) == "U82" ||
                problemCode.Left(3) == "U83" ||
                problemCode.Left(3) == "U84")
            {
                return new cStateResult("FK30706", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            return new cStateResult("FK30706", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }

        /// <summary>
        /// Returns null, so the provincial diagnostic code gets no state result from this rule set.
        /// </summary>
        public override IStateResult NACRS_ProvincialDiagnosticCode()
        {
            return null;
        }

        /// <summary>
        /// FK30630 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_OHIPServiceCode()
        {
            return null;
        }

        /// <summary>
        /// FK30631 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_OHIPServiceCodeSuffix()
        {
            return null;
        }

        /// <summary>
        /// FK30627 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProblemOccurrenceCount()
        {
            return null;
        }

        /// <summary>
        /// FK30626 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_ProblemCodeDescription()
        {
            return null;
        }

        /// <summary>
        /// FK30803 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_InterventionOccurrence()
        {
            return null;
        }

        /// <summary>
        /// FK30802 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_InterventionEpisodeNumber()
        {
            return null;
        }

        /// <summary>
        /// FK30804 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="amcareTypeCode"></param>
        /// <param name="interventionStartTimes"></param>
        /// <param name="diagnosisCode"></param>
        /// <param name="ambulatoryCareLevel"></param>
        public override void NACRS_InterventionStartDate(
            IStateResults stateResults,
            int occurrenceNumber,
            string amcareTypeCode,
            List<IFieldEdit> interventionStartTimes,
            IFieldEdit diagnosisCode,
            string ambulatoryCareLevel)
        {
            // A positive number passes interventionStartTimes[occurrenceNumber - 1] to the check,
            // and zero walks interventionStartTimes. Only amcareTypeCode and the list entries
            // reach the check.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_InterventionStartDate(occurrenceNumber, amcareTypeCode,
                    interventionStartTimes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in interventionStartTimes)
                {
                    stateResults.Include(this.CheckNACRS_InterventionStartDate(f.OccurrenceNumber, amcareTypeCode, f));
                }
            }
        }

        /// <summary>
        /// Builds the FK30804 result. The field is enabled whether or not the start time holds a
        /// value.
        /// </summary>
        private IStateResult CheckNACRS_InterventionStartDate(int occurrenceNumber,
            string amcareTypeCode, IFieldEdit interventionStartTime)
        {
            // The condition matches occurrence 1 when amcareTypeCode is "31", and any occurrence
            // whose start time is non-empty. For example, occurrence 2 with an empty start time
            // does not match and falls through to the final return.
            if ((occurrenceNumber == 1 && amcareTypeCode == "31") ||
                interventionStartTime.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30804", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            return new cStateResult("FK30804", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }

        /// <summary>
        /// FK30805 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="interventionStartDates"></param>
        /// <param name="ambulatoryModuleLevel"></param>
        public override void NACRS_InterventionStartTime(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> interventionStartDates, string ambulatoryModuleLevel)
        {
            // A positive number reads interventionStartDates[occurrenceNumber - 1], and zero
            // checks each entry under its own OccurrenceNumber. The ambulatoryModuleLevel argument
            // does not reach the check.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_InterventionStartTime(occurrenceNumber,
                    interventionStartDates[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in interventionStartDates)
                {
                    stateResults.Include(this.CheckNACRS_InterventionStartTime(f.OccurrenceNumber, f));
                }
            }
        }

        /// <summary>
        /// Builds the FK30805 result from one start-date field. The result is enabled with status
        /// None whether or not that value is empty.
        /// </summary>
        private IStateResult CheckNACRS_InterventionStartTime(int occurrenceNumber,
            IFieldEdit interventionStartDate)
        {
            if (interventionStartDate.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30805", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            return new cStateResult("FK30805", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }

        /// <summary>
        /// FK30806 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="interventionCodes"></param>
        public override void NACRS_InterventionCode(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> interventionCodes)
        {
            // Neither path indexes interventionCodes. A positive number builds one result
            // directly, and zero uses each code only to read its OccurrenceNumber.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_InterventionCode(occurrenceNumber));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in interventionCodes)
                {
                    stateResults.Include(this.CheckNACRS_InterventionCode(f.OccurrenceNumber));
                }
            }
        }

        /// <summary>
        /// FK30806 is enabled for every occurrence, whatever its code holds.
        /// </summary>
        private IStateResult CheckNACRS_InterventionCode(int occurrenceNumber)
        {
            return new cStateResult("FK30806", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }

        /// <summary>
        /// FK30807 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_InterventionSuffix()
        {
            return null;
        }

        /// <summary>
        /// FK30808 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="searchDate"></param>
        /// <param name="interventionCodes"></param>
        public override void NACRS_InterventionAttributeStatus(IStateResults stateResults, int occurrenceNumber,
            string searchDate, List<IFieldEdit> interventionCodes)
        {
            // searchDate is passed unchanged to every occurrence, so all codes in one call are
            // checked against the attribute list for the same date.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_InterventionAttributeStatus(occurrenceNumber, searchDate,
                    interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in interventionCodes)
                {
                    stateResults.Include(this.CheckNACRS_InterventionAttributeStatus(f.OccurrenceNumber, searchDate, f));
                }
            }
        }

        /// <summary>
        /// Builds the FK30808 result in two stages. The first decides whether the intervention code
        /// has a status attribute at all; if it does not, the field is disabled. The second
        /// consults the blank-attribute check.
        /// </summary>
        private IStateResult CheckNACRS_InterventionAttributeStatus(int occurrenceNumber,
            string searchDate, IFieldEdit interventionCode)
        {
            // An int value of 0 short-circuits the ||, so cCheckAttributeList.Execute is never
            // called for it. Any non-zero value is looked up in "ICD_IntervAttStatusList" for
            // searchDate, and a false answer disables the field.
            if (interventionCode.SystemValueAsInt == 0 ||
                !cCheckAttributeList.Execute("ICD_IntervAttStatusList", searchDate, interventionCode.SystemValueAsInt))
            {
                // The disabled result sets the trailing flag true, as every disabling branch in
                // this class does.
                return new cStateResult("FK30808", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None,
                    true);
            }

            if (cCheckAttributeBlank.Execute("ICD_IntervAttStatus", "ICD_IntervAttStatusList", searchDate,
                interventionCode.SystemValueAsInt))
            {
                return new cStateResult("FK30808", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                    false);
            }

            return
                new cStateResult("FK30808", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                    false);
        }

        /// <summary>
        /// FK30809 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="searchDate"></param>
        /// <param name="interventionCodes"></param>
        public override void NACRS_InterventionAttributeLocation(IStateResults stateResults, int occurrenceNumber,
            string searchDate, List<IFieldEdit> interventionCodes)
        {
            // Same dispatch as the status attribute rule. Each positive occurrence reads
            // interventionCodes[occurrenceNumber - 1], and zero checks all codes against one
            // searchDate.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_InterventionAttributeLocation(occurrenceNumber, searchDate,
                    interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in interventionCodes)
                {
                    stateResults.Include(this.CheckNACRS_InterventionAttributeLocation(f.OccurrenceNumber, searchDate,
                        f));
                }
            }
        }

        private IStateResult CheckNACRS_InterventionAttributeLocation(int occurrenceNumber,
            string searchDate, IFieldEdit interventionCode)
        {
            // A zero SystemValueAsInt disables the field without a lookup. Otherwise the code must
            // appear in "ICD_IntervAttLocationList" for searchDate for the field to stay enabled.
            if (interventionCode.SystemValueAsInt == 0 ||
                !cCheckAttributeList.Execute("ICD_IntervAttLocationList", searchDate,
                    interventionCode.SystemValueAsInt))
            {
                return new cStateResult("FK30809", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None,
                    true);
            }

            // A code that passes the list test goes on to cCheckAttributeBlank, with the attribute
            // name "ICD_IntervAttLocation" and the same list, date and int value.
            if (cCheckAttributeBlank.Execute("ICD_IntervAttLocation", "ICD_IntervAttLocationList", searchDate,
                interventionCode.SystemValueAsInt))
            {
                return new cStateResult("FK30809", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                    false);
            }

            return new cStateResult("FK30809", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }

        /// <summary>
        /// FK30810 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="searchDate"></param>
        /// <param name="interventionCodes"></param>
        public override void NACRS_InterventionAttributeExtent(IStateResults stateResults,
            int occurrenceNumber, string searchDate,
            List<IFieldEdit> interventionCodes)
        {
            // A positive number reads interventionCodes[occurrenceNumber - 1]. Zero walks the list
            // and tags each result with the field's own OccurrenceNumber.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_InterventionAttributeExtent(occurrenceNumber, searchDate,
                    interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in interventionCodes)
                {
                    stateResults.Include(this.CheckNACRS_InterventionAttributeExtent(f.OccurrenceNumber, searchDate, f));
                }
            }
        }

        private IStateResult CheckNACRS_InterventionAttributeExtent(int occurrenceNumber,
            string searchDate, IFieldEdit interventionCode)
        {
            // Follows the same two-step pattern as status and location, using
            // "ICD_IntervAttExtentList". A zero int value or a failed lookup disables FK30810.
            if (interventionCode.SystemValueAsInt == 0 ||
                !cCheckAttributeList.Execute("ICD_IntervAttExtentList", searchDate, interventionCode.SystemValueAsInt))
            {
                return new cStateResult("FK30810", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None,
                    true);
            }

            // The blank check is reached only after the code passed the extent list lookup for the
            // same searchDate.
            if (cCheckAttributeBlank.Execute("ICD_IntervAttExtent", "ICD_IntervAttExtentList", searchDate,
                interventionCode.SystemValueAsInt))
            {
                return new cStateResult("FK30810", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                    false);
            }

            return
                new cStateResult("FK30810", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                    false);
        }

        /// <summary>
        /// FK30811 
        /// </summary>
        /// <param name="provinceCode"></param>
        /// <param name="ambulatoryCareGroup"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="interventionStartDates"></param>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        public override void NACRS_InterventionLocationCode(IStateResults stateResults, int occurrenceNumber,
            string provinceCode,
            string ambulatoryCareGroup,
            List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionStartDates)
        {
            // A positive number indexes both lists at the same position, so each list must hold at
            // least occurrenceNumber entries.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_InterventionLocationCode(occurrenceNumber, provinceCode,
                    ambulatoryCareGroup,
                    interventionCodes[occurrenceNumber - 1],
                    interventionStartDates[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Zero walks interventionCodes and uses each code's OccurrenceNumber to pick its
                // start date. For example, a code with OccurrenceNumber 4 reads
                // interventionStartDates[3], so the start-date list must cover every occurrence
                // number present.
                foreach (var f in interventionCodes)
                {
                    stateResults.Include(this.CheckNACRS_InterventionLocationCode(f.OccurrenceNumber, provinceCode,
                        ambulatoryCareGroup,
                        f, interventionStartDates[f.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Builds the FK30811 result from the province, the care group and one intervention's code
        /// and start date. The field is disabled only when the intervention has neither a valid
        /// date nor a code.
        /// </summary>
        private IStateResult CheckNACRS_InterventionLocationCode(int occurrenceNumber, string provinceCode,
            string ambulatoryCareGroup,
            IFieldEdit interventionCode, IFieldEdit interventionStartDate)
        {
            // Both parts must hold to disable the field. An empty code with start date "" is
            // disabled. A code of "CANCELLED" with no date stays enabled, because the code is
            // non-empty.
            if (!cCommonMethods.IsDate(interventionStartDate.ValidateValue) &&
                interventionCode.ValidateValue.Length == 0)
            {
                return new cStateResult("FK30811", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None,
                    true);
            }

            // modified for NL, NS, NB, ON V21_3 Build 10 June 2015
            if (occurrenceNumber == 1 && ambulatoryCareGroup == "DS")
            {
                // This nested block applies only to occurrence 1 in care group "DS", and only for
                // the provinces NL, NS, NB and ON.
                if (provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "ON")
                {
                    if (cCommonMethods.IsDate(interventionStartDate.ValidateValue) ||
                        interventionCode.ValidateValue.Length > 0)
                    {
                        // The code is upper-cased before the comparison, so "Cancelled" and
                        // "cancelled" count as the cancelled marker here, just like "CANCELLED".
                        if (interventionCode.ValidateValue.ToUpper() != "CANCELLED")
                        {
                            return new cStateResult("FK30811", occurrenceNumber, eFieldEnabled.Enable,
                                eFieldStatus.None, false);
                        }
                    }
                }
            }

            return new cStateResult("FK30811", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }


        /// <summary>
        /// Returns null, so the anaesthetist field gets no state result from this rule set.
        /// </summary>
        public override IStateResult NACRS_Anaesthetist()
        {
            return null;
        }

        /// <summary>
        /// FK30813 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="provinceCode"></param>
        /// <param name="ambulatoryModuleLevel"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="interventionDates"></param>
        /// <param name="interventionOccurrences"></param>
        /// <param name="anaestheticTechniques"></param>
        public override void NACRS_AnaestheticTechnique(
            IStateResults stateResults,
            int occurrenceNumber,
            string provinceCode,
            string ambulatoryModuleLevel,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> interventionDates,
            List<IFieldEdit> interventionOccurrences,
            List<IFieldEdit> anaestheticTechniques)
        {
            // The check receives one occurrence's code and date plus the whole interventionCodes
            // list. The list lets the check look at the first occurrence when it evaluates the
            // second. A positive number indexes both lists at occurrenceNumber - 1.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_AnaestheticTechnique(occurrenceNumber, provinceCode,
                    ambulatoryModuleLevel, interventionCodes[occurrenceNumber - 1],
                    interventionDates[occurrenceNumber - 1], interventionCodes));
            }
            else if (occurrenceNumber == 0)
            {
                // Zero walks interventionOccurrences and uses each entry's OccurrenceNumber to
                // index interventionCodes and interventionDates. Both lists must reach every
                // occurrence number in that list.
                foreach (var f in interventionOccurrences)
                {
                    stateResults.Include(this.CheckNACRS_AnaestheticTechnique(f.OccurrenceNumber, provinceCode,
                        ambulatoryModuleLevel, interventionCodes[f.OccurrenceNumber - 1],
                        interventionDates[f.OccurrenceNumber - 1], interventionCodes));
                }
            }
        }

        /// <summary>
        /// Builds the FK30813 result by testing conditions in order: province and level exclusions
        /// first, then first-occurrence, cancelled-first-line and later-date rules. Each path
        /// returns an enabled result with status None.
        /// </summary>
        private IStateResult CheckNACRS_AnaestheticTechnique(int occurrenceNumber, string provinceCode,
            string ambulatoryModuleLevel,
            IFieldEdit interventionCode, IFieldEdit
                interventionDate, List<IFieldEdit> interventionCodes)
        {
            // start 
            if (provinceCode == "AB" || ambulatoryModuleLevel == "ED1" || ambulatoryModuleLevel == "ED2" ||
                ambulatoryModuleLevel == "CLT" || interventionCode.ValidateValue == "CANCELLED")
            {
                // Here the "CANCELLED" comparison is exact and case-sensitive, and it is checked
                // together with province AB and levels ED1, ED2 and CLT.
                return new cStateResult("FK30813", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            // added condition for changes done in 2014 version for cancelled line
            if (occurrenceNumber == 1 && interventionCode.ValidateValue.Length > 0 &&
                interventionCode.ValidateValue != "CANCELLED")
            {
                // The first occurrence matches when its code is non-empty and is not exactly
                // "CANCELLED".
                return new cStateResult("FK30813", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            // The second occurrence is tested against interventionCodes[0], the first occurrence's
            // code. It matches when that first code is "CANCELLED" and its own code is non-empty.
            if (occurrenceNumber == 2 && interventionCode.ValidateValue.Length > 0 &&
                interventionCodes[0].ValidateValue == "CANCELLED")
            {
                return new cStateResult("FK30813", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            // Any occurrence after the first matches when cCommonMethods.IsDate accepts its date
            // value. For example, occurrence 3 with a valid date reaches this branch.
            if (occurrenceNumber > 1 && cCommonMethods.IsDate(interventionDate.ValidateValue))
            {
                return new cStateResult("FK30813", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            return new cStateResult("FK30813", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }

        /// <summary>
        /// FK30814 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="interventionCodes"></param>
        public override void NACRS_OOHIndicator(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> interventionCodes)
        {
            // A positive number reads interventionCodes[occurrenceNumber - 1], and zero checks
            // every code under its own OccurrenceNumber.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_OOHIndicator(occurrenceNumber, interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in interventionCodes)
                {
                    stateResults.Include(this.CheckNACRS_OOHIndicator(f.OccurrenceNumber, f));
                }
            }
        }

        private IStateResult CheckNACRS_OOHIndicator(int occurrenceNumber, IFieldEdit interventionCode)
        {
            // The OOH indicator is disabled, with the trailing flag true, whenever the
            // intervention code on the same occurrence is empty. Any non-empty code enables it.
            if (interventionCode.ValidateValue.Length == 0)
            {
                return new cStateResult("FK30814", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None,
                    true);
            }

            return new cStateResult("FK30814", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }

        /// <summary>
        /// FK30815 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="oohIndicators"></param>
        public override void NACRS_OOHInstitutionNumber(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> oohIndicators)
        {
            // A positive number reads oohIndicators[occurrenceNumber - 1], and zero walks the
            // indicators list.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_OOHInstitutionNumber(occurrenceNumber, oohIndicators[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in oohIndicators)
                {
                    stateResults.Include(this.CheckNACRS_OOHInstitutionNumber(f.OccurrenceNumber, f));
                }
            }
        }

        private IStateResult CheckNACRS_OOHInstitutionNumber(int occurrenceNumber, IFieldEdit oohIndicator)
        {
            // Only the exact value "Y" enables the institution number. "N", an empty value or a
            // lowercase "y" all fall through to the disabled result.
            if (oohIndicator.ValidateValue == "Y")
            {
                return new cStateResult("FK30815", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                    false);
            }

            // Disabling is the default here, the reverse of most rules in this class, so the field
            // stays disabled until the indicator is set.
            return new cStateResult("FK30815", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// FK30816 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_InterventionProviderNumber()
        {
            // Returns null, so the intervention provider number gets no state result here.
            return null;
        }

        /// <summary>
        /// FK30817 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_InterventionProviderService()
        {
            return null;
        }

        /// <summary>
        /// FK30818 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_TissueCode()
        {
            return null;
        }

        /// <summary>
        /// FK30819 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_UnplannedReturnInterventionLocation()
        {
            return null;
        }

        /// <summary>
        /// FK30820 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_InterventionEndDate()
        {
            return null;
        }

        /// <summary>
        /// FK30821 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_InterventionEndTime()
        {
            return null;
        }

        /// <summary>
        /// FK30822 
        /// </summary>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="provinceCode"></param>
        /// <param name="ambulatoryCareGroup"></param>
        /// <param name="amcareTypeCode"></param>
        /// <param name="interventionCodes"></param>
        /// <param name="interventionLocations"></param>
        public override void NACRS_DurationIntervention(
            IStateResults stateResults,
            int occurrenceNumber, string provinceCode,
            string ambulatoryCareGroup,
            string amcareTypeCode, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> interventionLocations)
        {
            // A positive number indexes interventionCodes and interventionLocations at the same
            // position. Zero walks the codes and picks each location with the code's
            // OccurrenceNumber - 1.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(this.CheckNACRS_DurationIntervention(occurrenceNumber, provinceCode,
                    ambulatoryCareGroup, amcareTypeCode,
                    interventionCodes[occurrenceNumber - 1],
                    interventionLocations[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var f in interventionCodes)
                {
                    stateResults.Include(this.CheckNACRS_DurationIntervention(f.OccurrenceNumber, provinceCode,
                        ambulatoryCareGroup, amcareTypeCode, f,
                        interventionLocations[f.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Builds the FK30822 result. An empty intervention code disables the field; any non-empty
        /// code leads to an enabled result.
        /// </summary>
        private IStateResult CheckNACRS_DurationIntervention(int occurrenceNumber,
            string provinceCode,
            string ambulatoryCareGroup,
            string amcareTypeCode, IFieldEdit interventionCode,
            IFieldEdit interventionLocation)
        {
            // This test runs before the province checks, so an occurrence with no code is disabled
            // even in ON.
            if (interventionCode.ValidateValue.Length == 0)
            {
                return new cStateResult("FK30822", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None,
                    true);
            }

            // Two ON combinations match here. The first is care group "DS" with location "01". The
            // second is amcare type "31" with location "08". For example, ON with type "31" and
            // location "01" matches neither and falls through.
            if ((provinceCode == "ON" && ambulatoryCareGroup == "DS" &&
                 interventionLocation.ValidateValue == "01") ||
                (provinceCode == "ON" && amcareTypeCode == "31" && interventionLocation.ValidateValue == "08"))
            {
                return new cStateResult("FK30822", occurrenceNumber, eFieldEnabled.Enable,
                    eFieldStatus.None, false);
            }

            return new cStateResult("FK30822", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None,
                false);
        }

        /// <summary>
        /// FK30823 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_InterventionEUL()
        {
            return null;
        }

        /// <summary>
        /// FK30880 
        /// </summary>
        /// <returns></returns>
        public override IStateResult NACRS_InterventionExtra()
        {
            return null;
        }

        /// <summary>
        /// Returns null, so the intervention trip number gets no state result from this rule set.
        /// </summary>
        public override IStateResult NACRS_InterventionTripNumber()
        {
            return null;
        }
    }
    #endregion
}
