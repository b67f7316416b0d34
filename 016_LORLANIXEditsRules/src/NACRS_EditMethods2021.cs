/*
 * Holds the 2021 edit rules for external-cause-of-injury problem codes, built on the 2020 rules it
 * extends. A shared range test decides whether a code's first letter is A to T, excluding T99 and
 * up, and most rules accept "U073" alongside that range. Rules that take an occurrence number
 * check that one occurrence when it is above the rule's floor, or scan the whole cluster when it
 * is 0, stopping at the first error. Each check records either an error through messages.Create or
 * a not-applicable key, and the code and prefix lists are indexed by occurrence number minus one.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class NACRS_EditMethods2021 : NACRS_EditMethods2020
    {
        // prevent unwanted instantiation - instances can only be created by the FieldEditor
        internal NACRS_EditMethods2021(CachedLookUps cachedLookUps) : base(cachedLookUps) // adding base instantiates the FieldEditor instantiates this class
        {
        }

        /// <summary>
        /// A fresh list is built per call and tested by first letter only, so the numeric bounds of
        /// the range are applied separately by the caller.
        /// </summary>
        private static List<string> GetDiagnosisRange_A00T98()
        {
            return new List<string>() { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T" };
        }

        public bool CheckIsInRangeA00T98(IFieldEdit problemCode) 
        {
            List<string> codes = GetDiagnosisRange_A00T98();
            // An empty value is never in range, so a blank code on a prefix-7 row counts as out of
            // range for the rules below.
            if (problemCode.ValidateValue.Length > 0)
            {
                // Upper-casing lets a lower-case code such as "s72" match the letter list.
                string firstCharacter = problemCode.Left(1).ToUpper(); 
                if (codes.Contains(firstCharacter))
                {
                    // The second and third characters are parsed as an integer, for example 98
                    // from "T98" and 72 from "S72".
                    int twoDigits = cCommonMethods.ParseInteger(problemCode.SubString(1, 2));
                    // Only the two range ends are bounded: "T99" gives 99, above 98, and fails,
                    // while any B to S code passes whatever its digits.
                    if ((firstCharacter == "A" && twoDigits < 0) || (firstCharacter == "T" && twoDigits > 98))
                    {
                        return false;
                    }

                    return true;
                }
            }
            return false;
        }

        /*
         Area: Most Responsible Condition
         Error Conditions:
        * (i) MainProblemPrefix is “7-External cause of injury” and MainProblemX does not exist between ‘A00’ and ‘T98’, and Main Problem X is not ‘U073’
        */
        public override void MainProblem_4454(IMessages messages, int occurrenceNumber, IFieldEdit mainProblemCode, IFieldEdit mainProblemPrefix)
        {
            bool check = false;
            bool isInRange = false;
            // Only prefix "7" makes the edit applicable; any other prefix falls through to the
            // not-applicable key.
            if (mainProblemPrefix.ValidateValue == "7")
            {
                check = true;
            }

            if (check)
            {
                // For example, "V01" fails the letter test and is not "U073", so a prefix-7 row
                // holding it raises 4454.
                isInRange = CheckIsInRangeA00T98(mainProblemCode) || mainProblemCode.ValidateValue == "U073";
            }

            if (check && !isInRange)
            {
                messages.Create("4454", mainProblemCode, mainProblemPrefix);
                return;
            }
            messages.AddNotApplicableMessageKey("4454");
        }

        /*
         Area: Most Responsible Condition
         Error Conditions:
        * (i) MainProblemPrefix is “7-External cause of injury” and MainProblemX exists between ‘A00’ and ‘T98’ or Main Problem X is ‘U073’ and
        * (ii) Ambulatory Module Level is not ED1, ED2 or CLT and
        * (iii) there are no problems in cluster x  where problem X = "U074"
        */
        public override void MainProblem_4455(IMessages messages, int occurrenceNumber, string ambulatoryModuleLevel, IFieldEdit mainProblemCode, IFieldEdit mainProblemPrefix, List<IFieldEdit> problemCodes)
        {
            // These module levels leave the rule without recording either an error or a
            // not-applicable key.
            if (ambulatoryModuleLevel == "ED1" || ambulatoryModuleLevel == "ED2" || ambulatoryModuleLevel == "CLT")
            {
                return;
            }

            bool check = false;
            if (mainProblemPrefix.ValidateValue == "7")
            {
                check = CheckIsInRangeA00T98(mainProblemCode) || mainProblemCode.ValidateValue == "U073";
            }

            bool hasChildClusterCodeSuppLife = false;
            if (check)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                   // Only occurrences after the first are searched, so a "U074" in occurrence 1
                   // does not satisfy the rule.
                   if (problemCode.OccurrenceNumber > 1 && problemCode.ValidateValue == "U074")
                    {
                        hasChildClusterCodeSuppLife = true;
                        break;
                    }
                }
            }

            // The error needs an in-range or "U073" main problem with prefix 7 and no later "U074"
            // anywhere in the cluster.
            if (check && !hasChildClusterCodeSuppLife)
            {
                messages.Create("4455", mainProblemCode, mainProblemPrefix);
                return;
            }

            messages.AddNotApplicableMessageKey("4455");
        }

        /*
         Area: Problem code
         Where
        * ProblemCodeOccurrenceNumber#1 ≥ “A00” and  ≤ “T98” or
        * exists “U073” and
        * Problem Code occurrence 2-25 where Problem X = “U74” & Problem Prefix = “7”
        */
        public override void ProblemCode_45a50_45i50(IMessages messages, int occurrenceNumber, string ambulatoryModuleLevel, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes)
        {
            if (ambulatoryModuleLevel == "ED1" || ambulatoryModuleLevel == "ED2" || ambulatoryModuleLevel == "CLT")
            {
                return;
            }

            // The occurrence number is not passed on; this rule always evaluates the whole cluster
            // at once.
            CheckProblemCode_45a50_45i50(messages, problemCodes, problemPrefixes);
        }

        private bool CheckProblemCode_45a50_45i50(IMessages messages, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes)
        {
            bool check = false;
            bool check2 = false;
            List<IFieldEdit> list = new List<IFieldEdit>();
            // The first later "U074" found becomes the head of the message's field list.
            foreach (IFieldEdit otherProblemCode in problemCodes)
            {
                if (otherProblemCode.OccurrenceNumber > 1 && otherProblemCode.ValidateValue == "U074")
                {
                    list.Add(otherProblemCode);
                    check = true;
                    break;
                }
            }
            if (check)
            {
                // Every scanned code is appended, so on an error the list holds the "U074" code
                // followed by all problem codes.
                foreach (IFieldEdit otherProblemCode2 in problemCodes)
                {
                    list.Add(otherProblemCode2);
                    if (CheckIsInRangeA00T98(otherProblemCode2) || otherProblemCode2.ValidateValue == "U073")
                    {
                        // The prefix is looked up by the code's occurrence number, so
                        // problemPrefixes must have an entry at each code's occurrence minus one.
                        if (problemPrefixes[otherProblemCode2.OccurrenceNumber - 1].ValidateValue == "7")
                        {
                            check2 = true;
                            break;
                        }
                    }
                }
                // The error fires when a later "U074" exists but no code is both in range or
                // "U073" and paired with prefix 7.
                if (!check2)
                {
                    messages.Create("45a50_45i50", list.ToArray());
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("45a50_45i50");
            return false;
        }


        /*
         Area: Problem code
         Where
        * OccurrenceNumber#1 ≥ “A00” and ≤ “T98” and ProblemPrefixOccurrenceNumber#1 = “7” or
        * “U073” and ProblemPrefixOccurrenceNumber#1 = “7” and
        * Problem Code occurrence greater than 1 where Problem X  = “U74”  and problem Prefix = 7
        */
        public override void ProblemCode_45a51_45i51(IMessages messages, int occurrenceNumber, string ambulatoryModuleLevel, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes)
        {
            if (ambulatoryModuleLevel == "ED1" || ambulatoryModuleLevel == "ED2" || ambulatoryModuleLevel == "CLT")
            {
                return;
            }

            // A single occurrence is checked only from 2 upward; occurrence 1 or a negative number
            // records nothing.
            if (occurrenceNumber > 1)
            {
                CheckProblemCode_45a51_45i51(messages, problemCodes[occurrenceNumber-1], problemPrefixes[occurrenceNumber-1], problemCodes, problemPrefixes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    // Occurrence 1 is skipped in the scan, and the first error ends it so only one
                    // 45a51_45i51 message is created.
                    if (problemCode.OccurrenceNumber > 1 && CheckProblemCode_45a51_45i51(messages, problemCodes[problemCode.OccurrenceNumber - 1], problemPrefixes[problemCode.OccurrenceNumber - 1], problemCodes, problemPrefixes))
                    {
                        return;
                    }
                }
            }
        }

        private bool CheckProblemCode_45a51_45i51(IMessages messages, IFieldEdit otherProblemCode, IFieldEdit otherProblemPrefix, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes)
        {
            bool check = false;
            // The occurrence qualifies only with prefix 7 and an in-range or "U073" code; then the
            // whole cluster is searched for a later "U074".
            if (otherProblemPrefix.ValidateValue == "7")
            {
                check = CheckIsInRangeA00T98(otherProblemCode) || otherProblemCode.ValidateValue == "U073";
            }

            bool hasChildClusterCodeSuppLife = false;
            if (check)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    // The occurrence being checked can itself be the "U074" that satisfies this
                    // search only if it is in range, which "U074" is not, so the match comes from
                    // another row.
                    if (problemCode.OccurrenceNumber > 1 && problemCode.ValidateValue == "U074")
                    {
                        hasChildClusterCodeSuppLife = true;
                        break;
                    }
                }
            }

            if (check && !hasChildClusterCodeSuppLife)
            {
                messages.Create("45a51_45i51", otherProblemCode, otherProblemPrefix);
                return true;
            }

            messages.AddNotApplicableMessageKey("45a51_45i51");
            return false;
        }

        /*
         Area: Problem code
         Where
       * OccurrenceNumber#1 ≥ “A00” and ≤ “T98” and ProblemPrefixOccurrenceNumber#1 = “7” or
       * “U073” and ProblemPrefixOccurrenceNumber#1 = “7” and
       * Problem Code occurrence greater than 1 where ProblemXOccurrence#1 = “U74”  and Problem Prefix = 7. 
        */
        public override void ProblemCode_45a52_45i52(IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes)
        {
            // Unlike the 45a51 rule, no module level test is applied here, so ED1, ED2 and CLT
            // records are also checked.
            if (occurrenceNumber > 1)
            {
                CheckProblemCode_45a52_45i52(messages, problemCodes[occurrenceNumber-1], problemPrefixes[occurrenceNumber-1], problemCodes, problemPrefixes);
                return;
            }
    
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (problemCode.OccurrenceNumber > 1 && CheckProblemCode_45a52_45i52(messages, problemCode, problemPrefixes[problemCode.OccurrenceNumber - 1], problemCodes, problemPrefixes))
                    {
                        return;
                    }
                }
            }
        }

        private bool CheckProblemCode_45a52_45i52(IMessages messages, IFieldEdit problemCode, IFieldEdit problemPrefix, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes)
        {
            bool check = false;
            bool check2 = false;
            // Without prefix 7 the in-range test is not run and the rule is not applicable.
            if (problemPrefix.ValidateValue == "7")
            {
                check = true;
            }
            if (check)
            {
                check2 = CheckIsInRangeA00T98(problemCode) || problemCode.ValidateValue == "U073";
            }
            // For example, occurrence 3 with prefix "7" and code "W19" is outside A to T and not
            // "U073", so it raises 45a52_45i52.
            if (check && !check2)
            {
                messages.Create("45a52_45i52", problemCode, problemPrefix);
                return true;
            }
            messages.AddNotApplicableMessageKey("45a52_45i52");
            return false;
        }
    }
}
