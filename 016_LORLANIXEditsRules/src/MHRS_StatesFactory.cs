/*
 * Maps a field key string to a new states object for that field, each built around the module
 * given to this factory's constructor. Create switches on the exact key, builds the matching class
 * with the stored Module and returns it. A key with no case, including null, leaves the result
 * null. Nothing is cached, so every call yields a fresh instance. Several keys share one states
 * class.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    #region MHRS_StatesFactory

    /// <summary>
    /// Implements IStatesFactory for one module and holds no other state, so one instance can serve
    /// repeated Create calls for any field keys.
    /// </summary>
    public class MHRS_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// The module is stored as given and passed unchanged to every states object this factory
        /// builds; a null module is stored and passed along as null.
        /// </summary>
        public MHRS_StatesFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Private auto-property set only in the constructor, so all states objects from one
        /// factory instance share the same module reference.
        /// </summary>
        private IModule Module { get; set; }
        /// <summary>
        /// Matching is exact and case-sensitive, because a C# string switch uses ordinal equality.
        /// A key such as fk300001, or one with padding spaces, finds no case and yields null, so
        /// callers must check the result before using it.
        /// </summary>
        public IStates Create(string fieldKey)
        {
            // Stays null unless a case assigns it; the default branch only breaks, so unknown keys
            // come back as null.
            IStates result = null;

            // Case order has no effect on matching because every label is a distinct constant.
            // Repeating a label that already exists elsewhere in the switch is a compile error, so
            // each key maps to exactly one class. Several keys are placed out of numeric order
            // further down, so search the whole switch before adding one.
            switch (fieldKey)
            {
                // FK300001, FK300007 and FK300008 are the only keys below the FK3001 range, and
                // each has its own class.
                case "FK300001":
                    result = new MHRS_RecordID_States(Module);
                    break;
                case "FK300007":
                    result = new MHRS_VisitDate_States(Module);
                    break;
                case "FK300008":
                    result = new MHRS_VisitTime_States(Module);
                    break;
                // From here the keys are laid out mostly in blocks by their first six characters,
                // FK3001, FK3002 and so on up to FK3024. A few out-of-order additions and the two
                // FK303 keys come last.
                case "FK300103":
                    result = new MHRS_ChartNumber_States(Module);
                    break;
                case "FK300113":
                    result = new MHRS_X2_States(Module);
                    break;
                // The FK3002 block covers 205 to 208 and 210 to 212; FK300209 has no case and
                // returns null.
                case "FK300205":
                    result = new MHRS_X10_States(Module);
                    break;
                case "FK300206":
                    result = new MHRS_HCNProvince_States(Module);
                    break;
                case "FK300207":
                    result = new MHRS_X4_States(Module);
                    break;
                case "FK300208":
                    result = new MHRS_HealthCareNumber_States(Module);
                    break;
                case "FK300210":
                    result = new MHRS_AA3_States(Module);
                    break;
                case "FK300211":
                    result = new MHRS_InstitutionNumber_States(Module);
                    break;
                case "FK300212":
                    result = new MHRS_AA5_States(Module);
                    break;
                case "FK300302":
                    result = new MHRS_BB1a_States(Module);
                    break;
                // Listed between FK300302 and FK300303, out of numeric order. FK300327 to FK300330
                // have no case anywhere in the switch and return null.
                case "FK300331":
                    result = new MHRS_BB1b_States(Module);
                    break;
                case "FK300303":
                    result = new MHRS_BB2_States(Module);
                    break;
                case "FK300304":
                    result = new MHRS_X40_States(Module);
                    break;
                case "FK300305":
                    result = new MHRS_BB3_States(Module);
                    break;
                case "FK300306":
                    result = new MHRS_BB4_States(Module);
                    break;
                case "FK300307":
                    result = new MHRS_BB5_States(Module);
                    break;
                // These seven keys, FK300308 to FK300314, fall through to one shared class. Each
                // call still builds a separate MHRS_BB6ag_States instance, and the constructor
                // receives only the module, not which of the seven keys matched.
                case "FK300308":
                case "FK300309":
                case "FK300310":
                case "FK300311":
                case "FK300312":
                case "FK300313":
                case "FK300314":
                    result = new MHRS_BB6ag_States(Module);
                    break;
                // FK300315 to FK300323 map one-to-one onto MHRS_X50a_States through
                // MHRS_X50i_States: nine keys for the nine suffixes a to i.
                case "FK300315":
                    result = new MHRS_X50a_States(Module);
                    break;
                case "FK300316":
                    result = new MHRS_X50b_States(Module);
                    break;
                case "FK300317":
                    result = new MHRS_X50c_States(Module);
                    break;
                case "FK300318":
                    result = new MHRS_X50d_States(Module);
                    break;
                case "FK300319":
                    result = new MHRS_X50e_States(Module);
                    break;
                case "FK300320":
                    result = new MHRS_X50f_States(Module);
                    break;
                case "FK300321":
                    result = new MHRS_X50g_States(Module);
                    break;
                case "FK300322":
                    result = new MHRS_X50h_States(Module);
                    break;
                case "FK300323":
                    result = new MHRS_X50i_States(Module);
                    break;
                // FK300324 to FK300326 give BB7a to BB7c. The series resumes at FK300332 to
                // FK300334 for BB7d to BB7f, skipping the gap at FK300327 to FK300330 and
                // FK300331, which is handled earlier.
                case "FK300324":
                    result = new MHRS_BB7a_States(Module);
                    break;
                case "FK300325":
                    result = new MHRS_BB7b_States(Module);
                    break;
                case "FK300326":
                    result = new MHRS_BB7c_States(Module);
                    break;
                case "FK300332":
                    result = new MHRS_BB7d_States(Module);
                    break;
                case "FK300333":
                    result = new MHRS_BB7e_States(Module);
                    break;
                case "FK300334":
                    result = new MHRS_BB7f_States(Module);
                    break;
                // Twelve consecutive keys, FK300335 to FK300346, each map to one of the BB8a to
                // BB8l RacializedGroup classes; FK300346 is the last FK3003 key.
                case "FK300335":
                    result = new MHRS_BB8a_RacializedGroup_States(Module);
                    break;
                case "FK300336":
                    result = new MHRS_BB8b_RacializedGroup_States(Module);
                    break;
                case "FK300337":
                    result = new MHRS_BB8c_RacializedGroup_States(Module);
                    break;
                case "FK300338":
                    result = new MHRS_BB8d_RacializedGroup_States(Module);
                    break;
                case "FK300339":
                    result = new MHRS_BB8e_RacializedGroup_States(Module);
                    break;
                case "FK300340":
                    result = new MHRS_BB8f_RacializedGroup_States(Module);
                    break;
                case "FK300341":
                    result = new MHRS_BB8g_RacializedGroup_States(Module);
                    break;
                case "FK300342":
                    result = new MHRS_BB8h_RacializedGroup_States(Module);
                    break;
                case "FK300343":
                    result = new MHRS_BB8i_RacializedGroup_States(Module);
                    break;
                case "FK300344":
                    result = new MHRS_BB8j_RacializedGroup_States(Module);
                    break;
                case "FK300345":
                    result = new MHRS_BB8k_RacializedGroup_States(Module);
                    break;
                case "FK300346":
                    result = new MHRS_BB8l_RacializedGroup_States(Module);
                    break;
                // The FK3004 block starts at FK300402, and FK300401 has no case. Keys 402 to 409
                // cover CC2a to CC2h, and FK300410 and FK300414 go to X-named classes placed
                // between the CC entries.
                case "FK300402":
                    result = new MHRS_CC2a_States(Module);
                    break;
                case "FK300403":
                    result = new MHRS_CC2b_States(Module);
                    break;
                case "FK300404":
                    result = new MHRS_CC2c_States(Module);
                    break;
                case "FK300405":
                    result = new MHRS_CC2d_States(Module);
                    break;
                case "FK300406":
                    result = new MHRS_CC2e_States(Module);
                    break;
                case "FK300407":
                    result = new MHRS_CC2f_States(Module);
                    break;
                case "FK300408":
                    result = new MHRS_CC2g_States(Module);
                    break;
                case "FK300409":
                    result = new MHRS_CC2h_States(Module);
                    break;
                case "FK300410":
                    result = new MHRS_X60_States(Module);
                    break;
                case "FK300411":
                    result = new MHRS_CC3_States(Module);
                    break;
                case "FK300412":
                    result = new MHRS_CC4a_States(Module);
                    break;
                case "FK300413":
                    result = new MHRS_CC4b_States(Module);
                    break;
                case "FK300414":
                    result = new MHRS_X65_States(Module);
                    break;
                case "FK300415":
                    result = new MHRS_CC5_States(Module);
                    break;
                // FK300501 to FK300506 are contiguous and map to DD1 through DD6, one class per
                // key.
                case "FK300501":
                    result = new MHRS_DD1_States(Module);
                    break;
                case "FK300502":
                    result = new MHRS_DD2_States(Module);
                    break;
                case "FK300503":
                    result = new MHRS_DD3_States(Module);
                    break;
                case "FK300504":
                    result = new MHRS_DD4_States(Module);
                    break;
                case "FK300505":
                    result = new MHRS_DD5_States(Module);
                    break;
                case "FK300506":
                    result = new MHRS_DD6_States(Module);
                    break;
                // FK300601 to FK300612 form a contiguous run; FK300605 and FK300606 go to X9a and
                // X9b, and the others go to A-named classes.
                case "FK300601":
                    result = new MHRS_A1_States(Module);
                    break;
                case "FK300602":
                    result = new MHRS_A2_States(Module);
                    break;
                case "FK300603":
                    result = new MHRS_A3a_States(Module);
                    break;
                case "FK300604":
                    result = new MHRS_A3b_States(Module);
                    break;
                case "FK300605":
                    result = new MHRS_X9a_States(Module);
                    break;
                case "FK300606":
                    result = new MHRS_X9b_States(Module);
                    break;
                case "FK300607":
                    result = new MHRS_A4a_States(Module);
                    break;
                case "FK300608":
                    result = new MHRS_A4b_States(Module);
                    break;
                case "FK300609":
                    result = new MHRS_A4c_States(Module);
                    break;
                case "FK300610":
                    result = new MHRS_A4d_States(Module);
                    break;
                case "FK300611":
                    result = new MHRS_A5a_States(Module);
                    break;
                case "FK300612":
                    result = new MHRS_A5b_States(Module);
                    break;
                // Thirty-three keys, FK300701 to FK300733, map to B1a through B1gg, with the
                // suffixes after z doubled (aa, bb and so on). FK300734 closes the block with B2.
                case "FK300701":
                    result = new MHRS_B1a_States(Module);
                    break;
                case "FK300702":
                    result = new MHRS_B1b_States(Module);
                    break;
                case "FK300703":
                    result = new MHRS_B1c_States(Module);
                    break;
                case "FK300704":
                    result = new MHRS_B1d_States(Module);
                    break;
                case "FK300705":
                    result = new MHRS_B1e_States(Module);
                    break;
                case "FK300706":
                    result = new MHRS_B1f_States(Module);
                    break;
                case "FK300707":
                    result = new MHRS_B1g_States(Module);
                    break;
                case "FK300708":
                    result = new MHRS_B1h_States(Module);
                    break;
                case "FK300709":
                    result = new MHRS_B1i_States(Module);
                    break;
                case "FK300710":
                    result = new MHRS_B1j_States(Module);
                    break;
                case "FK300711":
                    result = new MHRS_B1k_States(Module);
                    break;
                case "FK300712":
                    result = new MHRS_B1l_States(Module);
                    break;
                case "FK300713":
                    result = new MHRS_B1m_States(Module);
                    break;
                case "FK300714":
                    result = new MHRS_B1n_States(Module);
                    break;
                case "FK300715":
                    result = new MHRS_B1o_States(Module);
                    break;
                case "FK300716":
                    result = new MHRS_B1p_States(Module);
                    break;
                case "FK300717":
                    result = new MHRS_B1q_States(Module);
                    break;
                case "FK300718":
                    result = new MHRS_B1r_States(Module);
                    break;
                case "FK300719":
                    result = new MHRS_B1s_States(Module);
                    break;
                case "FK300720":
                    result = new MHRS_B1t_States(Module);
                    break;
                case "FK300721":
                    result = new MHRS_B1u_States(Module);
                    break;
                case "FK300722":
                    result = new MHRS_B1v_States(Module);
                    break;
                case "FK300723":
                    result = new MHRS_B1w_States(Module);
                    break;
                case "FK300724":
                    result = new MHRS_B1x_States(Module);
                    break;
                case "FK300725":
                    result = new MHRS_B1y_States(Module);
                    break;
                case "FK300726":
                    result = new MHRS_B1z_States(Module);
                    break;
                // Here the doubled suffixes begin: FK300726 is B1z and FK300727 is B1aa, so a
                // key's class cannot be found by counting letters from a.
                case "FK300727":
                    result = new MHRS_B1aa_States(Module);
                    break;
                case "FK300728":
                    result = new MHRS_B1bb_States(Module);
                    break;
                case "FK300729":
                    result = new MHRS_B1cc_States(Module);
                    break;
                case "FK300730":
                    result = new MHRS_B1dd_States(Module);
                    break;
                case "FK300731":
                    result = new MHRS_B1ee_States(Module);
                    break;
                case "FK300732":
                    result = new MHRS_B1ff_States(Module);
                    break;
                case "FK300733":
                    result = new MHRS_B1gg_States(Module);
                    break;
                case "FK300734":
                    result = new MHRS_B2_States(Module);
                    break;
                // FK300801 to FK300814 are contiguous: C1, C2a to C2f, C3, C4a to C4d, C5 and C6,
                // one class per key.
                case "FK300801":
                    result = new MHRS_C1_States(Module);
                    break;
                case "FK300802":
                    result = new MHRS_C2a_States(Module);
                    break;
                case "FK300803":
                    result = new MHRS_C2b_States(Module);
                    break;
                case "FK300804":
                    result = new MHRS_C2c_States(Module);
                    break;
                case "FK300805":
                    result = new MHRS_C2d_States(Module);
                    break;
                case "FK300806":
                    result = new MHRS_C2e_States(Module);
                    break;
                case "FK300807":
                    result = new MHRS_C2f_States(Module);
                    break;
                case "FK300808":
                    result = new MHRS_C3_States(Module);
                    break;
                case "FK300809":
                    result = new MHRS_C4a_States(Module);
                    break;
                case "FK300810":
                    result = new MHRS_C4b_States(Module);
                    break;
                case "FK300811":
                    result = new MHRS_C4c_States(Module);
                    break;
                case "FK300812":
                    result = new MHRS_C4d_States(Module);
                    break;
                case "FK300813":
                    result = new MHRS_C5_States(Module);
                    break;
                case "FK300814":
                    result = new MHRS_C6_States(Module);
                    break;
                // The FK3009 block, FK300901 to FK300909, uses the two-letter suffixes D1da and
                // D1db at FK300904 and FK300905; there is no plain D1d entry.
                case "FK300901":
                    result = new MHRS_D1a_States(Module);
                    break;
                case "FK300902":
                    result = new MHRS_D1b_States(Module);
                    break;
                case "FK300903":
                    result = new MHRS_D1c_States(Module);
                    break;
                case "FK300904":
                    result = new MHRS_D1da_States(Module);
                    break;
                case "FK300905":
                    result = new MHRS_D1db_States(Module);
                    break;
                case "FK300906":
                    result = new MHRS_D2a_States(Module);
                    break;
                case "FK300907":
                    result = new MHRS_D2b_States(Module);
                    break;
                case "FK300908":
                    result = new MHRS_D2c_States(Module);
                    break;
                case "FK300909":
                    result = new MHRS_D3_States(Module);
                    break;
                // FK301001 to FK301008 map to E1a through E1g and then E2.
                case "FK301001":
                    result = new MHRS_E1a_States(Module);
                    break;
                case "FK301002":
                    result = new MHRS_E1b_States(Module);
                    break;
                case "FK301003":
                    result = new MHRS_E1c_States(Module);
                    break;
                case "FK301004":
                    result = new MHRS_E1d_States(Module);
                    break;
                case "FK301005":
                    result = new MHRS_E1e_States(Module);
                    break;
                case "FK301006":
                    result = new MHRS_E1f_States(Module);
                    break;
                case "FK301007":
                    result = new MHRS_E1g_States(Module);
                    break;
                case "FK301008":
                    result = new MHRS_E2_States(Module);
                    break;
                // FK301101 to FK301110 cover F1a, F1b, F2, F3a to F3f and F4 with no gaps.
                case "FK301101":
                    result = new MHRS_F1a_States(Module);
                    break;
                case "FK301102":
                    result = new MHRS_F1b_States(Module);
                    break;
                case "FK301103":
                    result = new MHRS_F2_States(Module);
                    break;
                case "FK301104":
                    result = new MHRS_F3a_States(Module);
                    break;
                case "FK301105":
                    result = new MHRS_F3b_States(Module);
                    break;
                case "FK301106":
                    result = new MHRS_F3c_States(Module);
                    break;
                case "FK301107":
                    result = new MHRS_F3d_States(Module);
                    break;
                case "FK301108":
                    result = new MHRS_F3e_States(Module);
                    break;
                case "FK301109":
                    result = new MHRS_F3f_States(Module);
                    break;
                case "FK301110":
                    result = new MHRS_F4_States(Module);
                    break;
                // FK301201 to FK301212 cover G1a to G1e, G2a to G2e, G3 and G4.
                case "FK301201":
                    result = new MHRS_G1a_States(Module);
                    break;
                case "FK301202":
                    result = new MHRS_G1b_States(Module);
                    break;
                case "FK301203":
                    result = new MHRS_G1c_States(Module);
                    break;
                case "FK301204":
                    result = new MHRS_G1d_States(Module);
                    break;
                case "FK301205":
                    result = new MHRS_G1e_States(Module);
                    break;
                case "FK301206":
                    result = new MHRS_G2a_States(Module);
                    break;
                case "FK301207":
                    result = new MHRS_G2b_States(Module);
                    break;
                case "FK301208":
                    result = new MHRS_G2c_States(Module);
                    break;
                case "FK301209":
                    result = new MHRS_G2d_States(Module);
                    break;
                case "FK301210":
                    result = new MHRS_G2e_States(Module);
                    break;
                case "FK301211":
                    result = new MHRS_G3_States(Module);
                    break;
                case "FK301212":
                    result = new MHRS_G4_States(Module);
                    break;
                // FK301301 to FK301303 map to H1, H2 and H3; the block has no lettered entries.
                case "FK301301":
                    result = new MHRS_H1_States(Module);
                    break;
                case "FK301302":
                    result = new MHRS_H2_States(Module);
                    break;
                case "FK301303":
                    result = new MHRS_H3_States(Module);
                    break;
                // The FK3014 block, FK301401 to FK301443, is the longest gap-free run in the
                // switch. It opens with seventeen keys for I1a to I1q, then seven for I2a to I2g.
                case "FK301401":
                    result = new MHRS_I1a_States(Module);
                    break;
                case "FK301402":
                    result = new MHRS_I1b_States(Module);
                    break;
                case "FK301403":
                    result = new MHRS_I1c_States(Module);
                    break;
                case "FK301404":
                    result = new MHRS_I1d_States(Module);
                    break;
                case "FK301405":
                    result = new MHRS_I1e_States(Module);
                    break;
                case "FK301406":
                    result = new MHRS_I1f_States(Module);
                    break;
                case "FK301407":
                    result = new MHRS_I1g_States(Module);
                    break;
                case "FK301408":
                    result = new MHRS_I1h_States(Module);
                    break;
                case "FK301409":
                    result = new MHRS_I1i_States(Module);
                    break;
                case "FK301410":
                    result = new MHRS_I1j_States(Module);
                    break;
                case "FK301411":
                    result = new MHRS_I1k_States(Module);
                    break;
                case "FK301412":
                    result = new MHRS_I1l_States(Module);
                    break;
                case "FK301413":
                    result = new MHRS_I1m_States(Module);
                    break;
                case "FK301414":
                    result = new MHRS_I1n_States(Module);
                    break;
                case "FK301415":
                    result = new MHRS_I1o_States(Module);
                    break;
                case "FK301416":
                    result = new MHRS_I1p_States(Module);
                    break;
                case "FK301417":
                    result = new MHRS_I1q_States(Module);
                    break;
                case "FK301418":
                    result = new MHRS_I2a_States(Module);
                    break;
                case "FK301419":
                    result = new MHRS_I2b_States(Module);
                    break;
                case "FK301420":
                    result = new MHRS_I2c_States(Module);
                    break;
                case "FK301421":
                    result = new MHRS_I2d_States(Module);
                    break;
                case "FK301422":
                    result = new MHRS_I2e_States(Module);
                    break;
                case "FK301423":
                    result = new MHRS_I2f_States(Module);
                    break;
                case "FK301424":
                    result = new MHRS_I2g_States(Module);
                    break;
                // FK301425 to FK301427 go to the single I3, I4 and I5 classes before the lettered
                // I6 to I8 entries.
                case "FK301425":
                    result = new MHRS_I3_States(Module);
                    break;
                case "FK301426":
                    result = new MHRS_I4_States(Module);
                    break;
                case "FK301427":
                    result = new MHRS_I5_States(Module);
                    break;
                // FK301428 and FK301429 go to I6aa and I6ab, while FK301430 goes to I6b, so the I6
                // entries do not follow one suffix pattern.
                case "FK301428":
                    result = new MHRS_I6aa_States(Module);
                    break;
                case "FK301429":
                    result = new MHRS_I6ab_States(Module);
                    break;
                case "FK301430":
                    result = new MHRS_I6b_States(Module);
                    break;
                case "FK301431":
                    result = new MHRS_I7a_States(Module);
                    break;
                case "FK301432":
                    result = new MHRS_I7b_States(Module);
                    break;
                case "FK301433":
                    result = new MHRS_I8a_States(Module);
                    break;
                case "FK301434":
                    result = new MHRS_I8b_States(Module);
                    break;
                case "FK301435":
                    result = new MHRS_I9_States(Module);
                    break;
                case "FK301436":
                    result = new MHRS_I10_States(Module);
                    break;
                // FK301437 to FK301443 give I11a to I11g. The un-lettered I11 class is reached
                // only through FK301494, which sits apart from the rest of the block.
                case "FK301437":
                    result = new MHRS_I11a_States(Module);
                    break;
                case "FK301438":
                    result = new MHRS_I11b_States(Module);
                    break;
                case "FK301439":
                    result = new MHRS_I11c_States(Module);
                    break;
                case "FK301440":
                    result = new MHRS_I11d_States(Module);
                    break;
                case "FK301441":
                    result = new MHRS_I11e_States(Module);
                    break;
                case "FK301442":
                    result = new MHRS_I11f_States(Module);
                    break;
                case "FK301443":
                    result = new MHRS_I11g_States(Module);
                    break;
                case "FK301494":
                    result = new MHRS_I11_States(Module);
                    break;
                // FK301501 to FK301519: the first sixteen keys map to J1a to J1p, followed by J2,
                // J3a and J3b.
                case "FK301501":
                    result = new MHRS_J1a_States(Module);
                    break;
                case "FK301502":
                    result = new MHRS_J1b_States(Module);
                    break;
                case "FK301503":
                    result = new MHRS_J1c_States(Module);
                    break;
                case "FK301504":
                    result = new MHRS_J1d_States(Module);
                    break;
                case "FK301505":
                    result = new MHRS_J1e_States(Module);
                    break;
                case "FK301506":
                    result = new MHRS_J1f_States(Module);
                    break;
                case "FK301507":
                    result = new MHRS_J1g_States(Module);
                    break;
                case "FK301508":
                    result = new MHRS_J1h_States(Module);
                    break;
                case "FK301509":
                    result = new MHRS_J1i_States(Module);
                    break;
                case "FK301510":
                    result = new MHRS_J1j_States(Module);
                    break;
                case "FK301511":
                    result = new MHRS_J1k_States(Module);
                    break;
                case "FK301512":
                    result = new MHRS_J1l_States(Module);
                    break;
                case "FK301513":
                    result = new MHRS_J1m_States(Module);
                    break;
                case "FK301514":
                    result = new MHRS_J1n_States(Module);
                    break;
                case "FK301515":
                    result = new MHRS_J1o_States(Module);
                    break;
                case "FK301516":
                    result = new MHRS_J1p_States(Module);
                    break;
                case "FK301517":
                    result = new MHRS_J2_States(Module);
                    break;
                case "FK301518":
                    result = new MHRS_J3a_States(Module);
                    break;
                case "FK301519":
                    result = new MHRS_J3b_States(Module);
                    break;
                // FK301601 to FK301606 map to K1 through K6, one class per key.
                case "FK301601":
                    result = new MHRS_K1_States(Module);
                    break;
                case "FK301602":
                    result = new MHRS_K2_States(Module);
                    break;
                case "FK301603":
                    result = new MHRS_K3_States(Module);
                    break;
                case "FK301604":
                    result = new MHRS_K4_States(Module);
                    break;
                case "FK301605":
                    result = new MHRS_K5_States(Module);
                    break;
                case "FK301606":
                    result = new MHRS_K6_States(Module);
                    break;
                // FK301701 to FK301731 run without gaps: L1a to L1h, L2a to L2d, L3a to L3d, L4a
                // to L4l, L5 and L6, and finally FK301731 to an X-named class.
                case "FK301701":
                    result = new MHRS_L1a_States(Module);
                    break;
                case "FK301702":
                    result = new MHRS_L1b_States(Module);
                    break;
                case "FK301703":
                    result = new MHRS_L1c_States(Module);
                    break;
                case "FK301704":
                    result = new MHRS_L1d_States(Module);
                    break;
                case "FK301705":
                    result = new MHRS_L1e_States(Module);
                    break;
                case "FK301706":
                    result = new MHRS_L1f_States(Module);
                    break;
                case "FK301707":
                    result = new MHRS_L1g_States(Module);
                    break;
                case "FK301708":
                    result = new MHRS_L1h_States(Module);
                    break;
                case "FK301709":
                    result = new MHRS_L2a_States(Module);
                    break;
                case "FK301710":
                    result = new MHRS_L2b_States(Module);
                    break;
                case "FK301711":
                    result = new MHRS_L2c_States(Module);
                    break;
                case "FK301712":
                    result = new MHRS_L2d_States(Module);
                    break;
                case "FK301713":
                    result = new MHRS_L3a_States(Module);
                    break;
                case "FK301714":
                    result = new MHRS_L3b_States(Module);
                    break;
                case "FK301715":
                    result = new MHRS_L3c_States(Module);
                    break;
                case "FK301716":
                    result = new MHRS_L3d_States(Module);
                    break;
                case "FK301717":
                    result = new MHRS_L4a_States(Module);
                    break;
                case "FK301718":
                    result = new MHRS_L4b_States(Module);
                    break;
                case "FK301719":
                    result = new MHRS_L4c_States(Module);
                    break;
                case "FK301720":
                    result = new MHRS_L4d_States(Module);
                    break;
                case "FK301721":
                    result = new MHRS_L4e_States(Module);
                    break;
                case "FK301722":
                    result = new MHRS_L4f_States(Module);
                    break;
                case "FK301723":
                    result = new MHRS_L4g_States(Module);
                    break;
                case "FK301724":
                    result = new MHRS_L4h_States(Module);
                    break;
                case "FK301725":
                    result = new MHRS_L4i_States(Module);
                    break;
                case "FK301726":
                    result = new MHRS_L4j_States(Module);
                    break;
                case "FK301727":
                    result = new MHRS_L4k_States(Module);
                    break;
                case "FK301728":
                    result = new MHRS_L4l_States(Module);
                    break;
                case "FK301729":
                    result = new MHRS_L5_States(Module);
                    break;
                case "FK301730":
                    result = new MHRS_L6_States(Module);
                    break;
                case "FK301731":
                    result = new MHRS_X6_States(Module);
                    break;
                // FK301801 to FK301813: M1a to M1f, M2a to M2d, M3, M4a and M4b.
                case "FK301801":
                    result = new MHRS_M1a_States(Module);
                    break;
                case "FK301802":
                    result = new MHRS_M1b_States(Module);
                    break;
                case "FK301803":
                    result = new MHRS_M1c_States(Module);
                    break;
                case "FK301804":
                    result = new MHRS_M1d_States(Module);
                    break;
                case "FK301805":
                    result = new MHRS_M1e_States(Module);
                    break;
                case "FK301806":
                    result = new MHRS_M1f_States(Module);
                    break;
                case "FK301807":
                    result = new MHRS_M2a_States(Module);
                    break;
                case "FK301808":
                    result = new MHRS_M2b_States(Module);
                    break;
                case "FK301809":
                    result = new MHRS_M2c_States(Module);
                    break;
                case "FK301810":
                    result = new MHRS_M2d_States(Module);
                    break;
                case "FK301811":
                    result = new MHRS_M3_States(Module);
                    break;
                case "FK301812":
                    result = new MHRS_M4a_States(Module);
                    break;
                case "FK301813":
                    result = new MHRS_M4b_States(Module);
                    break;
                // FK301901 to FK301910: N1a, N1b, N2a to N2d, N3a to N3c and N4.
                case "FK301901":
                    result = new MHRS_N1a_States(Module);
                    break;
                case "FK301902":
                    result = new MHRS_N1b_States(Module);
                    break;
                case "FK301903":
                    result = new MHRS_N2a_States(Module);
                    break;
                case "FK301904":
                    result = new MHRS_N2b_States(Module);
                    break;
                case "FK301905":
                    result = new MHRS_N2c_States(Module);
                    break;
                case "FK301906":
                    result = new MHRS_N2d_States(Module);
                    break;
                case "FK301907":
                    result = new MHRS_N3a_States(Module);
                    break;
                case "FK301908":
                    result = new MHRS_N3b_States(Module);
                    break;
                case "FK301909":
                    result = new MHRS_N3c_States(Module);
                    break;
                case "FK301910":
                    result = new MHRS_N4_States(Module);
                    break;
                // FK302001 to FK302017 without gaps: O1, O2a to O2g, O3, O4a to O4d, O5, and O6a
                // to O6c.
                case "FK302001":
                    result = new MHRS_O1_States(Module);
                    break;
                case "FK302002":
                    result = new MHRS_O2a_States(Module);
                    break;
                case "FK302003":
                    result = new MHRS_O2b_States(Module);
                    break;
                case "FK302004":
                    result = new MHRS_O2c_States(Module);
                    break;
                case "FK302005":
                    result = new MHRS_O2d_States(Module);
                    break;
                case "FK302006":
                    result = new MHRS_O2e_States(Module);
                    break;
                case "FK302007":
                    result = new MHRS_O2f_States(Module);
                    break;
                case "FK302008":
                    result = new MHRS_O2g_States(Module);
                    break;
                case "FK302009":
                    result = new MHRS_O3_States(Module);
                    break;
                case "FK302010":
                    result = new MHRS_O4a_States(Module);
                    break;
                case "FK302011":
                    result = new MHRS_O4b_States(Module);
                    break;
                case "FK302012":
                    result = new MHRS_O4c_States(Module);
                    break;
                case "FK302013":
                    result = new MHRS_O4d_States(Module);
                    break;
                case "FK302014":
                    result = new MHRS_O5_States(Module);
                    break;
                case "FK302015":
                    result = new MHRS_O6a_States(Module);
                    break;
                case "FK302016":
                    result = new MHRS_O6b_States(Module);
                    break;
                case "FK302017":
                    result = new MHRS_O6c_States(Module);
                    break;
                // FK302101 to FK302110 are contiguous. FK302114, from the same range, is handled
                // near the end of the switch, and FK302111 to FK302113 have no case.
                case "FK302101":
                    result = new MHRS_P1a_States(Module);
                    break;
                case "FK302102":
                    result = new MHRS_P1b_States(Module);
                    break;
                case "FK302103":
                    result = new MHRS_P1c_States(Module);
                    break;
                case "FK302104":
                    result = new MHRS_P1d_States(Module);
                    break;
                case "FK302105":
                    result = new MHRS_P2a_States(Module);
                    break;
                case "FK302106":
                    result = new MHRS_P2b_States(Module);
                    break;
                case "FK302107":
                    result = new MHRS_P3_States(Module);
                    break;
                case "FK302108":
                    result = new MHRS_P4_States(Module);
                    break;
                case "FK302109":
                    result = new MHRS_P5_States(Module);
                    break;
                // FK302110 is the last key of the contiguous FK3021 run and maps to an X-named
                // class rather than a P-named one.
                case "FK302110":
                    result = new MHRS_X140_States(Module);
                    break;
                // Twenty-two keys, FK302201 to FK302222, share MHRS_Q1a_v_States. As with the
                // BB6ag group, each match builds a new instance, and the constructor receives only
                // the module, not the key.
                case "FK302201":
                case "FK302202":
                case "FK302203":
                case "FK302204":
                case "FK302205":
                case "FK302206":
                case "FK302207":
                case "FK302208":
                case "FK302209":
                case "FK302210":
                case "FK302211":
                case "FK302212":
                case "FK302213":
                case "FK302214":
                case "FK302215":
                case "FK302216":
                case "FK302217":
                case "FK302218":
                case "FK302219":
                case "FK302220":
                case "FK302221":
                case "FK302222":
                    result = new MHRS_Q1a_v_States(Module);
                    break;
                // The remaining FK3022 keys are out of numeric order: FK302294, FK302229,
                // FK302230, FK302260 and FK302231, with FK302253 to FK302257 further down.
                // FK302223 to FK302228 have no case.
                case "FK302294":
                    result = new MHRS_Q2_States(Module);
                    break;
                case "FK302229":
                    result = new MHRS_Q3_States(Module);
                    break;
                // FK302230 and FK302260 both lead to Q4-named classes, but to different ones, so
                // the two keys are not interchangeable.
                case "FK302230":
                    result = new MHRS_Q4_GafScore_States(Module);
                    break;
                case "FK302260":
                    result = new MHRS_Q4_Current_Patient_Type_States(Module);
                    break;
                case "FK302231":
                    result = new MHRS_Q5_Legacy_States(Module);
                    break;
                // FK302301 is followed directly by FK302353 to FK302358; every key from FK302302
                // to FK302352 has no case and returns null.
                case "FK302301":
                    result = new MHRS_R1_States(Module);
                    break;
                case "FK302353":
                    result = new MHRS_X70_States(Module);
                    break;
                case "FK302354":
                    result = new MHRS_R2b_States(Module);
                    break;
                case "FK302355":
                    result = new MHRS_R2c_States(Module);
                    break;
                case "FK302356":
                    result = new MHRS_R2d_States(Module);
                    break;
                case "FK302357":
                    result = new MHRS_R2e_States(Module);
                    break;
                case "FK302358":
                    result = new MHRS_R2f_States(Module);
                    break;
                // FK302401 to FK302408 run without gaps and end the ascending part of the switch;
                // the keys after this block are placed out of order.
                case "FK302401":
                    result = new MHRS_X8A_States(Module);
                    break;
                case "FK302402":
                    result = new MHRS_X8B_States(Module);
                    break;
                case "FK302403":
                    result = new MHRS_X8C_States(Module);
                    break;
                case "FK302404":
                    result = new MHRS_X75_States(Module);
                    break;
                case "FK302405":
                    result = new MHRS_DischargeDate_States(Module);
                    break;
                case "FK302406":
                    result = new MHRS_X90_States(Module);
                    break;
                case "FK302407":
                    result = new MHRS_X130_States(Module);
                    break;
                case "FK302408":
                    result = new MHRS_X131_States(Module);
                    break;
                // FK302114 belongs to the FK3021 range but is placed here, after the FK3024 block,
                // together with FK302253 to FK302257 from the FK3022 range.
                case "FK302114":
                    result = new MHRS_X141_DischargedWithSupportReferral_States(Module);
                    break;
                // FK302253 to FK302257 map one-to-one onto X160 through X164 and fill part of the
                // gap between FK302231 and FK302260 in the FK3022 keys above.
                case "FK302253":
                    result = new MHRS_X160_SchizophreniaPrimaryDiagnosis_States(Module);
                    break;
                case "FK302254":
                    result = new MHRS_X161_LongActingInjectableMedication_States(Module);
                    break;
                case "FK302255":
                    result = new MHRS_X162_TreatmentResistant_States(Module);
                    break;
                case "FK302256":
                    result = new MHRS_X163_TreatmentWithClozapine_States(Module);
                    break;
                case "FK302257":
                    result = new MHRS_X164_CarePlanSent_States(Module);
                    break;
                // FK303306 and FK303801 are the only keys beginning FK303, and each maps to its
                // own class.
                case "FK303306":
                    result = new MHRS_InteruptLOS_States(Module);
                    break;
                case "FK303801":
                    result = new MHRS_IAR_States(Module);
                    break;
                // Any other key, including null or an empty string, lands here and leaves result
                // null; unknown keys throw no exception.
                default:
                    break;
            }

            // The caller gets either a new states object or null. Nothing is stored, so repeated
            // calls with the same key build separate instances.
            return result;
        }
    }

    #endregion
}
