/*
 * Builds the field-state results for items I11f to L4i, one override per item, each returning a
 * new cStateResult made from an item-specific key string, the value 1, eFieldEnabled.Enable and
 * eFieldStatus.None. Some overrides take no argument, some an eModuleID and some an IModule. Those
 * with an argument test MHRS_BaseModuleMethods.IsShortStay, IsDischargeShort or IsAdmission, but
 * in each override here both branches pass the same arguments, so the result depends only on which
 * method is called. MHRS_K1_HistoryOfMedication is the one method that can return null. No state
 * is kept between calls, so the methods can run in any order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class MHRS_StateMethods2019 : MHRS_StateMethodsBase
    {

        #region FrmI11Diagnoses
        /*****************************************************************************/
        //MHRS_I11f_MedicalDiagnoses()
        /*****************************************************************************/
        public override IStateResult MHRS_I11f_MedicalDiagnoses()
        {

            // Creates a new result object on every call with key FK301442. With no input there is
            // nothing to branch on, so I11f always comes back enabled with eFieldStatus.None.
            return new cStateResult("FK301442", 1,
            eFieldEnabled.Enable, eFieldStatus.None);
        }
        #endregion

        #region

        /*****************************************************************************/
        //MHRS_I11g_MedicalDiagnoses()
        /*****************************************************************************/
        public override IStateResult MHRS_I11g_MedicalDiagnoses()
        {

            // Same pattern as I11f, with key FK301443, the next value after I11f's FK301442. Only
            // the key string tells these two results apart.
            return new cStateResult("FK301443", 1,
            eFieldEnabled.Enable, eFieldStatus.None);
        }


        /// <summary>
        /// Has no item letter and no parameter, unlike its neighbours. Its key FK301494 lies
        /// outside the FK30144x run used by I11f and I11g.
        /// </summary>
        public override IStateResult MHRS_I11_MedicalDiagnosesOther()
        {

            // The value 1 and both enum arguments match the other I11 results. A different state
            // for this field means changing these arguments here, because nothing else in the
            // method decides them.
            return new cStateResult("FK301494", 1,
            eFieldEnabled.Enable, eFieldStatus.None);
        }

        #endregion


        #region FrmJ1pLifeEvents
        /*****************************************************************************/
        //MHRS_J1a_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1a_LifeEvents(eModuleID AppID)
        {
            // IsShortStay is called on AppID, but this branch builds the same FK301501 result as
            // the fallthrough. Short-stay and other module types therefore see the same state for
            // J1a.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301501", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Reached for any AppID that IsShortStay rejects. It matches the branch above argument
            // for argument, so a change to the J1a state has to go into both returns to stay
            // uniform.
            return new cStateResult("FK301501", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }


        /*****************************************************************************/
        //MHRS_J1b_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1b_LifeEvents(eModuleID AppID)
        {
            // The J1 keys follow the item letter. J1a uses FK301501, so J1b, as the second letter,
            // uses FK301502. The short-stay branch gives the same result as the line below.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301502", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Fallthrough for non-short-stay modules, with the same key and enum values as the
            // branch above.
            return new cStateResult("FK301502", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J1c_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1c_LifeEvents(eModuleID AppID)
        {
            // For J1c the key is FK301503. The IsShortStay test still runs on each call even
            // though both outcomes are identical.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301503", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Same arguments as the short-stay return, so the module type does not change J1c's
            // state.
            return new cStateResult("FK301503", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J1d_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1d_LifeEvents(eModuleID AppID)
        {

            // J1d, key FK301504: the short-stay check chooses between two returns that build equal
            // results.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301504", 1,
           eFieldEnabled.Enable, eFieldStatus.None);

            // Default return for J1d. Any AppID that is not a short stay lands here and gets the
            // enabled, None-status result.
            return new cStateResult("FK301504", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J1e_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1e_LifeEvents(eModuleID AppID)
        {

            // J1e follows the same rule with key FK301505. Only the key differs from the other J1
            // items.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301505", 1,
          eFieldEnabled.Enable, eFieldStatus.None);

            // Identical to the short-stay result above, so callers cannot tell which path produced
            // it.
            return new cStateResult("FK301505", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J1f_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1f_LifeEvents(eModuleID AppID)
        {

            // J1f, key FK301506. Like every J1 item up to J1l, it takes an eModuleID and not an
            // IModule, so IsDischargeShort is not consulted here.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301506", 1,
               eFieldEnabled.Enable, eFieldStatus.None);

            // Non-short-stay path for J1f, with the same four constructor arguments.
            return new cStateResult("FK301506", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J1g_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1g_LifeEvents(eModuleID AppID)
        {
            // J1g uses FK301507, continuing the letter-to-number run (g is the seventh letter, so
            // 07).
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301507", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Same result as the branch above, so a new object with equal contents is built either
            // way.
            return new cStateResult("FK301507", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J1h_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1h_LifeEvents(eModuleID AppID)
        {
            // J1h, key FK301508: both the short-stay branch and the fallthrough enable the field
            // with eFieldStatus.None.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301508", 1,
           eFieldEnabled.Enable, eFieldStatus.None);

            // Default path for J1h, matching the short-stay return argument for argument.
            return new cStateResult("FK301508", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J1i_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1i_LifeEvents(eModuleID AppID)
        {

            // J1i, key FK301509. The IsShortStay result only decides which of two equal
            // constructor calls runs.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301509", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Non-short-stay return for J1i.
            return new cStateResult("FK301509", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J1j_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1j_LifeEvents(eModuleID AppID)
        {

            // J1j moves the key to FK301510, the tenth item, keeping the two-digit suffix aligned
            // with the letter.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301510", 1,
      eFieldEnabled.Enable, eFieldStatus.None);

            // Same result as the short-stay branch for J1j.
            return new cStateResult("FK301510", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J1k_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1k_LifeEvents(eModuleID AppID)
        {
            // J1k, key FK301511: short-stay and other modules are handled the same.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301511", 1,
      eFieldEnabled.Enable, eFieldStatus.None);

            // Fallthrough for J1k, equal to the branch above.
            return new cStateResult("FK301511", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J1l_LifeEvents()
        /*****************************************************************************/
        public override IStateResult MHRS_J1l_LifeEvents(eModuleID AppID)
        {
            // J1l, key FK301512, is the last J1 override that takes AppID and checks IsShortStay.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301512", 1,
         eFieldEnabled.Enable, eFieldStatus.None);

            // Non-short-stay return for J1l. After this the J1 overrides drop the AppID parameter.
            return new cStateResult("FK301512", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }


        /// <summary>
        /// From J1m on there is no AppID, so no module-type check is possible. The key FK301513
        /// carries on straight after J1l's FK301512.
        /// </summary>
        public override IStateResult MHRS_J1m_LifeEvents()
        {
            return new cStateResult("FK301513", 1,
       eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// J1n returns FK301514 unconditionally, one past J1m.
        /// </summary>
        public override IStateResult MHRS_J1n_LifeEvents()
        {
            return new cStateResult("FK301514", 1,
      eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// J1o returns FK301515 with the same fixed enable and status arguments.
        /// </summary>
        public override IStateResult MHRS_J1o_LifeEvents()
        {
            return new cStateResult("FK301515", 1,
      eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// J1p, key FK301516, closes the J1 run. J2 below picks up at FK301517.
        /// </summary>
        public override IStateResult MHRS_J1p_LifeEvents()
        {
            return new cStateResult("FK301516", 1,
      eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J2_LifeEventCauses()
        /*****************************************************************************/
        public override IStateResult MHRS_J2_LifeEventCauses(IModule module)
        {

            // Reads the module ID through module.ModuleElement, so a null module or ModuleElement
            // throws NullReferenceException before any result is built. Because || short-circuits,
            // IsDischargeShort runs only when IsShortStay is false. Either way the FK301517 result
            // is the same.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301517", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Reached when neither IsShortStay nor IsDischargeShort holds, and it passes the same
            // arguments as the branch above.
            return new cStateResult("FK301517", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        #endregion

        #region FrmJ3OtherIndicators
        /*****************************************************************************/
        //MHRS_J3a_OtherIndicators()
        /*****************************************************************************/
        public override IStateResult MHRS_J3a_OtherIndicators(IModule module)
        {
            // J3a has the same two-part test as J2: short stay by module ID, otherwise
            // IsDischargeShort on the whole module. Both outcomes give FK301518 enabled with
            // eFieldStatus.None.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301518", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Default return for J3a, equal to the short-stay or discharge-short result.
            return new cStateResult("FK301518", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_J3b_OtherIndicators()
        /*****************************************************************************/
        public override IStateResult MHRS_J3b_OtherIndicators(IModule module)
        {
            // J3b, key FK301519, continues straight from J3a. The module must be non-null for the
            // ModuleElement access to succeed.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301519", 1,
          eFieldEnabled.Enable, eFieldStatus.None);

            // Fallthrough for J3b, with the same arguments as the branch above.
            return new cStateResult("FK301519", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        #endregion
        #region FrmK1k2k3k4

        /*****************************************************************************/
        //MHRS_K1_HistoryOfMedication()
        /*****************************************************************************/
        public override IStateResult MHRS_K1_HistoryOfMedication(eModuleID AppID)
        {
            // Guard clause: when AppID is neither an admission nor a short stay, this returns null
            // rather than a result. Callers must check for null here, unlike every other override
            // in this file.
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            // IsAdmission is tested a second time after the guard. Its branch and the final return
            // build the same FK301601 result, so admissions and short stays end up with equal
            // state.
            if (MHRS_BaseModuleMethods.IsAdmission(AppID))
                return new cStateResult("FK301601", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Only reached for a short-stay AppID that is not an admission. Every other
            // non-admission ID has already returned null at the guard.
            return new cStateResult("FK301601", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_K2_MedicationRefusal()
        /*****************************************************************************/
        public override IStateResult MHRS_K2_MedicationRefusal(eModuleID AppID)
        {

            // K2 checks only IsShortStay, with no null return. Every AppID gets an FK301602
            // result, the same on both paths.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301602", 1,
             eFieldEnabled.Enable, eFieldStatus.None);

            // Default K2 return, identical to the short-stay branch.
            return new cStateResult("FK301602", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_K3_StoppedPsychMedication()
        /*****************************************************************************/
        public override IStateResult MHRS_K3_StoppedPsychMedication(eModuleID AppID)
        {

            // K3, key FK301603, follows K2's pattern. The short-stay test does not change the
            // outcome.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK301603", 1,
             eFieldEnabled.Enable, eFieldStatus.None);

            // Non-short-stay path for K3, with the same enable and status values.
            return new cStateResult("FK301603", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_K4_IntentionalMisuseMeds()
        /*****************************************************************************/
        public override IStateResult MHRS_K4_IntentionalMisuseMeds()
        {

            // K4 takes no argument and returns FK301604 with no conditions, so the field state is
            // fixed.
            return new cStateResult("FK301604", 1,
            eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_K5_AcuteControlMedications()
        /*****************************************************************************/
        public override IStateResult MHRS_K5_AcuteControlMedications(IModule module)
        {

            // K5 switches to the IModule form: short stay by module ID, or IsDischargeShort if
            // that fails. Both branches build the FK301605 result.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301605", 1,
           eFieldEnabled.Enable, eFieldStatus.None);

            // Reached when neither check holds, and it gives the same result as above.
            return new cStateResult("FK301605", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_k6_AllergyToDrugs()
        /*****************************************************************************/
        public override IStateResult MHRS_K6_AllergyToDrugs(IModule module)
        {

            // K6 uses key FK301606 and the same IModule-based test as K5. A null module throws
            // before either check can return.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301606", 1,
         eFieldEnabled.Enable, eFieldStatus.None);

            // Default return for K6, matching the branch above.
            return new cStateResult("FK301606", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }



        #endregion




        #region FrmL1ServiceUtilization_t_TreatmentModalities
        /*****************************************************************************/
        //MHRS_L1a_ServiceUtilization()
        /*****************************************************************************/
        public override IStateResult MHRS_L1a_ServiceUtilizationFormalCare(IModule module)
        {
            // L1a starts the FK3017xx keys at FK301701. The short-stay-or-discharge-short check
            // picks between two equal results.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301701", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Fallthrough for L1a, with the same arguments as the branch.
            return new cStateResult("FK301701", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L1b_ServiceUtilization()
        /*****************************************************************************/
        public override IStateResult MHRS_L1b_ServiceUtilizationFormalCare(IModule module)
        {
            // L1b, key FK301702: IsDischargeShort is evaluated only for modules that are not short
            // stays.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301702", 1,
          eFieldEnabled.Enable, eFieldStatus.None);

            // Non-matching modules get the same FK301702 state as matching ones.
            return new cStateResult("FK301702", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L1c_ServiceUtilization()
        /*****************************************************************************/
        public override IStateResult MHRS_L1c_ServiceUtilizationFormalCare(IModule module)
        {
            // L1c, key FK301703. The module-type test leaves the enable and status values
            // unchanged.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301703", 1,
           eFieldEnabled.Enable, eFieldStatus.None);

            // Default L1c return.
            return new cStateResult("FK301703", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L1d_ServiceUtilization()
        /*****************************************************************************/
        public override IStateResult MHRS_L1d_ServiceUtilizationFormalCare(IModule module)
        {
            // L1d uses FK301704 and the same branching as the other L1 items.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301704", 1,
          eFieldEnabled.Enable, eFieldStatus.None);

            // Equal to the branch above for L1d.
            return new cStateResult("FK301704", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L1e_ServiceUtilization()
        /*****************************************************************************/
        public override IStateResult MHRS_L1e_ServiceUtilizationFormalCare(IModule module)
        {
            // L1e, key FK301705: either path enables the field with eFieldStatus.None.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301705", 1,
        eFieldEnabled.Enable, eFieldStatus.None);

            // Fallthrough for L1e.
            return new cStateResult("FK301705", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L1f_ServiceUtilization()
        /*****************************************************************************/
        public override IStateResult MHRS_L1f_ServiceUtilizationFormalCare(IModule module)
        {
            // L1f, key FK301706. The short-stay and discharge-short branch gives the same result
            // as the next line.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301706", 1,
         eFieldEnabled.Enable, eFieldStatus.None);
            // Default L1f return.
            return new cStateResult("FK301706", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L1g_ServiceUtilization()
        /*****************************************************************************/
        public override IStateResult MHRS_L1g_ServiceUtilizationFormalCare(IModule module)
        {
            // L1g uses FK301707, following the letter order inside the L1 group.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301707", 1,
      eFieldEnabled.Enable, eFieldStatus.None);

            // Same result as the branch for L1g.
            return new cStateResult("FK301707", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L1h_ServiceUtilization()
        /*****************************************************************************/
        public override IStateResult MHRS_L1h_ServiceUtilizationFormalCare(IModule module)
        {
            // L1h, key FK301708, is the last L1 item. L2a picks up the next key.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301708", 1,
       eFieldEnabled.Enable, eFieldStatus.None);

            // Default L1h return, identical to the branch.
            return new cStateResult("FK301708", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }



        /*****************************************************************************/
        //MHRS_L2a_NursingInterventions()
        /*****************************************************************************/
        public override IStateResult MHRS_L2a_NursingInterventions(IModule module)
        {
            // The L2 items continue the L1 numbering, so L2a uses FK301709 rather than starting a
            // new block.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301709", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Fallthrough for L2a, with the same arguments as the branch.
            return new cStateResult("FK301709", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        /*****************************************************************************/
        //MHRS_L2b_NursingInterventions()
        /*****************************************************************************/
        public override IStateResult MHRS_L2b_NursingInterventions(IModule module)
        {

            // L2b, key FK301710: both paths give the same enabled result.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301710", 1,
            eFieldEnabled.Enable, eFieldStatus.None);
            // Default L2b return.
            return new cStateResult("FK301710", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        /*****************************************************************************/
        //MHRS_L2c_NursingInterventions()
        /*****************************************************************************/
        public override IStateResult MHRS_L2c_NursingInterventions(IModule module)
        {
            // L2c uses FK301711 and the same short-stay-or-discharge-short test.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301711", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Equal to the branch above for L2c.
            return new cStateResult("FK301711", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        /*****************************************************************************/
        //MHRS_L2d_NursingInterventions()
        /*****************************************************************************/
        public override IStateResult MHRS_L2d_NursingInterventions(IModule module)
        {

            // L2d, key FK301712, closes the L2 group.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301712", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Default L2d return.
            return new cStateResult("FK301712", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }



        /*****************************************************************************/
        //MHRS_L3a_TreatmentModalities()
        /*****************************************************************************/
        public override IStateResult MHRS_L3a_TreatmentModalities(IModule module)
        {

            // L3a keeps the shared FK3017xx numbering at FK301713, directly after L2d.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301713", 1,
            eFieldEnabled.Enable, eFieldStatus.None);


            // Fallthrough for L3a, the same as the short-stay or discharge-short result.
            return new cStateResult("FK301713", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L3b_TreatmentModalities()
        /*****************************************************************************/
        public override IStateResult MHRS_L3b_TreatmentModalities(IModule module)
        {
            // L3b, key FK301714: the module check does not change the state.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301714", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Default L3b return.
            return new cStateResult("FK301714", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        /*****************************************************************************/
        //MHRS_L3c_TreatmentModalities()
        /*****************************************************************************/
        public override IStateResult MHRS_L3c_TreatmentModalities(IModule module)
        {

            // L3c uses FK301715 with the same branching on the IModule.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301715", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Same result as the branch for L3c.
            return new cStateResult("FK301715", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L3d_TreatmentModalities()
        /*****************************************************************************/
        public override IStateResult MHRS_L3d_TreatmentModalities(IModule module)
        {

            // L3d, key FK301716, is the last L3 item before the L4 group.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301716", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Default L3d return.
            return new cStateResult("FK301716", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        #endregion


        #region L4SocialAndOtherNeeds
        /*****************************************************************************/
        //MHRS_L4a_FocusOfIntervention()
        /*****************************************************************************/
        public override IStateResult MHRS_L4a_FocusOfIntervention(IModule module)
        {

            // L4a continues at FK301717, so the L1 to L4 keys form one run from FK301701 to
            // FK301725 across 25 overrides.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301717", 1,
            eFieldEnabled.Enable, eFieldStatus.None);


            // Fallthrough for L4a, equal to the branch.
            return new cStateResult("FK301717", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L4b_FocusOfIntervention()
        /*****************************************************************************/
        public override IStateResult MHRS_L4b_FocusOfIntervention(IModule module)
        {
            // L4b, key FK301718: both outcomes of the module test give the same result.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301718", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Default L4b return.
            return new cStateResult("FK301718", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        /*****************************************************************************/
        //MHRS_L4c_FocusOfIntervention()
        /*****************************************************************************/
        public override IStateResult MHRS_L4c_FocusOfIntervention(IModule module)
        {

            // L4c uses FK301719. The ModuleElement access requires a non-null module.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301719", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Same result as the branch for L4c.
            return new cStateResult("FK301719", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L4d_FocusOfIntervention()
        /*****************************************************************************/
        public override IStateResult MHRS_L4d_FocusOfIntervention(IModule module)
        {

            // L4d, key FK301720, with the same short-stay-or-discharge-short branching.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301720", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Default L4d return.
            return new cStateResult("FK301720", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L4e_FocusOfIntervention()
        /*****************************************************************************/
        public override IStateResult MHRS_L4e_FocusOfIntervention(IModule module)
        {

            // L4e, key FK301721: IsDischargeShort runs only when IsShortStay returns false.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301721", 1,
            eFieldEnabled.Enable, eFieldStatus.None);
            // Fallthrough for L4e, with the same arguments.
            return new cStateResult("FK301721", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }

        /*****************************************************************************/
        //MHRS_L4f_FocusOfIntervention()
        /*****************************************************************************/
        public override IStateResult MHRS_L4f_FocusOfIntervention(IModule module)
        {

            // L4f uses FK301722, and both branches enable the field.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301722", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Default L4f return.
            return new cStateResult("FK301722", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        /*****************************************************************************/
        //MHRS_L4g_FocusOfIntervention()
        /*****************************************************************************/
        public override IStateResult MHRS_L4g_FocusOfIntervention(IModule module)
        {

            // L4g, key FK301723: the module type leaves the outcome unchanged.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301723", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Same result as the branch for L4g.
            return new cStateResult("FK301723", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        /*****************************************************************************/
        //MHRS_L4h_FocusOfIntervention()
        /*****************************************************************************/
        public override IStateResult MHRS_L4h_FocusOfIntervention(IModule module)
        {

            // L4h uses FK301724 with the same IModule test.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301724", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Default L4h return.
            return new cStateResult("FK301724", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        /*****************************************************************************/
        //MHRS_L4i_FocusOfIntervention()
        /*****************************************************************************/
        public override IStateResult MHRS_L4i_FocusOfIntervention(IModule module)
        {
            // L4i, key FK301725, is the last override in this file and ends the FK3017xx run.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult("FK301725", 1,
            eFieldEnabled.Enable, eFieldStatus.None);

            // Fallthrough for L4i, identical to the short-stay or discharge-short result.
            return new cStateResult("FK301725", 1,
                eFieldEnabled.Enable, eFieldStatus.None);
        }
        #endregion
    }
}
