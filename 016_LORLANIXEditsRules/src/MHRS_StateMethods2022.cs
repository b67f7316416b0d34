/*
 * Sets the fields FK302253 to FK302257 for discharge, discharge-short and short-stay modules, and
 * returns them disabled for all other modules. X160 sets the state of FK302253. The four X161 to
 * X164 overrides pass their own key to the private sX161_X164, which enables and requires a field
 * when FK302253 holds "1" or Q2 holds one of three listed codes. Because sX161_X164 is private and
 * not virtual, a subclass with a helper of the same name reaches its own helper only through its
 * own overrides.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public class MHRS_StateMethods2022 : MHRS_StateMethods2020
    {
        #region constructor(s)

        public MHRS_StateMethods2022(IFieldStateHelper fieldStateHelper) : base(fieldStateHelper)
        {
        }

        #endregion

        #region Edit Years

        const string editYear2022 = "2022/04/01";

        /// <summary>
        /// The X161 to X164 overrides all share this helper; fieldKey is only copied into the
        /// result, so every caller gets the same rule.
        /// </summary>
        private IStateResult sX161_X164(IModule module, string fieldKey)
        {
            // IFendsX161_164_NewService
            eModuleID moduleID = module.ModuleElement.ModuleID;
            eFieldEnabled iFEnabled = eFieldEnabled.Disable;
            eFieldStatus iFStatus = eFieldStatus.None;
            bool iFEndsUnknownNotPresent = false;

            IFieldElement fendC1 = cCommonMethods.GetFieldElement(module, FieldKeysMHRS.A1, 1);

            if ((!MHRS_BaseModuleMethods.IsDischarge(moduleID)) && (!MHRS_BaseModuleMethods.IsDischargeShort(module)) && (!MHRS_BaseModuleMethods.IsShortStay(moduleID)))
            {
                return new cStateResult(fieldKey, 1, iFEnabled, iFStatus, true);
            }

            IFieldElement fendPrincipal = module.GetFieldElement("FK302253", 1);
            IFieldElement fendC21 = module.GetFieldElement(FieldKeysMHRS.Q2, 1);

            List<string> diagnosisIC10 = new List<string>() { "F209", "F250", "F251" };

            // For example, FK302253 = "0" with Q2 = "F250" enables and requires the field, while
            // FK302253 = "0" with Q2 = "F300" leaves it disabled with the final flag true. The
            // list match is exact and case-sensitive.
            if ((fendPrincipal.ValidateValue == "1") || diagnosisIC10.Contains(fendC21.ValidateValue))
            {
                iFEnabled = eFieldEnabled.Enable;
                iFStatus = eFieldStatus.SystemRequire;
            }
            else
            {
                iFEndsUnknownNotPresent = true;
            }

            return new cStateResult(fieldKey, 1, iFEnabled, iFStatus, iFEndsUnknownNotPresent);
        }

        public override IStateResult MHRS_X160_SchizophreniaPrimaryDiagnosis(IModule module)
        {
            // IFendsX160_SchizophreniaPrimaryDiagnosis
            eModuleID moduleID = module.ModuleElement.ModuleID;

            IFieldElement fendC1 = module.GetFieldElement(FieldKeysMHRS.A1, 1);
            IFieldElement fendQ2 = module.GetFieldElement(FieldKeysMHRS.Q2, 1);

            if ((!MHRS_BaseModuleMethods.IsDischarge(moduleID)) && (!MHRS_BaseModuleMethods.IsDischargeShort(module)) && (!MHRS_BaseModuleMethods.IsShortStay(moduleID)))
            {
                // not relevant for this audience
                return new cStateResult("FK302253", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if ((MHRS_BaseModuleMethods.IsDischarge(moduleID)) && (!MHRS_BaseModuleMethods.IsDischargeShort(module)) && (fendQ2.ValidateValue == "1"))
            {
                // This is reached only for a discharge module that is not discharge-short and has
                // Q2 exactly "1": the field is enabled but optional. Short-stay and
                // discharge-short modules, and any other Q2 value, fall through to enabled and
                // required.
                return new cStateResult("FK302253", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK302253", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult MHRS_X161_LongActingInjectableMedication(IModule module)
        {
            return sX161_X164(module, "FK302254");
        }

        public override IStateResult MHRS_X162_TreatmentResistant(IModule module)
        {
            return sX161_X164(module, "FK302255");
        }

        public override IStateResult MHRS_X163_TreatmentWithClozapine(IModule module)
        {
            return sX161_X164(module, "FK302256");
        }

        public override IStateResult MHRS_X164_CarePlanSent(IModule module)
        {
            return sX161_X164(module, "FK302257");
        }

        #endregion
    }
}
