/*
 * Replaces the earlier FK302253 rules for CurrentMHRSD modules. Every rule inherited from
 * MHRS_EditMethods2022 is overridden with an empty body. A new set checks FK302253, FK302294 and
 * the companion fields FK302254 to FK302257 against each other without any stay-length window.
 * Every new rule still stops silently unless the module is CurrentMHRSD and
 * cMHRS_Methods.IsValidYearForX160 accepts FK300601. Two private helpers carry the companion-field
 * logic, so each public override is a single call that passes a field key and a message key.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules.MHRS;

namespace LORLANIX.EditsRules
{
    public class MHRS_EditMethods2024 : MHRS_EditMethods2022
    {
        public MHRS_EditMethods2024() : base()
        {
        }
        /// <summary>
        /// Raises msgKey when FK302294 is an accepted Q2 diagnosis, FK302253 is "1" and the field
        /// named by fieldKey is empty. All three conditions must hold. For example, a listed
        /// diagnosis with FK302253 "0" is not applicable here; that case is left to X160_003260_A.
        /// </summary>
        private void CheckIfX160IsEqualTo1FieldCannotBeBlank(IMessages messages, IModule module, string fieldKey, string msgKey)
        {
            if (module.ModuleElement.ModuleID != eModuleID.CurrentMHRSD)
            {
                return;
            }

            IFieldElement fieldReportingPeriodEndDate = module.GetFieldElement("FK300601");
            if (cMHRS_Methods.IsValidYearForX160(fieldReportingPeriodEndDate.ValidateValue) == false)
            {
                return;
            }
            IFieldElement fieldQ1c4 = module.GetFieldElement("FK302253");
            IFieldElement fieldQn = module.GetFieldElement(fieldKey);
            IFieldElement fieldQ2a = module.GetFieldElement("FK302294");
            // The set is fetched again on every call, and membership is tested first. An unlisted
            // FK302294 therefore makes the rule not applicable whatever FK302253 and the companion
            // field contain.
            if (cMHRS_Methods.GetValidQ2Diagnoses().Contains(fieldQ2a.ValidateValue) && fieldQ1c4.ValidateValue == "1" && fieldQn.ValidateValue.Length == 0)
            {
                messages.Create(msgKey, fieldQ2a, fieldQ1c4, fieldQn);
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }
        /// <summary>
        /// This is the mirror of the helper above. It raises msgKey only when FK302294 is not an
        /// accepted diagnosis, FK302253 is "0" and the companion field still holds a value.
        /// </summary>
        private void CheckIfX160IsEqualTo0FieldMustBeBlank(IMessages messages, IModule module, string fieldKey, string msgKey)
        {
            if (module.ModuleElement.ModuleID != eModuleID.CurrentMHRSD)
            {
                return;
            }

            IFieldElement fieldReportingPeriodEndDate = module.GetFieldElement("FK300601");
            if (cMHRS_Methods.IsValidYearForX160(fieldReportingPeriodEndDate.ValidateValue) == false)
            {
                return;
            }
            IFieldElement fieldQ1c4 = module.GetFieldElement("FK302253");
            IFieldElement fieldQn = module.GetFieldElement(fieldKey);
            IFieldElement fieldQ2a = module.GetFieldElement("FK302294");
            // A filled companion field with a listed diagnosis, or with FK302253 other than "0",
            // is reported as not applicable here, not as an error.
            if (cMHRS_Methods.GetValidQ2Diagnoses().Contains(fieldQ2a.ValidateValue) == false && fieldQ1c4.ValidateValue == "0" && fieldQn.ValidateValue.Length != 0)
            {
                messages.Create(msgKey, fieldQ2a, fieldQ1c4, fieldQn);
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }
        /// <summary>
        /// The empty bodies below add neither a message nor a not-applicable key. The inherited
        /// X160, X161 to X164 "S" and "D" rules and the X161_003210 to X164_003240 rules therefore
        /// leave no trace in messages.
        /// </summary>
        public override void SchizophreniaPrimaryDiagnosis_X160D_003160(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void SchizophreniaPrimaryDiagnosis_X160S_003160(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }

        public override void LongActingInjectableMedication_X161S_003170(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void LongActingInjectableMedication_X161D_003170(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void TreatmentResistant_X162S_003180(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void TreatmentResistant_X162D_003180(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void TreatmentWithClozapine_X163S_003190(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void TreatmentWithClozapine_X163D_003190(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void CarePlanSent_X164D_003200(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void CarePlanSent_X164S_003200(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void LongActingInjectableMedication_X161_003210(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void TreatmentResistant_X162_003220(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void TreatmentWithClozapine_X163_003230(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        public override void CarePlanSent_X164_003240(IMessages messages, IModule module)
        {
            // Turn off previous edit
        }
        /// <summary>
        /// Flags an empty FK302253 for any accepted year. Unlike the X160 "D" rule it replaces, it
        /// has no stay-length window and reports only FK302253.
        /// </summary>
        public override void SchizophreniaPrimaryDiagnosis_X160_003250(IMessages messages, IModule module)
        {
            if (module.ModuleElement.ModuleID != eModuleID.CurrentMHRSD)
            {
                return;
            }
            IFieldElement fieldReportingPeriodEndDate = module.GetFieldElement("FK300601");
            if (cMHRS_Methods.IsValidYearForX160(fieldReportingPeriodEndDate.ValidateValue) == false)
            {
                return;
            }
            IFieldElement fieldQ1c4 = module.GetFieldElement("FK302253");
            // An empty value is tested by length. Any non-empty value, including codes other than
            // "0" or "1", counts as filled for this rule.
            if (fieldQ1c4.ValidateValue.Length == 0)
            {
                messages.Create("X160_003250", fieldQ1c4);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X160_003250");
            }
        }
        /// <summary>
        /// Flags an accepted Q2 diagnosis in FK302294 paired with FK302253 of "0".
        /// </summary>
        public override void SchizophreniaPrimaryDiagnosis_X160_003260_A(IMessages messages, IModule module)
        {
            if (module.ModuleElement.ModuleID != eModuleID.CurrentMHRSD)
            {
                return;
            }
            IFieldElement fieldReportingPeriodEndDate = module.GetFieldElement("FK300601");
            if (cMHRS_Methods.IsValidYearForX160(fieldReportingPeriodEndDate.ValidateValue) == false)
            {
                return;
            }
            IFieldElement fieldQ1c4 = module.GetFieldElement("FK302253");
            HashSet<string> qDiagnoses = cMHRS_Methods.GetValidQ2Diagnoses();
            IFieldElement fieldQ2a = module.GetFieldElement("FK302294");
            // Together with X160_003260_B, this checks that FK302253 agrees with whether FK302294
            // is listed. A FK302253 value that is neither "0" nor "1" is not applicable to both
            // rules.
            if (qDiagnoses.Contains(fieldQ2a.ValidateValue) && fieldQ1c4.ValidateValue == "0")
            {
                messages.Create("X160_003260_A", fieldQ1c4, fieldQ2a);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X160_003260_A");
            }
        }
        /// <summary>
        /// This is the converse of X160_003260_A. It flags FK302253 of "1" when FK302294 is not an
        /// accepted diagnosis, which includes an empty FK302294.
        /// </summary>
        public override void SchizophreniaPrimaryDiagnosis_X160_003260_B(IMessages messages, IModule module)
        {
            if (module.ModuleElement.ModuleID != eModuleID.CurrentMHRSD)
            {
                return;
            }
            IFieldElement fieldReportingPeriodEndDate = module.GetFieldElement("FK300601");
            if (cMHRS_Methods.IsValidYearForX160(fieldReportingPeriodEndDate.ValidateValue) == false)
            {
                return;
            }
            IFieldElement fieldQ1c4 = module.GetFieldElement("FK302253");
            HashSet<string> qDiagnoses = cMHRS_Methods.GetValidQ2Diagnoses();
            IFieldElement fieldQ2a = module.GetFieldElement("FK302294");
            if (qDiagnoses.Contains(fieldQ2a.ValidateValue) == false && fieldQ1c4.ValidateValue == "1")
            {
                messages.Create("X160_003260_B", fieldQ1c4, fieldQ2a);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X160_003260_B");
            }
        }
        /// <summary>
        /// The eight overrides below form four pairs, one per companion field from FK302254 to
        /// FK302257. The first rule of each pair requires the field after a listed diagnosis with
        /// FK302253 "1". The second rejects a filled field after an unlisted diagnosis with
        /// FK302253 "0".
        /// </summary>
        public override void LongActingInjectableMedication_X161_003270(IMessages messages, IModule module)
        {
            CheckIfX160IsEqualTo1FieldCannotBeBlank(messages, module, "FK302254", "X161_003270");
        }

        public override void LongActingInjectableMedication_X161_003280(IMessages messages, IModule module)
        {
            CheckIfX160IsEqualTo0FieldMustBeBlank(messages, module, "FK302254", "X161_003280");
        }

        public override void TreatmentResistant_X162_003290(IMessages messages, IModule module)
        {
            CheckIfX160IsEqualTo1FieldCannotBeBlank(messages, module, "FK302255", "X162_003290");
        }

        public override void TreatmentResistant_X162_003300(IMessages messages, IModule module)
        {
            CheckIfX160IsEqualTo0FieldMustBeBlank(messages, module, "FK302255", "X162_003300");
        }

        public override void TreatmentWithClozapine_X163_003310(IMessages messages, IModule module)
        {
            CheckIfX160IsEqualTo1FieldCannotBeBlank(messages, module, "FK302256", "X163_003310");
        }

        public override void TreatmentWithClozapine_X163_003320(IMessages messages, IModule module)
        {
            CheckIfX160IsEqualTo0FieldMustBeBlank(messages, module, "FK302256", "X163_003320");
        }

        public override void CarePlanSent_X164_003330(IMessages messages, IModule module)
        {
            CheckIfX160IsEqualTo1FieldCannotBeBlank(messages, module, "FK302257", "X164_003330");
        }

        public override void CarePlanSent_X164_003340(IMessages messages, IModule module)
        {
            CheckIfX160IsEqualTo0FieldMustBeBlank(messages, module, "FK302257", "X164_003340");
        }
    }
}
