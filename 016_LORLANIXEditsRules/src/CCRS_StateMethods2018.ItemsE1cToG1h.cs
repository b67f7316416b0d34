/*
 * Supplies field-state results for assessment items E1c through G1h, one override per item. Each
 * method first checks the module ID with IsFAAssessment and, for most items, also IsQAAssessment,
 * returning null when the check fails; the F2 and F3 items accept only the FA check. Once past
 * that check, a method either hands a string key, field edits and status values to one of three
 * helpers (DisableFieldByB1, DisableFieldByB1_Other or DisableFieldByValue) or builds a
 * cStateResult itself. Sub-items are tied to a controlling field: each F1 and F2 sub-item passes
 * its group's "all" field with the value "Y", and each G1 B item passes its matching A item with
 * the value "8". No fields appear in this part of the class, so each result comes only from the
 * arguments and the literals written here.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class CCRS_StateMethods2018 : CCRS_StateMethodsBase
    {
        /// <summary>
        /// First of fourteen E1 overrides (E1c to E1p) that share one body and differ only in the
        /// key passed on; each receives B1 and E2 but forwards only B1.
        /// </summary>
        public override IStateResult CCRS_IndicatorsDepression_E1c(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            // The gate accepts either an FA or a QA module ID. Any other ID returns null before
            // the helper is reached, so no key or status is produced for it.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // The key goes to DisableFieldByB1 with CIHIError as the first status, None as the
            // second and true as the final flag. Keys rise by one per letter: FK200905 here,
            // FK200906 for E1d, up to FK200918 for E1p.
            return DisableFieldByB1("FK200905", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same shape as E1c with the next key in sequence (FK200906); to change the statuses or
        /// flag for the E1 group, all fourteen methods must be edited alike.
        /// </summary>
        public override IStateResult CCRS_IndicatorsDepression_E1d(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200906", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_IndicatorsDepression_E1e(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200907", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_IndicatorsDepression_E1f(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200908", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_IndicatorsDepression_E1g(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200909", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_IndicatorsDepression_E1h(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200910", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// E1i continues the run at FK200911; the gate and the three trailing arguments match E1c
        /// exactly.
        /// </summary>
        public override IStateResult CCRS_IndicatorsDepression_E1i(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200911", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_IndicatorsDepression_E1j(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200912", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_IndicatorsDepression_E1k(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200913", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_IndicatorsDepression_E1l(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200914", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_IndicatorsDepression_E1m(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200915", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_IndicatorsDepression_E1n(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200916", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_IndicatorsDepression_E1o(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200917", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// Last of the E1 run, FK200918, which is 13 above E1c's FK200905, matching the thirteen
        /// letters from c to p.
        /// </summary>
        public override IStateResult CCRS_IndicatorsDepression_E1p(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200918", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// Takes only B1. The key jumps to FK200921 rather than following E1p's FK200918, and the
        /// statuses and flag are the same as in the E1 items.
        /// </summary>
        public override IStateResult CCRS_MoodPersistence_E2(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200921", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// Same gate and helper arguments as E2, with key FK200926.
        /// </summary>
        public override IStateResult CCRS_ChangeMood_E3(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200926", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// The E4 items come in A/B pairs per letter, a to e, with consecutive keys FK200932
        /// through FK200941, A before B each time. All ten use the FA-or-QA gate and the
        /// CIHIError/None/true arguments.
        /// </summary>
        public override IStateResult CCRS_BehaviourSymptoms_E4aA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200932", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// B half of the E4a pair; its key, FK200933, is one above E4aA's.
        /// </summary>
        public override IStateResult CCRS_BehaviourSymptoms_E4aB(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200933", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_BehaviourSymptoms_E4bA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200934", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_BehaviourSymptoms_E4bB(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200935", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// E4c pair starts at FK200936, following E4bB's FK200935.
        /// </summary>
        public override IStateResult CCRS_BehaviourSymptoms_E4cA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200936", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_BehaviourSymptoms_E4cB(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200937", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_BehaviourSymptoms_E4dA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200938", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_BehaviourSymptoms_E4dB(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200939", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// E4e pair closes the E4 run at FK200940 and FK200941.
        /// </summary>
        public override IStateResult CCRS_BehaviourSymptoms_E4eA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200940", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_BehaviourSymptoms_E4eB(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200941", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// Key FK200951; same gate and helper arguments as the E items above.
        /// </summary>
        public override IStateResult CCRS_ChangeBehaviouralSymptoms_E5(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK200951", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// Group-level item for F1; its field edit is what F1a to F1f receive as F1all.
        /// </summary>
        public override IStateResult CCRS_SenseInitiative_F1all(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // Unlike the E items, both statuses passed here are None, so this call supplies no
            // CIHIError status; the final flag is still true.
            return DisableFieldByB1("FK201003", B1, eFieldStatus.None, eFieldStatus.None, true);
        }

        /// <summary>
        /// Each F1 sub-item receives B1 plus the group field F1all and forwards both.
        /// </summary>
        public override IStateResult CCRS_SenseInitiative_F1a(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // DisableFieldByB1_Other receives F1all together with the literal "Y", then
            // CIHIError/None and false. The false flag differs from the true that F1all itself
            // passes, and all six F1 sub-items use the same "Y", statuses and flag, with keys
            // FK201004 to FK201009.
            return DisableFieldByB1_Other("FK201004", B1, F1all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        public override IStateResult CCRS_SenseInitiative_F1b(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201005", B1, F1all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        public override IStateResult CCRS_SenseInitiative_F1c(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201006", B1, F1all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        public override IStateResult CCRS_SenseInitiative_F1d(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201007", B1, F1all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        /// <summary>
        /// F1e, key FK201008; the gate still admits QA module IDs, unlike the F2 and F3 items
        /// further down.
        /// </summary>
        public override IStateResult CCRS_SenseInitiative_F1e(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201008", B1, F1all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        public override IStateResult CCRS_SenseInitiative_F1f(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201009", B1, F1all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        /// <summary>
        /// Group-level item for F2. Its call mirrors F1all (None/None, true), and its field edit is
        /// passed to F2a through F2g.
        /// </summary>
        public override IStateResult CCRS_UnsettledRelationships_F2all(eModuleID AppID, IFieldEdit B1)
        {
            // Only the FA check applies from here through F3c. For example, a QA module ID passes
            // the F1 gates above but gets null from every F2 and F3 method.
            if (!IsFAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK201022", B1, eFieldStatus.None, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_UnsettledRelationships_F2a(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all)
        {
            if (!IsFAAssessment(AppID))
                return null;

            // Same "Y"/CIHIError/None/false arguments as the F1 sub-items, tied to F2all instead;
            // the seven F2 sub-items use keys FK201023 to FK201029.
            return DisableFieldByB1_Other("FK201023", B1, F2all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        public override IStateResult CCRS_UnsettledRelationships_F2b(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all)
        {
            if (!IsFAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201024", B1, F2all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        public override IStateResult CCRS_UnsettledRelationships_F2c(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all)
        {
            if (!IsFAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201025", B1, F2all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        /// <summary>
        /// F2d, key FK201026; same FA-only gate and arguments as F2a.
        /// </summary>
        public override IStateResult CCRS_UnsettledRelationships_F2d(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all)
        {
            if (!IsFAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201026", B1, F2all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        public override IStateResult CCRS_UnsettledRelationships_F2e(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all)
        {
            if (!IsFAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201027", B1, F2all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        public override IStateResult CCRS_UnsettledRelationships_F2f(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all)
        {
            if (!IsFAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201028", B1, F2all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        /// <summary>
        /// F2g closes the F2 run at FK201029.
        /// </summary>
        public override IStateResult CCRS_UnsettledRelationships_F2g(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all)
        {
            if (!IsFAAssessment(AppID))
                return null;

            return DisableFieldByB1_Other("FK201029", B1, F2all, "Y", eFieldStatus.CIHIError, eFieldStatus.None, false);
        }

        /// <summary>
        /// F3 items take only B1 and use the same DisableFieldByB1 arguments as the E items
        /// (CIHIError, None, true) but keep the FA-only gate.
        /// </summary>
        public override IStateResult CCRS_PastRoles_F3a(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID))
                return null;

            // Keys FK201042 to FK201044 cover F3a to F3c.
            return DisableFieldByB1("FK201042", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_PastRoles_F3b(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK201043", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        public override IStateResult CCRS_PastRoles_F3c(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID))
                return null;

            return DisableFieldByB1("FK201044", B1, eFieldStatus.CIHIError, eFieldStatus.None, true);
        }

        /// <summary>
        /// The G1 items return to the FA-or-QA gate and come in A/B pairs, a to h, with keys
        /// FK201103 to FK201118.
        /// </summary>
        public override IStateResult CCRS_ADL_G1aA(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // No helper is called. A cStateResult is built from the key, the number 1, Enable,
            // CIHIError and false, so every FA or QA call gets the same result.
            return new cStateResult("FK201103", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
        }

        /// <summary>
        /// The B half depends on the A half: G1aA's field edit is passed on, not B1.
        /// </summary>
        public override IStateResult CCRS_ADL_G1aB(eModuleID AppID, IFieldEdit G1aA)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // DisableFieldByValue takes the A field, the literal "8" and a single status,
            // CIHIError. Every G1 B method uses the same "8" literal with its own A field.
            return DisableFieldByValue("FK201104", G1aA, "8", eFieldStatus.CIHIError);
        }

        public override IStateResult CCRS_ADL_G1bA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // Same fixed result as G1aA with key FK201105; B1 does not enter the cStateResult.
            return new cStateResult("FK201105", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
        }

        public override IStateResult CCRS_ADL_G1bB(eModuleID AppID, IFieldEdit G1bA)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // G1bB forwards G1bA and "8"; the key FK201106 is one above its A item's.
            return DisableFieldByValue("FK201106", G1bA, "8", eFieldStatus.CIHIError);
        }

        public override IStateResult CCRS_ADL_G1cA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return new cStateResult("FK201107", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
        }

        /// <summary>
        /// Receives both B1 and G1cA, but only G1cA and "8" reach DisableFieldByValue.
        /// </summary>
        public override IStateResult CCRS_ADL_G1cB(eModuleID AppID, IFieldEdit B1, IFieldEdit G1cA)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByValue("FK201108", G1cA, "8", eFieldStatus.CIHIError);
        }

        public override IStateResult CCRS_ADL_G1dA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // Fixed Enable/CIHIError result, key FK201109.
            return new cStateResult("FK201109", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
        }

        public override IStateResult CCRS_ADL_G1dB(eModuleID AppID, IFieldEdit B1, IFieldEdit G1dA)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByValue("FK201110", G1dA, "8", eFieldStatus.CIHIError);
        }

        public override IStateResult CCRS_ADL_G1eA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return new cStateResult("FK201111", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
        }

        public override IStateResult CCRS_ADL_G1eB(eModuleID AppID, IFieldEdit B1, IFieldEdit G1eA)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // G1eB's key, FK201112, follows G1eA's FK201111.
            return DisableFieldByValue("FK201112", G1eA, "8", eFieldStatus.CIHIError);
        }

        public override IStateResult CCRS_ADL_G1fA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return new cStateResult("FK201113", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
        }

        public override IStateResult CCRS_ADL_G1fB(eModuleID AppID, IFieldEdit B1, IFieldEdit G1fA)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByValue("FK201114", G1fA, "8", eFieldStatus.CIHIError);
        }

        public override IStateResult CCRS_ADL_G1gA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // G1gA follows the same fixed pattern with key FK201115.
            return new cStateResult("FK201115", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
        }

        /// <summary>
        /// Like G1aB and G1bB, this method receives only its A field, while G1cB to G1fB and G1hB's
        /// A item take B1 as well.
        /// </summary>
        public override IStateResult CCRS_ADL_G1gB(eModuleID AppID, IFieldEdit G1gA)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return DisableFieldByValue("FK201116", G1gA, "8", eFieldStatus.CIHIError);
        }

        public override IStateResult CCRS_ADL_G1hA(eModuleID AppID, IFieldEdit B1)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            return new cStateResult("FK201117", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError, false);
        }

        public override IStateResult CCRS_ADL_G1hB(eModuleID AppID, IFieldEdit G1hA)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
                return null;

            // Last G1 pair: G1hA's field and "8" with key FK201118, the top of the FK201103 to
            // FK201118 range.
            return DisableFieldByValue("FK201118", G1hA, "8", eFieldStatus.CIHIError);
        }
    }
}
