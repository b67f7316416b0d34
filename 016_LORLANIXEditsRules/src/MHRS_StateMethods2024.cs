/*
 * Narrows the FK302253 to FK302257 rules of MHRS_StateMethods2022 to discharge modules only. The
 * X161 to X164 diagnosis codes now come from cMHRS_Methods.GetValidQ2Diagnoses instead of a fixed
 * list. The X161 to X164 overrides call this class's own private sX161_X164, which hides the 2022
 * helper of the same name. The class also adds a date check against 2022/04/01.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules.MHRS;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public class MHRS_StateMethods2024 : MHRS_StateMethods2022
    {
        #region constructor(s)

        public MHRS_StateMethods2024(IFieldStateHelper fieldStateHelper) : base(fieldStateHelper)
        {
        }

        #endregion

        #region Edit Years

        /// <summary>
        /// A string that cCommonMethods.IsDate rejects returns false without DateDiffCompare ever
        /// being called; otherwise the result is true when that comparison is not negative.
        /// </summary>
        private bool AssessmentReferenceDateIsGreaterOrEqualTo_2022_04_01(string referenceDate)
        {
            return cCommonMethods.IsDate(referenceDate) && !(cCommonMethods.DateDiffCompare("2022/04/01", referenceDate) < 0);
        }

        private IStateResult sX161_X164(IModule module, string fieldKey)
        {
            // IFendX161_164_NewService
            eModuleID moduleID = module.ModuleElement.ModuleID;
            eFieldEnabled iFEnabled = eFieldEnabled.Disable;
            eFieldStatus iFStatus = eFieldStatus.None;
            bool iFEndsUnknownNotPresent = false;

            IFieldElement fendC1 = module.GetFieldElement(FieldKeysMHRS.A1, 1);

            // Only IsDischarge is tested, so discharge-short and short-stay modules that the 2022
            // helper let through now get the disabled result unless IsDischarge is true for them.
            if (!MHRS_BaseModuleMethods.IsDischarge(moduleID))
            {
                return new cStateResult(fieldKey, 1, iFEnabled, iFStatus, true);
            }

            IFieldElement fendPrincipal = module.GetFieldElement("FK302253", 1);
            IFieldElement fendC21 = module.GetFieldElement(FieldKeysMHRS.Q2, 1);

            // The set is fetched on each call, and the Q2 match is a plain Contains on the
            // returned set.
            HashSet<string> diagnosisIC10 = cMHRS_Methods.GetValidQ2Diagnoses();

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

            // Every discharge module gets FK302253 enabled and required; the optional case that
            // the overridden 2022 rule gave when Q2 was "1" does not exist here.
            if ((!MHRS_BaseModuleMethods.IsDischarge(moduleID)))
            {
                // not relevant for this audience
                return new cStateResult("FK302253", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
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
