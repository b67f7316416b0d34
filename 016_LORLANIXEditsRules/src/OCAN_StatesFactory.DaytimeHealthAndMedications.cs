/*
 * Declares, field by field, which named OCAN state entries a parent IStates is subscribed to, by
 * calling Subscribe with a key string, a lambda that reads the matching member from a states
 * object, and false. The fields cover daytime activities, employment, school, barriers, physical
 * health, medical conditions, medications, psychotic symptoms and psychiatric hospital stays. Most
 * methods list the field's own key plus the keys of fields tied to it. Lead questions and their
 * follow-ups are wired both ways: the lead's method lists every follow-up key, and each follow-up
 * lists the lead's key. The coded barrier and medical groups call SubscribeBarriersFields or
 * SubscribeMedicalFields, and the three Actions fields call SumOfActions.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// A single-key subscription whose key is the method name with the OCAN_ prefix, the form
        /// most fields in this part use. Every Subscribe call here passes false as its last
        /// argument.
        /// </summary>
        private void DaytimeComments(IStates parent)
        {
            // Subscribe receives a selector rather than the current value, so
            // states.DaytimeComments is read only when that lambda is invoked, not at the point of
            // subscribing.
            Subscribe(parent, "OCAN_DaytimeComments", states => { return states.DaytimeComments; }, false);
        }

        /// <summary>
        /// The Actions field subscribes its own key and then calls SumOfActions. PhysHealthActions
        /// and PsychoticActions use the same two steps in the same order, so a new Actions field
        /// should copy them.
        /// </summary>
        private void DaytimeActions(IStates parent)
        {
            Subscribe(parent, "OCAN_DaytimeActions", states => { return states.DaytimeActions; }, false);
            // This call takes only parent, so it picks no field of its own; the Actions fields all
            // reach it through the same call.
            SumOfActions(parent);
        }

        /// <summary>
        /// ByWhom and ReviewDate subscribe only their own key in each group. They have no link to
        /// that group's Actions field or to SumOfActions.
        /// </summary>
        private void DaytimeByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_DaytimeByWhom", states => { return states.DaytimeByWhom; }, false);
        }

        private void DaytimeReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_DaytimeReviewDate", states => { return states.DaytimeReviewDate; }, false);
        }

        /// <summary>
        /// Employment status stands alone, with no follow-up keys attached.
        /// </summary>
        private void EmploymentStatus(IStates parent)
        {
            Subscribe(parent, "OCAN_EmploymentStatus", states => { return states.EmploymentStatus; }, false);
        }

        /// <summary>
        /// School and SchoolOther have identical bodies, so entering through either one subscribes
        /// the same two keys. An edit to one should be made to the other as well.
        /// </summary>
        private void School(IStates parent)
        {
            Subscribe(parent, "OCAN_School", states => { return states.School; }, false);
            Subscribe(parent, "OCAN_SchoolOther", states => { return states.SchoolOther; }, false);
        }

        private void SchoolOther(IStates parent)
        {
            Subscribe(parent, "OCAN_School", states => { return states.School; }, false);
            Subscribe(parent, "OCAN_SchoolOther", states => { return states.SchoolOther; }, false);
        }

        /// <summary>
        /// The CDA barrier code calls only SubscribeBarriersFields and adds no explicit
        /// OCAN_Barriers_CDA subscription of its own, unlike the other Barriers_ methods below.
        /// </summary>
        private void Barriers_CDA(IStates parent)
        {
            SubscribeBarriersFields(parent);
        }

        /// <summary>
        /// From ADD through TRN, each barrier code subscribes OCAN_Barriers_CDA first and then
        /// calls SubscribeBarriersFields. This makes every one of those codes depend on the CDA
        /// entry as well as on the shared barrier list.
        /// </summary>
        private void Barriers_ADD(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_CAB(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_CON(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_CTM(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_DIS(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_FOC(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_FFT(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_LOR(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_LGC(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_LIT(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_MSE(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_PHY(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_PCO(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_STG(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_SYM(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        private void Barriers_TRN(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
        }

        /// <summary>
        /// OTH follows the same two steps as the other codes and then adds the BarriersOther key.
        /// That key is subscribed after the shared call rather than before it.
        /// </summary>
        private void Barriers_OTH(IStates parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA", states => { return states.Barriers_CDA; }, false);
            SubscribeBarriersFields(parent);
            Subscribe(parent, "OCAN_BarriersOther", states => { return states.BarriersOther; }, false);
        }

        /// <summary>
        /// BarriersOther mirrors Barriers_OTH but leaves out the explicit OCAN_Barriers_CDA
        /// subscription. It calls the shared barrier list first and then subscribes its own key.
        /// </summary>
        private void BarriersOther(IStates parent)
        {
            SubscribeBarriersFields(parent);
            Subscribe(parent, "OCAN_BarriersOther", states => { return states.BarriersOther; }, false);
        }

        /// <summary>
        /// The comment field stays outside the shared barrier call and subscribes only itself.
        /// </summary>
        private void BarriersComment(IStates parent)
        {
            Subscribe(parent, "OCAN_BarriersComment", states => { return states.BarriersComment; }, false);
        }

        /// <summary>
        /// The lead physical-health field lists itself and all three follow-ups, which gives four
        /// subscriptions in all.
        /// </summary>
        private void PhysicalHealth(IStates parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealth", states => { return states.PhysicalHealth; }, false);
            Subscribe(parent, "OCAN_PhysHealthHelpFriends", states => { return states.PhysHealthHelpFriends; }, false);
            Subscribe(parent, "OCAN_PhysHealthHelpReceiveService", states => { return states.PhysHealthHelpReceiveService; }, false);
            Subscribe(parent, "OCAN_PhysHealthHelpNeedService", states => { return states.PhysHealthHelpNeedService; }, false);
        }

        /// <summary>
        /// Each follow-up gets two subscriptions, the lead's key and its own. For example,
        /// PhysHealthHelpFriends yields OCAN_PhysicalHealth and OCAN_PhysHealthHelpFriends, but not
        /// its sibling HelpReceiveService or HelpNeedService keys.
        /// </summary>
        private void PhysHealthHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealth", states => { return states.PhysicalHealth; }, false);
            Subscribe(parent, "OCAN_PhysHealthHelpFriends", states => { return states.PhysHealthHelpFriends; }, false);
        }

        private void PhysHealthHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealth", states => { return states.PhysicalHealth; }, false);
            Subscribe(parent, "OCAN_PhysHealthHelpReceiveService", states => { return states.PhysHealthHelpReceiveService; }, false);
        }

        private void PhysHealthHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealth", states => { return states.PhysicalHealth; }, false);
            Subscribe(parent, "OCAN_PhysHealthHelpNeedService", states => { return states.PhysHealthHelpNeedService; }, false);
        }

        /// <summary>
        /// Comments, Actions, ByWhom and ReviewDate in this group are not tied to
        /// OCAN_PhysicalHealth, unlike the three help follow-ups above.
        /// </summary>
        private void PhysHealthComments(IStates parent)
        {
            Subscribe(parent, "OCAN_PhysHealthComments", states => { return states.PhysHealthComments; }, false);
        }

        private void PhysHealthActions(IStates parent)
        {
            Subscribe(parent, "OCAN_PhysHealthActions", states => { return states.PhysHealthActions; }, false);
            SumOfActions(parent);
        }

        private void PhysHealthByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_PhysHealthByWhom", states => { return states.PhysHealthByWhom; }, false);
        }

        private void PhysHealthReviewDate(IStates parent)
        {
            // The key string here is OCAN_PhysReviewDate, while the selector reads
            // PhysHealthReviewDate. Anything that looks this field up by key must use that exact
            // string, since it is not formed from the method name.
            Subscribe(parent, "OCAN_PhysReviewDate", states => { return states.PhysHealthReviewDate; }, false);
        }

        /// <summary>
        /// Every Medical_ condition code hands the shared list to SubscribeMedicalFields. Only
        /// Autism and OTH, together with their companion fields, add a further explicit key.
        /// </summary>
        private void Medical_CDA(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_UNK(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_ABI(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Alzheimers(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Arthritis(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        /// <summary>
        /// Autism and SpecAutism have identical bodies, so the condition code and its specifier
        /// each subscribe the medical list and OCAN_Medical_SpecAutism.
        /// </summary>
        private void Medical_Autism(IStates parent)
        {
            SubscribeMedicalFields(parent);
            Subscribe(parent, "OCAN_Medical_SpecAutism", states => { return states.Medical_SpecAutism; }, false);
        }

        private void Medical_SpecAutism(IStates parent)
        {
            SubscribeMedicalFields(parent);
            Subscribe(parent, "OCAN_Medical_SpecAutism", states => { return states.Medical_SpecAutism; }, false);
        }

        private void Medical_BreathProb(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Cancer(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Cirrhosis(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_CommuDisease(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        /// <summary>
        /// The three numbered diabetes codes and DiabetesOth are separate entries, yet each one has
        /// the same single-call body as the other plain conditions.
        /// </summary>
        private void Medical_Diabetes1(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Diabetes2(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Diabetes3(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_DiabetesOth(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_EatingDis(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Epilepsy(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_HearImp(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_HeartCond(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_HepatitisA(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_HepatitisB(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_HepatitisC(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_HepatitisD(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        /// <summary>
        /// The remaining condition codes down to VisionImp follow the same pattern, relying only on
        /// the shared medical list. A new plain condition needs only this one call.
        /// </summary>
        private void Medical_HIV(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_HighBlood(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_HighChol(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_IntDisability(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_LowBlood(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Obesity(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Osteoporosis(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Pregnancy(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Seizure(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_STI(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_SleepProb(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_SkinCond(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Stroke(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_Thyroid(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        private void Medical_VisionImp(IStates parent)
        {
            SubscribeMedicalFields(parent);
        }

        /// <summary>
        /// OTH and Other mirror each other in the same way as Autism and SpecAutism. Both subscribe
        /// the medical list and then OCAN_Medical_Other, in that order.
        /// </summary>
        private void Medical_OTH(IStates parent)
        {
            SubscribeMedicalFields(parent);
            Subscribe(parent, "OCAN_Medical_Other", states => { return states.Medical_Other; }, false);
        }

        private void Medical_Other(IStates parent)
        {
            SubscribeMedicalFields(parent);
            Subscribe(parent, "OCAN_Medical_Other", states => { return states.Medical_Other; }, false);
        }

        /// <summary>
        /// The medical comment field stays outside SubscribeMedicalFields and subscribes only its
        /// own key.
        /// </summary>
        private void Medical_Comments(IStates parent)
        {
            Subscribe(parent, "OCAN_Medical_Comments", states => { return states.Medical_Comments; }, false);
        }

        /// <summary>
        /// The occurrence field subscribes the seven per-medication field keys but no key of its
        /// own name. The seven methods below each reach back through the OCAN_MedicationsOccurrence
        /// key.
        /// </summary>
        private void MedicationsOccurrence(IStates parent)
        {
            // The order here matches the order of the per-field methods that follow: Medication,
            // SourceInformation, Dosage, TakenAsPrescribed, HelpProvided, HelpNeeded and
            // AddInformation.
            Subscribe(parent, "OCAN_Medication", states => { return states.Medication; }, false);
            Subscribe(parent, "OCAN_SourceInformation", states => { return states.SourceInformation; }, false);
            Subscribe(parent, "OCAN_Dosage", states => { return states.Dosage; }, false);
            Subscribe(parent, "OCAN_TakenAsPrescribed", states => { return states.TakenAsPrescribed; }, false);
            Subscribe(parent, "OCAN_MedicationsHelpProvided", states => { return states.MedicationsHelpProvided; }, false);
            Subscribe(parent, "OCAN_MedicationsHelpNeeded", states => { return states.MedicationsHelpNeeded; }, false);
            Subscribe(parent, "OCAN_MedicationsAddInformation", states => { return states.MedicationsAddInformation; }, false);
        }

        /// <summary>
        /// Both subscriptions in this method use a selector that reads states.Medication. Only the
        /// key strings differ between them.
        /// </summary>
        private void Medication(IStates parent)
        {
            Subscribe(parent, "OCAN_MedicationsOccurrence", states => { return states.Medication; }, false);
            Subscribe(parent, "OCAN_Medication", states => { return states.Medication; }, false);
        }

        private void SourceInformation(IStates parent)
        {
            // Each per-medication field first subscribes OCAN_MedicationsOccurrence, whose
            // selector reads states.Medication. It then subscribes its own key, with a selector
            // reading its own member.
            Subscribe(parent, "OCAN_MedicationsOccurrence", states => { return states.Medication; }, false);
            Subscribe(parent, "OCAN_SourceInformation", states => { return states.SourceInformation; }, false);
        }

        private void Dosage(IStates parent)
        {
            Subscribe(parent, "OCAN_MedicationsOccurrence", states => { return states.Medication; }, false);
            Subscribe(parent, "OCAN_Dosage", states => { return states.Dosage; }, false);
        }

        private void TakenAsPrescribed(IStates parent)
        {
            Subscribe(parent, "OCAN_MedicationsOccurrence", states => { return states.Medication; }, false);
            Subscribe(parent, "OCAN_TakenAsPrescribed", states => { return states.TakenAsPrescribed; }, false);
        }

        private void MedicationsHelpProvided(IStates parent)
        {
            Subscribe(parent, "OCAN_MedicationsOccurrence", states => { return states.Medication; }, false);
            Subscribe(parent, "OCAN_MedicationsHelpProvided", states => { return states.MedicationsHelpProvided; }, false);
        }

        private void MedicationsHelpNeeded(IStates parent)
        {
            Subscribe(parent, "OCAN_MedicationsOccurrence", states => { return states.Medication; }, false);
            Subscribe(parent, "OCAN_MedicationsHelpNeeded", states => { return states.MedicationsHelpNeeded; }, false);
        }

        private void MedicationsAddInformation(IStates parent)
        {
            Subscribe(parent, "OCAN_MedicationsOccurrence", states => { return states.Medication; }, false);
            Subscribe(parent, "OCAN_MedicationsAddInformation", states => { return states.MedicationsAddInformation; }, false);
        }

        /// <summary>
        /// The psychotic-symptoms group has the same shape as physical health: a lead with three
        /// help follow-ups, giving four subscriptions here and two in each follow-up.
        /// </summary>
        private void PsychoticSymptoms(IStates parent)
        {
            Subscribe(parent, "OCAN_PsychoticSymptoms", states => { return states.PsychoticSymptoms; }, false);
            Subscribe(parent, "OCAN_PsychoticHelpFriends", states => { return states.PsychoticHelpFriends; }, false);
            Subscribe(parent, "OCAN_PsychoticHelpReceiveService", states => { return states.PsychoticHelpReceiveService; }, false);
            Subscribe(parent, "OCAN_PsychoticHelpNeedService", states => { return states.PsychoticHelpNeedService; }, false);
        }

        /// <summary>
        /// Each follow-up lists only the lead and itself, so the HelpFriends, HelpReceiveService
        /// and HelpNeedService keys are not linked to one another.
        /// </summary>
        private void PsychoticHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_PsychoticSymptoms", states => { return states.PsychoticSymptoms; }, false);
            Subscribe(parent, "OCAN_PsychoticHelpFriends", states => { return states.PsychoticHelpFriends; }, false);
        }

        private void PsychoticHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_PsychoticSymptoms", states => { return states.PsychoticSymptoms; }, false);
            Subscribe(parent, "OCAN_PsychoticHelpReceiveService", states => { return states.PsychoticHelpReceiveService; }, false);
        }

        private void PsychoticHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_PsychoticSymptoms", states => { return states.PsychoticSymptoms; }, false);
            Subscribe(parent, "OCAN_PsychoticHelpNeedService", states => { return states.PsychoticHelpNeedService; }, false);
        }

        /// <summary>
        /// The psychotic comment field subscribes only itself and is not tied to the lead question.
        /// </summary>
        private void PsychoticComments(IStates parent)
        {
            Subscribe(parent, "OCAN_PsychoticComments", states => { return states.PsychoticComments; }, false);
        }

        /// <summary>
        /// The psychotic Actions field subscribes its own key and then calls SumOfActions, in the
        /// same order as the daytime and physical-health Actions fields.
        /// </summary>
        private void PsychoticActions(IStates parent)
        {
            Subscribe(parent, "OCAN_PsychoticActions", states => { return states.PsychoticActions; }, false);
            SumOfActions(parent);
        }

        private void PsychoticByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_PsychoticByWhom", states => { return states.PsychoticByWhom; }, false);
        }

        /// <summary>
        /// The psychotic review date key follows the method name, unlike the physical-health review
        /// date above.
        /// </summary>
        private void PsychoticReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_PsychoticReviewDate", states => { return states.PsychoticReviewDate; }, false);
        }

        /// <summary>
        /// The hospital lead field subscribes itself and the two count fields, admissions and
        /// hospital, which gives three subscriptions.
        /// </summary>
        private void PsychHospitalMentalHealth(IStates parent)
        {
            Subscribe(parent, "OCAN_PsychHospitalMentalHealth", states => { return states.PsychHospitalMentalHealth; }, false);
            Subscribe(parent, "OCAN_PsychNumberAdmission", states => { return states.PsychNumberAdmission; }, false);
            Subscribe(parent, "OCAN_PsychNumberHospital", states => { return states.PsychNumberHospital; }, false);
        }

        /// <summary>
        /// The admissions count subscribes the hospital lead key and then its own, in the same
        /// lead-then-self order used by the other follow-up fields.
        /// </summary>
        private void PsychNumberAdmission(IStates parent)
        {
            Subscribe(parent, "OCAN_PsychHospitalMentalHealth", states => { return states.PsychHospitalMentalHealth; }, false);
            Subscribe(parent, "OCAN_PsychNumberAdmission", states => { return states.PsychNumberAdmission; }, false);
        }
    }
}
