/*
 * Supplies OCAN_StateMethods2020's per-field state handling for the medication, symptom,
 * diagnosis, disability, risk and substance-use sections, as overrides of OCAN_StateMethodsBase
 * that each hand one field key to a shared base helper together with stateResults. Single-valued
 * fields go straight to a helper with their key, while the medication rows and diagnosis category
 * rows loop over the occurrences of a parent field and pass each occurrence number along. Rated
 * domains repeat one shape: a domain question, three help fields that also receive the record's
 * current answer to that question, a comment, then action, by-whom and review-date fields.
 * Free-text "other" fields receive the current value of their matching "other" choice from record,
 * so their outcome follows that answer.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_StateMethods2020 : OCAN_StateMethodsBase
    {
        //Medical Rx Info
        public override void Medical_Other(IStateResults stateResults, IModule module)
        {
            // Passes record.Medical_OTH(), the current value of the medical "other" choice,
            // alongside the free-text key FK602941, so what the helper does for this field follows
            // that answer; the literal 1 is the same argument every SetFieldOther call in this
            // class uses.
            SetFieldOther(stateResults, "FK602941", 1, record.Medical_OTH());
        }

        public override void Medical_Comments(IStateResults stateResults, IModule module)
        {
            // Unlike the plain submit helpers, the comment helper is also given module, so it can
            // consult the module's fields when handling FK602942.
            SetDomainComment(stateResults, module, "FK602942");
        }

        public override void Medication(IStateResults stateResults, IModule module)
        {
            // All seven medication-row methods read the edits recorded against FK603003 rather
            // than their own field, so every column shares one occurrence pattern. With exactly
            // one edit the helper is called without an occurrence number. With two or more, there
            // is one call per edit using its OccurrenceNumber; edits at occurrences 1, 2 and 4
            // give three calls for FK603004 with 1, 2 and 4. With zero edits the foreach runs over
            // nothing and no call is made.
            var medicationEdits = module.Fields["FK603003"].FieldEdits();
            // A single edit takes the overload without an occurrence, so that edit's own
            // OccurrenceNumber is never passed in this case.
            if (medicationEdits.Count == 1)
                SetFieldCIHISubmit(stateResults, "FK603004");
            else foreach (var fieldEdit in medicationEdits)
                    SetFieldCIHISubmit(stateResults, "FK603004", fieldEdit.OccurrenceNumber);
        }

        public override void SourceInformation(IStateResults stateResults, IModule module)
        {
            // Applies the same FK603003-driven occurrence rule as Medication, here to FK603005.
            // Any change to that rule has to be repeated in each of the seven medication methods
            // to keep the row columns aligned.
            var medicationEdits = module.Fields["FK603003"].FieldEdits();
            if (medicationEdits.Count == 1)
                SetFieldCIHISubmit(stateResults, "FK603005");
            else foreach (var fieldEdit in medicationEdits)
                    SetFieldCIHISubmit(stateResults, "FK603005", fieldEdit.OccurrenceNumber);
        }

        public override void Dosage(IStateResults stateResults, IModule module)
        {
            // Dosage column FK603006 follows the FK603003 occurrence rule: one edit gives one call
            // without an occurrence, and several edits give one call per occurrence.
            var medicationEdits = module.Fields["FK603003"].FieldEdits();
            if (medicationEdits.Count == 1)
                SetFieldCIHISubmit(stateResults, "FK603006");
            else foreach (var fieldEdit in medicationEdits)
                    SetFieldCIHISubmit(stateResults, "FK603006", fieldEdit.OccurrenceNumber);
        }

        public override void TakenAsPrescribed(IStateResults stateResults, IModule module)
        {
            // FK603007 also counts FK603003's edits, not its own, so a row present in this column
            // but absent from FK603003 gets no call.
            var medicationEdits = module.Fields["FK603003"].FieldEdits();
            if (medicationEdits.Count == 1)
                SetFieldCIHISubmit(stateResults, "FK603007");
            else foreach (var fieldEdit in medicationEdits)
                    SetFieldCIHISubmit(stateResults, "FK603007", fieldEdit.OccurrenceNumber);
        }

        public override void MedicationsHelpProvided(IStateResults stateResults, IModule module)
        {
            // Help-provided column FK603008 uses the same one-edit and per-edit split as the
            // medication methods above.
            var medicationEdits = module.Fields["FK603003"].FieldEdits();
            if (medicationEdits.Count == 1)
                SetFieldCIHISubmit(stateResults, "FK603008");
            else foreach (var fieldEdit in medicationEdits)
                    SetFieldCIHISubmit(stateResults, "FK603008", fieldEdit.OccurrenceNumber);
        }

        public override void MedicationsHelpNeeded(IStateResults stateResults, IModule module)
        {
            // Help-needed column FK603009 uses the same split; zero FK603003 edits means no call
            // for this field.
            var medicationEdits = module.Fields["FK603003"].FieldEdits();
            if (medicationEdits.Count == 1)
                SetFieldCIHISubmit(stateResults, "FK603009");
            else foreach (var fieldEdit in medicationEdits)
                    SetFieldCIHISubmit(stateResults, "FK603009", fieldEdit.OccurrenceNumber);
        }

        public override void MedicationsAddInformation(IStateResults stateResults, IModule module)
        {
            // The additional-information key FK602714 lies outside the FK6030xx range, but it is
            // still driven by FK603003's edits like the other six medication columns.
            var medicationEdits = module.Fields["FK603003"].FieldEdits();
            if (medicationEdits.Count == 1)
                SetFieldCIHISubmit(stateResults, "FK602714");
            else foreach (var fieldEdit in medicationEdits)
                    SetFieldCIHISubmit(stateResults, "FK602714", fieldEdit.OccurrenceNumber);
        }

        //Psychotic Symptoms
        public override void PsychoticSymptoms(IStateResults stateResults, IModule module)
        {
            // Sets the domain question FK603102. The three help methods below read this question's
            // value through record.PsychoticSymptoms(), so their outcome follows this answer.
            SetDomainQuestion1(stateResults, module, "FK603102");
        }

        public override void PsychoticHelpFriends(IStateResults stateResults, IModule module)
        {
            // The 1_Or_2 helper receives module, the help key FK603103 and the current
            // psychotic-symptoms answer as its condition input; the receive-service and
            // need-service fields repeat this with FK603104 and FK603105.
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK603103", record.PsychoticSymptoms());
        }

        public override void PsychoticHelpReceiveService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK603104", record.PsychoticSymptoms());
        }

        public override void PsychoticHelpNeedService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK603105", record.PsychoticSymptoms());
        }

        public override void PsychoticComments(IStateResults stateResults, IModule module)
        {
            // Comment FK603106 goes through the module-aware comment helper, as in every domain
            // below except Condition and Treatment.
            SetDomainComment(stateResults, module, "FK603106");
        }

        public override void PsychoticActions(IStateResults stateResults, IModule module)
        {
            // Actions, by-whom and review date are passed no domain value, so they are handled the
            // same way whatever the psychotic-symptoms rating is.
            SetFieldCIHISubmit(stateResults, "FK603107");
        }

        public override void PsychoticByWhom(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603108");
        }

        public override void PsychoticReviewDate(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603109");
        }

        public override void PsychHospitalMentalHealth(IStateResults stateResults, IModule module)
        {
            // FK603302 uses the error helper rather than the submit helper used by most fields
            // here, and its record value feeds the two count fields that follow.
            SetFieldCIHIError(stateResults, "FK603302");
        }

        public override void PsychNumberAdmission(IStateResults stateResults, IModule module)
        {
            // Passes the current hospital answer from record.PsychHospitalMentalHealth() with the
            // literal string "TRUE", so FK603303 is set according to how that answer compares with
            // "TRUE".
            SetFieldByReferringFieldValue(stateResults, "FK603303", 1, record.PsychHospitalMentalHealth(), "TRUE");
        }

        public override void PsychNumberHospital(IStateResults stateResults, IModule module)
        {
            // FK603304 depends on the same hospital answer and "TRUE" comparison as the admission
            // count above.
            SetFieldByReferringFieldValue(stateResults, "FK603304", 1, record.PsychHospitalMentalHealth(), "TRUE");
        }

        public override void PsychNumberVisitED(IStateResults stateResults, IModule module)
        {
            // Emergency-visit field FK603305 uses the error helper and, unlike the two counts
            // above, does not depend on FK603302.
            SetFieldCIHIError(stateResults, "FK603305");
        }

        public override void PsychCommTreatOrder(IStateResults stateResults, IModule module)
        {
            // FK603306 is also independent of the hospital answer and goes through the error
            // helper.
            SetFieldCIHIError(stateResults, "FK603306");
        }

        public override void PsychAddInformation(IStateResults stateResults, IModule module)
        {
            // Additional information for this block is a plain submit call.
            SetFieldCIHISubmit(stateResults, "FK603307");
        }

        public override void Symptoms_Agitation(IStateResults stateResults, IModule module)
        {
            // The symptom checklist FK603402 to FK603417 is sixteen independent submit calls, one
            // key each, with no occurrence numbers and no dependence on any domain answer.
            SetFieldCIHISubmit(stateResults, "FK603402");
        }

        public override void Symptoms_Apathy(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603403");
        }

        public override void Symptoms_Delusions(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603404");
        }

        public override void Symptoms_DiffThink(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603405");
        }

        public override void Symptoms_DisorgThink(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603406");
        }

        public override void Symptoms_EmoUnrespon(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603407");
        }

        public override void Symptoms_Grandiosity(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603408");
        }

        public override void Symptoms_Hallucinations(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603409");
        }

        public override void Symptoms_Hostility(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603410");
        }

        public override void Symptoms_LackDrive(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603411");
        }

        public override void Symptoms_LackSpont(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603412");
        }

        public override void Symptoms_Physical(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603413");
        }

        public override void Symptoms_PoorCommunication(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603414");
        }

        public override void Symptoms_SocWithdrawal(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603415");
        }

        public override void Symptoms_StereoThink(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603416");
        }

        public override void Symptoms_Suspicious(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603417");
        }

        public override void SymptomsComments(IStateResults stateResults, IModule module)
        {
            // Closes the symptom checklist with the module-aware comment helper for FK603418.
            SetDomainComment(stateResults, module, "FK603418");
        }

        //Condition and Treatment

        public override void ConditionTreatment(IStateResults stateResults, IModule module)
        {
            // Sets the domain question FK603502. Its record value, record.ConditionTreatment(), is
            // the condition input for the three help fields below.
            SetDomainQuestion1(stateResults, module, "FK603502");
        }

        public override void ConditionHelpFriends(IStateResults stateResults, IModule module)
        {
            // Help from friends FK603503 gets the condition-and-treatment answer, like FK603504
            // and FK603505 after it.
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK603503", record.ConditionTreatment());
        }

        public override void ConditionHelpReceiveService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK603504", record.ConditionTreatment());
        }

        public override void ConditionHelpNeedService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK603505", record.ConditionTreatment());
        }

        public override void ConditionComments(IStateResults stateResults, IModule module)
        {
            // FK603506 is passed to the submit helper with no module argument.
            SetFieldCIHISubmit(stateResults, "FK603506");
        }

        public override void ConditionActions(IStateResults stateResults, IModule module)
        {
            // Actions, by-whom and review date FK603507 to FK603509 are single submit calls that
            // take no domain value.
            SetFieldCIHISubmit(stateResults, "FK603507");
        }

        public override void ConditionByWhom(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603508");
        }

        public override void ConditionReviewDate(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK603509");
        }

        //Diag Cat Occurrences

        public override void DiagCatCount(IStateResults stateResults, IModule module)
        {
        }

        /// <summary>
        /// This override and DiagCatCount above have empty bodies, so nothing is recorded for them
        /// here; the per-occurrence work happens in the two methods below.
        /// </summary>
        public override void DiagCatOccurrence(IStateResults stateResults, IModule module)
        {
        }

        public override void DiagCategories(IStateResults stateResults, IModule module)
        {
            // Iterates the field elements of FK603703 and passes each element's OccurrenceNumber
            // to the error helper for FK603704, so every diagnosis category row gets its own call,
            // and no elements means no call. Unlike the medication methods there is no single-row
            // special case, so one element still passes its occurrence number.
            foreach (var fieldElement in module.GetFieldElements("FK603703"))
                SetFieldCIHIError(stateResults, "FK603704", fieldElement.OccurrenceNumber);
        }

        public override void DiagCatSourceDiagnosis(IStateResults stateResults, IModule module)
        {
            // Source of diagnosis FK603705 walks the same FK603703 elements, so its occurrences
            // line up with the category rows, but it uses the submit helper.
            foreach (var fieldElement in module.GetFieldElements("FK603703"))
                SetFieldCIHISubmit(stateResults, "FK603705", fieldElement.OccurrenceNumber);
        }

        //Restrict Disability
        public override void Disability_None(IStateResults stateResults, IModule module)
        {
            // Each of the eleven disability options, FK603902 to FK603912, hands only its own key
            // to SetDisabiltiesFieldsByRestrictedFields. No record value is passed, so any
            // interplay between the options happens inside that helper.
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603902");
        }
        public override void Disability_CDA(IStateResults stateResults, IModule module)
        {
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603903");
        }
        public override void Disability_UNK(IStateResults stateResults, IModule module)
        {
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603904");
        }
        public override void Disability_D1(IStateResults stateResults, IModule module)
        {
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603905");
        }
        public override void Disability_D2(IStateResults stateResults, IModule module)
        {
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603906");
        }
        public override void Disability_D3(IStateResults stateResults, IModule module)
        {
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603907");
        }
        public override void Disability_D4(IStateResults stateResults, IModule module)
        {
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603908");
        }
        public override void Disability_D5(IStateResults stateResults, IModule module)
        {
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603909");
        }
        public override void Disability_D6(IStateResults stateResults, IModule module)
        {
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603910");
        }
        public override void Disability_D7(IStateResults stateResults, IModule module)
        {
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603911");
        }
        public override void Disability_OTH(IStateResults stateResults, IModule module)
        {
            SetDisabiltiesFieldsByRestrictedFields(stateResults, "FK603912");
        }
        public override void DisabilitiesOther(IStateResults stateResults, IModule module)
        {
            // The disability "other" text FK603913 receives record.Disability_OTH(), the value of
            // the option handled by Disability_OTH above.
            SetFieldOther(stateResults, "FK603913", 1, record.Disability_OTH());
        }

        // Psych Distress

        public override void PsychDistress(IStateResults stateResults, IModule module)
        {
            // Sets the psychological-distress domain question FK604002, whose record value drives
            // the three help fields below.
            SetDomainQuestion1(stateResults, module, "FK604002");

        }
        public override void PsychDistressHelpFriends(IStateResults stateResults, IModule module)
        {
            // Each of FK604003 to FK604005 receives record.PsychDistress() as its condition input.
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604003", record.PsychDistress());
        }
        public override void PsychDistressHelpReceiveService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604004", record.PsychDistress());
        }
        public override void PsychDistressHelpNeedService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604005", record.PsychDistress());
        }
        public override void PsychDistressComments(IStateResults stateResults, IModule module)
        {
            // The distress comment uses the module-aware comment helper; FK604007 to FK604009
            // below are plain submit calls.
            SetDomainComment(stateResults, module, "FK604006");
        }

        public override void PsychDistressActions(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604007");
        }
        public override void PsychDistressByWhom(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604008");
        }
        public override void PsychDistressReviewDate(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604009");
        }

        // Safety Self 

        public override void SafetySelf(IStateResults stateResults, IModule module)
        {
            // Sets the self-safety domain question FK604202, whose record value the three help
            // fields below receive.
            SetDomainQuestion1(stateResults, module, "FK604202");

        }
        public override void SafetySelfHelpFriends(IStateResults stateResults, IModule module)
        {
            // Each of FK604203 to FK604205 receives record.SafetySelf() as its condition input.
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604203", record.SafetySelf());
        }
        public override void SafetySelfHelpReceiveService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604204", record.SafetySelf());
        }
        public override void SafetySelfHelpNeedService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604205", record.SafetySelf());
        }
        public override void SafetySelfComments(IStateResults stateResults, IModule module)
        {
            SetDomainComment(stateResults, module, "FK604206");
        }

        public override void SafetySelfActions(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604207");
        }
        public override void SafetySelfByWhom(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604208");
        }
        public override void SafetySelfReviewDate(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604209");
        }

        // Risks or Harms

        public override void AttemptSuicide(IStateResults stateResults, IModule module)
        {
            // FK604210 to FK604212 share the self-safety key range, but they are independent
            // submit calls that take no record.SafetySelf() value.
            SetFieldCIHISubmit(stateResults, "FK604210");

        }
        public override void SuicidalThoughts(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604211");
        }

        public override void ConcernSafety(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604212");
        }

        public override void Risk_AbuseNeglect(IStateResults stateResults, IModule module)
        {
            // The risk checklist FK604402 to FK604406 is five independent submit calls.
            SetFieldCIHISubmit(stateResults, "FK604402");

        }

        public override void Risk_AccidentalHarm(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604403");
        }

        public override void Risk_DeliberateHarm(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604404");
        }

        public override void Risk_Exploitation(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604405");
        }

        public override void Risk_Other(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604406");
        }

        public override void RisksOther(IStateResults stateResults, IModule module)
        {
            // The risk "other" text FK604407 takes its condition from record.Risk_Other(), the
            // checklist item handled by Risk_Other above, rather than from a method ending in
            // _OTH.
            SetFieldOther(stateResults, "FK604407", 1, record.Risk_Other());
        }

        //Risks of others
        public override void SafetyOthers(IStateResults stateResults, IModule module)
        {
            // Sets the domain question FK604502 for risk to others, whose record value drives the
            // help fields below.
            SetDomainQuestion1(stateResults, module, "FK604502");

        }
        public override void SafetyOthersHelpFriends(IStateResults stateResults, IModule module)
        {
            // Each of FK604503 to FK604505 receives record.SafetyOthers() as its condition input.
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604503", record.SafetyOthers());
        }
        public override void SafetyOthersHelpReceiveService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604504", record.SafetyOthers());
        }
        public override void SafetyOthersHelpNeedService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604505", record.SafetyOthers());
        }
        public override void SafetyOthersComments(IStateResults stateResults, IModule module)
        {
            SetDomainComment(stateResults, module, "FK604506");
        }

        public override void SafetyOthersActions(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604507");
        }
        public override void SafetyOthersByWhom(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604508");
        }
        public override void SafetyOthersReviewDate(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604509");
        }

        //Alcohol
        public override void Alcohol(IStateResults stateResults, IModule module)
        {
            // Sets the alcohol domain question FK604702; record.Alcohol() feeds the three help
            // fields below.
            SetDomainQuestion1(stateResults, module, "FK604702");

        }
        public override void AlcoholHelpFriends(IStateResults stateResults, IModule module)
        {
            // Each of FK604703 to FK604705 receives record.Alcohol() as its condition input.
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604703", record.Alcohol());
        }
        public override void AlcoholHelpReceiveService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604704", record.Alcohol());
        }
        public override void AlcoholHelpNeedService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604705", record.Alcohol());
        }
        public override void AlcoholComments(IStateResults stateResults, IModule module)
        {
            SetDomainComment(stateResults, module, "FK604706");
        }

        public override void AlcoholActions(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604707");
        }
        public override void AlcoholByWhom(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604708");
        }
        public override void AlcoholReviewDate(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604709");
        }
        public override void OftenAlcohol(IStateResults stateResults, IModule module)
        {
            // Frequency, number of drinks and stage of change, FK604710 to FK604712, come after
            // the review date but are plain submit calls that take no alcohol answer.
            SetFieldCIHISubmit(stateResults, "FK604710");

        }
        public override void NumberDrinks(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604711");

        }
        public override void AlcoholStageOfChange(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604712");
        }

        // Drugs

        public override void Drugs(IStateResults stateResults, IModule module)
        {
            // Sets the drug domain question FK604902; record.Drugs() feeds the three help fields
            // below.
            SetDomainQuestion1(stateResults, module, "FK604902");

        }
        public override void DrugsHelpFriends(IStateResults stateResults, IModule module)
        {
            // Each of FK604903 to FK604905 receives record.Drugs() as its condition input.
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604903", record.Drugs());
        }
        public override void DrugsHelpReceiveService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604904", record.Drugs());
        }
        public override void DrugsHelpNeedService(IStateResults stateResults, IModule module)
        {
            SetUseHelpRatingIs1_Or_2(stateResults, module, "FK604905", record.Drugs());
        }
        public override void DrugsComments(IStateResults stateResults, IModule module)
        {
            SetDomainComment(stateResults, module, "FK604906");
        }

        public override void DrugsActions(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604907");
        }
        public override void DrugsByWhom(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604908");
        }
        public override void DrugsReviewDate(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK604909");
        }

        // Drugs Specifics

        public override void Drug_Marijuana(IStateResults stateResults, IModule module)
        {
            // The drug-type checklist FK605102 to FK605110 is nine independent submit calls, one
            // key each.
            SetFieldCIHISubmit(stateResults, "FK605102");
        }

        public override void Drug_Cocaine(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK605103");
        }

        public override void Drug_Hallucinogen(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK605104");
        }

        public override void Drug_Stimulants(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK605105");
        }

        public override void Drug_Opiates(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK605106");
        }

        public override void Drug_Sedatives(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK605107");
        }

        public override void Drug_OverCounter(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK605108");
        }

        public override void Drug_Solvents(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK605109");
        }

        public override void Drug_OTH(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK605110");
        }

        public override void Drug_Other(IStateResults stateResults, IModule module)
        {
            // Uses SetFieldOther_Drug_Other instead of SetFieldOther, with record.Drug_OTH() from
            // the option handled by Drug_OTH above, so a change to SetFieldOther does not reach
            // this field.
            SetFieldOther_Drug_Other(stateResults, "FK605111", 1, record.Drug_OTH());
        }

        public override void SubstanceInjected(IStateResults stateResults, IModule module)
        {
            // The injection question FK605112 is a plain submit call that takes no drug answer.
            SetFieldCIHISubmit(stateResults, "FK605112");
        }
    }
}
