/*
 * Applies numbered validation edits to one record's general, vitals, triage, completion,
 * intervention and disposition fields, each edit being an override of a base method. Every edit
 * follows one pattern: it tests module level, care group or record settings plus the field values,
 * and then either calls messages.Create with the edit number and the fields involved, or calls
 * AddNotApplicableMessageKey with that edit's key. The intervention edits are split in two: a
 * public dispatcher picks one occurrence or walks all of them, and a private check returns true
 * once it has raised a message so the walk can stop. The edits hold no state between calls; the
 * IMessages argument is the only thing they write to.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 2013-2014 edit methods relating to general, vitals, triage, intervention and disposition information
    /// </summary>
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        #region General Information

        /// <summary>
        /// Runs for every module level except ED1 and ED2, and scans the program area one character
        /// at a time. For example, "AbC" is flagged at index 1 because 'b' is a letter that is not
        /// upper case. Digits and symbols never trigger the edit, and an empty value skips the loop
        /// and falls through to not-applicable.
        /// </summary>
        public override void ProgramArea_9803(IMessages messages, string ambulatoryModuleLevel, IFieldEdit programArea)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2)
            {
                for (int i = 0; i < programArea.ValidateValue.Length; i++)
                {
                    string validateValueChar = programArea.ValidateValue.Substring(i, 1);
                    // Both conditions are needed so that only lower-case letters fire; a digit is
                    // not upper case either and must not be flagged.
                    if (cCommonMethods.IsAlpha(validateValueChar) && !cCommonMethods.IsUpperCase(validateValueChar))
                    {
                        messages.Create("9803", programArea);
                        // Stops at the first offending character so each call raises at most one
                        // 9803 message, and the not-applicable key is not also added.
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._9803);
        }

        #endregion

        #region Vitals Information

        /// <summary>
        /// Flags a missing Glasgow Coma Scale for ED3 records in care group ED whose age in years
        /// parses above 3, as soon as any problem code starts with "S06". An age of exactly 3 does
        /// not qualify, because the test is strictly greater than 3.
        /// </summary>
        public override void GlasgowComaScale_10001(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, string ageYear, IFieldEdit glasgowComaScale, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && ambulatoryCareGroup == AmbulatoryCareGroups.ED && cCommonMethods.ParseInteger(ageYear) > 3 && glasgowComaScale.ValidateValue.Length == 0)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (problemCode.Left(3) == "S06")
                    {
                        // The matching problem code goes into the message with the empty scale
                        // field, so the message points at the code that made the scale required.
                        messages.Create("10001", glasgowComaScale, problemCode);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10001);
        }

        /// <summary>
        /// Range check used only when the field holds a value: an empty scale is left to edit
        /// 10001. Matching is exact string membership, so "3" and "3 " are rejected even though
        /// "03" is accepted, and any value outside 03 to 15 other than 99 is flagged.
        /// </summary>
        public override void GlasgowComaScale_10002(IMessages messages, string ambulatoryModuleLevel, IFieldEdit glasgowComaScale)
        {
            // The set is rebuilt on every call, and its entries are two-character strings, so a
            // single-digit entry must be zero-padded to match.
            HashSet<string> AcceptableGlasgowComaScaleValues = new HashSet<string> { "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "99" };
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && glasgowComaScale.ValidateValue.Length > 0 && !AcceptableGlasgowComaScaleValues.Contains(glasgowComaScale.ValidateValue))
            {
                messages.Create("10002", glasgowComaScale);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10002);
        }

        /// <summary>
        /// Flags a scale from 03 through 12 when none of the problem codes starts with "S06". If
        /// problemCodes is empty the flag stays false, so any listed value raises 10003. Values 13,
        /// 14, 15 and 99 never fire this edit.
        /// </summary>
        public override void GlasgowComaScale_10003(IMessages messages, string ambulatoryModuleLevel, IFieldEdit glasgowComaScale, List<IFieldEdit> problemCodes)
        {
            HashSet<string> InvalidGlasgowComaScaleValues = new HashSet<string> { "03", "04", "05", "06", "07", "08", "09", "10", "11", "12" };
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && glasgowComaScale.ValidateValue.Length > 0 && InvalidGlasgowComaScaleValues.Contains(glasgowComaScale.ValidateValue))
            {
                bool HasCOP = false;
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    // A single S06 code anywhere in the list is enough to accept the low score, so
                    // the loop stops at the first one.
                    if (problemCode.Left(3) == "S06")
                    {
                        HasCOP = true;
                        break;
                    }
                }
                if (!HasCOP)
                {
                    // With no matching code to report, the message takes
                    // GetFieldEdit(problemCodes, 1) as its second field rather than one found by
                    // the loop.
                    messages.Create("10003", glasgowComaScale, GetFieldEdit(problemCodes, 1));
                    return;
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10003);
        }

        /// <summary>
        /// Flags an empty seatbelt indicator for ED3 records in care group ED when any problem code
        /// begins with one of the listed prefixes. For example, "V4312" matches through Left(2) ==
        /// "V4", while "V8141" matches none, since only V810 to V813 are accepted among the V81
        /// codes.
        /// </summary>
        public override void SeatbeltIndicator_10101(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit seatbeltIndicator, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && ambulatoryCareGroup == AmbulatoryCareGroups.ED && seatbeltIndicator.ValidateValue.Length == 0)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (problemCode.Left(2) == "V4" || problemCode.Left(2) == "V5" ||
                        problemCode.Left(2) == "V6" || problemCode.Left(2) == "V7" ||
                        problemCode.Left(4) == "V810" || problemCode.Left(4) == "V811" ||
                        problemCode.Left(4) == "V812" || problemCode.Left(4) == "V813" ||
                        problemCode.Left(3) == "V95")
                    {
                        // The first matching code is attached and the method returns, so later
                        // matches add nothing.
                        messages.Create("10101", seatbeltIndicator, problemCode);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10101);
        }

        /// <summary>
        /// Fires only when the field's Left(1) yields an empty string while its Right(1) does not.
        /// Both parts must be read through the IFieldEdit helpers rather than ValidateValue for
        /// this test.
        /// </summary>
        public override void SeatbeltIndicator_10102(IMessages messages, string ambulatoryModuleLevel, IFieldEdit seatbeltIndicator)
        {
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && seatbeltIndicator.Left(1).Length == 0 && seatbeltIndicator.Right(1).Length > 0)
            {
                messages.Create("10102", seatbeltIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10102);
        }

        /// <summary>
        /// Accepts exactly "N", "Y", "98" or "99" for ED3 records. The comparison is
        /// case-sensitive, so "y" fails here, and an empty value is not checked by this edit.
        /// </summary>
        public override void SeatbeltIndicator_10103(IMessages messages, string ambulatoryModuleLevel, IFieldEdit seatbeltIndicator)
        {
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && seatbeltIndicator.ValidateValue.Length > 0 && seatbeltIndicator.ValidateValue != "N" && seatbeltIndicator.ValidateValue != "Y" && seatbeltIndicator.ValidateValue != "98" && seatbeltIndicator.ValidateValue != "99")
            {
                messages.Create("10103", seatbeltIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10103);
        }

        /// <summary>
        /// Reverse of 10101: once a seatbelt value is present, at least one problem code must carry
        /// one of the same prefixes. Only codes with OccurrenceNumber above 1 are searched, so a
        /// record whose only matching code is occurrence 1 (say "V4312") still raises 10104.
        /// </summary>
        public override void SeatbeltIndicator_10104(IMessages messages, string ambulatoryModuleLevel, IFieldEdit seatbeltIndicator, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && seatbeltIndicator.ValidateValue.Length > 0)
            {
                bool HasVCode = false;
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    // Occurrence 1 is skipped on purpose by this test; moving the prefix test
                    // outside this condition would change which records pass.
                    if (problemCode.OccurrenceNumber > 1)
                    {
                        if (problemCode.Left(2) == "V4" || problemCode.Left(2) == "V5" ||
                            problemCode.Left(2) == "V6" || problemCode.Left(2) == "V7" ||
                            problemCode.Left(4) == "V810" || problemCode.Left(4) == "V811" ||
                            problemCode.Left(4) == "V812" || problemCode.Left(4) == "V813" ||
                            problemCode.Left(3) == "V95")
                        {
                            HasVCode = true;
                            break;
                        }
                    }
                }
                if (!HasVCode)
                {
                    // No qualifying code exists to name, so the message is given
                    // GetFieldEdit(problemCodes, 1) alongside the indicator.
                    messages.Create("10104", seatbeltIndicator, GetFieldEdit(problemCodes, 1));
                    return;
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10104);
        }

        /// <summary>
        /// Same lower-case letter scan as the other case edits, limited to ED3 records with a
        /// non-empty seatbelt value. "n" is flagged here and also by 10103, because that edit
        /// compares case-sensitively.
        /// </summary>
        public override void SeatbeltIndicator_10105(IMessages messages, string ambulatoryModuleLevel, IFieldEdit seatbeltIndicator)
        {
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && seatbeltIndicator.ValidateValue.Length > 0)
            {
                for (int i = 0; i < seatbeltIndicator.ValidateValue.Length; i++)
                {
                    string validateValueChar = seatbeltIndicator.ValidateValue.Substring(i, 1);
                    if (cCommonMethods.IsAlpha(validateValueChar) && !cCommonMethods.IsUpperCase(validateValueChar))
                    {
                        messages.Create("10105", seatbeltIndicator);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10105);
        }

        /// <summary>
        /// Flags an empty helmet indicator for ED3 records in care group ED when a problem code
        /// matches one of the helmet prefixes. W22 and W51 codes count except those starting W2208,
        /// W2209, W5108 or W5109, so "W2201" fires while "W2208" does not.
        /// </summary>
        public override void HelmetIndicator_10201(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit helmetIndicator, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && ambulatoryCareGroup == AmbulatoryCareGroups.ED && helmetIndicator.ValidateValue.Length == 0)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    // The parentheses keep each exclusion tied to its own prefix; without them the
                    // W2208/W2209 tests would also apply to the other alternatives in this
                    // condition.
                    if (problemCode.Left(2) == "V2" || problemCode.Left(3) == "V86" || problemCode.Left(2) == "V1" || problemCode.Left(3) == "W02" ||
                        problemCode.Left(3) == "W21" || (problemCode.Left(3) == "W22" && problemCode.Left(5) != "W2208" && problemCode.Left(5) != "W2209") ||
                        (problemCode.Left(3) == "W51" && problemCode.Left(5) != "W5108" && problemCode.Left(5) != "W5109"))
                    {
                        messages.Create("10201", helmetIndicator, problemCode);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10201);
        }

        /// <summary>
        /// Uses the same four accepted values as 10103, compared case-sensitively, for ED3 records
        /// with a helmet value present.
        /// </summary>
        public override void HelmetIndicator_10202(IMessages messages, string ambulatoryModuleLevel, IFieldEdit helmetIndicator)
        {
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && helmetIndicator.ValidateValue.Length > 0 && helmetIndicator.ValidateValue != "N" && helmetIndicator.ValidateValue != "Y" && helmetIndicator.ValidateValue != "98" && helmetIndicator.ValidateValue != "99")
            {
                messages.Create("10202", helmetIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10202);
        }

        /// <summary>
        /// Scans the helmet value for lower-case letters in ED3 records. There is no separate
        /// length test, but an empty value leaves the loop without a pass and reaches the
        /// not-applicable key.
        /// </summary>
        public override void HelmetIndicator_10204(IMessages messages, string ambulatoryModuleLevel, IFieldEdit helmetIndicator)
        {
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3)
            {
                for (int i = 0; i < helmetIndicator.ValidateValue.Length; i++)
                {
                    string validateValueChar = helmetIndicator.ValidateValue.Substring(i, 1);
                    if (cCommonMethods.IsAlpha(validateValueChar) && !cCommonMethods.IsUpperCase(validateValueChar))
                    {
                        messages.Create("10204", helmetIndicator);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10204);
        }

        /// <summary>
        /// Same Left(1)/Right(1) shape test as 10102, applied to the helmet indicator.
        /// </summary>
        public override void HelmetIndicator_10205(IMessages messages, string ambulatoryModuleLevel, IFieldEdit helmetIndicator)
        {
            if (ambulatoryModuleLevel == AmbulatoryModuleLevels.ED3 && helmetIndicator.Left(1).Length == 0 && helmetIndicator.Right(1).Length > 0)
            {
                messages.Create("10205", helmetIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10205);
        }

        #endregion

        #region Triage Information

        /// <summary>
        /// For any level other than ED1 or ED2, a referral date that is present must pass IsDate;
        /// an empty date is not checked here.
        /// </summary>
        public override void ReferralDate_10402(IMessages messages, string ambulatoryModuleLevel, IFieldEdit referralDate)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2 && referralDate.ValidateValue.Length > 0 && !cCommonMethods.IsDate(referralDate.ValidateValue))
            {
                messages.Create("10402", referralDate);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10402);
        }

        /// <summary>
        /// Runs only when both dates pass IsDate, and fires when DateDiffCompare(referral, arrival)
        /// returns a negative number. The argument order matters: swapping the two dates changes
        /// the sign the test depends on.
        /// </summary>
        public override void ReferralDate_10403(IMessages messages, string ambulatoryModuleLevel, IFieldEdit referralDate, IFieldEdit arrivalDate)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2 && cCommonMethods.IsDate(referralDate.ValidateValue) && cCommonMethods.IsDate(arrivalDate.ValidateValue) && cCommonMethods.DateDiffCompare(referralDate.ValidateValue, arrivalDate.ValidateValue) < 0)
            {
                messages.Create("10403", referralDate, arrivalDate);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10403);
        }

        /// <summary>
        /// Same shape as 10403 but against the registration date; both values must pass IsDate
        /// before DateDiffCompare is called.
        /// </summary>
        public override void ReferralDate_10404(IMessages messages, string ambulatoryModuleLevel, IFieldEdit referralDate, IFieldEdit registrationDate)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2 && cCommonMethods.IsDate(registrationDate.ValidateValue) && cCommonMethods.IsDate(referralDate.ValidateValue) && cCommonMethods.DateDiffCompare(referralDate.ValidateValue, registrationDate.ValidateValue) < 0)
            {
                messages.Create("10404", referralDate, registrationDate);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10404);
        }

        /// <summary>
        /// Same shape as 10403, this time comparing the referral date with the triage date.
        /// </summary>
        public override void ReferralDate_10405(IMessages messages, string ambulatoryModuleLevel, IFieldEdit referralDate, IFieldEdit triageDate)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2 && cCommonMethods.IsDate(triageDate.ValidateValue) && cCommonMethods.IsDate(referralDate.ValidateValue) && cCommonMethods.DateDiffCompare(referralDate.ValidateValue, triageDate.ValidateValue) < 0)
            {
                messages.Create("10405", referralDate, triageDate);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10405);
        }

        #endregion

        #region General Information 2

        /// <summary>
        /// The comparison upper-cases the value first, so "y" and "n" are accepted here; lower-case
        /// letters are reported by 10804 instead. Anything else non-empty, such as "X" or "YES",
        /// fires for levels other than ED1 and ED2.
        /// </summary>
        public override void CompleteRecord_10802(IMessages messages, string ambulatoryModuleLevel, IFieldEdit completeRecord)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2 && completeRecord.ValidateValue.Length > 0 && completeRecord.ValidateValue.ToUpper() != "Y" && completeRecord.ValidateValue.ToUpper() != "N")
            {
                messages.Create("10802", completeRecord);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10802);
        }

        /// <summary>
        /// Reports lower-case letters in the complete-record flag with the same scan used by 9803,
        /// so "y" raises this edit while passing 10802.
        /// </summary>
        public override void CompleteRecord_10804(IMessages messages, string ambulatoryModuleLevel, IFieldEdit completeRecord)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2)
            {
                for (int i = 0; i < completeRecord.ValidateValue.Length; i++)
                {
                    string validateValueChar = completeRecord.ValidateValue.Substring(i, 1);
                    if (cCommonMethods.IsAlpha(validateValueChar) && !cCommonMethods.IsUpperCase(validateValueChar))
                    {
                        messages.Create("10804", completeRecord);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10804);
        }

        #endregion

        #region Intervention Information

        /// <summary>
        /// Reads the record type and record version from the module's record settings instead of
        /// taking the level as a parameter. It fires only for record type CL with version 31 when
        /// occurrence 1 of field FK30804 is empty.
        /// </summary>
        public override void MainInterventionStartDate_10905(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            string recordVersionNumber = module.ModuleElement.RecordElement[eRecordSettingKey.RecordVersionNumber];
            IFieldEdit field6 = module.GetFieldEdit("FK30804", 1);

            if (recordType == RecordTypes.CL && recordVersionNumber == RecordVersionNumbers._31 && field6.ValidateValue.Length == 0)
            {
                messages.Create("10905", field6);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._10905);
        }

        /// <summary>
        /// A positive occurrenceNumber checks just that entry, using index occurrenceNumber - 1, so
        /// occurrence 2 reads interventionStartDates[1]. Zero walks the whole list and stops at the
        /// first entry that raises a message. A negative number does neither, so nothing at all is
        /// recorded.
        /// </summary>
        public override void InterventionStartDate_111a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionStartDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionStartDate_111a01(messages, ambulatoryModuleLevel, interventionStartDates[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Each entry that passes adds the not-applicable key on its own, so in this walk
                // the key can be recorded several times, and it is still recorded for earlier
                // entries even when a later one fails.
                foreach (IFieldEdit interventionStartDate in interventionStartDates)
                {
                    if (CheckInterventionStartDate_111a01(messages, ambulatoryModuleLevel, interventionStartDate))
                        return;
                }
            }
        }

        /// <summary>
        /// Shared by both paths of the dispatcher. It returns true only after creating message
        /// 111a01, which lets the caller stop walking the list.
        /// </summary>
        private bool CheckInterventionStartDate_111a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit interventionStartDate)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2 && interventionStartDate.ValidateValue.Length > 0 && !cCommonMethods.IsDate(interventionStartDate.ValidateValue))
            {
                messages.Create("111a01", interventionStartDate);
                return true;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._111a01);
            return false;
        }

        /// <summary>
        /// Dates and times are paired by occurrence. In the full walk the matching time is found by
        /// the date's OccurrenceNumber - 1, so the time list must be indexed from occurrence 1
        /// upward in the same order.
        /// </summary>
        public override void InterventionStartDate_111a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionStartDates, List<IFieldEdit> interventionStartTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionStartDate_111a02(messages, ambulatoryModuleLevel, interventionStartDates[occurrenceNumber - 1], interventionStartTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventStartDate in interventionStartDates)
                {
                    if (CheckInterventionStartDate_111a02(messages, ambulatoryModuleLevel, interventStartDate, interventionStartTimes[interventStartDate.OccurrenceNumber - 1]))
                        return;
                }
            }
        }

        /// <summary>
        /// Fires when a time is present but its date is empty. The reverse case, a date without a
        /// time, is handled by 112a02.
        /// </summary>
        private bool CheckInterventionStartDate_111a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit interventionStartDate, IFieldEdit interventionStartTime)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2 && interventionStartTime.ValidateValue.Length > 0 && interventionStartDate.ValidateValue.Length == 0)
            {
                messages.Create("111a02", interventionStartDate, interventionStartTime);
                return true;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._111a02);
            return false;
        }

        /// <summary>
        /// Same dispatch as the other intervention edits; this loop uses break rather than return,
        /// which ends the method the same way because nothing follows the loop.
        /// </summary>
        public override void InterventionStartDate_111a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionStartDates, List<IFieldEdit> interventionStartTimes, IFieldEdit arrivalDate, IFieldEdit arrivalTime)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionStartDate_111a03(messages, ambulatoryModuleLevel, interventionStartDates[occurrenceNumber - 1], interventionStartTimes[occurrenceNumber - 1], arrivalDate, arrivalTime);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventStartDate in interventionStartDates)
                {
                    if (CheckInterventionStartDate_111a03(messages, ambulatoryModuleLevel, interventStartDate, interventionStartTimes[interventStartDate.OccurrenceNumber - 1], arrivalDate, arrivalTime))
                        break;
                }
            }
        }

        /// <summary>
        /// Here pass means the level is ED1 or ED2, and fail means at least one of the four values
        /// fails IsDate or IsTime. The comparison runs only when neither holds.
        /// </summary>
        private bool CheckInterventionStartDate_111a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit interventionStartDate, IFieldEdit interventionStartTime, IFieldEdit arrivalDate, IFieldEdit arrivalTime)
        {
            bool pass = ambulatoryModuleLevel == AmbulatoryModuleLevels.ED1 || ambulatoryModuleLevel == AmbulatoryModuleLevels.ED2;
            bool fail = (!cCommonMethods.IsDate(interventionStartDate.ValidateValue) || !cCommonMethods.IsTime(interventionStartTime.ValidateValue) || !cCommonMethods.IsDate(arrivalDate.ValidateValue) || !cCommonMethods.IsTime(arrivalTime.ValidateValue));

            if (!pass && !fail)
            {
                // Each date is joined to its time with a single space so DateDiffCompare sees one
                // date-time value. For example, an intervention of "2013-05-02" "1030" is compared
                // as "2013-05-02 1030". A positive result raises the message.
                if (cCommonMethods.DateDiffCompare(interventionStartDate.ValidateValue + " " + interventionStartTime.ValidateValue, arrivalDate.ValidateValue + " " + arrivalTime.ValidateValue) > 0)
                {
                    messages.Create("111a03", interventionStartDate, interventionStartTime, arrivalDate, arrivalTime);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._111a03);
            return false;
        }

        /// <summary>
        /// Companion to 111a03 for the case where the start time passes IsTimeUnknown: only the two
        /// dates are compared.
        /// </summary>
        public override void InterventionStartDate_111a04(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionStartDates, List<IFieldEdit> interventionStartTimes, IFieldEdit arrivalDate, IFieldEdit arrivalTime)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionStartDate_111a04(messages, ambulatoryModuleLevel, interventionStartDates[occurrenceNumber - 1], interventionStartTimes[occurrenceNumber - 1], arrivalDate, arrivalTime);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventStartDate in interventionStartDates)
                {
                    if (CheckInterventionStartDate_111a04(messages, ambulatoryModuleLevel, interventStartDate, interventionStartTimes[interventStartDate.OccurrenceNumber - 1], arrivalDate, arrivalTime))
                        return;
                }
            }
        }

        /// <summary>
        /// Unlike 111a03, pass here is true when the level is neither ED1 nor ED2, and fail is true
        /// when both dates pass IsDate and the time passes IsTimeUnknown. The comparison therefore
        /// needs both to be true.
        /// </summary>
        private bool CheckInterventionStartDate_111a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit interventionStartDate, IFieldEdit interventionStartTime, IFieldEdit arrivalDate, IFieldEdit arrivalTime)
        {
            bool pass = ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2;
            bool fail = (cCommonMethods.IsDate(interventionStartDate.ValidateValue) && cCommonMethods.IsTimeUnknown(interventionStartTime.ValidateValue) && cCommonMethods.IsDate(arrivalDate.ValidateValue));

            if (pass && fail)
            {
                // The times are left out, so only the two dates take part in the ordering test.
                if (cCommonMethods.DateDiffCompare(interventionStartDate.ValidateValue, arrivalDate.ValidateValue) > 0)
                {
                    messages.Create("111a04", interventionStartDate, arrivalDate);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._111a04);
            return false;
        }

        /// <summary>
        /// Dispatches over start times in the same way as the date edits: a positive
        /// occurrenceNumber checks one entry by its index, and zero walks all entries.
        /// </summary>
        public override void InterventionStartTime_112a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionStartTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionStartTime_112a01(messages, ambulatoryModuleLevel, interventionStartTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventStartTime in interventionStartTimes)
                {
                    if (CheckInterventionStartTime_112a01(messages, ambulatoryModuleLevel, interventStartTime))
                        return;
                }
            }
        }

        /// <summary>
        /// A non-empty start time must pass IsTimeUnknown; an empty time is left to 112a02.
        /// </summary>
        private bool CheckInterventionStartTime_112a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit interventionStartTime)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2 && interventionStartTime.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(interventionStartTime.ValidateValue))
            {
                messages.Create("112a01", interventionStartTime);
                return true;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._112a01);
            return false;
        }

        /// <summary>
        /// Mirror of 111a02 with the roles swapped. The full walk pairs each time with the date at
        /// the time's OccurrenceNumber - 1.
        /// </summary>
        public override void InterventionStartTime_112a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionStartTimes, List<IFieldEdit> interventionStartDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionStartTime_112a02(messages, ambulatoryModuleLevel, interventionStartTimes[occurrenceNumber - 1], interventionStartDates[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventStartTime in interventionStartTimes)
                {
                    if (CheckInterventionStartTime_112a02(messages, ambulatoryModuleLevel, interventStartTime, interventionStartDates[interventStartTime.OccurrenceNumber - 1]))
                        return;
                }
            }
        }

        /// <summary>
        /// Fires when a date is present but its time is empty, for levels other than ED1 and ED2.
        /// </summary>
        private bool CheckInterventionStartTime_112a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit interventionStartTime, IFieldEdit interventionStartDate)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.ED1 && ambulatoryModuleLevel != AmbulatoryModuleLevels.ED2 && interventionStartDate.ValidateValue.Length > 0 && interventionStartTime.ValidateValue.Length == 0)
            {
                messages.Create("112a02", interventionStartTime, interventionStartDate);
                return true;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._112a02);
            return false;
        }

        #endregion

        #region Disposition Information

        /// <summary>
        /// The disposition date is required for any level except CLT when the care group is ED or
        /// DS, or when the care type code is "31". A "31" code makes the date required even if the
        /// care group is neither ED nor DS.
        /// </summary>
        public override void DispositionDate_11401(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, string amcareTypeCode, IFieldEdit dispositionDate)
        {
            if (ambulatoryModuleLevel != AmbulatoryModuleLevels.CLT && (ambulatoryCareGroup == AmbulatoryCareGroups.ED || ambulatoryCareGroup == AmbulatoryCareGroups.DS || amcareTypeCode == "31"))
            {
                if (dispositionDate.ValidateValue.Length == 0)
                {
                    messages.Create("11401", dispositionDate);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._11401);
        }

        /// <summary>
        /// A non-empty disposition date must pass IsDate; an empty one is left to 11401.
        /// </summary>
        public override void DispositionDate_11402(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate)
        {
            if (dispositionDate.ValidateValue.Length > 0 && !cCommonMethods.IsDate(dispositionDate.ValidateValue))
            {
                messages.Create("11402", dispositionDate);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._11402);
        }

        /// <summary>
        /// Fires when a disposition time is present without its date.
        /// </summary>
        public override void DispositionDate_11403(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate, IFieldEdit dispositionTime)
        {
            if (dispositionTime.ValidateValue.Length > 0 && dispositionDate.ValidateValue.Length == 0)
            {
                messages.Create("11403", dispositionDate, dispositionTime);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._11403);
        }

        /// <summary>
        /// All four values must pass IsDate or IsTime before the date-time strings are built and
        /// compared, so a malformed value makes this edit not applicable rather than raising 11404.
        /// </summary>
        public override void DispositionDate_11404(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate, IFieldEdit dispositionTime, IFieldEdit arrivalDate, IFieldEdit arrivalTime)
        {
            if (cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsTime(dispositionTime.ValidateValue) && cCommonMethods.IsDate(arrivalDate.ValidateValue) && cCommonMethods.IsTime(arrivalTime.ValidateValue) && cCommonMethods.DateDiffCompare(dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue, arrivalDate.ValidateValue + " " + arrivalTime.ValidateValue) > 0)
            {
                messages.Create("11404", dispositionDate, dispositionTime, arrivalDate, arrivalTime);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._11404);
        }

        /// <summary>
        /// Date-only version of 11404, used when the disposition time passes IsTimeUnknown. The
        /// arrival time plays no part in the test, but it is still attached to the message.
        /// </summary>
        public override void DispositionDate_11405(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate, IFieldEdit dispositionTime, IFieldEdit arrivalDate, IFieldEdit arrivalTime)
        {
            if (cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsTimeUnknown(dispositionTime.ValidateValue) && cCommonMethods.IsDate(arrivalDate.ValidateValue) && cCommonMethods.DateDiffCompare(dispositionDate.ValidateValue, arrivalDate.ValidateValue) > 0)
            {
                messages.Create("11405", dispositionDate, dispositionTime, arrivalDate, arrivalTime);
                return;
            }
            messages.AddNotApplicableMessageKey(NACRS_EditKeys._11405);
        }

        #endregion
    }
}
