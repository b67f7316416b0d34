using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    ///     Version-2026 override of <see cref="IRRS_LTC_StateMethods2024" />.
    ///     Inherits every 2024 state-method override and replaces the
    ///     version-specific ones (racialized group, mammogram, gender text,
    ///     per-condition pre-existing) with 2026-aware implementations.
    /// </summary>
    public class IRRS_LTC_StateMethods2026 : IRRS_LTC_StateMethods2024
    {
        internal IRRS_LTC_StateMethods2026(IFieldStateHelper fieldStateHelper) : base(fieldStateHelper)
        {
        }

        /// <summary>
        ///     Shared body for the twelve B11 "Race Group (B.11a)" ..
        ///     "(B.11l)" methods. Outside the clinical module the field is
        ///     disabled. Otherwise, when any of FK700872 / FK700871 / FK700873
        ///     holds one of {ASKU, asked-declined, UNK}, every other race group
        ///     field is disabled and flagged; the trigger field itself stays
        ///     enabled.
        /// </summary>
        private static IStateResult Check_B11_RacializedGroup(IModule module, string fieldKey)
        {
            // Every other module gets a disabled, unflagged result for each race group field. The
            // trigger lookups are skipped there, so no trigger value is ever checked.
            if (module.ModuleElement.ModuleID != eModuleID.None)
            {
                // The 1 passed here, as in every result in this class, is the occurrence index,
                // which matches the 1 used in the field lookups.
                return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, false);
            }

            // The order here decides which trigger wins when several hold a no-disclosure value.
            // FK700872 is checked before FK700871, and FK700873 is checked last.
            var triggerFields = new[]
            {
                module.GetFieldEdit("FK700872", 1),
                module.GetFieldEdit("FK700871", 1),
                module.GetFieldEdit("FK700873", 1),
            };

            // The match is exact and case-sensitive, so "unk" or "Asku" does not trigger the
            // disabling.
            var triggerValues = new[]
            {
                "ASKU",
                "asked-declined",
                "UNK",
            };

            // Stays NotRuleToCheck for every enabled result. Only a disabled result gets
            // EditCausedByOtherField.
            var fieldStatus = eFieldStatus.None;

            // Find which trigger field (if any) currently holds a
            // no-disclosure value, and whether the field being processed
            // is itself one of the trigger fields.
            var triggerFieldFound = triggerFields.FirstOrDefault(f =>
                f != null && triggerValues.Contains(f.ValidateValue));
            // Field keys are compared with ordinal string equality. A null entry, where
            // GetFieldEdit returned nothing, is skipped both here and in the search above, so a
            // missing trigger field never counts as a trigger.
            var fieldKeyIsTrigger = triggerFields.Any(f => f != null && f.FieldKey == fieldKey);

            var fieldIsDisabled = false;
            var setDa = false;
            // With no trigger value present, every race group field, trigger fields included,
            // comes back enabled and not flagged.
            if (triggerFieldFound != null)
            {
                if (fieldKeyIsTrigger)
                {
                    // Among the trigger fields, only the first one found holding a no-disclosure
                    // value stays enabled. A second trigger field holding such a value is disabled
                    // and flagged, so only one no-disclosure answer can stay active at a time.
                    fieldIsDisabled = triggerFieldFound.FieldKey != fieldKey;
                    setDa = fieldIsDisabled;
                }
                else
                {
                    // A non-trigger race group field is always disabled and flagged once any
                    // trigger holds a no-disclosure value, whatever its own answer is.
                    fieldIsDisabled = true;
                    setDa = true;
                }
            }

            return new cStateResult(fieldKey, 1,
                fieldIsDisabled ? eFieldEnabled.Disable : eFieldEnabled.Enable,
                fieldIsDisabled ? eFieldStatus.None : fieldStatus,
                setDa);
        }

        /// <summary>
        ///     Shared body for the pre-existing-condition methods: the field
        ///     is always enabled with no rule to check. Returns null when the
        ///     field is missing from the module.
        /// </summary>
        private static IStateResult Check_iI1_Optional(IModule module, string fieldKey)
        {
            // A missing field yields null instead of a result. Callers must accept null for any
            // pre-existing-condition method.
            if (!module.Fields.FieldExists(fieldKey))
            {
                return null;
            }

            // No other field affects these fields, so the result never disables or flags them.
            return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        public override IStateResult IRRS_LTC_iN1c_Mammogram(IModule module)
        {
            // The mammogram field is enabled only for female patients
            // (Text = "F" or Value = "32570691000036108").
            if (!module.Fields.FieldExists("FK703008"))
            {
                return null;
            }

            // This assumes FK700202 always exists in a module that has FK703008. No null check is
            // made on the element before ValidateValue is read.
            var textGender = module.GetFieldElement("FK700202", 1).ValidateValue;

            // Either the text code "F" or the coded value enables the field. Any other value,
            // including empty or null, disables the mammogram field and flags it.
            if (textGender == "F" || textGender == "32570691000036108")
            {
                return new cStateResult("FK703008", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // The final true flags the field because it is disabled by the gender answer. This
            // mirrors the race group rule, where a disabled field is always flagged.
            return new cStateResult("FK703008", 1,
                eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult IRRS_LTC_cihiA2c_GenderID_Text(IModule module)
        {
            // Called only for its effect on the module. The returned record type is not used.
            GetIRRS_LTC_RecordType.GetRecordType(module);

            if (!module.Fields.FieldExists("FK700204"))
            {
                return null;
            }

            // The value is read and then discarded. It has no effect on the result, which is
            // always enabled.
            _ = module.GetFieldElement("FK700203", 1).ValidateValue;

            // Returned enabled with no rule whenever FK700204 exists, whatever the gender identity
            // answer is.
            return new cStateResult("FK700204", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        ///     Per-state-method 2026 implementations for the twelve "Race
        ///     Group (B.11a)" .. "(B.11l)" fields (FK700862..FK700873). Each
        ///     delegates to the shared <see cref="Check_B11_RacializedGroup" />
        ///     helper.
        /// </summary>
        public override IStateResult IRRS_LTC_RG_B11a_Black(IModule module)
        {
            return Check_B11_RacializedGroup(module, "FK700862");
        }

        public override IStateResult IRRS_LTC_RG_B11b_EastAsian(IModule module)
        {
            return Check_B11_RacializedGroup(module, "FK700863");
        }

        public override IStateResult IRRS_LTC_RG_B11c_Indigenous(IModule module)
        {
            return Check_B11_RacializedGroup(module, "FK700864");
        }

        public override IStateResult IRRS_LTC_RG_B11d_LatinAmerican(IModule module)
        {
            return Check_B11_RacializedGroup(module, "FK700865");
        }

        public override IStateResult IRRS_LTC_RG_B11e_MiddleEastern(IModule module)
        {
            return Check_B11_RacializedGroup(module, "FK700866");
        }

        public override IStateResult IRRS_LTC_RG_B11f_SouthAsian(IModule module)
        {
            return Check_B11_RacializedGroup(module, "FK700867");
        }

        public override IStateResult IRRS_LTC_RG_B11g_SoutheastAsian(IModule module)
        {
            return Check_B11_RacializedGroup(module, "FK700868");
        }

        public override IStateResult IRRS_LTC_RG_B11h_White(IModule module)
        {
            return Check_B11_RacializedGroup(module, "FK700869");
        }

        public override IStateResult IRRS_LTC_RG_B11i_AnotherRaceCategory(IModule module)
        {
            return Check_B11_RacializedGroup(module, "FK700870");
        }

        /// <summary>
        ///     FK700871 is one of the no-disclosure trigger fields; the shared
        ///     <see cref="Check_B11_RacializedGroup" /> body keeps it enabled
        ///     when it is the trigger that holds the no-disclosure value.
        /// </summary>
        public override IStateResult IRRS_LTC_RG_B11j_PreferNotToAnswer(IModule module)
        {
            // When FK700871 holds a no-disclosure value and no earlier trigger does, this field
            // stays enabled while the other eleven are disabled.
            return Check_B11_RacializedGroup(module, "FK700871");
        }

        /// <summary>
        ///     FK700872 is one of the three no-disclosure trigger fields
        ///     driving the shared <see cref="Check_B11_RacializedGroup" />
        ///     helper.
        /// </summary>
        public override IStateResult IRRS_LTC_RG_B11k_AskedButUnknown(IModule module)
        {
            // FK700872 is checked first among the triggers. When it holds a no-disclosure value,
            // it stays enabled even if another trigger also holds one.
            return Check_B11_RacializedGroup(module, "FK700872");
        }

        public override IStateResult IRRS_LTC_RG_B11l_Unknown(IModule module)
        {
            return Check_B11_RacializedGroup(module, "FK700873");
        }

        /// <summary>
        ///     Per-state-method 2026 implementations for the pre-existing
        ///     condition fields (FK702123..FK702142). Each delegates to the
        ///     shared <see cref="Check_iI1_Optional" /> helper.
        /// </summary>
        public override IStateResult IRRS_LTC_iI1jj_Arthritis(IModule module)
        {
            return Check_iI1_Optional(module, "FK702123");
        }

        public override IStateResult IRRS_LTC_iI1ff_SeizureDisordersOrEpilepsy(IModule module)
        {
            return Check_iI1_Optional(module, "FK702124");
        }

        public override IStateResult IRRS_LTC_iI1z_AcquiredBrainInjury(IModule module)
        {
            return Check_iI1_Optional(module, "FK702125");
        }

        public override IStateResult IRRS_LTC_iI1ttt_MotorNeuronDiseaseALS(IModule module)
        {
            return Check_iI1_Optional(module, "FK702126");
        }

        public override IStateResult IRRS_LTC_iI1cc_CerebralPalsy(IModule module)
        {
            return Check_iI1_Optional(module, "FK702127");
        }

        public override IStateResult IRRS_LTC_iI1vvv_HuntingtonsDisease(IModule module)
        {
            return Check_iI1_Optional(module, "FK702128");
        }

        public override IStateResult IRRS_LTC_iI1dd_DownSyndrome(IModule module)
        {
            return Check_iI1_Optional(module, "FK702129");
        }

        public override IStateResult IRRS_LTC_iI1oe_AutismSpectrumDisorder(IModule module)
        {
            return Check_iI1_Optional(module, "FK702130");
        }

        public override IStateResult IRRS_LTC_iI1ee_OtherIntellectualDisability(IModule module)
        {
            return Check_iI1_Optional(module, "FK702131");
        }

        public override IStateResult IRRS_LTC_iI1pppp_AtrialFibrillation(IModule module)
        {
            return Check_iI1_Optional(module, "FK702132");
        }

        public override IStateResult IRRS_LTC_iI1ssss_PeripheralVascularDisease(IModule module)
        {
            return Check_iI1_Optional(module, "FK702133");
        }

        public override IStateResult IRRS_LTC_iI1tttt_PostTraumaticStressDisorder(IModule module)
        {
            return Check_iI1_Optional(module, "FK702134");
        }

        public override IStateResult IRRS_LTC_iI1uuuu_SepsisDuringLast30Days(IModule module)
        {
            return Check_iI1_Optional(module, "FK702135");
        }

        public override IStateResult IRRS_LTC_iI1vvvv_ChronicHepatitis(IModule module)
        {
            return Check_iI1_Optional(module, "FK702136");
        }

        public override IStateResult IRRS_LTC_iI1nnnn_ClostridiumDifficile(IModule module)
        {
            return Check_iI1_Optional(module, "FK702137");
        }

        public override IStateResult IRRS_LTC_iI1wwww_Tuberculosis(IModule module)
        {
            return Check_iI1_Optional(module, "FK702138");
        }

        public override IStateResult IRRS_LTC_iI1xxxx_MultidrugResistantOrganism(IModule module)
        {
            return Check_iI1_Optional(module, "FK702139");
        }

        public override IStateResult IRRS_LTC_iI1yyyy_HIV_AIDS(IModule module)
        {
            return Check_iI1_Optional(module, "FK702140");
        }

        public override IStateResult IRRS_LTC_cihiI1ddddd_RespiratoryInfectionDuringLast90Days(IModule module)
        {
            return Check_iI1_Optional(module, "FK702141");
        }

        public override IStateResult IRRS_LTC_iI1bbbbb_ChronicKidneyDisease(IModule module)
        {
            return Check_iI1_Optional(module, "FK702142");
        }
    }
}
