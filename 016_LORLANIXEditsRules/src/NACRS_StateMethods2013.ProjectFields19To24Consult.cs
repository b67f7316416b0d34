/*
 * Works out the screen state of visit abstract fields. Each rule builds cStateResult objects that
 * carry a field code such as FK31302, an occurrence number, an enabled or disabled setting, a
 * status of None or SystemRequire, and a trailing flag. Repeating fields use a pair of methods. A
 * public override picks one occurrence (above zero, 1-based, read from each list at index n-1) or
 * all occurrences (zero). It passes each one to a private Check method and adds the result to the
 * caller's IStateResults through Include. Single-instance fields return one result directly,
 * always at occurrence 1.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_StateMethods2013 : NACRS_StateMethodsBase
    {
        /// <summary>
        /// Starts from the CheckProjectDataField result for this field, occurrence and the project
        /// number's integer system value, then may override it. ToUpper makes the field 17 test
        /// case-insensitive, so "n" and "N" both match. The project number must equal "065" exactly
        /// as text, so "65" does not match.
        /// </summary>
        IStateResult CheckNACRS_ProjectDataField18(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField18, IFieldEdit projectDataField17)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField18, occurrenceNumber, projectNumber.SystemValueAsInt);

            // When both conditions hold, the returned object is changed to disabled with
            // ClearValue set, whatever state CheckProjectDataField gave it. Example: project "065"
            // with field 17 "n" is disabled and cleared, while project "065" with field 17 "Y"
            // passes through unchanged.
            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }
        #region edit method for NACRS_ProjectDataField19
        /// <summary>
        /// A positive occurrenceNumber checks only that occurrence, reading all three lists at
        /// occurrenceNumber - 1, so occurrence 2 uses element 1 of each. Zero checks every project
        /// number, and a negative value adds nothing. The lists must line up by occurrence and be
        /// long enough, or the List indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public override void NACRS_ProjectDataField19(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField19s, List<IFieldEdit> projectDataField17s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ProjectDataField19(occurrenceNumber,
                                                                         projectNumbers[occurrenceNumber - 1],
                                                                         projectDataField19s[occurrenceNumber - 1],
                                                                         projectDataField17s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // The loop is driven by projectNumbers, and each entry's own OccurrenceNumber
                // selects the matching field 19 and field 17 entries, not its place in the list.
                // An entry numbered 3 reads index 2 of both lists even if it comes first. An entry
                // numbered 0 would index -1 and throw.
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField19(projectNumber.OccurrenceNumber,
                                                                                    projectNumber,
                                                                                    projectDataField19s[projectNumber.OccurrenceNumber - 1],
                                                                                    projectDataField17s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Applies the same project 065 / field 17 "N" override as field 18, so both fields are
        /// disabled and cleared together for the same occurrence.
        /// </summary>
        IStateResult CheckNACRS_ProjectDataField19(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField19, IFieldEdit projectDataField17)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField19, occurrenceNumber, projectNumber.SystemValueAsInt);

            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }
        #endregion edit method for NACRS_ProjectDataField19

        #region edit method for NACRS_ProjectDataField20
        /// <summary>
        /// Same single-or-all dispatch as field 19, with the field 20 list indexed alongside
        /// projectNumbers and projectDataField17s.
        /// </summary>
        public override void NACRS_ProjectDataField20(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField20s, List<IFieldEdit> projectDataField17s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ProjectDataField20(occurrenceNumber,
                                                                         projectNumbers[occurrenceNumber - 1],
                                                                         projectDataField20s[occurrenceNumber - 1],
                                                                         projectDataField17s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Walks projectNumbers and uses each entry's OccurrenceNumber minus one to find
                // its field 20 and field 17 entries.
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField20(projectNumber.OccurrenceNumber,
                                                                                    projectNumber,
                                                                                    projectDataField20s[projectNumber.OccurrenceNumber - 1],
                                                                                    projectDataField17s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Shares the field 17 dependency with fields 18, 19 and 21: a project number of "065" with
        /// field 17 of "N" in any case disables this field and flags it for clearing.
        /// </summary>
        IStateResult CheckNACRS_ProjectDataField20(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField20, IFieldEdit projectDataField17)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField20, occurrenceNumber, projectNumber.SystemValueAsInt);

            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }
        #endregion edit method for NACRS_ProjectDataField20

        #region edit method for NACRS_ProjectDataField21
        /// <summary>
        /// Same dispatch as fields 19 and 20, so the field 21 list must be indexed in step with
        /// projectNumbers and projectDataField17s.
        /// </summary>
        public override void NACRS_ProjectDataField21(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField17s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ProjectDataField21(occurrenceNumber,
                                                                         projectNumbers[occurrenceNumber - 1],
                                                                         projectDataField21s[occurrenceNumber - 1],
                                                                         projectDataField17s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // Visits one result per project number entry; field 21 entries with no matching
                // project number are never checked.
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField21(projectNumber.OccurrenceNumber,
                                                                                    projectNumber,
                                                                                    projectDataField21s[projectNumber.OccurrenceNumber - 1],
                                                                                    projectDataField17s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Last of the fields that copy the field 17 override. Any change to that rule has to be
        /// made in all four Check methods for fields 18 to 21 to keep them in step.
        /// </summary>
        IStateResult CheckNACRS_ProjectDataField21(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField21, IFieldEdit projectDataField17)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField21, occurrenceNumber, projectNumber.SystemValueAsInt);

            if (projectNumber.ValidateValue == "065" && projectDataField17.ValidateValue.ToUpper() == "N")
            {
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }
            return stateResult;
        }
        #endregion edit method for NACRS_ProjectDataField21

        #region edit method for NACRS_ProjectDataField22
        /// <summary>
        /// Fields 22 to 24 take no field 17 list, so their dispatchers pass only the project number
        /// and the field itself.
        /// </summary>
        public override void NACRS_ProjectDataField22(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField22s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ProjectDataField22(occurrenceNumber,
                                                                         projectNumbers[occurrenceNumber - 1],
                                                                         projectDataField22s[occurrenceNumber - 1]));

            }
            else if (occurrenceNumber == 0)
            {
                // Each project number's OccurrenceNumber, minus one, picks the field 22 entry to
                // check.
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField22(projectNumber.OccurrenceNumber,
                                                                                    projectNumber,
                                                                                    projectDataField22s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Returns the CheckProjectDataField result untouched. There is no project 065 override
        /// here, so this field keeps whatever state that shared check gives it.
        /// </summary>
        IStateResult CheckNACRS_ProjectDataField22(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField22)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField22, occurrenceNumber, projectNumber.SystemValueAsInt);

            return stateResult;
        }
        #endregion edit method for NACRS_ProjectDataField22

        #region edit method for NACRS_ProjectDataField23
        /// <summary>
        /// Dispatches like field 22: one occurrence when occurrenceNumber is positive, all project
        /// number entries when it is zero.
        /// </summary>
        public override void NACRS_ProjectDataField23(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField23s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ProjectDataField23(occurrenceNumber,
                                                                         projectNumbers[occurrenceNumber - 1],
                                                                         projectDataField23s[occurrenceNumber - 1]));

            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField23(projectNumber.OccurrenceNumber,
                                                                                    projectNumber,
                                                                                    projectDataField23s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Plain pass-through of CheckProjectDataField, with no extra rule for field 23.
        /// </summary>
        IStateResult CheckNACRS_ProjectDataField23(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField23)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField23, occurrenceNumber, projectNumber.SystemValueAsInt);

            return stateResult;
        }
        #endregion edit method for NACRS_ProjectDataField23

        #region edit method for NACRS_ProjectDataField24
        /// <summary>
        /// Same two-list dispatch as fields 22 and 23, applied to field 24.
        /// </summary>
        public override void NACRS_ProjectDataField24(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField24s)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ProjectDataField24(occurrenceNumber,
                                                                         projectNumbers[occurrenceNumber - 1],
                                                                         projectDataField24s[occurrenceNumber - 1]));

            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField24(projectNumber.OccurrenceNumber,
                                                                                    projectNumber,
                                                                                    projectDataField24s[projectNumber.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Plain pass-through of CheckProjectDataField for field 24.
        /// </summary>
        IStateResult CheckNACRS_ProjectDataField24(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField24)
        {
            IStateResult stateResult = CheckProjectDataField(projectDataField24, occurrenceNumber, projectNumber.SystemValueAsInt);

            return stateResult;
        }
        #endregion edit method for NACRS_ProjectDataField24

        #region edit method NACRS_ProjectOccurrenceCount
        /// <summary>
        /// added 2024-04-17 per ED UCS
        /// </summary>
        public override IStateResult NACRS_ProjectOccurrenceCount() 
        {
            // Returns null, so no state result object is produced for the project occurrence
            // count.
            return null;
        }
        #endregion edit method NACRS_ProjectOccurrenceCount

        #region edit method NACRS_ProjectNumberDescription
        public override IStateResult NACRS_ProjectNumberDescription()
        {
            // Returns null, so no state result object is produced for the project number
            // description.
            return null;
        }
        #endregion edit method NACRS_ProjectNumberDescription

        #region edit method for NACRS_ClinicalDecisionUnitFlag
        /// <summary>
        /// Three outcomes for FK31302, all at occurrence 1. A care group other than "ED" gives
        /// disabled with the trailing flag true. Province "ON" with ED visit indicator "1" gives
        /// enabled and SystemRequire. Anything else gives enabled with no status. Example: group
        /// "ED", province "QC", indicator "1" falls through to enabled with None.
        /// </summary>
        public override IStateResult NACRS_ClinicalDecisionUnitFlag(string provinceCode, string ambulatoryCareGroup, IFieldEdit edVisitIndicator)
        {
            if (ambulatoryCareGroup != "ED")
                return new cStateResult("FK31302", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (provinceCode == "ON" && edVisitIndicator.ValidateValue == "1")
                return new cStateResult("FK31302", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            else
                return new cStateResult("FK31302", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit method for NACRS_ClinicalDecisionUnitFlag

        #region edit method for NACRS_ClinicalDecisionUnitDateIn
        /// <summary>
        /// FK31303 is disabled with the trailing flag true when the clinical decision unit flag is
        /// not exactly "Y", or when the group is not "ED" and the visit indicator is not "1". A
        /// non-ED group with indicator "1" and flag "Y" therefore stays enabled. The date becomes
        /// SystemRequire only once the matching time in has a value.
        /// </summary>
        public override IStateResult NACRS_ClinicalDecisionUnitDateIn(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit clinicalDecisionUnitFlag, IFieldEdit clinicalDecisionUnitTimeIn)
        {
            // The flag test is case-sensitive, unlike the field 17 test above, so "y" counts as
            // not set and disables the field.
            if ((ambulatoryCareGroup != "ED" && edVisitIndicator.ValidateValue != "1") || clinicalDecisionUnitFlag.ValidateValue != "Y")
                return new cStateResult("FK31303", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (clinicalDecisionUnitTimeIn.ValidateValue.Length > 0)
                return new cStateResult("FK31303", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            else
                return new cStateResult("FK31303", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit method for NACRS_ClinicalDecisionUnitDateIn

        #region edit method for NACRS_ClinicalDecisionUnitTimeIn
        /// <summary>
        /// Uses the same disable test as the date in field, but the time is required more often.
        /// Once the flag is "Y", the time is required either when the date in is filled or when the
        /// visit indicator is "1". Example: group "ED", indicator "1", flag "Y", both fields empty
        /// makes time in required and date in optional.
        /// </summary>
        public override IStateResult NACRS_ClinicalDecisionUnitTimeIn(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit clinicalDecisionUnitFlag, IFieldEdit clinicalDecisionUnitDateIn)
        {
            if ((ambulatoryCareGroup != "ED" && edVisitIndicator.ValidateValue != "1") || clinicalDecisionUnitFlag.ValidateValue != "Y")
                return new cStateResult("FK31304", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (clinicalDecisionUnitDateIn.ValidateValue.Length > 0 || (clinicalDecisionUnitFlag.ValidateValue == "Y" && edVisitIndicator.ValidateValue == "1"))
                return new cStateResult("FK31304", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            else
                return new cStateResult("FK31304", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit method for NACRS_ClinicalDecisionUnitTimeIn

        #region edit method for NACRS_ClinicalDecisionUnitDateOut
        /// <summary>
        /// FK31305 mirrors the date in rule: disabled and flagged when the flag or group/indicator
        /// test fails, and required only when time out holds a value.
        /// </summary>
        public override IStateResult NACRS_ClinicalDecisionUnitDateOut(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit clinicalDecisionUnitFlag, IFieldEdit clinicalDecisionUnitTimeOut)
        {
            if ((ambulatoryCareGroup != "ED" && edVisitIndicator.ValidateValue != "1") || clinicalDecisionUnitFlag.ValidateValue != "Y")
                return new cStateResult("FK31305", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (clinicalDecisionUnitTimeOut.ValidateValue.Length > 0)
                return new cStateResult("FK31305", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            else
                return new cStateResult("FK31305", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit method for NACRS_ClinicalDecisionUnitDateOut

        #region edit method for NACRS_ClinicalDecisionUnitTimeOut
        /// <summary>
        /// FK31306 mirrors time in. When enabled, it is required if date out is filled or the visit
        /// indicator is "1", the flag being already "Y" at this point.
        /// </summary>
        public override IStateResult NACRS_ClinicalDecisionUnitTimeOut(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit clinicalDecisionUnitFlag, IFieldEdit clinicalDecisionUnitDateOut)
        {
            if ((ambulatoryCareGroup != "ED" && edVisitIndicator.ValidateValue != "1") || clinicalDecisionUnitFlag.ValidateValue != "Y")
                return new cStateResult("FK31306", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (clinicalDecisionUnitDateOut.ValidateValue.Length > 0 || (clinicalDecisionUnitFlag.ValidateValue == "Y" && edVisitIndicator.ValidateValue == "1"))
                return new cStateResult("FK31306", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            else
                return new cStateResult("FK31306", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit method for NACRS_ClinicalDecisionUnitTimeOut


        #region edit methods for NACRS_SpecialistRequest
        /// <summary>
        /// commented 2024-12-03 per ED UCS
        /// </summary>
        public override IStateResult NACRS_SpecialistRequestDate()
        {
            // Returns null, so no state result object is produced for the specialist request date.
            return null;
        }

        /// <summary>
        /// commented 2024-12-03 per ED UCS
        /// </summary>
        public override IStateResult NACRS_SpecialistRequestTime()
        {
            return null;
        }

        /// <summary>
        /// commented 2024-12-03 per ED UCS
        /// </summary>
        public override IStateResult NACRS_SpecialistRequestProviderNumber()
        {
            return null;
        }

        /// <summary>
        /// commented 2024-12-03 per ED UCS
        /// </summary>
        public override IStateResult NACRS_SpecialistRequestService()
        {
            return null;
        }
        #endregion edit methods for NACRS_SpecialistRequest

        #region edit method for NACRS_ConsultRequestOccursNumber
        /// <summary>
        /// commented 2024-12-03 per ED UCS
        /// </summary>
        public override IStateResult NACRS_ConsultRequestOccurrence()
        {
            // Returns null, so no state result object is produced for the consult request
            // occurrence.
            return null;
        }
        #endregion edit method for NACRS_ConsultRequestOccursNumber

        #region edit methods for NACRS_ConsultRequestDate
        /// <summary>
        /// Pairs each consult request date occurrence with the same-numbered service and time
        /// entries. A positive occurrenceNumber reads index occurrenceNumber - 1 of both lists, and
        /// zero loops over the services.
        /// </summary>
        public override void NACRS_ConsultRequestDate(IStateResults stateResults, int occurrenceNumber, IFieldEdit visitDisposition, List<IFieldEdit> consultRequestServices,
              List<IFieldEdit> consultRequestTimes, string ambulatoryCareLevel)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ConsultRequestDate(occurrenceNumber, visitDisposition,
                      consultRequestServices[occurrenceNumber - 1], consultRequestTimes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // The service entries drive the loop. Each one's OccurrenceNumber picks the
                // consult request time used with it, so the times list must reach at least the
                // highest service occurrence.
                foreach (IFieldEdit consultRequestService in consultRequestServices)
                {
                    stateResults.Include(CheckNACRS_ConsultRequestDate(consultRequestService.OccurrenceNumber, visitDisposition,
                       consultRequestService, consultRequestTimes[consultRequestService.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Rules for FK31503 are checked in order, so a disposition of "02" disables the date even
        /// when a service or time is filled. Otherwise filling either sibling makes the date
        /// required. Example: disposition "01", service empty, time filled gives SystemRequire.
        /// </summary>
        private IStateResult CheckNACRS_ConsultRequestDate(int occurrenceNumber, IFieldEdit visitDisposition, IFieldEdit consultRequestService, IFieldEdit consultRequestTime)
        {
            if (visitDisposition.ValidateValue == "02")
            {
                return new cStateResult("FK31503", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (consultRequestService.ValidateValue.Length > 0 || consultRequestTime.ValidateValue.Length > 0)
            {
                return new cStateResult("FK31503", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK31503", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit method for NACRS_ConsultRequestDate

        #region edit methods for NACRS_ConsultRequestTime
        /// <summary>
        /// Same single-or-all dispatch for consult request times. Here the request date list drives
        /// the loop and supplies the per-occurrence date, and the arrival time list supplies the
        /// second sibling.
        /// </summary>
        public override void NACRS_ConsultRequestTime(IStateResults stateResults, int occurrenceNumber, IFieldEdit visitDisposition, List<IFieldEdit> consultRequestDates,
             List<IFieldEdit> consultArrivalTimes, string ambulatoryCareLevel)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ConsultRequestTime(occurrenceNumber, visitDisposition,
                      consultRequestDates[occurrenceNumber - 1], consultArrivalTimes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestDate in consultRequestDates)
                {
                    // Each request date's OccurrenceNumber minus one indexes consultArrivalTimes,
                    // so occurrence 4 reads arrival time index 3.
                    stateResults.Include(CheckNACRS_ConsultRequestTime(consultRequestDate.OccurrenceNumber, visitDisposition,
                       consultRequestDate, consultArrivalTimes[consultRequestDate.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// FK31504 follows the FK31503 pattern. Disposition "02" disables it first, and then a
        /// filled request date or arrival time makes it required.
        /// </summary>
        private IStateResult CheckNACRS_ConsultRequestTime(int occurrenceNumber, IFieldEdit visitDisposition, IFieldEdit consultRequestDate, IFieldEdit consultArrivalTime)
        {
            if (visitDisposition.ValidateValue == "02")
            {
                return new cStateResult("FK31504", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (consultRequestDate.ValidateValue.Length > 0 || consultArrivalTime.ValidateValue.Length > 0)
            {
                return new cStateResult("FK31504", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK31504", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit methods for NACRS_ConsultRequestTime

        #region edit methods for NACRS_ConsultRequestProviderNumber
        /// <summary>
        /// commented 2024-12-03 per ED UCS
        /// </summary>
        public override IStateResult NACRS_ConsultRequestProviderNumber()
        {
            return null;
        }
        #endregion edit methods for NACRS_ConsultRequestProviderNumber

        #region edit methods for NACRS_ConsultRequestService
        /// <summary>
        /// The only list is consultRequestTimes. Both the single-occurrence branch and the
        /// all-occurrences loop pass request time entries to the check.
        /// </summary>
        public override void NACRS_ConsultRequestService(IStateResults stateResults, int occurrenceNumber, IFieldEdit visitDisposition,
             List<IFieldEdit> consultRequestTimes, string ambulatoryCareModule)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ConsultRequestService(occurrenceNumber, visitDisposition,
                      consultRequestTimes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // The loop variable walks request time entries, and each is passed as the time
                // argument under its own OccurrenceNumber.
                foreach (IFieldEdit consultRequestService in consultRequestTimes)
                {
                    stateResults.Include(CheckNACRS_ConsultRequestService(consultRequestService.OccurrenceNumber, visitDisposition,
                       consultRequestService));
                }
            }
        }

        /// <summary>
        /// FK31506 is disabled on disposition "02". Otherwise it becomes required when the
        /// same-numbered consult request time holds any text, and stays optional when it is empty.
        /// </summary>
        private IStateResult CheckNACRS_ConsultRequestService(int occurrenceNumber, IFieldEdit visitDisposition, IFieldEdit consultRequestTime)
        {
            if (visitDisposition.ValidateValue == "02")
            {
                return new cStateResult("FK31506", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (consultRequestTime.ValidateValue.Length > 0)
            {
                return new cStateResult("FK31506", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK31506", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit methods for NACRS_ConsultRequestService

        #region edit methods for NACRS_ConsultArrivalDate
        /// <summary>
        /// Dispatches over consult arrival times, because the arrival date's requirement depends
        /// only on its matching arrival time.
        /// </summary>
        public override void NACRS_ConsultArrivalDate(IStateResults stateResults, int occurrenceNumber, IFieldEdit visitDisposition, List<IFieldEdit> consultArrivalTimes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ConsultArrivalDate(occurrenceNumber, visitDisposition,
                      consultArrivalTimes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultArrivalTime in consultArrivalTimes)
                {
                    stateResults.Include(CheckNACRS_ConsultArrivalDate(consultArrivalTime.OccurrenceNumber, visitDisposition,
                       consultArrivalTime));
                }
            }
        }

        /// <summary>
        /// FK31507 is disabled with the trailing flag true on disposition "02". Otherwise a
        /// non-empty arrival time for the same occurrence makes the date required.
        /// </summary>
        private IStateResult CheckNACRS_ConsultArrivalDate(int occurrenceNumber, IFieldEdit visitDisposition, IFieldEdit consultArrivalTime)
        {
            if (visitDisposition.ValidateValue == "02")
            {
                return new cStateResult("FK31507", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (consultArrivalTime.ValidateValue.Length > 0)
            {
                return new cStateResult("FK31507", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK31507", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit method for NACRS_ConsultArrivalDate

        #region edit method for NACRS_ConsultArrivalTime
        /// <summary>
        /// The arrival date list passed in only decides which occurrence numbers get a result.
        /// </summary>
        public override void NACRS_ConsultArrivalTime(IStateResults stateResults, int occurrenceNumber, IFieldEdit visitDisposition, List<IFieldEdit> consultArrivalDates)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ConsultArrivalTime(occurrenceNumber, visitDisposition,
                      consultArrivalDates[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultArrivalDate in consultArrivalDates)
                {
                    stateResults.Include(CheckNACRS_ConsultArrivalTime(consultArrivalDate.OccurrenceNumber, visitDisposition,
                       consultArrivalDate));
                }
            }
        }

        /// <summary>
        /// Only the disposition matters for FK31508: "02" gives disabled with the trailing flag
        /// true, and any other value gives enabled with no status. The arrival date argument does
        /// not change the outcome.
        /// </summary>
        private IStateResult CheckNACRS_ConsultArrivalTime(int occurrenceNumber, IFieldEdit visitDisposition, IFieldEdit consultArrivalDate)
        {
            if (visitDisposition.ValidateValue == "02")
            {
                return new cStateResult("FK31508", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK31508", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit method for NACRS_ConsultArrivalTime

        #region edit method NACRS_ConsultRequestOccurrenceCount
        /// <summary>
        /// commented 2024-12-03 per ED UCS
        /// </summary>
        public override IStateResult NACRS_ConsultRequestOccurrenceCount() 
        {
            // Returns null, so no state result object is produced for the consult request
            // occurrence count.
            return null;
        }
        #endregion edit method NACRS_ConsultRequestOccurrenceCount

        #region edit method NACRS_ConsultRequestProviderNumberDescription
        /// <summary>
        /// commented 2024-12-03 per ED UCS
        /// </summary>
        public override IStateResult NACRS_ConsultRequestProviderNumberDescription() 
        {
            // Returns null, so no state result object is produced for the consult request provider
            // number description.
            return null;
        }
        #endregion edit method NACRS_ConsultRequestProviderNumberDescription

        #region edit methods for NACRS_PresentingComplaint
        /// <summary>
        /// Sets the presenting complaints list header FK31601 at occurrence 1, enabled only for
        /// care group "ED".
        /// </summary>
        public override void NACRS_PresentingComplaintsListHeader(IStateResults stateResults,
              int occurrenceNumber, string ambulatoryCareGroup)
        {
            // Applies to FK31601
            if (ambulatoryCareGroup != "ED")
            {
                // This header disable passes false as the trailing flag, unlike the Disable
                // results for data fields, which pass true.
                stateResults.Include(new cStateResult("FK31601", 1, eFieldEnabled.Disable, eFieldStatus.None, false));
            }
            else
            {
                stateResults.Include(new cStateResult("FK31601", 1, eFieldEnabled.Enable, eFieldStatus.None, false));
            }
        }

        /// <summary>
        /// A positive occurrenceNumber checks one complaint from presentingComplaints at index
        /// occurrenceNumber - 1, and zero checks every complaint under its own OccurrenceNumber.
        /// The care group, module level and ED discharge diagnosis are shared by every occurrence.
        /// </summary>
        public override void NACRS_PresentingComplaint(IStateResults stateResults,
              int occurrenceNumber, string ambulatoryCareGroup, string ambulatoryModuleLevel,
              IFieldEdit edDischargeDiagnosis, IFieldEdit reportingProvince, List<IFieldEdit> presentingComplaints)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_PresentingComplaint(occurrenceNumber, ambulatoryCareGroup,
                    ambulatoryModuleLevel, edDischargeDiagnosis, presentingComplaints[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit presentingComplaint in presentingComplaints)
                {
                    stateResults.Include(CheckNACRS_PresentingComplaint(presentingComplaint.OccurrenceNumber, ambulatoryCareGroup,
                        ambulatoryModuleLevel, edDischargeDiagnosis, presentingComplaint));
                }
            }
        }

        /// <summary>
        /// FK31603 is never disabled; it is only ever made required. Only occurrence 1 can become
        /// SystemRequire, and only when the group is "ED", the module level is "ED2" and the
        /// discharge diagnosis is empty. Example: with those values, occurrence 2 still gets None,
        /// and filling the diagnosis turns occurrence 1 back to None.
        /// </summary>
        private IStateResult CheckNACRS_PresentingComplaint(int occurrenceNumber, string ambulatoryCareGroup, string ambulatoryModuleLevel,
              IFieldEdit edDischargeDiagnosis, IFieldEdit presentingComplaint)
        {
            // Applies to FK31603
            if (occurrenceNumber == 1 && ambulatoryCareGroup == "ED" && ambulatoryModuleLevel == "ED2" && edDischargeDiagnosis.ValidateValue.Length == 0)
            {
                return new cStateResult("FK31603", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK31603", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit methods for NACRS_PresentingComplaint

        #region edit method for NACRS_SNOMED_CD_ID_Discharge
        /// <summary>
        /// One result per SNOMED discharge occurrence. The list entries only supply occurrence
        /// numbers when occurrenceNumber is zero, and their values are not passed to the check.
        /// </summary>
        public override void NACRS_SNOMED_CD_ID_Discharge(IStateResults stateResults, int occurrenceNumber, string ambulatoryCareGroup, List<IFieldEdit> snomed_Discharge)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_SNOMED_CD_ID_Discharge(occurrenceNumber, ambulatoryCareGroup));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit sed in snomed_Discharge)
                {
                    stateResults.Include(CheckNACRS_SNOMED_CD_ID_Discharge(sed.OccurrenceNumber, ambulatoryCareGroup));
                }
            }
        }

        /// <summary>
        /// FK31705 depends only on the care group: "ED" enables it, and any other group disables it
        /// with the trailing flag true.
        /// </summary>
        private IStateResult CheckNACRS_SNOMED_CD_ID_Discharge(int occurrenceNumber, string ambulatoryCareGroup)
        {
            if (ambulatoryCareGroup != "ED")
                return new cStateResult("FK31705", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            else
                return new cStateResult("FK31705", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion edit method for NACRS_SNOMED_CD_ID_Discharge

        #region edit method for NACRS_EDDischargeDiagnosisDataHeader
        /// <summary>
        /// Header FK31701 follows the presenting complaints header: occurrence 1, enabled for "ED",
        /// otherwise disabled.
        /// </summary>
        public override void NACRS_EDDischargeDiagnosisDataHeader(IStateResults stateResults,
              int occurrenceNumber, string ambulatoryCareGroup)
        {
            // Applies to FK31701
            if (ambulatoryCareGroup != "ED")
            {
                // As with FK31601, the disabled header passes false for the trailing flag, unlike
                // disabled data fields.
                stateResults.Include(new cStateResult("FK31701", 1, eFieldEnabled.Disable, eFieldStatus.None, false));
            }
            else
            {
                stateResults.Include(new cStateResult("FK31701", 1, eFieldEnabled.Enable, eFieldStatus.None, false));
            }
        }
        #endregion edit method for NACRS_EDDischargeDiagnosisDataHeader
    }
}
