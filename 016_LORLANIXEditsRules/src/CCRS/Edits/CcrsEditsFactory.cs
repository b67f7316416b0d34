/*
 * Builds, on request, a group of validation edits for one field, chosen by a field key string. The
 * constructor builds the field-to-method lookup once. Create then makes a fresh cEdits, finds the
 * group method for the key and runs it on that instance. Each group method calls Subscribe once
 * per rule, and Subscribe wraps the message key and getter in a CcrsEdit tied to the shared module
 * and includes it in the group. A key with no entry gets a do-nothing method, so the caller
 * receives an empty group rather than an error.
 */
using System;
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules.CCRS.Edits
{
    public partial class CcrsEditsFactory : IEditsFactory
    {
        /// <summary>
        /// Shared by every CcrsEdit this factory creates, because Subscribe passes the same
        /// instance to each one.
        /// </summary>
        private readonly IModule module;
        /// <summary>
        /// Maps a field key to the group method that fills an edits instance for that field; it is
        /// assigned once in the constructor and only read afterwards.
        /// </summary>
        private readonly Dictionary<string, Action<IEdits>> editMethodMappings;

        public CcrsEditsFactory(IModule module)
        {
            this.module = module;
            // Built once per factory, so each Create call is a lookup rather than a rebuild of the
            // table.
            editMethodMappings = GetEditMethodMappings();
        }

        /// <summary>
        /// Returns a new instance on every call, even for the same key, so callers never share a
        /// group; for an unknown key the result has nothing included.
        /// </summary>
        public IEdits Create(string fieldKey)
        {
            var iEditsInstance = new cEdits();

            // The group method fills the instance in place through Include, which is why the
            // instance is created first and returned only after this call.
            GetCreateEditsGroupMethod(fieldKey)(iEditsInstance);

            return iEditsInstance;
        }

        /// <summary>
        /// Falls back to an empty lambda so Create never has to check for a missing method; a null
        /// fieldKey still throws ArgumentNullException from Dictionary.TryGetValue.
        /// </summary>
        private Action<IEdits> GetCreateEditsGroupMethod(string fieldKey)
        {
            if (!editMethodMappings.TryGetValue(fieldKey, out var method))
            {
                // The parameter is ignored, so for example Create("NoSuchField") returns a cEdits
                // with zero edits included.
                method = (Edits) => { };
            }

            return method;
        }

        /// <summary>
        /// Each call creates one new CcrsEdit and adds it to parent, so a message key listed in
        /// several groups yields a separate edit object in each group built. The getter is not
        /// invoked here; it travels with the message key into the CcrsEdit. No call in this file
        /// passes externalOccurrence, so every edit built here gets false.
        /// </summary>
        private void Subscribe
        (IEdits parent, string messageKey, EditMethodGetterDelegate editMethodGetter, bool externalOccurrence = false)
        {
            IEdit iEdit = new CcrsEdit(module, messageKey, editMethodGetter, externalOccurrence);
            // Edits are included in the same order as the group method's Subscribe calls.
            parent.Include(iEdit);
        }

        /// <summary>
        /// Subscribes nothing; a key mapped to this or any other empty group method produces the
        /// same empty result as an unknown key.
        /// </summary>
        private void Behavioural(IEdits parent)
        {
        }

        /// <summary>
        /// Shares the I2f, J1c, J1h, J1j and J1o rules with VisitDate, so each of the two field
        /// keys yields its own copies of those five edits.
        /// </summary>
        private void LinkID(IEdits parent)
        {
            Subscribe(parent, "CorrespondAssessCCRS", edits => edits.CorrespondingAssessmentInValid_CCRS);
            Subscribe(parent, "AB1_C1294", edits => edits.AdmissionReEntryDate_AB1_C1294);
            Subscribe(parent, "AB1_C1362", edits => edits.AdmissionReEntryDate_AB1_C1362);
            Subscribe(parent, "AA7_C1339", edits => edits.AdmissionType_AA7_C1339);
            Subscribe(parent, "A3_C1270", edits => edits.AssessmentReferenceDate_C1270);
            Subscribe(parent, "I2f_C1387", edits => edits.Pneumonia_I2f_C1387);
            Subscribe(parent, "J1c_C1388", edits => edits.Dehydrated_J1c_C1388);
            Subscribe(parent, "J1h_C1389", edits => edits.Fever_J1h_C1389);
            Subscribe(parent, "J1j_C1390", edits => edits.InternalBleeding_J1j_C1390);
            Subscribe(parent, "J1o_C1391", edits => edits.Vomiting_J1o_C1391);
            Subscribe(parent, "R4_C1330", edits => edits.DischargeDate_R4_C1330);
        }

        /// <summary>
        /// Overlaps LinkID in five rules but adds ProgramType_AB1_C1357 in place of LinkID's
        /// admission, assessment, discharge and corresponding-assessment rules.
        /// </summary>
        private void VisitDate(IEdits parent)
        {
            Subscribe(parent, "AB1_C1357", edits => edits.ProgramType_AB1_C1357);
            Subscribe(parent, "I2f_C1387", edits => edits.Pneumonia_I2f_C1387);
            Subscribe(parent, "J1c_C1388", edits => edits.Dehydrated_J1c_C1388);
            Subscribe(parent, "J1h_C1389", edits => edits.Fever_J1h_C1389);
            Subscribe(parent, "J1j_C1390", edits => edits.InternalBleeding_J1j_C1390);
            Subscribe(parent, "J1o_C1391", edits => edits.Vomiting_J1o_C1391);
        }

        private void VisitTime(IEdits parent)
        {
        }

        private void Y2(IEdits parent)
        {
        }

        private void AA1(IEdits parent)
        {
        }

        /// <summary>
        /// Gender_AA2_C1202 is also subscribed in AssessmentType_AD, so both field keys bring in
        /// that rule.
        /// </summary>
        private void Gender(IEdits parent)
        {
            Subscribe(parent, "AA2_C1202", edits => edits.Gender_AA2_C1202);
            Subscribe(parent, "H3c_C1304", edits => edits.ExternalCatheter_H3c_C1304);
        }

        /// <summary>
        /// Message key and getter are paired here, not derived from each other: the key "AA2_C1203"
        /// goes with BirthDate_AA3a_C1203, and the key string is what CcrsEdit receives.
        /// </summary>
        private void BirthDate(IEdits parent)
        {
            Subscribe(parent, "AA3a_C1001", edits => edits.BirthDate_AA3a_C1001);
            Subscribe(parent, "AA3a_C1002", edits => edits.BirthDate_AA3a_C1002);
            Subscribe(parent, "AA2_C1203", edits => edits.BirthDate_AA3a_C1203);
            Subscribe(parent, "AA3b_C1204", edits => edits.EstimatedBirthDate_AA3b_C1204);
            Subscribe(parent, "K2a_C1005", edits => edits.Height_K2a_C1005);
            Subscribe(parent, "K2a_C1006", edits => edits.Height_K2a_C1006);
            Subscribe(parent, "K2b_C1009", edits => edits.Weight_K2b_C1009);
        }

        private void BirthDateEstimated(IEdits parent)
        {
        }

        private void AA4a(IEdits parent)
        {
        }

        private void AA4b(IEdits parent)
        {
        }

        private void AA4c(IEdits parent)
        {
        }

        /// <summary>
        /// Lists the per-province health card rules, the C1059 issuing-province rule and the
        /// private-pay flag; HCNProvince repeats all of these in its own list, so a change to one
        /// list is not carried into the other.
        /// </summary>
        private void HealthCareNumber(IEdits parent)
        {
            Subscribe(parent, "AA5a_C1045_AB", edits => edits.HealthCardNumber_AA5a_C1045_AB);
            Subscribe(parent, "AA5a_C1046_BC", edits => edits.HealthCardNumber_AA5a_C1046_BC);
            Subscribe(parent, "AA5a_C1047_MB", edits => edits.HealthCardNumber_AA5a_C1047_MB);
            Subscribe(parent, "AA5a_C1048_NB", edits => edits.HealthCardNumber_AA5a_C1048_NB);
            Subscribe(parent, "AA5a_C1049_NL", edits => edits.HealthCardNumber_AA5a_C1049_NL);
            Subscribe(parent, "AA5a_C1050_NS", edits => edits.HealthCardNumber_AA5a_C1050_NS);
            Subscribe(parent, "AA5a_C1051_NT", edits => edits.HealthCardNumber_AA5a_C1051_NT);
            Subscribe(parent, "AA5a_C1052_NU", edits => edits.HealthCardNumber_AA5a_C1052_NU);
            Subscribe(parent, "AA5a_C1053_ON", edits => edits.HealthCardNumber_AA5a_C1053_ON);
            Subscribe(parent, "AA5a_C1054_PE", edits => edits.HealthCardNumber_AA5a_C1054_PE);
            Subscribe(parent, "AA5a_C1055_QC", edits => edits.HealthCardNumber_AA5a_C1055_QC);
            Subscribe(parent, "AA5a_C1056_SK", edits => edits.HealthCardNumber_AA5a_C1056_SK);
            Subscribe(parent, "AA5a_C1057_YT", edits => edits.HealthCardNumber_AA5a_C1057_YT);
            Subscribe(parent, "AA5a_C1058_99", edits => edits.HealthCardNumber_AA5a_C1058);
            Subscribe(parent, "AA5a_C1205", edits => edits.HealthCardNumber_AA5a_C1205);
            Subscribe(parent, "AA5a_C1218", edits => edits.HealthCardNumber_AA5a_C1218);
            Subscribe(parent, "AA5b_C1059", edits => edits.ProvinceIssuingHCN_AA5b_C1059);
            Subscribe(parent, "Flag_C1265", edits => edits.PrivatePayResidentFlag_C1265);
        }

        private void HCNVersion(IEdits parent)
        {
        }

        /// <summary>
        /// Holds the same rules as HealthCareNumber plus the AA5b_C1206 and AA5b_C1218
        /// issuing-province rules, which AssessmentType_AD also subscribes.
        /// </summary>
        private void HCNProvince(IEdits parent)
        {
            Subscribe(parent, "AA5a_C1045_AB", edits => edits.HealthCardNumber_AA5a_C1045_AB);
            Subscribe(parent, "AA5a_C1046_BC", edits => edits.HealthCardNumber_AA5a_C1046_BC);
            Subscribe(parent, "AA5a_C1047_MB", edits => edits.HealthCardNumber_AA5a_C1047_MB);
            Subscribe(parent, "AA5a_C1048_NB", edits => edits.HealthCardNumber_AA5a_C1048_NB);
            Subscribe(parent, "AA5a_C1049_NL", edits => edits.HealthCardNumber_AA5a_C1049_NL);
            Subscribe(parent, "AA5a_C1050_NS", edits => edits.HealthCardNumber_AA5a_C1050_NS);
            Subscribe(parent, "AA5a_C1051_NT", edits => edits.HealthCardNumber_AA5a_C1051_NT);
            Subscribe(parent, "AA5a_C1052_NU", edits => edits.HealthCardNumber_AA5a_C1052_NU);
            Subscribe(parent, "AA5a_C1053_ON", edits => edits.HealthCardNumber_AA5a_C1053_ON);
            Subscribe(parent, "AA5a_C1054_PE", edits => edits.HealthCardNumber_AA5a_C1054_PE);
            Subscribe(parent, "AA5a_C1055_QC", edits => edits.HealthCardNumber_AA5a_C1055_QC);
            Subscribe(parent, "AA5a_C1056_SK", edits => edits.HealthCardNumber_AA5a_C1056_SK);
            Subscribe(parent, "AA5a_C1057_YT", edits => edits.HealthCardNumber_AA5a_C1057_YT);
            Subscribe(parent, "AA5a_C1058_99", edits => edits.HealthCardNumber_AA5a_C1058);
            Subscribe(parent, "AA5a_C1205", edits => edits.HealthCardNumber_AA5a_C1205);
            Subscribe(parent, "AA5a_C1218", edits => edits.HealthCardNumber_AA5a_C1218);
            Subscribe(parent, "AA5b_C1059", edits => edits.ProvinceIssuingHCN_AA5b_C1059);
            Subscribe(parent, "AA5b_C1206", edits => edits.ProvinceIssuingHCN_AA5b_C1206);
            // "AA5b_C1218" is a different key from "AA5a_C1218" above and is paired with a
            // different getter, so both edits are included.
            Subscribe(parent, "AA5b_C1218", edits => edits.ProvinceIssuingHCN_AA5b_C1218);
            Subscribe(parent, "Flag_C1265", edits => edits.PrivatePayResidentFlag_C1265);
        }

        /// <summary>
        /// Shares the two AdmissionReEntryDate rules with LinkID but uses the C1403 and C1404
        /// assessment and discharge rules where LinkID uses C1270 and C1330.
        /// </summary>
        private void InstitutionNumber(IEdits parent)
        {
            Subscribe(parent, "AB1_C1294", edits => edits.AdmissionReEntryDate_AB1_C1294);
            Subscribe(parent, "AB1_C1362", edits => edits.AdmissionReEntryDate_AB1_C1362);
            Subscribe(parent, "A3_C1403", edits => edits.AssessmentReferenceDate_C1403);
            Subscribe(parent, "C1404", edits => edits.DischargeDate_C1404);
        }

        /// <summary>
        /// The largest group in this file; every Create for a key mapped here builds all of these
        /// edits afresh, in the order listed.
        /// </summary>
        private void AssessmentType_AD(IEdits parent)
        {
            Subscribe(parent, "AB1_C1294", edits => edits.AdmissionReEntryDate_AB1_C1294);
            Subscribe(parent, "AA2_C1202", edits => edits.Gender_AA2_C1202);
            Subscribe(parent, "AA2_C1203", edits => edits.BirthDate_AA3a_C1203);
            Subscribe(parent, "AA3b_C1204", edits => edits.EstimatedBirthDate_AA3b_C1204);
            Subscribe(parent, "AA5b_C1206", edits => edits.ProvinceIssuingHCN_AA5b_C1206);
            Subscribe(parent, "AA5b_C1218", edits => edits.ProvinceIssuingHCN_AA5b_C1218);
            Subscribe(parent, "AB2b_C1082", edits => edits.AdmitFrom_AB2b_C1082);
            Subscribe(parent, "A6b_C1000", edits => edits.HealthRegisterNumber_A6b_C1000);
            Subscribe(parent, "AB2b_C1083", edits => edits.AdmitFrom_AB2b_C1083);
            Subscribe(parent, "AB2b_C1296", edits => edits.AdmitFrom_AB2b_C1296);
            Subscribe(parent, "AB3_C1084", edits => edits.LivedAlone_AB3_C1084);
            Subscribe(parent, "AB3_C1207", edits => edits.LivedAlone_AB3_C1207);
            Subscribe(parent, "AB4_C1060", edits => edits.PostalCode_AB4_C1060);
            Subscribe(parent, "AB4_C1208", edits => edits.PostalCode_AB4_C1208);
            Subscribe(parent, "AB4_C1383", edits => edits.PostalCode_AB4_C1383);
            Subscribe(parent, "AB5a_C1209", edits => edits.PriorStay_AB5a_C1209);
            Subscribe(parent, "AB5b_C1210", edits => edits.LevelCare_AB5b_C1210);
            Subscribe(parent, "AB5c_C1211", edits => edits.LevelCare_AB5c_C1211);
            Subscribe(parent, "AB5d_C1212", edits => edits.PsychiatricFacility_AB5d_C1212);
            Subscribe(parent, "AB5e_C1213", edits => edits.PriorStayInDevelopmentalDisabilityFacility_AB5e_C1213);
            Subscribe(parent, "AB7_C1214", edits => edits.Education_AB7_C1214);
            Subscribe(parent, "AB8_C1215", edits => edits.PrimaryLanguage_AB8_C1215);
            Subscribe(parent, "AB8_C1297", edits => edits.PrimaryLanguage_AB8_C1297);
            Subscribe(parent, "AB9_C1216", edits => edits.MentalHealth_AB9_C1216);
            Subscribe(parent, "AB10a_C1217", edits => edits.DevelopDisability_AB10a_C1217);
            Subscribe(parent, "AB10b_C1066", edits => edits.ResidentHasDevelopmentalDisabilities_AB10a_C1066);
            Subscribe(parent, "AB10b_C1072", edits => edits.DownSyndrome_AB10b_C1072);
            Subscribe(parent, "AB10c_C1074", edits => edits.Autism_AB10c_C1074);
            Subscribe(parent, "AB10d_C1076", edits => edits.Epilepsy_AB10d_C1076);
            Subscribe(parent, "AB10e_C1078", edits => edits.Other_AB10e_C1078);
            Subscribe(parent, "AB10f_C1080", edits => edits.None_AB10f_C1080);
            Subscribe(parent, "AC1a_C1241", edits => edits.StaysUpLate_AC1a_C1241);
            Subscribe(parent, "AC1b_C1242", edits => edits.NapsRegularly_AC1b_C1242);
            Subscribe(parent, "AC1c_C1243", edits => edits.GoesOut_AC1c_C1243);
            Subscribe(parent, "AC1d_C1244", edits => edits.StaysBusyWithHobbies_AC1d_C1244);
            Subscribe(parent, "AC1e_C1245", edits => edits.SpendsMostTimeWatchinTV_AC1e_C1245);
            Subscribe(parent, "AC1f_C1246", edits => edits.MovesIndependentlyIndoors_AC1f_C1246);
            Subscribe(parent, "AC1g_C1247", edits => edits.UsesTobaccoDaily_AC1g_C1247);
            Subscribe(parent, "AC1i_C1248", edits => edits.DistinctFoodPreferences_AC1i_C1248);
            Subscribe(parent, "AC1j_C1249", edits => edits.EatsBetweenMeals_AC1j_C1249);
            Subscribe(parent, "AC1k_C1250", edits => edits.UsesAlcoholWeekly_AC1k_C1250);
            Subscribe(parent, "AC1k_C1251", edits => edits.SpendsDayInPJs_AC1m_C1251);
            Subscribe(parent, "AC1n_C1252", edits => edits.WakenToToiletMostNights_AC1n_C1252);
            Subscribe(parent, "AC1o_C1253", edits => edits.IrregularBowelMovement_AC1o_C1253);
            Subscribe(parent, "AC1p_C1254", edits => edits.ShowersForBathing_AC1p_C1254);
            Subscribe(parent, "AC1q_C1255", edits => edits.BathingPM_AC1q_C1255);
            Subscribe(parent, "AC1s_C1256", edits => edits.DailyContactWithFriendsFamily_AC1s_C1256);
            Subscribe(parent, "AC1t_C1257", edits => edits.UsuallyAttendsChurchEtc_AC1t_C1257);
            Subscribe(parent, "AC1u_C1258", edits => edits.FindsStrengthFaith_AC1u_C1258);
            Subscribe(parent, "AC1v_C1259", edits => edits.DailyAnimalCompanionPresence_AC1v_C1259);
            Subscribe(parent, "AC1w_C1260", edits => edits.InvolvedGroupActivities_AC1w_C1260);
            // The private-pay rule C1265 is also subscribed in HealthCareNumber and HCNProvince,
            // so each of those keys gets its own copy.
            Subscribe(parent, "Flag_C1265", edits => edits.PrivatePayResidentFlag_C1265);
            Subscribe(parent, "AB1_C1357", edits => edits.ProgramType_AB1_C1357);
            Subscribe(parent, "AD2_C1298", edits => edits.BedType_AD2_C1298);
            Subscribe(parent, "AD2_C1369", edits => edits.BedType_AD2_C1369);
            Subscribe(parent, "AD3_C1299", edits => edits.Unit_MISFunctionalCentreCode_C1299);
            // The two responsibility-for-payment rules close the list, so they are the last edits
            // included in this group.
            Subscribe(parent, "A7k_C1061", edits => edits.ResponsibilityForPayment_A7k_C1061);
            Subscribe(parent, "A7k_C1062", edits => edits.ResponsibilityForPayment_A7k_C1062);
        }
    }
}
