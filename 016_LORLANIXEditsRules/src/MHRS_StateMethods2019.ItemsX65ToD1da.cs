/*
 * Builds a field-state result for each assessment item: whether the target field (an "FK" code at
 * index 1) is enabled and whether it is system-required. Each method creates a new cStateResult
 * and keeps no shared state. Many items never vary. Others depend on the module kind, read from
 * module.ModuleElement.ModuleID or passed in as an eModuleID, and a few read the current value of
 * a controlling field (FK300412, FK302704, FK300603, FK300604, FK300901). A dependent result only
 * reflects the controlling field's value at the moment of the call, so it has to be evaluated
 * again after that field changes.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class MHRS_StateMethods2019 : MHRS_StateMethodsBase
    {
        /// <summary>
        /// Sets the state of FK300414 from the ValidateValue of FK300412. Unallowed codes disable
        /// FK300414 and pass the extra true argument. Allowed codes make it required only in
        /// admission or short-stay modules, and enabled but optional elsewhere. Example: "9" in an
        /// admission module fails the first two tests (IsAdmission is true) and reaches the
        /// SystemRequire branch. "9" in a module that is neither admission nor short stay stops at
        /// the second branch with eFieldStatus.None.
        /// </summary>
        public override IStateResult MHRS_X65_ReferredFrom(IModule module)
        {
            // appID is used only by the second branch, to keep the required status for admission
            // and short-stay modules.
            eModuleID appID = module.ModuleElement.ModuleID;
            IFieldElement fieldElement = module.GetFieldElement("FK300412", 1);
            IFieldElement fieldInPatItem = module.GetFieldElement("FK300414", 1);

            // The two lists share no code. A value in neither list, such as "11" or an empty
            // value, matches no branch and reaches the final enabled, optional return. Matching is
            // exact string equality, so "07" or " 7" counts as neither.
            List<string> allowedReferredFrom = new List<string> { "7", "9", "10", "12" };
            List<string> unallowedReferredFrom = new List<string> { "1", "2", "3", "4", "5", "6", "8", "13", "14" };

            // Tests the unallowed list first, so a disallowed referral disables the field whatever
            // the module kind.
            if (unallowedReferredFrom.Contains(fieldElement.ValidateValue))
            {
                return new cStateResult( "FK300414", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (!IsAdmission(appID) && !IsShortStay(appID) && allowedReferredFrom.Contains(fieldElement.ValidateValue))
            {
                // Reached for allowed codes when the module is neither admission nor short stay.
                // The next branch therefore sees allowed codes only in admission or short-stay
                // modules.
                return new cStateResult("FK300414", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else if (allowedReferredFrom.Contains(fieldElement.ValidateValue))
            {
                // Only admission and short-stay modules with an allowed referral code get here,
                // which is the only case where FK300414 becomes required.
                return new cStateResult("FK300414", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }

            // Fallback for codes found in neither list: the field stays enabled and optional.
            return new cStateResult("FK300414", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Sets FK300415. It follows the same pattern as the DD1–DD6 methods below: null when the
        /// module is neither admission nor short stay, required for admission, enabled but optional
        /// for short stay.
        /// </summary>
        public override IStateResult MHRS_CC5_ResidentialStability(eModuleID AppID)
        {
            //1.262	Assigned to CC5 'Residential Stability'
            if ((!IsAdmission(AppID)) && (!IsShortStay(AppID)))
            {
                // No state result is produced for other module kinds, so the caller receives null
                // rather than a disabled state and must handle it.
                return null;
            }
            else
            {
                // Inside this else the module is admission or short stay. The inner else is
                // therefore reached only for short stay, so a short-stay module never makes the
                // field required.
                if (IsAdmission(AppID))
                {
                    return new cStateResult("FK300415", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
                else
                {
                    return new cStateResult("FK300415", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Same three-way rule as CC5, applied to FK300501: null outside admission and short stay,
        /// required on admission, optional on short stay.
        /// </summary>
        public override IStateResult MHRS_DD1_NumberPsycAdmitsRecent(eModuleID AppID)
        {
            //1.265	Assigned to DD1 'Number psychiatric admissions in recent past'
            if ((!IsAdmission(AppID)) && (!IsShortStay(AppID)))
            {
                // Null again means the item has no state for this module kind.
                return null;
            }
            else
            {
                if (IsAdmission(AppID))
                {
                    return new cStateResult("FK300501", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
                else
                {
                    return new cStateResult("FK300501", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Applies the CC5 rule to FK300502.
        /// </summary>
        public override IStateResult MHRS_DD2_NumberPsycAdmitsLifetime(eModuleID AppID)
        {
            //1.266	Assigned to DD2 'Number psychiatric admissions in lifetime'
            if ((!IsAdmission(AppID)) && (!IsShortStay(AppID)))
            {
                return null;
            }
            else
            {
                if (IsAdmission(AppID))
                {
                    return new cStateResult("FK300502", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
                else
                {
                    return new cStateResult("FK300502", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Applies the CC5 rule to FK300503.
        /// </summary>
        public override IStateResult MHRS_DD3_TimeSinceDisch(eModuleID AppID)
        {
            //1.267	Assigned to DD3 'Time since the last hospital discharge'
            if ((!IsAdmission(AppID)) && (!IsShortStay(AppID)))
            {
                return null;
            }
            else
            {
                if (IsAdmission(AppID))
                {
                    return new cStateResult("FK300503", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
                else
                {
                    return new cStateResult("FK300503", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Applies the CC5 rule to FK300504.
        /// </summary>
        public override IStateResult MHRS_DD4_TimeHosp(eModuleID AppID)
        {
            //1.268	Assigned to DD4 'Duration of hospitalisation'
            if ((!IsAdmission(AppID)) && (!IsShortStay(AppID)))
            {
                return null;
            }
            else
            {
                if (IsAdmission(AppID))
                {
                    return new cStateResult("FK300504", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
                else
                {
                    return new cStateResult("FK300504", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Applies the CC5 rule to FK300505.
        /// </summary>
        public override IStateResult MHRS_DD5_ContactMentalHealth(eModuleID AppID)
        {
            //1.269	Assigned to DD5 'Contact with mental health personal and or services'
            if ((!IsAdmission(AppID)) && (!IsShortStay(AppID)))
            {
                return null;
            }
            else
            {
                if (IsAdmission(AppID))
                {
                    return new cStateResult("FK300505", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
                else
                {
                    return new cStateResult("FK300505", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Applies the CC5 rule to FK300506, the last of the DD items handled here.
        /// </summary>
        public override IStateResult MHRS_DD6_AgeFirstHosp(eModuleID AppID)
        {
            //1.270	Assigned to DD6 'Age at first receipt of psychiatric care'
            if ((!IsAdmission(AppID)) && (!IsShortStay(AppID)))
            {
                return null;
            }
            else
            {
                if (IsAdmission(AppID))
                {
                    return new cStateResult("FK300506", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
                else
                {
                    return new cStateResult("FK300506", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }

        /// <summary>
        /// Disables FK300601 when FK302704 holds the exact value "312732". Every other value,
        /// including an empty one, leaves it enabled and optional. Unlike most checks here it
        /// compares SystemValue, not ValidateValue, so the code is matched against the stored
        /// system value of the field.
        /// </summary>
        public override IStateResult MHRS_A1_AssessmentReferenceDate(IModule module)
        {
            IFieldElement fieldInAbsenceLeave = module.GetFieldElement("FK302704", 1);

            // An exact string comparison, so any other spelling of the value leaves the field
            // enabled.
            if (fieldInAbsenceLeave.SystemValue == "312732")
            {
                return new cStateResult( "FK300601", 1, eFieldEnabled.Disable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300601", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Sets FK300602. The order of the checks decides the result: a module that passes
        /// IsDischargeShort gets enabled and optional before the admission, change-in-status,
        /// quarterly and discharge test can make it required. Short stay and every remaining module
        /// kind both end up disabled.
        /// </summary>
        public override IStateResult MHRS_A2_ReasonAssessment(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;
            // IsDischargeShort takes the whole module rather than the id, and it is tested first
            // so that it wins over the IsDischarge test below.
            if ( IsDischargeShort(module))
            {
                return new cStateResult("FK300602", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else if (IsAdmission(appId) || IsChangeInStatus(appId) || IsQuarterly(appId) || IsDischarge(appId))
            {
                return new cStateResult("FK300602", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
            else if (IsShortStay(appId))
            {
                // Gives the same result as the final else, so a short-stay module is treated like
                // any kind that is not listed.
                return new cStateResult("FK300602", 1, eFieldEnabled.Disable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300602", 1, eFieldEnabled.Disable, eFieldStatus.None);
            }
        }

        /// <summary>
        /// Sets FK300603. It is disabled and passes the extra true argument unless the module is
        /// admission or short stay, in which case it is required. The X9a item reads this same
        /// field, so its value drives that item.
        /// </summary>
        public override IStateResult MHRS_A3a_StatusAtAdmission(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;
            IFieldElement fieldStatusAt = module.GetFieldElement("FK300603", 1);
            IFieldElement fieldForeStus = module.GetFieldElement("FK300605", 1);

            if ((!IsAdmission(appId)) && (!IsShortStay(appId)))
            {
                return new cStateResult("FK300603", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK300603", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// Always marks FK300604 enabled and required. The AppID parameter does not affect the
        /// result.
        /// </summary>
        public override IStateResult MHRS_A3b_StatusTimeAssessment(eModuleID AppID)
        {
            return new cStateResult("FK300604", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// Sets FK300605 from the module kind and from FK300603. Outside admission and short stay
        /// it is always disabled. Inside them it is required only when FK300603's ValidateValue is
        /// exactly "5". Example: an admission with "5" makes it required, while "4" or an empty
        /// value disables it. Both disabled paths pass the extra true argument.
        /// </summary>
        public override IStateResult MHRS_X9a_ForensicStatusTimeAdmit(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;
            IFieldElement fieldStatusAt = module.GetFieldElement("FK300603", 1);
            
            if ((!IsAdmission(appId)) && (!IsShortStay(appId)))
            {
                return new cStateResult("FK300605", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                // Reads the value that the A3a item controls. A change to FK300603 only shows here
                // on the next call.
                if (fieldStatusAt.ValidateValue == "5")
                {
                    return new cStateResult("FK300605", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
                else
                {
                    return new cStateResult("FK300605", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
                }
            }
        }

        /// <summary>
        /// Sets FK300606 from FK300604 the way X9a works from FK300603, but with no module-kind
        /// check. A value of "5" makes it required in every module, and any other value disables it
        /// with the extra true argument.
        /// </summary>
        public override IStateResult MHRS_X9b_ForensicStatusTimeAssessment(IModule module)
        {
            IFieldElement fieldforeStatusAss = module.GetFieldElement("FK300604", 1);

            if (fieldforeStatusAss.ValidateValue == "5")
            {
                return new cStateResult("FK300606", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
            else
            {
                return new cStateResult("FK300606", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Sets FK300607. Short stay, or a module passing IsDischargeShort, gets enabled and
        /// optional. Every other module kind, including ones with no other rule here, gets
        /// required. The field is enabled in every case. The same pattern repeats for A4b–A4d and
        /// C4a–C6.
        /// </summary>
        public override IStateResult MHRS_A4a_CapacityCompetency(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;

            // IsShortStay takes the id and IsDischargeShort the module, so both forms of the input
            // are needed.
            if (IsShortStay(appId) || IsDischargeShort(module))
            {
                return new cStateResult("FK300607", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300607", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// A4a's rule applied to FK300608.
        /// </summary>
        public override IStateResult MHRS_A4b_CapacityCompetency(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;

            if (IsShortStay(appId) || IsDischargeShort(module))
            {
                return new cStateResult("FK300608", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300608", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// A4a's rule applied to FK300609.
        /// </summary>
        public override IStateResult MHRS_A4c_CapacityCompetency(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;

            if (IsShortStay(appId) || IsDischargeShort(module))
            {
                return new cStateResult("FK300609", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300609", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// A4a's rule applied to FK300610.
        /// </summary>
        public override IStateResult MHRS_A4d_CapacityCompetency(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;

            if (IsShortStay(appId) || IsDischargeShort(module))
            {
                return new cStateResult("FK300610", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300610", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// Takes no input. FK300611 is always enabled and required.
        /// </summary>
        public override IStateResult MHRS_A5a_PoliceIntervention()
        {
            return new cStateResult("FK300611", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// Takes no input. FK300612 is always enabled and required.
        /// </summary>
        public override IStateResult MHRS_A5b_PoliceIntervention()
        {
            return new cStateResult("FK300612", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// The B1 items map their letters, a to gg, to FK300701 through FK300733 in order. Every
        /// one is unconditionally enabled and required, and none reads the module.
        /// </summary>
        public override IStateResult MHRS_B1a_MentalState()
        {
            return new cStateResult("FK300701", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// B1b maps to FK300702, the next code in the run.
        /// </summary>
        public override IStateResult MHRS_B1b_MentalState()
        {
            return new cStateResult("FK300702", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1c_MentalState()
        {
            return new cStateResult("FK300703", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1d_MentalState()
        {
            return new cStateResult("FK300704", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1e_MentalState()
        {
            return new cStateResult("FK300705", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1f_MentalState()
        {
            return new cStateResult("FK300706", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// B1g maps to FK300707.
        /// </summary>
        public override IStateResult MHRS_B1g_MentalState()
        {
            return new cStateResult("FK300707", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1h_MentalState()
        {
            return new cStateResult("FK300708", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1i_MentalState()
        {
            return new cStateResult("FK300709", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1j_MentalState()
        {
            return new cStateResult("FK300710", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1k_MentalState()
        {
            return new cStateResult("FK300711", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// B1l maps to FK300712.
        /// </summary>
        public override IStateResult MHRS_B1l_MentalState()
        {
            return new cStateResult("FK300712", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1m_MentalState()
        {
            return new cStateResult("FK300713", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1n_MentalState()
        {
            return new cStateResult("FK300714", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1o_MentalState()
        {
            return new cStateResult("FK300715", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1p_MentalState()
        {
            return new cStateResult("FK300716", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// B1q maps to FK300717.
        /// </summary>
        public override IStateResult MHRS_B1q_MentalState()
        {
            return new cStateResult("FK300717", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1r_MentalState()
        {
            return new cStateResult("FK300718", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1s_MentalState()
        {
            return new cStateResult("FK300719", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1t_MentalState()
        {
            return new cStateResult("FK300720", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1u_MentalState()
        {
            return new cStateResult("FK300721", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// B1v maps to FK300722.
        /// </summary>
        public override IStateResult MHRS_B1v_MentalState()
        {
            return new cStateResult("FK300722", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1w_MentalState()
        {
            return new cStateResult("FK300723", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1x_MentalState()
        {
            return new cStateResult("FK300724", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1y_MentalState()
        {
            return new cStateResult("FK300725", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// B1z maps to FK300726. The double-letter items that follow continue the numbering at
        /// FK300727.
        /// </summary>
        public override IStateResult MHRS_B1z_MentalState()
        {
            return new cStateResult("FK300726", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1aa_MentalState()
        {
            return new cStateResult("FK300727", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1bb_MentalState()
        {
            return new cStateResult("FK300728", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1cc_MentalState()
        {
            return new cStateResult("FK300729", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1dd_MentalState()
        {
            return new cStateResult("FK300730", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1ee_MentalState()
        {
            return new cStateResult("FK300731", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_B1ff_MentalState()
        {
            return new cStateResult("FK300732", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// B1gg maps to FK300733, the last B1 code.
        /// </summary>
        public override IStateResult MHRS_B1gg_MentalState()
        {
            return new cStateResult("FK300733", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// Continues the same code run with FK300734 and the same fixed required state.
        /// </summary>
        public override IStateResult MHRS_B2_InsightMentalHealth()
        {
            return new cStateResult("FK300734", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// C1 through C3 are unconditional: FK300801 to FK300808 are always enabled and required.
        /// </summary>
        public override IStateResult MHRS_C1_Alcohol()
        {
            return new cStateResult("FK300801", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// The C2 items a to f map to FK300802 through FK300807 in order.
        /// </summary>
        public override IStateResult MHRS_C2a_SubstanceUse()
        {
            return new cStateResult("FK300802", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_C2b_SubstanceUse()
        {
            return new cStateResult("FK300803", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_C2c_SubstanceUse()
        {
            return new cStateResult("FK300804", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_C2d_SubstanceUse()
        {
            return new cStateResult("FK300805", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_C2e_SubstanceUse()
        {
            return new cStateResult("FK300806", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        public override IStateResult MHRS_C2f_SubstanceUse()
        {
            return new cStateResult("FK300807", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// FK300808 is the last unconditional C item. The items from C4a onward depend on the
        /// module kind.
        /// </summary>
        public override IStateResult MHRS_C3_WithdrawalSymptoms()
        {
            return new cStateResult("FK300808", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// Uses the A4 pattern on FK300809: optional for short stay or short discharge, otherwise
        /// required.
        /// </summary>
        public override IStateResult MHRS_C4a_PatternsSubUse(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;
            if (IsShortStay(appId) || IsDischargeShort(module))
            {
                return new cStateResult("FK300809", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300809", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// Uses the A4 pattern on FK300810.
        /// </summary>
        public override IStateResult MHRS_C4b_PatternsSubUse(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;
            if (IsShortStay(appId) || IsDischargeShort(module))
            {
                return new cStateResult("FK300810", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300810", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// Uses the A4 pattern on FK300811.
        /// </summary>
        public override IStateResult MHRS_C4c_PatternsSubUse(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;
            if (IsShortStay(appId) || IsDischargeShort(module))
            {
                return new cStateResult("FK300811", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300811", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// Uses the A4 pattern on FK300812.
        /// </summary>
        public override IStateResult MHRS_C4d_PatternsSubUse(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;
            if (IsShortStay(appId) || IsDischargeShort(module))
            {
                return new cStateResult("FK300812", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300812", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// Uses the A4 pattern on FK300813.
        /// </summary>
        public override IStateResult MHRS_C5_Smoking(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;
            if (IsShortStay(appId) || IsDischargeShort(module))
            {
                return new cStateResult("FK300813", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300813", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// Uses the A4 pattern on FK300814.
        /// </summary>
        public override IStateResult MHRS_C6_Gambling(IModule module)
        {
            eModuleID appId = module.ModuleElement.ModuleID;
            if (IsShortStay(appId) || IsDischargeShort(module))
            {
                return new cStateResult("FK300814", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300814", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// FK300901 is always required. Its value is also the input that D1b reads.
        /// </summary>
        public override IStateResult MHRS_D1a_SelfInjury()
        {
            return new cStateResult("FK300901", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// Sets FK300902 from FK300901's ValidateValue. Exactly "0" disables it. Any other value,
        /// including an empty one before D1a is answered, makes it required. Example: "0" gives
        /// disabled, "2" gives required. This disabled path passes no extra true argument, unlike
        /// the disabled paths in X9a and X9b.
        /// </summary>
        public override IStateResult MHRS_D1b_SelfInjury(IModule module)
        {
            IFieldElement fieldPSERSingleEpisode = module.GetFieldElement("FK300901", 1);

            if (fieldPSERSingleEpisode.ValidateValue == "0")
            {
                return new cStateResult("FK300902", 1, eFieldEnabled.Disable, eFieldStatus.None);
            }
            else
            {
                return new cStateResult("FK300902", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// FK300903 is always enabled and required, and does not depend on D1a.
        /// </summary>
        public override IStateResult MHRS_D1c_SelfInjury()
        {
            return new cStateResult("FK300903", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// FK300904 is always enabled and required, with no input.
        /// </summary>
        public override IStateResult MHRS_D1da_SelfInjury()
        {
            return new cStateResult("FK300904", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
    }
}
