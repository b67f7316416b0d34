/*
 * Applies a set of ambulatory care record rules by overriding rule methods inherited from
 * NACRS_EditMethods2014, and also inherits every rule it does not override. Each rule either
 * creates a message through IMessages.Create or records the rule's key through
 * AddNotApplicableMessageKey. Rules over repeating fields share one shape: a public method checks
 * only the given 1-based occurrence when the number is positive, or walks the list when it is zero
 * and stops at the first occurrence its private Check method flags; the bool from Check reports
 * whether a message was created. Sibling lists are indexed by the driving field's OccurrenceNumber
 * minus one, so callers must pass lists aligned by occurrence. Many rules first test the module
 * level, care group, reporting province or project number, and the class adds no fields of its
 * own.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Inherits all rules it does not override from NACRS_EditMethods2014; three overrides here
    /// have empty bodies, so for those rules this class records neither a message nor a
    /// not-applicable key.
    /// </summary>
    public class NACRS_EditMethods2015 : NACRS_EditMethods2014
    {
        /// <summary>
        /// Only hands the cached look-ups to the base constructor; being internal, it can be called
        /// only from inside this assembly.
        /// </summary>
        internal NACRS_EditMethods2015(CachedLookUps cachedLookUps) : base(cachedLookUps) { }

        /// <summary>
        /// Runs rule 45a19 on one problem code when occurrenceNumber is positive (1 reads index 0),
        /// or on each code in turn when it is zero, stopping once a check creates a message; a
        /// negative number does nothing. The check's verdict depends on the whole list rather than
        /// on the element passed in, so in loop mode the first element already decides whether the
        /// rule fires.
        /// </summary>
        public override void ProblemCode_45a19(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                // A positive occurrence greater than the list's count makes the List indexer throw
                // ArgumentOutOfRangeException, so callers must keep occurrenceNumber within the
                // list.
                CheckProblemCode_45a19(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    // True means a message was created, and breaking keeps the rule to one message
                    // per call; each earlier passing element has already called
                    // AddNotApplicableMessageKey once.
                    if (CheckProblemCode_45a19(messages, ambulatoryModuleLevel, problemCode, problemCodes))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Fires when the list holds at least one code whose Left(3) is in the set below and at
        /// least one whose Left(4) is R730 or R739; module levels ED1, ED2 and CLT never fire.
        /// </summary>
        private bool CheckProblemCode_45a19(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            // The set is rebuilt on every call and matched with the default case-sensitive string
            // comparison.
            HashSet<string> psychiatricIllnessCodes = new HashSet<string> { "E10", "E11", "E12", "E13", "E14" };
            int psychiatricCodeCount = 0;
            int alcoholIntoxicationCodeCount = 0;
            // Collects every matching code from both tests in list order, so the message can
            // reference each field that contributed to the match.
            List<IFieldEdit> minMatchProblemCodes = new List<IFieldEdit>();

            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                foreach (IFieldEdit tempProblemCode in problemCodes)
                {
                    // Only the first three characters are compared, so any longer code with a
                    // prefix in the set counts.
                    if (psychiatricIllnessCodes.Contains(tempProblemCode.Left(3)))
                    {
                        psychiatricCodeCount++;
                        minMatchProblemCodes.Add(tempProblemCode);
                    }

                    // A code cannot satisfy both tests, because its first three characters cannot
                    // be both in the set and R73, so each code is added to the list at most once.
                    if (tempProblemCode.Left(4) == "R730" || tempProblemCode.Left(4) == "R739")
                    {
                        alcoholIntoxicationCodeCount++;
                        minMatchProblemCodes.Add(tempProblemCode);
                    }

                }

                // Both counts must be non-zero: codes E119 and R739 give counts 1 and 1 and fire,
                // while E119 alone gives 1 and 0 and falls through.
                if (psychiatricCodeCount > 0 && alcoholIntoxicationCodeCount > 0)
                {
                    // Passes every collected code as the message's fields; with two codes from the
                    // set and one R730 code the message references three fields.
                    messages.Create("45a19_2015", minMatchProblemCodes.ToArray());
                    return true;
                }
            }
            // Reached both for an exempt module level and when either count is zero.
            messages.AddNotApplicableMessageKey("45a19_2015");
            return false;
        }

        /// <summary>
        /// Runs rule 4510 on one 1-based problem code when occurrenceNumber is positive, or on each
        /// code when it is zero until the first one that creates a message.
        /// </summary>
        public override void ProblemCode_4510(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_4510(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (CheckProblemCode_4510(messages, ambulatoryModuleLevel, problemCode, problemCodes))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Fires for a qualifying problem code when no other code in the list starts with V, W or
        /// X, or with Y and a numeric part from 0 to 98; module levels ED1, ED2 and CLT never fire.
        /// </summary>
        private bool CheckProblemCode_4510(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            // Three-character codes that qualify regardless of their first letter, matched against
            // Left(3).
            HashSet<string> badInjuryExceptionToS = new HashSet<string> { "E89", "G97", "H59", "H95", "I97", "J95", "K91", "M96", "N99" };

            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                string problemCode3 = problemCode.Left(3);
                string problemCodeLeft1 = problemCode.Left(1);
                // The numeric part is used only for the T range test below.
                int problemCodeSubs12AsInteger = cCommonMethods.ParseInteger(problemCode.SubString(1, 2));

                // && binds tighter than ||, so a code qualifies when it starts with S, or starts
                // with T and has a numeric part of 98 or less, or has a Left(3) in the set; a T
                // code with numeric part 99 does not qualify, while any S code does.
                if (problemCodeLeft1 == "S" || problemCodeLeft1 == "T" && problemCodeSubs12AsInteger <= 98 || badInjuryExceptionToS.Contains(problemCode3))
                {
                    bool externalLocationFound = false;

                    foreach (IFieldEdit tempProblemCode in problemCodes)
                    {
                        // Compares occurrence numbers rather than references so the code under
                        // test is not counted as its own partner; two entries sharing an
                        // occurrence number would skip each other as well.
                        if (problemCode.OccurrenceNumber != tempProblemCode.OccurrenceNumber)
                        {
                            string tempProblemCodeLeft1 = tempProblemCode.Left(1);
                            // Parsed with ParseIntegerNegative; together with the >= 0 bound
                            // below, only Y codes with numeric parts from 0 to 98 count as
                            // partners.
                            int tempProblemCodeSubs12AsInteger = cCommonMethods.ParseIntegerNegative(tempProblemCode.SubString(1, 2));

                            // Any V, W or X code is enough, but a Y code counts only in range; a Y
                            // code with numeric part 99 lets the search continue.
                            if (tempProblemCodeLeft1 == "V" ||
                                tempProblemCodeLeft1 == "W" ||
                                tempProblemCodeLeft1 == "X" ||
                                (tempProblemCodeLeft1 == "Y" && tempProblemCodeSubs12AsInteger >= 0 && tempProblemCodeSubs12AsInteger <= 98)
                                )
                            {
                                externalLocationFound = true;
                                break;
                            }
                        }

                    }
                    // Only a qualifying code with no partner fires; a code that does not qualify,
                    // or one that has a partner, falls through to the not-applicable key.
                    if (!externalLocationFound)
                    {
                        messages.Create("4510", problemCode);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("4510");
            return false;
        }

        /// <summary>
        /// Runs rule 53a02 on one 1-based anaesthetic technique when occurrenceNumber is positive,
        /// or on each one when it is zero until the first flagged value.
        /// </summary>
        public override void AnaestheticTechnique_53a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> anaestheticTechniques)
        {
            if (occurrenceNumber > 0)
            {
                CheckAnaestheticTechnique_53a02(messages, ambulatoryModuleLevel, anaestheticTechniques[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit anaestheticTechnique in anaestheticTechniques)
                {
                    if (CheckAnaestheticTechnique_53a02(messages, ambulatoryModuleLevel, anaestheticTechnique))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Fires for a non-empty anaesthetic technique that is not one of the twelve values in the
        /// set; empty values pass, and module levels ED1 and ED2 never fire, while CLT is not
        /// exempt in this rule.
        /// </summary>
        private bool CheckAnaestheticTechnique_53a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit anaestheticTechnique)
        {
            HashSet<string> anaestheticValues = new HashSet<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "U", "C" };

            // HashSet lookup is exact and case-sensitive, so a lower-case u fires, and so does a
            // two-character value such as 10.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && anaestheticTechnique.ValidateValue.Length > 0 && anaestheticValues.Contains(anaestheticTechnique.ValidateValue) == false)
            {
                messages.Create("53a02", anaestheticTechnique);
                return true;
            }

            messages.AddNotApplicableMessageKey("53a02");
            return false;
        }

        /// <summary>
        /// Rule 10905 reads its four fields from the module by key rather than taking them as
        /// parameters, and fires only for a CL record type whose FK30031 field is 31, whose FK30704
        /// value does not start with Z53 and whose FK30804 value is empty.
        /// </summary>
        public override void MainInterventionStartDate_10905(IMessages messages, IModule module)
        {
            // The record type comes from the module's record element by
            // eRecordSettingKey.RecordType and is compared with RecordTypes.CL.
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Each field is fetched at occurrence 1, so only the first occurrence of each takes
            // part in this rule.
            IFieldEdit mip = module.GetFieldEdit("FK30804", 1);
            IFieldEdit injuryProblemCode = module.GetFieldEdit("FK30704", 1);
            IFieldEdit genericStatusAttribute = module.GetFieldEdit("FK30405", 1);
            IFieldEdit encounterModule = module.GetFieldEdit("FK30031", 1);

            if ((recordType == RecordTypes.CL) &&
                (encounterModule.ValidateValue == "31") &&
                (injuryProblemCode.Left(3) != "Z53") &&
                (mip.ValidateValue.Length == 0))
            {
                // The generic status attribute is included in the message's field list, although
                // no condition tests its value.
                messages.Create("10905_2015", injuryProblemCode, mip, genericStatusAttribute, encounterModule);
            }
            else
            {
                messages.AddNotApplicableMessageKey("10905_2015");
            }
        }

        /// <summary>
        /// Rule 12308 compares the clinical decision unit entry with the disposition using
        /// DateDiffCompare; levels DS, CL and CLT never fire, and every call records either the
        /// message or the not-applicable key.
        /// </summary>
        public override void ClinicalDecisionUnitDateIn_12308(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateIn, IFieldEdit clinicalDecisionUnitTimeIn, IFieldEdit dispositionDate, IFieldEdit dispositionTime)
        {
            bool isUnknownTime = false;
            bool earlierDateTime = false;

            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // 99:99 in either time field switches the rule to a date-only comparison.
                if (clinicalDecisionUnitTimeIn.ValidateValue == "99:99" || dispositionTime.ValidateValue == "99:99")
                {
                    isUnknownTime = true;
                }

                if (isUnknownTime)
                {
                    // This branch does not check that the dates are present, and its strict < 0
                    // means equal dates do not fire.
                    if (cCommonMethods.DateDiffCompare(clinicalDecisionUnitDateIn.ValidateValue, dispositionDate.ValidateValue) < 0)
                    {
                        earlierDateTime = true;
                    }
                }
                else if (clinicalDecisionUnitDateIn.ValidateValue.Length > 0 && clinicalDecisionUnitTimeIn.ValidateValue.Length > 0
                      && dispositionDate.ValidateValue.Length > 0 && dispositionTime.ValidateValue.Length > 0
                      && cCommonMethods.DateDiffCompare(clinicalDecisionUnitDateIn.ValidateValue + " " + clinicalDecisionUnitTimeIn.ValidateValue, dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue) <= 0)
                {
                    // Reached only when all four values are present and the date and time of each
                    // side, joined with a space, compare at or below zero; the same date and time
                    // on both sides gives 0 and fires here, whereas the unknown-time branch needs
                    // a strictly negative date result.
                    earlierDateTime = true;
                }
            }

            // A single flag picks exactly one outcome: the message with all four fields, or the
            // not-applicable key.
            if (earlierDateTime)
            {
                messages.Create("12308", clinicalDecisionUnitDateIn, clinicalDecisionUnitTimeIn, dispositionDate, dispositionTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("12308");
            }
        }

        /// <summary>
        /// Empty override: for rule 12504 this class creates no message and records no
        /// not-applicable key.
        /// </summary>
        public override void ClinicalDecisionUnitDateOut_12504(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitDateOut, IFieldEdit clinicalDecisionUnitTimeOut, IFieldEdit dispositionDate, IFieldEdit dispositionTime, IFieldEdit visitDisposition)
        { }

        /// <summary>
        /// Runs rule 146a12 on pairs of project number and project field 1; in loop mode the field
        /// is picked by the project number's OccurrenceNumber, so both lists must be aligned by
        /// occurrence.
        /// </summary>
        public override void ProjectField1_146a12(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields1)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField1_146a12(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields1[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Indexing by OccurrenceNumber - 1 assumes occurrence numbers start at 1 and
                    // never exceed the count of projectFields1.
                    if (CheckProjectField1_146a12(messages, ambulatoryModuleLevel, projectNumber, projectFields1[projectNumber.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// For module level ED3 with project number 340, project field 1 must be Y, N or P; any
        /// other value, including an empty one, fires.
        /// </summary>
        private bool CheckProjectField1_146a12(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField1)
        {
            // Every other level or project number records the not-applicable key, so only this one
            // project is validated.
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                if (projectField1.ValidateValue != "Y" && projectField1.ValidateValue != "N" && projectField1.ValidateValue != "P")
                {
                    messages.Create("146a12", projectNumber, projectField1);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("146a12");
            return false;
        }

        /// <summary>
        /// Runs format rule 146a14 over project field 1 on its own, one 1-based occurrence or each
        /// occurrence until the first flagged one; it has no project number or module-level test.
        /// </summary>
        public override void ProjectField1_146a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField1s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField1_146a14(messages, projectField1s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField1 in projectField1s)
                {
                    if (CheckProjectField1_146a14(messages, projectField1))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Fires for a non-empty value that cCommonMethods judges to be neither upper-case letters
        /// nor a number, while blank values pass; project fields 2 to 24 each repeat this test
        /// under their own key.
        /// </summary>
        private bool CheckProjectField1_146a14(IMessages messages, IFieldEdit projectField1)
        {

            if (projectField1.ValidateValue.Length > 0)
            {
                // Both helpers must reject the value for the rule to fire, so a value accepted by
                // either one passes.
                if (!cCommonMethods.IsAlphaUpper(projectField1.ValidateValue) && !cCommonMethods.IsNumber(projectField1.ValidateValue))
                {
                    messages.Create("146a14", projectField1);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("146a14");
            return false;
        }

        /// <summary>
        /// Runs rule 147a07 on pairs of project number and project field 2 that are aligned by
        /// occurrence.
        /// </summary>
        public override void ProjectField2_147a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField2_147a07(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields2[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField2_147a07(messages, ambulatoryModuleLevel, projectNumber, projectFields2[projectNumber.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Same ED3 and 340 test as 146a12, but project field 2 allows only Y or N, so P or an
        /// empty value fires here.
        /// </summary>
        private bool CheckProjectField2_147a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField2)
        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                if (projectField2.ValidateValue != "Y" && projectField2.ValidateValue != "N")
                {
                    messages.Create("147a07", projectNumber, projectField2);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("147a07");
            return false;
        }

        /// <summary>
        /// Runs format rule 147a14 over project field 2, one 1-based occurrence or each occurrence
        /// until the first flagged one.
        /// </summary>
        public override void ProjectField2_147a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField2s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField2_147a14(messages, projectField2s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField2 in projectField2s)
                {
                    if (CheckProjectField2_147a14(messages, projectField2))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 2 under key 147a14: a non-empty value rejected by both
        /// IsAlphaUpper and IsNumber fires.
        /// </summary>
        private bool CheckProjectField2_147a14(IMessages messages, IFieldEdit projectField2)
        {

            if (projectField2.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField2.ValidateValue) && !cCommonMethods.IsNumber(projectField2.ValidateValue))
                {
                    messages.Create("147a14", projectField2);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("147a14");
            return false;
        }

        /// <summary>
        /// Runs rule 148a13 on pairs of project number and project field 3 that are aligned by
        /// occurrence.
        /// </summary>
        public override void ProjectField3_148a13(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_148a13(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields3[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField3_148a13(messages, ambulatoryModuleLevel, projectNumber, projectFields3[projectNumber.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Under the ED3 and 340 test, project field 3 must be one of the five values in the set;
        /// an empty value is not in the set and fires.
        /// </summary>
        private bool CheckProjectField3_148a13(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField3)
        {
            // Exact, case-sensitive lookup, so a lower-case y fires.
            HashSet<string> values = new HashSet<string> { "Y", "N", "P", "X", "8" };
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                if (values.Contains(projectField3.ValidateValue) == false)
                {
                    messages.Create("148a13", projectNumber, projectField3);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("148a13");
            return false;
        }

        /// <summary>
        /// Runs format rule 148a14 over project field 3 occurrences.
        /// </summary>
        public override void ProjectField3_148a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_148a14(messages, projectField3s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField3 in projectField3s)
                {
                    if (CheckProjectField3_148a14(messages, projectField3))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 3 under key 148a14; blank values pass.
        /// </summary>
        private bool CheckProjectField3_148a14(IMessages messages, IFieldEdit projectField3)
        {

            if (projectField3.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField3.ValidateValue) && !cCommonMethods.IsNumber(projectField3.ValidateValue))
                {
                    messages.Create("148a14", projectField3);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("148a14");
            return false;
        }

        /// <summary>
        /// Runs rule 149a06, which needs project fields 3, 4 and 5 and the project number from the
        /// same occurrence; loop mode walks project field 4 and indexes the other three lists by
        /// its OccurrenceNumber.
        /// </summary>
        public override void ProjectField4_149a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField4_149a06(messages, ambulatoryModuleLevel, projectField4s[occurrenceNumber - 1], projectField3s[occurrenceNumber - 1], projectField5s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField4 in projectField4s)
                {
                    if (CheckProjectField4_149a06(messages, ambulatoryModuleLevel, projectField4, projectField3s[projectField4.OccurrenceNumber - 1], projectField5s[projectField4.OccurrenceNumber - 1], projectNumbers[projectField4.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Under the ED3 and 340 test, and only when project field 3 is Y or P, project fields 4
        /// and 5 are read as the two digits of one number that must be from 1 to 12, or exactly 88
        /// or 99.
        /// </summary>
        private bool CheckProjectField4_149a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField4, IFieldEdit projectField3, IFieldEdit projectField5, IFieldEdit projectNumber)
        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                // These locals are aliases of the parameters and read the same IFieldEdit objects.
                IFieldEdit project1_ER03 = projectField3;
                IFieldEdit pf4 = projectField4;
                IFieldEdit pf5 = projectField5;
                // Field 4 comes before field 5 in the joined string, so 0 and 7 give 7, 1 and 3
                // give 13, and 8 and 8 give 88; the number is parsed even when field 3 then rules
                // the check out.
                int pf45Value = cCommonMethods.ParseInteger(projectField4.ValidateValue + projectField5.ValidateValue);

                if (project1_ER03.ValidateValue == "Y" || project1_ER03.ValidateValue == "P")
                {
                    // Worked cases: 7 passes, 13 fires because it is above 12 and is neither 88
                    // nor 99, 0 fires because it is below 1, and 99 passes; an empty field 4 or 5
                    // fires before the number is looked at.
                    if (pf4.ValidateValue == "" || pf5.ValidateValue == "" || pf45Value < 1 || (pf45Value > 12 && pf45Value != 88 && pf45Value != 99))
                    {
                        // The message references the project number, field 3 and both halves of
                        // the number.
                        messages.Create("149a06", projectNumber, projectField3, projectField4, projectField5);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("149a06");
            return false;
        }

        /// <summary>
        /// Runs format rule 149a14 over project field 4 occurrences.
        /// </summary>
        public override void ProjectField4_149a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField4s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField4_149a14(messages, projectField4s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField4 in projectField4s)
                {
                    if (CheckProjectField4_149a14(messages, projectField4))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 4 under key 149a14; it runs with no module or project
        /// test.
        /// </summary>
        private bool CheckProjectField4_149a14(IMessages messages, IFieldEdit projectField4)
        {

            if (projectField4.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField4.ValidateValue) && !cCommonMethods.IsNumber(projectField4.ValidateValue))
                {
                    messages.Create("149a14", projectField4);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("149a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 150a14 over project field 5 occurrences.
        /// </summary>
        public override void ProjectField5_150a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField5s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField5_150a14(messages, projectField5s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField5 in projectField5s)
                {
                    if (CheckProjectField5_150a14(messages, projectField5))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 5 under key 150a14; a non-empty value rejected by both
        /// helpers fires.
        /// </summary>
        private bool CheckProjectField5_150a14(IMessages messages, IFieldEdit projectField5)
        {

            if (projectField5.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField5.ValidateValue) && !cCommonMethods.IsNumber(projectField5.ValidateValue))
                {
                    messages.Create("150a14", projectField5);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("150a14");
            return false;
        }

        /// <summary>
        /// Runs rule 151a12, taking project fields 3 and 7 and the project number from the
        /// occurrence of each project field 6.
        /// </summary>
        public override void ProjectField6_151a12(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField6_151a12(messages, ambulatoryModuleLevel, projectField6s[occurrenceNumber - 1], projectField3s[occurrenceNumber - 1], projectField7s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField6 in projectField6s)
                {
                    if (CheckProjectField6_151a12(messages, ambulatoryModuleLevel, projectField6, projectField3s[projectField6.OccurrenceNumber - 1], projectField7s[projectField6.OccurrenceNumber - 1], projectNumbers[projectField6.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Same shape as 149a06: fields 6 and 7 form a number that must be from 1 to 31, or 88 or
        /// 99, whenever field 3 is Y or P under the ED3 and 340 test.
        /// </summary>
        private bool CheckProjectField6_151a12(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField6, IFieldEdit projectField3, IFieldEdit projectField7, IFieldEdit projectNumber)
        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                IFieldEdit project1_ER03 = projectField3;
                IFieldEdit pf6 = projectField6;
                IFieldEdit pf7 = projectField7;
                // 3 and 1 give 31 and pass, 3 and 2 give 32 and fire, and 0 and 0 give 0, which
                // fires because the lower bound is 1.
                int pf67Value = cCommonMethods.ParseInteger(pf6.ValidateValue + pf7.ValidateValue);

                if (project1_ER03.ValidateValue == "Y" || project1_ER03.ValidateValue == "P")
                {
                    if (pf6.ValidateValue == "" || pf7.ValidateValue == "" || pf67Value < 1 || (pf67Value > 31 && pf67Value != 88 && pf67Value != 99))
                    {
                        messages.Create("151a12", projectNumber, projectField3, projectField6, projectField7);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("151a12");
            return false;
        }

        /// <summary>
        /// Runs format rule 151a14 over project field 6 occurrences.
        /// </summary>
        public override void ProjectField6_151a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField6s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField6_151a14(messages, projectField6s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField6 in projectField6s)
                {
                    if (CheckProjectField6_151a14(messages, projectField6))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 6 under key 151a14; blank values pass.
        /// </summary>
        private bool CheckProjectField6_151a14(IMessages messages, IFieldEdit projectField6)
        {

            if (projectField6.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField6.ValidateValue) && !cCommonMethods.IsNumber(projectField6.ValidateValue))
                {
                    messages.Create("151a14", projectField6);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("151a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 152a14 over project field 7 occurrences.
        /// </summary>
        public override void ProjectField7_152a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField7s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField7_152a14(messages, projectField7s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField7 in projectField7s)
                {
                    if (CheckProjectField7_152a14(messages, projectField7))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 7 under key 152a14; a non-empty value rejected by both
        /// helpers fires.
        /// </summary>
        private bool CheckProjectField7_152a14(IMessages messages, IFieldEdit projectField7)
        {

            if (projectField7.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField7.ValidateValue) && !cCommonMethods.IsNumber(projectField7.ValidateValue))
                {
                    messages.Create("152a14", projectField7);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("152a14");
            return false;
        }

        /// <summary>
        /// Runs rule 153a12, taking project fields 3 and 9 and the project number from the
        /// occurrence of each project field 8.
        /// </summary>
        public override void ProjectField8_153a12(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField8_153a12(messages, ambulatoryModuleLevel, projectField8s[occurrenceNumber - 1], projectField3s[occurrenceNumber - 1], projectField9s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField8 in projectField8s)
                {
                    if (CheckProjectField8_153a12(messages, ambulatoryModuleLevel, projectField8, projectField3s[projectField8.OccurrenceNumber - 1], projectField9s[projectField8.OccurrenceNumber - 1], projectNumbers[projectField8.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Fields 8 and 9 form a number from 0 to 23, or 88 or 99, whenever field 3 is Y or P;
        /// unlike 149a06 and 151a12, zero is accepted.
        /// </summary>
        private bool CheckProjectField8_153a12(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField8, IFieldEdit projectField3, IFieldEdit projectField9, IFieldEdit projectNumber)
        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                IFieldEdit project1_ER03 = projectField3;
                IFieldEdit pf8 = projectField8;
                IFieldEdit pf9 = projectField9;
                // Parsed with ParseIntegerNegative and bounded below at 0: 0 and 0 give 0 and
                // pass, 2 and 3 give 23 and pass, 2 and 4 give 24 and fire.
                int pf89Value = cCommonMethods.ParseIntegerNegative(projectField8.ValidateValue + projectField9.ValidateValue);

                if (project1_ER03.ValidateValue == "Y" || project1_ER03.ValidateValue == "P")
                {
                    if (pf8.ValidateValue == "" || pf9.ValidateValue == "" || pf89Value < 0 || (pf89Value > 23 && pf89Value != 88 && pf89Value != 99))
                    {
                        messages.Create("153a12", projectNumber, projectField3, projectField8, projectField9);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("153a12");
            return false;
        }

        /// <summary>
        /// Runs format rule 153a14 over project field 8 occurrences.
        /// </summary>
        public override void ProjectField8_153a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField8s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField8_153a14(messages, projectField8s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField8 in projectField8s)
                {
                    if (CheckProjectField8_153a14(messages, projectField8))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 8 under key 153a14; blank values pass.
        /// </summary>
        private bool CheckProjectField8_153a14(IMessages messages, IFieldEdit projectField8)
        {

            if (projectField8.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField8.ValidateValue) && !cCommonMethods.IsNumber(projectField8.ValidateValue))
                {
                    messages.Create("153a14", projectField8);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("153a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 154a14 over project field 9 occurrences.
        /// </summary>
        public override void ProjectField9_154a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField9s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField9_154a14(messages, projectField9s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField9 in projectField9s)
                {
                    if (CheckProjectField9_154a14(messages, projectField9))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 9 under key 154a14; a non-empty value rejected by both
        /// helpers fires.
        /// </summary>
        private bool CheckProjectField9_154a14(IMessages messages, IFieldEdit projectField9)
        {

            if (projectField9.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField9.ValidateValue) && !cCommonMethods.IsNumber(projectField9.ValidateValue))
                {
                    messages.Create("154a14", projectField9);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("154a14");
            return false;
        }

        /// <summary>
        /// Runs rule 155a07, taking project fields 3 and 11 and the project number from the
        /// occurrence of each project field 10.
        /// </summary>
        public override void ProjectField10_155a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField10s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField11s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField10_155a07(messages, ambulatoryModuleLevel, projectField10s[occurrenceNumber - 1], projectField3s[occurrenceNumber - 1], projectField11s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField10 in projectField10s)
                {
                    if (CheckProjectField10_155a07(messages, ambulatoryModuleLevel, projectField10, projectField3s[projectField10.OccurrenceNumber - 1], projectField11s[projectField10.OccurrenceNumber - 1], projectNumbers[projectField10.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Fields 10 and 11 form a number from 0 to 59, or 88 or 99, whenever field 3 is Y or P
        /// under the ED3 and 340 test.
        /// </summary>
        private bool CheckProjectField10_155a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField10, IFieldEdit projectField3, IFieldEdit projectField11, IFieldEdit projectNumber)
        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                IFieldEdit project1_ER03 = projectField3;
                IFieldEdit pf10 = projectField10;
                IFieldEdit pf11 = projectField11;
                // 5 and 9 give 59 and pass, 6 and 0 give 60 and fire, and 8 and 8 give 88 and
                // pass.
                int pf10_11Value = cCommonMethods.ParseIntegerNegative(pf10.ValidateValue + pf11.ValidateValue);

                if (project1_ER03.ValidateValue == "Y" || project1_ER03.ValidateValue == "P")
                {
                    if (pf10.ValidateValue == "" || pf11.ValidateValue == "" || pf10_11Value < 0 || (pf10_11Value > 59 && pf10_11Value != 88 && pf10_11Value != 99))
                    {
                        // Unlike its sibling rules, this message lists field 3 and the two number
                        // fields but not the project number.
                        messages.Create("155a07", project1_ER03, pf10, pf11);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("155a07");
            return false;
        }

        /// <summary>
        /// Runs format rule 155a14 over project field 10 occurrences.
        /// </summary>
        public override void ProjectField10_155a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField10s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField10_155a14(messages, projectField10s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField10 in projectField10s)
                {
                    if (CheckProjectField10_155a14(messages, projectField10))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 10 under key 155a14; blank values pass.
        /// </summary>
        private bool CheckProjectField10_155a14(IMessages messages, IFieldEdit projectField10)
        {

            if (projectField10.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField10.ValidateValue) && !cCommonMethods.IsNumber(projectField10.ValidateValue))
                {
                    messages.Create("155a14", projectField10);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("155a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 156a14 over project field 11 occurrences.
        /// </summary>
        public override void ProjectField11_156a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField11s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField11_156a14(messages, projectField11s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField11 in projectField11s)
                {
                    if (CheckProjectField11_156a14(messages, projectField11))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 11 under key 156a14; a non-empty value rejected by both
        /// helpers fires.
        /// </summary>
        private bool CheckProjectField11_156a14(IMessages messages, IFieldEdit projectField11)
        {

            if (projectField11.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField11.ValidateValue) && !cCommonMethods.IsNumber(projectField11.ValidateValue))
                {
                    messages.Create("156a14", projectField11);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("156a14");
            return false;
        }

        /// <summary>
        /// Runs rule 157a06; loop mode walks project field 12 and picks the project number at the
        /// same occurrence.
        /// </summary>
        public override void ProjectField12_157a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField12_157a06(messages, ambulatoryModuleLevel, projectField12s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField12 in projectField12s)
                {
                    if (CheckProjectField12_157a06(messages, ambulatoryModuleLevel, projectField12, projectNumbers[projectField12.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Under the ED3 and 340 test, project field 12 must be Y, N, 8 or 9; an empty value fires.
        /// </summary>
        private bool CheckProjectField12_157a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField12, IFieldEdit projectNumber)

        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                if (projectField12.ValidateValue != "Y" && projectField12.ValidateValue != "N" && projectField12.ValidateValue != "8" && projectField12.ValidateValue != "9")
                {
                    messages.Create("157a06", projectNumber, projectField12);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("157a06");
            return false;

        }

        /// <summary>
        /// Runs rule 157a07 per occurrence of project field 12; the single visit disposition is
        /// shared by every occurrence.
        /// </summary>
        public override void ProjectField12_157a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers, IFieldEdit visitDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField12_157a07(messages, ambulatoryModuleLevel, projectField12s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], visitDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField12 in projectField12s)
                {
                    if (CheckProjectField12_157a07(messages, ambulatoryModuleLevel, projectField12, projectNumbers[projectField12.OccurrenceNumber - 1], visitDisposition))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Under the ED3 and 340 test, a visit disposition of 10 or 11 requires project field 12 to
        /// be exactly 8; other dispositions record the not-applicable key. Because the disposition
        /// is shared, loop mode fires on the first occurrence with project number 340 whose field
        /// 12 is not 8.
        /// </summary>
        private bool CheckProjectField12_157a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField12, IFieldEdit projectNumber, IFieldEdit visitDisposition)

        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                if (visitDisposition.ValidateValue == "10" || visitDisposition.ValidateValue == "11")
                {
                    if (projectField12.ValidateValue != "8")
                    {
                        messages.Create("157a07", projectNumber, projectField12, visitDisposition);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("157a07");
            return false;

        }

        /// <summary>
        /// Runs format rule 157a14 over project field 12 occurrences.
        /// </summary>
        public override void ProjectField12_157a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField12_157a14(messages, projectField12s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField12 in projectField12s)
                {
                    if (CheckProjectField12_157a14(messages, projectField12))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 12 under key 157a14; blank values pass.
        /// </summary>
        private bool CheckProjectField12_157a14(IMessages messages, IFieldEdit projectField12)
        {

            if (projectField12.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField12.ValidateValue) && !cCommonMethods.IsNumber(projectField12.ValidateValue))
                {
                    messages.Create("157a14", projectField12);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("157a14");
            return false;
        }
        /// <summary>
        /// Runs rule 158a06 using project field lists 13 to 20 and the project numbers; loop mode
        /// walks field 13 and indexes the other eight lists by its OccurrenceNumber, so all nine
        /// must hold that occurrence.
        /// </summary>
        public override void ProjectField13_158a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField13_158a06(messages, ambulatoryModuleLevel, projectField13s[occurrenceNumber - 1], projectField14s[occurrenceNumber - 1], projectField15s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField17s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField13 in projectField13s)
                {
                    if (CheckProjectField13_158a06(messages, ambulatoryModuleLevel, projectField13, projectField14s[projectField13.OccurrenceNumber - 1], projectField15s[projectField13.OccurrenceNumber - 1], projectField16s[projectField13.OccurrenceNumber - 1], projectField17s[projectField13.OccurrenceNumber - 1], projectField18s[projectField13.OccurrenceNumber - 1], projectField19s[projectField13.OccurrenceNumber - 1], projectField20s[projectField13.OccurrenceNumber - 1], projectNumbers[projectField13.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Under the ED3 and 340 test, fields 13 to 20 must all be present and together form a
        /// string that cCommonMethods.IsDateUnknownMB accepts.
        /// </summary>
        private bool CheckProjectField13_158a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectNumber)
        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                IFieldEdit pf13 = projectField13;
                IFieldEdit pf14 = projectField14;
                IFieldEdit pf15 = projectField15;
                IFieldEdit pf16 = projectField16;
                IFieldEdit pf17 = projectField17;
                IFieldEdit pf18 = projectField18;
                IFieldEdit pf19 = projectField19;
                IFieldEdit pf20 = projectField20;
                // Joins fields 13 to 16, a slash, 17 and 18, a slash, and 19 and 20, so single
                // characters d1 to d8 give d1d2d3d4/d5d6/d7d8.
                string fullDateString = pf13.ValidateValue + pf14.ValidateValue + pf15.ValidateValue + pf16.ValidateValue + "/" + pf17.ValidateValue + pf18.ValidateValue + "/" + pf19.ValidateValue + pf20.ValidateValue;

                // || short-circuits, so IsDateUnknownMB runs only once all eight fields are
                // non-empty, and any empty field fires.
                if (pf13.ValidateValue == "" || pf14.ValidateValue == "" || pf15.ValidateValue == "" || pf16.ValidateValue == "" || pf17.ValidateValue == "" || pf18.ValidateValue == "" || pf19.ValidateValue == "" || pf20.ValidateValue == "" || !cCommonMethods.IsDateUnknownMB(fullDateString))
                {
                    messages.Create("158a06", projectNumber, projectField13, projectField14, projectField15, projectField16, projectField17, projectField18, projectField19, projectField20);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("158a06");
            return false;
        }
        /// <summary>
        /// Runs rule 158a07 with the same nine aligned lists as 158a06 plus one disposition date
        /// shared by every occurrence.
        /// </summary>
        public override void ProjectField13_158a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectNumbers, IFieldEdit dispositionDate)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField13_158a07(messages, ambulatoryModuleLevel, projectField13s[occurrenceNumber - 1], projectField14s[occurrenceNumber - 1], projectField15s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField17s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], dispositionDate);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField13 in projectField13s)
                {
                    if (CheckProjectField13_158a07(messages, ambulatoryModuleLevel, projectField13, projectField14s[projectField13.OccurrenceNumber - 1], projectField15s[projectField13.OccurrenceNumber - 1], projectField16s[projectField13.OccurrenceNumber - 1], projectField17s[projectField13.OccurrenceNumber - 1], projectField18s[projectField13.OccurrenceNumber - 1], projectField19s[projectField13.OccurrenceNumber - 1], projectField20s[projectField13.OccurrenceNumber - 1], projectNumbers[projectField13.OccurrenceNumber - 1], dispositionDate))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Compares the assembled project date with the disposition date under the ED3 and 340
        /// test.
        /// </summary>
        private bool CheckProjectField13_158a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectNumber, IFieldEdit dispositionDate)
        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                IFieldEdit pf13 = projectField13;
                IFieldEdit pf14 = projectField14;
                IFieldEdit pf15 = projectField15;
                IFieldEdit pf16 = projectField16;
                IFieldEdit pf17 = projectField17;
                IFieldEdit pf18 = projectField18;
                IFieldEdit pf19 = projectField19;
                IFieldEdit pf20 = projectField20;
                // Same layout as in 158a06: fields 13 to 16, a slash, 17 and 18, a slash, 19 and
                // 20.
                string fullDateString = pf13.ValidateValue + pf14.ValidateValue + pf15.ValidateValue + pf16.ValidateValue + "/" + pf17.ValidateValue + pf18.ValidateValue + "/" + pf19.ValidateValue + pf20.ValidateValue;

                // Fires in two cases: the disposition date passes IsDate while any of fields 13 to
                // 20 is empty, or the assembled string passes IsDate and DateDiffCompare of it
                // against the disposition date is below zero; with all eight fields present and an
                // assembled string that IsDate rejects, nothing fires.
                if (cCommonMethods.IsDate(dispositionDate.ValidateValue) && (pf13.ValidateValue == "" || pf14.ValidateValue == "" || pf15.ValidateValue == "" || pf16.ValidateValue == "" || pf17.ValidateValue == "" || pf18.ValidateValue == "" || pf19.ValidateValue == "" || pf20.ValidateValue == "")
                    || (cCommonMethods.IsDate(fullDateString) && cCommonMethods.DateDiffCompare(fullDateString, dispositionDate.ValidateValue) < 0))
                {
                    // The disposition date comes first in the message's field list, followed by
                    // the project number and the eight date fields.
                    messages.Create("158a07", dispositionDate, projectNumber, projectField13, projectField14, projectField15, projectField16, projectField17, projectField18, projectField19, projectField20);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("158a07");
            return false;
        }

        /// <summary>
        /// Runs format rule 158a14 over project field 13 occurrences.
        /// </summary>
        public override void ProjectField13_158a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField13_158a14(messages, projectField13s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField13 in projectField13s)
                {
                    if (CheckProjectField13_158a14(messages, projectField13))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 13 under key 158a14; blank values pass.
        /// </summary>
        private bool CheckProjectField13_158a14(IMessages messages, IFieldEdit projectField13)
        {

            if (projectField13.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField13.ValidateValue) && !cCommonMethods.IsNumber(projectField13.ValidateValue))
                {
                    messages.Create("158a14", projectField13);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("158a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 159a14 over project field 14 occurrences.
        /// </summary>
        public override void ProjectField14_159a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField14s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField14_159a14(messages, projectField14s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField14 in projectField14s)
                {
                    if (CheckProjectField14_159a14(messages, projectField14))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 14 under key 159a14; a non-empty value rejected by both
        /// helpers fires.
        /// </summary>
        private bool CheckProjectField14_159a14(IMessages messages, IFieldEdit projectField14)
        {

            if (projectField14.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField14.ValidateValue) && !cCommonMethods.IsNumber(projectField14.ValidateValue))
                {
                    messages.Create("159a14", projectField14);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("159a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 160a14 over project field 15 occurrences.
        /// </summary>
        public override void ProjectField15_160a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField15s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField15_160a14(messages, projectField15s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField15 in projectField15s)
                {
                    if (CheckProjectField15_160a14(messages, projectField15))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 15 under key 160a14; blank values pass.
        /// </summary>
        private bool CheckProjectField15_160a14(IMessages messages, IFieldEdit projectField15)
        {

            if (projectField15.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField15.ValidateValue) && !cCommonMethods.IsNumber(projectField15.ValidateValue))
                {
                    messages.Create("160a14", projectField15);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("160a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 161a14 over project field 16 occurrences.
        /// </summary>
        public override void ProjectField16_161a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField16s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField16_161a14(messages, projectField16s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField16 in projectField16s)
                {
                    if (CheckProjectField16_161a14(messages, projectField16))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 16 under key 161a14; a non-empty value rejected by both
        /// helpers fires.
        /// </summary>
        private bool CheckProjectField16_161a14(IMessages messages, IFieldEdit projectField16)
        {

            if (projectField16.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField16.ValidateValue) && !cCommonMethods.IsNumber(projectField16.ValidateValue))
                {
                    messages.Create("161a14", projectField16);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("161a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 162a14 over project field 17 occurrences.
        /// </summary>
        public override void ProjectField17_162a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_162a14(messages, projectField17s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField17 in projectField17s)
                {
                    if (CheckProjectField17_162a14(messages, projectField17))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 17 under key 162a14; blank values pass.
        /// </summary>
        private bool CheckProjectField17_162a14(IMessages messages, IFieldEdit projectField17)
        {

            if (projectField17.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField17.ValidateValue) && !cCommonMethods.IsNumber(projectField17.ValidateValue))
                {
                    messages.Create("162a14", projectField17);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("162a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 163a14 over project field 18 occurrences.
        /// </summary>
        public override void ProjectField18_163a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField18s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField18_163a14(messages, projectField18s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField18 in projectField18s)
                {
                    if (CheckProjectField18_163a14(messages, projectField18))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 18 under key 163a14; a non-empty value rejected by both
        /// helpers fires.
        /// </summary>
        private bool CheckProjectField18_163a14(IMessages messages, IFieldEdit projectField18)
        {

            if (projectField18.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField18.ValidateValue) && !cCommonMethods.IsNumber(projectField18.ValidateValue))
                {
                    messages.Create("163a14", projectField18);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("163a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 164a14 over project field 19 occurrences.
        /// </summary>
        public override void ProjectField19_164a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField19s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField19_164a14(messages, projectField19s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField19 in projectField19s)
                {
                    if (CheckProjectField19_164a14(messages, projectField19))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 19 under key 164a14; blank values pass.
        /// </summary>
        private bool CheckProjectField19_164a14(IMessages messages, IFieldEdit projectField19)
        {

            if (projectField19.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField19.ValidateValue) && !cCommonMethods.IsNumber(projectField19.ValidateValue))
                {
                    messages.Create("164a14", projectField19);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("164a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 165a14 over project field 20 occurrences.
        /// </summary>
        public override void ProjectField20_165a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField20s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField20_165a14(messages, projectField20s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField20 in projectField20s)
                {
                    if (CheckProjectField20_165a14(messages, projectField20))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 20 under key 165a14; a non-empty value rejected by both
        /// helpers fires.
        /// </summary>
        private bool CheckProjectField20_165a14(IMessages messages, IFieldEdit projectField20)
        {

            if (projectField20.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField20.ValidateValue) && !cCommonMethods.IsNumber(projectField20.ValidateValue))
                {
                    messages.Create("165a14", projectField20);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("165a14");
            return false;
        }

        /// <summary>
        /// Runs rule 166a02, taking project field 22 and the project number from the occurrence of
        /// each project field 21.
        /// </summary>
        public override void ProjectField21_166a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField21_166a02(messages, ambulatoryModuleLevel, projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField21 in projectField21s)
                {
                    if (CheckProjectField21_166a02(messages, ambulatoryModuleLevel, projectField21, projectField22s[projectField21.OccurrenceNumber - 1], projectNumbers[projectField21.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Under the ED3 and 340 test, fields 21 and 22 must both be present, be a number once
        /// joined, and give a value from 0 to 23 or exactly 99; unlike 153a12, 88 is not accepted.
        /// </summary>
        private bool CheckProjectField21_166a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectNumber)
        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                IFieldEdit pf21 = projectField21;
                IFieldEdit pf22 = projectField22;
                // The condition applies IsNumber to the same joined string before the range test,
                // so a non-numeric pair fires whatever the parse returned.
                int pf2122Value = cCommonMethods.ParseIntegerNegative(projectField21.ValidateValue + projectField22.ValidateValue);

                // 2 and 3 give 23 and pass, 2 and 4 give 24 and fire, 9 and 9 give 99 and pass,
                // and 8 and 8 give 88 and fire.
                if (pf21.ValidateValue == "" || pf22.ValidateValue == "" || !cCommonMethods.IsNumber(projectField21.ValidateValue + projectField22.ValidateValue) || pf2122Value < 0 || (pf2122Value > 23 && pf2122Value != 99))
                {
                    messages.Create("166a02", projectNumber, projectField21, projectField22);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("166a02");
            return false;
        }

        /// <summary>
        /// Runs format rule 166a14 over project field 21 occurrences.
        /// </summary>
        public override void ProjectField21_166a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField21s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField21_166a14(messages, projectField21s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField21 in projectField21s)
                {
                    if (CheckProjectField21_166a14(messages, projectField21))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 21 under key 166a14; blank values pass.
        /// </summary>
        private bool CheckProjectField21_166a14(IMessages messages, IFieldEdit projectField21)
        {

            if (projectField21.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField21.ValidateValue) && !cCommonMethods.IsNumber(projectField21.ValidateValue))
                {
                    messages.Create("166a14", projectField21);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("166a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 167a14 over project field 22 occurrences.
        /// </summary>
        public override void ProjectField22_167a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField22s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField22_167a14(messages, projectField22s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField22 in projectField22s)
                {
                    if (CheckProjectField22_167a14(messages, projectField22))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 22 under key 167a14; a non-empty value rejected by both
        /// helpers fires.
        /// </summary>
        private bool CheckProjectField22_167a14(IMessages messages, IFieldEdit projectField22)
        {

            if (projectField22.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField22.ValidateValue) && !cCommonMethods.IsNumber(projectField22.ValidateValue))
                {
                    messages.Create("167a14", projectField22);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("167a14");
            return false;
        }

        /// <summary>
        /// Runs rule 168a03, taking project field 24 and the project number from the occurrence of
        /// each project field 23.
        /// </summary>
        public override void ProjectField23_168a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField23_168a03(messages, ambulatoryModuleLevel, projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField23 in projectField23s)
                {
                    if (CheckProjectField23_168a03(messages, ambulatoryModuleLevel, projectField23, projectField24s[projectField23.OccurrenceNumber - 1], projectNumbers[projectField23.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Under the ED3 and 340 test, fields 23 and 24 must form a number from 0 to 59 or exactly
        /// 99, with the same presence and IsNumber tests as 166a02.
        /// </summary>
        private bool CheckProjectField23_168a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField23, IFieldEdit projectField24, IFieldEdit projectNumber)
        {
            if (ambulatoryModuleLevel == "ED3" && projectNumber.ValidateValue == "340")
            {
                IFieldEdit pf23 = projectField23;
                IFieldEdit pf24 = projectField24;
                int pf2324Value = cCommonMethods.ParseIntegerNegative(pf23.ValidateValue + pf24.ValidateValue);

                // 5 and 9 give 59 and pass, 6 and 0 give 60 and fire, 9 and 9 give 99 and pass,
                // and 8 and 8 give 88 and fire.
                if (pf23.ValidateValue == "" || pf24.ValidateValue == "" || !cCommonMethods.IsNumber(projectField23.ValidateValue + projectField24.ValidateValue) || pf2324Value < 0 || (pf2324Value > 59 && pf2324Value != 99))
                {
                    messages.Create("168a03", projectNumber, projectField23, projectField24);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("168a03");
            return false;
        }

        /// <summary>
        /// Runs format rule 168a14 over project field 23 occurrences.
        /// </summary>
        public override void ProjectField23_168a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField23s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField23_168a14(messages, projectField23s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField23 in projectField23s)
                {
                    if (CheckProjectField23_168a14(messages, projectField23))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 23 under key 168a14; blank values pass.
        /// </summary>
        private bool CheckProjectField23_168a14(IMessages messages, IFieldEdit projectField23)
        {

            if (projectField23.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField23.ValidateValue) && !cCommonMethods.IsNumber(projectField23.ValidateValue))
                {
                    messages.Create("168a14", projectField23);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("168a14");
            return false;
        }

        /// <summary>
        /// Runs format rule 169a14 over project field 24 occurrences.
        /// </summary>
        public override void ProjectField24_169a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField24s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField24_169a14(messages, projectField24s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField24 in projectField24s)
                {
                    if (CheckProjectField24_169a14(messages, projectField24))
                    { break; }
                }
            }
        }
        /// <summary>
        /// Format check for project field 24 under key 169a14; a non-empty value rejected by both
        /// helpers fires.
        /// </summary>
        private bool CheckProjectField24_169a14(IMessages messages, IFieldEdit projectField24)
        {

            if (projectField24.ValidateValue.Length > 0)
            {
                if (!cCommonMethods.IsAlphaUpper(projectField24.ValidateValue) && !cCommonMethods.IsNumber(projectField24.ValidateValue))
                {
                    messages.Create("169a14", projectField24);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("169a14");
            return false;
        }

        /// <summary>
        /// Empty override: for rule 45a43 this class creates no message and records no
        /// not-applicable key.
        /// </summary>
        public override void ProblemCode_45a43(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        { }

        /// <summary>
        /// Rule 12307 fires when a clinical decision unit date-in is present on a record that is
        /// not both in care group ED and marked with ED visit indicator 1; a blank date never
        /// fires.
        /// </summary>
        public override void ClinicalDecisionUnitDateIn_12307(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit clinicalDecisionUnitDateIn, IFieldEdit edVisitIndicator)
        {
            // The rule passes only when the group is ED and the indicator is 1, or when the date
            // is empty; group ED with indicator 0 and a date present fires, and so does group DS
            // with any indicator.
            if ((ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue != "1") && clinicalDecisionUnitDateIn.ValidateValue.Length > 0)
            {
                messages.Create("12307", clinicalDecisionUnitDateIn, edVisitIndicator);
            }
            else
            {
                messages.AddNotApplicableMessageKey("12307");
            }
        }

        /// <summary>
        /// Same test as 12307 applied to the date-out field, under key 12503.
        /// </summary>
        public override void ClinicalDecisionUnitDateOut_12503(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit clinicalDecisionUnitDateOut, IFieldEdit edVisitIndicator)
        {
            if ((ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue != "1") && clinicalDecisionUnitDateOut.ValidateValue.Length > 0)
            {
                messages.Create("12503", clinicalDecisionUnitDateOut, edVisitIndicator);
            }
            else
            {
                messages.AddNotApplicableMessageKey("12503");
            }
        }

        /// <summary>
        /// Runs rule 47a13 per intervention code, taking the status attribute at the same
        /// occurrence and passing the whole problem-code list to each check.
        /// </summary>
        public override void InterventionCode_47a13(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionCode_47a13(messages, ambulatoryModuleLevel, interventionCodes[occurrenceNumber - 1], statusAttributes[occurrenceNumber - 1], problemCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    if (CheckInterventionCode_47a13(messages, ambulatoryModuleLevel, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1], problemCodes))
                    { break; }
                }
            }
        }
        /// <summary>
        /// For module levels DS and CL, an intervention whose first five characters are 1IJ50 and
        /// whose status is N or D1 fires unless some problem code starts with R9430.
        /// </summary>
        private bool CheckInterventionCode_47a13(IMessages messages, string ambulatoryModuleLevel, IFieldEdit interventionCode, IFieldEdit statusAttribute, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel == "DS" || ambulatoryModuleLevel == "CL") && interventionCode.Left(5) == "1IJ50")
            {
                // Upper-casing lets n and d1 match as well.
                string statusValue = statusAttribute.ValidateValue.ToUpper();

                if (statusValue == "N" || statusValue == "D1")
                {
                    bool abnormalStressTestFound = false;

                    // A matching code anywhere in the list is enough, and the search stops at the
                    // first one.
                    foreach (IFieldEdit problemCode in problemCodes)
                    {
                        if (problemCode.Left(5) == "R9430")
                        {
                            abnormalStressTestFound = true;
                            break;
                        }
                    }
                    if (!abnormalStressTestFound)
                    {
                        messages.Create("47a13", interventionCode, statusAttribute);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("47a13");
            return false;
        }

        /// <summary>
        /// Empty override: for rule W4402 this class creates no message and records no
        /// not-applicable key.
        /// </summary>
        public override void ProblemCode_W4402(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        { }

        /// <summary>
        /// Rule NL0208 calls the provincial health care number validator only when both the
        /// reporting and the issuing province are NL, ignoring case, and the number is not the
        /// literal 0; the message fires when the validator returns false.
        /// </summary>
        public override void NL_HealthCareNumber_0208(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (
                (reportingProvince.ValidateValue.ToUpper() == "NL")
                && (provinceIssuingHCN.ValidateValue.ToUpper() == "NL")
                && (healthCareNumber.ValidateValue != "0")
                && (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                )
            {
                // Uses the Create overload that takes the shared HCN_Invalid key together with the
                // rule key NL0208, while the not-applicable path records NL0208 alone.
                messages.Create("HCN_Invalid", "NL0208", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL0208");
            }
        }

        /// <summary>
        /// Rule PE0210 has no exception for a number of 0, unlike the NL, NS and NB rules, so 0
        /// goes to the validator like any other value.
        /// </summary>
        public override void PE_HealthCareNumber_0210(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "PE"
                && provinceIssuingHCN.ValidateValue.ToUpper() == "PE"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
            {
                messages.Create("HCN_Invalid", "PE0210", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("PE0210");
            }
        }

        /// <summary>
        /// Rule NS0212 follows the NL pattern: both provinces NS ignoring case, a number other than
        /// 0, and a false result from the validator.
        /// </summary>
        public override void NS_HealthCareNumber_0212(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "NS"
                && provinceIssuingHCN.ValidateValue.ToUpper() == "NS"
                && healthCareNumber.ValidateValue != "0"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
            {
                messages.Create("HCN_Invalid", "NS0212", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NS0212");
            }
        }

        /// <summary>
        /// Runs rule NS4512 on one 1-based problem code or each code until the first one flagged;
        /// the reporting province is shared by every check.
        /// </summary>
        public override void NS_ProblemCode_4512(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, IFieldEdit reportingProvince)
        {
            if (occurrenceNumber > 0)
            {
                CheckNS_ProblemCode_4512(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes, reportingProvince);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (CheckNS_ProblemCode_4512(messages, ambulatoryModuleLevel, problemCode, problemCodes, reportingProvince))
                    { break; }
                }
            }
        }
        /// <summary>
        /// For reporting province NS in any case and module levels other than ED1, ED2 and CLT, a
        /// problem code starting with O whose SubString(5, 1) is 1 or 2 fires unless some code in
        /// the list starts with Z37.
        /// </summary>
        private bool CheckNS_ProblemCode_4512(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes, IFieldEdit reportingProvince)
        {
            if ((reportingProvince.ValidateValue.ToUpper() == "NS") && (ambulatoryModuleLevel != "ED1")
                && (ambulatoryModuleLevel != "ED2") && (ambulatoryModuleLevel != "CLT"))
            {
                bool occuringPregnancyCodeFound = false;
                string problemCodeLeft1 = problemCode.Left(1);
                // Only this single character is tested after the leading O.
                string problemCode5 = problemCode.SubString(5, 1);

                if (problemCodeLeft1 == "O" && (problemCode5 == "1" || problemCode5 == "2"))
                {
                    // Set first and then cleared by the search below, so it stays true only when
                    // no Z37 code exists.
                    occuringPregnancyCodeFound = true;

                    //check the problem codes for a Z37 - Outcome of Delivery.
                    foreach (IFieldEdit tempProblemCode in problemCodes)
                    {
                        if (tempProblemCode.Left(3) == "Z37")
                        {
                            occuringPregnancyCodeFound = false;
                            break;
                        }
                    }
                }
                if (occuringPregnancyCodeFound)
                {
                    messages.Create("NS4512", problemCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("NS4512");
            return false;
        }

        /// <summary>
        /// Rule NB0214 also skips records whose responsibility for payment is 03, in addition to
        /// the province, 0 and validator tests.
        /// </summary>
        public override void NB_HealthCareNumber_0214(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit responsibilityForPayment, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "NB"
                && provinceIssuingHCN.ValidateValue.ToUpper() == "NB"
                && responsibilityForPayment.ValidateValue != "03"
                && healthCareNumber.ValidateValue != "0"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
            {
                messages.Create("HCN_Invalid", "NB0214", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NB0214");
            }
        }

        /// <summary>
        /// Rule QC0215 follows the NL pattern with QC as both provinces and an exception for a
        /// number of 0.
        /// </summary>
        public override void QC_HealthCareNumber_0215(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "QC"
                && provinceIssuingHCN.ValidateValue.ToUpper() == "QC"
                && healthCareNumber.ValidateValue != "0"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
            {
                messages.Create("HCN_Invalid", "QC0215", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("QC0215");
            }
        }

        /// <summary>
        /// Runs rule ON159a03 per project number, taking project data fields 14 to 17 and 21 to 24
        /// from the same occurrence; loop mode indexes all eight lists by the project number's
        /// OccurrenceNumber.
        /// </summary>
        public override void ON_ProjectDataField14_159a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, IFieldEdit reportingProvince, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            if (occurrenceNumber > 0)
            {
                CheckON_ProjectDataField14_159a03(messages, ambulatoryModuleLevel, reportingProvince, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1],
                    projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1],
                    projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1],
                    projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckON_ProjectDataField14_159a03(messages, ambulatoryModuleLevel, reportingProvince, projectNumber, projectDataField14s[projectNumber.OccurrenceNumber - 1],
                        projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField16s[projectNumber.OccurrenceNumber - 1],
                        projectDataField17s[projectNumber.OccurrenceNumber - 1], projectDataField21s[projectNumber.OccurrenceNumber - 1],
                        projectDataField22s[projectNumber.OccurrenceNumber - 1], projectDataField23s[projectNumber.OccurrenceNumber - 1],
                        projectDataField24s[projectNumber.OccurrenceNumber - 1]))
                    { break; }
                }
            }
        }
        /// <summary>
        /// For reporting province ON (exact case) with project number 100, outside levels ED1 and
        /// ED2, the eight fields may all be blank; once any one is filled, each must be a single
        /// digit and together they must form a real calendar date.
        /// </summary>
        private bool CheckON_ProjectDataField14_159a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit reportingProvince, IFieldEdit projectNumber,
            IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21,
            IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && reportingProvince.ValidateValue == "ON" && projectNumber.ValidateValue == "100")
            {
                // Trims each value and maps null to an empty string, so a value made of spaces
                // counts as blank and a null value does not throw.
                string pf14 = projectDataField14.ValidateValue?.Trim() ?? "";
                string pf15 = projectDataField15.ValidateValue?.Trim() ?? "";
                string pf16 = projectDataField16.ValidateValue?.Trim() ?? "";
                string pf17 = projectDataField17.ValidateValue?.Trim() ?? "";
                string pf21 = projectDataField21.ValidateValue?.Trim() ?? "";
                string pf22 = projectDataField22.ValidateValue?.Trim() ?? "";
                string pf23 = projectDataField23.ValidateValue?.Trim() ?? "";
                string pf24 = projectDataField24.ValidateValue?.Trim() ?? "";
                // All eight blank skips both tests and ends with the not-applicable key.
                if (pf14 != "" || pf15 != "" || pf16 != "" || pf17 != "" || pf21 != "" || pf22 != "" || pf23 != "" || pf24 != "")
                {
                    string[] values = { pf14, pf15, pf16, pf17, pf21, pf22, pf23, pf24 };
                    // A blank field among filled ones also fires here, because an empty string
                    // fails the length-1 test.
                    if (values.Any(p => p.Length != 1 || !char.IsDigit(p[0])))
                    {
                        messages.Create("ON159a03", reportingProvince, projectNumber, projectDataField14, projectDataField15, projectDataField16, projectDataField17,
                            projectDataField21, projectDataField22, projectDataField23, projectDataField24);

                        return true;
                    }
                    // The eight digits are joined in the order 21, 22, 23, 24, 16, 17, 14, 15 and
                    // read as yyyyMMdd, so fields 21 to 24 hold the year, 16 and 17 the month, and
                    // 14 and 15 the day.
                    string yyyymd = pf21 + pf22 + pf23 + pf24;
                    string hms = pf16 + pf17;
                    string dmy = pf14 + pf15;
                    string isoDate = yyyymd + hms + dmy;
                    // Exact parsing with the invariant culture rejects impossible values: month
                    // digits 1 and 3 give month 13, and day digits 3 and 2 give day 32, so both
                    // fire, as does day 29 of February in a non-leap year.
                    if (!DateTime.TryParseExact(isoDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _))
                    {
                        messages.Create("ON159a03", reportingProvince, projectNumber, projectDataField14, projectDataField15, projectDataField16, projectDataField17,
                            projectDataField21, projectDataField22, projectDataField23, projectDataField24);

                        return true;
                    }
                }
            }

            // Reached for other provinces, project numbers or levels, for all-blank fields, and
            // when every digit test and the date parse succeed.
            messages.AddNotApplicableMessageKey("ON159a03");
            return false;
        }

        /// <summary>
        /// Rule MB0220 follows the NL pattern with MB as both provinces and an exception for a
        /// number of 0.
        /// </summary>
        public override void MB_HealthCareNumber_0220(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (
                (reportingProvince.ValidateValue.ToUpper() == "MB")
                && (provinceIssuingHCN.ValidateValue.ToUpper() == "MB")
                && (healthCareNumber.ValidateValue != "0")
                && (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                )
            {
                messages.Create("HCN_Invalid", "MB0220", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("MB0220");
            }
        }

        /// <summary>
        /// Rule SK0221 has no exception for a number of 0, so every SK-issued number on an SK
        /// record goes to the validator.
        /// </summary>
        public override void SK_HealthCareNumber_0221(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "SK"
                && provinceIssuingHCN.ValidateValue.ToUpper() == "SK"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue)
                )
            {
                messages.Create("HCN_Invalid", "SK0221", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("SK0221");
            }
        }

        /// <summary>
        /// Rule AB0223 has no exception for a number of 0, so every AB-issued number on an AB
        /// record goes to the validator.
        /// </summary>
        public override void AB_HealthCareNumber_0223(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "AB"
                && provinceIssuingHCN.ValidateValue.ToUpper() == "AB"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue)
                )
            {
                messages.Create("HCN_Invalid", "AB0223", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("AB0223");
            }
        }

        /// <summary>
        /// Rule AB3207 fires for reporting province AB in any case, outside levels ED1 and ED2,
        /// when a non-empty institution-from shares its last three characters with the reporting
        /// facility number and SubString(1, 1) of it is 0, 8 or 9.
        /// </summary>
        public override void AB_InstitutionFrom_3207(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionFrom, IFieldEdit reportingFacilityAmbulatoryCareNumber, IFieldEdit reportingProvince)
        {
            // && is evaluated left to right with short-circuiting, so Right and SubString run only
            // on a non-empty institution value for an AB record.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2"
                && (institutionFrom.ValidateValue.Length > 0 && reportingProvince.ValidateValue.ToUpper() == "AB" && institutionFrom.Right(3) == reportingFacilityAmbulatoryCareNumber.Right(3))
                && (institutionFrom.SubString(1, 1) == "0" || institutionFrom.SubString(1, 1) == "8" || institutionFrom.SubString(1, 1) == "9")
                )
            {
                messages.Create("AB3207", institutionFrom, reportingFacilityAmbulatoryCareNumber);
            }
            else { messages.AddNotApplicableMessageKey("AB3207"); }
        }

        /// <summary>
        /// Rule AB3309 applies the same test as AB3207 to the institution-to field.
        /// </summary>
        public override void AB_InstitutionTo_3309(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionTo, IFieldEdit reportingFacilityAmbulatoryCareNumber, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2"
                && (institutionTo.ValidateValue.Length > 0 && reportingProvince.ValidateValue.ToUpper() == "AB" && institutionTo.Right(3) == reportingFacilityAmbulatoryCareNumber.Right(3))
                && (institutionTo.SubString(1, 1) == "0" || institutionTo.SubString(1, 1) == "8" || institutionTo.SubString(1, 1) == "9")
                )
            {
                messages.Create("AB3309", institutionTo, reportingFacilityAmbulatoryCareNumber);
            }
            else { messages.AddNotApplicableMessageKey("AB3309"); }
        }

        /// <summary>
        /// Rule AB40a08 fires when, outside levels ED1, ED2 and CLT and within care group ED or DS,
        /// the reporting province is exactly AB, the visit disposition is not 02 and the main
        /// provider type is empty.
        /// </summary>
        public override void AB_ProviderType_40a08(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit mainProviderType, IFieldEdit visitDisposition, IFieldEdit reportingProvince)
        {
            if ((ambulatoryModuleLevel != "ED1") && (ambulatoryModuleLevel != "ED2") && (ambulatoryModuleLevel != "CLT"))
            {
                if ((ambulatoryCareGroup == "ED") || (ambulatoryCareGroup == "DS"))
                {
                    // The province is compared without ToUpper here, so a lower-case ab does not
                    // qualify, unlike in the health care number rules.
                    if ((reportingProvince.ValidateValue == "AB") && (visitDisposition.ValidateValue != "02") && (mainProviderType.ValidateValue.Length == 0))
                    {
                        // Each failed test at any of the three nesting levels records the
                        // not-applicable key, so every call records exactly one outcome.
                        messages.Create("AB40a08", visitDisposition, mainProviderType, reportingProvince);
                    }
                    else { messages.AddNotApplicableMessageKey("AB40a08"); }
                }
                else { messages.AddNotApplicableMessageKey("AB40a08"); }
            }
            else { messages.AddNotApplicableMessageKey("AB40a08"); }
        }

        /// <summary>
        /// Runs rule AB40a09 per provider type, taking the provider service at the same occurrence,
        /// so both lists must be aligned by occurrence.
        /// </summary>
        public override void AB_ProviderType_40a09(string ambulatoryModuleLevel, string ambulatoryCareGroup, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerTypes, List<IFieldEdit> providerServices, IFieldEdit reportingProvince)
        {
            if (occurrenceNumber > 0)
            {
                CheckAB_ProviderType_40a09(messages, ambulatoryModuleLevel, ambulatoryCareGroup, providerTypes[occurrenceNumber - 1], providerServices[occurrenceNumber - 1], reportingProvince);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit providerType in providerTypes)
                {
                    if (CheckAB_ProviderType_40a09(messages, ambulatoryModuleLevel, ambulatoryCareGroup, providerType, providerServices[providerType.OccurrenceNumber - 1], reportingProvince))
                    { break; }
                }
            }
        }
        /// <summary>
        /// For each occurrence, fires when a provider service is present without a provider type,
        /// under the same level, group and exact-AB tests as 40a08.
        /// </summary>
        private bool CheckAB_ProviderType_40a09(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit providerType, IFieldEdit providerService, IFieldEdit reportingProvince)
        {
            if ((ambulatoryModuleLevel != "ED1") && (ambulatoryModuleLevel != "ED2") && (ambulatoryModuleLevel != "CLT"))
            {
                if ((ambulatoryCareGroup == "ED") || (ambulatoryCareGroup == "DS"))
                {
                    if ((reportingProvince.ValidateValue == "AB") && (providerService.ValidateValue.Length != 0) && (providerType.ValidateValue.Length == 0))
                    {
                        messages.Create("AB40a09", providerService, providerType, reportingProvince);
                        return true;
                    }
                    else { messages.AddNotApplicableMessageKey("AB40a09"); }
                }
                else { messages.AddNotApplicableMessageKey("AB40a09"); }
            }
            else { messages.AddNotApplicableMessageKey("AB40a09"); }
            // Every path that does not create a message has already recorded the not-applicable
            // key, so this only returns false to the dispatcher.
            return false;
        }

        /// <summary>
        /// Rule BC0224 follows the NL pattern with BC as both provinces and an exception for a
        /// number of 0.
        /// </summary>
        public override void BC_HealthCareNumber_0224(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "BC"
                && provinceIssuingHCN.ValidateValue.ToUpper() == "BC"
                && healthCareNumber.ValidateValue != "0"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
            {
                messages.Create("HCN_Invalid", "BC0224", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("BC0224");
            }
        }

        /// <summary>
        /// Rule BC12203 requires a clinical decision unit flag when the reporting province is BC in
        /// any case, the ED visit indicator is 1 and the level is not DS, CL or CLT; the message
        /// uses key 12203 with BC12203 passed alongside, while the not-applicable path records
        /// BC12203.
        /// </summary>
        public override void BC_ClinicalDecisionUnitFlag_12203(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitFlag, IFieldEdit edVisitIndicator, IFieldEdit reportingProvince)
        {
            if ((ambulatoryModuleLevel != "DS") && (ambulatoryModuleLevel != "CL") && (ambulatoryModuleLevel != "CLT")
                && (reportingProvince.ValidateValue.ToUpper() == "BC") && (edVisitIndicator.ValidateValue == "1") && (clinicalDecisionUnitFlag.ValidateValue.Length == 0))
            {
                messages.Create("12203", "BC12203", "", 0, clinicalDecisionUnitFlag, edVisitIndicator, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("BC12203");
            }
        }

        /// <summary>
        /// Rule NT0225 follows the NL pattern with NT as both provinces and an exception for a
        /// number of 0.
        /// </summary>
        public override void NT_HealthCareNumber_0225(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "NT"
                && provinceIssuingHCN.ValidateValue.ToUpper() == "NT"
                && healthCareNumber.ValidateValue != "0"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
            {
                messages.Create("HCN_Invalid", "NT0225", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NT0225");
            }
        }

        /// <summary>
        /// Rule NT0610 accepts a residence code for reporting province NT only when its integer
        /// value falls in one of seven bands: 0 to 70, 72 to 74, 76 to 77, 80, 701 to 711, 7051 to
        /// 7056, or 7110 to 7111; any other value fires.
        /// </summary>
        public override void NT_ResidenceCode_0610(IMessages messages, string ambulatoryModuleLevel, IFieldEdit residenceCode, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "NT")
            {
                // A negative result lies outside every band and so fires.
                int residenceCodeValue = cCommonMethods.ParseIntegerNegative(residenceCode.ValidateValue);

                // Each nested if lets control through only when the value is outside one band, so
                // reaching the innermost block means no band matched: 71 and 75 fire, 705 passes
                // inside 701 to 711, and 7057 fires.
                if (residenceCodeValue < 0 || residenceCodeValue > 70)
                {
                    if (residenceCodeValue < 72 || residenceCodeValue > 74)
                    {
                        if (residenceCodeValue < 76 || residenceCodeValue > 77)
                        {
                            if (residenceCodeValue != 80)
                            {
                                if (residenceCodeValue < 701 || residenceCodeValue > 711)
                                {
                                    if (residenceCodeValue < 7051 || residenceCodeValue > 7056)
                                    {
                                        if (residenceCodeValue < 7110 || residenceCodeValue > 7111)
                                        {
                                            messages.Create("NT0610", residenceCode, reportingProvince);
                                            // Returning here keeps a fired rule from also
                                            // recording the not-applicable key.
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("NT0610");
        }

        /// <summary>
        /// Rule YT0227 follows the NL pattern with YT as both provinces and an exception for a
        /// number of 0.
        /// </summary>
        public override void YT_HealthCareNumber_0227(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "YT"
                && provinceIssuingHCN.ValidateValue.ToUpper() == "YT"
                && healthCareNumber.ValidateValue != "0"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
            {
                messages.Create("HCN_Invalid", "YT0227", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("YT0227");
            }
        }

        /// <summary>
        /// Rule NU0230 follows the NL pattern with NU as both provinces and an exception for a
        /// number of 0.
        /// </summary>
        public override void NU_HealthCareNumber_0230(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "NU"
                && provinceIssuingHCN.ValidateValue.ToUpper() == "NU"
                && healthCareNumber.ValidateValue != "0"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
            {
                messages.Create("HCN_Invalid", "NU0230", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NU0230");
            }
        }

        /// <summary>
        /// Rule NU0611 applies the same seven residence-code bands as NT0610 when the reporting
        /// province is NU in any case.
        /// </summary>
        public override void NU_ResidenceCode_0611(IMessages messages, string ambulatoryModuleLevel, IFieldEdit residenceCode, IFieldEdit reportingProvince)
        {
            if (reportingProvince.ValidateValue.ToUpper() == "NU")
            {
                // A negative result lies outside every band and so fires.
                int residenceCodeValue = cCommonMethods.ParseIntegerNegative(residenceCode.ValidateValue);

                // Reaching the innermost block means no band matched: 71 and 75 fire, while 80 and
                // 7111 pass.
                if (residenceCodeValue < 0 || residenceCodeValue > 70)
                {
                    if (residenceCodeValue < 72 || residenceCodeValue > 74)
                    {
                        if (residenceCodeValue < 76 || residenceCodeValue > 77)
                        {
                            if (residenceCodeValue != 80)
                            {
                                if (residenceCodeValue < 701 || residenceCodeValue > 711)
                                {
                                    if (residenceCodeValue < 7051 || residenceCodeValue > 7056)
                                    {
                                        if (residenceCodeValue < 7110 || residenceCodeValue > 7111)
                                        {
                                            messages.Create("NU0611", residenceCode, reportingProvince);
                                            // Returning here keeps a fired rule from also
                                            // recording the not-applicable key.
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("NU0611");
        }
    }
}
