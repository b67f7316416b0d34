/*
 * Adds a family of rules that inspect FK302253 together with the companion fields FK302254 to
 * FK302257, in three flavours. "S" rules run only for ModuleID None, and "D" rules and the
 * X161_003210 to X164_003240 rules run only for CurrentMHRSD. Each flavour is decided by one
 * private helper that returns true when the message should be raised, and each public override
 * only picks the field key and message key. Every rule first requires
 * cMHRS_Methods.IsValidYearForX160 to accept FK300601. If the module or year check fails, nothing
 * at all is added to messages, not even a not-applicable key.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules.MHRS;

namespace LORLANIX.EditsRules
{
    public class MHRS_EditMethods2022 : MHRS_EditMethods2020
    {
        public MHRS_EditMethods2022() : base()
        {
        }
        /// <summary>
        /// Decides the "S" rules. It returns true only for a None module with an accepted FK300601
        /// year, FK302253 equal to "1" and an empty value in the field named by fieldKey. The year
        /// check calls GetFieldElement before the other fields are read, so an unaccepted year
        /// stops the method before FK302253 is looked at.
        /// </summary>
        private bool X161_X164_X160_S(IModule module, string fieldKey)
        {
            if (module.ModuleElement.ModuleID != eModuleID.None)
            {
                return false;
            }
            if (cMHRS_Methods.IsValidYearForX160(module.GetFieldElement("FK300601").ValidateValue) == false)
            {
                return false;
            }
            IFieldElement fieldQ1c4 = module.GetFieldElement("FK302253");
            IFieldElement fieldQn = module.GetFieldElement(fieldKey);
            if (fieldQ1c4.ValidateValue == "1" && fieldQn.ValidateValue.Length == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Decides the "D" rules. It makes the same FK302253 "1" and empty-field test as the "S"
        /// helper, but for CurrentMHRSD modules only. It also applies it only to stays that fall in
        /// the short band or to longer stays where FK302406 is not "1".
        /// </summary>
        private bool X161_X164_X160_D(IModule module, string fieldKey)
        {
            if (module.ModuleElement.ModuleID != eModuleID.CurrentMHRSD)
            {
                return false;
            }
            if (cMHRS_Methods.IsValidYearForX160(module.GetFieldElement("FK300601").ValidateValue) == false)
            {
                return false;
            }
            IFieldElement fieldAdmissionDate = module.GetFieldElement("FK300401");
            IFieldElement fieldDischargeDate = module.GetFieldElement("FK302405");
            IFieldElement fieldChangeInMedsOrHalfMoved = module.GetFieldElement("FK302406");
            IFieldElement fieldLOAToBe = module.GetFieldElement("FK302407");

            IFieldElement fieldQ1c4 = module.GetFieldElement("FK302253");
            IFieldElement fieldQn = module.GetFieldElement(fieldKey);

            // qDlos stays 0 unless both FK300401 and FK302405 are dates. A record missing either
            // date therefore lands in the 0 to 6 band and is still checked.
            double qDlos = 0;
            if (cCommonMethods.IsDate(fieldAdmissionDate.ValidateValue) && cCommonMethods.IsDate(fieldDischargeDate.ValidateValue))
            {
                // qDlos is the DateDiffDays result minus the parsed FK302407 value. For example,
                // 10 days with FK302407 of 3 gives 7, which is past the short band. The same 10
                // days with FK302407 of 4 gives 6, which is inside it.
                qDlos = cCommonMethods.DateDiffDays(fieldAdmissionDate.ValidateValue, fieldDischargeDate.ValidateValue) - cCommonMethods.ParseInteger(fieldLOAToBe.ValidateValue);
            }

            // A negative qDlos, for example when FK302407 exceeds the day count, matches neither
            // branch, so the helper returns false. For qDlos above 6, a FK302406 of "1" also
            // excludes the record.
            if ((qDlos >= 0 && qDlos <= 6) || ((qDlos > 6) && fieldChangeInMedsOrHalfMoved.ValidateValue != "1"))
            {
                if (fieldQ1c4.ValidateValue == "1" && fieldQn.ValidateValue.Length == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Decides the X161_003210 to X164_003240 rules. These cover only stays longer than 6 days
        /// with FK302406 not "1", so they complement the short-band part of the "D" helper. Instead
        /// of FK302253, they require FK302294 to be one of the accepted Q2 diagnoses and the field
        /// named by fieldKey to be empty.
        /// </summary>
        private bool X161_X164_Q2a(IModule module, string fieldKey)
        {
            if (module.ModuleElement.ModuleID != eModuleID.CurrentMHRSD)
            {
                return false;
            }
            if (cMHRS_Methods.IsValidYearForX160(module.GetFieldElement("FK300601").ValidateValue) == false)
            {
                return false;
            }
            // Holds the diagnosis codes that FK302294 must match exactly. The set comes from
            // cMHRS_Methods and is used only for the Contains test.
            HashSet<string> qDiagnoses = cMHRS_Methods.GetValidQ2Diagnoses();
            IFieldElement fieldAdmissionDate = module.GetFieldElement("FK300401");
            IFieldElement fieldDischargeDate = module.GetFieldElement("FK302405");
            IFieldElement fieldChangeInMedsOrHalfMoved = module.GetFieldElement("FK302406");
            IFieldElement fieldLOAToBe = module.GetFieldElement("FK302407");

            IFieldElement fieldQ2a = module.GetFieldElement("FK302294");
            IFieldElement fieldQn = module.GetFieldElement(fieldKey);

            double qDlos = 0;
            if (cCommonMethods.IsDate(fieldAdmissionDate.ValidateValue) && cCommonMethods.IsDate(fieldDischargeDate.ValidateValue))
            {
                qDlos = cCommonMethods.DateDiffDays(fieldAdmissionDate.ValidateValue, fieldDischargeDate.ValidateValue) - cCommonMethods.ParseInteger(fieldLOAToBe.ValidateValue);
            }

            // Because qDlos defaults to 0 when a date is missing, records without both dates can
            // never satisfy qDlos > 6 and are always treated as not applicable here.
            if (qDlos > 6 && fieldChangeInMedsOrHalfMoved.ValidateValue != "1" && qDiagnoses.Contains(fieldQ2a.ValidateValue) && fieldQn.ValidateValue.Length == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Flags an empty FK302253 on CurrentMHRSD modules. It uses the same stay-length window as
        /// X161_X164_X160_D, and the message carries every field that fed the window so all of them
        /// can be shown.
        /// </summary>
        public override void SchizophreniaPrimaryDiagnosis_X160D_003160(IMessages messages, IModule module)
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

            IFieldElement fieldAdmissionDate = module.GetFieldElement("FK300401");
            IFieldElement fieldDischargeDate = module.GetFieldElement("FK302405");
            IFieldElement fieldChangeInMedsOrHalfMoved = module.GetFieldElement("FK302406");
            IFieldElement fieldLOAToBe = module.GetFieldElement("FK302407");

            IFieldElement fieldQ1c4 = module.GetFieldElement("FK302253");
            double qDlos = 0;
            if (cCommonMethods.IsDate(fieldAdmissionDate.ValidateValue) && cCommonMethods.IsDate(fieldDischargeDate.ValidateValue))
            {
                qDlos = cCommonMethods.DateDiffDays(fieldAdmissionDate.ValidateValue, fieldDischargeDate.ValidateValue) - cCommonMethods.ParseInteger(fieldLOAToBe.ValidateValue);
            }

            if ((qDlos >= 0 && qDlos <= 6) || ((qDlos > 6) && fieldChangeInMedsOrHalfMoved.ValidateValue != "1"))
            {
                if (fieldQ1c4.ValidateValue.Length == 0)
                {
                    // The return skips the not-applicable call below, so each run ends in exactly
                    // one outcome: a message or a not-applicable key.
                    messages.Create("X160_003160D", fieldQ1c4, fieldReportingPeriodEndDate, fieldAdmissionDate, fieldDischargeDate, fieldChangeInMedsOrHalfMoved, fieldLOAToBe);
                    return;
                }
            }
            // This is reached for a filled FK302253, for a negative qDlos, or for a stay over 6
            // days with FK302406 equal to "1".
            messages.AddNotApplicableMessageKey("X160_003160D");
        }
        /// <summary>
        /// This is the None-module counterpart of the rule above. It applies no stay-length window:
        /// any accepted year with an empty FK302253 is flagged.
        /// </summary>
        public override void SchizophreniaPrimaryDiagnosis_X160S_003160(IMessages messages, IModule module)
        {
            if (module.ModuleElement.ModuleID != eModuleID.None)
            {
                return;
            }
            IFieldElement fieldReportingPeriodEndDate = module.GetFieldElement("FK300601");
            if (cMHRS_Methods.IsValidYearForX160(fieldReportingPeriodEndDate.ValidateValue) == false)
            {
                return;
            }
            IFieldElement fieldQ1c4 = module.GetFieldElement("FK302253");
            if (fieldQ1c4.ValidateValue.Length == 0)
            {
                messages.Create("X160_003160S", fieldQ1c4, fieldReportingPeriodEndDate);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X160_003160S");
            }
        }
        /// <summary>
        /// Each "S" or "D" override below pairs one companion field with its message key and
        /// reports FK302253 alongside that field. The suffix of the key matches the helper used.
        /// FK302254 appears here, and FK302255, FK302256 and FK302257 appear in the later
        /// overrides.
        /// </summary>
        public override void LongActingInjectableMedication_X161S_003170(IMessages messages, IModule module)
        {
            if (X161_X164_X160_S(module, "FK302254") == true)
            {
                messages.Create("X161_003170S", module.GetFieldElement("FK302253"), module.GetFieldElement("FK302254"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X161_003170S");
            }
        }
        /// <summary>
        /// This uses the same field and code number as the "S" rule above. Only the module type and
        /// stay-length window differ, through X161_X164_X160_D.
        /// </summary>
        public override void LongActingInjectableMedication_X161D_003170(IMessages messages, IModule module)
        {
            if (X161_X164_X160_D(module, "FK302254") == true)
            {
                messages.Create("X161_003170D", module.GetFieldElement("FK302253"), module.GetFieldElement("FK302254"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X161_003170D");
            }
        }
        public override void TreatmentResistant_X162S_003180(IMessages messages, IModule module)
        {
            if (X161_X164_X160_S(module, "FK302255") == true)
            {
                messages.Create("X162_003180S", module.GetFieldElement("FK302253"), module.GetFieldElement("FK302255"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X162_003180S");
            }
        }
        public override void TreatmentResistant_X162D_003180(IMessages messages, IModule module)
        {
            if (X161_X164_X160_D(module, "FK302255") == true)
            {
                messages.Create("X162_003180D", module.GetFieldElement("FK302253"), module.GetFieldElement("FK302255"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X162_003180D");
            }
        }
        public override void TreatmentWithClozapine_X163S_003190(IMessages messages, IModule module)
        {
            if (X161_X164_X160_S(module, "FK302256") == true)
            {
                messages.Create("X163_003190S", module.GetFieldElement("FK302253"), module.GetFieldElement("FK302256"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X163_003190S");
            }
        }
        public override void TreatmentWithClozapine_X163D_003190(IMessages messages, IModule module)
        {
            if (X161_X164_X160_D(module, "FK302256") == true)
            {
                messages.Create("X163_003190D", module.GetFieldElement("FK302253"), module.GetFieldElement("FK302256"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X163_003190D");
            }
        }
        /// <summary>
        /// The X164 "D" override is placed before its "S" counterpart, unlike the other pairs. Only
        /// the helper and keys differ.
        /// </summary>
        public override void CarePlanSent_X164D_003200(IMessages messages, IModule module)
        {
            if (X161_X164_X160_D(module, "FK302257") == true)
            {
                messages.Create("X164_003200D", module.GetFieldElement("FK302253"), module.GetFieldElement("FK302257"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X164_003200D");
            }
        }
        public override void CarePlanSent_X164S_003200(IMessages messages, IModule module)
        {
            if (X161_X164_X160_S(module, "FK302257") == true)
            {
                messages.Create("X164_003200S", module.GetFieldElement("FK302253"), module.GetFieldElement("FK302257"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X164_003200S");
            }
        }
        /// <summary>
        /// The X161_X164_Q2a overrides report FK302294 rather than FK302253, because the diagnosis
        /// field is what makes the companion field required.
        /// </summary>
        public override void LongActingInjectableMedication_X161_003210(IMessages messages, IModule module)
        {
            if (X161_X164_Q2a(module, "FK302254") == true)
            {
                messages.Create("X161_003210", module.GetFieldElement("FK302294"), module.GetFieldElement("FK302254"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X161_003210");
            }
        }
        public override void TreatmentResistant_X162_003220(IMessages messages, IModule module)
        {
            if (X161_X164_Q2a(module, "FK302255") == true)
            {
                messages.Create("X162_003220", module.GetFieldElement("FK302294"), module.GetFieldElement("FK302255"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X162_003220");
            }
        }
        public override void TreatmentWithClozapine_X163_003230(IMessages messages, IModule module)
        {
            if (X161_X164_Q2a(module, "FK302256") == true)
            {
                messages.Create("X163_003230", module.GetFieldElement("FK302294"), module.GetFieldElement("FK302256"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X163_003230");
            }
        }
        public override void CarePlanSent_X164_003240(IMessages messages, IModule module)
        {
            if (X161_X164_Q2a(module, "FK302257") == true)
            {
                messages.Create("X164_003240", module.GetFieldElement("FK302294"), module.GetFieldElement("FK302257"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("X164_003240");
            }
        }
    }
}
