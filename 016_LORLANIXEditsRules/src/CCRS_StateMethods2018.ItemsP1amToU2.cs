/*
 * Builds per-field state results for the 2018 CCRS screens, covering items P1a through U2, with
 * one override per item returning a cStateResult keyed by a field-key string. Each method first
 * checks the module type with IsFAAssessment, IsQAAssessment or IsDischarge. When the module does
 * not qualify, it returns null, or adds nothing in the void methods. Most items yield a fixed
 * result for occurrence 1: enabled, status None and recode flag false. The P1a and P2 items
 * instead pass a controlling field and the value "Y" to the base DisableFieldByValue, and R3b
 * derives its state from R3a's numeric value. The repeating items R2b, U1 and U2 add results to an
 * IStateResults collection, either for one occurrence or for every entry in a list.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// CCRS_ Methods
    /// 
    /// This class contains all the methods required to do state processing for the 2018 CCRS screens
    /// </summary>
    public partial class CCRS_StateMethods2018 : CCRS_StateMethodsBase
    {
        /// <summary>
        /// P1am through P1ar share one pattern. Only FA or QA modules get a result, and the state
        /// is delegated to DisableFieldByValue with this item's key, P1aAll as the controlling
        /// field, "Y" as the value and status None. The six methods differ only in the key passed,
        /// so a change to the rule has to be made in all of them together.
        /// </summary>
        public override IStateResult CCRS_SpecialTreatments_P1am(eModuleID AppID, IFieldEdit P1aAll)
        {
            // Any other module type makes the caller receive null instead of a state result.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202016", P1aAll, "Y", eFieldStatus.None);
        }

        public override IStateResult CCRS_SpecialTreatments_P1an(eModuleID AppID, IFieldEdit P1aAll)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202017", P1aAll, "Y", eFieldStatus.None);
        }

        public override IStateResult CCRS_SpecialTreatments_P1ao(eModuleID AppID, IFieldEdit P1aAll)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202018", P1aAll, "Y", eFieldStatus.None);
        }

        public override IStateResult CCRS_SpecialTreatments_P1ap(eModuleID AppID, IFieldEdit P1aAll)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202019", P1aAll, "Y", eFieldStatus.None);
        }

        public override IStateResult CCRS_SpecialTreatments_P1aq(eModuleID AppID, IFieldEdit P1aAll)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202020", P1aAll, "Y", eFieldStatus.None);
        }

        public override IStateResult CCRS_SpecialTreatments_P1ar(eModuleID AppID, IFieldEdit P1aAll)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202021", P1aAll, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Therapies items P1baA to P1bfB accept FA or QA modules and return a fixed result for
        /// this item's key. No other field is consulted, so the state never depends on entered
        /// data.
        /// </summary>
        public override IStateResult CCRS_Therapies_P1baA(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            // The second argument is the occurrence number. These methods always pass 1, while the
            // repeating R2b and U items pass the actual occurrence.
            return new cStateResult("FK202033", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1baB(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202034", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1bbA(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202035", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1bbB(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202036", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1bcA(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202037", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1bcB(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202038", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1bdA(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202039", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1bdB(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202040", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1beA(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202041", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1beB(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202042", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1bfA(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202043", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Therapies_P1bfB(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202044", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Unlike the P1 items, the P2 group checks only IsFAAssessment. A QA module therefore gets
        /// null here even though it gets results for P1, P3 and P4.
        /// </summary>
        public override IStateResult CCRS_InterventionPrograms_P2all(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID)) return null;
            return new cStateResult("FK202052", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// P2a to P2e follow the P1am pattern, with P2all as the controlling field and "Y" as the
        /// value.
        /// </summary>
        public override IStateResult CCRS_InterventionPrograms_P2a(eModuleID AppID, IFieldEdit P2all)
        {
            // This guard matches P2all's own FA-only check, so P2a to P2e never produce a result
            // when P2all does not.
            if (!IsFAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202053", P2all, "Y", eFieldStatus.None);
        }
        public override IStateResult CCRS_InterventionPrograms_P2b(eModuleID AppID, IFieldEdit P2all)
        {
            if (!IsFAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202054", P2all, "Y", eFieldStatus.None);
        }
        public override IStateResult CCRS_InterventionPrograms_P2c(eModuleID AppID, IFieldEdit P2all)
        {
            if (!IsFAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202055", P2all, "Y", eFieldStatus.None);
        }
        public override IStateResult CCRS_InterventionPrograms_P2d(eModuleID AppID, IFieldEdit P2all)
        {
            if (!IsFAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202056", P2all, "Y", eFieldStatus.None);
        }
        public override IStateResult CCRS_InterventionPrograms_P2e(eModuleID AppID, IFieldEdit P2all)
        {
            if (!IsFAAssessment(AppID)) return null;
            return this.DisableFieldByValue("FK202057", P2all, "Y", eFieldStatus.None);
        }
        /// <summary>
        /// P3a to P3k, P4a to P4e, P7, P8 and Q2 use the FA-or-QA guard with a fixed enabled
        /// result. P5, P6, P9, Q1 and R1 use the FA-only guard instead, so a new item needs the
        /// guard that matches its group.
        /// </summary>
        public override IStateResult CCRS_NursingRehabilitation_P3a(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202062", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_NursingRehabilitation_P3b(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202063", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_NursingRehabilitation_P3c(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202064", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_NursingRehabilitation_P3d(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202065", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_NursingRehabilitation_P3e(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202066", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_NursingRehabilitation_P3f(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202067", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_NursingRehabilitation_P3g(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202068", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_NursingRehabilitation_P3h(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202069", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_NursingRehabilitation_P3i(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202070", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_NursingRehabilitation_P3j(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202071", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_NursingRehabilitation_P3k(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202072", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Devices P4a to P4e return the same fixed enabled result as the P3 group, with one key
        /// per device item.
        /// </summary>
        public override IStateResult CCRS_Devices_P4a(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202082", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Devices_P4b(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202083", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Devices_P4c(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202084", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Devices_P4d(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202085", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_Devices_P4e(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202086", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// This item is FA-only, so a QA module receives null here, while P7 and P8 below accept QA
        /// as well.
        /// </summary>
        public override IStateResult CCRS_HospitalStay_P5(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID)) return null;
            return new cStateResult("FK202092", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// This item is FA-only, like P5.
        /// </summary>
        public override IStateResult CCRS_EmergencyVisit_P6(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID)) return null;
            return new cStateResult("FK202093", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_PhysicianVisit_P7(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202094", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_PhysicianOrders_P8(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202095", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        /// <summary>
        /// This item is FA-only, unlike P7 and P8 just above it.
        /// </summary>
        public override IStateResult CCRS_AbnormalLab_P9(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID)) return null;
            return new cStateResult("FK202096", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Q1a to Q1c are FA-only and return fixed enabled results for occurrence 1.
        /// </summary>
        public override IStateResult CCRS_DischargePotential_Q1a(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID)) return null;
            return new cStateResult("FK202103", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_DischargePotential_Q1b(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID)) return null;
            return new cStateResult("FK202104", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_DischargePotential_Q1c(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID)) return null;
            return new cStateResult("FK202105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        /// <summary>
        /// Q2 accepts QA modules as well, unlike the Q1 items above it.
        /// </summary>
        public override IStateResult CCRS_OverallChange_Q2(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;
            return new cStateResult("FK202111", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// R1a to R1c are FA-only fixed results.
        /// </summary>
        public override IStateResult CCRS_ParticipationAssessment_R1a(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID)) return null;
            return new cStateResult("FK202203", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_ParticipationAssessment_R1b(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID)) return null;
            return new cStateResult("FK202204", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult CCRS_ParticipationAssessment_R1c(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID)) return null;
            return new cStateResult("FK202205", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// R2b repeats, so its results go into stateResults instead of being returned. A positive
        /// occurrenceNumber selects one entry by converting the 1-based occurrence to a 0-based
        /// list index, and any other value walks every entry in R2b. Modules that are neither FA
        /// nor QA add nothing.
        /// </summary>
        public override void CCRS_Signature_R2b(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> R2b, eModuleID AppID)
        {
            if (IsFAAssessment(AppID) || IsQAAssessment(AppID))
            {
                if (occurrenceNumber > 0)
                {
                    // For example, occurrence 3 reads R2b[2]. occurrenceNumber must not exceed
                    // R2b.Count, or the List indexer throws ArgumentOutOfRangeException.
                    stateResults.Include(this.Check_Signature_R2b(occurrenceNumber, R2b[occurrenceNumber - 1]));
                }
                else
                {
                    foreach (IFieldEdit f in R2b)
                    {
                        // Each entry supplies its own OccurrenceNumber, so the results carry the
                        // numbers stored on the fields rather than their positions in the list.
                        stateResults.Include(this.Check_Signature_R2b(f.OccurrenceNumber, f));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the R2b result for one occurrence: enabled, status None and recode flag false. It
        /// is tagged with the given occurrence number so each repetition is addressed separately.
        /// </summary>
        private IStateResult Check_Signature_R2b(int occurrenceNumber, IFieldEdit R2b)
        {
            return new cStateResult("FK202303", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// R3a, and the R3b, R3c and R4 items below, apply only to Discharge modules; other modules
        /// get null.
        /// </summary>
        public override IStateResult CCRS_DischargeFacilityLevelCare_R3a(eModuleID AppID)
        {
            if (!IsDischarge(AppID)) return null;
            return new cStateResult("FK202221", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// R3b's state comes from R3a's value parsed as an integer. It starts as enabled, with
        /// status None and no recode.
        /// </summary>
        public override IStateResult CCRS_InstitutionTo_R3b(eModuleID AppID, IFieldEdit R3a)
        {
            if (!IsDischarge(AppID)) return null;
            eFieldEnabled R3bEnabled = eFieldEnabled.Enable;
            eFieldStatus R3bStatus = eFieldStatus.None;
            bool R3bRecode = false;
            // Any parsed value other than 8, 9, 10 or 11 falls through both branches and leaves
            // the defaults in place.
            int r3avalue = cCommonMethods.ParseInteger(R3a.ValidateValue);
            // Codes 8 and 9 keep R3b enabled with status None, the same as the defaults. For
            // example, "8" yields Enable, None, false.
            if (r3avalue == 8 || r3avalue == 9)
            {
                R3bStatus = eFieldStatus.None;
            }
            else if (r3avalue == 10 || r3avalue == 11)
            {
                // Codes 10 and 11 disable R3b and set the recode flag to true, so "10" yields
                // Disable, None, true.
                R3bEnabled = eFieldEnabled.Disable;
                R3bStatus = eFieldStatus.None;
                R3bRecode = true;
            }
            // The result is always for occurrence 1 of R3b's key and carries the state chosen
            // above.
            return new cStateResult("FK202222", 1, R3bEnabled, R3bStatus, R3bRecode);
        }

        /// <summary>
        /// The discharge date gets a fixed enabled result for Discharge modules only.
        /// </summary>
        public override IStateResult CCRS_DischargeDate_R4(eModuleID AppID)
        {
            if (!IsDischarge(AppID)) return null;
            return new cStateResult("FK202223", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// R3c reads the R4 field's value rather than a field of its own.
        /// </summary>
        public override IStateResult CCRS_Covid19_R3c(eModuleID AppID, IFieldEdit r4)
        {
            if (!IsDischarge(AppID)) return null;
            // Because && short-circuits, DateDiffCompare is only called when IsDate accepts R4's
            // value. The comparison against a fixed cutoff chooses a branch, and either branch
            // builds a result for occurrence 1 of R3c's key.
            if (cCommonMethods.IsDate(r4.ValidateValue) && cCommonMethods.DateDiffCompare("2020/10/01", r4.ValidateValue) >= 0)
            {
                return new cStateResult("FK202224", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK202224", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Builds one state result for a U-section row and is shared by the medication items. The
        /// six lists must be aligned by position, so that index n-1 in each refers to the same
        /// occurrence n, and each list must hold at least n entries.
        /// </summary>
        private IStateResult CCRS_U_Section(string fieldKey, int occurrenceNumber, List<IFieldEdit> U1, List<IFieldEdit> U2, List<IFieldEdit> U3, List<IFieldEdit> U4, List<IFieldEdit> U5, List<IFieldEdit> U6)
        {
            eFieldStatus fieldStatus = eFieldStatus.None;
            if (occurrenceNumber > 0)
            {
                // Adds up the trimmed lengths of the six fields in row occurrenceNumber-1, so a
                // total above zero means at least one of them holds non-blank text. For example,
                // U1 of "  " and five empty values trim to a total of 0. Every ValidateValue must
                // be non-null, since Trim is called on each.
                if ((U1[occurrenceNumber - 1].ValidateValue.Trim().Length + 
                     U2[occurrenceNumber - 1].ValidateValue.Trim().Length +
                     U3[occurrenceNumber - 1].ValidateValue.Trim().Length + 
                     U4[occurrenceNumber - 1].ValidateValue.Trim().Length +
                     U5[occurrenceNumber - 1].ValidateValue.Trim().Length +
                     U6[occurrenceNumber - 1].ValidateValue.Trim().Length) > 0)
                {
                    fieldStatus = eFieldStatus.None;
                }
            }
            else
            {
                foreach (IFieldEdit f in U6)
                {
                    fieldStatus = eFieldStatus.None;
                    if ((U1[occurrenceNumber - 1].ValidateValue.Trim().Length + 
                         U2[occurrenceNumber - 1].ValidateValue.Trim().Length + 
                         U3[occurrenceNumber - 1].ValidateValue.Trim().Length + 
                         U4[occurrenceNumber - 1].ValidateValue.Trim().Length + 
                         U5[occurrenceNumber - 1].ValidateValue.Trim().Length + 
                         U6[occurrenceNumber - 1].ValidateValue.Trim().Length) > 0)
                    {
                        fieldStatus = eFieldStatus.None;
                    }
                }
            }
            // The result is enabled, with recode flag false, and carries the caller's key and
            // occurrence number, which lets U1 and U2 share this builder.
            return new cStateResult(fieldKey, occurrenceNumber, eFieldEnabled.Enable, fieldStatus, false);
        }

        /// <summary>
        /// U1 adds results to stateResults only for FA or QA modules, using key FK202403. A
        /// positive occurrenceNumber handles that single row; otherwise one result is added for
        /// each entry of U1. All six lists are passed through because CCRS_U_Section reads the same
        /// row in each.
        /// </summary>
        public override void CCRS_MedicationNameDose_U1(
            eModuleID AppID,
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> U1,
            List<IFieldEdit> U2,
            List<IFieldEdit> U3,
            List<IFieldEdit> U4,
            List<IFieldEdit> U5,
            List<IFieldEdit> U6)
        {
            // The negated OR is equivalent to the !FA && !QA guard used by the single-field items.
            if (!(IsFAAssessment(AppID) || IsQAAssessment(AppID))) return;
            if (occurrenceNumber > 0)
            {
                // For example, occurrenceNumber 2 makes CCRS_U_Section read index 1 of all six
                // lists.
                stateResults.Include(CCRS_U_Section("FK202403", occurrenceNumber, U1, U2, U3, U4, U5, U6));
            }
            else
            {
                // The loop count comes from U1, so U2 to U6 need enough rows for every
                // OccurrenceNumber stored on U1's entries.
                foreach (IFieldEdit f in U1)
                {
                    stateResults.Include(CCRS_U_Section("FK202403", f.OccurrenceNumber, U1, U2, U3, U4, U5, U6));
                }
            }
        }
        /// <summary>
        /// U2 mirrors U1 with key FK202404, except that its loop walks U2, so U2's entries decide
        /// which rows get results.
        /// </summary>
        public override void CCRS_RouteAdministration_U2(
            eModuleID AppID,
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> U1,
            List<IFieldEdit> U2,
            List<IFieldEdit> U3,
            List<IFieldEdit> U4,
            List<IFieldEdit> U5,
            List<IFieldEdit> U6)
        {
            // The module guard is the same as U1's: only FA or QA modules add results.
            if (!(IsFAAssessment(AppID) || IsQAAssessment(AppID))) return;
            if (occurrenceNumber > 0)
            {
                // Single-row case: the given occurrence selects the same index in all six lists.
                stateResults.Include(CCRS_U_Section("FK202404", occurrenceNumber, U1, U2, U3, U4, U5, U6));
            }
            else
            {
                foreach (IFieldEdit f in U2)
                {
                    // Each U2 entry's own OccurrenceNumber picks the row, and results for the same
                    // row can therefore be added by both U1 and U2 under their different keys.
                    stateResults.Include(CCRS_U_Section("FK202404", f.OccurrenceNumber, U1, U2, U3, U4, U5, U6));
                }
            }
        }
    }
}
