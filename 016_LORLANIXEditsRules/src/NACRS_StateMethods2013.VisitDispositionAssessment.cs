/*
 * Works out, for each field of a visit record, an IStateResult that says whether the field is
 * enabled and whether it is system-required, from context strings such as the care group, province
 * and module level and from the current values of related fields. Many fields come in pairs, such
 * as a date and a time, where a value in one makes the other required, so both rules in a pair
 * must be re-evaluated when either field changes. Fields without a rule here get null instead of a
 * result. NACRS_ProviderType adds its results to an IStateResults collection instead of returning
 * one, once for a single provider occurrence or once for every occurrence.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_StateMethods2013 : NACRS_StateMethodsBase
    {
        /// <summary>
        /// Gives the ambulance arrival time state. An admitAmbulance value of "N" disables the
        /// field, with the final flag set to true. Otherwise the field stays enabled, and it
        /// becomes SystemRequire as soon as the arrival date has any text.
        /// </summary>
        public override IStateResult NACRS_AmbulanceArrivalTime(string provinceCode, string ambulatoryCareGroup, IFieldEdit admitAmbulance, IFieldEdit ambulanceArrivalDate, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit ambulanceArrivalTime)
        {
            // The "N" test runs first, so a filled arrival date cannot make the field required
            // once admitAmbulance is "N". For example, admitAmbulance "N" with date "x" still
            // gives Disable.
            if (admitAmbulance.ValidateValue == "N")
            {
                return new cStateResult("FK30215", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (ambulanceArrivalDate.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30215", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30215", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Follows the same pattern as the arrival time, but here a filled transfer time makes the
        /// date required. NACRS_AmbulanceTransferTime does the reverse, so filling either field
        /// requires the other unless admitAmbulance is "N".
        /// </summary>
        public override IStateResult NACRS_AmbulanceTransferDate(string provinceCode, string ambulatoryCareGroup, IFieldEdit ambulanceTransferTime, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit admitAmbulance, IFieldEdit ambulanceTransfCareDate)
        {
            if (admitAmbulance.ValidateValue == "N")
            {
                return new cStateResult("FK30216", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (ambulanceTransferTime.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30216", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30216", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// This is the other half of the transfer date/time pair. A non-empty ambulanceTransferDate
        /// makes the time SystemRequire, while admitAmbulance "N" disables the field first.
        /// </summary>
        public override IStateResult NACRS_AmbulanceTransferTime(string provinceCode, string ambulatoryCareGroup, IFieldEdit ambulanceTransferDate, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit admitAmbulance, IFieldEdit ambulanceTransfCareTime)
        {
            if (admitAmbulance.ValidateValue == "N")
            {
                return new cStateResult("FK30217", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (ambulanceTransferDate.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30217", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30217", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Only the exact value "ED" enables the field. Any other group, including an empty string,
        /// disables it and sets the final flag to true.
        /// </summary>
        public override IStateResult NACRS_StatusAfterTriage(string ambulatoryCareGroup)
        {
            if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30218", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30218", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Returns null rather than a state result. Callers must cope with null for this field and
        /// for the other parameterless methods below that also return null.
        /// </summary>
        public override IStateResult NACRS_ArrivalMode()
        {
            return null;
        }

        /// <summary>
        /// Both branches build the same Enable/None result, so moduleID does not change what is
        /// returned.
        /// </summary>
        public override IStateResult NACRS_ReferredTo(eModuleID moduleID)
        {
            if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK30302", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30302", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Disposition values "01", "10" and "11" disable the field before moduleID is looked at.
        /// Any other disposition, including an empty one, leaves the field enabled and not
        /// required, whatever the module.
        /// </summary>
        public override IStateResult NACRS_InstitutionTo(eModuleID moduleID, IFieldEdit visitDisposition, string ambulatoryModuleLevel)
        {
            if (visitDisposition.ValidateValue == "01" || visitDisposition.ValidateValue == "10" || visitDisposition.ValidateValue == "11")
            {
                return new cStateResult("FK30303", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK30303", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30303", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// As in NACRS_ReferredTo, both branches return the same enabled, not-required result.
        /// </summary>
        public override IStateResult NACRS_ReferralDate(eModuleID moduleID, string ambualtoryModuleLevel)
        {
            if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK30304", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30304", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// The date is required when any one of four tests passes: the group is "ED" or "DS", the
        /// care type is "31", or a disposition time has been entered. For example, a group other
        /// than "ED" or "DS" with type "31" is required, but the same group with type "20" and an
        /// empty time is not.
        /// </summary>
        public override IStateResult NACRS_DispositionDate(string ambulatoryCareGroup, string amcareTypeCode, IFieldEdit dispositionTime)
        {
            if (ambulatoryCareGroup == "ED" || ambulatoryCareGroup == "DS" || amcareTypeCode == "31" || dispositionTime.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30305", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30305", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// The time becomes required whenever the disposition date has text. The reverse link, from
        /// time to date, is the last test in NACRS_DispositionDate.
        /// </summary>
        public override IStateResult NACRS_DispositionTime(IFieldEdit dispositionDate)
        {
            if (dispositionDate.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30306", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30306", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Outside group "ED" the field is disabled. Inside "ED" it is required when the time left
        /// has a value or when the disposition is one of "06" to "09" or "12" to "14". For example,
        /// disposition "10" with an empty time gives Enable/None.
        /// </summary>
        public override IStateResult NACRS_DateLeftED(eModuleID moduleID, string ambulatoryCareGroup, IFieldEdit visitDisposition, IFieldEdit timeLeftED)
        {
            if (ambulatoryCareGroup == "ED")
            {
                // The disposition list is matched as exact two-character strings, so a value such
                // as "6" without its leading zero does not match.
                if ((timeLeftED.ValidateValue.Length > 0) || (visitDisposition.ValidateValue == "06" || visitDisposition.ValidateValue == "07" || visitDisposition.ValidateValue == "08" || visitDisposition.ValidateValue == "09" || visitDisposition.ValidateValue == "12" || visitDisposition.ValidateValue == "13" || visitDisposition.ValidateValue == "14"))
                {
                    return new cStateResult("FK30307", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK30307", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                return new cStateResult("FK30307", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// This is the time half of the date/time left pair. The group test comes first, so outside
        /// "ED" a filled date still gives Disable; inside "ED" a filled date makes the time
        /// required.
        /// </summary>
        public override IStateResult NACRS_TimeLeftED(eModuleID moduleID, string ambulatoryCareGroup, IFieldEdit dateLeftED)
        {
            if (ambulatoryCareGroup != "ED")
            {
                return new cStateResult("FK30308", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (dateLeftED.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30308", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30308", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        public override IStateResult NACRS_NextScheduledVisitDate()
        {
            return null;
        }

        public override IStateResult NACRS_NextScheduledVisitTime()
        {
            return null;
        }

        public override IStateResult NACRS_DischargeAgeCode()
        {
            return null;
        }

        public override IStateResult NACRS_DischargeAgeNumber()
        {
            return null;
        }

        public override IStateResult NACRS_FamilyPhysicianFlag()
        {
            return null;
        }

        /// <summary>
        /// Module level "CLT" never makes the number required. At any other level it is required
        /// when moduleID is None, the province is "ON" or a sequence number has been entered. Every
        /// case that misses these falls through to the single Enable/None result.
        /// </summary>
        public override IStateResult NACRS_AmbulatoryRegistrationNumber(eModuleID moduleID, string provinceCode, string ambulatoryModuleLevel, IFieldEdit ambulatorySequenceNumber)
        {
            if (ambulatoryModuleLevel != "CLT")
            {
                if (moduleID == eModuleID.None || provinceCode == "ON" || ambulatorySequenceNumber.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK30403", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }
            return new cStateResult("FK30403", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Works with NACRS_AmbulatoryRegistrationNumber: outside "CLT" a filled registration
        /// number makes the sequence number required, and a filled sequence number makes the
        /// registration number required.
        /// </summary>
        public override IStateResult NACRS_AmbulatorySequenceNumber(string ambulatoryModuleLevel, IFieldEdit ambulatoryRegistrationNumber)
        {
            if (ambulatoryModuleLevel != "CLT" && ambulatoryRegistrationNumber.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30404", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30404", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Required in every case, with no inputs to vary the result.
        /// </summary>
        public override IStateResult NACRS_VisitMISCode()
        {
            return new cStateResult("FK30405", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult NACRS_VisitType()
        {
            return null;
        }

        /// <summary>
        /// Both branches return Enable/None, so the result is the same for any moduleID.
        /// </summary>
        public override IStateResult NACRS_VisitStatus(eModuleID moduleID)
        {
            if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK30407", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30407", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// The field is required only when moduleID is None. Every other module gets an enabled
        /// field that is not required.
        /// </summary>
        public override IStateResult NACRS_ContactMode(eModuleID moduleID)
        {
            if (moduleID == eModuleID.None || moduleID == eModuleID.None)
            {
                return new cStateResult("FK30408", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30408", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Always enabled and required. Many rules in this class branch on the disposition value,
        /// so it feeds their results.
        /// </summary>
        public override IStateResult NACRS_VisitDisposition()
        {
            return new cStateResult("FK30409", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult NACRS_PCTASIndicator()
        {
            return null;
        }

        /// <summary>
        /// The same Enable/None result is returned whatever moduleID is.
        /// </summary>
        public override IStateResult NACRS_ProgramArea(eModuleID moduleID)
        {
            if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK30411", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30411", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        public override IStateResult NACRS_ScheduledEDVisitIndicator()
        {
            return null;
        }

        /// <summary>
        /// Scans every problem code for the "S06" prefix. The field is enabled only for group "ED"
        /// when the parsed age is above 3 and a match was found, and it is then required only when
        /// moduleID is None. In every other case, including an empty code list, it is disabled.
        /// </summary>
        public override IStateResult NACRS_GlasgowComaScale(eModuleID moduleID, string ambulatoryCareGroup, string ageYear, List<IFieldEdit> problemCodes)
        {
            bool eventS06 = false;
            // The loop keeps going after a match, but each later match only sets the same flag
            // again, so the result is the same as stopping at the first hit.
            foreach (IFieldEdit pcCode in problemCodes)
            {
                if (pcCode.Left(3) == "S06")
                {
                    eventS06 = true;
                }
            }

            // The age test is strict. An ageYear of "3" fails it and disables the field even when
            // an "S06" code is present, while "4" passes.
            if (ambulatoryCareGroup == "ED" && cCommonMethods.ParseInteger(ageYear) > 3 && eventS06)
            {
                if (moduleID == eModuleID.None)
                {
                    return new cStateResult("FK30413", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK30413", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                return new cStateResult("FK30413", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Sets the event flag when a problem code has a two-character prefix "V4", "V5", "V6" or
        /// "V7", a four-character prefix "V810" to "V813", or the three-character prefix "V95". The
        /// field is then enabled only for "ED", and required only when moduleID is None.
        /// </summary>
        public override IStateResult NACRS_SeatbeltIndicator(eModuleID moduleID, string ambulatoryCareGroup, List<IFieldEdit> problemCodes)
        {
            bool eventCode = false;
            foreach (IFieldEdit pcCode in problemCodes)
            {
                // Each alternative uses the Left length that fits its prefix. For example, "V8120"
                // matches through "V812", while "V8140" matches none of the tests.
                if (pcCode.Left(2) == "V4" || pcCode.Left(2) == "V5" || pcCode.Left(2) == "V6" || pcCode.Left(2) == "V7" || 
                    pcCode.Left(4) == "V810" || pcCode.Left(4) == "V811" || pcCode.Left(4) == "V812" || pcCode.Left(4) == "V813" || 
                    pcCode.Left(3) == "V95")
                {
                    eventCode = true;
                }
            }

            if (ambulatoryCareGroup == "ED" && eventCode)
            {
                if (moduleID == eModuleID.None)
                {
                    return new cStateResult("FK30414", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK30414", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                return new cStateResult("FK30414", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Follows the same layout as the seatbelt rule with a different prefix set: "V1", "V2",
        /// "V86", "W02" and "W21", plus "W22" and "W51" with two exclusions each.
        /// </summary>
        public override IStateResult NACRS_HelmetIndicator(eModuleID moduleID, string ambulatoryCareGroup, List<IFieldEdit> problemCodes)
        {
            bool eventCode = false;
            foreach (IFieldEdit pcCode in problemCodes)
            {
                // For "W22" and "W51", the five-character prefixes ending in "08" and "09" are
                // left out. For example, "W2201" sets the flag, but "W2208" fails the Left(5) test
                // and does not.
                if (pcCode.Left(2) == "V2" || pcCode.Left(3) == "V86" || pcCode.Left(2) == "V1" ||
                    pcCode.Left(3) == "W02" || pcCode.Left(3) == "W21" ||
                    (pcCode.Left(3) == "W22" && pcCode.Left(5) != "W2208" && pcCode.Left(5) != "W2209") ||
                    (pcCode.Left(3) == "W51" && pcCode.Left(5) != "W5108" && pcCode.Left(5) != "W5109"))
                {
                    eventCode = true;
                }
            }

            if (ambulatoryCareGroup == "ED" && eventCode)
            {
                if (moduleID == eModuleID.None)
                {
                    return new cStateResult("FK30415", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK30415", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                return new cStateResult("FK30415", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Both branches return the same Enable/None result.
        /// </summary>
        public override IStateResult NACRS_CompleteRecord(eModuleID moduleID)
        {
            if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK30416", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30416", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Required for group "ED" and disabled with the final flag true for any other group.
        /// Several rules here read this indicator as "0" or "1".
        /// </summary>
        public override IStateResult NACRS_EDVisitIndicator(string ambulatoryCareGroup)
        {
            if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30417", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30417", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        public override IStateResult NACRS_UniqueLifetimeID()
        {
            return null;
        }

        public override IStateResult NACRS_VisitNurseArea()
        {
            return null;
        }

        public override IStateResult NACRS_AttendingPhysician()
        {
            return null;
        }

        public override IStateResult NACRS_ReferringProvider()
        {
            return null;
        }

        public override IStateResult NACRS_StakeHolderType()
        {
            return null;
        }

        public override IStateResult NACRS_SensitivityLevel()
        {
            return null;
        }

        public override IStateResult NACRS_SiteNumber()
        {
            return null;
        }

        /// <summary>
        /// Both codes are parsed up front, so the disposition is compared as a number below. Both
        /// "4" and "04" give 4, while the disabling test matches only the strings "02" and "03".
        /// Non-"ED" groups, an indicator of "0" and dispositions "02" or "03" disable the field.
        /// </summary>
        public override IStateResult NACRS_PhysicianInitialAssessmentDate(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit mainProviderService, IFieldEdit providerType, IFieldEdit visitDisposition, IFieldEdit physicianInitialAssessmentTime)
        {
            int dispCode = cCommonMethods.ParseInteger(visitDisposition.ValidateValue);
            long provService = cCommonMethods.ParseLong(mainProviderService.ValidateValue);

            if (ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue == "0" || visitDisposition.ValidateValue == "02" || visitDisposition.ValidateValue == "03")
            {
                return new cStateResult("FK30502", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if ((edVisitIndicator.ValidateValue == "1") && (provService >= 0 && provService <= 130) && (providerType.ValidateValue == "M") && (dispCode == 1 || (dispCode >= 4 && dispCode <= 15)) || (physicianInitialAssessmentTime.ValidateValue.Length > 0))
            {
                return new cStateResult("FK30502", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30502", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30502", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// The required test comes down to whether the assessment date has text, because the first
        /// part also requires a filled date. So the indicator value only matters through the
        /// disabling test above.
        /// </summary>
        public override IStateResult NACRS_PhysicianInitialAssessmentTime(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit physicianInitialAssessmentDate)
        {
            if (ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue == "0" || visitDisposition.ValidateValue == "02" || visitDisposition.ValidateValue == "03")
            {
                return new cStateResult("FK30503", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if ((edVisitIndicator.ValidateValue == "1" && physicianInitialAssessmentDate.ValidateValue.Length > 0) || physicianInitialAssessmentDate.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30503", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30503", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30503", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        public override IStateResult NACRS_PhysicianInitialAssessmentArrivalDifference()
        {
            return null;
        }

        public override IStateResult NACRS_DecisionAdmitDate()
        {
            return null;
        }

        public override IStateResult NACRS_DecisionAdmitTime()
        {
            return null;
        }

        public override IStateResult NACRS_DecisionAdmitCompletedDifference()
        {
            return null;
        }

        /// <summary>
        /// Disabled, but unlike the other disabled results in this class, the final flag is false.
        /// </summary>
        public override IStateResult NACRS_SubmissionLevelCode()
        {
            return new cStateResult("FK30508", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Required only when moduleID is None, the group is "ED" and the indicator is "1". Every
        /// other case is enabled and optional; this field is never disabled.
        /// </summary>
        public override IStateResult NACRS_AccessPrimaryHealthCareCode(eModuleID moduleID, string ambulatoryCareGroup, IFieldEdit edVisitIndicator)
        {
            if (moduleID == eModuleID.None && ambulatoryCareGroup == "ED" && edVisitIndicator.ValidateValue == "1")
            {
                return new cStateResult("FK30509", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30509", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Inside "ED" the date is required when the time has text, or when all of these hold
        /// together: province "ON", indicator "1", a disposition of "01" or "04" to "15", provider
        /// type "M", and a provider service of 11001, 11003, 1000 to 1009 or 1012 to 1014.
        /// </summary>
        public override IStateResult NACRS_NonPhysicianInitialAssessmentDate(string provinceCode, string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit mainProviderType, IFieldEdit mainProviderService, IFieldEdit nonPhysicianInitialAssessmentTime)
        {
            if (ambulatoryCareGroup == "ED")
            {
                // Parsed only in the "ED" branch, because no other branch uses it.
                long providerService = cCommonMethods.ParseLong(mainProviderService.ValidateValue);

                // Service examples: 1005 and 1013 qualify, but 1010 and 1011 fall in the gap
                // between the two ranges and do not, so the date stays optional unless a time was
                // entered.
                if ((nonPhysicianInitialAssessmentTime.ValidateValue.Length > 0) || (provinceCode == "ON" && edVisitIndicator.ValidateValue == "1" && (visitDisposition.ValidateValue == "01" || visitDisposition.ValidateValue == "04" || visitDisposition.ValidateValue == "05" || visitDisposition.ValidateValue == "06" || visitDisposition.ValidateValue == "07" || visitDisposition.ValidateValue == "08" || visitDisposition.ValidateValue == "09" || visitDisposition.ValidateValue == "10" || visitDisposition.ValidateValue == "11" || visitDisposition.ValidateValue == "12" || visitDisposition.ValidateValue == "13" || visitDisposition.ValidateValue == "14" || visitDisposition.ValidateValue == "15") && mainProviderType.ValidateValue == "M" && (providerService == 11001 || providerService == 11003 || (providerService >= 1000 && providerService <= 1009) || (providerService >= 1012 && providerService <= 1014))))
                {
                    return new cStateResult("FK30510", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK30510", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                return new cStateResult("FK30510", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// This is the time half of the non-physician assessment pair. Inside "ED" a filled date
        /// makes the time required, and outside "ED" the field is disabled whatever the date holds.
        /// </summary>
        public override IStateResult NACRS_NonPhysicianInitialAssessmentTime(string provinceCode, string ambulatoryCareGroup, IFieldEdit nonPhysicianInitialAssessmentDate)
        {
            if (ambulatoryCareGroup == "ED")
            {
                if (nonPhysicianInitialAssessmentDate.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK30511", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK30511", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                return new cStateResult("FK30511", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        public override IStateResult NACRS_NonPhysicianInitialAssessmentProviderNumber()
        {
            return null;
        }

        /// <summary>
        /// Requires the provider service once the assessment time has text, and only within "ED".
        /// Length != 0 works the same as the &gt; 0 tests used elsewhere.
        /// </summary>
        public override IStateResult NACRS_NonPhysicianInitialAssessmentProviderService(string provinceCode, string ambulatoryCareGroup, IFieldEdit nonPhysicianInitialAssessmentTime)
        {
            if (ambulatoryCareGroup == "ED")
            {
                if (nonPhysicianInitialAssessmentTime.ValidateValue.Length != 0)
                {
                    return new cStateResult("FK30513", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK30513", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                return new cStateResult("FK30513", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        public override IStateResult NACRS_NurseInitialAssessmentDate()
        {
            return null;
        }

        public override IStateResult NACRS_NurseInitialAssessmentTime()
        {
            return null;
        }

        public override IStateResult NACRS_NurseInitialAssessmentArrivalDifference()
        {
            return null;
        }

        public override IStateResult NACRS_TransferOverloadDate()
        {
            return null;
        }

        public override IStateResult NACRS_TransferOverloadTime()
        {
            return null;
        }

        public override IStateResult NACRS_TransferOverloadCompletedDifference()
        {
            return null;
        }

        public override IStateResult NACRS_ProviderOccurrence()
        {
            return null;
        }

        /// <summary>
        /// Adds results to stateResults instead of returning them. A positive occurrenceNumber
        /// checks one provider and is one-based, so occurrence 2 reads providerServices[1], and the
        /// number must not exceed the list count or the List indexer throws. Zero checks every
        /// entry, using each entry's own OccurrenceNumber. A negative number adds nothing.
        /// </summary>
        public override void NACRS_ProviderType(IStateResults stateResults, int occurrenceNumber, string provinceCode, string ambulatoryModuleLevel, IFieldEdit visitDisposition, List<IFieldEdit> providerServices)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_ProviderType(occurrenceNumber, provinceCode, ambulatoryModuleLevel, visitDisposition, providerServices[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // In the zero case, each service's own OccurrenceNumber is passed on, so each
                // result is tagged with that entry's number and not with the zero that was passed
                // in.
                foreach (IFieldEdit providerService in providerServices)
                {
                    stateResults.Include(CheckNACRS_ProviderType(providerService.OccurrenceNumber, provinceCode, ambulatoryModuleLevel, visitDisposition, providerService));
                }
            }
        }
    }
}
