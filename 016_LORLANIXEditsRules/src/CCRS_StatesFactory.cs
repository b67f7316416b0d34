/*
 * Turns a field key string into a newly built states object for that field, and passes every such
 * object the module this factory was given. A caller builds the factory once with an IModule and
 * then calls Create for each field key it needs. Create compares the key against a fixed set of
 * string cases and constructs the one class that matches. A key with no matching case, null
 * included, yields null instead of an exception. Nothing is cached, so two calls with the same key
 * return two separate objects that share one Module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Implements IStatesFactory with a single lookup method and holds no mutable state beyond the
    /// module set at construction. Create reads Module but never writes it, so the result of one
    /// call does not depend on earlier calls; only the key decides which class is built.
    /// </summary>
    public class CCRS_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// Keeps the given module for later Create calls without checking it. A null argument is
        /// accepted here and is later handed unchanged to whichever states constructor Create
        /// picks, so any handling of null rests with those constructors.
        /// </summary>
        public CCRS_StatesFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Both the getter and the setter are private, and within this class the property is
        /// assigned only in the constructor, so code outside cannot swap the module between Create
        /// calls. Every states object built by one factory is passed this same Module value.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Looks up fieldKey with a C# string switch, which compares by ordinal, case-sensitive
        /// equality. "FK200103" matches, while "fk200103", or "FK200103 " with a trailing space,
        /// matches nothing. There is no default section, so an unknown key or null leaves state at
        /// its initial null and the method returns null; callers must check the result before using
        /// it. On a match, every call creates a new instance and the factory keeps no reference to
        /// it.
        /// </summary>
        public IStates Create(string fieldKey)
        {
            // Set to null because no switch section is a default. Without this initial value the
            // compiler would reject the final return as a read of an unassigned local, and this
            // null is exactly what an unmatched key returns.
            IStates state = null;
            // Each section assigns and then breaks, since C# forbids falling from one non-empty
            // case into the next. Case labels must be distinct, so the compiler ensures that any
            // key maps to at most one class; to support a new field, add one line with an unused
            // key and its class. The labels are not sorted by key: blocks are grouped by class
            // name, and FK200014 and FK200102 sit at the very end, so search the whole list rather
            // than relying on numeric neighbours.
            switch (fieldKey)
            {
                // The opening run mixes keys from several numeric ranges: FK200103 and FK200104
                // are followed by FK200211, FK200140 and FK200208, then FK200506 and FK200302. For
                // example, Create("FK200506") returns a CCRS_ElementEffectiveDate_Z12_States, even
                // though the other FK2005xx keys appear much further down beside the AD1 to AD4
                // classes.
                case "FK200103": state = new CCRS_RegionID_States(Module); break;
                case "FK200104": state = new CCRS_HospitalID_States(Module); break;
                case "FK200211": state = new CCRS_ChartNumber_States(Module); break;
                case "FK200140": state = new CCRS_InstitutionNumber_AA6_States(Module); break;
                case "FK200208": state = new CCRS_AssessmentReferenceDate_A3_States(Module); break;
                case "FK200506": state = new CCRS_ElementEffectiveDate_Z12_States(Module); break;
                case "FK200302": state = new CCRS_AdmissionDate_AB1_States(Module); break;
                case "FK200212": state = new CCRS_RegisterNumber_A6b_States(Module); break;
                // Together with FK200140 above, the keys from FK200110 to FK200153 build the
                // AA-labelled classes plus HCNVersion and SubmissionType_Y3. List order differs
                // from key order here: FK200120 (Gender_AA2) comes after FK200121 to FK200125.
                // Keys inside this span that have no case, such as FK200126 to FK200129, return
                // null.
                case "FK200110": state = new CCRS_URI_AA1_States(Module); break;
                case "FK200121": state = new CCRS_BirthDate_AA3a_States(Module); break;
                case "FK200122": state = new CCRS_BirthDateEstimated_AA3b_States(Module); break;
                case "FK200123": state = new CCRS_AboriginalIdentity_AA4a_States(Module); break;
                case "FK200124": state = new CCRS_AboriginalIdentity_AA4b_States(Module); break;
                case "FK200125": state = new CCRS_AboriginalIdentity_AA4c_States(Module); break;
                case "FK200120": state = new CCRS_Gender_AA2_States(Module); break;
                case "FK200130": state = new CCRS_HealthCareNumber_AA5a_States(Module); break;
                case "FK200131": state = new CCRS_HCNVersion_States(Module); break;
                case "FK200152": state = new CCRS_AssessmentType_AA9_States(Module); break;
                case "FK200153": state = new CCRS_SubmissionType_Y3_States(Module); break;
                // FK200210 (MaritalStatus_A5) sits alone between blocks; its numeric neighbours
                // FK200211 and FK200212 are matched earlier in the list, next to the chart and
                // register classes.
                case "FK200210": state = new CCRS_MaritalStatus_A5_States(Module); break;
                // FK200222 to FK200232 form an unbroken run of eleven keys mapped in step to the
                // suffixes A7a to A7k. The key's last two digits minus 22 give the letter position
                // (a=0), so FK200226 gives 4, which is A7e.
                case "FK200222": state = new CCRS_ResponsiblePayment_A7a_States(Module); break;
                case "FK200223": state = new CCRS_ResponsiblePayment_A7b_States(Module); break;
                case "FK200224": state = new CCRS_ResponsiblePayment_A7c_States(Module); break;
                case "FK200225": state = new CCRS_ResponsiblePayment_A7d_States(Module); break;
                case "FK200226": state = new CCRS_ResponsiblePayment_A7e_States(Module); break;
                case "FK200227": state = new CCRS_ResponsiblePayment_A7f_States(Module); break;
                case "FK200228": state = new CCRS_ResponsiblePayment_A7g_States(Module); break;
                case "FK200229": state = new CCRS_ResponsiblePayment_A7h_States(Module); break;
                case "FK200230": state = new CCRS_ResponsiblePayment_A7i_States(Module); break;
                case "FK200231": state = new CCRS_ResponsiblePayment_A7j_States(Module); break;
                case "FK200232": state = new CCRS_ResponsiblePayment_A7k_States(Module); break;
                // FK200242 builds the A10All class, and the next eight keys, FK200243 to FK200250,
                // build A10a to A10h one for one. FK200251 has no case, so a caller passing it
                // gets null; the A11 pair begins at FK200252.
                case "FK200242": state = new CCRS_AdvancedDirectives_A10All_States(Module); break;
                case "FK200243": state = new CCRS_AdvancedDirectives_A10a_States(Module); break;
                case "FK200244": state = new CCRS_AdvancedDirectives_A10b_States(Module); break;
                case "FK200245": state = new CCRS_AdvancedDirectives_A10c_States(Module); break;
                case "FK200246": state = new CCRS_AdvancedDirectives_A10d_States(Module); break;
                case "FK200247": state = new CCRS_AdvancedDirectives_A10e_States(Module); break;
                case "FK200248": state = new CCRS_AdvancedDirectives_A10f_States(Module); break;
                case "FK200249": state = new CCRS_AdvancedDirectives_A10g_States(Module); break;
                case "FK200250": state = new CCRS_AdvancedDirectives_A10h_States(Module); break;
                case "FK200252": state = new CCRS_DecisionMakerForPersonalCare_A11a_States(Module); break;
                case "FK200253": state = new CCRS_DecisionMakerForProperty_A11b_States(Module); break;
                // FK200254 is skipped between the A11 and A12 pairs, so FK200255 and FK200256
                // build A12a and A12b while FK200254 returns null.
                case "FK200255": state = new CCRS_AdvanceDirectivesResuscitating_A12a_States(Module); break;
                case "FK200256": state = new CCRS_AdvanceDirectivesHospitalizing_A12b_States(Module); break;
                // The admission block uses FK2003xx keys, except AB1, whose key FK200302 appears
                // earlier in the list. Keys run from FK200303 to FK200306 for AB2a to AB4, then
                // jump to FK200312.
                case "FK200303": state = new CCRS_AdmissionFacilityLevelCare_AB2a_States(Module); break;
                case "FK200304": state = new CCRS_InstitutionFrom_AB2b_States(Module); break;
                case "FK200305": state = new CCRS_LiveAlone_AB3_States(Module); break;
                case "FK200306": state = new CCRS_PostalCode_AB4_States(Module); break;
                // Every all-suffixed class in this switch takes the key one below its first
                // lettered member: here FK200312 gives AB5all, then FK200313 to FK200317 give AB5a
                // to AB5e.
                case "FK200312": state = new CCRS_ResidentiaPrior_AB5all_States(Module); break;
                case "FK200313": state = new CCRS_ResidentiaPrior_AB5a_States(Module); break;
                case "FK200314": state = new CCRS_ResidentiaPrior_AB5b_States(Module); break;
                case "FK200315": state = new CCRS_ResidentiaPrior_AB5c_States(Module); break;
                case "FK200316": state = new CCRS_ResidentiaPrior_AB5d_States(Module); break;
                case "FK200317": state = new CCRS_ResidentiaPrior_AB5e_States(Module); break;
                // AB7, AB8 and AB9 sit on the consecutive keys FK200321 to FK200323; the keys
                // FK200318 to FK200320, between the AB5 run and this trio, have no case.
                case "FK200321": state = new CCRS_Education_AB7_States(Module); break;
                case "FK200322": state = new CCRS_Language_AB8_States(Module); break;
                case "FK200323": state = new CCRS_MentalHealth_AB9_States(Module); break;
                // FK200332 to FK200337 map in order to AB10a to AB10f. No all-suffixed case
                // precedes this run, so FK200331 returns null.
                case "FK200332": state = new CCRS_DevelopmentalDisabilityStatus_AB10a_States(Module); break;
                case "FK200333": state = new CCRS_DevelopmentalDisabilityStatus_AB10b_States(Module); break;
                case "FK200334": state = new CCRS_DevelopmentalDisabilityStatus_AB10c_States(Module); break;
                case "FK200335": state = new CCRS_DevelopmentalDisabilityStatus_AB10d_States(Module); break;
                case "FK200336": state = new CCRS_DevelopmentalDisabilityStatus_AB10e_States(Module); break;
                case "FK200337": state = new CCRS_DevelopmentalDisabilityStatus_AB10f_States(Module); break;
                // FK200502 to FK200505 give AD1 to AD4. The next key, FK200506, is matched near
                // the top of the switch to the Z12 class rather than in this block, so any key
                // added to this run must not reuse it.
                case "FK200502": state = new CCRS_PrivatePayResidentFlag_AD1_States(Module); break;
                case "FK200503": state = new CCRS_BedType_AD2_States(Module); break;
                case "FK200504": state = new CCRS_MISFunctionalCentreCode_AD3_States(Module); break;
                case "FK200505": state = new CCRS_ProgramType_AD4_States(Module); break;
                // The AC1 run skips keys and letters together. FK200403 to FK200409 give AC1a to
                // AC1g, and FK200410 and FK200411 have no case, so no AC1h class is built here.
                // FK200412 to FK200414 give AC1i to AC1k, and FK200415 and FK200416 return null
                // with no AC1l. FK200417 to FK200421 give AC1m to AC1q, and FK200422 and FK200423
                // return null with no AC1r, before FK200424 to FK200428 give AC1s to AC1w. For
                // example, Create("FK200411") returns null.
                case "FK200403": state = new CCRS_CycleDailyEvents_AC1a_States(Module); break;
                case "FK200404": state = new CCRS_CycleDailyEvents_AC1b_States(Module); break;
                case "FK200405": state = new CCRS_CycleDailyEvents_AC1c_States(Module); break;
                case "FK200406": state = new CCRS_CycleDailyEvents_AC1d_States(Module); break;
                case "FK200407": state = new CCRS_CycleDailyEvents_AC1e_States(Module); break;
                case "FK200408": state = new CCRS_CycleDailyEvents_AC1f_States(Module); break;
                case "FK200409": state = new CCRS_CycleDailyEvents_AC1g_States(Module); break;
                case "FK200412": state = new CCRS_CycleDailyEvents_AC1i_States(Module); break;
                case "FK200413": state = new CCRS_CycleDailyEvents_AC1j_States(Module); break;
                case "FK200414": state = new CCRS_CycleDailyEvents_AC1k_States(Module); break;
                case "FK200417": state = new CCRS_CycleDailyEvents_AC1m_States(Module); break;
                case "FK200418": state = new CCRS_CycleDailyEvents_AC1n_States(Module); break;
                case "FK200419": state = new CCRS_CycleDailyEvents_AC1o_States(Module); break;
                case "FK200420": state = new CCRS_CycleDailyEvents_AC1p_States(Module); break;
                case "FK200421": state = new CCRS_CycleDailyEvents_AC1q_States(Module); break;
                case "FK200424": state = new CCRS_CycleDailyEvents_AC1s_States(Module); break;
                case "FK200425": state = new CCRS_CycleDailyEvents_AC1t_States(Module); break;
                case "FK200426": state = new CCRS_CycleDailyEvents_AC1u_States(Module); break;
                case "FK200427": state = new CCRS_CycleDailyEvents_AC1v_States(Module); break;
                case "FK200428": state = new CCRS_CycleDailyEvents_AC1w_States(Module); break;
                // The B block starts at FK200602 for B1. FK200605 falls between B2b and B3all,
                // FK200611 between B3d and B4, and FK200613 between B4 and B5a, and each of those
                // keys returns null.
                case "FK200602": state = new CCRS_Comatose_B1_States(Module); break;
                case "FK200603": state = new CCRS_ShortTermMemory_B2a_States(Module); break;
                case "FK200604": state = new CCRS_LongTermMemory_B2b_States(Module); break;
                case "FK200606": state = new CCRS_MemoryAbility_B3all_States(Module); break;
                case "FK200607": state = new CCRS_MemoryAbility_B3a_States(Module); break;
                case "FK200608": state = new CCRS_MemoryAbility_B3b_States(Module); break;
                case "FK200609": state = new CCRS_MemoryAbility_B3c_States(Module); break;
                case "FK200610": state = new CCRS_MemoryAbility_B3d_States(Module); break;
                case "FK200612": state = new CCRS_CognitiveSkill_B4_States(Module); break;
                // FK200614 to FK200619 map to B5a to B5f, and the next key, FK200620, builds B6
                // with no gap.
                case "FK200614": state = new CCRS_IndicatorsDelirium_B5a_States(Module); break;
                case "FK200615": state = new CCRS_IndicatorsDelirium_B5b_States(Module); break;
                case "FK200616": state = new CCRS_IndicatorsDelirium_B5c_States(Module); break;
                case "FK200617": state = new CCRS_IndicatorsDelirium_B5d_States(Module); break;
                case "FK200618": state = new CCRS_IndicatorsDelirium_B5e_States(Module); break;
                case "FK200619": state = new CCRS_IndicatorsDelirium_B5f_States(Module); break;
                case "FK200620": state = new CCRS_CognitiveStatus_B6_States(Module); break;
                // The C block spaces its items out: C1 at FK200702, C2all at FK200706 followed by
                // C2a to C2c at FK200707 to FK200709, and C3all at FK200712 followed by six
                // lettered classes. Keys in the gaps, such as FK200703 or FK200710, return null.
                case "FK200702": state = new CCRS_Hearing_C1_States(Module); break;
                case "FK200706": state = new CCRS_CommunicationDevices_C2all_States(Module); break;
                case "FK200707": state = new CCRS_CommunicationDevices_C2a_States(Module); break;
                case "FK200708": state = new CCRS_CommunicationDevices_C2b_States(Module); break;
                case "FK200709": state = new CCRS_CommunicationDevices_C2c_States(Module); break;
                case "FK200712": state = new CCRS_ModesExpression_C3all_States(Module); break;
                case "FK200713": state = new CCRS_ModesExpression_C3a_States(Module); break;
                case "FK200714": state = new CCRS_ModesExpression_C3b_States(Module); break;
                case "FK200715": state = new CCRS_ModesExpression_C3c_States(Module); break;
                case "FK200716": state = new CCRS_ModesExpression_C3d_States(Module); break;
                case "FK200717": state = new CCRS_ModesExpression_C3e_States(Module); break;
                case "FK200718": state = new CCRS_ModesExpression_C3f_States(Module); break;
                // C4 to C7 are spread over FK200732, FK200736, FK200741 and FK200746, with no
                // cases for the keys in between; Create("FK200740") returns null while
                // Create("FK200741") builds UnderstandOthers_C6.
                case "FK200732": state = new CCRS_SelfUnderstood_C4_States(Module); break;
                case "FK200736": state = new CCRS_SpeechClarity_C5_States(Module); break;
                case "FK200741": state = new CCRS_UnderstandOthers_C6_States(Module); break;
                case "FK200746": state = new CCRS_ChangeCommunication_C7_States(Module); break;
                // The D block uses FK200802, FK200810, FK200811 and FK200820, so only those four
                // keys in the FK2008xx range produce an object.
                case "FK200802": state = new CCRS_Vision_D1_States(Module); break;
                case "FK200810": state = new CCRS_VisionProblem_D2a_States(Module); break;
                case "FK200811": state = new CCRS_VisionProblem_D2b_States(Module); break;
                case "FK200820": state = new CCRS_VisualAppliances_D3_States(Module); break;
                // FK200903 to FK200918 are sixteen consecutive keys for E1a to E1p. The letter
                // position is the key's last two digits minus 3 (a=0), so FK200910 gives 7, which
                // is E1h.
                case "FK200903": state = new CCRS_IndicatorsDepression_E1a_States(Module); break;
                case "FK200904": state = new CCRS_IndicatorsDepression_E1b_States(Module); break;
                case "FK200905": state = new CCRS_IndicatorsDepression_E1c_States(Module); break;
                case "FK200906": state = new CCRS_IndicatorsDepression_E1d_States(Module); break;
                case "FK200907": state = new CCRS_IndicatorsDepression_E1e_States(Module); break;
                case "FK200908": state = new CCRS_IndicatorsDepression_E1f_States(Module); break;
                case "FK200909": state = new CCRS_IndicatorsDepression_E1g_States(Module); break;
                case "FK200910": state = new CCRS_IndicatorsDepression_E1h_States(Module); break;
                case "FK200911": state = new CCRS_IndicatorsDepression_E1i_States(Module); break;
                case "FK200912": state = new CCRS_IndicatorsDepression_E1j_States(Module); break;
                case "FK200913": state = new CCRS_IndicatorsDepression_E1k_States(Module); break;
                case "FK200914": state = new CCRS_IndicatorsDepression_E1l_States(Module); break;
                case "FK200915": state = new CCRS_IndicatorsDepression_E1m_States(Module); break;
                case "FK200916": state = new CCRS_IndicatorsDepression_E1n_States(Module); break;
                case "FK200917": state = new CCRS_IndicatorsDepression_E1o_States(Module); break;
                case "FK200918": state = new CCRS_IndicatorsDepression_E1p_States(Module); break;
                // E2 at FK200921 and E3 at FK200926 are single keys, and the keys between them
                // return null.
                case "FK200921": state = new CCRS_MoodPersistence_E2_States(Module); break;
                case "FK200926": state = new CCRS_ChangeMood_E3_States(Module); break;
                // Ten consecutive keys, FK200932 to FK200941, alternate between A- and B-suffixed
                // classes for E4a to E4e. Even keys build the A class and odd keys the B class, so
                // FK200938 builds E4dA and FK200939 builds E4dB.
                case "FK200932": state = new CCRS_BehaviourSymptoms_E4aA_States(Module); break;
                case "FK200933": state = new CCRS_BehaviourSymptoms_E4aB_States(Module); break;
                case "FK200934": state = new CCRS_BehaviourSymptoms_E4bA_States(Module); break;
                case "FK200935": state = new CCRS_BehaviourSymptoms_E4bB_States(Module); break;
                case "FK200936": state = new CCRS_BehaviourSymptoms_E4cA_States(Module); break;
                case "FK200937": state = new CCRS_BehaviourSymptoms_E4cB_States(Module); break;
                case "FK200938": state = new CCRS_BehaviourSymptoms_E4dA_States(Module); break;
                case "FK200939": state = new CCRS_BehaviourSymptoms_E4dB_States(Module); break;
                case "FK200940": state = new CCRS_BehaviourSymptoms_E4eA_States(Module); break;
                case "FK200941": state = new CCRS_BehaviourSymptoms_E4eB_States(Module); break;
                // E5 sits alone at FK200951, and the keys FK200942 to FK200950 return null.
                case "FK200951": state = new CCRS_ChangeBehaviouralSymptoms_E5_States(Module); break;
                // The F block follows the all-then-letters pattern twice: F1all at FK201003 with
                // F1a to F1f at FK201004 to FK201009, and F2all at FK201022 with F2a to F2g at
                // FK201023 to FK201029. FK201010 to FK201021 have no case.
                case "FK201003": state = new CCRS_SenseInitiative_F1all_States(Module); break;
                case "FK201004": state = new CCRS_SenseInitiative_F1a_States(Module); break;
                case "FK201005": state = new CCRS_SenseInitiative_F1b_States(Module); break;
                case "FK201006": state = new CCRS_SenseInitiative_F1c_States(Module); break;
                case "FK201007": state = new CCRS_SenseInitiative_F1d_States(Module); break;
                case "FK201008": state = new CCRS_SenseInitiative_F1e_States(Module); break;
                case "FK201009": state = new CCRS_SenseInitiative_F1f_States(Module); break;
                case "FK201022": state = new CCRS_UnsettledRelationships_F2all_States(Module); break;
                case "FK201023": state = new CCRS_UnsettledRelationships_F2a_States(Module); break;
                case "FK201024": state = new CCRS_UnsettledRelationships_F2b_States(Module); break;
                case "FK201025": state = new CCRS_UnsettledRelationships_F2c_States(Module); break;
                case "FK201026": state = new CCRS_UnsettledRelationships_F2d_States(Module); break;
                case "FK201027": state = new CCRS_UnsettledRelationships_F2e_States(Module); break;
                case "FK201028": state = new CCRS_UnsettledRelationships_F2f_States(Module); break;
                case "FK201029": state = new CCRS_UnsettledRelationships_F2g_States(Module); break;
                // F3a to F3c take FK201042 to FK201044, and there is no all-suffixed case at
                // FK201041.
                case "FK201042": state = new CCRS_PastRoles_F3a_States(Module); break;
                case "FK201043": state = new CCRS_PastRoles_F3b_States(Module); break;
                case "FK201044": state = new CCRS_PastRoles_F3c_States(Module); break;
                // Twenty consecutive keys, FK201103 to FK201122, cover G1a to G1j, and each item
                // gets an A class and a B class on adjacent keys. Here odd keys build the A class
                // and even keys the B class, the opposite parity to the E4 run above, so FK201110
                // gives G1dB. Check parity block by block rather than assuming one rule across the
                // switch.
                case "FK201103": state = new CCRS_ADL_G1aA_States(Module); break;
                case "FK201104": state = new CCRS_ADL_G1aB_States(Module); break;
                case "FK201105": state = new CCRS_ADL_G1bA_States(Module); break;
                case "FK201106": state = new CCRS_ADL_G1bB_States(Module); break;
                case "FK201107": state = new CCRS_ADL_G1cA_States(Module); break;
                case "FK201108": state = new CCRS_ADL_G1cB_States(Module); break;
                case "FK201109": state = new CCRS_ADL_G1dA_States(Module); break;
                case "FK201110": state = new CCRS_ADL_G1dB_States(Module); break;
                case "FK201111": state = new CCRS_ADL_G1eA_States(Module); break;
                case "FK201112": state = new CCRS_ADL_G1eB_States(Module); break;
                case "FK201113": state = new CCRS_ADL_G1fA_States(Module); break;
                case "FK201114": state = new CCRS_ADL_G1fB_States(Module); break;
                case "FK201115": state = new CCRS_ADL_G1gA_States(Module); break;
                case "FK201116": state = new CCRS_ADL_G1gB_States(Module); break;
                case "FK201117": state = new CCRS_ADL_G1hA_States(Module); break;
                case "FK201118": state = new CCRS_ADL_G1hB_States(Module); break;
                case "FK201119": state = new CCRS_ADL_G1iA_States(Module); break;
                case "FK201120": state = new CCRS_ADL_G1iB_States(Module); break;
                case "FK201121": state = new CCRS_ADL_G1jA_States(Module); break;
                case "FK201122": state = new CCRS_ADL_G1jB_States(Module); break;
                // G2a and G2b take FK201132 and FK201133, then G3a and G3b take FK201136 and
                // FK201137; FK201134 and FK201135 return null.
                case "FK201132": state = new CCRS_Bathing_G2a_States(Module); break;
                case "FK201133": state = new CCRS_Bathing_G2b_States(Module); break;
                case "FK201136": state = new CCRS_Balance_G3a_States(Module); break;
                case "FK201137": state = new CCRS_Balance_G3b_States(Module); break;
                // FK201141 to FK201152 cover G4a to G4f in A/B pairs, with odd keys building the A
                // class: FK201147 builds G4dA and FK201148 builds G4dB.
                case "FK201141": state = new CCRS_RangeMotion_G4aA_States(Module); break;
                case "FK201142": state = new CCRS_RangeMotion_G4aB_States(Module); break;
                case "FK201143": state = new CCRS_RangeMotion_G4bA_States(Module); break;
                case "FK201144": state = new CCRS_RangeMotion_G4bB_States(Module); break;
                case "FK201145": state = new CCRS_RangeMotion_G4cA_States(Module); break;
                case "FK201146": state = new CCRS_RangeMotion_G4cB_States(Module); break;
                case "FK201147": state = new CCRS_RangeMotion_G4dA_States(Module); break;
                case "FK201148": state = new CCRS_RangeMotion_G4dB_States(Module); break;
                case "FK201149": state = new CCRS_RangeMotion_G4eA_States(Module); break;
                case "FK201150": state = new CCRS_RangeMotion_G4eB_States(Module); break;
                case "FK201151": state = new CCRS_RangeMotion_G4fA_States(Module); break;
                case "FK201152": state = new CCRS_RangeMotion_G4fB_States(Module); break;
                // G5, G6 and G8 each have an all-suffixed key followed by lettered keys (FK201162,
                // FK201172, FK201186), while G7 at FK201182 and G9 at FK201196 are single keys.
                case "FK201162": state = new CCRS_ModeLocomotion_G5all_States(Module); break;
                case "FK201163": state = new CCRS_ModeLocomotion_G5a_States(Module); break;
                case "FK201164": state = new CCRS_ModeLocomotion_G5b_States(Module); break;
                case "FK201165": state = new CCRS_ModeLocomotion_G5c_States(Module); break;
                case "FK201166": state = new CCRS_ModeLocomotion_G5d_States(Module); break;
                case "FK201172": state = new CCRS_ModeTransfer_G6all_States(Module); break;
                case "FK201173": state = new CCRS_ModeTransfer_G6a_States(Module); break;
                case "FK201174": state = new CCRS_ModeTransfer_G6b_States(Module); break;
                case "FK201175": state = new CCRS_ModeTransfer_G6c_States(Module); break;
                case "FK201176": state = new CCRS_ModeTransfer_G6d_States(Module); break;
                case "FK201177": state = new CCRS_ModeTransfer_G6e_States(Module); break;
                case "FK201182": state = new CCRS_TaskSegmentation_G7_States(Module); break;
                case "FK201186": state = new CCRS_ADLRehabilitation_G8all_States(Module); break;
                case "FK201187": state = new CCRS_ADLRehabilitation_G8a_States(Module); break;
                case "FK201188": state = new CCRS_ADLRehabilitation_G8b_States(Module); break;
                case "FK201189": state = new CCRS_ADLRehabilitation_G8c_States(Module); break;
                case "FK201190": state = new CCRS_ADLRehabilitation_G8d_States(Module); break;
                case "FK201196": state = new CCRS_ChangeADLFunction_G9_States(Module); break;
                // In the H block, H1a and H1b take FK201202 and FK201203. H2all and H2a to H2d
                // start at FK201212, H3all and H3a to H3i run from FK201222 to FK201231, and H4
                // stands alone at FK201242.
                case "FK201202": state = new CCRS_BowelContinence_H1a_States(Module); break;
                case "FK201203": state = new CCRS_BladderContinence_H1b_States(Module); break;
                case "FK201212": state = new CCRS_BowelEliminationPattern_H2all_States(Module); break;
                case "FK201213": state = new CCRS_BowelEliminationPattern_H2a_States(Module); break;
                case "FK201214": state = new CCRS_BowelEliminationPattern_H2b_States(Module); break;
                case "FK201215": state = new CCRS_BowelEliminationPattern_H2c_States(Module); break;
                case "FK201216": state = new CCRS_BowelEliminationPattern_H2d_States(Module); break;
                case "FK201222": state = new CCRS_AppliancesPrograms_H3all_States(Module); break;
                case "FK201223": state = new CCRS_AppliancesPrograms_H3a_States(Module); break;
                case "FK201224": state = new CCRS_AppliancesPrograms_H3b_States(Module); break;
                case "FK201225": state = new CCRS_AppliancesPrograms_H3c_States(Module); break;
                case "FK201226": state = new CCRS_AppliancesPrograms_H3d_States(Module); break;
                case "FK201227": state = new CCRS_AppliancesPrograms_H3e_States(Module); break;
                case "FK201228": state = new CCRS_AppliancesPrograms_H3f_States(Module); break;
                case "FK201229": state = new CCRS_AppliancesPrograms_H3g_States(Module); break;
                case "FK201230": state = new CCRS_AppliancesPrograms_H3h_States(Module); break;
                case "FK201231": state = new CCRS_AppliancesPrograms_H3i_States(Module); break;
                case "FK201242": state = new CCRS_ChangeUrinaryContinence_H4_States(Module); break;
                // This is the largest run. FK201302 builds I1all, and FK201303 to FK201349 build
                // forty-seven lettered classes: I1a to I1z, then the double letters I1aa to I1uu.
                // A single letter's key is FK201303 plus its position (a=0), so I1k is FK201313.
                // The double letters continue from FK201329 for I1aa, so I1ee is FK201333.
                case "FK201302": state = new CCRS_Diseases_I1all_States(Module); break;
                case "FK201303": state = new CCRS_Diseases_I1a_States(Module); break;
                case "FK201304": state = new CCRS_Diseases_I1b_States(Module); break;
                case "FK201305": state = new CCRS_Diseases_I1c_States(Module); break;
                case "FK201306": state = new CCRS_Diseases_I1d_States(Module); break;
                case "FK201307": state = new CCRS_Diseases_I1e_States(Module); break;
                case "FK201308": state = new CCRS_Diseases_I1f_States(Module); break;
                case "FK201309": state = new CCRS_Diseases_I1g_States(Module); break;
                case "FK201310": state = new CCRS_Diseases_I1h_States(Module); break;
                case "FK201311": state = new CCRS_Diseases_I1i_States(Module); break;
                case "FK201312": state = new CCRS_Diseases_I1j_States(Module); break;
                case "FK201313": state = new CCRS_Diseases_I1k_States(Module); break;
                case "FK201314": state = new CCRS_Diseases_I1l_States(Module); break;
                case "FK201315": state = new CCRS_Diseases_I1m_States(Module); break;
                case "FK201316": state = new CCRS_Diseases_I1n_States(Module); break;
                case "FK201317": state = new CCRS_Diseases_I1o_States(Module); break;
                case "FK201318": state = new CCRS_Diseases_I1p_States(Module); break;
                case "FK201319": state = new CCRS_Diseases_I1q_States(Module); break;
                case "FK201320": state = new CCRS_Diseases_I1r_States(Module); break;
                case "FK201321": state = new CCRS_Diseases_I1s_States(Module); break;
                case "FK201322": state = new CCRS_Diseases_I1t_States(Module); break;
                case "FK201323": state = new CCRS_Diseases_I1u_States(Module); break;
                case "FK201324": state = new CCRS_Diseases_I1v_States(Module); break;
                case "FK201325": state = new CCRS_Diseases_I1w_States(Module); break;
                case "FK201326": state = new CCRS_Diseases_I1x_States(Module); break;
                case "FK201327": state = new CCRS_Diseases_I1y_States(Module); break;
                case "FK201328": state = new CCRS_Diseases_I1z_States(Module); break;
                case "FK201329": state = new CCRS_Diseases_I1aa_States(Module); break;
                case "FK201330": state = new CCRS_Diseases_I1bb_States(Module); break;
                case "FK201331": state = new CCRS_Diseases_I1cc_States(Module); break;
                case "FK201332": state = new CCRS_Diseases_I1dd_States(Module); break;
                case "FK201333": state = new CCRS_Diseases_I1ee_States(Module); break;
                case "FK201334": state = new CCRS_Diseases_I1ff_States(Module); break;
                case "FK201335": state = new CCRS_Diseases_I1gg_States(Module); break;
                case "FK201336": state = new CCRS_Diseases_I1hh_States(Module); break;
                case "FK201337": state = new CCRS_Diseases_I1ii_States(Module); break;
                case "FK201338": state = new CCRS_Diseases_I1jj_States(Module); break;
                case "FK201339": state = new CCRS_Diseases_I1kk_States(Module); break;
                case "FK201340": state = new CCRS_Diseases_I1ll_States(Module); break;
                case "FK201341": state = new CCRS_Diseases_I1mm_States(Module); break;
                case "FK201342": state = new CCRS_Diseases_I1nn_States(Module); break;
                case "FK201343": state = new CCRS_Diseases_I1oo_States(Module); break;
                case "FK201344": state = new CCRS_Diseases_I1pp_States(Module); break;
                case "FK201345": state = new CCRS_Diseases_I1qq_States(Module); break;
                case "FK201346": state = new CCRS_Diseases_I1rr_States(Module); break;
                case "FK201347": state = new CCRS_Diseases_I1ss_States(Module); break;
                case "FK201348": state = new CCRS_Diseases_I1tt_States(Module); break;
                case "FK201349": state = new CCRS_Diseases_I1uu_States(Module); break;
                // FK201362 builds I2all, and the thirteen keys FK201363 to FK201375 build I2a to
                // I2m. I3a to I3f follow at FK201382 to FK201387, with no all-suffixed case.
                case "FK201362": state = new CCRS_Infections_I2all_States(Module); break;
                case "FK201363": state = new CCRS_Infections_I2a_States(Module); break;
                case "FK201364": state = new CCRS_Infections_I2b_States(Module); break;
                case "FK201365": state = new CCRS_Infections_I2c_States(Module); break;
                case "FK201366": state = new CCRS_Infections_I2d_States(Module); break;
                case "FK201367": state = new CCRS_Infections_I2e_States(Module); break;
                case "FK201368": state = new CCRS_Infections_I2f_States(Module); break;
                case "FK201369": state = new CCRS_Infections_I2g_States(Module); break;
                case "FK201370": state = new CCRS_Infections_I2h_States(Module); break;
                case "FK201371": state = new CCRS_Infections_I2i_States(Module); break;
                case "FK201372": state = new CCRS_Infections_I2j_States(Module); break;
                case "FK201373": state = new CCRS_Infections_I2k_States(Module); break;
                case "FK201374": state = new CCRS_Infections_I2l_States(Module); break;
                case "FK201375": state = new CCRS_Infections_I2m_States(Module); break;
                case "FK201382": state = new CCRS_Diagnosis_I3a_States(Module); break;
                case "FK201383": state = new CCRS_Diagnosis_I3b_States(Module); break;
                case "FK201384": state = new CCRS_Diagnosis_I3c_States(Module); break;
                case "FK201385": state = new CCRS_Diagnosis_I3d_States(Module); break;
                case "FK201386": state = new CCRS_Diagnosis_I3e_States(Module); break;
                case "FK201387": state = new CCRS_Diagnosis_I3f_States(Module); break;
                // J1all takes FK201403 and J1a to J1o take FK201404 to FK201418. PainFrequency and
                // PainIntensity take FK201432 and FK201433, and J3a to J3j take FK201442 to
                // FK201451.
                case "FK201403": state = new CCRS_ProblemConditions_J1all_States(Module); break;
                case "FK201404": state = new CCRS_ProblemConditions_J1a_States(Module); break;
                case "FK201405": state = new CCRS_ProblemConditions_J1b_States(Module); break;
                case "FK201406": state = new CCRS_ProblemConditions_J1c_States(Module); break;
                case "FK201407": state = new CCRS_ProblemConditions_J1d_States(Module); break;
                case "FK201408": state = new CCRS_ProblemConditions_J1e_States(Module); break;
                case "FK201409": state = new CCRS_ProblemConditions_J1f_States(Module); break;
                case "FK201410": state = new CCRS_ProblemConditions_J1g_States(Module); break;
                case "FK201411": state = new CCRS_ProblemConditions_J1h_States(Module); break;
                case "FK201412": state = new CCRS_ProblemConditions_J1i_States(Module); break;
                case "FK201413": state = new CCRS_ProblemConditions_J1j_States(Module); break;
                case "FK201414": state = new CCRS_ProblemConditions_J1k_States(Module); break;
                case "FK201415": state = new CCRS_ProblemConditions_J1l_States(Module); break;
                case "FK201416": state = new CCRS_ProblemConditions_J1m_States(Module); break;
                case "FK201417": state = new CCRS_ProblemConditions_J1n_States(Module); break;
                case "FK201418": state = new CCRS_ProblemConditions_J1o_States(Module); break;
                case "FK201432": state = new CCRS_PainFrequency_J2a_States(Module); break;
                case "FK201433": state = new CCRS_PainIntensity_J2b_States(Module); break;
                case "FK201442": state = new CCRS_PainSite_J3a_States(Module); break;
                case "FK201443": state = new CCRS_PainSite_J3b_States(Module); break;
                case "FK201444": state = new CCRS_PainSite_J3c_States(Module); break;
                case "FK201445": state = new CCRS_PainSite_J3d_States(Module); break;
                case "FK201446": state = new CCRS_PainSite_J3e_States(Module); break;
                case "FK201447": state = new CCRS_PainSite_J3f_States(Module); break;
                case "FK201448": state = new CCRS_PainSite_J3g_States(Module); break;
                case "FK201449": state = new CCRS_PainSite_J3h_States(Module); break;
                case "FK201450": state = new CCRS_PainSite_J3i_States(Module); break;
                case "FK201451": state = new CCRS_PainSite_J3j_States(Module); break;
                // J4 and J5 each lead with an all-suffixed key (FK201462, FK201472), followed by
                // four and three lettered keys respectively.
                case "FK201462": state = new CCRS_Accidents_J4all_States(Module); break;
                case "FK201463": state = new CCRS_Accidents_J4a_States(Module); break;
                case "FK201464": state = new CCRS_Accidents_J4b_States(Module); break;
                case "FK201465": state = new CCRS_Accidents_J4c_States(Module); break;
                case "FK201466": state = new CCRS_Accidents_J4d_States(Module); break;
                case "FK201472": state = new CCRS_Stability_J5all_States(Module); break;
                case "FK201473": state = new CCRS_Stability_J5a_States(Module); break;
                case "FK201474": state = new CCRS_Stability_J5b_States(Module); break;
                case "FK201475": state = new CCRS_Stability_J5c_States(Module); break;
                // K1all takes FK201503, then K1a to K1c follow; Height and Weight take FK201512
                // and FK201513.
                case "FK201503": state = new CCRS_Problem_K1all_States(Module); break;
                case "FK201504": state = new CCRS_Problem_K1a_States(Module); break;
                case "FK201505": state = new CCRS_Problem_K1b_States(Module); break;
                case "FK201506": state = new CCRS_Problem_K1c_States(Module); break;
                case "FK201512": state = new CCRS_Height_K2a_States(Module); break;
                case "FK201513": state = new CCRS_Weight_K2b_States(Module); break;
                // The K3 item uses two classes per direction, suffixed FA and QA, on four
                // consecutive keys: FK201514 and FK201515 for the WeightLoss pair, and FK201516
                // and FK201517 for the WeightGain pair.
                case "FK201514": state = new CCRS_WeightLoss_K3a_FA_States(Module); break;
                case "FK201515": state = new CCRS_WeightLoss_K3a_QA_States(Module); break;
                case "FK201516": state = new CCRS_WeightGain_K3b_FA_States(Module); break;
                case "FK201517": state = new CCRS_WeightGain_K3b_QA_States(Module); break;
                // K4all at FK201522 comes with K4a to K4c, and K5all at FK201532 with K5a to K5h.
                // K6a and K6b take FK201552 and FK201553 without an all-suffixed key.
                case "FK201522": state = new CCRS_NutritionalProblems_K4all_States(Module); break;
                case "FK201523": state = new CCRS_NutritionalProblems_K4a_States(Module); break;
                case "FK201524": state = new CCRS_NutritionalProblems_K4b_States(Module); break;
                case "FK201525": state = new CCRS_NutritionalProblems_K4c_States(Module); break;
                case "FK201532": state = new CCRS_NutritionalApproaches_K5all_States(Module); break;
                case "FK201533": state = new CCRS_NutritionalApproaches_K5a_States(Module); break;
                case "FK201534": state = new CCRS_NutritionalApproaches_K5b_States(Module); break;
                case "FK201535": state = new CCRS_NutritionalApproaches_K5c_States(Module); break;
                case "FK201536": state = new CCRS_NutritionalApproaches_K5d_States(Module); break;
                case "FK201537": state = new CCRS_NutritionalApproaches_K5e_States(Module); break;
                case "FK201538": state = new CCRS_NutritionalApproaches_K5f_States(Module); break;
                case "FK201539": state = new CCRS_NutritionalApproaches_K5g_States(Module); break;
                case "FK201540": state = new CCRS_NutritionalApproaches_K5h_States(Module); break;
                case "FK201552": state = new CCRS_Intake_K6a_States(Module); break;
                case "FK201553": state = new CCRS_Intake_K6b_States(Module); break;
                // L1all at FK201603 is followed by L1a to L1f; these seven keys are the only
                // FK2016xx cases.
                case "FK201603": state = new CCRS_OralStatus_L1all_States(Module); break;
                case "FK201604": state = new CCRS_OralStatus_L1a_States(Module); break;
                case "FK201605": state = new CCRS_OralStatus_L1b_States(Module); break;
                case "FK201606": state = new CCRS_OralStatus_L1c_States(Module); break;
                case "FK201607": state = new CCRS_OralStatus_L1d_States(Module); break;
                case "FK201608": state = new CCRS_OralStatus_L1e_States(Module); break;
                case "FK201609": state = new CCRS_OralStatus_L1f_States(Module); break;
                // M1a to M1d at FK201703 to FK201706, and M2a and M2b at FK201712 and FK201713,
                // have no all-suffixed key, unlike M4, M5 and M6 below. M3 stands alone at
                // FK201721.
                case "FK201703": state = new CCRS_Ulcers_M1a_States(Module); break;
                case "FK201704": state = new CCRS_Ulcers_M1b_States(Module); break;
                case "FK201705": state = new CCRS_Ulcers_M1c_States(Module); break;
                case "FK201706": state = new CCRS_Ulcers_M1d_States(Module); break;
                case "FK201712": state = new CCRS_PressureUlcer_M2a_States(Module); break;
                case "FK201713": state = new CCRS_PressureUlcer_M2b_States(Module); break;
                case "FK201721": state = new CCRS_HistoryResolvedUlcers_M3_States(Module); break;
                // M4all at FK201732 comes with seven lettered keys up to FK201739, M5all at
                // FK201752 with nine up to FK201761, and M6all at FK201772 with six up to
                // FK201778.
                case "FK201732": state = new CCRS_OtherSkin_M4all_States(Module); break;
                case "FK201733": state = new CCRS_OtherSkin_M4a_States(Module); break;
                case "FK201734": state = new CCRS_OtherSkin_M4b_States(Module); break;
                case "FK201735": state = new CCRS_OtherSkin_M4c_States(Module); break;
                case "FK201736": state = new CCRS_OtherSkin_M4d_States(Module); break;
                case "FK201737": state = new CCRS_OtherSkin_M4e_States(Module); break;
                case "FK201738": state = new CCRS_OtherSkin_M4f_States(Module); break;
                case "FK201739": state = new CCRS_OtherSkin_M4g_States(Module); break;
                case "FK201752": state = new CCRS_SkinTreatments_M5all_States(Module); break;
                case "FK201753": state = new CCRS_SkinTreatments_M5a_States(Module); break;
                case "FK201754": state = new CCRS_SkinTreatments_M5b_States(Module); break;
                case "FK201755": state = new CCRS_SkinTreatments_M5c_States(Module); break;
                case "FK201756": state = new CCRS_SkinTreatments_M5d_States(Module); break;
                case "FK201757": state = new CCRS_SkinTreatments_M5e_States(Module); break;
                case "FK201758": state = new CCRS_SkinTreatments_M5f_States(Module); break;
                case "FK201759": state = new CCRS_SkinTreatments_M5g_States(Module); break;
                case "FK201760": state = new CCRS_SkinTreatments_M5h_States(Module); break;
                case "FK201761": state = new CCRS_SkinTreatments_M5i_States(Module); break;
                case "FK201772": state = new CCRS_Foot_M6all_States(Module); break;
                case "FK201773": state = new CCRS_Foot_M6a_States(Module); break;
                case "FK201774": state = new CCRS_Foot_M6b_States(Module); break;
                case "FK201775": state = new CCRS_Foot_M6c_States(Module); break;
                case "FK201776": state = new CCRS_Foot_M6d_States(Module); break;
                case "FK201777": state = new CCRS_Foot_M6e_States(Module); break;
                case "FK201778": state = new CCRS_Foot_M6f_States(Module); break;
                // N1all and N1a to N1c run from FK201803 to FK201806, and N2 is a single key at
                // FK201812.
                case "FK201803": state = new CCRS_TimeAwake_N1all_States(Module); break;
                case "FK201804": state = new CCRS_TimeAwake_N1a_States(Module); break;
                case "FK201805": state = new CCRS_TimeAwake_N1b_States(Module); break;
                case "FK201806": state = new CCRS_TimeAwake_N1c_States(Module); break;
                case "FK201812": state = new CCRS_AverageTime_N2_States(Module); break;
                // Both the N3 and N4 groups build classes named PreferredSetting, which differ
                // only in the N3 or N4 part of the name. FK201822 to FK201826 give N3all and N3a
                // to N3d, and FK201842 to FK201854 give N4all and N4a to N4l. When editing, use
                // that part of the name to match each key to its group.
                case "FK201822": state = new CCRS_PreferredSetting_N3all_States(Module); break;
                case "FK201823": state = new CCRS_PreferredSetting_N3a_States(Module); break;
                case "FK201824": state = new CCRS_PreferredSetting_N3b_States(Module); break;
                case "FK201825": state = new CCRS_PreferredSetting_N3c_States(Module); break;
                case "FK201826": state = new CCRS_PreferredSetting_N3d_States(Module); break;
                case "FK201842": state = new CCRS_PreferredSetting_N4all_States(Module); break;
                case "FK201843": state = new CCRS_PreferredSetting_N4a_States(Module); break;
                case "FK201844": state = new CCRS_PreferredSetting_N4b_States(Module); break;
                case "FK201845": state = new CCRS_PreferredSetting_N4c_States(Module); break;
                case "FK201846": state = new CCRS_PreferredSetting_N4d_States(Module); break;
                case "FK201847": state = new CCRS_PreferredSetting_N4e_States(Module); break;
                case "FK201848": state = new CCRS_PreferredSetting_N4f_States(Module); break;
                case "FK201849": state = new CCRS_PreferredSetting_N4g_States(Module); break;
                case "FK201850": state = new CCRS_PreferredSetting_N4h_States(Module); break;
                case "FK201851": state = new CCRS_PreferredSetting_N4i_States(Module); break;
                case "FK201852": state = new CCRS_PreferredSetting_N4j_States(Module); break;
                case "FK201853": state = new CCRS_PreferredSetting_N4k_States(Module); break;
                case "FK201854": state = new CCRS_PreferredSetting_N4l_States(Module); break;
                // N5a and N5b take FK201862 and FK201863, with no all-suffixed key.
                case "FK201862": state = new CCRS_ChangeActivity_N5a_States(Module); break;
                case "FK201863": state = new CCRS_ChangeActivity_N5b_States(Module); break;
                // O1 to O3 take the consecutive keys FK201902 to FK201904, then O4a to O4f take
                // FK201912 to FK201917.
                case "FK201902": state = new CCRS_NumberMedication_O1_States(Module); break;
                case "FK201903": state = new CCRS_NewMedication_O2_States(Module); break;
                case "FK201904": state = new CCRS_Injections_O3_States(Module); break;
                case "FK201912": state = new CCRS_DaysMedication_O4a_States(Module); break;
                case "FK201913": state = new CCRS_DaysMedication_O4b_States(Module); break;
                case "FK201914": state = new CCRS_DaysMedication_O4c_States(Module); break;
                case "FK201915": state = new CCRS_DaysMedication_O4d_States(Module); break;
                case "FK201916": state = new CCRS_DaysMedication_O4e_States(Module); break;
                case "FK201917": state = new CCRS_DaysMedication_O4f_States(Module); break;
                // P1aAll at FK202003 heads eighteen keys, FK202004 to FK202021, whose classes
                // carry two-letter suffixes from P1aa to P1ar. The second letter's position is the
                // key minus FK202004 (a=0), so FK202012 gives 8, which is P1ai.
                case "FK202003": state = new CCRS_SpecialTreatments_P1aAll_States(Module); break;
                case "FK202004": state = new CCRS_SpecialTreatments_P1aa_States(Module); break;
                case "FK202005": state = new CCRS_SpecialTreatments_P1ab_States(Module); break;
                case "FK202006": state = new CCRS_SpecialTreatments_P1ac_States(Module); break;
                case "FK202007": state = new CCRS_SpecialTreatments_P1ad_States(Module); break;
                case "FK202008": state = new CCRS_SpecialTreatments_P1ae_States(Module); break;
                case "FK202009": state = new CCRS_SpecialTreatments_P1af_States(Module); break;
                case "FK202010": state = new CCRS_SpecialTreatments_P1ag_States(Module); break;
                case "FK202011": state = new CCRS_SpecialTreatments_P1ah_States(Module); break;
                case "FK202012": state = new CCRS_SpecialTreatments_P1ai_States(Module); break;
                case "FK202013": state = new CCRS_SpecialTreatments_P1aj_States(Module); break;
                case "FK202014": state = new CCRS_SpecialTreatments_P1ak_States(Module); break;
                case "FK202015": state = new CCRS_SpecialTreatments_P1al_States(Module); break;
                case "FK202016": state = new CCRS_SpecialTreatments_P1am_States(Module); break;
                case "FK202017": state = new CCRS_SpecialTreatments_P1an_States(Module); break;
                case "FK202018": state = new CCRS_SpecialTreatments_P1ao_States(Module); break;
                case "FK202019": state = new CCRS_SpecialTreatments_P1ap_States(Module); break;
                case "FK202020": state = new CCRS_SpecialTreatments_P1aq_States(Module); break;
                case "FK202021": state = new CCRS_SpecialTreatments_P1ar_States(Module); break;
                // FK202033 to FK202044 build Therapies classes in A/B pairs for P1ba to P1bf, with
                // odd keys building the A class, so FK202039 builds P1bdA.
                case "FK202033": state = new CCRS_Therapies_P1baA_States(Module); break;
                case "FK202034": state = new CCRS_Therapies_P1baB_States(Module); break;
                case "FK202035": state = new CCRS_Therapies_P1bbA_States(Module); break;
                case "FK202036": state = new CCRS_Therapies_P1bbB_States(Module); break;
                case "FK202037": state = new CCRS_Therapies_P1bcA_States(Module); break;
                case "FK202038": state = new CCRS_Therapies_P1bcB_States(Module); break;
                case "FK202039": state = new CCRS_Therapies_P1bdA_States(Module); break;
                case "FK202040": state = new CCRS_Therapies_P1bdB_States(Module); break;
                case "FK202041": state = new CCRS_Therapies_P1beA_States(Module); break;
                case "FK202042": state = new CCRS_Therapies_P1beB_States(Module); break;
                case "FK202043": state = new CCRS_Therapies_P1bfA_States(Module); break;
                case "FK202044": state = new CCRS_Therapies_P1bfB_States(Module); break;
                // P2all at FK202052 comes with P2a to P2e. P3a to P3k follow at FK202062 to
                // FK202072 and P4a to P4e at FK202082 to FK202086, neither with an all-suffixed
                // key.
                case "FK202052": state = new CCRS_InterventionPrograms_P2all_States(Module); break;
                case "FK202053": state = new CCRS_InterventionPrograms_P2a_States(Module); break;
                case "FK202054": state = new CCRS_InterventionPrograms_P2b_States(Module); break;
                case "FK202055": state = new CCRS_InterventionPrograms_P2c_States(Module); break;
                case "FK202056": state = new CCRS_InterventionPrograms_P2d_States(Module); break;
                case "FK202057": state = new CCRS_InterventionPrograms_P2e_States(Module); break;
                case "FK202062": state = new CCRS_NursingRehabilitation_P3a_States(Module); break;
                case "FK202063": state = new CCRS_NursingRehabilitation_P3b_States(Module); break;
                case "FK202064": state = new CCRS_NursingRehabilitation_P3c_States(Module); break;
                case "FK202065": state = new CCRS_NursingRehabilitation_P3d_States(Module); break;
                case "FK202066": state = new CCRS_NursingRehabilitation_P3e_States(Module); break;
                case "FK202067": state = new CCRS_NursingRehabilitation_P3f_States(Module); break;
                case "FK202068": state = new CCRS_NursingRehabilitation_P3g_States(Module); break;
                case "FK202069": state = new CCRS_NursingRehabilitation_P3h_States(Module); break;
                case "FK202070": state = new CCRS_NursingRehabilitation_P3i_States(Module); break;
                case "FK202071": state = new CCRS_NursingRehabilitation_P3j_States(Module); break;
                case "FK202072": state = new CCRS_NursingRehabilitation_P3k_States(Module); break;
                case "FK202082": state = new CCRS_Devices_P4a_States(Module); break;
                case "FK202083": state = new CCRS_Devices_P4b_States(Module); break;
                case "FK202084": state = new CCRS_Devices_P4c_States(Module); break;
                case "FK202085": state = new CCRS_Devices_P4d_States(Module); break;
                case "FK202086": state = new CCRS_Devices_P4e_States(Module); break;
                // P5 to P9 sit on five consecutive keys, FK202092 to FK202096, one class each.
                case "FK202092": state = new CCRS_HospitalStay_P5_States(Module); break;
                case "FK202093": state = new CCRS_EmergencyVisit_P6_States(Module); break;
                case "FK202094": state = new CCRS_PhysicianVisit_P7_States(Module); break;
                case "FK202095": state = new CCRS_PhysicianOrders_P8_States(Module); break;
                case "FK202096": state = new CCRS_AbnormalLab_P9_States(Module); break;
                // Q1a to Q1c take FK202103 to FK202105, and Q2 takes FK202111.
                case "FK202103": state = new CCRS_DischargePotential_Q1a_States(Module); break;
                case "FK202104": state = new CCRS_DischargePotential_Q1b_States(Module); break;
                case "FK202105": state = new CCRS_DischargePotential_Q1c_States(Module); break;
                case "FK202111": state = new CCRS_OverallChange_Q2_States(Module); break;
                // R1a to R1c take FK202203 to FK202205, and R3a, R3b and R4 take FK202221 to
                // FK202223. Signature_R2b uses FK202303, outside that numeric span, and the keys
                // FK202206 to FK202220 return null.
                case "FK202203": state = new CCRS_ParticipationAssessment_R1a_States(Module); break;
                case "FK202204": state = new CCRS_ParticipationAssessment_R1b_States(Module); break;
                case "FK202205": state = new CCRS_ParticipationAssessment_R1c_States(Module); break;
                case "FK202221": state = new CCRS_DischargeFacilityLevelCare_R3a_States(Module); break;
                case "FK202222": state = new CCRS_InstitutionTo_R3b_States(Module); break;
                case "FK202223": state = new CCRS_DischargeDate_R4_States(Module); break;
                case "FK202303": state = new CCRS_Signature_R2b_States(Module); break;
                // U1 to U6 take six consecutive keys, FK202403 to FK202408, which are the highest
                // keys in the switch.
                case "FK202403": state = new CCRS_MedicationNameDose_U1_States(Module); break;
                case "FK202404": state = new CCRS_RouteAdministration_U2_States(Module); break;
                case "FK202405": state = new CCRS_Frequency_U3_States(Module); break;
                case "FK202406": state = new CCRS_AmountAdministered_U4_States(Module); break;
                case "FK202407": state = new CCRS_NumberDoses_U5_States(Module); break;
                case "FK202408": state = new CCRS_DIN_U6_States(Module); break;
                // These last two cases carry the lowest keys in the list, FK200014 and FK200102,
                // yet appear at the end. Case order has no effect on which label matches, so
                // moving them would not change behaviour.
                case "FK200014": state = new CCRS_Y1_States(Module); break;
                case "FK200102": state = new CCRS_Y2_States(Module); break;
            }
            // Returns the object built by the matching case, or null when no case matched.
            return state;
        }
    }
}
