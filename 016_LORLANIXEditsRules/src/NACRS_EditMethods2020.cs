using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Yearly rule set for 2020; overrides the 2019 edits of the same name. Each edit either
    /// records its message key or records that key as not applicable.
    /// </summary>
    public class NACRS_EditMethods2020 : NACRS_EditMethods2019
    {
        // prevent unwanted instantiation - instances can only be created by the FieldEditor
        internal NACRS_EditMethods2020(CachedLookUps cachedLookUps) : base(cachedLookUps) // adding base instantiates the FieldEditor instantiates this class
        {
        }

        /// <summary>
        /// occurrenceNumber selects one problem code (1-based, so index occurrenceNumber - 1); zero
        /// checks every code; negative values do nothing. The list is assumed ordered so that
        /// occurrence N sits at index N - 1.
        /// </summary>
        public override void ProblemCode_4510(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if(occurrenceNumber > 0)
            {
                CheckProblemCode_4510(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // Stops at the first failing code, so at most one 4510 message is raised per call
                // when checking all codes.
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (CheckProblemCode_4510(messages, ambulatoryModuleLevel, problemCode, problemCodes))
                    {
                        return; // if there is an error  stop checking the edit
                    }
                }

            }
        }

       /* 
        - Error Condition: Ambulatory Module Level is 01,02 or 06 and the 2017 Problem X Code beginning with  “ S or “ T” where the numeric value of the characters of the 2  digit code are  *98 or less *E89, or G97, or H59, or H95, or I97, or J95, or K91, or M96, or N99 *ANDthat there are no Problem Codes beginning with V, W, X, or Y00-Y98  that have the same occurrence number  in the Problem cluster(s).
        */
        private bool CheckProblemCode_4510(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            // The set is rebuilt on every call; membership is tested on the first three characters
            // of the code.
            HashSet<string> hashSet = new HashSet<string>()
            {
                "E89",
                "G97",
                "H59",
                "H95",
                "I97",
                "J95",
                "K91",
                "M96",
                "N99"
            };

            // Levels ED1, ED2 and CLT are exempt. Any other value, including blank, is checked.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                string threeChars = problemCode.Left(3);
                string firstChar = problemCode.Left(1);
                // Characters two and three as a number. A "T" code such as T99 (99) is outside the
                // rule, while any "S" code qualifies whatever its digits.
                int fromSecondandThird = cCommonMethods.ParseInteger(problemCode.SubString(1, 2));
                
                if (firstChar == "S" || (firstChar == "T" && fromSecondandThird <= 98) || hashSet.Contains(threeChars)) 
                {
                    bool found = false;
                    foreach (IFieldEdit otherProblemCode in problemCodes)
                    {
                        // A code never satisfies its own requirement. Only other occurrences can
                        // supply the external-cause code.
                        if (problemCode.OccurrenceNumber != otherProblemCode.OccurrenceNumber)
                        {
                            string otherFirstChar = otherProblemCode.Left(1);
                            // Uses the negative-capable parse so that a non-numeric "Y" suffix can
                            // fall outside 0-98 and not count.
                            int otherSecondAndThird = cCommonMethods.ParseIntegerNegative(otherProblemCode.SubString(1, 2));
                            // && binds tighter than ||, so the 0-98 range applies only to "Y"; any
                            // V, W or X code, or U077, counts regardless of digits.
                            if (otherFirstChar == "V" || otherFirstChar == "W" || otherFirstChar == "X" || otherFirstChar == "Y" && otherSecondAndThird >= 0 && otherSecondAndThird <= 98 || otherProblemCode.ValidateValue == "U077")
                            {
                                found = true;
                                break;
                            }
                        }
                    }

                    if (!found)
                    {
                        messages.Create("4510", problemCode);
                        return true;
                    }
                }
            }

            // Reached both when the rule does not apply and when a match was found, so a passing
            // code is also reported as not applicable.
            messages.AddNotApplicableMessageKey("4510");
            return false;
        }


        /*
        Area: Problem Cluster occurrence 1 to 35
          Error Conditions
           (a) Ambulatory Module Level is 01, 02, or 06 and 
            1) the 2017 Problem X Code is not blank or ‘Y401’-‘Y428’,‘Y501’-‘Y528’,‘Y601’-‘Y628’,‘Y701’-‘Y7 28’, ‘Y801, Y802, Y803, Y804’, ‘U77’  and 
            2) the 2017 Problem X Code value differs from the 2017 Problem X Code value in a previous occurrence number in the Problem Code Cluster
        */
        public override void ProblemCluster_127a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                // Cluster and code lists are indexed in parallel; both must hold at least
                // occurrenceNumber entries.
                CheckProblemCluster_127a07(messages, ambulatoryModuleLevel, problemClusters[occurrenceNumber - 1], problemCodes[occurrenceNumber-1], problemClusters, problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // edits to check if there is an edit on the code that needs to be fired
                foreach (IFieldEdit problemCluster in problemClusters)
                {
                    // The code is looked up by the cluster's own occurrence number, so a cluster
                    // list with gaps still pairs each cluster with its code.
                    if (CheckProblemCluster_127a07(messages, ambulatoryModuleLevel, problemCluster, problemCodes[problemCluster.OccurrenceNumber - 1], problemClusters, problemCodes))
                    {
                        return; // if there is an error and the edit is triggered stop checking the edit
                    }
                }

            }
        }

        private bool CheckProblemCluster_127a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCluster, IFieldEdit problemCode,
            List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            // Unlike 4510, CLT is not exempt here. Applies when the cluster letter is non-blank
            // and the code is not one of the listed external-cause prefixes or U077.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
            (problemCluster.ValidateValue.Trim().Length > 0) &&
            (problemCode.Left(2) != "Y4" && problemCode.Left(2) != "Y5" && problemCode.Left(2) != "Y6" && problemCode.Left(2) != "Y7" &&
            problemCode.Left(3) != "Y80" && problemCode.Left(3) != "Y81" && problemCode.Left(3) != "Y82" && problemCode.Left(3) != "Y83" && problemCode.Left(3) != "Y84" &&
            problemCode.Left(3) != "U82" && problemCode.Left(3) != "U83" && problemCode.Left(3) != "U84" &&
            problemCode.Left(4) != "U077"))
            {
                bool found = false;
                // Looks for any occurrence whose code is one of the listed prefixes and whose
                // cluster letter matches. This includes the current occurrence, but it was
                // excluded from that set by the outer test.
                foreach (IFieldEdit otherProblemCluster in problemClusters)
                {
                    string secondTwo = problemCodes[otherProblemCluster.OccurrenceNumber - 1].Left(2);
                    string firstThree = problemCodes[otherProblemCluster.OccurrenceNumber - 1].Left(3);
                    string firstFour = problemCodes[otherProblemCluster.OccurrenceNumber - 1].Left(4);
                    if (secondTwo == "Y4" || secondTwo == "Y5" || secondTwo == "Y6" || secondTwo == "Y7" ||
                        firstThree == "Y80" || firstThree == "Y81" || firstThree == "Y82" || firstThree == "Y83" || firstThree == "Y84" ||
                        firstThree == "U82" || firstThree == "U83" || firstThree == "U84" ||
                        firstFour == "U077")
                    {
                        // Compares the raw cluster values without trimming, so "A" and "A " are
                        // different clusters.
                        if (otherProblemCluster.ValidateValue == problemCluster.ValidateValue)
                        {
                            found = true;
                            break;
                        }
                    }
                }
                if (!found)
                {
                    messages.Create("127a07", problemCluster, problemCode);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("127a07");
            return false;
        }


        /*
         Area: Problem Cluster occurrence  2 to 35
         
         Error Conditions
         Ambulatory Module Level is 01, 02, or 06 and the 2017 Problem Code is greater than 03
         Then the 1 Digit Code is BLANK;
        */
        public override void ProblemCluster_127a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            // Occurrence 1 is never checked by this edit; zero means check all occurrences from 2
            // upward.
            if (occurrenceNumber > 1)
            {
                 CheckProblemCluster_127a03(messages, ambulatoryModuleLevel, problemClusters[occurrenceNumber - 1], problemCodes[occurrenceNumber - 1]);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // edits to check if there is an edit on the code that needs to be fired
                foreach (IFieldEdit problemCluster in problemClusters)
                {
                    if (problemCluster.OccurrenceNumber > 1  && CheckProblemCluster_127a03(messages, ambulatoryModuleLevel, problemCluster, problemCodes[problemCluster.OccurrenceNumber - 1]))
                    {
                        return; // if there is an error and the edit is triggered stop checking the edit
                    }
                }

            }
        }
        private bool CheckProblemCluster_127a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCluster, IFieldEdit problemCode)
        {
            HashSet<string> hashSet = new HashSet<string>()
            {
                "Y4",
                "Y5",
                "Y6",
                "Y7"
            };

            HashSet<string> hashSet2 = new HashSet<string>()
            {
                "Y80",
                "Y81",
                "Y82",
                "Y83",
                "Y84",
                "U82",
                "U83",
                "U84"
            };

            // Fires when a listed external-cause code or U077 has a blank cluster letter. The 2020
            // message key replaces the earlier one.
            if (
                ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" &&
                (problemCluster.ValidateValue.Trim().Length == 0))
            {
                if (hashSet.Contains(problemCode.Left(2)) || hashSet2.Contains(problemCode.Left(3)) || problemCode.Left(4) == "U077")
                {
                    messages.Create("127a03_2020", problemCluster, problemCode);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("127a03_2020");
            return false;
        }

        /*
        Area: Problem Cluster occurrence  2 to 35
        Error Conditions
        Ambulatory Module Level is 01, 02, or 06 and the 1 Digit Code is not blank and the 2017 Problem X Code has  a 2nd and 3rd character that is between 04 and 28 or is an Integer 80- 84.  Then the following code for occurrence  number 1 should not be blank.
        */
        public override void ProblemCluster_127a04(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckProblemCluster_127a04(messages, ambulatoryModuleLevel, problemClusters[occurrenceNumber - 1], problemCodes[occurrenceNumber - 1], problemClusters);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // edits to check if there is an edit on the code that needs to be fired
                foreach (IFieldEdit problemCluster in problemClusters)
                {
                    // Occurrence 1 is skipped in the all-occurrences pass, as in the
                    // single-occurrence path.
                    if (problemCluster.OccurrenceNumber > 1 && CheckProblemCluster_127a04(messages, ambulatoryModuleLevel, problemCluster, problemCodes[problemCluster.OccurrenceNumber - 1], problemClusters))
                    {
                        return; // if there is an error and the edit is triggered stop checking the edit
                    }
                }

            }
        }

        private bool CheckProblemCluster_127a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCluster, IFieldEdit problemCode, List<IFieldEdit> problemClusters)
        {
            HashSet<string> hashSet = new HashSet<string>()
            {
                "Y4",
                "Y5",
                "Y6",
                "Y7"
            };

            HashSet<string> hashSet2 = new HashSet<string>()
            {
                "Y80",
                "Y81",
                "Y82",
                "Y83",
                "Y84",
                "U82",
                "U83",
                "U84"
            };

            // CLT is not exempt here.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && (problemCluster.ValidateValue.Trim().Length > 0) )
            {
                if (hashSet.Contains(problemCode.Left(2)) || hashSet2.Contains(problemCode.Left(3)) || problemCode.Left(4) == "U077")
                {
                    bool found = false;
                    foreach (IFieldEdit otherProblemCluster in problemClusters)
                    {
                        // Needs another occurrence sharing the same cluster letter. A listed code
                        // alone in its cluster raises 127a04_2020; for example, cluster "B" used
                        // only at occurrence 3.
                        if (otherProblemCluster.OccurrenceNumber != problemCluster.OccurrenceNumber && otherProblemCluster.ValidateValue == problemCluster.ValidateValue)
                        {
                            found = true;
                            break;
                        }
                    }
                    
                    if (!found)
                    {
                        messages.Create("127a04_2020", problemCluster, problemCode);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("127a04_2020");
            return false;
        }

        /*
         Area: Problem Cluster occurrence 1 to 35
         Error Conditions
        * Problem Code is between Y400-Y599** or “U077” ** AND is followed by a Problem Code that has a value in the first three positions equal to  “Y6” or “Y7” or “ a Problem Code value in given in Table 2- Y86 Secondary Code (non-coroner) Applicable to certain event dates but not Blank.
         */
        public override void ProblemCluster_W127a09(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCluster_W127a09(messages, ambulatoryModuleLevel, problemClusters[occurrenceNumber - 1], problemCodes[occurrenceNumber - 1], problemClusters, problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // edits to check if there is an edit on the code that needs to be fired
                foreach (IFieldEdit problemCluster in problemClusters)
                {
                    if (CheckProblemCluster_W127a09(messages, ambulatoryModuleLevel, problemCluster, problemCodes[problemCluster.OccurrenceNumber - 1], problemClusters, problemCodes))
                    {
                        return; // if there is an error and the edit is triggered stop checking the edit
                    }
                }

            }
        }

        private bool CheckProblemCluster_W127a09(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCluster, IFieldEdit problemCode,
            List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            // Collects the fields for the message: first the triggering code and cluster, then
            // every offending pair in the same cluster.
            List<IFieldEdit> list = new List<IFieldEdit>();

            HashSet<string> hashSet = new HashSet<string>()
            {
                "Y6",
                "Y7"
            };

            HashSet<string> hashSet2 = new HashSet<string>()
            {
                "Y80", 
                "Y81", 
                "Y82", 
                "Y83", 
                "Y84"
            };
            if (
                ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
            (problemCluster.ValidateValue.Trim().Length > 0))
            {
               string firstOneProblemCode = problemCode.Left(1);
                // Characters two and three as a number; Y40-Y59 qualifies, so Y401 (40) triggers
                // and Y600 (60) does not.
                int secondandThird = cCommonMethods.ParseInteger(problemCode.SubString(1, 2));
                if (((firstOneProblemCode == ("Y") && secondandThird >= 40 && secondandThird <= 59) || problemCode.ValidateValue == ("U077")))
                {
                    // Always true after the trimmed-length test above; kept as written.
                    if (problemCluster.ValidateValue.Length > 0)
                    {
                        list.Add(problemCode);
                        list.Add(problemCluster);
                        int badones = 0;
                        foreach (IFieldEdit otherProblemCluster in problemClusters)
                        {
                            // Includes the current occurrence itself. Its Y40-Y59 or U077 code is
                            // not in either set, so it is never counted.
                            if (otherProblemCluster.ValidateValue == problemCluster.ValidateValue)
                            {
                                // Y6 and Y7 are matched on two characters; Y80-Y84 are matched on
                                // three.
                                string firstOneOtherProblemCode = problemCodes[otherProblemCluster.OccurrenceNumber - 1].Left(2);
                                string firstThreeOtherProblemCode = problemCodes[otherProblemCluster.OccurrenceNumber - 1].Left(3);
                                if (hashSet.Contains(firstOneOtherProblemCode) || hashSet2.Contains(firstThreeOtherProblemCode))
                                {
                                    badones = badones + 1;
                                    list.Add(problemCodes[otherProblemCluster.OccurrenceNumber - 1]);
                                    list.Add(otherProblemCluster);
                                }
                            }
                        }
                        if (badones >= 1)
                        {
                            messages.Create("W127a09_2020", list.ToArray());
                            return true;
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("W127a09_2020");
            return false;
        }


        /*
         Area: Radiation-specific certificates
         Error Conditions
        * Then the require field Treatment Start Date is blank.
        ErrorID: ECCM0009
        */
        public override void ZENVAFEN_RTProtocol_CheckBlank(IMessages messages, IFieldEdit RTProtocol, IFieldEdit ZENVAFENVisitDate, IFieldEdit ZENVAFENRadiationReviewFlag)
        {
            // Treats a visit date and review flag that parse to a positive number as present; a
            // zero or unparsable value means the rule does not apply.
            if (cCommonMethods.ParseLong(ZENVAFENVisitDate.SystemValue) > 0 && cCommonMethods.ParseLong(ZENVAFENRadiationReviewFlag.SystemValue) > 0 && RTProtocol.ValidateValue.Trim().Length == 0)
            {
                // The message key contains a space, so it differs from the "ECCM0009" named above.
                messages.Create("ECCM 0009", RTProtocol, ZENVAFENRadiationReviewFlag);
                return;
            }

            messages.AddNotApplicableMessageKey("ECCM 0009");
        }
    }
}
