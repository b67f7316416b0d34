/*
 * Groups rule objects into per-field edit sets, maps field keys to those sets, and defines three
 * record-level functions that fill in values on the module's record element.
 * MHRS_EditsFactory.Create takes a field key string and builds the matching cEdits subclass. Each
 * subclass constructor registers its rules through Include and passes every rule the same IModule.
 * The three cFunction subclasses write record type, record date and fiscal year into
 * Module.ModuleElement.RecordElement. MHRS_SetFiscalYear reads SearchDate, so the fiscal year it
 * stores reflects whatever SearchDate holds when it runs, after or before MHRS_SetSearchDate has
 * called SetClinicSearchDate.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data.Common;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules// v3.26.4.31
{
    /// <summary>
    /// Edit set returned by the factory for key FK302405. It holds seventeen rules, and several of
    /// them (the DSM5, X160S to X164S and X131 rules) also appear in the X90, X130 or X131 sets, so
    /// changing one of those rule classes affects every set that includes it.
    /// </summary>
    public class MHRS_X80_Edits : cEdits
    {
        /// <summary>
        /// Each Include call builds a new rule instance, so every MHRS_X80_Edits object owns its
        /// own rule objects even when another set includes the same rule class. Every rule gets the
        /// shared module and the same false constructor flag.
        /// </summary>
        public MHRS_X80_Edits(IModule module)
        {
            Include(new MHRS_DischDate_X80_001150(module, false));
            Include(new MHRS_DischDate_X80_000851(module, false));
            // Only 001910 of the X130 combination rules is included here, while MHRS_X130_Edits
            // includes both 001900 and 001910.
            Include(new MHRS_DaysAwayBedComb_X130_001910(module, false));
            Include(new MHRS_DateArrivedInpatientUnitFromED_X8c_002130(module, false));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002890(module, false));
            // Four X131 previous-fiscal-year rules, 002680 to 002710, are registered here; the
            // X131 set below registers these four plus five more.
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002680(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002690(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002700(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002710(module, false));
            Include(new MHRS_DSM5_CodeA_Q2a_000401(module, false));
            Include(new MHRS_TotalDaysAwayBed_X130_001890(module, false));
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160S_003160(module, false));
            Include(new MHRS_LongActingInjectableMedication_X161D_003170(module, false));
            Include(new MHRS_TreatmentResistant_X162D_003180(module, false));
            Include(new MHRS_TreatmentWithClozapine_X163D_003190(module, false));
            Include(new MHRS_CarePlanSent_X164S_003200(module, false));
            // The A1 assessment reference date rule sits in this set, so it is evaluated through
            // the discharge-date key as well as through whatever MHRS_A1_Edits holds.
            Include(new MHRS_AssessmentRefDate_A1_000270(module, false));
        }
    }

    /// <summary>
    /// Edit set for key FK302406. It shares the A2 assessment reason rule with the X130 set and the
    /// DSM5 and X160S to X164S rules with the X80 and X130 sets.
    /// </summary>
    public class MHRS_X90_Edits : cEdits
    {
        public MHRS_X90_Edits(IModule module)
        {
            // The P5 discharge-to rule is included here as well as being reachable through the P5
            // key, so it runs when either field is edited, assuming the caller runs the set for
            // the edited key.
            Include(new MHRS_DischTo_P5_000771(module, false));
            Include(new MHRS_DischReason_X90_001810(module, false));
            Include(new MHRS_AssessmentReason_A2_000111(module, false));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002890(module, false));
            Include(new MHRS_DSM5_CodeA_Q2a_000401(module, false));
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160S_003160(module, false));
            Include(new MHRS_LongActingInjectableMedication_X161D_003170(module, false));
            Include(new MHRS_TreatmentResistant_X162D_003180(module, false));
            Include(new MHRS_TreatmentWithClozapine_X163D_003190(module, false));
            Include(new MHRS_CarePlanSent_X164S_003200(module, false));
        }
    }

    /// <summary>
    /// Edit set for key FK302407. It mixes the discharge date rule 000851, both X130 combination
    /// rules and seven of the nine X131 rules found in MHRS_X131_Edits; 002570 and 002700 are the
    /// two it leaves out.
    /// </summary>
    public class MHRS_X130_Edits : cEdits
    {
        public MHRS_X130_Edits(IModule module)
        {
            Include(new MHRS_DischDate_X80_000851(module, false));
            Include(new MHRS_AssessmentReason_A2_000111(module, false));
            Include(new MHRS_DaysAwayBedComb_X130_001900(module, false));
            Include(new MHRS_DaysAwayBedComb_X130_001910(module, false));
            // These X131 rules are registered in the order 002580, 002680, 002690, 002710, 002590,
            // 002600, 002560, which differs from the order in MHRS_X131_Edits; any dependence of
            // cEdits on inclusion order would show up here.
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002580(module, false));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002890(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002680(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002690(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002710(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002590(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002600(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002560(module, false));
            Include(new MHRS_DSM5_CodeA_Q2a_000401(module, false));
            // This set uses the total-days rule 001130, while MHRS_X80_Edits uses 001890 under the
            // same TotalDaysAwayBed_X130 prefix.
            Include(new MHRS_TotalDaysAwayBed_X130_001130(module, false));
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160S_003160(module, false));
            Include(new MHRS_LongActingInjectableMedication_X161D_003170(module, false));
            Include(new MHRS_TreatmentResistant_X162D_003180(module, false));
            Include(new MHRS_TreatmentWithClozapine_X163D_003190(module, false));
            Include(new MHRS_CarePlanSent_X164S_003200(module, false));
        }
    }

    /// <summary>
    /// Edit set for key FK302408. It holds all nine X131 previous-fiscal-year rules shown in this
    /// file: 002560, 002570, 002580, 002590, 002600, 002680, 002690, 002700 and 002710.
    /// </summary>
    public class MHRS_X131_Edits : cEdits
    {
        public MHRS_X131_Edits(IModule module)
        {
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002580(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002680(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002690(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002700(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002710(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002570(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002590(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002600(module, false));
            Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002560(module, false));
        }
    }

    /// <summary>
    /// Edit set for key FK302114. Its two rules carry the X141 prefix and differ only by their
    /// trailing numbers.
    /// </summary>
    public class MHRS_X141_Edits : cEdits
    {
        public MHRS_X141_Edits(IModule module)
        {
            Include(new MHRS_DischargeHomeCareServices_X141_003140(module, false));
            Include(new MHRS_DischargeHomeCareServices_X141_003150(module, false));
        }
    }

    /// <summary>
    /// Edit set for key FK302353, holding a single drug identification number length rule.
    /// </summary>
    public class MHRS_X70_Edits : cEdits
    {
        public MHRS_X70_Edits(IModule module)
        {
            Include(new MHRS_X70_DrugIdentificationNumber_Length(module, false));
        }
    }

    /// <summary>
    /// Turns a field key into the edit set that validates that field. Create resolves the key with
    /// a switch over string literals, so any key not listed gets null back.
    /// </summary>
    public class MHRS_EditsFactory : IEditsFactory
	{
        /// <summary>
        /// The module is captured once here and handed to every edit set Create builds, so all sets
        /// from one factory share the same IModule.
        /// </summary>
        public MHRS_EditsFactory(IModule module) { Module = module; }
        /// <summary>
        /// Private setter as well as private getter: nothing outside this class can swap the module
        /// after construction.
        /// </summary>
        private IModule Module { get; set; } 

        /// <summary>
        /// Builds a new edit set on every call. Calling Create twice with the same key yields two
        /// separate objects, each with its own freshly constructed rules. The return type is the
        /// IEdits interface even though the local is typed as the cEdits base class.
        /// </summary>
        public IEdits Create(string fieldKey)
        {
            // Starts as null and no default case replaces it. An unknown key, a key in different
            // letter case, or a null fieldKey (switch on a null string matches no case) all come
            // back as null, so callers must check the result before using it.
            cEdits e = null;
            // Matching is ordinal and case-sensitive, because a C# switch on string literals
            // compares exact strings. For example, "FK302405" returns MHRS_X80_Edits, and
            // "fk302405" returns null.
            switch (fieldKey)
            {
                // Case labels are not in strict numeric key order, as this first one shows, so
                // look up a key by searching for it rather than by its position.
                case "FK303801":
                    e = new MHRS_IAR_ConsentFlag_Edits(Module);
                    break;
                case "FK300103":
                    e = new MHRS_ChartNumber_Edits(Module);
                    break;
                case "FK300206":
                    e = new MHRS_HCNProvince_Edits(Module);
                    break;
                case "FK300207":
                    e = new MHRS_X4_Edits(Module);
                    break;
                case "FK300208":
                    e = new MHRS_HealthCareNumber_Edits(Module);
                    break;
                case "FK300210":
                    e = new MHRS_AA3_Edits(Module);
                    break;
                case "FK300211":
                    e = new MHRS_InstitutionNumber_Edits(Module);
                    break;
                case "FK300302":
                    e = new MHRS_BB1a_Edits(Module);
                    break;
                // FK300331 sits between FK300302 and FK300303 here, so the numeric key values do
                // not follow the order of the edit set letters.
                case "FK300331":
                    e = new MHRS_BB1b_Edits(Module);
                    break;
                case "FK300303":
                    e = new MHRS_BB2_Edits(Module);
                    break;
                case "FK300308":
                    e = new MHRS_BB6a_Edits(Module);
                    break;
                case "FK300309":
                    e = new MHRS_BB6b_Edits(Module);
                    break;
                case "FK300310":
                    e = new MHRS_BB6c_Edits(Module);
                    break;
                case "FK300311":
                    e = new MHRS_BB6d_Edits(Module);
                    break;
                case "FK300312":
                    e = new MHRS_BB6e_Edits(Module);
                    break;
                case "FK300313":
                    e = new MHRS_BB6f_Edits(Module);
                    break;
                case "FK300314":
                    e = new MHRS_BB6g_Edits(Module);
                    break;
                case "FK300315":
                    e = new MHRS_X50a_Edits(Module);
                    break;
                case "FK300316":
                    e = new MHRS_X50b_Edits(Module);
                    break;
                case "FK300317":
                    e = new MHRS_X50c_Edits(Module);
                    break;
                case "FK300318":
                    e = new MHRS_X50d_Edits(Module);
                    break;
                case "FK300319":
                    e = new MHRS_X50e_Edits(Module);
                    break;
                case "FK300320":
                    e = new MHRS_X50f_Edits(Module);
                    break;
                case "FK300321":
                    e = new MHRS_X50g_Edits(Module);
                    break;
                case "FK300322":
                    e = new MHRS_X50h_Edits(Module);
                    break;
                case "FK300323":
                    e = new MHRS_X50i_Edits(Module);
                    break;
                case "FK300324":
                    e = new MHRS_BB7a_Edits(Module);
                    break;
                case "FK300325":
                    e = new MHRS_BB7b_Edits(Module);
                    break;
                case "FK300326":
                    e = new MHRS_BB7c_Edits(Module);
                    break;
                // Keys FK300332 to FK300334 continue the BB7 group after FK300326, and FK300335 to
                // FK300346 then map to BB8a to BB8l in sequence.
                case "FK300332":
                    e = new MHRS_BB7d_Edits(Module);
                    break;
                case "FK300333":
                    e = new MHRS_BB7e_Edits(Module);
                    break;
                case "FK300334":
                    e = new MHRS_BB7f_Edits(Module);
                    break;
                case "FK300335":
                    e = new MHRS_BB8a_Edits(Module);
                    break;
                case "FK300336":
                    e = new MHRS_BB8b_Edits(Module);
                    break;
                case "FK300337":
                    e = new MHRS_BB8c_Edits(Module);
                    break;
                case "FK300338":
                    e = new MHRS_BB8d_Edits(Module);
                    break;
                case "FK300339":
                    e = new MHRS_BB8e_Edits(Module);
                    break;
                case "FK300340":
                    e = new MHRS_BB8f_Edits(Module);
                    break;
                case "FK300341":
                    e = new MHRS_BB8g_Edits(Module);
                    break;
                case "FK300342":
                    e = new MHRS_BB8h_Edits(Module);
                    break;
                case "FK300343":
                    e = new MHRS_BB8i_Edits(Module);
                    break;
                case "FK300344":
                    e = new MHRS_BB8j_Edits(Module);
                    break;
                case "FK300345":
                    e = new MHRS_BB8k_Edits(Module);
                    break;
                case "FK300346":
                    e = new MHRS_BB8l_Edits(Module);
                    break;
                case "FK300401":
                    e = new MHRS_AdmitDate_Edits(Module);
                    break;
                case "FK300402":
                    e = new MHRS_CC2a_Edits(Module);
                    break;
                case "FK300403":
                    e = new MHRS_CC2b_Edits(Module);
                    break;
                case "FK300404":
                    e = new MHRS_CC2c_Edits(Module);
                    break;
                case "FK300405":
                    e = new MHRS_CC2d_Edits(Module);
                    break;
                case "FK300406":
                    e = new MHRS_CC2e_Edits(Module);
                    break;
                case "FK300407":
                    e = new MHRS_CC2f_Edits(Module);
                    break;
                case "FK300408":
                    e = new MHRS_CC2g_Edits(Module);
                    break;
                case "FK300409":
                    e = new MHRS_CC2h_Edits(Module);
                    break;
                // Some keys in this range, such as FK300411 and FK300413, have no case and
                // therefore return null.
                case "FK300410":
                    e = new MHRS_X60_Edits(Module);
                    break;
                case "FK300412":
                    e = new MHRS_CC4a_Edits(Module);
                    break;
                case "FK300414":
                    e = new MHRS_X65_Edits(Module);
                    break;
                case "FK300501":
                    e = new MHRS_DD1_Edits(Module);
                    break;
                case "FK300502":
                    e = new MHRS_DD2_Edits(Module);
                    break;
                case "FK300503":
                    e = new MHRS_DD3_Edits(Module);
                    break;
                case "FK300504":
                    e = new MHRS_DD4_Edits(Module);
                    break;
                case "FK300506":
                    e = new MHRS_DD6_Edits(Module);
                    break;
                case "FK300601":
                    e = new MHRS_A1_Edits(Module);
                    break;
                case "FK300602":
                    e = new MHRS_A2_Edits(Module);
                    break;
                case "FK300603":
                    e = new MHRS_A3a_Edits(Module);
                    break;
                case "FK300604":
                    e = new MHRS_A3b_Edits(Module);
                    break;
                case "FK300605":
                    e = new MHRS_X9a_Edits(Module);
                    break;
                case "FK300606":
                    e = new MHRS_X9b_Edits(Module);
                    break;
                case "FK300611":
                    e = new MHRS_A5a_Edits(Module);
                    break;
                case "FK300612":
                    e = new MHRS_A5b_Edits(Module);
                    break;
                case "FK300901":
                    e = new MHRS_D1a_Edits(Module);
                    break;
                case "FK300902":
                    e = new MHRS_D1b_Edits(Module);
                    break;
                case "FK300903":
                    e = new MHRS_D1c_Edits(Module);
                    break;
                case "FK301001":
                    e = new MHRS_E1a_Edits(Module);
                    break;
                case "FK301202":
                    e = new MHRS_G1b_Edits(Module);
                    break;
                case "FK301203":
                    e = new MHRS_G1c_Edits(Module);
                    break;
                case "FK301204":
                    e = new MHRS_G1d_Edits(Module);
                    break;
                case "FK301205":
                    e = new MHRS_G1e_Edits(Module);
                    break;
                case "FK301433":
                    e = new MHRS_I8a_Edits(Module);
                    break;
                case "FK301434":
                    e = new MHRS_I8b_Edits(Module);
                    break;
                case "FK301435":
                    e = new MHRS_I9_Edits(Module);
                    break;
                case "FK301494":
                    e = new MHRS_I11_Edits(Module);
                    break;
                case "FK301501":
                    e = new MHRS_J1a_Edits(Module);
                    break;
                case "FK301502":
                    e = new MHRS_J1b_Edits(Module);
                    break;
                case "FK301503":
                    e = new MHRS_J1c_Edits(Module);
                    break;
                case "FK301504":
                    e = new MHRS_J1d_Edits(Module);
                    break;
                case "FK301505":
                    e = new MHRS_J1e_Edits(Module);
                    break;
                case "FK301506":
                    e = new MHRS_J1f_Edits(Module);
                    break;
                case "FK301507":
                    e = new MHRS_J1g_Edits(Module);
                    break;
                case "FK301508":
                    e = new MHRS_J1h_Edits(Module);
                    break;
                case "FK301509":
                    e = new MHRS_J1i_Edits(Module);
                    break;
                case "FK301510":
                    e = new MHRS_J1j_Edits(Module);
                    break;
                case "FK301511":
                    e = new MHRS_J1k_Edits(Module);
                    break;
                case "FK301512":
                    e = new MHRS_J1l_Edits(Module);
                    break;
                case "FK301513":
                    e = new MHRS_J1m_Edits(Module);
                    break;
                case "FK301514":
                    e = new MHRS_J1n_Edits(Module);
                    break;
                case "FK301515":
                    e = new MHRS_J1o_Edits(Module);
                    break;
                case "FK301516":
                    e = new MHRS_J1p_Edits(Module);
                    break;
                case "FK301517":
                    e = new MHRS_J2_Edits(Module);
                    break;
                case "FK301730":
                    e = new MHRS_L6_Edits(Module);
                    break;
                case "FK301731":
                    e = new MHRS_X6_Edits(Module);
                    break;
                case "FK301901":
                    e = new MHRS_N1a_Edits(Module);
                    break;
                case "FK301902":
                    e = new MHRS_N1b_Edits(Module);
                    break;
                case "FK302109":
                    e = new MHRS_P5_Edits(Module);
                    break;
                case "FK302110":
                    e = new MHRS_X140_Edits(Module);
                    break;
                case "FK302114":
                    e = new MHRS_X141_Edits(Module);
                    break;
                case "FK302201":
                    e = new MHRS_Q1a_Edits(Module);
                    break;
                case "FK302202":
                    e = new MHRS_Q1b_Edits(Module);
                    break;
                case "FK302203":
                    e = new MHRS_Q1c_Edits(Module);
                    break;
                case "FK302204":
                    e = new MHRS_Q1d_Edits(Module);
                    break;
                case "FK302205":
                    e = new MHRS_Q1e_Edits(Module);
                    break;
                case "FK302206":
                    e = new MHRS_Q1f_Edits(Module);
                    break;
                case "FK302207":
                    e = new MHRS_Q1g_Edits(Module);
                    break;
                case "FK302208":
                    e = new MHRS_Q1h_Edits(Module);
                    break;
                case "FK302209":
                    e = new MHRS_Q1i_Edits(Module);
                    break;
                case "FK302210":
                    e = new MHRS_Q1j_Edits(Module);
                    break;
                case "FK302211":
                    e = new MHRS_Q1k_Edits(Module);
                    break;
                case "FK302212":
                    e = new MHRS_Q1l_Edits(Module);
                    break;
                case "FK302213":
                    e = new MHRS_Q1m_Edits(Module);
                    break;
                case "FK302214":
                    e = new MHRS_Q1n_Edits(Module);
                    break;
                case "FK302215":
                    e = new MHRS_Q1o_Edits(Module);
                    break;
                case "FK302216":
                    e = new MHRS_Q1p_Edits(Module);
                    break;
                case "FK302217":
                    e = new MHRS_Q1q_Edits(Module);
                    break;
                case "FK302218":
                    e = new MHRS_Q1r_Edits(Module);
                    break;
                case "FK302219":
                    e = new MHRS_Q1s_Edits(Module);
                    break;
                case "FK302220":
                    e = new MHRS_Q1t_Edits(Module);
                    break;
                case "FK302221":
                    e = new MHRS_Q1u_Edits(Module);
                    break;
                case "FK302222":
                    e = new MHRS_Q1v_Edits(Module);
                    break;
                // Two keys fall through to one label, so FK302231 and FK302260 each get their own
                // new MHRS_PatientType_Edits instance built the same way.
                case "FK302231":
                case "FK302260":
                    e = new MHRS_PatientType_Edits(Module);
                    break;
                // Keys FK302253 to FK302257 map one-to-one to the X160 to X164 edit sets. The
                // rules named X160S to X164S are also included in the X80, X90 and X130 sets
                // above.
                case "FK302253":
                    e = new MHRS_X160_Edits(Module);
                    break;
                case "FK302254":
                    e = new MHRS_X161_Edits(Module);
                    break;
                case "FK302255":
                    e = new MHRS_X162_Edits(Module);
                    break;
                case "FK302256":
                    e = new MHRS_X163_Edits(Module);
                    break;
                case "FK302257":
                    e = new MHRS_X164_Edits(Module);
                    break;
                case "FK302294":
                    e = new MHRS_Q2_Edits(Module);
                    break;
                case "FK302353":
                    e = new MHRS_X70_Edits(Module);
                    break;
                case "FK302401":
                    e = new MHRS_X8a_Edits(Module);
                    break;
                case "FK302402":
                    e = new MHRS_X8b_Edits(Module);
                    break;
                case "FK302403":
                    e = new MHRS_X8c_Edits(Module);
                    break;
                case "FK302404":
                    e = new MHRS_X75_Edits(Module);
                    break;
                // The last four cases map FK302405 to FK302408 to the X80, X90, X130 and X131 edit
                // sets defined at the top of this file.
                case "FK302405":
                    e = new MHRS_X80_Edits(Module);
                    break;
                case "FK302406":
                    e = new MHRS_X90_Edits(Module);
                    break;
                case "FK302407":
                    e = new MHRS_X130_Edits(Module);
                    break;
                case "FK302408":
                    e = new MHRS_X131_Edits(Module);
                    break;
            }
            // Returns whatever the switch picked. No key is validated or logged here, so a missing
            // mapping only shows up as null at the caller.
            return e;
        }
    }
    
    /// <summary>
    /// Writes a one-letter record type, chosen by the current module's ID, into the record
    /// element's settings. The string passed to the base constructor is the name this function is
    /// registered under.
    /// </summary>
    public class MHRS_SetRecordType : cFunction
    {
        public MHRS_SetRecordType(IModule module) : base(module, "MHRS_RecordType_Set") { }

        /// <summary>
        /// occurrenceNumber is not used. The result depends only on the module ID, so every
        /// occurrence produces the same value.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // The empty string is the fallback. Any module ID not among the five cases below
            // leaves s empty, and that empty string is still written, replacing any record type
            // stored earlier.
            string s = "";
            // Five module IDs are mapped: CurrentMHRSA gives "A", CurrentMHRSS "S", CurrentMHRSQ
            // "Q", CurrentMHRSC "C" and CurrentMHRSD "D".
            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentMHRSA:
                    s = "A";
                    break;
                case eModuleID.CurrentMHRSS:
                    s = "S";
                    break;
                case eModuleID.CurrentMHRSQ:
                    s = "Q";
                    break;
                case eModuleID.CurrentMHRSC:
                    s = "C";
                    break;
                case eModuleID.CurrentMHRSD:
                    s = "D";
                    break;
            }
            // The value is stored through the RecordElement indexer under the RecordType setting
            // key, not through a typed property, so readers must fetch it with the same key.
            Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.RecordType] = s;
        }
    }

    /// <summary>
    /// Sets the record date to the system value of field FK300601 when that value is a date, and to
    /// today's date otherwise. It then asks cCommonMethods.SetClinicSearchDate to act on the
    /// module.
    /// </summary>
    public class MHRS_SetSearchDate : cFunction
    {
        /// <summary>
        /// Besides the registration name, the constructor sets the inherited Order property to 99.
        /// This is the only function in this file that sets Order.
        /// </summary>
        public MHRS_SetSearchDate(IModule module) : base(module, "MHRS_DischAdmit_SearchDate") { Order = 99; }

        /// <summary>
        /// occurrenceNumber is not used. The field is always read at FieldElements[1], whichever
        /// occurrence triggered the call.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Today's date is written first as the default, so RecordDate is never left holding an
            // older record's value. In the format string, "/" is the .NET date separator
            // placeholder, so the separator comes from the current culture and is not necessarily
            // a literal slash.
            Module.ModuleElement.RecordElement.RecordDate = System.DateTime.Now.ToString("yyyy/MM/dd");
            // The field value replaces the default only when cCommonMethods.IsDate accepts it. It
            // is stored as the raw system string, not reformatted, so RecordDate then holds the
            // field's own text. If IsDate rejects the value, including an empty one, today's date
            // stays.
            if (cCommonMethods.IsDate(Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System])) Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System];
            // Called after RecordDate has its final value, so anything SetClinicSearchDate reads
            // from the module sees the field date or today's date, not a mix of the two.
            cCommonMethods.SetClinicSearchDate(Module);
        }
    }

    /// <summary>
    /// Computes the fiscal year from the record's SearchDate and stores it on the record element.
    /// </summary>
    public class MHRS_SetFiscalYear : cFunction
    {
        public MHRS_SetFiscalYear(IModule module) : base(module, "MHRS_DischDate_FiscalYear") { }

        /// <summary>
        /// occurrenceNumber is not used. The result depends only on SearchDate, so any run before
        /// SearchDate is set computes the fiscal year from whatever SearchDate held at that time.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // SearchDate is turned into text with the same "yyyy/MM/dd" pattern used for
            // RecordDate, so GetFiscalYear receives a year-month-day string whose separator comes
            // from the current culture.
            Module.ModuleElement.RecordElement.FiscalYear = cCommonMethods.GetFiscalYear(Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
        }
    }
}//v3.26.4.31
