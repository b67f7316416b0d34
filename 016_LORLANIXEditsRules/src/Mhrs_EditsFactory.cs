/*
 * Builds, for a given field key, an IEdits collection filled with MhrsEdit objects. Create looks
 * the key up in a dictionary of Action<IEdits> that is built once in the constructor, runs the
 * matching action against a fresh cEdits and returns it; a key with no entry yields an empty
 * collection. The per-field methods below fill the collection through Subscribe, which wraps a
 * message key and a deferred method getter into an MhrsEdit bound to the factory's module. Several
 * field methods subscribe the same message key, so one edit rule can be attached to many fields.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class Mhrs_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Passed unchanged into every MhrsEdit that Subscribe creates, so all edits from one
        /// factory share this module.
        /// </summary>
        readonly IModule module;
        /// <summary>
        /// Filled once by GetEditMethodMappings when the factory is constructed and only read
        /// afterwards. Create uses it to route a field key to the method that fills that field's
        /// edits.
        /// </summary>
        readonly Dictionary<string, Action<IEdits>> editMethodMappings;

        /// <summary>
        /// The mapping table is built here rather than on each Create call, so lookups are a single
        /// dictionary probe.
        /// </summary>
        public Mhrs_EditsFactory(IModule module)
        {
            this.module = module;
            this.editMethodMappings = GetEditMethodMappings();
        }

        /// <summary>
        /// Each call returns a new cEdits, so separate calls for the same key never share an edits
        /// collection. For example, a key mapped to ChartNumber gets two MhrsEdit entries, and an
        /// unmapped key gets none.
        /// </summary>
        public IEdits Create(string fieldKey)
        {
            IEdits edits = new cEdits();
            // Never returns null: an unknown key falls back to a no-op action, so the Invoke below
            // is always safe to call.
            Action<IEdits> createEditsGroupMethod = GetCreateEditsGroupMethod(fieldKey);

            // The action adds its edits to the new collection through Subscribe; with the default
            // no-op nothing is added and the collection stays empty.
            createEditsGroupMethod.Invoke(edits);

            return edits;
        }

        /// <summary>
        /// Dictionary.TryGetValue throws ArgumentNullException for a null key, so a null fieldKey
        /// fails here rather than falling back to the default.
        /// </summary>
        Action<IEdits> GetCreateEditsGroupMethod(string fieldKey)
        {
            Action<IEdits> action;
            if (!editMethodMappings.TryGetValue(fieldKey, out action))
            {
                // Default is no action
                action = edits => { };
            }
            // This returns either the stored mapping or a fresh empty lambda; an unmapped key is
            // treated the same as a field whose method subscribes nothing.
            return action;
        }

        /// <summary>
        /// Subscribe to the edit and add an instance of the edit to the parent
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="messageKey">dot notation message key</param>
        /// <param name="editMethodGetter">returns the edit method to execute</param>
        /// <param name="externalOccurrence">true if external occurrence should be logged if error ocuurs during edit method execution.</param>
        void Subscribe(IEdits parent, string messageKey, MhrsEditMethodGetterDelegate editMethodGetter, bool externalOccurrence = false, bool casemix = false, bool raiseEditAlways = false)
        {
            // The getter is stored, not called, so the property it reads on the edits object is
            // only accessed later when MhrsEdit invokes it. The message key is passed separately
            // and need not match the getter's member name.
            IEdit edit = new MhrsEdit(module, messageKey, editMethodGetter, externalOccurrence);
            // Edits are included in the parent in the same order as the Subscribe calls in each
            // field method.
            parent.Include(edit);
        }

        #region RecordID

        /// <summary>
        /// Each field method takes the collection created in Create and adds one MhrsEdit per
        /// Subscribe call; the shape matches the Action&lt;IEdits&gt; values held in
        /// editMethodMappings.
        /// </summary>
        void RecordID(IEdits parent)
        {

            // Each lambda here is a MhrsEditMethodGetterDelegate; its body only runs when the
            // getter is invoked, not at subscription.
            this.Subscribe(parent, "X131_002700", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002700);
            this.Subscribe(parent, "X131_002710", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002710);
            this.Subscribe(parent, "X131_002560", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002560);
            // This key is also subscribed by ModuleType and LinkID, so each of those fields gets
            // its own MhrsEdit instance for the same rule.
            this.Subscribe(parent, "A1_001461", (edits) => edits.AssessmentReferenceDate_A1_001461);
        }
        #endregion

        #region ModuleType

        /// <summary>
        /// This method has the longest subscription list, and many of its keys also appear under
        /// narrower fields such as LinkID, X2 and AssessmentType. A change to a rule's key must be
        /// made in every method that subscribes it.
        /// </summary>
        void ModuleType(IEdits parent)
        {

            this.Subscribe(parent, "CC2f_000502", (edits) => edits.ReasonAdmit_CC2f_000502);
            this.Subscribe(parent, "X140_000901", (edits) => edits.DischToFacility_X140_000901);
            this.Subscribe(parent, "A1_001430", (edits) => edits.AssessmentReferenceDate_A1_001430);
            this.Subscribe(parent, "A1_001461", (edits) => edits.AssessmentReferenceDate_A1_001461);
            this.Subscribe(parent, "A2_000600", (edits) => edits.AssessmentReason_A2_000600);
            this.Subscribe(parent, "A2_000610", (edits) => edits.AssessmentReason_A2_000610);
            this.Subscribe(parent, "X80_001150", (edits) => edits.DischDate_X80_001150);
            this.Subscribe(parent, "A2_001450", (edits) => edits.ReasonAssessment_A2_001450);
            this.Subscribe(parent, "CC2f_001561", (edits) => edits.ReasonAdmit_CC2f_001561);
            this.Subscribe(parent, "A3a_001580", (edits) => edits.AdmitStatus_A3a_001580);
            this.Subscribe(parent, "A3b_001590", (edits) => edits.AssessmentStatus_A3b_001590);
            this.Subscribe(parent, "X80_000851", (edits) => edits.DischDate_X80_000851);
            this.Subscribe(parent, "A2_000111", (edits) => edits.AssessmentReason_A2_000111);

            // Keys here follow the same pattern: the string is the message key and the lambda
            // picks the matching method on the edits object.
            this.Subscribe(parent, "X130_001900", (edits) => edits.DaysAwayBedComb_X130_001900);
            this.Subscribe(parent, "X130_001910", (edits) => edits.DaysAwayBedComb_X130_001910);
            this.Subscribe(parent, "Q1a_Q1v_002870", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870);
            this.Subscribe(parent, "Q1v_002880", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002880);
            this.Subscribe(parent, "Q1v_002890", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002890);
            this.Subscribe(parent, "Q1v_002900", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002900);
            this.Subscribe(parent, "DD6_001550", (edits) => edits.AgeAtFirstHospitalization_DD6_001550);

            this.Subscribe(parent, "X131_002680", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002680);
            this.Subscribe(parent, "X131_002690", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002690);
            this.Subscribe(parent, "X131_002700", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002700);
            this.Subscribe(parent, "X131_002710", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002710);

            this.Subscribe(parent, "X131_002570", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002570);
            this.Subscribe(parent, "X131_002590", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002590);
            this.Subscribe(parent, "X131_002600", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002600);
            this.Subscribe(parent, "X131_002560", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002560);
            this.Subscribe(parent, "Q2a_000401", (edits) => edits.DSM5_CodeA_Q2a_000401);
            this.Subscribe(parent, "A3a_003120", (edits) => edits.StatusAtTimeOfAdmission_A3a_003120);
            this.Subscribe(parent, "A3b_003120", (edits) => edits.StatusAtTimeOfAssessment_A3b_003120);
            this.Subscribe(parent, "X75_001671", (edits) => edits.DaysInAlternativeLevelOfCare_X75_001671);
            this.Subscribe(parent, "X75_001675", (edits) => edits.DaysInAlternativeLevelOfCare_X75_001675);

            this.Subscribe(parent, "X130_20044", (edits) => edits.TotalDaysAwayBed_X130_20044);
            this.Subscribe(parent, "X130_20045", (edits) => edits.TotalDaysAwayBed_X130_20045);
            this.Subscribe(parent, "X160_02700", (edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02700);
            this.Subscribe(parent, "X160_02710", (edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02710);
            this.Subscribe(parent, "A1_000270", (edits) => edits.AssessmentRefDate_A1_000270);
            // This key is also subscribed by ChartNumber.
            this.Subscribe(parent, "X8c_002140", (edits) => edits.DateArrivedOnInpatientUnitFromED_X8c_002140);
        }
        #endregion

        #region ModuleID

        /// <summary>
        /// An empty body means a field routed here gets an empty edits collection from Create, the
        /// same result as an unknown key. The same holds for each of the other empty field methods
        /// below.
        /// </summary>
        void ModuleID(IEdits parent)
        {
        }
        #endregion

        #region ModuleLink

        void ModuleLink(IEdits parent)
        {

        }
        #endregion

        #region HiddenChartNumber

        void HiddenChartNumber(IEdits parent)
        {

        }
        #endregion

        #region LinkID

        /// <summary>
        /// Every key here is also subscribed in ModuleType, so a LinkID edit set is a subset of the
        /// ModuleType edit set.
        /// </summary>
        void LinkID(IEdits parent)
        {

            this.Subscribe(parent, "Q1v_002900", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002900);
            this.Subscribe(parent, "X131_002560", (edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002560);
            this.Subscribe(parent, "X75_001671", (edits) => edits.DaysInAlternativeLevelOfCare_X75_001671);
            this.Subscribe(parent, "X130_20044", (edits) => edits.TotalDaysAwayBed_X130_20044);
            this.Subscribe(parent, "X130_20045", (edits) => edits.TotalDaysAwayBed_X130_20045);
            this.Subscribe(parent, "A1_001430", (edits) => edits.AssessmentReferenceDate_A1_001430);
            this.Subscribe(parent, "A1_001461", (edits) => edits.AssessmentReferenceDate_A1_001461);
        }
        #endregion

        #region VisitDate

        void VisitDate(IEdits parent)
        {

        }
        #endregion

        #region HospitalLink

        void HospitalLink(IEdits parent)
        {

        }
        #endregion

        #region ChartNumber

        /// <summary>
        /// Both of these keys also appear in ModuleType.
        /// </summary>
        void ChartNumber(IEdits parent)
        {
            this.Subscribe(parent, "Q1v_002900", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002900);
            this.Subscribe(parent, "X8c_002140", (edits) => edits.DateArrivedOnInpatientUnitFromED_X8c_002140);
        
        }
        #endregion

        #region VolumeID

        void VolumeID(IEdits parent)
        {

        }
        #endregion

        #region FixChartNumber

        void FixChartNumber(IEdits parent)
        {

        }
        #endregion

        #region AssessmentType

        /// <summary>
        /// Both of these keys are also subscribed by ModuleType and X2.
        /// </summary>
        void AssessmentType(IEdits parent)
        {

            this.Subscribe(parent, "X160_02700", (edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02700);
            this.Subscribe(parent, "X160_02710", (edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02710);
        }
        #endregion

        #region X2

        /// <summary>
        /// The assessment-reason and DSM5 keys here also appear in ModuleType. The X161 to X164
        /// keys are only subscribed here.
        /// </summary>
        void X2(IEdits parent)
        {

            this.Subscribe(parent, "A2_000600", (edits) => edits.AssessmentReason_A2_000600);
            this.Subscribe(parent, "A2_000610", (edits) => edits.AssessmentReason_A2_000610);
            this.Subscribe(parent, "A2_001450", (edits) => edits.ReasonAssessment_A2_001450);
            this.Subscribe(parent, "A2_000111", (edits) => edits.AssessmentReason_A2_000111);
            this.Subscribe(parent, "Q1a_Q1v_002870", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870);
            this.Subscribe(parent, "Q1v_002890", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002890);
            this.Subscribe(parent, "X160_02700", (edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02700);
            this.Subscribe(parent, "X160_02710", (edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02710);
            // The message key carries a suffix (_7) that is absent from the getter's member name;
            // the string is what gets passed to MhrsEdit, so it must be kept exactly as written.
            this.Subscribe(parent, "X161_02720_7", (edits) => edits.LongActingInjectableMedication_X161_02720);
            this.Subscribe(parent, "X162_02740_7", (edits) => edits.TreatmentResistant_X162_02740);
            this.Subscribe(parent, "X163_02760_7", (edits) => edits.TreatmentWithClozapine_X163_02760);
            this.Subscribe(parent, "X164_02780_7", (edits) => edits.CarePlanSent_X164_02780);
            // Same pattern as above, with a _5 suffix on the message key.
            this.Subscribe(parent, "X161_02730_5", (edits) => edits.LongActingInjectableMedication_X161_02730);
            this.Subscribe(parent, "X162_02750_5", (edits) => edits.TreatmentResistant_X162_02750);
            this.Subscribe(parent, "X163_02770_5", (edits) => edits.TreatmentWithClozapine_X163_02770);
            this.Subscribe(parent, "X164_02790_5", (edits) => edits.CarePlanSent_X164_02790);
            // Same pattern as above, with a _q2a suffix on the message key.
            this.Subscribe(parent, "X161_02800_q2a", (edits) => edits.LongActingInjectableMedication_X161_2800);
            this.Subscribe(parent, "X162_02810_q2a", (edits) => edits.TreatmentResistant_X162_02810);
            this.Subscribe(parent, "X163_02820_q2a", (edits) => edits.TreatmentResistant_X163_02820);
            this.Subscribe(parent, "X164_02830_q2a", (edits) => edits.CarePlanSent_X164_02830);
        }
        #endregion

        #region SiteNumber

        void SiteNumber(IEdits parent)
        {

        }
        #endregion

        #region EncounterNumber

        void EncounterNumber(IEdits parent)
        {

        }
        #endregion

        #region MISCode

        void MISCode(IEdits parent)
        {

        }
        #endregion

        #region VisitNurseArea

        void VisitNurseArea(IEdits parent)
        {

        }
        #endregion

        #region AttendingPhysician

        void AttendingPhysician(IEdits parent)
        {

        }
        #endregion

        #region ReferringProvider

        void ReferringProvider(IEdits parent)
        {

        }
        #endregion

        #region SensitivityLevel

        void SensitivityLevel(IEdits parent)
        {

        }
        #endregion

        #region NextAssessmentDate

        void NextAssessmentDate(IEdits parent)
        {

        }
        #endregion

        #region MaternalNewbornChart

        void MaternalNewbornChart(IEdits parent)
        {

        }
        #endregion

        #region LastName

        void LastName(IEdits parent)
        {

        }
        #endregion

        #region FirstName

        void FirstName(IEdits parent)
        {

        }
        #endregion

        #region MiddleName

        void MiddleName(IEdits parent)
        {

        }
        #endregion

        #region MaidenName

        void MaidenName(IEdits parent)
        {

        }
        #endregion

        #region X10

        void X10(IEdits parent)
        {

        }
        #endregion

        #region HCNProvince

        /// <summary>
        /// Both keys here are also subscribed by X4, and AA2_000410 is also subscribed by
        /// HealthCareNumber. Each field therefore builds its own MhrsEdit for these keys.
        /// </summary>
        void HCNProvince(IEdits parent)
        {

            this.Subscribe(parent, "X4_000421", (edits) => edits.HCNStatus_X4_000421);
            this.Subscribe(parent, "AA2_000410", (edits) => edits.HealthCardNumber_AA2_000410);
        }
        #endregion

        #region X4

        /// <summary>
        /// This is the union of the HCNProvince and HealthCareNumber subscriptions plus X4_000431,
        /// which appears only here.
        /// </summary>
        void X4(IEdits parent)
        {

            this.Subscribe(parent, "X4_000421", (edits) => edits.HCNStatus_X4_000421);
            this.Subscribe(parent, "X4_000431", (edits) => edits.HCNStatus_X4_000431);
            this.Subscribe(parent, "AA2_001700", (edits) => edits.HealthCardNumber_AA2_001700);
            this.Subscribe(parent, "AA2_001840", (edits) => edits.HealthCardNumber_AA2_001840);
            this.Subscribe(parent, "AA2_000410", (edits) => edits.HealthCardNumber_AA2_000410);
        }
        #endregion

        #region HealthCareNumber

        /// <summary>
        /// These three keys are also subscribed by X4, in a different order.
        /// </summary>
        void HealthCareNumber(IEdits parent)
        {

            this.Subscribe(parent, "AA2_000410", (edits) => edits.HealthCardNumber_AA2_000410);
            this.Subscribe(parent, "AA2_001700", (edits) => edits.HealthCardNumber_AA2_001700);
            this.Subscribe(parent, "AA2_001840", (edits) => edits.HealthCardNumber_AA2_001840);
        }
        #endregion

        #region HCNVersion

        void HCNVersion(IEdits parent)
        {

        }
        #endregion

        #region AA3

        /// <summary>
        /// Q1v_002900 is subscribed from five field methods: ModuleType, LinkID, ChartNumber, AA3
        /// and InstitutionNumber.
        /// </summary>
        void AA3(IEdits parent)
        {

            this.Subscribe(parent, "AA3_000070", (edits) => edits.CaseRecordNumber_AA3_000070);
            this.Subscribe(parent, "Q1v_002900", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002900);
        }
        #endregion

        #region InstitutionNumber

        /// <summary>
        /// FacilityAA4 is a message key without the numeric suffix used elsewhere; like the other
        /// keys, it is passed through to MhrsEdit as is.
        /// </summary>
        void InstitutionNumber(IEdits parent)
        {

            this.Subscribe(parent, "FacilityAA4", (edits) => edits.InvalidProvinceTerritory_FacilityAA4);
            this.Subscribe(parent, "Q1v_002900", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002900);
        }
        #endregion

        #region AA5

        void AA5(IEdits parent)
        {

        }
        #endregion

        #region DeathIndicator

        void DeathIndicator(IEdits parent)
        {

        }
        #endregion

        #region SignOffAA

        void SignOffAA(IEdits parent)
        {

        }
        #endregion

        #region SignDateAA

        void SignDateAA(IEdits parent)
        {

        }
        #endregion

        #region SignCoderAA

        void SignCoderAA(IEdits parent)
        {

        }
        #endregion

        #region Gender

        void Gender(IEdits parent)
        {

        }
        #endregion

        #region BB1

        /// <summary>
        /// A single subscription whose key combines two item prefixes, I11 and BB1.
        /// </summary>
        void BB1(IEdits parent)
        {
            this.Subscribe(parent, "I11_BB1_001221", (edits) => edits.OtherMedicalDiagnoses_I11_BB1_001221);
        }
        #endregion

        #region BB2

        /// <summary>
        /// DD6_001550 is also subscribed by ModuleType.
        /// </summary>
        void BB2(IEdits parent)
        {

            this.Subscribe(parent, "BB2_000440", (edits) => edits.BirthDate_BB2_000440);
            this.Subscribe(parent, "BB2_000450", (edits) => edits.InformalSupport_BB2_000450);
            this.Subscribe(parent, "DD6_001550", (edits) => edits.AgeAtFirstHospitalization_DD6_001550);
        }
        #endregion

        #region X40

        void X40(IEdits parent)
        {

        }
        #endregion

        #region BB3

        void BB3(IEdits parent)
        {

        }
        #endregion

        #region BB4

        void BB4(IEdits parent)
        {

        }
        #endregion

        #region BB5

        void BB5(IEdits parent)
        {

        }
        #endregion

        #region BB6a

        /// <summary>
        /// BB6a through BB6d each subscribe their own Income key and then the same two BB6g keys.
        /// Every income field therefore carries its own instances of the shared BB6g_000460 and
        /// BB6g_001360 edits.
        /// </summary>
        void BB6a(IEdits parent)
        {

            this.Subscribe(parent, "BB6a_000460", (edits) => edits.Income_BB6a_000460);
            // This getter is shared with BB6b, BB6c and BB6d; only the first Subscribe in each of
            // those methods differs.
            this.Subscribe(parent, "BB6g_000460", (edits) => edits.Income_BB6g_000460);
            this.Subscribe(parent, "BB6g_001360", (edits) => edits.NoIncome_BB6g_001360);
        }
        #endregion

        #region BB6b

        /// <summary>
        /// This method is the same as BB6a except for the first key, BB6b_000460.
        /// </summary>
        void BB6b(IEdits parent)
        {

            this.Subscribe(parent, "BB6b_000460", (edits) => edits.Income_BB6b_000460);
            this.Subscribe(parent, "BB6g_000460", (edits) => edits.Income_BB6g_000460);
            this.Subscribe(parent, "BB6g_001360", (edits) => edits.NoIncome_BB6g_001360);
        }
        #endregion

        #region BB6c

        /// <summary>
        /// This method is the same as BB6a except for the first key, BB6c_000460.
        /// </summary>
        void BB6c(IEdits parent)
        {

            this.Subscribe(parent, "BB6c_000460", (edits) => edits.Income_BB6c_000460);
            this.Subscribe(parent, "BB6g_000460", (edits) => edits.Income_BB6g_000460);
            this.Subscribe(parent, "BB6g_001360", (edits) => edits.NoIncome_BB6g_001360);
        }
        #endregion

        #region BB6d

        /// <summary>
        /// This method is the same as BB6a except for the first key, BB6d_000460.
        /// </summary>
        void BB6d(IEdits parent)
        {

            this.Subscribe(parent, "BB6d_000460", (edits) => edits.Income_BB6d_000460);
            this.Subscribe(parent, "BB6g_000460", (edits) => edits.Income_BB6g_000460);
            this.Subscribe(parent, "BB6g_001360", (edits) => edits.NoIncome_BB6g_001360);
        }
        #endregion
    }
}
