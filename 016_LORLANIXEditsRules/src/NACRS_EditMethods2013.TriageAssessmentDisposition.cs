/*
 * Checks one record's triage, registration, physician initial assessment, referral, institution
 * and visit disposition values against numbered edit rules, one override per rule number. Each
 * method reads field values through ValidateValue and either calls messages.Create with its rule
 * number and the fields involved, then returns, or falls through to AddNotApplicableMessageKey
 * with the same number, so each call records exactly one outcome for its rule. Most rules are
 * gated on the module level string: "DS", "CL" and "CLT" skip the triage and assessment rules,
 * "ED1" and "ED2" skip the institution and referred-to rules, and 3104 runs only for "ED3". Values
 * are matched as exact strings or through HashSet lookups, while cCommonMethods supplies number
 * parsing, date and time validation and date differences. No condition reads the messages object,
 * so the outcome of one rule never depends on another having run first.
 */
namespace LORLANIX.EditsRules
{
    using System.Collections.Generic;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    /// <summary>
    /// EditMethods and Rules for NACRS 2013 version.
    /// </summary>
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        #region 2506
        /// <inheritdoc/>
        public override void TriageTime_2506(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageTime, IFieldEdit visitDisposition)
        {
            // The three module levels "DS", "CL" and "CLT" skip the rule entirely; every other
            // level, including an empty or unrecognised string, goes on to the field checks. The
            // same exclusion test recurs in most of the triage and assessment rules below.
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // The disposition is compared as an exact string, so "02" matches but "2" does
                // not; any non-empty triage time with that disposition raises 2506, whether or not
                // the time itself is well formed.
                if (visitDisposition.ValidateValue == "02" && triageTime.ValidateValue.Length > 0)
                {
                    // Reporting and returning here skips the AddNotApplicableMessageKey call
                    // below, which is how every method keeps to exactly one message call per
                    // invocation.
                    messages.Create("2506", triageTime);
                    return;
                }
            }

            // Reached both when the module level is excluded and when the record passes the check,
            // so the not-applicable key also covers a passing record.
            messages.AddNotApplicableMessageKey("2506");
        }
        #endregion

        #region 2507
        /// <inheritdoc/>
        public override void TriageTime_2507(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit triageTime)
        {
            // Unlike 2506, module level is not consulted; only the care group decides, and any
            // group other than "ED", including an empty one, requires the triage time to be empty.
            if (ambulatoryCareGroup != "ED")
            {
                if (triageTime.ValidateValue.Length > 0)
                {
                    messages.Create("2507", triageTime);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("2507");
        }
        #endregion

        #region 2601
        /// <inheritdoc/>
        public override void TriageLevel_2601(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit triageLevel, IFieldEdit EDVisitIndicator, IFieldEdit visitDisposition)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // The disposition is parsed to a number rather than string-compared, so "01" and
                // "1" both reach the range test below as 1, unlike the exact "02" tests in 2506
                // and 2604.
                int dispo = cCommonMethods.ParseInteger(visitDisposition.ValidateValue);
                if (ambulatoryCareGroup == "ED" && EDVisitIndicator.ValidateValue == "1")
                {
                    // Dispositions 1 and 3 through 15 inclusive require a triage level, leaving 2
                    // out of the 1..15 span. Example: "07" parses to 7, falls in 3..15, and with
                    // care group "ED", indicator "1" and an empty triage level the rule raises
                    // 2601.
                    if ((dispo == 1) || (dispo >= 3 && dispo <= 15))
                    {
                        if (triageLevel.ValidateValue.Length == 0)
                        {
                            messages.Create("2601", triageLevel, visitDisposition, triageLevel);
                            return;
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("2601");
        }
        #endregion

        #region 2602
        /// <inheritdoc/>
        public override void TriageLevel_2602(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageLevel)
        {
            // The allowed set is rebuilt on every call and matched exactly, so "01" or " 3" are
            // rejected even though they look numeric; these codes carry no leading zero, unlike
            // the two-digit disposition codes.
            HashSet<string> triageLevelValues = new HashSet<string>() { "1", "2", "3", "4", "5", "9" };
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // An empty triage level passes here; only present values outside the set raise.
                if (triageLevel.ValidateValue.Length > 0 && !triageLevelValues.Contains(triageLevel.ValidateValue))
                {
                    messages.Create("2602", triageLevel);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("2602");
        }
        #endregion

        #region 2603
        /// <inheritdoc/>
        public override void TriageLevel_2603(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageLevel, IFieldEdit EDVisitIndicator)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // Indicator "0" with any triage level present raises; an indicator of "1", empty
                // or any other value passes.
                if (EDVisitIndicator.ValidateValue == "0" && triageLevel.ValidateValue.Length > 0)
                {
                    messages.Create("2603", triageLevel, EDVisitIndicator);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("2603");
        }
        #endregion

        #region 2604
        /// <inheritdoc/>
        public override void TriageLevel_2604(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageLevel, IFieldEdit EDVisitIndicator, IFieldEdit visitDisposition)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // All three must hold together: indicator "1", disposition exactly "02", and a
                // non-empty triage level. This pairs with 2506, adding the indicator test and
                // applying it to triage level instead of triage time.
                if (EDVisitIndicator.ValidateValue == "1" && visitDisposition.ValidateValue == "02" && triageLevel.ValidateValue.Length > 0)
                {
                    messages.Create("2604", triageLevel, EDVisitIndicator);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("2604");
        }
        #endregion

        #region 2605
        /// <inheritdoc/>
        public override void TriageLevel_2605(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit triageLevel)
        {
            // Same shape as 2507 but for triage level: only the care group decides, and module
            // level is not consulted.
            if (ambulatoryCareGroup != "ED")
            {
                if (triageLevel.ValidateValue.Length > 0)
                {
                    messages.Create("2605", triageLevel);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("2605");
        }
        #endregion

        #region 2701

        /// <inheritdoc/>
        public override void RegistrationVisitDate_2701(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateofRegistrationVisit)
        {
            // No module-level or care-group gate, so every record must carry a registration date;
            // only emptiness is tested here, with format left to 2702.
            if (dateofRegistrationVisit.ValidateValue.Length == 0)
            {
                messages.Create("2701", dateofRegistrationVisit);
                return;
            }

            messages.AddNotApplicableMessageKey("2701");
        }
        #endregion

        #region 2702
        /// <inheritdoc/>
        public override void RegistrationVisitDate_2702(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateofRegistrationVisit)
        {
            // There is no length check before IsDate, so how IsDate treats an empty string decides
            // whether an empty date also raises 2702 alongside 2701.
            if (!(cCommonMethods.IsDate(dateofRegistrationVisit.ValidateValue)))
            {
                messages.Create("2702", dateofRegistrationVisit);
                return;
            }

            messages.AddNotApplicableMessageKey("2702");
        }
        #endregion

        #region 2705
        /// <inheritdoc/>
        public override void RegistrationVisitDate_2705(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateofRegistrationVisit, IFieldEdit timeofRegistrationVisit, IFieldEdit arrivalDate, IFieldEdit arrivalTime)
        {
            // The && chain short-circuits, so DateDiffCompare runs only when all four values pass
            // IsDate or IsTime; any invalid value makes the rule not applicable instead of
            // raising. Each date is joined to its time with a single space, and a result above
            // zero raises.
            if (cCommonMethods.IsDate(dateofRegistrationVisit.ValidateValue) &&
                cCommonMethods.IsTime(timeofRegistrationVisit.ValidateValue) &&
                cCommonMethods.IsDate(arrivalDate.ValidateValue) &&
                cCommonMethods.IsTime(arrivalTime.ValidateValue) &&
                cCommonMethods.DateDiffCompare(dateofRegistrationVisit.ValidateValue + " " + timeofRegistrationVisit.ValidateValue, arrivalDate.ValidateValue + " " + arrivalTime.ValidateValue) > 0)
            {
                // All four fields are attached so the message points at both the registration and
                // the arrival values.
                messages.Create("2705", dateofRegistrationVisit, timeofRegistrationVisit, arrivalDate, arrivalTime);
                return;
            }

            messages.AddNotApplicableMessageKey("2705");
        }
        #endregion

        #region 2801
        /// <inheritdoc/>
        public override void RegistrationVisitTime_2801(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, string amCareTypeCode, IFieldEdit registrationVisitTime)
        {
            // Applies when the care group is "ED" or "DS", or the care type code is "31", with no
            // module-level gate; for any other combination a missing registration time is not
            // reported by this rule.
            if (ambulatoryCareGroup == "ED" || ambulatoryCareGroup == "DS" || amCareTypeCode == "31")
            {
                if (registrationVisitTime.ValidateValue.Length == 0)
                {
                    messages.Create("2801", registrationVisitTime);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("2801");
        }

        #endregion

        #region 2802
        /// <inheritdoc/>
        public override void RegistrationVisitTime_2802(IMessages messages, string ambulatoryModuleLevel, IFieldEdit registrationVisitTime)
        {
            // Only "CLT" is excluded here, not the three-level exclusion used elsewhere, and the
            // time goes to IsTime with no emptiness check first.
            if (ambulatoryModuleLevel != "CLT" && !(cCommonMethods.IsTime(registrationVisitTime.ValidateValue)))
            {
                messages.Create("2802", registrationVisitTime);
                return ;
            }

            messages.AddNotApplicableMessageKey("2802");
        }

        #endregion

        #region 2901

        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentDate_2901(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateofPhysicianInitialAssessment, IFieldEdit EDVisitIndicator, IFieldEdit mainProviderService, IFieldEdit providerType, IFieldEdit visitDisposition)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                int dispo = cCommonMethods.ParseInteger(visitDisposition.ValidateValue);
                // The provider service is parsed with ParseLong and must lie in 0..130 inclusive
                // for the date to become mandatory.
                long service = cCommonMethods.ParseLong(mainProviderService.ValidateValue);

                // Indicator "1", service in range and provider type "M" must all hold before the
                // disposition is consulted.
                if (EDVisitIndicator.ValidateValue == "1" && (service >= 0 && service <= 130) && providerType.ValidateValue == "M")
                {
                    // This range is 1 or 4 through 15, narrower than the 1 or 3 through 15 used in
                    // 2601. Example: disposition "03" parses to 3, fails both tests here, so an
                    // empty assessment date does not raise 2901 even though 3 is in range for
                    // 2601.
                    if ((dispo == 1) || (dispo >= 4 && dispo <= 15))
                    {
                        if (dateofPhysicianInitialAssessment.ValidateValue.Length == 0)
                        {
                            // Five fields are attached, covering each value that made the
                            // assessment date mandatory.
                            messages.Create("2901", dateofPhysicianInitialAssessment, EDVisitIndicator, mainProviderService, providerType, visitDisposition);
                            return;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("2901");
        }
        #endregion

        #region 2902

        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentDate_2902(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateofPhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // Empty dates are skipped, so only a present date that IsDate rejects raises; a
                // missing date is reported through 2901.
                if (dateofPhysicianInitialAssessment.ValidateValue.Length > 0 && !cCommonMethods.IsDate(dateofPhysicianInitialAssessment.ValidateValue))
                {
                    messages.Create("2902", dateofPhysicianInitialAssessment);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("2902");
        }
        #endregion

        #region 2903

        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentDate_2903(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateofPhysicianInitialAssessment, IFieldEdit EDVisitIndicator)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // The assessment-date counterpart of 2603: indicator "0" forbids any date being
                // present.
                if (EDVisitIndicator.ValidateValue == "0" && dateofPhysicianInitialAssessment.ValidateValue.Length != 0)
                {
                    messages.Create("2903", EDVisitIndicator, dateofPhysicianInitialAssessment);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("2903");
        }
        #endregion

        #region 2907
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentDate_2907(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateofPhysicianInitialAssessment, IFieldEdit timeofPhysicianInitialAssessment, IFieldEdit arrivalDate, IFieldEdit arrivalTime)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // Same four-part validation and short-circuit as 2705, comparing the assessment
                // date and time against the arrival date and time; only fully valid values ever
                // reach DateDiffCompare.
                if (cCommonMethods.IsDate(dateofPhysicianInitialAssessment.ValidateValue) &&
                    cCommonMethods.IsTime(timeofPhysicianInitialAssessment.ValidateValue) &&
                    cCommonMethods.IsDate(arrivalDate.ValidateValue) &&
                    cCommonMethods.IsTime(arrivalTime.ValidateValue) &&
                    cCommonMethods.DateDiffCompare(dateofPhysicianInitialAssessment.ValidateValue + " " + timeofPhysicianInitialAssessment.ValidateValue, arrivalDate.ValidateValue + " " + arrivalTime.ValidateValue) > 0)
                {
                    messages.Create("2907", dateofPhysicianInitialAssessment, timeofPhysicianInitialAssessment, arrivalDate, arrivalTime);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("2907");
        }
        #endregion

        #region 2911
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentDate_2911(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateofPhysicianInitialAssessment, IFieldEdit timeofPhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // A time present with no date raises; the opposite case, a date with no time, is
                // reported by 3005.
                if (timeofPhysicianInitialAssessment.ValidateValue.Length != 0 && dateofPhysicianInitialAssessment.ValidateValue.Length == 0)
                {
                    messages.Create("2911", timeofPhysicianInitialAssessment, dateofPhysicianInitialAssessment);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("2911");
        }

        #endregion

        #region 2912
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentDate_2912(IMessages messages, string ambulatoryModuleLevel, IFieldEdit visitdisposition, IFieldEdit dateofPhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // Dispositions "02" and "03" are matched as exact strings; with either one, any
                // assessment date present raises.
                if ((visitdisposition.ValidateValue == "02" || visitdisposition.ValidateValue == "03") && dateofPhysicianInitialAssessment.ValidateValue.Length != 0)
                {
                    messages.Create("2912", visitdisposition, dateofPhysicianInitialAssessment);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("2912");
        }
        #endregion

        #region 2915
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentDate_2915(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit dateofPhysicianInitialAssessment)
        {
            // Like 2507 and 2605, only the care group decides and module level is ignored.
            if (ambulatoryCareGroup != "ED")
            {
                if (dateofPhysicianInitialAssessment.ValidateValue.Length != 0)
                {
                    messages.Create("2915", dateofPhysicianInitialAssessment);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("2915");
        }
        #endregion

        #region 2916
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentDate_2916(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateofPhysicianInitialAssessment, IFieldEdit timeofPhysicianInitialAssessment, IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // Requires both times to pass IsTime, while 2918 runs only when at least one
                // fails, so 2916 and 2918 can never both raise for the same record. A difference
                // of exactly 24 hours passes; only a result above 24 raises.
                if (cCommonMethods.IsDate(dateofPhysicianInitialAssessment.ValidateValue) &&
                    cCommonMethods.IsTime(timeofPhysicianInitialAssessment.ValidateValue) &&
                    cCommonMethods.IsDate(registrationDate.ValidateValue) &&
                    cCommonMethods.IsTime(registrationTime.ValidateValue) &&
                    cCommonMethods.DateDiffHours(dateofPhysicianInitialAssessment.ValidateValue + " " + timeofPhysicianInitialAssessment.ValidateValue, registrationDate.ValidateValue + " " + registrationTime.ValidateValue) > 24)
                {
                    messages.Create("2916", dateofPhysicianInitialAssessment, timeofPhysicianInitialAssessment, registrationDate, registrationTime);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("2916");
        }
        #endregion

        #region 2918
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentDate_2918(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateofPhysicianInitialAssessment, IFieldEdit timeofPhysicianInitialAssessment, IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                if (cCommonMethods.IsDate(dateofPhysicianInitialAssessment.ValidateValue) &&
                    cCommonMethods.IsDate(registrationDate.ValidateValue))
                {
                    // Reached only when both dates are valid and at least one time fails IsTime,
                    // so the comparison falls back to the dates alone.
                    if (!(cCommonMethods.IsTime(timeofPhysicianInitialAssessment.ValidateValue)) ||
                        !(cCommonMethods.IsTime(registrationTime.ValidateValue)))
                        if (cCommonMethods.DateDiffHours(dateofPhysicianInitialAssessment.ValidateValue, registrationDate.ValidateValue) > 24)
                        {
                            messages.Create("2918", dateofPhysicianInitialAssessment, timeofPhysicianInitialAssessment, registrationDate, registrationTime);
                            return;
                        }
                }
            }
            messages.AddNotApplicableMessageKey("2918");
        }

        #endregion

        #region 3001
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentTime_3001(IMessages messages, string ambulatoryModuleLevel, IFieldEdit timeofPhysicianInitialAssessment, IFieldEdit EDVisitIndicator, IFieldEdit dateofPhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // Same test as 3005 plus indicator "1", so a record with indicator "1", an
                // assessment date and no time raises both 3001 and 3005.
                if (EDVisitIndicator.ValidateValue == "1" && dateofPhysicianInitialAssessment.ValidateValue.Length != 0 && timeofPhysicianInitialAssessment.ValidateValue.Length == 0)
                {
                    messages.Create("3001", dateofPhysicianInitialAssessment, timeofPhysicianInitialAssessment, EDVisitIndicator);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("3001");
        }
        #endregion

        #region 3002
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentTime_3002(IMessages messages, string ambulatoryModuleLevel, IFieldEdit timeofPhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // An empty time is skipped; a present time raises when IsTimeUnknown returns false
                // for it.
                if (timeofPhysicianInitialAssessment.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(timeofPhysicianInitialAssessment.ValidateValue))
                {
                    messages.Create("3002", timeofPhysicianInitialAssessment);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("3002");
        }
        #endregion

        #region 3003
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentTime_3003(IMessages messages, string ambulatoryModuleLevel, IFieldEdit timeofPhysicianInitialAssessment, IFieldEdit visitDisposition)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // The time counterpart of 2912, using the same exact "02" or "03" disposition
                // test.
                if ((visitDisposition.ValidateValue == "02" || visitDisposition.ValidateValue == "03") && timeofPhysicianInitialAssessment.ValidateValue.Length != 0)
                {
                    messages.Create("3003", timeofPhysicianInitialAssessment);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("3003");
        }
        #endregion

        #region 3004
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentTime_3004(IMessages messages, string ambulatoryModuleLevel, IFieldEdit timeofPhysicianInitialAssessment, IFieldEdit edVisitIndicator)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // The time counterpart of 2903: indicator "0" forbids any assessment time.
                if (edVisitIndicator.ValidateValue == "0" && timeofPhysicianInitialAssessment.ValidateValue.Length != 0)
                {
                    messages.Create("3004", timeofPhysicianInitialAssessment, edVisitIndicator);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("3004");
        }
        #endregion

        #region 3005
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentTime_3005(IMessages messages, string ambulatoryModuleLevel, IFieldEdit timeofPhysicianInitialAssessment, IFieldEdit dateofPhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                if (dateofPhysicianInitialAssessment.ValidateValue.Length != 0 && timeofPhysicianInitialAssessment.ValidateValue.Length == 0)
                {
                    messages.Create("3005", timeofPhysicianInitialAssessment, dateofPhysicianInitialAssessment);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("3005");
        }
        #endregion

        #region 3006
        /// <inheritdoc/>
        public override void PhysicianInitialAssessmentTime_3006(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit timeofPhysicianInitialAssessment)
        {
            // The "DS", "CL" and "CLT" module levels go straight to not applicable.
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
            {
                // Here the care-group test sits inside the module-level gate, unlike 2915 where
                // module level is ignored, so a "CL" record with a non-"ED" group and a time
                // present is not reported by this rule.
                if (ambulatoryCareGroup != "ED" && timeofPhysicianInitialAssessment.ValidateValue.Length != 0)
                {
                    messages.Create("3006", timeofPhysicianInitialAssessment);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("3006");
        }
        #endregion

        #region 3102
        /// <inheritdoc/>
        public override void ReferralSourcePriortoAmbulatoryCareVisit_3102(IMessages messages, string ambulatoryModuleLevel, IFieldEdit referralSourcePriortoAmbulatoryCareVisit)
        {
            // Two-digit codes 01 through 11 plus 98 and 99, matched exactly; "1" or "12" raise,
            // while an empty value does not, and no module level is excluded.
            HashSet<string> values = new HashSet<string>() { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "98", "99" };
            if (referralSourcePriortoAmbulatoryCareVisit.ValidateValue.Length > 0 && !values.Contains(referralSourcePriortoAmbulatoryCareVisit.ValidateValue))
            {
                messages.Create("3102", referralSourcePriortoAmbulatoryCareVisit);
                return;
            }
            messages.AddNotApplicableMessageKey("3102");
        }
        #endregion

        #region 3104
        /// <inheritdoc/>
        public override void ReferralSourcePriortoAmbulatoryCareVisit_3104(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit referralSourcePriortoAmbulatoryCareVisit)
        {
            // Only module level "ED3" combined with care group "ED" requires a referral source;
            // every other level skips the rule.
            if (ambulatoryModuleLevel == "ED3")
            {
                if (ambulatoryCareGroup == "ED")
                {
                    if (referralSourcePriortoAmbulatoryCareVisit.ValidateValue.Length == 0)
                    {
                        messages.Create("3104", referralSourcePriortoAmbulatoryCareVisit);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("3104");
        }
        #endregion

        #region 3202
        /// <inheritdoc/>
        public override void InstitutionFrom_3202(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionFrom, IFieldEdit institutionNumber)
        {
            // isError gathers the outcome so a single Create call follows; the three tests run
            // only when both the institution and the institution number are non-empty, so a
            // missing value on either side passes.
            bool isError = false;

            if (institutionFrom.ValidateValue.Length > 0 && institutionNumber.ValidateValue.Length > 0)
            {
                // Any one of three conditions raises: Right(4) of the field equal to "ZZZZ", the
                // whole value equal to "99999", or Left(1) differing between the two fields.
                // Example: if Left(1) gives "3" for the institution and "4" for the institution
                // number, the rule raises however valid the rest of the code is.
                if (institutionFrom.Right(4) == "ZZZZ" || institutionFrom.ValidateValue == "99999" || institutionFrom.Left(1) != institutionNumber.Left(1))
                {
                    isError = true;
                }
            }

            if (isError)
            {
                messages.Create("3202", institutionFrom);
                return;
            }
            messages.AddNotApplicableMessageKey("3202");
        }

        #endregion

        #region 3205
        /// <inheritdoc/>
        public override void InstitutionFrom_3205(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionFrom, IFieldEdit reportingFacilityAmbulatoryCareNumber)
        {
            // Skipped for module levels "ED1" and "ED2"; every other level, including "DS", "CL"
            // and "CLT", is checked.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2")
            {
                if (institutionFrom.ValidateValue.Length > 0)
                {
                    // Exact string equality, so values that differ only in case or padding are not
                    // treated as the same facility.
                    if (institutionFrom.ValidateValue == reportingFacilityAmbulatoryCareNumber.ValidateValue)
                    {
                        messages.Create("3205", institutionFrom, reportingFacilityAmbulatoryCareNumber);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("3205");
        }
        #endregion

        #region 3206
        /// <inheritdoc/>
        public override void InstitutionFrom_3206(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionFrom)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2")
            {
                if (institutionFrom.ValidateValue.Length > 0)
                {
                    // Each character is taken as a one-character substring; non-letters are
                    // ignored, and the loop stops at the first letter IsUpperCase rejects.
                    // Example: "A1b" passes "A" and "1", then raises at index 2.
                    for (int i = 0; i < institutionFrom.ValidateValue.Length; i++)
                    {
                        string letter = institutionFrom.ValidateValue.Substring(i, 1);
                        if (cCommonMethods.IsAlpha(letter))
                        {
                            if (!(cCommonMethods.IsUpperCase(letter)))
                            {
                                messages.Create("3206", institutionFrom);
                                return;
                            }
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("3206");
        }
        #endregion

        #region 3501

        /// <inheritdoc/>
        public override void VisitDisposition_3501(IMessages messages, string ambulatoryModuleLevel, IFieldEdit visitDisposition)
        {
            // Like 2701 there is no gate, so every record must carry a disposition.
            if (visitDisposition.ValidateValue.Length == 0)
            {
                messages.Create("3501", visitDisposition);
                return;
            }

            messages.AddNotApplicableMessageKey("3501");
        }

        #endregion

        #region 3502

        /// <inheritdoc/>
        public override void VisitDisposition_3502(IMessages messages, string ambulatoryModuleLevel, IFieldEdit visitDisposition)
        {
            // Fifteen two-digit codes, 01 through 15, matched exactly, so "1" without its leading
            // zero raises here even though 2601 and 2901 parse it to 1.
            HashSet<string> values = new HashSet<string>() { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15" };
            if (visitDisposition.ValidateValue.Length > 0 && !values.Contains(visitDisposition.ValidateValue))
            {
                messages.Create("3502", visitDisposition);
                return;
            }

            messages.AddNotApplicableMessageKey("3502");
        }

        #endregion

        #region 3503

        /// <inheritdoc/>
        public override void VisitDisposition_3503(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit visitDisposition)
        {
            // Same list as 3502 without "03", applied only when the care group is not "ED"; "03"
            // is therefore accepted for "ED" records and raises 3503 for all others.
            HashSet<string> values = new HashSet<string>() { "01", "02", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15" };
            if (visitDisposition.ValidateValue.Length > 0 && ambulatoryCareGroup != "ED" && !values.Contains(visitDisposition.ValidateValue))
            {
                messages.Create("3503", visitDisposition);
                return;
            }

            messages.AddNotApplicableMessageKey("3503");
        }

        #endregion

        #region 3504

        /// <inheritdoc/>
        public override void VisitDisposition_3504(IMessages messages, string ambulatoryModuleLevel, IFieldEdit visitDisposition, IFieldEdit mainProviderService, IFieldEdit providerType)
        {
            // An empty disposition skips the rule; 3501 reports it instead.
            if (visitDisposition.ValidateValue.Length > 0)
            {
                // Compared with 3502 this list leaves out "02" and "03".
                HashSet<string> values = new HashSet<string>() { "01", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15" };
                long service = cCommonMethods.ParseLong(mainProviderService.ValidateValue);

                // The service qualifies when it is in 0..130, 1001..1003 or 1012..1014, or equals
                // 11004, all bounds inclusive. Example: service "1013" with provider type "M" and
                // disposition "02" raises; service "1004" never does.
                if ((service >= 0 && service <= 130) || (service >= 1001 && service <= 1003) || (service >= 1012 && service <= 1014) || service == 11004)
                {
                    if (providerType.ValidateValue == "M" && !values.Contains(visitDisposition.ValidateValue))
                    {
                        messages.Create("3504", mainProviderService, providerType, visitDisposition);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("3504");
        }

        #endregion

        #region 3802
        /// <inheritdoc/>
        public override void ReferredTo_3802(IMessages messages, string ambulatoryModuleLevel, IFieldEdit referredTo)
        {
            // Same code list as 3102, but skipped for module levels "ED1" and "ED2".
            HashSet<string> values = new HashSet<string>() { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "98", "99" };
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2")
            {
                if (referredTo.ValidateValue.Length > 0 && !values.Contains(referredTo.ValidateValue))
                {
                    messages.Create("3802", referredTo);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("3802");
        }

        #endregion

        #region 3902
        /// <inheritdoc/>
        public override void InstitutionTo_3902(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionTo, IFieldEdit institutionNumber)
        {
            // Same three tests as 3202, applied to the institution-to field and reported under
            // 3902.
            bool isError = false;

            if (institutionTo.ValidateValue.Length > 0 && institutionNumber.ValidateValue.Length > 0)
            {
                if (institutionTo.Right(4) == "ZZZZ" || institutionTo.ValidateValue == "99999" || institutionTo.Left(1) != institutionNumber.Left(1))
                {
                    isError = true;
                }
            }

            if (isError)
            {
                messages.Create("3902", institutionTo);
                return;
            }
            messages.AddNotApplicableMessageKey("3902");
        }

        #endregion
    }
}
