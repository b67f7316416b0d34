/*
 * Supplies the 2019 MHRS state rules for a block of fields. Each rule says whether its field is
 * enabled, whether it is required (eFieldStatus.SystemRequire) or optional (eFieldStatus.None),
 * and in some cases sets a trailing flag on cStateResult. Most rules decide with module tests such
 * as IsShortStay, IsDischarge, IsDischargeShort and IsAdmission. Some also read values already
 * entered in other fields, so a rule's result can change when those fields change. Repeating
 * fields add one result per occurrence to the supplied IStateResults. Nothing is stored between
 * calls, so every result is built again from the arguments passed in.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.Utility;
using static LORLANIX.EditsRules.MHRS_BaseModuleMethods;

namespace LORLANIX.EditsRules
{
    public partial class MHRS_StateMethods2019 : MHRS_StateMethodsBase
    {
        /// <summary>
        /// FK302104 follows the same pattern as this rule. The field is always enabled; it is
        /// optional when IsShortStay holds for the module ID and required in every other module.
        /// </summary>
        public override IStateResult MHRS_P1c_AvailableSocialSupports(eModuleID AppID)
        {
            if(IsShortStay(AppID)) {
                return new cStateResult("FK302103", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK302103", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        public override IStateResult MHRS_P1d_AvailableSocialSupports(eModuleID AppID)
        {
            if(IsShortStay(AppID)) {
                return new cStateResult("FK302104", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK302104", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        /// <summary>
        /// The field is optional if either test holds. IsShortStay receives only the module ID,
        /// while IsDischargeShort receives the whole module and so can depend on more than the ID.
        /// P2b, P4 and Q3 repeat this exact shape for their own keys.
        /// </summary>
        public override IStateResult MHRS_P2a_DischargeReadiness(IModule module)
        {
            if(IsShortStay(module.ModuleElement.ModuleID) || 
                IsDischargeShort(module)) {
                    return new cStateResult("FK302105", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK302105", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        public override IStateResult MHRS_P2b_DischargeReadiness(IModule module)
        {
            if(IsShortStay(module.ModuleElement.ModuleID) || 
                IsDischargeShort(module)) {
                    return new cStateResult("FK302106", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK302106", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        /// <summary>
        /// Unlike P2a, P2b and P4, this rule tests IsDischarge on the module ID rather than
        /// IsDischargeShort(module). So the field is optional in any short stay or discharge module
        /// and required in all others.
        /// </summary>
        public override IStateResult MHRS_P3_ProjectedTimeToPlannedDischarge(IModule module)
        {
            eModuleID moduleID = module.ModuleElement.ModuleID;

            if(IsShortStay(moduleID) || IsDischarge(moduleID)) {
                return new cStateResult("FK302107", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK302107", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        public override IStateResult MHRS_P4_OverallChangeInCareNeeds(IModule module)
        {
            if(IsShortStay(module.ModuleElement.ModuleID) || 
                IsDischargeShort(module)) {
                    return new cStateResult("FK302108", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK302108", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        /// <summary>
        /// Outside short stay and discharge modules this rule returns null instead of a result.
        /// Inside them the field is always required. X140, X8A, X80, DischargeTime and X90 all use
        /// the same null guard.
        /// </summary>
        public override IStateResult MHRS_P5_DischargedTo(IModule module)
        {
            eModuleID moduleID = module.ModuleElement.ModuleID;

            if(!(IsShortStay(moduleID) || IsDischarge(moduleID))) {
                return null;
            }

            return new cStateResult("FK302109", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        /// <summary>
        /// Sets FK302110 from two inputs: the FK302109 value already entered and the record's
        /// DataProvider setting. After the null guard there are three outcomes: required, optional
        /// with the trailing flag set, or optional without it.
        /// </summary>
        public override IStateResult MHRS_X140_DischargedToFacilityNumber(IModule module)
        {
            eModuleID moduleID = module.ModuleElement.ModuleID;

            if(!(IsShortStay(moduleID) || IsDischarge(moduleID))) {
                return null;
            }

            IFieldElement fieldElement = module.GetFieldElement("FK302109");
            string dataProvider = module.ModuleElement.RecordElement[eRecordSettingKey.DataProvider];

            // The two lists share no value. Values that appear in neither list, such as "11" or
            // "14", fall through to the last return.
            var disallowedValues = new System.Collections.Generic.List<string>{ "7","9","10","12"};
            var allowedValues = new System.Collections.Generic.List<string>{ "1","2","3","4","5","6","8","13","15"};

            // The required case applies only to providers "D" and "S". For example, provider "S"
            // with FK302109 = "10" makes the field required. Provider "S" with FK302109 = "3"
            // misses the first list and continues to the allowed check.
            if(dataProvider == "D" || dataProvider == "S") {
                if(disallowedValues.Contains(fieldElement.ValidateValue)) {
                     return new cStateResult("FK302110", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
            }

            // This check runs for every provider. For example, FK302109 = "8" gives an optional
            // field with the flag set, whatever the DataProvider is.
            if(allowedValues.Contains(fieldElement.ValidateValue)) {
                return new cStateResult("FK302110", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
            }

            // This return also covers a disallowed value from a provider other than "D" or "S".
            // For example, provider "X" with FK302109 = "7" skips the first branch, is not in the
            // allowed list, and ends here as optional without the flag.
            return new cStateResult("FK302110", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// Q1a to Q1u are 21 rules that each pass their own key, FK302201 to FK302221, to
        /// SetQ1FieldStatus, which builds the result. Any change to the Q1 logic belongs there and
        /// affects all 21 at once.
        /// </summary>
        public override IStateResult MHRS_Q1a_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302201");
        }
        public override IStateResult MHRS_Q1b_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302202");
        }
        public override IStateResult MHRS_Q1c_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302203");
        }
        public override IStateResult MHRS_Q1d_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302204");
        }
        public override IStateResult MHRS_Q1e_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302205");
        }
        public override IStateResult MHRS_Q1f_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302206");
        }
        public override IStateResult MHRS_Q1g_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302207");
        }
        public override IStateResult MHRS_Q1h_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302208");
        }
        public override IStateResult MHRS_Q1i_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302209");
        }
        public override IStateResult MHRS_Q1j_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302210");
        }
        public override IStateResult MHRS_Q1k_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302211");
        }
        public override IStateResult MHRS_Q1l_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302212");
        }
        public override IStateResult MHRS_Q1m_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302213");
        }
        public override IStateResult MHRS_Q1n_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302214");
        }
        public override IStateResult MHRS_Q1o_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302215");
        }
        public override IStateResult MHRS_Q1p_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302216");
        }
        public override IStateResult MHRS_Q1q_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302217");
        }
        public override IStateResult MHRS_Q1r_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302218");
        }
        public override IStateResult MHRS_Q1s_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302219");
        }
        public override IStateResult MHRS_Q1t_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302220");
        }
        public override IStateResult MHRS_Q1u_DSM5Provisional(IModule module)
        {
            return SetQ1FieldStatus(module, "FK302221");
        }
        /// <summary>
        /// When CheckQ1Fields returns one or more, Q1v becomes optional and its trailing flag is
        /// set. When it returns zero (or less), Q1v becomes required.
        /// </summary>
        public override IStateResult MHRS_Q1v_DSM5Provisional(IModule module)
        {
            if(CheckQ1Fields(module) >= 1) {
                return new cStateResult("FK302222", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
            }

            return new cStateResult("FK302222", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        /// <summary>
        /// A positive occurrenceNumber evaluates just that one occurrence. Zero evaluates every
        /// occurrence currently in FK302294. A negative number adds nothing to stateResults.
        /// </summary>
        public override void MHRS_Q2_DSM5Code(IModule module, IStateResults stateResults, int occurrenceNumber)
        {
            if(occurrenceNumber > 0) {
                stateResults.Include(CheckMHRS_Q2_DSM5Code(module, occurrenceNumber));
            } else if(occurrenceNumber == 0) {
                // The loop takes occurrence numbers from the FK302294 elements themselves, so a
                // row that does not exist yet gets no result.
                foreach (IFieldElement fieldElement in module.Fields["FK302294"].FieldElements)
                {
                    stateResults.Include(CheckMHRS_Q2_DSM5Code(module, fieldElement.OccurrenceNumber));
                }
            }
        }
        /// <summary>
        /// Each occurrence of FK302294 is required only in a discharge module where FK302714 parses
        /// above 6 and FK302406 parses to exactly 1. In every other case the occurrence is
        /// optional. Both fields are read at their default element, not at the occurrence being
        /// checked.
        /// </summary>
        private IStateResult CheckMHRS_Q2_DSM5Code(IModule module, int occurrenceNumber)
        {
            eModuleID moduleId = module.ModuleElement.ModuleID;
            int intAge    = cCommonMethods.ParseInteger(module.GetFieldElement("FK302714").ValidateValue);
            int intGenPop = cCommonMethods.ParseInteger(module.GetFieldElement("FK302406").ValidateValue);

            // The age test is strict. For example, in a discharge module with FK302406 = "1",
            // FK302714 = "7" makes the occurrence required, while "6" leaves it optional.
            if(IsDischarge(moduleId)&& intAge > 6 && intGenPop==1)
            {
                return new cStateResult("FK302294", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            } 
            else 
            {
                return new cStateResult("FK302294", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

        public override IStateResult MHRS_Q3_IntellectualDisability(IModule module)
        {
            if(IsShortStay(module.ModuleElement.ModuleID) || 
                IsDischargeShort(module)) {
                    return new cStateResult("FK302229", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK302229", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        /// <summary>
        /// Always enabled and optional, whatever AppID is passed.
        /// </summary>
        public override IStateResult MHRS_Q4_GAFScore(eModuleID AppID)
        {
            return new cStateResult("FK302230", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// Always enabled and optional, with the trailing flag set.
        /// </summary>
        public override IStateResult MHRS_Q4_Current_Patient_Type(eModuleID AppID)
        {
            return new cStateResult("FK302260", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        /// <summary>
        /// Always enabled and required, whatever AppID is passed.
        /// </summary>
        public override IStateResult MHRS_Q5_PatientType_Legacy(eModuleID AppID)
        {
            return new cStateResult("FK302231", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        /// <summary>
        /// Optional in a short stay module and required in every other module, judged only from
        /// AppID.
        /// </summary>
        public override IStateResult MHRS_R1_PrescribedMedications(eModuleID AppID)
        {
            if(IsShortStay(AppID)) {
                return new cStateResult("FK302301", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK302301", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        public override IStateResult MHRS_X8A_AdmittedThroughEmergencyDepartment(IModule module)
        {
            eModuleID moduleID = module.ModuleElement.ModuleID;

            if(!(IsShortStay(moduleID) || IsDischarge(moduleID))) {
                return null;
            }

            return new cStateResult("FK302401", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        /// <summary>
        /// FK302402 depends entirely on occurrence 1 of FK302401. The field is disabled, optional
        /// and unflagged unless the value read here changes that.
        /// </summary>
        public override IStateResult MHRS_X8b_ArrivedOnInpatientUnit(IModule module)
        {
            eModuleID moduleID = module.ModuleElement.ModuleID;

            eFieldEnabled      eFieldEnabled = eFieldEnabled.Disable;
            eFieldStatus       eFieldStatus  = eFieldStatus.None;
            bool               defaultValue  = false;

            IFieldElement x8b = cCommonMethods.GetFieldElement(module, "FK302401", 1);

            // The field becomes required only when two things hold together: the module is short
            // stay or discharge, and FK302401 is "1". Any other value leaves it optional, even in
            // those modules.
            eFieldStatus = (IsShortStay(moduleID) || IsDischarge(moduleID)) && x8b.ValidateValue == "1"  ? eFieldStatus.SystemRequire : eFieldStatus.None ;

            // The values "0" and "1" exclude each other, so at most one of these two branches
            // runs.
            if (x8b.ValidateValue == "0") {
                defaultValue = true;
            }

            if (x8b.ValidateValue == "1") {
                eFieldEnabled = eFieldEnabled.Enable;
            }

            // The possible results are as follows. With FK302401 = "1" in a discharge module, the
            // field is enabled and required without the flag. With "1" in another module, it is
            // enabled and optional. With "0", it is disabled and optional with the flag set. An
            // empty value gives disabled, optional and unflagged.
            return new cStateResult("FK302402", 1, eFieldEnabled, eFieldStatus, defaultValue);
        }
        /// <summary>
        /// FK302403 depends on occurrence 1 of FK302402, which is itself the field set by the X8b
        /// rule above. The two rules therefore form a chain: FK302401 drives FK302402, which drives
        /// FK302403.
        /// </summary>
        public override IStateResult MHRS_X8c_DateArrivedOnInpatientUnit(IModule module)
        {
            eModuleID   moduleID = module.ModuleElement.ModuleID;

            eFieldStatus eFieldStatus  = eFieldStatus.None;
            eFieldEnabled      eFieldEnabled = eFieldEnabled.Disable;
            IFieldElement x8c = cCommonMethods.GetFieldElement(module, "FK302402", 1);
            
            // A value of "0" or an empty value returns at once as disabled and optional with the
            // flag set. The module type is not checked in this case.
            if (x8c.ValidateValue == "0" || x8c.ValidateValue.Length == 0)
            {
                return new cStateResult("FK302403", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            // Only "1" enables the field. Among enabled cases, only short stay and discharge
            // modules make it required.
            if (x8c.ValidateValue == "1")
            {
                eFieldEnabled = eFieldEnabled.Enable;

                if(IsShortStay(moduleID) || IsDischarge(moduleID)) {
                    eFieldStatus  = eFieldStatus.SystemRequire;
                }
            }

            // Values other than "", "0" and "1" reach this line still disabled and optional, and
            // without the flag.
            return new cStateResult("FK302403", 1, eFieldEnabled, eFieldStatus);
        }
        /// <summary>
        /// Optional in admission and short stay modules, required in all others. This makes it one
        /// of the few rules that tests IsAdmission.
        /// </summary>
        public override IStateResult MHRS_X75_DaysAlternateLevelOfCare(eModuleID AppID)
        {
            if (IsAdmission(AppID) || IsShortStay(AppID)) {
                return new cStateResult("FK302404", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK302404", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        public override IStateResult MHRS_X80_DischargeDate(IModule module)
        {
            eModuleID moduleID = module.ModuleElement.ModuleID;

            if(!(IsShortStay(moduleID) || IsDischarge(moduleID))) {
                return null;
            }

            return new cStateResult("FK302405", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        public override IStateResult MHRS_DischargeTime(IModule module)
        {
            eModuleID moduleID = module.ModuleElement.ModuleID;

            if(!(IsShortStay(moduleID) || IsDischarge(moduleID))) {
                return null;
            }

            return new cStateResult("FK302405", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        public override IStateResult MHRS_X90_DischargeReason(IModule module)
        {
            eModuleID moduleID = module.ModuleElement.ModuleID;

            if(!(IsShortStay(moduleID) || IsDischarge(moduleID))) {
                return null;
            }

            return new cStateResult("FK302406", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        /// <summary>
        /// Takes no arguments. It always returns FK302407 as enabled and required.
        /// </summary>
        public override IStateResult MHRS_X130_TotalDaysAwayFromBed()
        {
            return new cStateResult("FK302407", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }
        /// <summary>
        /// Takes no arguments. It always returns FK302408 as enabled and optional.
        /// </summary>
        public override IStateResult MHRS_X131_TotalDaysAwayFromBedPreviousFiscalYear()
        {
            return new cStateResult("FK302408", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// Handles one occurrence of a medication row. If any of the six fields FK302353 to
        /// FK302358 has non-blank text at that occurrence, the requested fieldKey becomes required.
        /// A row where all six are blank or whitespace leaves the key optional.
        /// </summary>
        private IStateResult CheckMedicationFields(IModule module, string fieldKey, int occurrenceNumber)
        {
            var medicationFields = new[] { "FK302353", "FK302354", "FK302355", "FK302356", "FK302357", "FK302358" };
            bool anyFilled = false;

            // The loop stops at the first filled field, since one filled field is enough to
            // decide. For example, if only FK302356 holds text at occurrence 2, each of the six
            // rules marks its own key required at occurrence 2. That makes the whole row required
            // once any part of it is entered.
            foreach (var fieldId in medicationFields)
            {
                var field = module.GetFieldEdit(fieldId, occurrenceNumber);
                if (!string.IsNullOrWhiteSpace(field.ValidateValue))
                {
                    anyFilled = true;
                    break;
                }
            }

            if (anyFilled)
                return new cStateResult(fieldKey, occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            
            return new cStateResult(fieldKey, occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// The dispatch matches Q2: a positive occurrence is checked alone, zero covers every row,
        /// and a negative number adds nothing. The other five medication rules differ only in the
        /// key they pass.
        /// </summary>
        public override void MHRS_X70_DrugIdentificationNumber(IModule module, IStateResults stateResults, int occurrenceNumber)
        {
            if(occurrenceNumber > 0) {
                stateResults.Include(CheckMedicationFields(module, "FK302353", occurrenceNumber));
            } else if(occurrenceNumber == 0) {
                // Rows are counted from the FK302352 elements, not from FK302353. So the number of
                // results follows how many FK302352 occurrences exist.
                foreach(IFieldElement fieldElement in module.Fields["FK302352"].FieldElements) {
                    stateResults.Include(CheckMedicationFields(module, "FK302353", fieldElement.OccurrenceNumber));
                }
            }
        }
        /// <summary>
        /// Same dispatch as X70, applied to FK302354.
        /// </summary>
        public override void MHRS_R2b_MedicationDose(IModule module, IStateResults stateResults, int occurrenceNumber)
        {
            if(occurrenceNumber > 0) {
                stateResults.Include(CheckMedicationFields(module, "FK302354", occurrenceNumber));
            } else if(occurrenceNumber == 0) {
                foreach(IFieldElement fieldElement in module.Fields["FK302352"].FieldElements) {
                    stateResults.Include(CheckMedicationFields(module, "FK302354", fieldElement.OccurrenceNumber));
                }
            }
        }
        /// <summary>
        /// Same dispatch as X70, applied to FK302355.
        /// </summary>
        public override void MHRS_R2c_Form(IModule module, IStateResults stateResults, int occurrenceNumber)
        {
            if(occurrenceNumber > 0) {
                stateResults.Include(CheckMedicationFields(module, "FK302355", occurrenceNumber));
            } else if(occurrenceNumber == 0) {
                foreach(IFieldElement fieldElement in module.Fields["FK302352"].FieldElements) {
                    stateResults.Include(CheckMedicationFields(module, "FK302355", fieldElement.OccurrenceNumber));
                }
            }
        }
        /// <summary>
        /// Same dispatch as X70, applied to FK302356.
        /// </summary>
        public override void MHRS_R2d_Frequency(IModule module, IStateResults stateResults, int occurrenceNumber)
        {
            if(occurrenceNumber > 0) {
                stateResults.Include(CheckMedicationFields(module, "FK302356", occurrenceNumber));
            } else if(occurrenceNumber == 0) {
                foreach(IFieldElement fieldElement in module.Fields["FK302352"].FieldElements) {
                    stateResults.Include(CheckMedicationFields(module, "FK302356", fieldElement.OccurrenceNumber));
                }
            }
        }
        /// <summary>
        /// Same dispatch as X70, applied to FK302357.
        /// </summary>
        public override void MHRS_R2e_PRN(IModule module, IStateResults stateResults, int occurrenceNumber)
        {
            if(occurrenceNumber > 0) {
                stateResults.Include(CheckMedicationFields(module, "FK302357", occurrenceNumber));
            } else if(occurrenceNumber == 0) {
                foreach(IFieldElement fieldElement in module.Fields["FK302352"].FieldElements) {
                    stateResults.Include(CheckMedicationFields(module, "FK302357", fieldElement.OccurrenceNumber));
                }
            }
        }
        /// <summary>
        /// Same dispatch as X70, applied to FK302358.
        /// </summary>
        public override void MHRS_R2f_Discontinued(IModule module, IStateResults stateResults, int occurrenceNumber)
        {
            if(occurrenceNumber > 0) {
                stateResults.Include(CheckMedicationFields(module, "FK302358", occurrenceNumber));
            } else if(occurrenceNumber == 0) {
                foreach(IFieldElement fieldElement in module.Fields["FK302352"].FieldElements) {
                    stateResults.Include(CheckMedicationFields(module, "FK302358", fieldElement.OccurrenceNumber));
                }
            }
        }
        /// <summary>
        /// Always enabled and optional, with the trailing flag passed explicitly as false.
        /// </summary>
        public override IStateResult MHRS_X141_DischargedWithSupportReferral(IModule module)
        {
            return new cStateResult("FK302114", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        /// <summary>
        /// X160 to X164 ignore the module they receive. Each returns its own key, FK302253 to
        /// FK302257, as enabled and optional with the flag set.
        /// </summary>
        public override IStateResult MHRS_X160_SchizophreniaPrimaryDiagnosis(IModule module)
        {
            return new cStateResult("FK302253", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_X161_LongActingInjectableMedication(IModule module)
        {
            return new cStateResult("FK302254", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_X162_TreatmentResistant(IModule module)
        {
            return new cStateResult("FK302255", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_X163_TreatmentWithClozapine(IModule module)
        {
            return new cStateResult("FK302256", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_X164_CarePlanSent(IModule module)
        {
            return new cStateResult("FK302257", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        /// <summary>
        /// Always enabled and optional for FK303306, with the flag explicitly false.
        /// </summary>
        public override IStateResult MHRS_InteruptLOS(IModule module)
        {
            return new cStateResult("FK303306", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        /// <summary>
        /// BB8a to BB8j are ten rules that ignore the module. Each returns its own key, FK300335 to
        /// FK300344, as enabled and optional with the flag set.
        /// </summary>
        public override IStateResult MHRS_BB8a_RacializedGroup(IModule module)
        {
            return new cStateResult("FK300335", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_BB8b_RacializedGroup(IModule module)
        {
            return new cStateResult("FK300336", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_BB8c_RacializedGroup(IModule module)
        {
            return new cStateResult("FK300337", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_BB8d_RacializedGroup(IModule module)
        {
            return new cStateResult("FK300338", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_BB8e_RacializedGroup(IModule module)
        {
            return new cStateResult("FK300339", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_BB8f_RacializedGroup(IModule module)
        {
            return new cStateResult("FK300340", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_BB8g_RacializedGroup(IModule module)
        {
            return new cStateResult("FK300341", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_BB8h_RacializedGroup(IModule module)
        {
            return new cStateResult("FK300342", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_BB8i_RacializedGroup(IModule module)
        {
            return new cStateResult("FK300343", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
        public override IStateResult MHRS_BB8j_RacializedGroup(IModule module)
        {
            return new cStateResult("FK300344", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
    }
}
