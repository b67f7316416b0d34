/*
 * Works out the field state that the 2020 assessment applies to its referral, contact and
 * background fields. Each override handles one field key and adds its outcome to the stateResults
 * collection it is given. Referral rows repeat, so those methods walk every occurrence of FK600403
 * and emit one result per row, reusing that row's occurrence number. The other fields are
 * single-occurrence and use occurrence 1, or a helper that takes no occurrence. Most overrides
 * hand a fixed key to a shared helper, so one rule covers a group of related fields. A few methods
 * build a cStateResult directly from earlier answers read from record or the module, so their
 * result reflects whatever those answers hold when the method runs.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_StateMethods2020 : OCAN_StateMethodsBase
    {
        // code here for 2020 state methods
        #region 2020 start

        // F6 SECTION START

        public override void ReferralSource(IStateResults stateResults, IModule module)
        {
            // FK600403 drives the rows of the referral block. Each of its occurrences yields one
            // result for FK600423 at the same occurrence number, so a module with no FK600403
            // occurrences produces no referral results at all.
            foreach (IFieldElement f in module.GetFieldElements("FK600403"))
            {
                // Unlike the date and flag helpers further down, this helper also receives the
                // module, and the target key FK600423 differs from the driving key FK600403.
                SetMentalHealthFunctionalCentreField(stateResults, module, "FK600423", f.OccurrenceNumber);
            }
        }

        public override void ReferralSourceOther(IStateResults stateResults, IModule module)
        {
            // Rows are paired only by occurrence number, so FK600423 is expected to carry the same
            // occurrence numbers as FK600403 for each other-text result to follow the right
            // answer.
            foreach (IFieldElement f in module.GetFieldElements("FK600403"))
            {
                // The "other" text field for the referral source is driven by the referral
                // source answer in the current occurrence, so each referral row follows its own
                // answer.
                SetFieldOther(stateResults, "FK600424", f.OccurrenceNumber, module.GetFieldElement("FK600423", f.OccurrenceNumber));
            }
        }

        /// <summary>
        /// The three date fields, the accepted flag and the exit date share one pattern: one
        /// SetFieldCIHISubmit call per FK600403 row, with only the target key changing. For rows
        /// with occurrence numbers 1 and 2, FK600425 gets two results, at 1 and at 2.
        /// </summary>
        public override void RequestServiceDate(IStateResults stateResults, IModule module)
        {
            foreach (IFieldElement f in module.GetFieldElements("FK600403"))
            {
                // The occurrence number comes from the FK600403 element, not from a counter, so
                // gaps in the row numbering carry straight through to the results.
                SetFieldCIHISubmit(stateResults, "FK600425", f.OccurrenceNumber);
            }
        }

        public override void ServiceDecisionDate(IStateResults stateResults, IModule module)
        {
            foreach (IFieldElement f in module.GetFieldElements("FK600403"))
            {
                SetFieldCIHISubmit(stateResults, "FK600426", f.OccurrenceNumber);
            }
        }

        public override void Accepted(IStateResults stateResults, IModule module)
        {
            foreach (IFieldElement f in module.GetFieldElements("FK600403"))
            {
                SetFieldCIHISubmit(stateResults, "FK600427", f.OccurrenceNumber);
            }
        }

        public override void ServiceInitiationDate(IStateResults stateResults, IModule module)
        {
            foreach (IFieldElement f in module.GetFieldElements("FK600403"))
            {
                SetFieldCIHISubmit(stateResults, "FK600428", f.OccurrenceNumber);
            }
        }

        /// <summary>
        /// FK600429, the per-row exit date, is also the value ExitDisposition reads to decide
        /// whether that row's disposition is active.
        /// </summary>
        public override void ExitDate(IStateResults stateResults, IModule module)
        {
            foreach (IFieldElement f in module.GetFieldElements("FK600403"))
            {
                SetFieldCIHISubmit(stateResults, "FK600429", f.OccurrenceNumber);
            }
        }

        /// <summary>
        /// The exit disposition depends on the exit date in the same row. A row with any exit-date
        /// text goes through SetFieldCIHIError, and a row with an empty exit date gets a disabled
        /// result instead.
        /// </summary>
        public override void ExitDisposition(IStateResults stateResults, IModule module)
        {
            foreach (IFieldElement f in module.GetFieldElements("FK600403"))
            {
                // Length > 0 counts any non-empty ValidateValue, including a single space. The
                // FK600429 element is dereferenced directly, so a null lookup for a row would
                // throw a NullReferenceException here.
                if ((module.GetFieldElement("FK600429", f.OccurrenceNumber)).ValidateValue.Length > 0)
                {
                    SetFieldCIHIError(stateResults, "FK600430", f.OccurrenceNumber);
                }
                else
                {
                    // A disabled result is built here with eFieldStatus.None and true as its last
                    // argument, the same shape as every other disabled branch in this file. For
                    // example, with rows 1 and 2 where only row 2 has an empty exit date, row 2 is
                    // disabled and row 1 goes to the error helper.
                    stateResults.Include(new cStateResult(
                        "FK600430",
                        f.OccurrenceNumber,
                        eFieldEnabled.Disable,
                        eFieldStatus.None,
                        true));
                }
            }
        }

        /// <summary>
        /// Family doctor is a single-occurrence answer, so it is always addressed at occurrence 1.
        /// </summary>
        public override void FamilyDoctor(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK600502", 1);
        }

        /// <summary>
        /// Every doctor detail field, from full name through last seen, passes only its own key to
        /// SetFieldStatusByDoctor. That helper receives neither the module nor an occurrence, so
        /// whatever it checks comes from outside the arguments passed here.
        /// </summary>
        public override void DoctorFullName(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByDoctor(stateResults, "FK600503");
        }

        public override void DoctorAddressLine1(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByDoctor(stateResults, "FK600504");
        }

        public override void DoctorAddressLine2(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByDoctor(stateResults, "FK600505");
        }

        public override void DoctorCity(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByDoctor(stateResults, "FK600506");
        }

        public override void DoctorProvince(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByDoctor(stateResults, "FK600507");
        }

        public override void DoctorPostalCode(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByDoctor(stateResults, "FK600508");
        }

        public override void DoctorPhoneNumber(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByDoctor(stateResults, "FK600509");
        }

        public override void DoctorPhoneExt(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByDoctor(stateResults, "FK600510");
        }

        public override void DoctorEmail(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByDoctor(stateResults, "FK600511");
        }

        public override void DoctorLastSeen(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByDoctor(stateResults, "FK600512");
        }

        /// <summary>
        /// The psychiatrist block mirrors the doctor block: the parent answer FK600602 is submitted
        /// at occurrence 1, and details FK600603 to FK600612 go through their own group helper.
        /// </summary>
        public override void Psychiatrist(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK600602", 1);
        }

        public override void PsychiatristFullName(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPsychiatrist(stateResults, "FK600603");
        }

        public override void PsychiatristAddressLine1(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPsychiatrist(stateResults, "FK600604");
        }

        public override void PsychiatristAddressLine2(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPsychiatrist(stateResults, "FK600605");
        }

        public override void PsychiatristCity(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPsychiatrist(stateResults, "FK600606");
        }

        public override void PsychiatristProvince(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPsychiatrist(stateResults, "FK600607");
        }

        public override void PsychiatristPostalCode(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPsychiatrist(stateResults, "FK600608");
        }

        public override void PsychiatristPhoneNumber(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPsychiatrist(stateResults, "FK600609");
        }

        public override void PsychiatristPhoneExt(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPsychiatrist(stateResults, "FK600610");
        }

        public override void PsychiatristEmail(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPsychiatrist(stateResults, "FK600611");
        }

        public override void PsychiatristLastSeen(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPsychiatrist(stateResults, "FK600612");
        }

        /// <summary>
        /// Unlike the doctor and psychiatrist blocks, the other-contact parent FK600704 goes
        /// through the same helper as its detail fields, and that helper also receives the module.
        /// </summary>
        public override void OtherContact(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600704");
        }

        public override void OtherContactType(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600705");
        }

        public override void OtherContactFullName(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600706");
        }

        public override void OtherContactAddressLine1(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600707");
        }

        public override void OtherContactAddressLine2(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600708");
        }

        public override void OtherContactCity(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600709");
        }

        public override void OtherContactProvince(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600710");
        }

        public override void OtherContactPostalCode(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600711");
        }

        public override void OtherContactPhoneNumber(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600712");
        }

        public override void OtherContactPhoneExt(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600713");
        }

        public override void OtherContactEmail(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600714");
        }

        public override void OtherContactLastSeen(IStateResults stateResults, IModule module)
        {
            SetOtherContactField(stateResults, module, "FK600715");
        }

        /// <summary>
        /// The other-agency block follows the other-contact pattern, with the parent FK600804 and
        /// its detail fields all sharing SetOtherAgencyContactField with the module passed in.
        /// </summary>
        public override void OtherAgencyContact(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600804");
        }

        public override void OtherAgencyFullName(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600806");
        }

        public override void OtherAgencyAddressLine1(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600807");
        }

        public override void OtherAgencyAddressLine2(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600808");
        }

        public override void OtherAgencyCity(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600809");
        }

        public override void OtherAgencyProvince(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600810");
        }

        public override void OtherAgencyPostalCode(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600811");
        }

        public override void OtherAgencyPhoneNumber(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600812");
        }

        public override void OtherAgencyPhoneExt(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600813");
        }

        public override void OtherAgencyEmail(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600814");
        }

        public override void OtherAgencyLastSeen(IStateResults stateResults, IModule module)
        {
            SetOtherAgencyContactField(stateResults, module, "FK600815");
        }

        /// <summary>
        /// The PACare, PAProperty and Guardian blocks each have a parent submitted at occurrence 1
        /// and four detail fields routed through a helper named for that parent.
        /// </summary>
        public override void PACare(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK600902", 1);
        }

        public override void PACareName(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPACare(stateResults, "FK600903");
        }

        public override void PACareAddress(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPACare(stateResults, "FK600904");
        }

        public override void PACarePhone(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPACare(stateResults, "FK600905");
        }

        public override void PACareExt(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPACare(stateResults, "FK600906");
        }

        /// <summary>
        /// The property parent FK600907 sits directly after the last PACare detail key, and its own
        /// details take FK600908 to FK600911.
        /// </summary>
        public override void PAProperty(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK600907", 1);
        }

        public override void PAPropertyName(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPAProperty(stateResults, "FK600908");
        }

        public override void PAPropertyAddress(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPAProperty(stateResults, "FK600909");
        }

        public override void PAPropertyPhone(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPAProperty(stateResults, "FK600910");
        }

        public override void PAPropertyExt(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByPAProperty(stateResults, "FK600911");
        }

        /// <summary>
        /// The guardian parent FK600912 follows the same parent-then-four-details layout, with
        /// details FK600913 to FK600916.
        /// </summary>
        public override void Guardian(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK600912", 1);
        }

        public override void GuardianName(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByGuardian(stateResults, "FK600913");
        }

        public override void GuardianAddress(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByGuardian(stateResults, "FK600914");
        }

        public override void GuardianPhone(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByGuardian(stateResults, "FK600915");
        }

        public override void GuardianExt(IStateResults stateResults, IModule module)
        {
            SetFieldStatusByGuardian(stateResults, "FK600916");
        }

        /// <summary>
        /// FinanceProperty and TreatmentDecisions stand alone. No override in this file routes
        /// other fields through them, and each is submitted at occurrence 1.
        /// </summary>
        public override void FinanceProperty(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK600917", 1);
        }

        public override void TreatmentDecisions(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK600918", 1);
        }

        // F6 SECTION END

        // SECTION FA START

        public override void AgeOnsetNumber(IStateResults stateResults, IModule module)
        {
            // The background fields in this section are single-occurrence, so every call here that
            // takes an occurrence passes 1.
            SetFieldCIHISubmit(stateResults, "FK601002", 1);
        }

        public override void AgeOnset(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK601003", 1);
        }

        public override void AgeHospNumber(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK601004", 1);
        }

        public override void AgeHosp(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK601005", 1);
        }

        public override void RecentEnterDate(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK601006", 1);
        }

        public override void RecentEnter(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK601008", 1);
        }

        /// <summary>
        /// Ethnic group, born in Canada and the four language answers use SetFieldCIHIError where
        /// most neighbours use SetFieldCIHISubmit. The helper chosen is the only difference between
        /// these one-line overrides.
        /// </summary>
        public override void EthnicGroup(IStateResults stateResults, IModule module)
        {
            SetFieldCIHIError(stateResults, "FK601009", 1);
        }

        public override void EthnicGroupOther(IStateResults stateResults, IModule module)
        {
            // The ethnic group element is read from record and passed as an element, not a key, to
            // a mixed-heritage variant of the other-text helper. No occurrence is passed, unlike
            // the language other-text fields below, which pass 1.
            SetFieldOther_MixedHeritage(stateResults, "FK601010", record.EthnicGroup());
        }

        public override void CitizenshipStatus(IStateResults stateResults, IModule module)
        {
            SetFieldCIHISubmit(stateResults, "FK601011", 1);
        }

        public override void BornCanada(IStateResults stateResults, IModule module)
        {
            SetFieldCIHIError(stateResults, "FK601012", 1);
        }

        public override void ArriveCanada(IStateResults stateResults, IModule module)
        {
            // The arrival field defers to a helper named for the born-in-Canada answer. Only the
            // target key FK601013 is passed.
            SetFieldStatusByBornCanada(stateResults, "FK601013");
        }

        /// <summary>
        /// Every immigration checkbox, including None, CDA and UNK, passes its own key to one
        /// shared helper, so how the group behaves is changed in that helper rather than in these
        /// overrides.
        /// </summary>
        public override void Immigration_None(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601102");
        }

        public override void Immigration_CDA(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601103");
        }

        public override void Immigration_UNK(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601104");
        }

        public override void Immigration_I1(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601105");
        }

        public override void Immigration_I2(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601106");
        }

        public override void Immigration_I3(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601107");
        }

        public override void Immigration_I4(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601108");
        }

        public override void Immigration_EWIT(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601109");
        }

        public override void Immigration_I8(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601110");
        }

        public override void Immigration_I6(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601111");
        }

        public override void Immigration_OTH(IStateResults stateResults, IModule module)
        {
            SetImmigrationFieldsByRestrictedFields(stateResults, "FK601112");
        }

        public override void ImmigrationIssueOther(IStateResults stateResults, IModule module)
        {
            // Only an exact, case-sensitive "Y" on Immigration_OTH activates the other-issue text.
            // A value of "y", "N" or an empty string takes the disabled branch.
            if (record.Immigration_OTH().ValidateValue == "Y")
            {
                SetFieldCIHIError(stateResults, "FK601113", 1);
            }
            else
            {
                stateResults.Include(new cStateResult(
                    "FK601113",
                    1,
                    eFieldEnabled.Disable,
                    eFieldStatus.None,
                    true));
            }
        }

        public override void ImmigrationExperience(IStateResults stateResults, IModule module)
        {
            // Eight of the eleven immigration checkboxes count here: I1, I2, I3, I4, EWIT, I8, I6
            // and OTH. None, CDA and UNK are left out, so a record with only Immigration_None set
            // to "Y" gets a disabled experience field. The || chain stops at the first "Y"; with
            // I1 not "Y" and I2 = "Y", the remaining six reads are skipped.
            if (record.Immigration_I1().ValidateValue == "Y" || record.Immigration_I2().ValidateValue == "Y" || record.Immigration_I3().ValidateValue == "Y" ||
                record.Immigration_I4().ValidateValue == "Y" || record.Immigration_EWIT().ValidateValue == "Y" ||
                record.Immigration_I8().ValidateValue == "Y" || record.Immigration_I6().ValidateValue == "Y" ||
                record.Immigration_OTH().ValidateValue == "Y")
            {
                // The enabled result is built directly with status None and false as its last
                // argument, rather than through SetFieldCIHIError as ImmigrationIssueOther does
                // for its enabled case.
                stateResults.Include(new cStateResult(
                    "FK601114",
                    1,
                    eFieldEnabled.Enable,
                    eFieldStatus.None,
                    false));
            }
            else
            {
                // This is the same disabled shape used by the other conditional fields, addressed
                // at occurrence 1.
                stateResults.Include(new cStateResult(
                    "FK601114",
                    1,
                    eFieldEnabled.Disable,
                    eFieldStatus.None,
                    true));
            }
        }

        /// <summary>
        /// The discrimination group has no None checkbox. CDA, UNK and the nine reasons all share
        /// SetDiscriminationFieldsByRestrictedFields, each passing its own key.
        /// </summary>
        public override void Discrimination_CDA(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601202");
        }

        public override void Discrimination_UNK(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601203");
        }

        public override void Discrimination_Disability(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601204");
        }

        public override void Discrimination_Ethnicity(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601205");
        }

        public override void Discrimination_Gender(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601206");
        }

        public override void Discrimination_Immigration(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601207");
        }

        public override void Discrimination_MentalIll(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601208");
        }

        public override void Discrimination_Race(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601209");
        }

        public override void Discrimination_Religion(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601210");
        }

        public override void Discrimination_SexOrient(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601211");
        }

        public override void Discrimination_Other(IStateResults stateResults, IModule module)
        {
            SetDiscriminationFieldsByRestrictedFields(stateResults, "FK601212");
        }

        public override void ExpDiscriminationOther(IStateResults stateResults, IModule module)
        {
            // This uses the same exact "Y" test as ImmigrationIssueOther, driven by
            // Discrimination_Other, and the key written in both branches is FK601313.
            if (record.Discrimination_Other().ValidateValue == "Y")
            {
                SetFieldCIHIError(stateResults, "FK601313", 1);
            }
            else
            {
                stateResults.Include(new cStateResult(
                    "FK601313",
                    1,
                    eFieldEnabled.Disable,
                    eFieldStatus.None,
                    true));
            }
        }

        public override void ComfortLanguage(IStateResults stateResults, IModule module)
        {
            SetFieldCIHIError(stateResults, "FK601019", 1);
        }

        public override void ComfortLanguageOther(IStateResults stateResults, IModule module)
        {
            // Each language other-text field is tied to its own parent answer, which is read from
            // record and passed as an element, at occurrence 1.
            SetFieldOther(stateResults, "FK601020", 1, record.ComfortLanguage());
        }

        public override void ServiceLanguage(IStateResults stateResults, IModule module)
        {
            SetFieldCIHIError(stateResults, "FK601021", 1);
        }

        public override void ServiceLanguageOther(IStateResults stateResults, IModule module)
        {
             // Service language follows the comfort-language pairing: FK601021 holds the answer
             // and FK601022 holds its other text.
             SetFieldOther(stateResults, "FK601022", 1, record.ServiceLanguage());
        }

        public override void MotherTongue(IStateResults stateResults, IModule module)
        {
            SetFieldCIHIError(stateResults, "FK601023", 1);
        }

        public override void MotherTongueOther(IStateResults stateResults, IModule module)
        {
            record.MotherTongue();
            // The element passed is the mother-tongue answer, so the other text at FK601024
            // follows FK601023.
            SetFieldOther(stateResults, "FK601024", 1, record.MotherTongue());
        }

        public override void OfficialLanguage(IStateResults stateResults, IModule module)
        {
            // Official language has no other-text companion among these overrides.
            SetFieldCIHIError(stateResults, "FK601025", 1);
        }

        /// <summary>
        /// Legal-issue checkboxes, None, CDA and UNK included, share one helper in the same way as
        /// the immigration group.
        /// </summary>
        public override void LegalIssues_None(IStateResults stateResults, IModule module)
        {
            SetLegalIssuesFieldsByRestrictedFields(stateResults, "FK601302");
        }

        public override void LegalIssues_CDA(IStateResults stateResults, IModule module)
        {
            SetLegalIssuesFieldsByRestrictedFields(stateResults, "FK601303");
        }

        public override void LegalIssues_UNK(IStateResults stateResults, IModule module)
        {
            SetLegalIssuesFieldsByRestrictedFields(stateResults, "FK601304");
        }

        public override void LegalIssues_Civil(IStateResults stateResults, IModule module)
        {
            SetLegalIssuesFieldsByRestrictedFields(stateResults, "FK601305");
        }

        public override void LegalIssues_Criminal(IStateResults stateResults, IModule module)
        {
            SetLegalIssuesFieldsByRestrictedFields(stateResults, "FK601306");
        }

        public override void LegalIssuesComment(IStateResults stateResults, IModule module)
        {
            // The legal-issues comment is submitted on its own at occurrence 1, and nothing in
            // this method reads the legal-issue checkboxes.
            SetFieldCIHISubmit(stateResults, "FK601307", 1);
        }

        public override void LegalStatus_CDA(IStateResults stateResults, IModule module)
        {
            // Legal status has no None checkbox. CDA, UNK and L01 to L06 each pass their own key
            // to SetLegalStatusFieldsByRestrictedFields.
            SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601402");
        }

        public override void LegalStatus_UNK(IStateResults stateResults, IModule module)
        {
            SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601403");
        }

        public override void LegalStatus_L01(IStateResults stateResults, IModule module)
        {
            SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601404");
        }

        public override void LegalStatus_L02(IStateResults stateResults, IModule module)
        {
            SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601405");
        }

        public override void LegalStatus_L03(IStateResults stateResults, IModule module)
        {
            SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601406");
        }

        public override void LegalStatus_L04(IStateResults stateResults, IModule module)
        {
            SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601407");
        }

        public override void LegalStatus_L05(IStateResults stateResults, IModule module)
        {
            SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601408");
        }

        public override void LegalStatus_L06(IStateResults stateResults, IModule module)
        {
            // FK601409 closes the legal-status range FK601402 to FK601409, with one key per
            // override in declaration order.
            SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601409");
        }

        #endregion 2020 end
    }
}
