/*
 * Sets field states for the 2026 rules on top of MHRS_StateMethods2024. BB1b depends only on the
 * module ID. The six BB7 fields and the twelve BB8 fields each pass their own key to a shared
 * check, and the Q4 and Q5 fields get fixed states. Because the BB8k and BB8l overrides here go
 * through Check_BB8_RacializedGroup, the fixed disabled state from the 2019 class no longer
 * applies in this class.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_StateMethods2026 : MHRS_StateMethods2024
    {
        #region constructor(s)

        public MHRS_StateMethods2026(IFieldStateHelper fieldStateHelper) :
            base(fieldStateHelper)
        {
        }

        #endregion

        #region BB1

        /// <summary>
        /// Modules that are neither admission nor short-stay get null rather than a disabled
        /// result, so callers must handle a null state. Admission and short-stay modules get BB1b
        /// enabled and required.
        /// </summary>
        public override IStateResult MHRS_BB1b_GenderIdentity(eModuleID AppID)
        {
            // IFendsBB1_GenderIdentity
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
            {
                return null;
            }

            return new cStateResult(FieldKeysMHRS.BB1b, 1, eFieldEnabled.Enable,
                                               eFieldStatus.SystemRequire, false);
        }

        #endregion

        #region BB7

        /// <summary>
        /// Each BB7 override supplies only its own key, so any difference between BB7a and BB7f has
        /// to come from Check_BB7_IndigenousIdenty.
        /// </summary>
        public override IStateResult MHRS_BB7a_IndigenousIdentity(IModule module)
        {
            return Check_BB7_IndigenousIdenty(module, FieldKeysMHRS.BB7a);
        }

        public override IStateResult MHRS_BB7b_IndigenousIdentity(IModule module)
        {
            return Check_BB7_IndigenousIdenty(module, FieldKeysMHRS.BB7b);
        }

        public override IStateResult MHRS_BB7c_IndigenousIdentity(IModule module)
        {
            return Check_BB7_IndigenousIdenty(module, FieldKeysMHRS.BB7c);
        }

        public override IStateResult MHRS_BB7d_IndigenousIdentity(IModule module)
        {
            return Check_BB7_IndigenousIdenty(module, FieldKeysMHRS.BB7d);
        }

        public override IStateResult MHRS_BB7e_IndigenousIdentity(IModule module)
        {
            return Check_BB7_IndigenousIdenty(module, FieldKeysMHRS.BB7e);
        }

        public override IStateResult MHRS_BB7f_IndigenousIdentity(IModule module)
        {
            return Check_BB7_IndigenousIdenty(module, FieldKeysMHRS.BB7f);
        }

        #endregion

        #region BB8

        /// <summary>
        /// All twelve BB8 overrides share Check_BB8_RacializedGroup and differ only in the key they
        /// pass.
        /// </summary>
        public override IStateResult MHRS_BB8a_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8a);
        }

        public override IStateResult MHRS_BB8b_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8b);
        }

        public override IStateResult MHRS_BB8c_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8c);
        }

        public override IStateResult MHRS_BB8d_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8d);
        }

        public override IStateResult MHRS_BB8e_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8e);
        }

        public override IStateResult MHRS_BB8f_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8f);
        }

        public override IStateResult MHRS_BB8g_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8g);
        }

        public override IStateResult MHRS_BB8h_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8h);
        }

        public override IStateResult MHRS_BB8i_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8i);
        }

        public override IStateResult MHRS_BB8j_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8j);
        }

        /// <summary>
        /// Replaces the 2019 override that always disabled BB8k, so its state now comes from the
        /// shared check, like BB8a to BB8j.
        /// </summary>
        public override IStateResult MHRS_BB8k_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8k);
        }

        /// <summary>
        /// As with BB8k, the fixed disabled state from the 2019 class is replaced by the shared
        /// check.
        /// </summary>
        public override IStateResult MHRS_BB8l_RacializedGroup(IModule module)
        {
            return Check_BB8_RacializedGroup(module, FieldKeysMHRS.BB8l);
        }

        #endregion

        #region Q4 - Q5

        /// <summary>
        /// AppID is ignored by all three Q4 and Q5 rules, so every module type gets the same state.
        /// The GAF score is always disabled, with the final flag true.
        /// </summary>
        public override IStateResult MHRS_Q4_GAFScore(eModuleID AppID)
        {
            return new cStateResult(FieldKeysMHRS.Q4_GafScore, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult MHRS_Q4_Current_Patient_Type(eModuleID AppID)
        {
            // The current patient type is always enabled and required, with the final flag false,
            // whatever the module.
            return new cStateResult(FieldKeysMHRS.Q4_Current_Patient_Type, 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult MHRS_Q5_PatientType_Legacy(eModuleID AppID)
        {
            // The legacy patient type field stays disabled with status None.
            return new cStateResult(FieldKeysMHRS.Q5_Legacy, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        #endregion
    }
}
