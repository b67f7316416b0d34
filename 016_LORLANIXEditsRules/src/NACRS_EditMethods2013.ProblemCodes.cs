/*
 * Applies coding edits to a visit's main problem and its list of problem codes. Each edit ends by
 * either recording its message through messages.Create, with the fields involved, or recording
 * that message's key as not applicable. The public ProblemCode_ overrides share one dispatch
 * shape: a chosen 1-based occurrence number checks just that entry of problemCodes, while zero
 * (or, for some edits, one or less) scans the whole list and stops at the first entry that raises
 * the message. A matching private Check method does the test and returns whether it raised. Most
 * edits are skipped at the ED1, ED2 and CLT module levels and test code prefixes taken with Left
 * and SubString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        #region Methods

        #region 2013

        /// <summary>
        /// Raises 4429 only outside the ED1, ED2 and CLT levels, when the main problem starts with
        /// S02 and another problem code starts with S06. An entry whose occurrence number equals
        /// the main problem's is skipped, so the main problem is never paired with itself.
        /// </summary>
        public override void MainProblem_4429(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT) &&
                (mainProblem.Left(3) == "S02"))
            {
                // The first S06 entry found ends the edit, so several S06 codes still produce a
                // single message naming only that first one.
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if ((mainProblem.OccurrenceNumber != aProblemCode.OccurrenceNumber) && (aProblemCode.Left(3) == "S06"))
                    {
                        messages.Create(NacrsMessageCampaign2013.Message4429, mainProblem, aProblemCode);
                        return;
                    }
                }
            }

            // Reached when the level is excluded, the main problem is not S02, or no other S06
            // entry exists, so each call records exactly one of the message or its not-applicable
            // key.
            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message4429);
        }

        /// <summary>
        /// Raises 4433 outside ED1, ED2 and CLT when the main problem starts with M16 and the main
        /// intervention's first five characters are 1VG53; both fields are attached to the message.
        /// </summary>
        public override void MainProblem_4433(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, IFieldEdit mainIntervention)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT) &&
                (mainProblem.Left(3) == "M16") && (mainIntervention.Left(5) == "1VG53"))
            {
                messages.Create(NacrsMessageCampaign2013.Message4433, mainProblem, mainIntervention);
                return;
            }

            // Any failed part of the combined condition, including a non-matching intervention,
            // lands here.
            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message4433);
        }

        /// <summary>
        /// Same shape as 4433, but pairs an M17 main problem with a main intervention starting
        /// 1VA53 and records 4434.
        /// </summary>
        public override void MainProblem_4434(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, IFieldEdit mainIntervention)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT) &&
                (mainProblem.Left(3) == "M17") && (mainIntervention.Left(5) == "1VA53"))
            {
                messages.Create(NacrsMessageCampaign2013.Message4434, mainProblem, mainIntervention);
                return;
            }

            // Recorded once per call whenever the M17/1VA53 pairing is absent or the level is
            // excluded.
            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message4434);
        }

        /// <summary>
        /// A positive occurrenceNumber is 1-based: 3 checks problemCodes[2] and must not exceed
        /// problemCodes.Count, or the list indexer throws. Zero checks every entry in order and
        /// stops at the first that raises 45a06, and a negative number does nothing at all.
        /// </summary>
        public override void ProblemCode_45a06(IMessages messages, int occurrenceNumber, int ageYears, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a06(messages, ageYears, problemCodes[occurrenceNumber - 1]);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a06(messages, ageYears, aProblemCode))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 45a06 when the patient's age in years falls outside the AgeLow to AgeHigh range
        /// of the code's diagnosis lookup row, and returns true so a full scan can stop.
        /// </summary>
        private bool CheckProblemCode_45a06(IMessages messages, int ageYears, IFieldEdit problemCode)
        {
            bool isInError = false;
            // A blank code skips the lookup and leaves isInError false, so empty entries only add
            // the not-applicable key.
            if (problemCode.ValidateValue.Length > 0)
            {
                LookUpICDDiagnosis10Row aDiagnosisRow = GetDiagnosisRow(problemCode);
                // With AgeLow 12, AgeHigh 55 and age 60, 55 < 60 makes it an error, while ages 12
                // to 55 pass. When no row is found both bounds fall back to 0, so any age above 0
                // counts as out of range.
                isInError = (aDiagnosisRow?.AgeLow ?? 0) > ageYears || (aDiagnosisRow?.AgeHigh ?? 0) < ageYears;
            }

            if (isInError)
            {
                messages.Create(NacrsMessageCampaign2013.Message45a06, problemCode);
                return true;
            }
            else
            {
                // Added on every entry that passes, so a full scan may add this key several times
                // before, or without, a message being raised.
                messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a06);
            }
            return false;
        }

        /// <summary>
        /// Dispatches 45a08 the same way as 45a06: one 1-based entry for a positive number,
        /// otherwise a stop-at-first-hit scan for zero.
        /// </summary>
        public override void ProblemCode_45a08(IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, IFieldEdit gender)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a08(messages, problemCodes[occurrenceNumber - 1], gender);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a08(messages, aProblemCode, gender))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 45a08 for a code whose diagnosis row has Gender "N" when the gender field holds
        /// neither "M" nor "O"; the result tells the scan whether to stop.
        /// </summary>
        private bool CheckProblemCode_45a08(IMessages messages, IFieldEdit problemCode, IFieldEdit gender)
        {
            bool isFemaleOnly = false;

            if (problemCode.ValidateValue.Length > 0)
            {
                LookUpICDDiagnosis10Row aDiagnosisRow = GetDiagnosisRow(problemCode);
                // A missing row, or a blank code that skips the lookup, becomes "" and so never
                // matches "N".
                isFemaleOnly = (aDiagnosisRow?.Gender ?? "") == "N";
            }

            // Both the problem code and the gender field are attached to the message so each can
            // be pointed to.
            if (isFemaleOnly && (gender.ValidateValue != "M") && (gender.ValidateValue != "O"))
            {
                messages.Create(NacrsMessageCampaign2013.Message45a08, problemCode, gender);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a08);
            }
            return false;
        }

        /// <summary>
        /// Dispatches 45a09 on the same 1-based occurrence rules as the other gender edit.
        /// </summary>
        public override void ProblemCode_45a09(IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, IFieldEdit gender)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a09(messages, problemCodes[occurrenceNumber - 1], gender);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a09(messages, aProblemCode, gender))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the 45a08 check: raises 45a09 for a code whose diagnosis row has Gender "G"
        /// when the gender field holds neither "F" nor "O".
        /// </summary>
        private bool CheckProblemCode_45a09(IMessages messages, IFieldEdit problemCode, IFieldEdit gender)
        {
            bool isMaleOnly = false;

            if (problemCode.ValidateValue.Length > 0)
            {
                LookUpICDDiagnosis10Row aDiagnosisRow = GetDiagnosisRow(problemCode);
                // As in the 45a08 check, a null row or a blank code yields "" and the flag stays
                // false.
                isMaleOnly = (aDiagnosisRow?.Gender ?? "") == "G";
            }

            // Example: a row with Gender "G" and a gender value of "M" raises nothing, while the
            // same row with an empty gender value raises 45a09.
            if (isMaleOnly && (gender.ValidateValue != "F") && (gender.ValidateValue != "O"))
            {
                messages.Create(NacrsMessageCampaign2013.Message45a09, problemCode, gender);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a09);
            }
            return false;
        }

        /// <summary>
        /// Unlike most edits here, only occurrences above 1 are checked. A direct call with
        /// occurrenceNumber 1 does nothing, and the zero scan skips entry 1, which is why the loop
        /// below filters on OccurrenceNumber.
        /// </summary>
        public override void ProblemCode_4509(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckProblemCode_4509(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (aProblemCode.OccurrenceNumber > 1)
                    {
                        if (CheckProblemCode_4509(messages, ambulatoryModuleLevel, aProblemCode, problemCodes))
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises 4509 outside ED1, ED2 and CLT for a W or X code, or a Y code numbered up to 34
        /// other than Y06 and Y07, that has no other code starting with U98 among occurrences 1 to
        /// 10.
        /// </summary>
        private bool CheckProblemCode_4509(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT))
            {
                string chapterCode1 = problemCode.Left(1);
                string chapterCode3 = problemCode.Left(3);
                // Reads the two characters after the first as a number: "Y34" gives 34 and
                // qualifies, "Y35" gives 35 and does not.
                int secondarySpecificCode = cCommonMethods.ParseInteger(problemCode.SubString(1, 2));
                // Y06 and Y07 are excluded even though their numbers fall under 34.
                if ((chapterCode1 == "W") || (chapterCode1 == "X") || ((chapterCode1 == "Y") && (secondarySpecificCode <= 34) && (chapterCode3 != "Y06") && (chapterCode3 != "Y07")))
                {
                    bool hasAdditionalCodeStartingWithU98 = false;
                    foreach (IFieldEdit additionalCode in problemCodes)
                    {
                        // The entry itself is excluded, and a U98 code at occurrence 11 or later
                        // does not count as a companion.
                        if ((problemCode.OccurrenceNumber != additionalCode.OccurrenceNumber) &&
                            (additionalCode.Left(3) == "U98") && (additionalCode.OccurrenceNumber <= 10))
                        {
                            hasAdditionalCodeStartingWithU98 = true;
                            break;
                        }
                    }

                    // Only a qualifying code with no companion raises; a non-qualifying code falls
                    // through to the not-applicable key.
                    if (!hasAdditionalCodeStartingWithU98)
                    {
                        messages.Create(NacrsMessageCampaign2013.Message4509, problemCode);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message4509);
            return false;
        }

        /// <summary>
        /// Dispatches 4510 for a single 1-based entry or, on zero, for every entry until the first
        /// hit.
        /// </summary>
        public override void ProblemCode_4510(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_4510(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_4510(messages, ambulatoryModuleLevel, aProblemCode, problemCodes))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 4510 outside ED1, ED2 and CLT for any S code, or a T code numbered up to 98, that
        /// lacks another code from V, W, X or Y01 to Y98 among occurrences 1 to 10.
        /// </summary>
        private bool CheckProblemCode_4510(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT))
            {
                string chapterCode = problemCode.Left(1);
                // Example: "T98" parses to 98 and qualifies, while "T99" gives 99 and is left
                // alone.
                int secondarySpecificCode = cCommonMethods.ParseInteger(problemCode.SubString(1, 2));
                // Every S code qualifies regardless of its number.
                if ((chapterCode == "S") || ((chapterCode == "T") && (secondarySpecificCode <= 98)))
                {
                    bool hasAdditionalCodeStartingWithV10to99 = false;
                    foreach (IFieldEdit additionalCode in problemCodes)
                    {
                        if (problemCode.OccurrenceNumber != additionalCode.OccurrenceNumber)
                        {
                            string additionalChapterCode = additionalCode.Left(1);
                            int additionalSecondarySpecificCode = cCommonMethods.ParseInteger(additionalCode.SubString(1, 2));
                            // Any V, W or X code counts as a companion, but a Y code counts only
                            // with a number from 1 to 98, so Y00 and Y99 do not.
                            if ((additionalChapterCode == "V") || (additionalChapterCode == "W") || (additionalChapterCode == "X") ||
                                ((additionalChapterCode == "Y") && (additionalSecondarySpecificCode >= 1) && (additionalSecondarySpecificCode <= 98)))
                            {
                                // A companion at occurrence 11 or later is ignored, just as in the
                                // 4509 check.
                                if (additionalCode.OccurrenceNumber <= 10)
                                {
                                    hasAdditionalCodeStartingWithV10to99 = true;
                                    break;
                                }
                            }
                        }
                    }

                    // The message names only the qualifying code, not any companion, because none
                    // was found.
                    if (!hasAdditionalCodeStartingWithV10to99)
                    {
                        messages.Create(NacrsMessageCampaign2013.Message4510, problemCode);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message4510);
            return false;
        }

        /// <summary>
        /// Raises 4511 once per visit outside ED1, ED2 and CLT when the reproductive care level is
        /// "1", the visit disposition is "10" and at most one problem code is present.
        /// </summary>
        public override void ProblemCode_4511(IMessages messages, string ambulatoryModuleLevel, string reproductiveCareLevel, IFieldEdit mainProblemCode, List<IFieldEdit> problemCodes, IFieldEdit visitDisposition, IFieldEdit oOHIndicator, List<IFieldEdit> interventionCodes)
        {
            // Count <= 1 also holds for an empty list.
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT) &&
                (reproductiveCareLevel == "1") && (visitDisposition.ValidateValue == "10") && (problemCodes.Count <= 1))
            {
                // The first problem code, looked up through GetFieldEdit with 1, and the
                // disposition are attached to the message.
                messages.Create(NacrsMessageCampaign2013.Message4511, GetFieldEdit(problemCodes, 1), visitDisposition);
                return;
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message4511);
        }

        /// <summary>
        /// Dispatches 45a14 on the usual rules: one 1-based entry, or a scan of all entries on
        /// zero.
        /// </summary>
        public override void ProblemCode_45a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, IFieldEdit visitDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a14(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], visitDisposition);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a14(messages, ambulatoryModuleLevel, aProblemCode, visitDisposition))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 45a14 when, at any level except CLT, the code matches one of the listed prefixes
        /// and the visit disposition is neither "10" nor "11".
        /// </summary>
        private bool CheckProblemCode_45a14(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, IFieldEdit visitDisposition)
        {
            // ED1 and ED2 are checked here, unlike the edits that skip them.
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT)
            {
                // Prefix lengths differ per entry: R95, R98 and R99 match on three characters, the
                // R96, O96, O97 and I461 entries on four, and the O95 entries on six.
                if ((problemCode.Left(3) == "R95") ||
                    (problemCode.Left(4) == "R960") ||
                    (problemCode.Left(4) == "R961") ||
                    (problemCode.Left(3) == "R98") ||
                    (problemCode.Left(3) == "R99") ||
                    (problemCode.Left(6) == "O95001") ||
                    (problemCode.Left(6) == "O95002") ||
                    (problemCode.Left(6) == "O95003") ||
                    (problemCode.Left(6) == "O95004") ||
                    (problemCode.Left(6) == "O95009") ||
                    (problemCode.Left(4) == "O960") ||
                    (problemCode.Left(4) == "O961") ||
                    (problemCode.Left(4) == "O969") ||
                    (problemCode.Left(4) == "O970") ||
                    (problemCode.Left(4) == "O971") ||
                    (problemCode.Left(4) == "O979") ||
                    (problemCode.Left(4) == "I461"))
                {
                    // A matching code passes only with disposition "10" or "11"; anything else,
                    // including a blank value, raises.
                    if ((visitDisposition.ValidateValue != "10") && (visitDisposition.ValidateValue != "11"))
                    {
                        messages.Create(NacrsMessageCampaign2013.Message45a14, problemCode, visitDisposition);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a14);
            return false;
        }

        /// <summary>
        /// A number above 1 checks that one entry. Any number of 1 or less, including 1 itself and
        /// negative values, scans the whole list and stops at the first hit.
        /// </summary>
        public override void ProblemCode_45a15(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, IFieldEdit mainProblem, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckProblemCode_45a15(messages, ambulatoryModuleLevel, mainProblem, problemCodes[occurrenceNumber - 1]);
                return;
            }

            if (occurrenceNumber <= 1)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a15(messages, ambulatoryModuleLevel, mainProblem, aProblemCode))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 45a15 outside ED1, ED2 and CLT when the main problem starts with Z37 and a
        /// problem code in chapter O has "1" or "2" as its sixth character.
        /// </summary>
        private bool CheckProblemCode_45a15(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, IFieldEdit problemCode)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) && (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT))
            {
                string chapterCode = problemCode.Left(1);
                // SubString(5, 1) takes the character at zero-based index 5, which is the sixth
                // character of the code.
                string outcomeOfPregnancyCode = problemCode.SubString(5, 1);
                // Both parts must hold: a Z37 main problem with no chapter O code, or an O code
                // under a different main problem, leaves the edit not applicable.
                if (((mainProblem.Left(3) == "Z37")) && (chapterCode == "O"))
                {
                    // Any other sixth character, or a code too short to have one, falls through to
                    // the not-applicable key.
                    if ((outcomeOfPregnancyCode == "1") || (outcomeOfPregnancyCode == "2"))
                    {
                        messages.Create(NacrsMessageCampaign2013.Message45a15, mainProblem, problemCode);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a15);
            return false;
        }

        /// <summary>
        /// Uses the same occurrence rules as 45a15: above 1 checks a single entry, and 1 or less
        /// scans all entries.
        /// </summary>
        public override void ProblemCode_45a16(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, IFieldEdit mainProblem, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckProblemCode_45a16(messages, ambulatoryModuleLevel, mainProblem, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }

            if (occurrenceNumber <= 1)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a16(messages, ambulatoryModuleLevel, mainProblem, aProblemCode, problemCodes))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The counterpart of 45a15. It raises 45a16 when the main problem does not start with Z37,
        /// yet a chapter O code whose sixth character is "1" or "2" has no other Z37 code in the
        /// list.
        /// </summary>
        private bool CheckProblemCode_45a16(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT))
            {
                string chapterCode = problemCode.Left(1);
                string outcomeOfPregnancyCode = problemCode.SubString(5, 1);

                // Note the != here, which is the opposite of the 45a15 test.
                if (((mainProblem.Left(3) != "Z37")) && (chapterCode == "O"))
                {
                    if ((outcomeOfPregnancyCode == "1") || (outcomeOfPregnancyCode == "2"))
                    {
                        bool hasAdditionalCodeStartingWithZ37 = false;
                        // Unlike 4509 and 4510, this search has no occurrence limit, so a Z37 code
                        // anywhere else in the list satisfies the edit.
                        foreach (IFieldEdit additionalCode in problemCodes)
                        {
                            if ((problemCode.OccurrenceNumber != additionalCode.OccurrenceNumber) && (additionalCode.Left(3) == "Z37"))
                            {
                                hasAdditionalCodeStartingWithZ37 = true;
                                break;
                            }
                        }

                        // Raises only when the search found nothing, and attaches the main problem
                        // with the offending O code.
                        if (!hasAdditionalCodeStartingWithZ37)
                        {
                            messages.Create(NacrsMessageCampaign2013.Message45a16, mainProblem, problemCode);
                            return true;
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a16);
            return false;
        }

        /// <summary>
        /// Dispatches 45a17 for one 1-based entry or, on zero, for each entry until the first hit.
        /// </summary>
        public override void ProblemCode_45a17(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a17(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1]);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a17(messages, ambulatoryModuleLevel, aProblemCode))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 44a17 as soon as any alphabetic character in the code is not upper case; digits
        /// and other non-letters are ignored.
        /// </summary>
        private bool CheckProblemCode_45a17(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode)
        {
            // An empty value skips the loop entirely and records the not-applicable key.
            for (int indexA = 0; indexA < problemCode.ValidateValue.Length; indexA++)
            {
                string characterStr = problemCode.ValidateValue.Substring(indexA, 1);
                // Example: "e119" fails on its first character and returns at once, while "E119"
                // passes every character.
                if (cCommonMethods.IsAlpha(characterStr) && !cCommonMethods.IsUpperCase(characterStr))
                {
                    messages.Create(NacrsMessageCampaign2013.Message44a17, problemCode);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message44a17);
            return false;
        }

        /// <summary>
        /// Dispatches 45a18 on the usual 1-based rules.
        /// </summary>
        public override void ProblemCode_45a18(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a18(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a18(messages, ambulatoryModuleLevel, aProblemCode, problemCodes))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 45a18 outside ED1, ED2 and CLT when a B24 code appears together with any other
        /// code starting with R75 or Z21.
        /// </summary>
        private bool CheckProblemCode_45a18(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT) &&
                (problemCode.Left(3) == "B24"))
            {
                // Stops at the first R75 or Z21 companion, so only that one is named in the
                // message.
                foreach (IFieldEdit additionalCode in problemCodes)
                {
                    if (problemCode.OccurrenceNumber != additionalCode.OccurrenceNumber)
                    {
                        if ((additionalCode.Left(3) == "R75") || (additionalCode.Left(3) == "Z21"))
                        {
                            messages.Create(NacrsMessageCampaign2013.Message45a18, problemCode, additionalCode);
                            return true;
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a18);
            return false;
        }

        /// <summary>
        /// Dispatches 45a19 for a single 1-based entry or a stop-at-first-hit scan.
        /// </summary>
        public override void ProblemCode_45a19(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a19(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a19(messages, ambulatoryModuleLevel, aProblemCode, problemCodes))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 45a19 outside ED1, ED2 and CLT when a code from E10 to E14 appears with another
        /// code starting with R73.
        /// </summary>
        private bool CheckProblemCode_45a19(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT))
            {
                if ((problemCode.Left(3) == "E10") || (problemCode.Left(3) == "E11") || (problemCode.Left(3) == "E12") ||
                    (problemCode.Left(3) == "E13") || (problemCode.Left(3) == "E14"))
                {
                    foreach (IFieldEdit additionalCode in problemCodes)
                    {
                        // The occurrence comparison keeps the entry from being compared with
                        // itself.
                        if ((problemCode.OccurrenceNumber != additionalCode.OccurrenceNumber) && (additionalCode.Left(3) == "R73"))
                        {
                            messages.Create(NacrsMessageCampaign2013.Message45a19, problemCode, additionalCode);
                            return true;
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a19);
            return false;
        }

        /// <summary>
        /// Dispatches 45a20 on the usual 1-based rules.
        /// </summary>
        public override void ProblemCode_45a20(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a20(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a20(messages, ambulatoryModuleLevel, aProblemCode, problemCodes))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 45a20 outside ED1, ED2 and CLT when two codes in the E10 to E14 group carry
        /// different three-character prefixes.
        /// </summary>
        private bool CheckProblemCode_45a20(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT))
            {
                string threeCharacterCode = problemCode.Left(3);
                if ((threeCharacterCode == "E10") || (threeCharacterCode == "E11") || (threeCharacterCode == "E12") ||
                    (threeCharacterCode == "E13") || (threeCharacterCode == "E14"))
                {
                    // No occurrence test is needed here: an entry always shares its own prefix, so
                    // the inequality below already skips it.
                    foreach (IFieldEdit additionalCode in problemCodes)
                    {
                        string additionalThreeCharacterCode = additionalCode.Left(3);
                        if ((additionalThreeCharacterCode == "E10") || (additionalThreeCharacterCode == "E11") || (additionalThreeCharacterCode == "E12") ||
                            (additionalThreeCharacterCode == "E13") || (additionalThreeCharacterCode == "E14"))
                        {
                            // Example: E11 with E10 raises, while two E11 codes do not, since
                            // their prefixes are equal.
                            if (additionalThreeCharacterCode != threeCharacterCode)
                            {
                                messages.Create(NacrsMessageCampaign2013.Message45a20, problemCode, additionalCode);
                                return true;
                            }
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a20);
            return false;
        }

        /// <summary>
        /// Dispatches 45a25 for one 1-based entry or for all entries on zero.
        /// </summary>
        public override void ProblemCode_45a25(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a25(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a25(messages, ambulatoryModuleLevel, aProblemCode, problemCodes))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 45a25 outside ED1, ED2 and CLT when a J80 code and a J96 code are both present.
        /// </summary>
        private bool CheckProblemCode_45a25(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT))
            {
                string threeCharacterCode = problemCode.Left(3);
                if ((threeCharacterCode == "J80") || (threeCharacterCode == "J96"))
                {
                    foreach (IFieldEdit additionalCode in problemCodes)
                    {
                        string additionalThreeCharacterCode = additionalCode.Left(3);
                        // The check runs in both directions, so whichever of the pair is examined
                        // first raises the message and names the other.
                        if (((threeCharacterCode == "J80") && (additionalThreeCharacterCode == "J96")) ||
                            ((threeCharacterCode == "J96") && (additionalThreeCharacterCode == "J80")))
                        {
                            messages.Create(NacrsMessageCampaign2013.Message45a25, problemCode, additionalCode);
                            return true;
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a25);
            return false;
        }

        /// <summary>
        /// Dispatches 45a30 on the usual 1-based rules.
        /// </summary>
        public override void ProblemCode_45a30(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a30(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (var aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a30(messages, ambulatoryModuleLevel, aProblemCode, problemCodes))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 45a30 at the ED3 level only, when this code is in the set and more than one entry
        /// in the list is in the set.
        /// </summary>
        private bool CheckProblemCode_45a30(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            // The set is rebuilt on every call.
            var j44Codes = new HashSet<string> { "J440", "J441", "J448", "J449" };
            string fourCharacterCode = problemCode.Left(4);
            // Membership of this code uses its first four characters, but the count compares each
            // entry's full value. "J440" and "J449" give a count of 2 and raise, while "J4490"
            // passes the first test yet is not counted.
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 &&
                j44Codes.Contains(fourCharacterCode) &&
                problemCodes.Count(pc => j44Codes.Contains(pc.ValidateValue)) > 1)
            {
                messages.Create(NacrsMessageCampaign2013.Message45a30, problemCode);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a30);
            }
            return false;
        }

        /// <summary>
        /// Dispatches 45a32 for one 1-based entry or, on zero, for each entry until one raises.
        /// </summary>
        public override void ProblemCode_45a32(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a32(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a32(messages, ambulatoryModuleLevel, aProblemCode, problemCodes))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 45a32 outside ED1, ED2 and CLT when an S026 code is accompanied by another entry
        /// with the same first four characters.
        /// </summary>
        private bool CheckProblemCode_45a32(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT) &&
                (problemCode.Left(4) == "S026"))
            {
                foreach (IFieldEdit additionalCode in problemCodes)
                {
                    // Since this code starts with S026, a matching companion must also start with
                    // S026; the entry itself is skipped by occurrence number.
                    if (problemCode.OccurrenceNumber != additionalCode.OccurrenceNumber && problemCode.Left(4) == additionalCode.Left(4))
                    {
                        messages.Create(NacrsMessageCampaign2013.Message45a32, problemCode, additionalCode);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message45a32);
            return false;
        }

        /// <summary>
        /// Dispatches the I50 edit for one 1-based entry or, on zero, for all entries until the
        /// first hit.
        /// </summary>
        public override void ProblemCode_45a35(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a35(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (var aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a35(messages, ambulatoryModuleLevel, aProblemCode, problemCodes))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Outside ED1, ED2 and CLT, an I50 code found together with another code starting with J81
        /// records Message4435, naming both.
        /// </summary>
        private bool CheckProblemCode_45a35(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if ((ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2) &&
                (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT) &&
                (problemCode.Left(3) == "I50"))
            {
                foreach (var additionalCode in problemCodes)
                {
                    // Only the first J81 companion is reported, and the entry itself is skipped by
                    // occurrence number.
                    if (problemCode.OccurrenceNumber != additionalCode.OccurrenceNumber &&
                        additionalCode.Left(3) == "J81")
                    {
                        messages.Create(NacrsMessageCampaign2013.Message4435, problemCode, additionalCode);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey(NacrsMessageCampaign2013.Message4435);
            return false;
        }

        /// <summary>
        /// Follows the same dispatch: a positive occurrence number checks problemCodes at index
        /// occurrenceNumber - 1, and zero runs CheckProblemCode_45a36 on each entry until it
        /// returns true.
        /// </summary>
        public override void ProblemCode_45a36(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a36(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var aProblemCode in problemCodes)
                {
                    if (CheckProblemCode_45a36(messages, ambulatoryModuleLevel, aProblemCode, problemCodes))
                    {
                        return;
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
