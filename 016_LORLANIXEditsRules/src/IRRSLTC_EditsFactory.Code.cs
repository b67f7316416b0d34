/*
 * Ties each assessment item to one or more checks on a parent IEdits. Each private method passes
 * EditFactoryHelpers.Subscribe the shared module field, the parent it receives, a string key and a
 * lambda that picks one member of IRRS_LTC_EditMethodsBase, always with false as the last
 * argument. Most methods make a single call for a ValidValues member. TimeAsleepDuringDay and the
 * medication methods from Dose_N1b1 to DrugIdNumber make several, pairing keys that carry a
 * four-digit rule number with members ending in that number. The methods return nothing and keep
 * no state of their own; they read only module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class Irrs_LTC_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Sets the pattern for every method here. The generic arguments fix the edit type as
        /// Irrs_LTC_Edit and the methods class as IRRS_LTC_EditMethodsBase. The lambda then picks
        /// the member tied to the key, so the key string and the member name must be changed
        /// together. Editing only one of them would link the key to a different member.
        /// </summary>
        private void Dancing(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2e",
                (IRRS_LTC_EditMethodsBase edits) => edits.Dancing_M2e_ValidValues, false);
        }

        /// <summary>
        /// Same single-key shape as Dancing. The letter suffix of the key (M2f) matches the letter
        /// in the member name, and M2e through M2p follow that rule in order.
        /// </summary>
        private void ReminiscingAboutLife(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2f",
                (IRRS_LTC_EditMethodsBase edits) => edits.ReminiscingAboutLife_M2f_ValidValues, false);
        }

        private void ExerciseOrSports(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2g",
                (IRRS_LTC_EditMethodsBase edits) => edits.ExerciseOrSports_M2g_ValidValues, false);
        }
        private void GardeningOrPlants(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2h",
                (IRRS_LTC_EditMethodsBase edits) => edits.GardeningOrPlants_M2h_ValidValues, false);
        }

        /// <summary>
        /// Like its neighbours, this passes the parent straight through. Whatever container the
        /// caller supplies receives the subscription, and nothing is checked or stored here.
        /// </summary>
        private void HelpingOthers(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2i",
                (IRRS_LTC_EditMethodsBase edits) => edits.HelpingOthers_M2i_ValidValues, false);
        }

        private void MusicOrSinging(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2j",
                (IRRS_LTC_EditMethodsBase edits) => edits.MusicOrSinging_M2j_ValidValues, false);
        }

        private void Pets(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2k",
                (IRRS_LTC_EditMethodsBase edits) => edits.Pets_M2k_ValidValues, false);
        }

        private void Reading(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2l",
                (IRRS_LTC_EditMethodsBase edits) => edits.Reading_M2l_ValidValues, false);
        }

        private void SpiritualActivities(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2m",
                (IRRS_LTC_EditMethodsBase edits) => edits.SpiritualActivities_M2m_ValidValues, false);
        }

        private void TripsOrShopping(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2n",
                (IRRS_LTC_EditMethodsBase edits) => edits.TripsOrShopping_M2n_ValidValues, false);
        }

        private void WalkingOrWheelingOutdoors(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2o",
                (IRRS_LTC_EditMethodsBase edits) => edits.WalkingOrWheelingOutdoors_M2o_ValidValues, false);
        }

        /// <summary>
        /// Last of the M2 letter series, M2e through M2p. A new item in this series needs a
        /// matching key and member following the same letter scheme.
        /// </summary>
        private void WatchingTvOrListeningToRadio(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_M2p",
                (IRRS_LTC_EditMethodsBase edits) => edits.WatchingTvOrListeningToRadio_M2p_ValidValues, false);

        }

        /// <summary>
        /// Makes two Subscribe calls against the same parent: a ValidValues member under a
        /// range-style key, and the 0110-numbered member under IRRS_0110. The parent therefore gets
        /// both checks whenever this method runs.
        /// </summary>
        private void TimeAsleepDuringDay(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_M3",
                (IRRS_LTC_EditMethodsBase edits) => edits.TimeAsleepDuringDay_M3_ValidValues, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0110",
                (IRRS_LTC_EditMethodsBase edits) => edits.TimeAsleepDuringDay_M3_0110, false);
        }

        /// <summary>
        /// Makes four subscriptions for the N1b1 dose. The keys IRRS_0382_N1g1 and IRRS_0405_N1g1
        /// are also used in DrugIdNumber, but there they select members named
        /// DrugIdentificationNumber_N1g1_0382 and _0405. Here they select DrugIdNumber_N1g1_0382
        /// and _0405 instead.
        /// </summary>
        private void Dose_N1b1(IEdits parent)
        {
            // This lambda leaves its parameter untyped. Because the generic arguments are explicit
            // and other calls with the same arguments compile with an explicitly typed
            // IRRS_LTC_EditMethodsBase parameter, the inferred type is the same.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_WR3_IsDecimal_N1b1",
                (edits) => edits.Dose_N1b1_ValidValues, false);
            // The IRRS_0151 key with DrugIdentificationNumber_N1g1_0151 is also subscribed by
            // Unit, RouteOfAdministration, Frequency, Prn and DrugIdNumber. One rule is therefore
            // attached under six methods, and changing it here affects only the parent passed to
            // this method.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0151",
                (edits) => edits.DrugIdentificationNumber_N1g1_0151, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_N1g1",
                (IRRS_LTC_EditMethodsBase edits) => edits.DrugIdNumber_N1g1_0382, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_N1g1",
                (IRRS_LTC_EditMethodsBase edits) => edits.DrugIdNumber_N1g1_0405, false);
        }

        /// <summary>
        /// Registers only the two numbered rules, 0382 and 0405, with N1b2-suffixed keys. Unlike
        /// Dose_N1b1, it has no ValidValues entry and no IRRS_0151 entry.
        /// </summary>
        private void Dose_N1b2(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_N1b2",
                (IRRS_LTC_EditMethodsBase edits) => edits.Dose_N1b2_0382, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_N1b2",
                (edits) => edits.Dose_N1b2_0405, false);
        }

        /// <summary>
        /// Follows the same two-call pattern as RouteOfAdministration, Frequency and Prn. It
        /// subscribes a field-specific ValidValues key, then the shared IRRS_0151 rule.
        /// </summary>
        private void Unit(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_WR3_N1c1",
                (edits) => edits.Unit_N1c1_ValidValues, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0151",
                (edits) => edits.DrugIdentificationNumber_N1g1_0151, false);
        }

        private void RouteOfAdministration(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_WR3_N1d1",
                (edits) => edits.RouteOfAdministration_N1d1_ValidValues, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0151",
                (edits) => edits.DrugIdentificationNumber_N1g1_0151, false);
        }

        private void Frequency(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_N1e1",
                (edits) => edits.Frequency_N1e1_ValidValues, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0151",
                (edits) => edits.DrugIdentificationNumber_N1g1_0151, false);
        }

        private void Prn(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_N1f1",
                (edits) => edits.PRN_N1f1_ValidValues, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0151",
                (edits) => edits.DrugIdentificationNumber_N1g1_0151, false);
        }

        /// <summary>
        /// Makes five calls, the most of any method here: a ValidValues member plus the 0151, 0382,
        /// 0405 and 0408 rules. The key IRRS_0408_N1g1 appears only in this method.
        /// </summary>
        private void DrugIdNumber(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_N1g1",
                (edits) => edits.DrugIdentificationNumber_N1g1_ValidValues, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0151",
                (edits) => edits.DrugIdentificationNumber_N1g1_0151, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_N1g1",
                (IRRS_LTC_EditMethodsBase edits) => edits.DrugIdentificationNumber_N1g1_0382, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_N1g1",
                (IRRS_LTC_EditMethodsBase edits) => edits.DrugIdentificationNumber_N1g1_0405, false);
            // The N1g1 suffix on these numbered keys ties each one to this item. Only IRRS_0151 is
            // left without a suffix, and it is the one key shared across six methods.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0408_N1g1",
                (IRRS_LTC_EditMethodsBase edits) => edits.DrugIdentificationNumber_N1g1_0408, false);
        }

        /// <summary>
        /// Starts a run of single-call methods for items N2 through N10. Each one pairs its key
        /// with the member of the same item code.
        /// </summary>
        private void DrugAllergy(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_N2",
                (IRRS_LTC_EditMethodsBase edits) => edits.DrugAllergy_N2_ValidValues, false);
        }

        /// <summary>
        /// The N3 and N4 methods share the IRRS_0_Thru_15 key prefix but use different item
        /// suffixes. The suffix keeps the two keys distinct even though the prefix is identical.
        /// </summary>
        private void NumOfMedications(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_15_N3",
                (IRRS_LTC_EditMethodsBase edits) => edits.NumberOfMedications_N3_ValidValues, false);
        }

        private void NumOfHerbalNutritionalSup(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_15_N4",
                (IRRS_LTC_EditMethodsBase edits) => edits.NumOfHerbalNutritionalSup_N4_ValidValues, false);
        }

        private void RecentlyChangedMeds(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_N5",
                (IRRS_LTC_EditMethodsBase edits) => edits.RecentlyChangedMeds_N5_ValidValues, false);
        }

        /// <summary>
        /// The key name here differs in form from the 0_1 keys around it. It is used exactly as
        /// written, and the member it selects is SelfReportMedicationReview_N6_ValidValues.
        /// </summary>
        private void SelfReportMedicationReview(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_8_N6",
                (IRRS_LTC_EditMethodsBase edits) => edits.SelfReportMedicationReview_N6_ValidValues, false);
        }

        /// <summary>
        /// AntipsychoticLast7Days, AnxiolyticLast7Days, AntidepressantLast7Days and
        /// HypnoticLast7Days differ only in the letter a–d. That letter appears in both the key and
        /// the member name.
        /// </summary>
        private void AntipsychoticLast7Days(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_N7a",
                (IRRS_LTC_EditMethodsBase edits) => edits.AntipsychoticLast7Days_N7a_ValidValues, false);
        }

        private void AnxiolyticLast7Days(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_N7b",
                (IRRS_LTC_EditMethodsBase edits) => edits.AnxiolyticLast7Days_N7b_ValidValues, false);
        }
        private void AntidepressantLast7Days(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_N7c",
                (IRRS_LTC_EditMethodsBase edits) => edits.AntidepressantLast7Days_N7c_ValidValues, false);
        }

        private void HypnoticLast7Days(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_N7d",
                (IRRS_LTC_EditMethodsBase edits) => edits.HypnoticLast7Days_N7d_ValidValues, false);
        }

        private void MedicationByDailyInjection(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_N8",
                (IRRS_LTC_EditMethodsBase edits) => edits.MedicationByDailyInjection_N8_ValidValues, false);
        }

        private void CannabisTimeSinceUse(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_N9",
                (IRRS_LTC_EditMethodsBase edits) => edits.CannabisTimeSinceUse_N9_ValidValues, false);
        }

        /// <summary>
        /// The final item of the N series. Its key has an IRRS_0_1_2 prefix, and it pairs with
        /// MedicinalUseOfCannabis_N10_ValidValues.
        /// </summary>
        private void MedicinalUseOfCannabis(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_2_N10",
                (IRRS_LTC_EditMethodsBase edits) => edits.MedicinalUseOfCannabis_N10_ValidValues, false);
        }

        /// <summary>
        /// Starts the O1 series, a through f. Each method subscribes one ValidValues member under
        /// an IRRS_0_1_O1-prefixed key whose letter matches the member.
        /// </summary>
        private void BloodPressure(IEdits parent)
        {
                EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_O1a",
                    (IRRS_LTC_EditMethodsBase edits) => edits.BloodPressure_O1a_ValidValues, false);
        }

        private void Colonoscopy(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_O1b",
                (IRRS_LTC_EditMethodsBase edits) => edits.Colonoscopy_O1b_ValidValues, false);
        }

        private void DentalExam(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_O1c",
                (IRRS_LTC_EditMethodsBase edits) => edits.DentalExam_O1c_ValidValues, false);
        }

        private void EyeExam(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_O1d",
                (IRRS_LTC_EditMethodsBase edits) => edits.EyeExam_O1d_ValidValues, false);
        }

        private void HearingExam(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_O1e",
                (IRRS_LTC_EditMethodsBase edits) => edits.HearingExam_O1e_ValidValues, false);
        }

        /// <summary>
        /// Closes the O1 series. As with every method here, calling it twice would make a second
        /// Subscribe call with the same key and member, and this class does nothing to guard
        /// against that.
        /// </summary>
        private void InfluenzaVaccine(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_O1f",
                (IRRS_LTC_EditMethodsBase edits) => edits.InfluenzaVaccine_O1f_ValidValues, false);
        }
    }
}
