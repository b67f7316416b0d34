/*
 * Builds state sets for the P1a rules, using a block-scoped namespace rather than the file-scoped
 * form used in the other files. The P1aAll set registers the group rule followed by all eighteen
 * item rules, P1aa to P1ar. Each of the eighteen single-item sets registers the group rule first
 * and then only its own item rule. Every constructor creates its own rule instances from the
 * caller's module with a false argument, so no instance is shared between sets, and building one
 * single-item set yields exactly two rules.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// P1aAll States - Special Treatments
    /// </summary>
    public class CCRS_SpecialTreatments_P1aAll_States : cStates
    {
        /// <summary>
        /// Makes nineteen Include calls: the group rule first, then the items in letter order from
        /// aa to ar. The single-item sets below each repeat the group rule, so a new item needs a
        /// line here and also a set of its own.
        /// </summary>
        public CCRS_SpecialTreatments_P1aAll_States(IModule module) : base()
        {
            // The group rule is added ahead of every item rule, which matches the order in the
            // single-item sets.
            Include(new CCRS_SpecialTreatments_P1aAll(module, false));
            Include(new CCRS_SpecialTreatments_P1aa(module, false));
            Include(new CCRS_SpecialTreatments_P1ab(module, false));
            Include(new CCRS_SpecialTreatments_P1ac(module, false));
            Include(new CCRS_SpecialTreatments_P1ad(module, false));
            Include(new CCRS_SpecialTreatments_P1ae(module, false));
            Include(new CCRS_SpecialTreatments_P1af(module, false));
            Include(new CCRS_SpecialTreatments_P1ag(module, false));
            Include(new CCRS_SpecialTreatments_P1ah(module, false));
            Include(new CCRS_SpecialTreatments_P1ai(module, false));
            // Items continue in letter order, with none skipped between aa and ar.
            Include(new CCRS_SpecialTreatments_P1aj(module, false));
            Include(new CCRS_SpecialTreatments_P1ak(module, false));
            Include(new CCRS_SpecialTreatments_P1al(module, false));
            Include(new CCRS_SpecialTreatments_P1am(module, false));
            Include(new CCRS_SpecialTreatments_P1an(module, false));
            Include(new CCRS_SpecialTreatments_P1ao(module, false));
            Include(new CCRS_SpecialTreatments_P1ap(module, false));
            Include(new CCRS_SpecialTreatments_P1aq(module, false));
            // This is the last item, and the set now holds nineteen rule instances.
            Include(new CCRS_SpecialTreatments_P1ar(module, false));
        }
    } // CCRS_SpecialTreatments_P1aAll_States

    /// <summary>
    /// Each one-line class below builds a two-rule set: a fresh P1aAll group rule, then the single
    /// item rule named in the class. Because every set makes its own group rule instance, building
    /// several sets yields several separate group rules rather than one shared rule.
    /// </summary>
    public class CCRS_SpecialTreatments_P1aa_States : cStates { public CCRS_SpecialTreatments_P1aa_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1aa(module, false)); } }
    public class CCRS_SpecialTreatments_P1ab_States : cStates { public CCRS_SpecialTreatments_P1ab_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ab(module, false)); } }
    public class CCRS_SpecialTreatments_P1ac_States : cStates { public CCRS_SpecialTreatments_P1ac_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ac(module, false)); } }
    public class CCRS_SpecialTreatments_P1ad_States : cStates { public CCRS_SpecialTreatments_P1ad_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ad(module, false)); } }
    public class CCRS_SpecialTreatments_P1ae_States : cStates { public CCRS_SpecialTreatments_P1ae_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ae(module, false)); } }
    public class CCRS_SpecialTreatments_P1af_States : cStates { public CCRS_SpecialTreatments_P1af_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1af(module, false)); } }
    public class CCRS_SpecialTreatments_P1ag_States : cStates { public CCRS_SpecialTreatments_P1ag_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ag(module, false)); } }
    public class CCRS_SpecialTreatments_P1ah_States : cStates { public CCRS_SpecialTreatments_P1ah_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ah(module, false)); } }
    /// <summary>
    /// The set for ai has the same two-rule shape; only the item rule type changes from class to
    /// class.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ai_States : cStates { public CCRS_SpecialTreatments_P1ai_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ai(module, false)); } }
    public class CCRS_SpecialTreatments_P1aj_States : cStates { public CCRS_SpecialTreatments_P1aj_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1aj(module, false)); } }
    public class CCRS_SpecialTreatments_P1ak_States : cStates { public CCRS_SpecialTreatments_P1ak_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ak(module, false)); } }
    public class CCRS_SpecialTreatments_P1al_States : cStates { public CCRS_SpecialTreatments_P1al_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1al(module, false)); } }
    /// <summary>
    /// The group rule comes first and the item rule second, as in every set in this file.
    /// </summary>
    public class CCRS_SpecialTreatments_P1am_States : cStates { public CCRS_SpecialTreatments_P1am_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1am(module, false)); } }
    public class CCRS_SpecialTreatments_P1an_States : cStates { public CCRS_SpecialTreatments_P1an_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1an(module, false)); } }
    public class CCRS_SpecialTreatments_P1ao_States : cStates { public CCRS_SpecialTreatments_P1ao_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ao(module, false)); } }
    public class CCRS_SpecialTreatments_P1ap_States : cStates { public CCRS_SpecialTreatments_P1ap_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ap(module, false)); } }
    public class CCRS_SpecialTreatments_P1aq_States : cStates { public CCRS_SpecialTreatments_P1aq_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1aq(module, false)); } }
    /// <summary>
    /// The last single-item set, for ar, again pairs the group rule with its item.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ar_States : cStates { public CCRS_SpecialTreatments_P1ar_States(IModule module) : base() { Include(new CCRS_SpecialTreatments_P1aAll(module, false)); Include(new CCRS_SpecialTreatments_P1ar(module, false)); } }
}
