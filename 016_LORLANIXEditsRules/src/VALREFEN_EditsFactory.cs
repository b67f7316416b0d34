/*
 * Builds groups of validation edits chosen by a field key. The constructor fills a dictionary that
 * maps each key to a group method. Create makes a new cEdits container, runs the group method for
 * the key against it and returns it. Each group method calls Subscribe once per check, and
 * Subscribe wraps a message key and a check-method selector in a VALREFENEdit that carries the
 * factory's module, then includes it in the container. Edits are included in call order, and a
 * group can pull in other groups, as BirthDate does.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class VALREFEN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Passed to every VALREFENEdit this factory builds; the factory itself never reads it.
        /// </summary>
        private readonly IModule module;

        /// <summary>
        /// The mapping table is built once here and reused by every Create call. The group methods
        /// themselves run only inside Create, so each call includes newly built VALREFENEdit
        /// objects that all share this one module.
        /// </summary>
        public VALREFEN_EditsFactory(IModule module)
        {
            this.module = module;
            editMethodMappings = GetEditMethodMappings();
        }
        /// <summary>
        /// Maps a field key to the group method that fills a container for that field. It is
        /// assigned only in the constructor, so Create looks up every key in this same table.
        /// </summary>
        private readonly Dictionary<string, Action<IEdits>> editMethodMappings;
        /// <summary>
        /// Always returns a new container. A null fieldKey makes the dictionary lookup throw
        /// ArgumentNullException, and a key with no mapping gives an empty container. Example: a
        /// key mapped to Gender returns a cEdits holding two edits, 7_000020 and then 7_000023.
        /// </summary>
        public IEdits Create(string fieldKey)
        {
            IEdits e = new cEdits();
            GetCreateEditsGroupMethod(fieldKey).Invoke(e);
            return e;
        }

        private Action<IEdits> GetCreateEditsGroupMethod(string fieldKey)
        {
            // TryGetValue leaves createEditsGroupMethod null on a miss, so it must be replaced
            // before Create invokes it.
            if (!editMethodMappings.TryGetValue(fieldKey, out Action<IEdits> createEditsGroupMethod))
            {
                // The do-nothing fallback lets Create invoke the result without a null check and
                // return an empty container for unknown keys.
                createEditsGroupMethod = (IEdits e) => { };
            }

            return createEditsGroupMethod;
        }

        /// <summary>
        /// Wraps one check in an VALREFENEdit and adds it to parent. messageKey names the message for
        /// that check; editMethodGetter selects which check method of the edits object to run.
        /// externalOccurrence defaults to false and no group in this part of the class sets it.
        /// </summary>
        private void Subscribe(IEdits parent, string messageKey, VALREFENEditMethodGetterDelegate editMethodGetter, bool externalOccurrence = false)
        {
            // Each call builds a new edit object, so a group that is subscribed twice, or run by
            // two Create calls, produces separate instances.
            VALREFENEdit e = new VALREFENEdit(module, messageKey, editMethodGetter, externalOccurrence);
            parent.Include(e);
        }

        /// <summary>
        /// Adds 21 edits for items 41 to 58, in item order. Items 52, 54 and 55 each get two edits,
        /// an A check for the mode and a B check for the item itself.
        /// </summary>
        private void SubscribeFIM_1610(IEdits parent)
        {
            Subscribe(parent, "41_001610", edits => edits.Eating_41_001610);
            Subscribe(parent, "42_001610", edits => edits.Grooming_42_001610);
            Subscribe(parent, "43_001610", edits => edits.Bathing_43_001610);
            Subscribe(parent, "44_001610", edits => edits.DressingUpperBody_44_001610);
            Subscribe(parent, "45_001610", edits => edits.DressingLowerBody_45_001610);
            Subscribe(parent, "46_001610", edits => edits.Toileting_46_001610);
            Subscribe(parent, "47_001610", edits => edits.BladderManagement_47_001610);
            Subscribe(parent, "48_001610", edits => edits.BowelManagement_48_001610);
            Subscribe(parent, "49_001610", edits => edits.BedChairWheelchairTransfers_49_001610);
            Subscribe(parent, "50_001610", edits => edits.ToiletTransfers_50_001610);
            Subscribe(parent, "51_001610", edits => edits.TubShowerTransfers_51_001610);
            Subscribe(parent, "52A_001610", edits => edits.WalkWheelchairMode_52A_001610);
            Subscribe(parent, "52B_001610", edits => edits.WalkWheelchair_52B_001610);
            Subscribe(parent, "53_001610", edits => edits.Stairs_53_001610);
            Subscribe(parent, "54A_001610", edits => edits.ComprehensionMode_54A_001610);
            Subscribe(parent, "54B_001610", edits => edits.Comprehension_54B_001610);
            Subscribe(parent, "55A_001610", edits => edits.ExpressionMode_55A_001610);
            Subscribe(parent, "55B_001610", edits => edits.Expression_55B_001610);
            Subscribe(parent, "56_001610", edits => edits.SocialInteraction_56_001610);
            Subscribe(parent, "57_001610", edits => edits.ProblemSolving_57_001610);
            Subscribe(parent, "58_001610", edits => edits.Memory_58_001610);
        }

        /// <summary>
        /// Adds six edits, one each for items 64 to 69, with message keys and check methods ending
        /// _001052.
        /// </summary>
        private void Subscribe_CIHI_CognitiveItems_001052(IEdits parent)
        {
            Subscribe(parent, "64_001052", edits => edits.Verbal_64_001052);
            Subscribe(parent, "65_001052", edits => edits.Written_65_001052);
            Subscribe(parent, "66_001052", edits => edits.Auditory_66_001052);
            Subscribe(parent, "67_001052", edits => edits.Reading_67_001052);
            Subscribe(parent, "68_001052", edits => edits.Financial_68_001052);
            Subscribe(parent, "69_001052", edits => edits.Orientation_69_001052);
        }

        /// <summary>
        /// Adds the same six items 64 to 69, with message keys and check methods ending _001620.
        /// BirthDate includes this group and the _001052 group, so each of these items gets two
        /// edits.
        /// </summary>
        private void Subscribe_CIHI_CognitiveItems_001610(IEdits parent)
        {
            Subscribe(parent, "64_001620", edits => edits.Verbal_64_001620);
            Subscribe(parent, "65_001620", edits => edits.Written_65_001620);
            Subscribe(parent, "66_001620", edits => edits.Auditory_66_001620);
            Subscribe(parent, "67_001620", edits => edits.Reading_67_001620);
            Subscribe(parent, "68_001620", edits => edits.Financial_68_001620);
            Subscribe(parent, "69_001620", edits => edits.Orientation_69_001620);
        }
        /// <summary>
        /// Adds eleven edits, items 75A to 75K in letter order, all ending _001589.
        /// </summary>
        private void Subscribe_75a_75k_001589(IEdits parent)
        {
            Subscribe(parent, "75A_001589", edits => edits.LivingQuarters_75A_001589);
            Subscribe(parent, "75B_001589", edits => edits.Community_75B_001589);
            Subscribe(parent, "75C_001589", edits => edits.TownTrips_75C_001589);
            Subscribe(parent, "75D_001589", edits => edits.SelfCare_75D_001589);
            Subscribe(parent, "75E_001589", edits => edits.WorkActivity_75E_001589);
            Subscribe(parent, "75F_001589", edits => edits.Recreational_75F_001589);
            Subscribe(parent, "75G_001589", edits => edits.SocialActivity_75G_001589);
            Subscribe(parent, "75H_001589", edits => edits.FamilyRole_75H_001589);
            Subscribe(parent, "75I_001589", edits => edits.PersonalRelation_75I_001589);
            Subscribe(parent, "75J_001589", edits => edits.PersonalComfort_75J_001589);
            Subscribe(parent, "75K_001589", edits => edits.LifeEvents_75K_001589);
        }

        /// <summary>
        /// Adds seven edits. Both the N and Y variants of the 000330 corresponding-assessment check
        /// are included, under keys 000330N and 000330. Admission class is checked twice, once
        /// under the admission key and once under the discharge key.
        /// </summary>
        private void LinkID(IEdits parent)
        {
            Subscribe(parent, "000330N", edits => edits.CorrespondingAssessmentInValid_000330_N);
            Subscribe(parent, "000330", edits => edits.CorrespondingAssessmentInValid_000330_Y);
            Subscribe(parent, "100001", edits => edits.DiagnosticConditionCode_100001);
            Subscribe(parent, "100002", edits => edits.DiagnosticConditionCode_100002);
            Subscribe(parent, "19A_002100", edits => edits.AdmissionClass_19A_002100_Admission);
            Subscribe(parent, "19A_000640", edits => edits.AdmissionClass_19A_000640_Discharge);
            Subscribe(parent, "31_000790", edits => edits.ReasonForDischarge_31_000790);
        }
        /// <summary>
        /// Adds one discharge-date check, keyed 30_000540.
        /// </summary>
        private void VisitDate(IEdits parent)
        {
            Subscribe(parent, "30_000540", edits => edits.DishchargeDateValid_30_000540);
        }
        private void VisitTime(IEdits parent)
        {

        }
        /// <summary>
        /// Adds three facility-number checks: the facility itself, the referral source facility and
        /// the referred-to facility.
        /// </summary>
        private void InstitutionNumber(IEdits parent)
        {
            Subscribe(parent, "1A_000210", edits => edits.FacilityNumber_1A_000210);
            Subscribe(parent, "23B_000680", edits => edits.ReferralSourceFacilityNumber_23B_000680);
            Subscribe(parent, "33B_000930", edits => edits.ReferredToFacilityNumber_33B_000930);
        }
        /// <summary>
        /// Adds the assessment-type check together with checks that also appear in other groups:
        /// facility number, chart number, client group, both admission-class variants and reason
        /// for discharge. A container built for this key gets its own instances of those shared
        /// edits.
        /// </summary>
        private void AssessmentType(IEdits parent)
        {
            Subscribe(parent, "2_001110", edits => edits.AssessmentType_2_001110);
            Subscribe(parent, "1A_000210", edits => edits.FacilityNumber_1A_000210);
            Subscribe(parent, "4_000023", edits => edits.ChartNumber_4_000023);
            Subscribe(parent, "34_000960", edits => edits.RehabilitationClientGroup_34_000960);
            Subscribe(parent, "19A_002100", edits => edits.AdmissionClass_19A_002100_Admission);
            Subscribe(parent, "19A_000640", edits => edits.AdmissionClass_19A_000640_Discharge);
            Subscribe(parent, "31_000790", edits => edits.ReasonForDischarge_31_000790);
        }
        /// <summary>
        /// Adds one chart-number check, the same one that AssessmentType includes.
        /// </summary>
        private void ChartNumber(IEdits parent)
        {
            Subscribe(parent, "4_000023", edits => edits.ChartNumber_4_000023);
        }
        private void FixChartNumber(IEdits parent)
        {

        }
        private void VolumeID(IEdits parent)
        {

        }
        /// <summary>
        /// Adds 18 edits: four general health card number checks, twelve per-province variants
        /// keyed by a two-letter suffix on 5_000380, and two checks on the issuing province.
        /// </summary>
        private void HealthCareNumber(IEdits parent)
        {
            Subscribe(parent, "5_000023", edits => edits.HealthCardNumber_5_000023);
            Subscribe(parent, "5_000380", edits => edits.HealthCardNumber_5_000380_IsAllowedHCN);
            Subscribe(parent, "5_001410", edits => edits.HealthCardNumber_5_001410);
            Subscribe(parent, "5_000400", edits => edits.HealthCardNumber_5_000400);

            Subscribe(parent, "5_000380_NL", edits => edits.HealthCardNumber_5_000380_NL);
            Subscribe(parent, "5_000380_PE", edits => edits.HealthCardNumber_5_000380_PE);
            Subscribe(parent, "5_000380_NS", edits => edits.HealthCardNumber_5_000380_NS);
            Subscribe(parent, "5_000380_NB", edits => edits.HealthCardNumber_5_000380_NB);
            Subscribe(parent, "5_000380_QC", edits => edits.HealthCardNumber_5_000380_QC);
            Subscribe(parent, "5_000380_ON", edits => edits.HealthCardNumber_5_000380_ON);
            Subscribe(parent, "5_000380_MB", edits => edits.HealthCardNumber_5_000380_MB);
            Subscribe(parent, "5_000380_SK", edits => edits.HealthCardNumber_5_000380_SK);
            Subscribe(parent, "5_000380_AB", edits => edits.HealthCardNumber_5_000380_AB);
            Subscribe(parent, "5_000380_BC", edits => edits.HealthCardNumber_5_000380_BC);
            Subscribe(parent, "5_000380_NT", edits => edits.HealthCardNumber_5_000380_NT);
            Subscribe(parent, "5_000380_YT", edits => edits.HealthCardNumber_5_000380_YT);

            Subscribe(parent, "6_000023", edits => edits.ProvinceIssuingHCN_6_000023);
            Subscribe(parent, "6_000390", edits => edits.ProvinceIssuingHCN_6_000390);
        }

        /// <summary>
        /// Makes the same 18 subscriptions in the same order as HealthCareNumber, so containers
        /// built for either field hold the same checks. Change both lists together to keep them
        /// matched.
        /// </summary>
        private void HCNProvince(IEdits parent)
        {
            Subscribe(parent, "5_000023", edits => edits.HealthCardNumber_5_000023);
            Subscribe(parent, "5_000380", edits => edits.HealthCardNumber_5_000380_IsAllowedHCN);
            Subscribe(parent, "5_001410", edits => edits.HealthCardNumber_5_001410);
            Subscribe(parent, "5_000400", edits => edits.HealthCardNumber_5_000400);

            Subscribe(parent, "5_000380_NL", edits => edits.HealthCardNumber_5_000380_NL);
            Subscribe(parent, "5_000380_PE", edits => edits.HealthCardNumber_5_000380_PE);
            Subscribe(parent, "5_000380_NS", edits => edits.HealthCardNumber_5_000380_NS);
            Subscribe(parent, "5_000380_NB", edits => edits.HealthCardNumber_5_000380_NB);
            Subscribe(parent, "5_000380_QC", edits => edits.HealthCardNumber_5_000380_QC);
            Subscribe(parent, "5_000380_ON", edits => edits.HealthCardNumber_5_000380_ON);
            Subscribe(parent, "5_000380_MB", edits => edits.HealthCardNumber_5_000380_MB);
            Subscribe(parent, "5_000380_SK", edits => edits.HealthCardNumber_5_000380_SK);
            Subscribe(parent, "5_000380_AB", edits => edits.HealthCardNumber_5_000380_AB);
            Subscribe(parent, "5_000380_BC", edits => edits.HealthCardNumber_5_000380_BC);
            Subscribe(parent, "5_000380_NT", edits => edits.HealthCardNumber_5_000380_NT);
            Subscribe(parent, "5_000380_YT", edits => edits.HealthCardNumber_5_000380_YT);

            Subscribe(parent, "6_000023", edits => edits.ProvinceIssuingHCN_6_000023);
            Subscribe(parent, "6_000390", edits => edits.ProvinceIssuingHCN_6_000390);
        }
        /// <summary>
        /// Adds one edit, keyed 87_000020.
        /// </summary>
        private void AboriginalStatus(IEdits parent)
        {
            Subscribe(parent, "87_000020", edits => edits.AboriginalStatus_87_000020);
        }
        /// <summary>
        /// Adds two gender checks, keyed 000020 and 000023.
        /// </summary>
        private void Gender(IEdits parent)
        {
            Subscribe(parent, "7_000020", edits => edits.Gender_7_000020);
            Subscribe(parent, "7_000023", edits => edits.Gender_7_000023);
        }
        /// <summary>
        /// Adds 50 edits in this order: three birth-date checks, informal support, date of onset,
        /// the 21 items from SubscribeFIM_1610, two sets of six cognitive items, general health
        /// status 70A and the eleven items 75A to 75K. The nested group calls add their edits at
        /// their place in this sequence.
        /// </summary>
        private void BirthDate(IEdits parent)
        {
            Subscribe(parent, "8_000040", edits => edits.BirthDate_8_000040);
            Subscribe(parent, "8_000460", edits => edits.BirthDate_8_000460);
            Subscribe(parent, "8_000470", edits => edits.BirthDate_8_000470);
            Subscribe(parent, "16_001590", edits => edits.InformalSupport_16_001590);
            Subscribe(parent, "39_001040", edits => edits.DateOfOnset_39_001040);
            SubscribeFIM_1610(parent);
            Subscribe_CIHI_CognitiveItems_001052(parent);
            Subscribe_CIHI_CognitiveItems_001610(parent);
            Subscribe(parent, "70A_001421", edits => edits.GeneralHealthStatusA_70A_001421);
            Subscribe_75a_75k_001589(parent);
        }
        /// <summary>
        /// Adds one edit for the estimated-birthdate flag.
        /// </summary>
        private void BirthDateEstimated(IEdits parent)
        {
            Subscribe(parent, "9_000020", edits => edits.BirthdateIsEstimated_9_000020);
        }

        private void LanguageISO(IEdits parent)
        {

        }

        /// <summary>
        /// Adds two country-of-residence checks, plus the 001440 postal-code check and the 001550
        /// province check. This way a change to the country also runs those dependent checks.
        /// </summary>
        private void ResidenceCountry(IEdits parent)
        {
            Subscribe(parent, "11A_000020", edits => edits.CountryOfResidence_11A_000020);
            Subscribe(parent, "11A_000490", edits => edits.CountryOfResidence_11A_000490);

            Subscribe(parent, "11B_001440", edits => edits.PostalCode_11B_001440);
            Subscribe(parent, "11C_001550", edits => edits.ProvinceOfResidence_11C_001550);

        }
        /// <summary>
        /// Adds three postal-code checks and the 11A_000490 country check, which ResidenceCountry
        /// also includes.
        /// </summary>
        private void PostalCode(IEdits parent)
        {
            Subscribe(parent, "11A_000490", edits => edits.CountryOfResidence_11A_000490);
            Subscribe(parent, "11B_000500", edits => edits.PostalCode_11B_000500);
            Subscribe(parent, "11B_001440", edits => edits.PostalCode_11B_001440);
            Subscribe(parent, "11B_001600", edits => edits.PostalCode_11B_001600);
        }

        /// <summary>
        /// Adds three province-of-residence checks and the 11B_001600 postal-code check, which
        /// PostalCode also includes.
        /// </summary>
        private void Province(IEdits parent)
        {
            Subscribe(parent, "11B_001600", edits => edits.PostalCode_11B_001600);
            Subscribe(parent, "11C_000023", edits => edits.ProvinceOfResidence_11C_000023);
            Subscribe(parent, "11C_000660", edits => edits.ProvinceOfResidence_11C_000660);
            Subscribe(parent, "11C_001550", edits => edits.ProvinceOfResidence_11C_001550);
        }

        private void ResidenceCode(IEdits parent)
        {

        }

        /// <summary>
        /// Adds the two pre-hospital living checks, keyed 000020 and 000530.
        /// </summary>
        private void LivingSettingA(IEdits parent)
        {
            Subscribe(parent, "14_000020", edits => edits.PreHospitalLiving_14_000020);
            Subscribe(parent, "14_000530", edits => edits.PreHospitalLiving_14_000530);
        }
        /// <summary>
        /// Adds four post-discharge living checks, then a living-arrangements check keyed 13ai.
        /// That key has no numeric suffix, unlike every other key subscribed in these groups.
        /// </summary>
        private void LivingSettingD(IEdits parent)
        {
            Subscribe(parent, "15_000020", edits => edits.PostDischarge_15_000020);
            Subscribe(parent, "15_000530", edits => edits.PostDischarge_15_000530);
            Subscribe(parent, "15_001750", edits => edits.PostDischarge_15_001750);
            Subscribe(parent, "15_001760", edits => edits.PostDischarge_15_001760);
            Subscribe(parent, "13ai", edits => edits.PostDischargeLivingArrangements_13ai);
        }
    }
}
