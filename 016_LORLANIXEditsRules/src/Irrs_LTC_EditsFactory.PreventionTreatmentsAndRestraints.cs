/*
 * Registers validation edits for a set of assessment items with a parent edits collection. Each
 * private method hands EditFactoryHelpers.Subscribe a message key and a lambda that picks a check
 * method from an IRRS_LTC_EditMethodsBase object, with Irrs_LTC_Edit as the edit type. Every call
 * passes the factory's own module member together with the caller's parent, so all subscriptions
 * made here share that module. The methods hold no state of their own and never call each other.
 * They act only when code inside Irrs_LTC_EditsFactory invokes them, so registration order follows
 * those calls rather than the order of declaration here.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class Irrs_LTC_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Makes three subscriptions against the same parent: first a valid-values check under its
        /// own key, then one method, Mammogram_O1g_0322, bound under two distinct keys. Because
        /// that selector is shared, a change to Mammogram_O1g_0322 alters what both later keys
        /// check. Moving one key to a different check means editing only that key's call. Mammogram
        /// is the only method here that subscribes more than once.
        /// </summary>
        private void Mammogram(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // The lambda passed as methodWithoutOccurrence takes only the edits object and picks
            // one member from it, so no occurrence value reaches the check from this call. Every
            // call in this file uses the same two generic arguments, so each selector is resolved
            // against IRRS_LTC_EditMethodsBase.
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_1_O1g",
                methodWithoutOccurrence: edits => edits.Mammogram_O1g_ValidValues
            );
            // First of two subscriptions that reuse Mammogram_O1g_0322; only the message key
            // separates it from the next call.
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0322",
                methodWithoutOccurrence: edits => edits.Mammogram_O1g_0322
            );
            // Same selector as the previous call with a different key, so removing either call
            // drops one key while the other still runs the same check.
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module: module,
                parent: parent,
                messageKey: "IRRS_0322_2026",
                methodWithoutOccurrence: edits => edits.Mammogram_O1g_0322
            );
        }
        /// <summary>
        /// A single subscription pairing the O1h key with the O1h valid-values check. Like every
        /// method here, it returns nothing and gives the caller no result to inspect.
        /// </summary>
        private void PneumovaxVaccine(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_1_O1h",
                methodWithoutOccurrence: edits => edits.PneumovaxVaccine_O1h_ValidValues
            );
        }
        /// <summary>
        /// Starts a run of one-to-one registrations, Chemotherapy through TurningProgram. Their
        /// keys share the IRRS_0_Thru_3_O2 prefix and differ only in the final letter, a through n,
        /// and each letter matches the suffix in the selected member's name.
        /// </summary>
        private void Chemotherapy(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2a",
                methodWithoutOccurrence: edits => edits.Chemotherapy_O2a_ValidValues
            );
        }
        /// <summary>
        /// The key suffix O2b matches the member Dialysis_O2b_ValidValues. Keeping key and member
        /// suffixes aligned, as throughout this run, lets a reader trace a key to its check by
        /// searching for the suffix.
        /// </summary>
        private void Dialysis(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2b",
                methodWithoutOccurrence: edits => edits.Dialysis_O2b_ValidValues
            );
        }
        private void InfectionControlSegregation(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2c",
                methodWithoutOccurrence: edits => edits.InfectionControlSegregation_O2c_ValidValues
            );
        }
        private void IvMedication(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2d",
                methodWithoutOccurrence: edits => edits.IvMedication_O2d_ValidValues
            );
        }
        private void OxygenTherapy(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2e",
                methodWithoutOccurrence: edits => edits.OxygenTherapy_O2e_ValidValues
            );
        }
        private void Radiation(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2f",
                methodWithoutOccurrence: edits => edits.Radiation_O2f_ValidValues
            );
        }
        private void Suctioning(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2g",
                methodWithoutOccurrence: edits => edits.Suctioning_O2g_ValidValues
            );
        }
        private void TracheostomyCare(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2h",
                methodWithoutOccurrence: edits => edits.TracheostomyCare_O2h_ValidValues
            );
        }
        private void Transfusion(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2i",
                methodWithoutOccurrence: edits => edits.Transfusion_O2i_ValidValues
            );
        }
        private void Ventilator(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2j",
                methodWithoutOccurrence: edits => edits.Ventilator_O2j_ValidValues
            );
        }
        /// <summary>
        /// Key letter k; the remaining O2 registrations below continue with l, m and n.
        /// </summary>
        private void WoundCare(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2k",
                methodWithoutOccurrence: edits => edits.WoundCare_O2k_ValidValues
            );
        }
        private void SchedToiletingProg(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2l",
                methodWithoutOccurrence: edits => edits.SchedToiletingProg_O2l_ValidValues
            );
        }
        private void PalliativeCare(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2m",
                methodWithoutOccurrence: edits => edits.PalliativeCare_O2m_ValidValues
            );
        }
        /// <summary>
        /// Last of the O2 run, letter n; the next method switches to the O3 key series.
        /// </summary>
        private void TurningProgram(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_3_O2n",
                methodWithoutOccurrence: edits => edits.TurningProgram_O2n_ValidValues
            );
        }
        /// <summary>
        /// Begins the therapy groups, where each discipline is split into Days, Minutes and Sched
        /// methods. Within a group the keys end in b, c and a respectively, so the Sched key sorts
        /// first even though its method is declared last. This group uses the O3a letters.
        /// </summary>
        private void PhysTherapy_Days(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3ab",
                methodWithoutOccurrence: edits => edits.PhysTherapy_Days_O3ab_ValidValues
            );
        }
        /// <summary>
        /// The Minutes key shares all its text with the Days key above except the final letter, c
        /// versus b. A slip in that letter would bind the message to the neighbouring check.
        /// </summary>
        private void PhysTherapy_Minutes(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3ac",
                methodWithoutOccurrence: edits => edits.PhysTherapy_Minutes_O3ac_ValidValues
            );
        }
        /// <summary>
        /// Sched keys use the IRRS_0_Thru_9999_O3 prefix, not the prefix shared by the Days and
        /// Minutes keys of the same discipline.
        /// </summary>
        private void PhysTherapy_Sched(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_9999_O3aa",
                methodWithoutOccurrence: edits => edits.PhysTherapy_Sched_O3aa_ValidValues
            );
        }
        /// <summary>
        /// Method names in this group are shortened to OT, while the selected members spell out
        /// OccupationalTherapy, so search by the member name to find the check itself. This group
        /// uses the O3b letters.
        /// </summary>
        private void OT_Days(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3bb",
                methodWithoutOccurrence: edits => edits.OccupationalTherapy_Days_O3bb_ValidValues
            );
        }
        private void OT_Minutes(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3bc",
                methodWithoutOccurrence: edits => edits.OccupationalTherapy_Minutes_O3bc_ValidValues
            );
        }
        /// <summary>
        /// Named Scheduled here, yet it selects OccupationalTherapy_Sched_O3ba_ValidValues;
        /// RecTherapy_Scheduled shows the same naming difference.
        /// </summary>
        private void OT_Scheduled(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_9999_O3ba",
                methodWithoutOccurrence: edits => edits.OccupationalTherapy_Sched_O3ba_ValidValues
            );
        }
        /// <summary>
        /// Third discipline in the O3 series, using the O3c letters with the same Days, Minutes and
        /// Sched split and the same b, c, a key endings.
        /// </summary>
        private void SpeechAudioTherapy_Days(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3cb",
                methodWithoutOccurrence: edits => edits.SpeechAudioTherapy_Days_O3cb_ValidValues
            );
        }
        private void SpeechAudioTherapy_Minutes(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3cc",
                methodWithoutOccurrence: edits => edits.SpeechAudioTherapy_Minutes_O3cc_ValidValues
            );
        }
        private void SpeechAudioTherapy_Sched(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_9999_O3ca",
                methodWithoutOccurrence: edits => edits.SpeechAudioTherapy_Sched_O3ca_ValidValues
            );
        }
        /// <summary>
        /// Fourth discipline, using the O3d letters; Days ends in b, Minutes in c and Sched in a.
        /// </summary>
        private void RespTherapy_Days(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3db",
                methodWithoutOccurrence: edits => edits.RespTherapy_Days_O3db_ValidValues
            );
        }
        private void RespTherapy_Minutes(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3dc",
                methodWithoutOccurrence: edits => edits.RespTherapy_Minutes_O3dc_ValidValues
            );
        }
        private void RespTherapy_Sched(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_9999_O3da",
                methodWithoutOccurrence: edits => edits.RespTherapy_Sched_O3da_ValidValues
            );
        }
        /// <summary>
        /// Fifth discipline, using the O3e letters, with the same split and key pattern as the
        /// groups above.
        /// </summary>
        private void FuncRehab_Days(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3eb",
                methodWithoutOccurrence: edits => edits.FuncRehab_Days_O3eb_ValidValues
            );
        }
        private void FuncRehab_Minutes(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3ec",
                methodWithoutOccurrence: edits => edits.FuncRehab_Minutes_O3ec_ValidValues
            );
        }
        private void FuncRehab_Sched(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_9999_O3ea",
                methodWithoutOccurrence: edits => edits.FuncRehab_Sched_O3ea_ValidValues
            );
        }
        /// <summary>
        /// Sixth discipline, using the O3f letters, with the same split and key pattern.
        /// </summary>
        private void PsychTherapy_Days(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3fb",
                methodWithoutOccurrence: edits => edits.PsychTherapy_Days_O3fb_ValidValues
            );
        }
        private void PsychTherapy_Minutes(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3fc",
                methodWithoutOccurrence: edits => edits.PsychTherapy_Minutes_O3fc_ValidValues
            );
        }
        private void PsychTherapy_Sched(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_9999_O3fa",
                methodWithoutOccurrence: edits => edits.PsychTherapy_Sched_O3fa_ValidValues
            );
        }
        /// <summary>
        /// Seventh and last therapy discipline, using the O3g letters.
        /// </summary>
        private void RecTherapy_Days(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3gb",
                methodWithoutOccurrence: edits => edits.RecTherapy_Days_O3gb_ValidValues
            );
        }
        private void RecTherapy_Minutes(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_thru_7_O3gc",
                methodWithoutOccurrence: edits => edits.RecTherapy_Minutes_O3gc_ValidValues
            );
        }
        /// <summary>
        /// The method name says Scheduled while the selected member ends in Sched_O3ga, matching
        /// OT_Scheduled above.
        /// </summary>
        private void RecTherapy_Scheduled(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_9999_O3ga",
                methodWithoutOccurrence: edits => edits.RecTherapy_Sched_O3ga_ValidValues
            );
        }
        /// <summary>
        /// The two O4 registrations share the IRRS_0_Thru_99 key text up to the final letter: a
        /// here and b for ER_Visit.
        /// </summary>
        private void InpatientAcuteCare_Overnight(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_99_O4a",
                methodWithoutOccurrence: edits => edits.InpatientAcuteCare_Overnight_O4a_ValidValues
            );
        }
        /// <summary>
        /// The short name ER_Visit maps to the member EmergencyRoomVisit_O4b_ValidValues, so the
        /// method and member names differ beyond abbreviation of one word.
        /// </summary>
        private void ER_Visit(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_99_O4b",
                methodWithoutOccurrence: edits => edits.EmergencyRoomVisit_O4b_ValidValues
            );
        }
        /// <summary>
        /// First of three O7 registrations, letters a, b and c, using the IRRS_0_Thru_5 prefix.
        /// They are declared before the O5 and O6 methods, but declaration order has no effect
        /// because nothing here runs until it is called.
        /// </summary>
        private void FullBedRails(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_5_O7a",
                methodWithoutOccurrence: edits => edits.FullBedRails_O7a_ValidValues
            );
        }
        /// <summary>
        /// Second O7 registration, letter b, matching the member suffix O7b.
        /// </summary>
        private void TrunkRestraint(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_5_O7b",
                methodWithoutOccurrence: edits => edits.TrunkRestraint_O7b_ValidValues
            );
        }
        /// <summary>
        /// Third O7 registration, letter c, matching the member suffix O7c.
        /// </summary>
        private void ChairPreventsRising(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_5_O7c",
                methodWithoutOccurrence: edits => edits.ChairPreventsRising_O7c_ValidValues
            );
        }
        /// <summary>
        /// O5 and O6 share the IRRS_0_Thru_14 prefix and differ only in the item number at the end
        /// of the key.
        /// </summary>
        private void NumberDaysPhysicianVisits(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_14_O5",
                methodWithoutOccurrence: edits => edits.NumberDaysPhysicianVisits_O5_ValidValues
            );
        }
        /// <summary>
        /// Same prefix as the O5 registration above, ending in O6 to match
        /// NumberDaysPhysicianOrders_O6_ValidValues.
        /// </summary>
        private void NumberDaysPhysicianOrders(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_0_Thru_14_O6",
                methodWithoutOccurrence: edits => edits.NumberDaysPhysicianOrders_O6_ValidValues
            );
        }
        /// <summary>
        /// The only registration here whose key and member carry a P-series suffix, P1a. Its key is
        /// also the only one in this file that does not begin with IRRS_0.
        /// </summary>
        private void DecisionMaker_Care(LORLANIX.ClassInterfaces.IEdits parent)
        {
            EditFactoryHelpers.Subscribe <Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase> (
                module: module,
                parent: parent,
                messageKey: "IRRS_1_2_P1a",
                methodWithoutOccurrence: edits => edits.DecisionMaker_Care_P1a_ValidValues
            );
        }
    }
}
