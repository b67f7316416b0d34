/*
 * Applies NACRS edit rules to problem clusters and problem codes, the
 * access-to-primary-health-care code, consult request dates, times and services, and non-physician
 * initial assessment dates and times. Each rule reads the ValidateValue strings of its IFieldEdit
 * inputs and ends in one of two ways: it creates a message under the rule's key, naming the fields
 * involved, or it records that key as not applicable. Rules that repeat per occurrence share one
 * dispatch shape. A positive occurrenceNumber checks one 1-based occurrence by indexing parallel
 * lists at occurrenceNumber - 1. Zero walks every occurrence and stops after the first message,
 * using a private Check helper that returns true only when it created a message. Several rules
 * exempt certain module levels (ED1, ED2, CLT, DS, CL), depend on care group "ED", or depend on
 * visit disposition "02".
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Template to build method for NACRS specific ED edits
    /// </summary>
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        /// <summary>
        /// Flags a blank problem cluster whose paired code is in the listed set, for any module
        /// level other than ED1, ED2 or CLT. Blankness is judged after Trim, so a cluster of only
        /// spaces counts as blank. Returns true after creating 127a03 with both fields; otherwise
        /// it records 127a03 as not applicable and returns false, the same boolean contract the
        /// dispatch loops in this class use to stop early.
        /// </summary>
        private Boolean CheckProblemCluster_127a03(IMessages messages, String ambulatoryModuleLevel, IFieldEdit problemCluster, IFieldEdit problemCode)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" &&
                problemCluster.ValidateValue.Trim().Length == 0)
            {
                // The listed set is Left(2) equal to Y4, Y5, Y6 or Y7, or Left(3) equal to Y80–Y84
                // or U82–U84. For example, "Y450" matches through Left(2) = "Y4", while "Y85"
                // matches neither test and skips the message. The same list is repeated in 127a04
                // and, negated, in 127a07, so any change must be made in all three places.
                if (problemCode.Left(2) == "Y4" || problemCode.Left(2) == "Y5" || problemCode.Left(2) == "Y6" || problemCode.Left(2) == "Y7" || 
                    problemCode.Left(3) == "Y80" || problemCode.Left(3) == "Y81" || problemCode.Left(3) == "Y82" || problemCode.Left(3) == "Y83" || 
                    problemCode.Left(3) == "Y84" || problemCode.Left(3) == "U82" || problemCode.Left(3) == "U83" || problemCode.Left(3) == "U84")
                {
                    messages.Create("127a03", new IFieldEdit[] { problemCluster, problemCode });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("127a03");
            return false;
        }

        /// <summary>
        /// Dispatches 127a04. Unlike the other dispatchers, the single-occurrence branch needs
        /// occurrenceNumber above 1. A call with 1, or with a negative number, records nothing at
        /// all, not even the not-applicable key. Zero mode also skips the first occurrence, so only
        /// the second and later occurrences are ever checked.
        /// </summary>
        public override void ProblemCluster_127a04(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 1)
            {
                // Both lists are indexed at occurrenceNumber - 1. Occurrence 3 reads element 2 of
                // each, so problemClusters and problemCodes must be aligned and at least that
                // long.
                CheckProblemCluster_127a04(messages, ambulatoryModuleLevel,
                    problemClusters[occurrenceNumber - 1], problemCodes[occurrenceNumber - 1], problemClusters);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit problemCluster in problemClusters)
                {
                    // The OccurrenceNumber > 1 test is evaluated first, so the helper, and its
                    // not-applicable record, never runs for occurrence 1. The loop breaks after
                    // the first occurrence that produces a message.
                    if (problemCluster.OccurrenceNumber > 1 && CheckProblemCluster_127a04(messages, ambulatoryModuleLevel,
                        problemCluster, problemCodes[problemCluster.OccurrenceNumber - 1], problemClusters))
                    {
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Raises 127a04 when four things hold: the module level is not ED1 or ED2 (CLT is checked
        /// here, unlike in 127a03), the cluster is non-blank after trimming, its own code is in the
        /// listed set, and no other occurrence carries the same cluster value. It returns true
        /// after the message and false after the not-applicable record.
        /// </summary>
        private Boolean CheckProblemCluster_127a04(IMessages messages, String ambulatoryModuleLevel, IFieldEdit problemCluster, IFieldEdit problemCode, List<IFieldEdit> problemClusters)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
                problemCluster.ValidateValue.Trim().Length > 0)
            {
                if (problemCode.Left(2) == "Y4" || problemCode.Left(2) == "Y5" || problemCode.Left(2) == "Y6" || problemCode.Left(2) == "Y7" ||
                    problemCode.Left(3) == "Y80" || problemCode.Left(3) == "Y81" || problemCode.Left(3) == "Y82" || problemCode.Left(3) == "Y83" || 
                    problemCode.Left(3) == "Y84" || problemCode.Left(3) == "U82" || problemCode.Left(3) == "U83" || problemCode.Left(3) == "U84")
                {
                    Boolean problemClusterExists = false;

                    // Looks for any other occurrence with an identical cluster value; that
                    // occurrence's code and blankness are not considered. The comparison is exact,
                    // case-sensitive string equality with no trimming, whereas the blank test
                    // above trims. For example, cluster "A" at occurrences 2 and 4 counts as
                    // found, so no message is created. "A" compared with "A " is not equal, so the
                    // message is created.
                    foreach (IFieldEdit problemCluster1 in problemClusters)
                    {
                        if (problemCluster1.OccurrenceNumber != problemCluster.OccurrenceNumber && problemCluster1.ValidateValue == problemCluster.ValidateValue)
                        {
                            problemClusterExists = true;
                            break;
                        }
                    }

                    if (!problemClusterExists)
                    {
                        messages.Create("127a04", new IFieldEdit[] { problemCluster, problemCode });
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("127a04");
            return false;
        }

        /// <summary>
        /// Dispatches 127a07. Unlike 127a04, occurrence 1 is checked both in the direct branch and
        /// in the loop. In zero mode each cluster's OccurrenceNumber - 1 indexes problemCodes, so
        /// the two lists must be parallel and numbered from 1.
        /// </summary>
        public override void ProblemCluster_127a07(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCluster_127a07(messages, ambulatoryModuleLevel,
                    problemClusters[occurrenceNumber - 1], problemCodes[occurrenceNumber - 1], problemClusters, problemCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit problemCluster in problemClusters)
                {
                    if (CheckProblemCluster_127a07(messages, ambulatoryModuleLevel,
                        problemCluster, problemCodes[problemCluster.OccurrenceNumber - 1], problemClusters, problemCodes))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works as the counterpart of 127a04 and exempts only module levels ED1 and ED2. A
        /// non-blank cluster whose own code is outside the listed set must share its value with
        /// another occurrence whose code is inside the set. If no such occurrence exists, 127a07 is
        /// raised, naming the cluster and its code.
        /// </summary>
        private Boolean CheckProblemCluster_127a07(IMessages messages, String ambulatoryModuleLevel, IFieldEdit problemCluster, IFieldEdit problemCode,
            List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
                problemCluster.ValidateValue.Trim().Length > 0 && 
                (problemCode.Left(2) != "Y4" && problemCode.Left(2) != "Y5" && problemCode.Left(2) != "Y6" && problemCode.Left(2) != "Y7" &&
                    problemCode.Left(3) != "Y80" && problemCode.Left(3) != "Y81" && problemCode.Left(3) != "Y82" && problemCode.Left(3) != "Y83" &&
                    problemCode.Left(3) != "Y84" && problemCode.Left(3) != "U82" && problemCode.Left(3) != "U83" && problemCode.Left(3) != "U84"))
            {
                Boolean problemClusterExists = false;

                foreach (IFieldEdit problemCluster1 in problemClusters)
                {
                    // The occurrence skipped as "self" is found through
                    // problemCode.OccurrenceNumber, not the cluster's own number. This relies on
                    // the code and the cluster passed in carrying the same occurrence number,
                    // which the dispatcher ensures by reading both lists at the same index.
                    if (problemCluster1.OccurrenceNumber != problemCode.OccurrenceNumber)
                    {
                        // The other occurrence's code is found by indexing problemCodes at that
                        // cluster's OccurrenceNumber - 1. Its first two and first three characters
                        // are then tested against the same listed set used in the outer condition.
                        String externalCauseCode = problemCodes[problemCluster1.OccurrenceNumber - 1].Left(2);
                        String externalCauseCode2 = problemCodes[problemCluster1.OccurrenceNumber - 1].Left(3);
                        if (externalCauseCode == "Y4" || externalCauseCode == "Y5" || externalCauseCode == "Y6" || externalCauseCode == "Y7" || 
                            externalCauseCode2 == "Y80" || externalCauseCode2 == "Y81" || externalCauseCode2 == "Y82" || externalCauseCode2 == "Y83" || 
                            externalCauseCode2 == "Y84" || externalCauseCode2 == "U82" || externalCauseCode2 == "U83" || externalCauseCode2 == "U84")
                        {
                            // Example: occurrence 1 has cluster "A" with code "S01", and
                            // occurrence 2 has cluster "A" with code "Y60". Occurrence 2 qualifies
                            // and matches, so 127a07 is not raised for occurrence 1. If occurrence
                            // 2's cluster were "B", nothing would match and the message would be
                            // created.
                            if (problemCluster1.ValidateValue == problemCluster.ValidateValue)
                            {
                                problemClusterExists = true;
                                break;
                            }
                        }
                    }
                }

                if (!problemClusterExists)
                {
                    messages.Create("127a07", new IFieldEdit[] { problemCluster, problemCode });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("127a07");
            return false;
        }

        /// <summary>
        /// Dispatches 127a08 in the usual way. A positive occurrenceNumber checks that one
        /// occurrence. Zero checks each cluster in list order and stops at the first message. A
        /// negative number records nothing.
        /// </summary>
        public override void ProblemCluster_127a08(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCluster_127a08(messages, ambulatoryModuleLevel,
                    problemClusters[occurrenceNumber - 1], problemCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit problemCluster in problemClusters)
                {
                    if (CheckProblemCluster_127a08(messages, ambulatoryModuleLevel,
                        problemCluster, problemCodes[problemCluster.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raised when the cluster is non-blank after trimming but its paired code is empty. The
        /// code's length is tested without trimming, so a code made only of spaces counts as
        /// present. There is no module-level exemption, and the message names only the cluster.
        /// </summary>
        private Boolean CheckProblemCluster_127a08(IMessages messages, String ambulatoryModuleLevel, IFieldEdit problemCluster, IFieldEdit problemCode)
        {
            if (problemCluster.ValidateValue.Trim().Length > 0 && problemCode.ValidateValue.Length == 0)
            {
                messages.Create("127a08", new IFieldEdit[] { problemCluster });
                return true;
            }
            messages.AddNotApplicableMessageKey("127a08");
            return false;
        }

        /// <summary>
        /// The value must be empty or exactly "1", "2", "3" or "9". For example, "4" or " 1" raises
        /// 12901, while "" and "9" record not applicable. The module level is not consulted.
        /// </summary>
        public override void AccessPrimaryHealthCareCode_12901(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit accessPrimaryHealthCareCode)
        {
            if (accessPrimaryHealthCareCode.ValidateValue.Length > 0
                    && accessPrimaryHealthCareCode.ValidateValue != "1" && accessPrimaryHealthCareCode.ValidateValue != "2"
                    && accessPrimaryHealthCareCode.ValidateValue != "3" && accessPrimaryHealthCareCode.ValidateValue != "9")
            {
                messages.Create("12901", new IFieldEdit[] { accessPrimaryHealthCareCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("12901");
            }
        }

        /// <summary>
        /// Requires the access code only when all three conditions hold: module level "ED3", care
        /// group "ED" and visit indicator exactly "1". Any other combination, or a filled code,
        /// records not applicable.
        /// </summary>
        public override void AccessPrimaryHealthCareCode_12902 (IMessages messages, String ambulatoryModuleLevel, String ambulatoryCareGroup, 
            IFieldEdit accessPrimaryHealthCareCode, IFieldEdit edVisitIndicator)
        {
            if (ambulatoryModuleLevel == "ED3" && ambulatoryCareGroup == "ED" && edVisitIndicator.ValidateValue == "1"
                && accessPrimaryHealthCareCode.ValidateValue.Length == 0)
            {
                messages.Create("12902", new IFieldEdit[] { accessPrimaryHealthCareCode, edVisitIndicator });
            }
            else
            {
                messages.AddNotApplicableMessageKey("12902");
            }
        }

        /// <summary>
        /// Dispatches 130a01. An occurrence number n above zero checks element n - 1. Zero checks
        /// each date in list order until one fails.
        /// </summary>
        public override void ConsultRequestDate_130a01(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> consultRequestDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckConsultRequestDate_130a01(messages, ambulatoryModuleLevel,
                    consultRequestDates[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit ConsultRequestDate in consultRequestDates)
                {
                    if (CheckConsultRequestDate_130a01(messages, ambulatoryModuleLevel,
                        ConsultRequestDate))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A non-empty date that cCommonMethods.IsDate rejects raises 130a01. An empty date passes
        /// here; a missing date is instead raised by 130a02 when a time exists and by 130a04 when a
        /// service exists.
        /// </summary>
        private Boolean CheckConsultRequestDate_130a01(IMessages messages, String ambulatoryModuleLevel, IFieldEdit consultRequestDate)
        {
            if (consultRequestDate.ValidateValue.Length > 0 && !cCommonMethods.IsDate(consultRequestDate.ValidateValue))
            {
                messages.Create("130a01", new IFieldEdit[] { consultRequestDate });
                return true;
            }
            messages.AddNotApplicableMessageKey("130a01");
            return false;
        }

        /// <summary>
        /// In zero mode, each date's OccurrenceNumber - 1 locates its time, so consultRequestDates
        /// and consultRequestTimes must be parallel.
        /// </summary>
        public override void ConsultRequestDate_130a02(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> consultRequestDates, List<IFieldEdit> consultRequestTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckConsultRequestDate_130a02(messages, ambulatoryModuleLevel,
                    consultRequestDates[occurrenceNumber - 1], consultRequestTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestDate in consultRequestDates)
                {
                    if (CheckConsultRequestDate_130a02(messages, ambulatoryModuleLevel,
                        consultRequestDate, consultRequestTimes[consultRequestDate.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A time with no date raises 130a02; the date's validity is left to 130a01. 131a02 is the
        /// mirror case, raised for a date with no time, so the two rules together require date and
        /// time to be filled as a pair.
        /// </summary>
        private Boolean CheckConsultRequestDate_130a02(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit consultRequestDate, IFieldEdit consultRequestTime)
        {
            if (consultRequestTime.ValidateValue.Length > 0 &&
                consultRequestDate.ValidateValue.Length == 0)
            {
                messages.Create("130a02", new IFieldEdit[] { consultRequestDate, consultRequestTime });
                return true;
            }
            messages.AddNotApplicableMessageKey("130a02");
            return false;
        }

        /// <summary>
        /// One visitDisposition applies to every occurrence. In zero mode the loop stops at the
        /// first occurrence that has a date.
        /// </summary>
        public override void ConsultRequestDate_130a03(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> consultRequestDates, IFieldEdit visitDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckConsultRequestDate_130a03(messages, ambulatoryModuleLevel,
                    consultRequestDates[occurrenceNumber - 1], visitDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestDate in consultRequestDates)
                {
                    if (CheckConsultRequestDate_130a03(messages, ambulatoryModuleLevel,
                        consultRequestDate, visitDisposition))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When the disposition is exactly "02", any consult request date is rejected; 131a03 and
        /// 132a02 apply the same rule to time and service. For example, disposition "02" with a
        /// date at occurrence 2 raises a message naming that date and the disposition. Disposition
        /// "2" does not match and records not applicable.
        /// </summary>
        private Boolean CheckConsultRequestDate_130a03(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit consultRequestDate, IFieldEdit visitDisposition)
        {
            if (visitDisposition.ValidateValue == "02" &&
                consultRequestDate.ValidateValue.Length > 0)
            {
                messages.Create("130a03", new IFieldEdit[] { consultRequestDate , visitDisposition});
                return true;
            }
            messages.AddNotApplicableMessageKey("130a03");
            return false;
        }

        /// <summary>
        /// Pairs each date with its consult service by position. In zero mode the service is found
        /// at the date's OccurrenceNumber - 1.
        /// </summary>
        public override void ConsultRequestDate_130a04(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
                      List<IFieldEdit> consultRequestDates, List<IFieldEdit> consultRequestServices)
        {
            if (occurrenceNumber > 0)
            {
                CheckConsultRequestDate_130a04(messages, ambulatoryModuleLevel,
                    consultRequestDates[occurrenceNumber - 1], consultRequestServices[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestDate in consultRequestDates)
                {
                    if (CheckConsultRequestDate_130a04(messages, ambulatoryModuleLevel,
                        consultRequestDate, consultRequestServices[consultRequestDate.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A service with no date raises 130a04 unless the module level is CLT. The date's own
        /// format is not checked here.
        /// </summary>
        private Boolean CheckConsultRequestDate_130a04(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit consultRequestDate, IFieldEdit consultRequestService)
        {
            if (ambulatoryModuleLevel != "CLT" && consultRequestService.ValidateValue.Length > 0 &&
                consultRequestDate.ValidateValue.Length == 0)
            {
                messages.Create("130a04", new IFieldEdit[] { consultRequestDate, consultRequestService });
                return true;
            }
            messages.AddNotApplicableMessageKey("130a04");
            return false;
        }

        /// <summary>
        /// Dispatches 131a01. A positive occurrence number checks one time; zero checks each time
        /// until the first failure.
        /// </summary>
        public override void ConsultRequestTime_131a01(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> consultRequestTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckConsultRequestTime_131a01(messages, ambulatoryModuleLevel,
                    consultRequestTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestTime in consultRequestTimes)
                {
                    if (CheckConsultRequestTime_131a01(messages, ambulatoryModuleLevel,
                        consultRequestTime))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A non-empty time rejected by cCommonMethods.IsTimeUnknown raises 131a01. This is a
        /// different validator from the IsTime call used by 13303 and 13308, so keep both in mind
        /// when changing time handling.
        /// </summary>
        private Boolean CheckConsultRequestTime_131a01(IMessages messages, String ambulatoryModuleLevel, IFieldEdit consultRequestTime)
        {
            if (consultRequestTime.ValidateValue.Length > 0 &&
                    !cCommonMethods.IsTimeUnknown(consultRequestTime.ValidateValue))
            {
                messages.Create("131a01", new IFieldEdit[] { consultRequestTime });
                return true;
            }
            messages.AddNotApplicableMessageKey("131a01");
            return false;
        }

        /// <summary>
        /// Reads times and dates at the same index, and in zero mode at the time's OccurrenceNumber
        /// - 1, so the two lists must stay aligned.
        /// </summary>
        public override void ConsultRequestTime_131a02(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> consultRequestTimes, List<IFieldEdit> consultRequestDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckConsultRequestTime_131a02(messages, ambulatoryModuleLevel,
                    consultRequestTimes[occurrenceNumber - 1], consultRequestDates[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestTime in consultRequestTimes)
                {
                    if (CheckConsultRequestTime_131a02(messages, ambulatoryModuleLevel,
                        consultRequestTime, consultRequestDates[consultRequestTime.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A date with no time raises 131a02. Together with 130a02, this makes a filled consult
        /// request date and time appear together or not at all.
        /// </summary>
        private Boolean CheckConsultRequestTime_131a02(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit consultRequestTime, IFieldEdit consultRequestDate)
        {
            if (consultRequestDate.ValidateValue.Length > 0 &&
                    consultRequestTime.ValidateValue.Length == 0)
            {
                messages.Create("131a02", new IFieldEdit[] { consultRequestTime, consultRequestDate });
                return true;
            }
            messages.AddNotApplicableMessageKey("131a02");
            return false;
        }

        /// <summary>
        /// The single disposition is shared across occurrences, and zero mode reports only the
        /// first time found while it is "02".
        /// </summary>
        public override void ConsultRequestTime_131a03(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> consultRequestTimes, IFieldEdit visitDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckConsultRequestTime_131a03(messages, ambulatoryModuleLevel,
                    consultRequestTimes[occurrenceNumber - 1], visitDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestTime in consultRequestTimes)
                {
                    if (CheckConsultRequestTime_131a03(messages, ambulatoryModuleLevel,
                        consultRequestTime, visitDisposition))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Disposition exactly "02" together with any consult request time raises 131a03, naming
        /// both fields.
        /// </summary>
        private Boolean CheckConsultRequestTime_131a03(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit consultRequestTime, IFieldEdit visitDisposition)
        {
            if (visitDisposition.ValidateValue == "02" &&
                consultRequestTime.ValidateValue.Length > 0)
            {
                messages.Create("131a03", new IFieldEdit[] { consultRequestTime, visitDisposition });
                return true;
            }
            messages.AddNotApplicableMessageKey("131a03");
            return false;
        }

        /// <summary>
        /// Pairs each request time with the consult arrival time at the same position. The arrival
        /// list must be at least as long as the request-time list.
        /// </summary>
        public override void ConsultRequestTime_131a04(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
                      List<IFieldEdit> consultRequestTimes, List<IFieldEdit> consultArrivalTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckConsultRequestTime_131a04(messages, ambulatoryModuleLevel,
                    consultRequestTimes[occurrenceNumber - 1], consultArrivalTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestTime in consultRequestTimes)
                {
                    if (CheckConsultRequestTime_131a04(messages, ambulatoryModuleLevel,
                        consultRequestTime, consultArrivalTimes[consultRequestTime.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// An arrival time with no request time raises 131a04, except at module level CLT. Neither
        /// time's format is examined.
        /// </summary>
        private Boolean CheckConsultRequestTime_131a04(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit consultRequestTime, IFieldEdit consultArrivalTime)
        {
            if (ambulatoryModuleLevel != "CLT" && consultArrivalTime.ValidateValue.Length > 0 &&
                        consultRequestTime.ValidateValue.Length == 0)
            {
                messages.Create("131a04", new IFieldEdit[] { consultRequestTime, consultArrivalTime });
                return true;
            }
            messages.AddNotApplicableMessageKey("131a04");
            return false;
        }

        /// <summary>
        /// Dispatches 132a02 against the one disposition shared by all services.
        /// </summary>
        public override void ConsultRequestService_132a02(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> consultRequestServices, IFieldEdit visitDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckConsultRequestService_132a02(messages, ambulatoryModuleLevel,
                    consultRequestServices[occurrenceNumber - 1], visitDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestService in consultRequestServices)
                {
                    if (CheckConsultRequestService_132a02(messages, ambulatoryModuleLevel,
                        consultRequestService, visitDisposition))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Disposition exactly "02" together with any consult request service raises 132a02.
        /// </summary>
        private Boolean CheckConsultRequestService_132a02(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit consultRequestService, IFieldEdit visitDisposition)
        {
            if (visitDisposition.ValidateValue == "02" &&
                    consultRequestService.ValidateValue.Length > 0)
            {
                messages.Create("132a02", new IFieldEdit[] { consultRequestService, visitDisposition });
                return true;
            }
            messages.AddNotApplicableMessageKey("132a02");
            return false;
        }

        /// <summary>
        /// Pairs services and times by position; in zero mode the time is found at the service's
        /// OccurrenceNumber - 1.
        /// </summary>
        public override void ConsultRequestService_132a03(String ambulatoryModuleLevel, IMessages messages, Int32 occurrenceNumber,
            List<IFieldEdit> consultRequestServices, List<IFieldEdit> consultRequestTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckConsultRequestService_132a03(messages, ambulatoryModuleLevel,
                    consultRequestServices[occurrenceNumber - 1], consultRequestTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestService in consultRequestServices)
                {
                    if (CheckConsultRequestService_132a03(messages, ambulatoryModuleLevel,
                        consultRequestService, consultRequestTimes[consultRequestService.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A time with no service raises 132a03 unless the module level is CLT. With 130a04, which
        /// raises for a service with no date, this links service, date and time within each
        /// occurrence.
        /// </summary>
        private Boolean CheckConsultRequestService_132a03 (IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit consultRequestService, IFieldEdit consultRequestTime)
        {
            if (ambulatoryModuleLevel != "CLT" && consultRequestTime.ValidateValue.Length > 0 &&
                consultRequestService.ValidateValue.Length == 0)
            {
                messages.Create("132a03", new IFieldEdit[] { consultRequestService, consultRequestTime });
                return true;
            }
            messages.AddNotApplicableMessageKey("132a03");
            return false;
        }

        /// <summary>
        /// Exempts module levels DS, CL and CLT, a different set from the consult edits. A
        /// non-empty assessment date rejected by IsDate raises 13301; an empty date passes.
        /// </summary>
        public override void NonPhysicianInitialAssessmentDate_13301(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit dateNonPhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" &&
                dateNonPhysicianInitialAssessment.ValidateValue.Length > 0 &&
                !cCommonMethods.IsDate(dateNonPhysicianInitialAssessment.ValidateValue))
            {
                messages.Create("13301", new IFieldEdit[] { dateNonPhysicianInitialAssessment });
            }
            else
            {
                messages.AddNotApplicableMessageKey("13301");
            }
        }

        /// <summary>
        /// At the same non-exempt levels, an assessment time with no assessment date raises 13302.
        /// 13402 covers the reverse case.
        /// </summary>
        public override void NonPhysicianInitialAssessmentDate_13302(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit dateNonPhysicianInitialAssessment, IFieldEdit timeNonPhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" &&
                timeNonPhysicianInitialAssessment.ValidateValue.Length > 0 &&
                dateNonPhysicianInitialAssessment.ValidateValue.Length == 0)
            {
                messages.Create("13302", new IFieldEdit[] { dateNonPhysicianInitialAssessment, timeNonPhysicianInitialAssessment });
            }
            else
            {
                messages.AddNotApplicableMessageKey("13302");
            }
        }

        /// <summary>
        /// Raised when the level is not exempt, all four values pass IsDate or IsTime, and
        /// DateDiffCompare gives a positive result. DateDiffCompare receives the assessment string
        /// and the arrival string, each built as date + " " + time. Because &amp;&amp;
        /// short-circuits, DateDiffCompare only ever sees parts that already passed validation. If
        /// any part fails, 13303 records not applicable, and 13308 may apply instead.
        /// </summary>
        public override void NonPhysicianInitialAssessmentDate_13303(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit dateNonPhysicianInitialAssessment, IFieldEdit timeNonPhysicianInitialAssessment,
            IFieldEdit arrivalDate, IFieldEdit arrivalTime)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(dateNonPhysicianInitialAssessment.ValidateValue) && cCommonMethods.IsTime(timeNonPhysicianInitialAssessment.ValidateValue) &&
                cCommonMethods.IsDate(arrivalDate.ValidateValue) && cCommonMethods.IsTime(arrivalTime.ValidateValue) &&
                cCommonMethods.DateDiffCompare(dateNonPhysicianInitialAssessment.ValidateValue + " " + timeNonPhysicianInitialAssessment.ValidateValue,
                arrivalDate.ValidateValue + " " + arrivalTime.ValidateValue) > 0 )
            {
                messages.Create("13303", new IFieldEdit[] { dateNonPhysicianInitialAssessment, timeNonPhysicianInitialAssessment,
                                                            arrivalDate, arrivalTime });
            }
            else
            {
                messages.AddNotApplicableMessageKey("13303");
            }
        }

        /// <summary>
        /// Any non-empty assessment date raises 13305 when the care group is not exactly "ED". The
        /// decision depends on the care group alone, not on the module level.
        /// </summary>
        public override void NonPhysicianInitialAssessmentDate_13305(IMessages messages, String ambulatoryModuleLevel,
                      String ambulatoryCareGroup, IFieldEdit dateNonPhysicianInitialAssessment)
        {
            if (ambulatoryCareGroup != "ED" && (dateNonPhysicianInitialAssessment.ValidateValue.Length > 0))
            {
                messages.Create("13305", new IFieldEdit[] { dateNonPhysicianInitialAssessment });
            }
            else
            {
                messages.AddNotApplicableMessageKey("13305");
            }
        }

        /// <summary>
        /// Compares dates only, as a fallback to 13303. It fires when both dates pass IsDate, at
        /// least one time fails IsTime, and DateDiffCompare on the two dates is positive. 13303
        /// needs both times valid and this rule needs at least one invalid, so the two can never
        /// both raise for one record. This rule has no module-level exemption, and its message
        /// names all four fields.
        /// </summary>
        public override void NonPhysicianInitialAssessmentDate_13308(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit dateNonPhysicianInitialAssessment, IFieldEdit timeNonPhysicianInitialAssessment, IFieldEdit arrivalDate, IFieldEdit arrivalTime)
        {
            if (cCommonMethods.IsDate(dateNonPhysicianInitialAssessment.ValidateValue) && cCommonMethods.IsDate(arrivalDate.ValidateValue)
                && (!cCommonMethods.IsTime(timeNonPhysicianInitialAssessment.ValidateValue) || !cCommonMethods.IsTime(arrivalTime.ValidateValue))
                    && cCommonMethods.DateDiffCompare(dateNonPhysicianInitialAssessment.ValidateValue, arrivalDate.ValidateValue) > 0)
            {
                messages.Create("13308", new IFieldEdit[] { dateNonPhysicianInitialAssessment, timeNonPhysicianInitialAssessment, arrivalDate, arrivalTime });
            }
            else
            {
                messages.AddNotApplicableMessageKey("13308");
            }
        }

        /// <summary>
        /// At levels other than DS, CL or CLT, a non-empty assessment time rejected by
        /// cCommonMethods.IsTimeUnknown raises 13401; an empty time passes.
        /// </summary>
        public override void NonPhysicianInitialAssessmentTime_13401(IMessages messages, String ambulatoryModuleLevel,
                      IFieldEdit timeNonPhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" &&
                timeNonPhysicianInitialAssessment.ValidateValue.Length > 0 &&
                !cCommonMethods.IsTimeUnknown(timeNonPhysicianInitialAssessment.ValidateValue))
            {
                messages.Create("13401", new IFieldEdit[] { timeNonPhysicianInitialAssessment });
            }
            else
            {
                messages.AddNotApplicableMessageKey("13401");
            }
        }

        /// <summary>
        /// At the same non-exempt levels, an assessment date with no time raises 13402. With 13302,
        /// this keeps the assessment date and time filled as a pair.
        /// </summary>
        public override void NonPhysicianInitialAssessmentTime_13402(IMessages messages, String ambulatoryModuleLevel,
            IFieldEdit timeNonPhysicianInitialAssessment, IFieldEdit dateNonPhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" &&
                dateNonPhysicianInitialAssessment.ValidateValue.Length > 0 &&
                timeNonPhysicianInitialAssessment.ValidateValue.Length == 0)
            {
                messages.Create("13402", new IFieldEdit[] { timeNonPhysicianInitialAssessment, dateNonPhysicianInitialAssessment });
            }
            else
            {
                messages.AddNotApplicableMessageKey("13402");
            }
        }

        /// <summary>
        /// Mirrors 13305 for the time. Any non-empty assessment time outside care group "ED" raises
        /// 13404, whatever the module level.
        /// </summary>
        public override void TimeNonPhysicianInitialAssessment_13404(IMessages messages, String ambulatoryModuleLevel,
                      String ambulatoryCareGroup, IFieldEdit timeNonPhysicianInitialAssessment)
        {
            if (ambulatoryCareGroup != "ED" && (timeNonPhysicianInitialAssessment.ValidateValue.Length > 0))
            {
                messages.Create("13404", new IFieldEdit[] { timeNonPhysicianInitialAssessment });
            }
            else
            {
                messages.AddNotApplicableMessageKey("13404");
            }
        }
    }
}
