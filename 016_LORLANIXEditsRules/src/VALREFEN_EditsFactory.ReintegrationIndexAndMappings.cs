/*
 * Groups rule registrations for assessment items and indexes them by FK-prefixed rule key, so a
 * caller can pick the registration routine for a key. Each item method takes the parent IEdits and
 * calls Subscribe once per code string. Each call pairs the code with a lambda that selects the
 * member whose name ends in that same code, and passes false. GetEditMethodMappings builds a fresh
 * dictionary from rule keys to these and other methods of the partial class, each held as an
 * Action<IEdits>. A caller looks up a key, then invokes the action with the parent, which makes
 * that item's Subscribe calls; this part holds no fields or state between calls.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    #region Products

    public partial class VALREFEN_EditsFactory : IEditsFactory
    {
        #region VALREFEN Items

        /// <summary>
        /// Registers three codes against the parent, one Subscribe call each, always with false as
        /// the last argument. The first two are 70A codes and the third is a 70B code; each
        /// selector names the member carrying the same code in its name.
        /// </summary>
        private void HealthStatRespondent(IEdits parent)
        {
            // The selector is a lambda, so the member is not read here at registration; it is read
            // only if and when the lambda is later invoked with an edits object.
            Subscribe(parent, "70A_000020", edits => edits.GeneralHealthStatusA_70A_000020, false);
            Subscribe(parent, "70A_001421", edits => edits.GeneralHealthStatusA_70A_001421, false);
            Subscribe(parent, "70B_001420", edits => edits.GeneralHealthStatusA_70B_001420, false);
        }

        /// <summary>
        /// Registers the three 70B codes reached through rule key FK101863, following the same
        /// code-to-member pairing as HealthStatRespondent.
        /// </summary>
        private void HealthStatus(IEdits parent)
        {
            Subscribe(parent, "70B_000020", edits => edits.GeneralHealthStatusA_70B_000020, false);
            // Here the code 70B_001421 selects the member with the B letter,
            // GeneralHealthStatusB_70B_001421, while the other two calls in this method select A
            // members.
            Subscribe(parent, "70B_001421", edits => edits.GeneralHealthStatusB_70B_001421, false);
            Subscribe(parent, "70B_001420", edits => edits.GeneralHealthStatusA_70B_001420, false);
        }

        /// <summary>
        /// Each of the eleven 75-series methods from here down to LifeEvents makes exactly two
        /// calls: one with suffix 000020 and one with suffix 001589, under a shared prefix 75A
        /// through 75K.
        /// </summary>
        private void LivingQuarters(IEdits parent)
        {
            // Worked example of the naming rule: prefix 75A with suffix 000020 selects
            // LivingQuarters_75A_000020. Keep the string and the member name's suffix matched when
            // editing, since nothing here checks that they agree.
            Subscribe(parent, "75A_000020", edits => edits.LivingQuarters_75A_000020, false);
            Subscribe(parent, "75A_001589", edits => edits.LivingQuarters_75A_001589, false);
        }

        /// <summary>
        /// Uses prefix 75B; reached through rule key FK101903.
        /// </summary>
        private void Community(IEdits parent)
        {
            Subscribe(parent, "75B_000020", edits => edits.Community_75B_000020, false);
            Subscribe(parent, "75B_001589", edits => edits.Community_75B_001589, false);
        }

        /// <summary>
        /// Uses prefix 75C; reached through rule key FK101904.
        /// </summary>
        private void TownTrips(IEdits parent)
        {
            Subscribe(parent, "75C_000020", edits => edits.TownTrips_75C_000020, false);
            Subscribe(parent, "75C_001589", edits => edits.TownTrips_75C_001589, false);
        }

        /// <summary>
        /// Uses prefix 75D; reached through rule key FK101905.
        /// </summary>
        private void SelfCare(IEdits parent)
        {
            Subscribe(parent, "75D_000020", edits => edits.SelfCare_75D_000020, false);
            Subscribe(parent, "75D_001589", edits => edits.SelfCare_75D_001589, false);
        }

        /// <summary>
        /// Uses prefix 75E; reached through rule key FK101906.
        /// </summary>
        private void WorkActivity(IEdits parent)
        {
            Subscribe(parent, "75E_000020", edits => edits.WorkActivity_75E_000020, false);
            Subscribe(parent, "75E_001589", edits => edits.WorkActivity_75E_001589, false);
        }

        /// <summary>
        /// Uses prefix 75F; reached through rule key FK101907.
        /// </summary>
        private void Recreational(IEdits parent)
        {
            Subscribe(parent, "75F_000020", edits => edits.Recreational_75F_000020, false);
            Subscribe(parent, "75F_001589", edits => edits.Recreational_75F_001589, false);
        }

        /// <summary>
        /// Uses prefix 75G; reached through rule key FK101908.
        /// </summary>
        private void SocialActivity(IEdits parent)
        {
            Subscribe(parent, "75G_000020", edits => edits.SocialActivity_75G_000020, false);
            Subscribe(parent, "75G_001589", edits => edits.SocialActivity_75G_001589, false);
        }

        /// <summary>
        /// Uses prefix 75H; reached through rule key FK101909.
        /// </summary>
        private void FamilyRole(IEdits parent)
        {
            Subscribe(parent, "75H_000020", edits => edits.FamilyRole_75H_000020, false);
            Subscribe(parent, "75H_001589", edits => edits.FamilyRole_75H_001589, false);
        }

        /// <summary>
        /// Uses prefix 75I; reached through rule key FK101910.
        /// </summary>
        private void PersonalRelation(IEdits parent)
        {
            Subscribe(parent, "75I_000020", edits => edits.PersonalRelation_75I_000020, false);
            Subscribe(parent, "75I_001589", edits => edits.PersonalRelation_75I_001589, false);
        }

        /// <summary>
        /// Uses prefix 75J; reached through rule key FK101911.
        /// </summary>
        private void PersonalComfort(IEdits parent)
        {
            Subscribe(parent, "75J_000020", edits => edits.PersonalComfort_75J_000020, false);
            Subscribe(parent, "75J_001589", edits => edits.PersonalComfort_75J_001589, false);
        }

        /// <summary>
        /// Uses prefix 75K, the last letter in the 75 series; reached through rule key FK101912.
        /// </summary>
        private void LifeEvents(IEdits parent)
        {
            Subscribe(parent, "75K_000020", edits => edits.LifeEvents_75K_000020, false);
            Subscribe(parent, "75K_001589", edits => edits.LifeEvents_75K_001589, false);
        }

        /// <summary>
        /// Registers the A and B codes with suffix 000010, reached through rule key FK102004.
        /// Unlike the health and 75-series methods, the member names here do not share a common
        /// stem: ProjectCode takes the A code and ProjectData the B code.
        /// </summary>
        private void ProjectNumber(IEdits parent)
        {
            Subscribe(parent, "A_000010", edits => edits.ProjectCode_A_000010, false);
            Subscribe(parent, "B_000010", edits => edits.ProjectData_B_000010, false);
        }
        
        /// <summary>
        /// Issues the same two Subscribe calls, with the same codes and selectors, as
        /// ProjectNumber. Rule key FK102006 maps here and FK102004 maps there, so both keys lead to
        /// identical registrations.
        /// </summary>
        private void DataField1(IEdits parent)
        {
            Subscribe(parent, "A_000010", edits => edits.ProjectCode_A_000010, false);
            Subscribe(parent, "B_000010", edits => edits.ProjectData_B_000010, false);
        }

        #endregion

        #region Mapping

        /// <summary>
        /// Builds a new dictionary on every call, so each caller gets its own table and changes to
        /// one copy do not reach another. Keys use the default string comparer, which is ordinal
        /// and case-sensitive, so "fk101902" would not match "FK101902". The collection initializer
        /// calls Add for each entry, so a repeated key would throw ArgumentException on every call
        /// instead of overwriting. Each value is a method group converted to Action&lt;IEdits&gt;,
        /// so any method added must take one IEdits and return void.
        /// </summary>
        private Dictionary<string, Action<IEdits>> GetEditMethodMappings()
        {
            // Example: looking up "FK101902" yields LivingQuarters, and invoking it with a parent
            // makes the two 75A Subscribe calls. A key not in this table makes the indexer throw
            // KeyNotFoundException, while TryGetValue returns false. Entries are listed in
            // ascending key order, but that order is only for reading; a Dictionary lookup does
            // not depend on it.
            return new Dictionary<string, Action<IEdits>>
            {
                /**Mapped Rules***/
                { "FK100006", LinkID },
                { "FK100007", VisitDate },
                { "FK100008", VisitTime },
                { "FK100104", InstitutionNumber },
                { "FK100105", AssessmentType },
                { "FK100107", ChartNumber },
                { "FK100108", FixChartNumber },
                { "FK100109", VolumeID },
                { "FK100110", HealthCareNumber },
                { "FK100112", HCNProvince },
                { "FK100206", AboriginalStatus },
                { "FK100207", Gender },
                { "FK100208", BirthDate },
                { "FK100209", BirthDateEstimated },
                { "FK100210", LanguageISO },
                { "FK100211", ResidenceCountry },
                { "FK100212", PostalCode },
                { "FK100213", Province },
                { "FK100214", ResidenceCode },
                { "FK100215", LivingSettingA },
                { "FK100216", LivingSettingD },
                { "FK100217", LivingSettingF },
                { "FK100219", InformalSupport },
                { "FK100311", LivingSpouseA },
                { "FK100312", LivingFamilyA },
                { "FK100313", LivingUnPaidA },
                { "FK100314", LivingPaidA },
                { "FK100315", LivingAloneA },
                { "FK100316", LivingHospitalA },
                { "FK100317", LivingOtherA },
                { "FK100411", LivingSpouseD },
                { "FK100412", LivingFamilyD },
                { "FK100413", LivingUnPaidD },
                { "FK100414", LivingPaidD },
                { "FK100415", LivingAloneD },
                { "FK100416", LivingHospitalD },
                { "FK100417", LivingOtherD },
                { "FK100418", LivingTempD },
                { "FK100419", LivingAcuteD },
                { "FK100511", LivingSpouseF },
                { "FK100512", LivingFamilyF },
                { "FK100513", LivingUnPaidF },
                { "FK100514", LivingPaidF },
                { "FK100515", LivingAloneF },
                { "FK100516", LivingHospitalF },
                { "FK100517", LivingOtherF },
                { "FK100611", PaidFullTimeA },
                { "FK100612", PaidPartTimeA },
                { "FK100613", PaidAdjustedA },
                { "FK100614", UnPaidFullTimeA },
                { "FK100615", UnPaidPartTimeA },
                { "FK100616", UnPaidAdjustedA },
                { "FK100617", StudentFullTimeA },
                { "FK100618", StudentPartTimeA },
                { "FK100619", StudentAdjustedA },
                { "FK100620", UnEmployedA },
                { "FK100621", RetiredAgeA },
                { "FK100622", RetiredDisableA },
                { "FK100623", VocationNoneA },
                { "FK100711", PaidFullTimeD },
                { "FK100712", PaidPartTimeD },
                { "FK100713", PaidAdjustedD },
                { "FK100714", UnPaidFullTimeD },
                { "FK100715", UnPaidPartTimeD },
                { "FK100716", UnPaidAdjustedD },
                { "FK100717", StudentFullTimeD },
                { "FK100718", StudentPartTimeD },
                { "FK100719", StudentAdjustedD },
                { "FK100720", UnEmployedD },
                { "FK100721", RetiredAgeD },
                { "FK100722", RetiredDisableD },
                { "FK100723", VocationNoneD },
                { "FK100811", PaidFullTimeF },
                { "FK100812", PaidPartTimeF },
                { "FK100813", PaidAdjustedF },
                { "FK100814", UnPaidFullTimeF },
                { "FK100815", UnPaidPartTimeF },
                { "FK100816", UnPaidAdjustedF },
                { "FK100817", StudentFullTimeF },
                { "FK100818", StudentPartTimeF },
                { "FK100819", StudentAdjustedF },
                { "FK100820", UnEmployedF },
                { "FK100821", RetiredAgeF },
                { "FK100822", RetiredDisableF },
                { "FK100823", VocationNoneF },
                { "FK100902", AdmitClass },
                { "FK100903", ReAdmit },
                { "FK100904", PlanReAdmit },
                { "FK100905", DischargeDate },
                { "FK100906", ReadyAdmitKnown },
                { "FK100907", ReadyAdmitDate },
                { "FK100908", AdmitDate },
                { "FK100909", ReferredFrom },
                { "FK100910", ReferralProvince },
                { "FK100911", InstitutionFrom },
                { "FK100912", DateReadyDischarge },
                { "FK100913", PrimaryReasonWaiting },
                { "FK100914", SecondaryReasonWaiting },
                { "FK100915", DischReason },
                { "FK100916", ReferredTo },
                { "FK100917", ReferredProvince },
                { "FK100918", InstitutionTo },
                { "FK100919", FollowUpDate },
                { "FK100920", HospDischarge },
                { "FK100921", HospDays },
                { "FK100922", RespondentType },
                { "FK100923", TherapyDateA },
                { "FK100924", TherapyDateD },
                { "FK100925", LOSDays },
                { "FK101021", RP_ProvincePlan },
                { "FK101022", RP_PELRARO_WSIB },
                { "FK101023", RP_OtherProvince },
                { "FK101024", RP_Fed_DVA },
                { "FK101025", RP_Fed_FNIHB },
                { "FK101026", RP_Fed_Other },
                { "FK101027", RP_CanadaSelf },
                { "FK101028", RP_CanadaInsure },
                { "FK101029", RP_OtherSelf },
                { "FK101030", RP_ProvinceDefinition },
                { "FK101104", ServInterStartDate },
                { "FK101105", ServInterReturnDate },
                { "FK101106", ServInterReason },
                { "FK101107", ServInterTransfer },
                { "FK101205", ProviderNumber },
                { "FK101206", ProviderService },
                { "FK101302", TherapyTimeOT },
                { "FK101303", TherapyTimePT },
                { "FK101304", TherapyTimeSLP },
                { "FK101305", TherapyTimeOTA },
                { "FK101306", TherapyTimePTA },
                { "FK101307", TherapyTimeCDA },
                { "FK101402", ClientGroup },
                { "FK101403", ASIAScale },
                { "FK101404", DateOnset },
                { "FK101405", Height },
                { "FK101406", Weight },
                { "FK101504", DiagCode },
                { "FK101505", DiagType },
                { "FK101610", IntervCode },
                { "FK101811", Eating },
                { "FK101812", Grooming },
                { "FK101813", Bathing },
                { "FK101814", DressUpper },
                { "FK101815", DressLower },
                { "FK101816", Toileting },
                { "FK101821", Bladder },
                { "FK101822", Bowel },
                { "FK101826", BedTransfer },
                { "FK101827", ToiletTransfer },
                { "FK101828", ShowerTransfer },
                { "FK101831", Walk },
                { "FK101832", WalkMode },
                { "FK101833", Stairs },
                { "FK101836", Comprehension },
                { "FK101837", ComprehensionMode },
                { "FK101838", Expression },
                { "FK101839", ExpressionMode },
                { "FK101841", SocialInteract },
                { "FK101842", ProblemSolve },
                { "FK101843", Memory },
                { "FK101846", PainPresence },
                { "FK101847", PainIntensity },
                { "FK101848", PainImpact },
                { "FK101851", MealPreparation },
                { "FK101852", HouseWorkLight },
                { "FK101853", HouseWorkHeavy },
                { "FK101854", ImpairmentPresence },
                { "FK101855", GlassHear },
                { "FK101856", VerbalCom },
                { "FK101857", WrittenCom },
                { "FK101858", AuditoryCom },
                { "FK101859", ReadingCom },
                { "FK101860", FinanceManage },
                { "FK101861", Orientation },
                { "FK101862", HealthStatRespondent },
                { "FK101863", HealthStatus },
                { "FK101902", LivingQuarters },
                { "FK101903", Community },
                { "FK101904", TownTrips },
                { "FK101905", SelfCare },
                { "FK101906", WorkActivity },
                { "FK101907", Recreational },
                { "FK101908", SocialActivity },
                { "FK101909", FamilyRole },
                { "FK101910", PersonalRelation },
                { "FK101911", PersonalComfort },
                { "FK101912", LifeEvents },
                { "FK102004", ProjectNumber },
                { "FK102006", DataField1 },
            };
        }

        #endregion
    }

    #endregion
}
