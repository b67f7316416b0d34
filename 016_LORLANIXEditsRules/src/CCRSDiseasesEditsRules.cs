/*
 * Builds, for each item code in the I1–I3 and J1–J5 groups, a cStates set naming the edit-rule
 * objects that are grouped together for that item. Each class has only a constructor, which passes
 * new rule instances, each built from the caller's IModule and false, to the inherited Include
 * method. Most item sets pair a group-wide rule whose name ends in "all" with the item's own rule.
 * The "all" sets list the group rule together with every item rule in that group. The pain items
 * work as a hub instead: the J2a set includes J2b and all ten J3 sites, and each of those sets
 * includes J2a back, while the I3 sets hold only their own rule. No class keeps fields or shares
 * objects with another, because every constructor creates its own rule instances.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using Microsoft.Data.SqlClient;
using static System.Net.Mime.MediaTypeNames;
using LORLANIX.Utils.Logging;
using LORLANIX.EditsRules;

/*
STATES:
        CCRS_Diseases_I1b_States
        CCRS_Diseases_I1c_States
        CCRS_Diseases_I1d_States
        CCRS_Diseases_I1e_States
        CCRS_Diseases_I1f_States
        CCRS_Diseases_I1g_States
        CCRS_Diseases_I1h_States
        CCRS_Diseases_I1i_States
        CCRS_Diseases_I1j_States
        CCRS_Diseases_I1k_States
        CCRS_Diseases_I1l_States
        CCRS_Diseases_I1m_States
        CCRS_Diseases_I1n_States
        CCRS_Diseases_I1o_States
        CCRS_Diseases_I1p_States
        CCRS_Diseases_I1q_States
        CCRS_Diseases_I1r_States
        CCRS_Diseases_I1s_States
        CCRS_Diseases_I1t_States
        CCRS_Diseases_I1u_States
        CCRS_Diseases_I1v_States
        CCRS_Diseases_I1w_States
        CCRS_Diseases_I1x_States
        CCRS_Diseases_I1y_States
        CCRS_Diseases_I1z_States

        CCRS_Diseases_I1aa_States
        CCRS_Diseases_I1bb_States
        CCRS_Diseases_I1cc_States
        CCRS_Diseases_I1dd_States
        CCRS_Diseases_I1ee_States
        CCRS_Diseases_I1ff_States
        CCRS_Diseases_I1gg_States
        CCRS_Diseases_I1hh_States
        CCRS_Diseases_I1ii_States
        CCRS_Diseases_I1jj_States
        CCRS_Diseases_I1kk_States
        CCRS_Diseases_I1ll_States
        CCRS_Diseases_I1mm_States
        CCRS_Diseases_I1nn_States
        CCRS_Diseases_I1oo_States
        CCRS_Diseases_I1pp_States
        CCRS_Diseases_I1qq_States
        CCRS_Diseases_I1rr_States
        CCRS_Diseases_I1ss_States
        CCRS_Diseases_I1tt_States
        CCRS_Diseases_I1uu_States

        CCRS_Infections_I2all_States
        CCRS_Infections_I2a_States
        CCRS_Infections_I2b_States
        CCRS_Infections_I2c_States
        CCRS_Infections_I2d_States
        CCRS_Infections_I2e_States
        CCRS_Infections_I2f_States
        CCRS_Infections_I2g_States
        CCRS_Infections_I2h_States
        CCRS_Infections_I2i_States
        CCRS_Infections_I2j_States
        CCRS_Infections_I2k_States
        CCRS_Infections_I2l_States
        CCRS_Infections_I2m_States

        CCRS_Diagnosis_I3a_States
        CCRS_Diagnosis_I3b_States
        CCRS_Diagnosis_I3c_States
        CCRS_Diagnosis_I3d_States
        CCRS_Diagnosis_I3e_States
        CCRS_Diagnosis_I3f_States

        CCRS_ProblemConditions_J1all_States
        CCRS_ProblemConditions_J1a_States
        CCRS_ProblemConditions_J1b_States
        CCRS_ProblemConditions_J1c_States
        CCRS_ProblemConditions_J1d_States
        CCRS_ProblemConditions_J1e_States
        CCRS_ProblemConditions_J1f_States
        CCRS_ProblemConditions_J1g_States
        CCRS_ProblemConditions_J1h_States
        CCRS_ProblemConditions_J1i_States
        CCRS_ProblemConditions_J1j_States
        CCRS_ProblemConditions_J1k_States
        CCRS_ProblemConditions_J1l_States
        CCRS_ProblemConditions_J1m_States
        CCRS_ProblemConditions_J1n_States
        CCRS_ProblemConditions_J1o_States

        CCRS_PainFrequency_J2a_States
        CCRS_PainIntensity_J2b_States
        CCRS_PainSite_J3a_States
        CCRS_PainSite_J3b_States
        CCRS_PainSite_J3c_States
        CCRS_PainSite_J3d_States
        CCRS_PainSite_J3e_States
        CCRS_PainSite_J3f_States
        CCRS_PainSite_J3g_States
        CCRS_PainSite_J3h_States
        CCRS_PainSite_J3i_States
        CCRS_PainSite_J3j_States

        CCRS_Accidents_J4all_States
        CCRS_Accidents_J4a_States
        CCRS_Accidents_J4b_States
        CCRS_Accidents_J4c_States
        CCRS_Accidents_J4d_States
        
        CCRS_Stability_J5all_States
        CCRS_Stability_J5a_States
        CCRS_Stability_J5b_States
        CCRS_Stability_J5c_States
*/

namespace LORLANIX.EditsRules
{
    #region

    // ====================I1 - Acute Conditions===================

    //I1 -
    //- I1b
    //States: CCRS_Diseases_I1b_States
    // Edit logic 

    public class CCRS_Diseases_I1b_States : cStates
    {
        /// <summary>
        /// Builds the I1b set from two new rule objects, both bound to the module passed in; the
        /// constructor does no null check and forwards module unchanged to each rule constructor.
        /// </summary>
        public CCRS_Diseases_I1b_States(IModule module)
        {
            // The group-wide I1all rule is included first and the item rule second; all forty-six
            // I1 item sets below keep this order and the false argument, so a change to either
            // pattern has to be repeated in each of them.
            Include(new CCRS_Diseases_I1all(module, false));
            // These are new instances, so the I1all and I1b objects here are distinct from the
            // ones any other states constructor creates, even when the class names match.
            Include(new CCRS_Diseases_I1b(module, false));
        }
    }

    //I1 -
    //- I1c
    //States: CCRS_Diseases_I1c_States
    // Edit logic 

    public class CCRS_Diseases_I1c_States : cStates
    {
        /// <summary>
        /// Same two-rule shape as I1b, with I1c as the item rule: constructing
        /// CCRS_Diseases_I1c_States(m) makes one Include call for I1all(m, false), then one for
        /// I1c(m, false).
        /// </summary>
        public CCRS_Diseases_I1c_States(IModule module)
        {
            // The group rule is rebuilt here rather than reused from another states object, so
            // each I1 set owns its own I1all instance.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1c(module, false));
        }
    }

    //I1 -
    //- I1d
    //States: CCRS_Diseases_I1d_States
    // Edit logic 

    public class CCRS_Diseases_I1d_States : cStates
    {
        /// <summary>
        /// Groups the I1d rule with the shared I1all rule; the set ends up with exactly two Include
        /// calls.
        /// </summary>
        public CCRS_Diseases_I1d_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Only this line differs from the neighbouring I1 sets; the rule type chosen decides
            // which item the set covers.
            Include(new CCRS_Diseases_I1d(module, false));
        }
    }

    //I1 -
    //- I1e
    //States: CCRS_Diseases_I1e_States
    // Edit logic 

    public class CCRS_Diseases_I1e_States : cStates
    {
        /// <summary>
        /// Pairs I1all with I1e, forwarding the same module reference to both rule constructors.
        /// </summary>
        public CCRS_Diseases_I1e_States(IModule module)
        {
            // As in each I1 set, the group rule is passed to Include before the item rule.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1e(module, false));
        }
    }

    //I1 -
    //- I1f
    //States: CCRS_Diseases_I1f_States
    // Edit logic 

    public class CCRS_Diseases_I1f_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1f: the shared I1all rule plus the I1f rule, both built with false.
        /// </summary>
        public CCRS_Diseases_I1f_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // The item rule for this set; replacing it with another I1 rule type would make this
            // class behave like that item's set.
            Include(new CCRS_Diseases_I1f(module, false));
        }
    }

    //I1 -
    //- I1g
    //States: CCRS_Diseases_I1g_States
    // Edit logic 

    public class CCRS_Diseases_I1g_States : cStates
    {
        /// <summary>
        /// Set for I1g built the same way as the earlier I1 sets, with two Include calls in the
        /// fixed order.
        /// </summary>
        public CCRS_Diseases_I1g_States(IModule module)
        {
            // A fresh I1all object again; constructing many I1 sets therefore creates one I1all
            // instance per set.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1g(module, false));
        }
    }

    //I1 -
    //- I1h
    //States: CCRS_Diseases_I1h_States
    // Edit logic 

    public class CCRS_Diseases_I1h_States : cStates
    {
        /// <summary>
        /// Pairs I1h with the group-wide I1all rule; no other rule is added.
        /// </summary>
        public CCRS_Diseases_I1h_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // The item-specific rule for this set, created with the same module and false as the
            // group rule above.
            Include(new CCRS_Diseases_I1h(module, false));
        }
    }

    //I1 -
    //- I1i
    //States: CCRS_Diseases_I1i_States
    // Edit logic 

    public class CCRS_Diseases_I1i_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1i; module is handed through to both rule constructors without
        /// inspection.
        /// </summary>
        public CCRS_Diseases_I1i_States(IModule module)
        {
            // Group rule first, matching the order used in every other I1 set.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1i(module, false));
        }
    }

    //I1 -
    //- I1j
    //States: CCRS_Diseases_I1j_States
    // Edit logic 

    public class CCRS_Diseases_I1j_States : cStates
    {
        /// <summary>
        /// Set for I1j, pairing the group rule with this item's rule.
        /// </summary>
        public CCRS_Diseases_I1j_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Creates the I1j rule; nothing else in the constructor depends on its result.
            Include(new CCRS_Diseases_I1j(module, false));
        }
    }

    //I1 -
    //- I1k
    //States: CCRS_Diseases_I1k_States
    // Edit logic 

    public class CCRS_Diseases_I1k_States : cStates
    {
        /// <summary>
        /// Set for I1k with the same two-step Include sequence as its siblings.
        /// </summary>
        public CCRS_Diseases_I1k_States(IModule module)
        {
            // Each I1 set repeats this line, so the I1all rule reaches Include once per set that
            // is built.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1k(module, false));
        }
    }

    //I1 -
    //- I1l
    //   States: CCRS_Diseases_I1l_States
    // Edit logic 

    public class CCRS_Diseases_I1l_States : cStates
    {
        /// <summary>
        /// Pairs I1l with I1all; the constructor holds no state beyond what Include records in the
        /// base class.
        /// </summary>
        public CCRS_Diseases_I1l_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // The I1l rule is the only part that distinguishes this set from the other I1 sets.
            Include(new CCRS_Diseases_I1l(module, false));
        }
    }

    //I1 -
    //- I1m
    //States: CCRS_Diseases_I1m_States
    // Edit logic 

    public class CCRS_Diseases_I1m_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1m built from the caller's module.
        /// </summary>
        public CCRS_Diseases_I1m_States(IModule module)
        {
            // As elsewhere in I1, the group rule is included before the item rule.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1m(module, false));
        }
    }

    //I1 -
    //- I1n
    //States: CCRS_Diseases_I1n_States
    // Edit logic 

    public class CCRS_Diseases_I1n_States : cStates
    {
        /// <summary>
        /// Set for I1n: the group rule plus the I1n rule, nothing more.
        /// </summary>
        public CCRS_Diseases_I1n_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Item rule for I1n, built with false like every rule created in these constructors.
            Include(new CCRS_Diseases_I1n(module, false));
        }
    }

    //I1 -
    //- I1o
    //States: CCRS_Diseases_I1o_States
    // Edit logic 

    public class CCRS_Diseases_I1o_States : cStates
    {
        /// <summary>
        /// Pairs I1o with I1all using the same module instance for both.
        /// </summary>
        public CCRS_Diseases_I1o_States(IModule module)
        {
            // A new group rule for this set; it is not taken from the I1n or I1p sets.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1o(module, false));
        }
    }

    //I1 -
    //- I1p
    //States: CCRS_Diseases_I1p_States
    // Edit logic 

    public class CCRS_Diseases_I1p_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1p, following the fixed group-then-item order.
        /// </summary>
        public CCRS_Diseases_I1p_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Creates the I1p rule; the false argument is the same for all rule constructions
            // shown.
            Include(new CCRS_Diseases_I1p(module, false));
        }
    }

    //I1 -
    //- I1q
    //States: CCRS_Diseases_I1q_States
    // Edit logic 

    public class CCRS_Diseases_I1q_States : cStates
    {
        /// <summary>
        /// Set for I1q; constructing it makes exactly two Include calls.
        /// </summary>
        public CCRS_Diseases_I1q_States(IModule module)
        {
            // The shared group rule comes first, as in each I1 item set.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1q(module, false));
        }
    }

    //I1 -
    //- I1r
    //States: CCRS_Diseases_I1r_States
    // Edit logic 

    public class CCRS_Diseases_I1r_States : cStates
    {
        /// <summary>
        /// Pairs I1r with the group-wide I1all rule.
        /// </summary>
        public CCRS_Diseases_I1r_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // The item rule for I1r, bound to the same module as the group rule.
            Include(new CCRS_Diseases_I1r(module, false));
        }
    }

    //I1 -
    //- I1s
    //States: CCRS_Diseases_I1s_States
    // Edit logic 

    public class CCRS_Diseases_I1s_States : cStates
    {
        /// <summary>
        /// Set for I1s with the standard two Include calls.
        /// </summary>
        public CCRS_Diseases_I1s_States(IModule module)
        {
            // Group rule first; swapping the two calls would make this set the only I1 set with
            // the other order.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1s(module, false));
        }
    }

    //I1 -
    //- I1t**
    //States: CCRS_Diseases_I1t_States
    // Edit logic 

    public class CCRS_Diseases_I1t_States : cStates
    {
        /// <summary>
        /// Set for I1t, built exactly like its neighbours despite the extra marks in the heading
        /// comment above.
        /// </summary>
        public CCRS_Diseases_I1t_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Creates the I1t rule with the module forwarded unchanged.
            Include(new CCRS_Diseases_I1t(module, false));
        }
    }

    //I1 -
    //- I1u
    //States: CCRS_Diseases_I1u_States
    // Edit logic 

    public class CCRS_Diseases_I1u_States : cStates
    {
        /// <summary>
        /// Pairs I1u with I1all; no null check is made on module before it reaches either rule.
        /// </summary>
        public CCRS_Diseases_I1u_States(IModule module)
        {
            // Group rule first, following the fixed I1 order.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1u(module, false));
        }
    }

    //I1 -
    //- I1v
    //States: CCRS_Diseases_I1v_States
    // Edit logic 

    public class CCRS_Diseases_I1v_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1v.
        /// </summary>
        public CCRS_Diseases_I1v_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Item rule for I1v; only this type name differs from the neighbouring classes.
            Include(new CCRS_Diseases_I1v(module, false));
        }
    }

    //I1 -
    //- I1w
    //States: CCRS_Diseases_I1w_States
    // Edit logic 

    public class CCRS_Diseases_I1w_States : cStates
    {
        /// <summary>
        /// Set for I1w built from the same module for both rules.
        /// </summary>
        public CCRS_Diseases_I1w_States(IModule module)
        {
            // A separate I1all instance owned by this set.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1w(module, false));
        }
    }

    //I1 -
    //- I1x
    //States: CCRS_Diseases_I1x_States
    // Edit logic 

    public class CCRS_Diseases_I1x_States : cStates
    {
        /// <summary>
        /// Pairs I1x with the group rule in the usual order.
        /// </summary>
        public CCRS_Diseases_I1x_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Creates the I1x rule with false, as every rule here is created.
            Include(new CCRS_Diseases_I1x(module, false));
        }
    }

    //I1 -
    //- I1y
    //States: CCRS_Diseases_I1y_States
    // Edit logic 

    public class CCRS_Diseases_I1y_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1y.
        /// </summary>
        public CCRS_Diseases_I1y_States(IModule module)
        {
            // Group rule first; the item rule follows on the next line.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1y(module, false));
        }
    }

    //I1 - 
    //- I1z***
    //States: CCRS_Diseases_I1z_States
    // Edit logic 

    public class CCRS_Diseases_I1z_States : cStates
    {
        /// <summary>
        /// Set for I1z, built the same way as the other I1 sets despite the marks in its heading
        /// comment.
        /// </summary>
        public CCRS_Diseases_I1z_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Item rule for I1z; the two-letter items that follow reuse this exact shape.
            Include(new CCRS_Diseases_I1z(module, false));
        }
    }

    //I1 - 
    //- I1aa
    //States: CCRS_Diseases_I1aa_States
    // Edit logic 

    public class CCRS_Diseases_I1aa_States : cStates
    {
        /// <summary>
        /// First of the two-letter I1 items: pairs I1aa with the group-wide I1all rule.
        /// </summary>
        public CCRS_Diseases_I1aa_States(IModule module)
        {
            // The same group rule type used for the single-letter items, so I1aa through I1uu are
            // checked alongside I1all just as I1b through I1z are.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1aa(module, false));
        }
    }

    //I1 - 
    //- I1bb
    //States: CCRS_Diseases_I1bb_States
    // Edit logic 

    public class CCRS_Diseases_I1bb_States : cStates
    {
        /// <summary>
        /// Set for I1bb, with two Include calls in group-then-item order.
        /// </summary>
        public CCRS_Diseases_I1bb_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Creates the I1bb rule from the forwarded module.
            Include(new CCRS_Diseases_I1bb(module, false));
        }
    }

    //I1 - 
    //- I1cc
    //States: CCRS_Diseases_I1cc_States
    // Edit logic 

    public class CCRS_Diseases_I1cc_States : cStates
    {
        /// <summary>
        /// Pairs I1cc with I1all; module is passed through unchecked.
        /// </summary>
        public CCRS_Diseases_I1cc_States(IModule module)
        {
            // A new I1all instance for this set alone.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1cc(module, false));
        }
    }

    //I1 - 
    //- I1dd
    //States: CCRS_Diseases_I1dd_States
    // Edit logic 

    public class CCRS_Diseases_I1dd_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1dd.
        /// </summary>
        public CCRS_Diseases_I1dd_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Item rule for I1dd, built with false like its siblings.
            Include(new CCRS_Diseases_I1dd(module, false));
        }
    }

    //I1 - 
    //- I1ee
    //States: CCRS_Diseases_I1ee_States
    // Edit logic 

    public class CCRS_Diseases_I1ee_States : cStates
    {
        /// <summary>
        /// Set for I1ee following the I1 pattern.
        /// </summary>
        public CCRS_Diseases_I1ee_States(IModule module)
        {
            // Group rule first, as in each I1 set.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1ee(module, false));
        }
    }

    //I1 - 
    //- I1ff
    //States: CCRS_Diseases_I1ff_States
    // Edit logic 

    public class CCRS_Diseases_I1ff_States : cStates
    {
        /// <summary>
        /// Pairs I1ff with the group rule.
        /// </summary>
        public CCRS_Diseases_I1ff_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Creates the I1ff rule; only the type name sets this class apart.
            Include(new CCRS_Diseases_I1ff(module, false));
        }
    }

    //I1 - 
    //- I1gg
    //States: CCRS_Diseases_I1gg_States
    // Edit logic 

    public class CCRS_Diseases_I1gg_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1gg.
        /// </summary>
        public CCRS_Diseases_I1gg_States(IModule module)
        {
            // Group rule first, matching every other I1 set.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1gg(module, false));
        }
    }

    //I1 - 
    //- I1hh***
    //States: CCRS_Diseases_I1hh_States
    // Edit logic 

    public class CCRS_Diseases_I1hh_States : cStates
    {
        /// <summary>
        /// Set for I1hh, built the same way as its neighbours despite the marks in its heading
        /// comment.
        /// </summary>
        public CCRS_Diseases_I1hh_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Creates the I1hh rule bound to the forwarded module.
            Include(new CCRS_Diseases_I1hh(module, false));
        }
    }

    //I1 - 
    //- I1ii
    //States: CCRS_Diseases_I1ii_States
    // Edit logic 

    public class CCRS_Diseases_I1ii_States : cStates
    {
        /// <summary>
        /// Pairs I1ii with I1all in the usual order.
        /// </summary>
        public CCRS_Diseases_I1ii_States(IModule module)
        {
            // A separate I1all instance for this set.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1ii(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1jj_States
    // Edit logic 

    public class CCRS_Diseases_I1jj_States : cStates
    {
        /// <summary>
        /// Set for I1jj; its heading omits the item line the earlier sets have, but the constructor
        /// is the same two-rule shape.
        /// </summary>
        public CCRS_Diseases_I1jj_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Item rule for I1jj.
            Include(new CCRS_Diseases_I1jj(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1kk_States
    // Edit logic 

    public class CCRS_Diseases_I1kk_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1kk.
        /// </summary>
        public CCRS_Diseases_I1kk_States(IModule module)
        {
            // Group rule first, as throughout I1.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1kk(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1ll_States
    // Edit logic 

    public class CCRS_Diseases_I1ll_States : cStates
    {
        /// <summary>
        /// Pairs I1ll with the shared group rule.
        /// </summary>
        public CCRS_Diseases_I1ll_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Creates the I1ll rule with the same module and false.
            Include(new CCRS_Diseases_I1ll(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1mm_States
    // Edit logic 

    public class CCRS_Diseases_I1mm_States : cStates
    {
        /// <summary>
        /// Set for I1mm with two Include calls.
        /// </summary>
        public CCRS_Diseases_I1mm_States(IModule module)
        {
            // A fresh I1all object for this set.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1mm(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1nn_States
    // Edit logic 

    public class CCRS_Diseases_I1nn_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1nn.
        /// </summary>
        public CCRS_Diseases_I1nn_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Item rule for I1nn.
            Include(new CCRS_Diseases_I1nn(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1oo_States
    // Edit logic 

    public class CCRS_Diseases_I1oo_States : cStates
    {
        /// <summary>
        /// Pairs I1oo with I1all.
        /// </summary>
        public CCRS_Diseases_I1oo_States(IModule module)
        {
            // Group rule first, following the fixed I1 order.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1oo(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1pp_States
    // Edit logic 

    public class CCRS_Diseases_I1pp_States : cStates
    {
        /// <summary>
        /// Set for I1pp built the same way.
        /// </summary>
        public CCRS_Diseases_I1pp_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Creates the I1pp rule from the forwarded module.
            Include(new CCRS_Diseases_I1pp(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1qq_States
    // Edit logic 

    public class CCRS_Diseases_I1qq_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1qq.
        /// </summary>
        public CCRS_Diseases_I1qq_States(IModule module)
        {
            // A separate I1all instance owned by this set.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1qq(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1rr_States
    // Edit logic 

    public class CCRS_Diseases_I1rr_States : cStates
    {
        /// <summary>
        /// Pairs I1rr with the group rule.
        /// </summary>
        public CCRS_Diseases_I1rr_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Item rule for I1rr, built with false.
            Include(new CCRS_Diseases_I1rr(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1ss_States
    // Edit logic 

    public class CCRS_Diseases_I1ss_States : cStates
    {
        /// <summary>
        /// Set for I1ss with the standard two calls.
        /// </summary>
        public CCRS_Diseases_I1ss_States(IModule module)
        {
            // Group rule first, as in all I1 sets.
            Include(new CCRS_Diseases_I1all(module, false));
            Include(new CCRS_Diseases_I1ss(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1tt_States
    // Edit logic 

    public class CCRS_Diseases_I1tt_States : cStates
    {
        /// <summary>
        /// Two-rule set for I1tt.
        /// </summary>
        public CCRS_Diseases_I1tt_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Creates the I1tt rule.
            Include(new CCRS_Diseases_I1tt(module, false));
        }
    }

    //I1 - 
    //States: CCRS_Diseases_I1uu_States
    // Edit logic 

    public class CCRS_Diseases_I1uu_States : cStates
    {
        /// <summary>
        /// Last I1 item set: pairs I1uu with I1all in the same order as the rest.
        /// </summary>
        public CCRS_Diseases_I1uu_States(IModule module)
        {
            Include(new CCRS_Diseases_I1all(module, false));
            // Item rule for I1uu; there is no I1 set that includes every I1 item rule at once,
            // unlike the I2 group that follows.
            Include(new CCRS_Diseases_I1uu(module, false));
        }
    }

    //I2***
    //I - 
    //States: CCRS_Infections_I2all_States
    // Edit logic 

    public class CCRS_Infections_I2all_States : cStates
    {
        /// <summary>
        /// Group-wide set for I2: fourteen Include calls, the I2all rule followed by each item rule
        /// I2a through I2m in alphabetical order.
        /// </summary>
        public CCRS_Infections_I2all_States(IModule module)
        {
            // The group rule leads, as it does in the I2 item sets below.
            Include(new CCRS_Infections_I2all(module, false));
            // Item rules start here; I2a through I2m are thirteen types, each created once for
            // this set.
            Include(new CCRS_Infections_I2a(module, false));
            Include(new CCRS_Infections_I2b(module, false));
            Include(new CCRS_Infections_I2c(module, false));
            Include(new CCRS_Infections_I2d(module, false));
            Include(new CCRS_Infections_I2e(module, false));
            Include(new CCRS_Infections_I2f(module, false));
            Include(new CCRS_Infections_I2g(module, false));
            Include(new CCRS_Infections_I2h(module, false));
            Include(new CCRS_Infections_I2i(module, false));
            Include(new CCRS_Infections_I2j(module, false));
            Include(new CCRS_Infections_I2k(module, false));
            Include(new CCRS_Infections_I2l(module, false));
            // Last item rule; adding a new I2 item means adding a line here as well as creating
            // its own states class.
            Include(new CCRS_Infections_I2m(module, false));
        }
    }

    //I2a
    //States: CCRS_Infections_I2a_States
    // Edit logic 

    public class CCRS_Infections_I2a_States : cStates
    {
        /// <summary>
        /// Item set for I2a: only the group rule and the I2a rule, not the other twelve items.
        /// </summary>
        public CCRS_Infections_I2a_States(IModule module)
        {
            // A new I2all instance, separate from the one created inside
            // CCRS_Infections_I2all_States.
            Include(new CCRS_Infections_I2all(module, false));
            // The I2a rule object here is also separate from the I2a object built in the
            // group-wide set.
            Include(new CCRS_Infections_I2a(module, false));
        }
    }

    //I2b
    //States: CCRS_Infections_I2b_States
    // Edit logic 

    public class CCRS_Infections_I2b_States : cStates
    {
        /// <summary>
        /// Two-rule set for I2b, group rule first.
        /// </summary>
        public CCRS_Infections_I2b_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Item rule for I2b.
            Include(new CCRS_Infections_I2b(module, false));
        }
    }

    //I2c
    //States: CCRS_Infections_I2c_States
    // Edit logic 

    public class CCRS_Infections_I2c_States : cStates
    {
        /// <summary>
        /// Pairs I2c with I2all.
        /// </summary>
        public CCRS_Infections_I2c_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Creates the I2c rule from the forwarded module.
            Include(new CCRS_Infections_I2c(module, false));
        }
    }

    //I2d
    //States: CCRS_Infections_I2d_States
    // Edit logic 

    public class CCRS_Infections_I2d_States : cStates
    {
        /// <summary>
        /// Two-rule set for I2d in the standard order.
        /// </summary>
        public CCRS_Infections_I2d_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Item rule for I2d, built with false.
            Include(new CCRS_Infections_I2d(module, false));
        }
    }

    //I2e
    //States: CCRS_Infections_I2e_States
    // Edit logic 

    public class CCRS_Infections_I2e_States : cStates
    {
        /// <summary>
        /// Pairs I2e with the group rule.
        /// </summary>
        public CCRS_Infections_I2e_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Creates the I2e rule.
            Include(new CCRS_Infections_I2e(module, false));
        }
    }

    //I2f
    //States: CCRS_Infections_I2f_States
    // Edit logic 

    public class CCRS_Infections_I2f_States : cStates
    {
        /// <summary>
        /// Set for I2f with two Include calls.
        /// </summary>
        public CCRS_Infections_I2f_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Item rule for I2f.
            Include(new CCRS_Infections_I2f(module, false));
        }
    }

    //I2g
    //States: CCRS_Infections_I2g_States
    // Edit logic 

    public class CCRS_Infections_I2g_States : cStates
    {
        /// <summary>
        /// Pairs I2g with I2all.
        /// </summary>
        public CCRS_Infections_I2g_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Creates the I2g rule.
            Include(new CCRS_Infections_I2g(module, false));
        }
    }

    //I2h
    //States: CCRS_Infections_I2h_States
    // Edit logic 

    public class CCRS_Infections_I2h_States : cStates
    {
        /// <summary>
        /// Two-rule set for I2h.
        /// </summary>
        public CCRS_Infections_I2h_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Item rule for I2h.
            Include(new CCRS_Infections_I2h(module, false));
        }
    }

    //I2i
    //States: CCRS_Infections_I2i_States
    // Edit logic 

    public class CCRS_Infections_I2i_States : cStates
    {
        /// <summary>
        /// Pairs I2i with the group rule in the usual order.
        /// </summary>
        public CCRS_Infections_I2i_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Creates the I2i rule.
            Include(new CCRS_Infections_I2i(module, false));
        }
    }

    //I2j
    //States: CCRS_Infections_I2j_States
    // Edit logic 

    public class CCRS_Infections_I2j_States : cStates
    {
        /// <summary>
        /// Set for I2j.
        /// </summary>
        public CCRS_Infections_I2j_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Item rule for I2j.
            Include(new CCRS_Infections_I2j(module, false));
        }
    }

    //I2k**
    //States: CCRS_Infections_I2k_States
    // Edit logic 

    public class CCRS_Infections_I2k_States : cStates
    {
        /// <summary>
        /// Set for I2k, built like the other I2 item sets despite the marks in its heading comment.
        /// </summary>
        public CCRS_Infections_I2k_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Creates the I2k rule.
            Include(new CCRS_Infections_I2k(module, false));
        }
    }

    //I2l
    //States: CCRS_Infections_I2l_States
    // Edit logic 

    public class CCRS_Infections_I2l_States : cStates
    {
        /// <summary>
        /// Pairs I2l with I2all.
        /// </summary>
        public CCRS_Infections_I2l_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Item rule for I2l.
            Include(new CCRS_Infections_I2l(module, false));
        }
    }

    //I2m***
    //States: CCRS_Infections_I2m_States
    // Edit logic 

    public class CCRS_Infections_I2m_States : cStates
    {
        /// <summary>
        /// Last I2 item set: group rule then I2m, like the others.
        /// </summary>
        public CCRS_Infections_I2m_States(IModule module)
        {
            Include(new CCRS_Infections_I2all(module, false));
            // Creates the I2m rule; the group-wide set above also creates one of its own.
            Include(new CCRS_Infections_I2m(module, false));
        }
    }


    //I3a
    //States: CCRS_Diagnosis_I3a_States
    // Edit logic 

    public class CCRS_Diagnosis_I3a_States : cStates
    {
        /// <summary>
        /// Single-rule set: unlike the I1 and I2 items, no group-wide rule is added, so this set
        /// holds one Include call.
        /// </summary>
        public CCRS_Diagnosis_I3a_States(IModule module)
        {
            //Never include slave questions
            Include(new CCRS_Diagnosis_I3a(module, false));
        }
    }

    //I3b
    //States: CCRS_Diagnosis_I3b_States
    // Edit logic 

    public class CCRS_Diagnosis_I3b_States : cStates
    {
        /// <summary>
        /// One-rule set for I3b; there is no I3 group rule named anywhere in these constructors.
        /// </summary>
        public CCRS_Diagnosis_I3b_States(IModule module)
        {
            // The only rule in this set, created with the forwarded module and false.
            Include(new CCRS_Diagnosis_I3b(module, false));
        }
    }

    //I3c
    //States: CCRS_Diagnosis_I3c_States
    // Edit logic 

    public class CCRS_Diagnosis_I3c_States : cStates
    {
        /// <summary>
        /// Single-rule set for I3c.
        /// </summary>
        public CCRS_Diagnosis_I3c_States(IModule module)
        {
            //Never include slave question
            Include(new CCRS_Diagnosis_I3c(module, false));
        }
    }

    //I3d
    //States: CCRS_Diagnosis_I3d_States
    // Edit logic 

    public class CCRS_Diagnosis_I3d_States : cStates
    {
        /// <summary>
        /// Single-rule set for I3d, with no companion rule.
        /// </summary>
        public CCRS_Diagnosis_I3d_States(IModule module)
        {
            // The only Include call for I3d.
            Include(new CCRS_Diagnosis_I3d(module, false));
        }
    }

    //I3e
    //States: CCRS_Diagnosis_I3e_States
    // Edit logic 

    public class CCRS_Diagnosis_I3e_States : cStates
    {
        /// <summary>
        /// Single-rule set for I3e.
        /// </summary>
        public CCRS_Diagnosis_I3e_States(IModule module)
        {
            // Sole rule for I3e, built the same way as the other I3 rules.
            Include(new CCRS_Diagnosis_I3e(module, false));
        }
    }

    //I3f
    //States: CCRS_Diagnosis_I3f_States
    // Edit logic 

    public class CCRS_Diagnosis_I3f_States : cStates
    {
        /// <summary>
        /// Single-rule set for I3f, last of the I3 group.
        /// </summary>
        public CCRS_Diagnosis_I3f_States(IModule module)
        {
            // Sole rule for I3f.
            Include(new CCRS_Diagnosis_I3f(module, false));
        }
    }


    // ====================J1 - Experiences of Problems / Conditions===================


    //J1 - 
    //(Disorder questions) - all
    //States: CCRS_ProblemConditions_J1all_States
    // Edit logic 

    public class CCRS_ProblemConditions_J1all_States : cStates
    {
        /// <summary>
        /// Group-wide set for J1: sixteen Include calls, the J1all rule followed by the item rules
        /// J1a through J1o in order.
        /// </summary>
        public CCRS_ProblemConditions_J1all_States(IModule module)
        {
            // Group rule first, as in each J1 item set below.
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Item rules begin here; each of the fifteen is a new instance separate from those in
            // the J1 item sets.
            Include(new CCRS_ProblemConditions_J1a(module, false));
            Include(new CCRS_ProblemConditions_J1b(module, false));
            Include(new CCRS_ProblemConditions_J1c(module, false));
            Include(new CCRS_ProblemConditions_J1d(module, false));
            Include(new CCRS_ProblemConditions_J1e(module, false));
            Include(new CCRS_ProblemConditions_J1f(module, false));
            Include(new CCRS_ProblemConditions_J1g(module, false));
            Include(new CCRS_ProblemConditions_J1h(module, false));
            Include(new CCRS_ProblemConditions_J1i(module, false));
            Include(new CCRS_ProblemConditions_J1j(module, false));
            Include(new CCRS_ProblemConditions_J1k(module, false));
            Include(new CCRS_ProblemConditions_J1l(module, false));
            Include(new CCRS_ProblemConditions_J1m(module, false));
            Include(new CCRS_ProblemConditions_J1n(module, false));
            // Last J1 item rule; a new J1 item would need a line here and its own item set.
            Include(new CCRS_ProblemConditions_J1o(module, false));
        }
    }

    //J1a
    //States: CCRS_ProblemConditions_J1a_States
    // Edit logic

    public class CCRS_ProblemConditions_J1a_States : cStates
    {
        /// <summary>
        /// Item set for J1a: the J1all rule plus the J1a rule, nothing else.
        /// </summary>
        public CCRS_ProblemConditions_J1a_States(IModule module)
        {
            // A new J1all instance owned by this set.
            Include(new CCRS_ProblemConditions_J1all(module, false));
            Include(new CCRS_ProblemConditions_J1a(module, false));
        }
    }

    //J1b
    //States: CCRS_ProblemConditions_J1b_States
    // Edit logic

    public class CCRS_ProblemConditions_J1b_States : cStates
    {
        /// <summary>
        /// Two-rule set for J1b, group rule first.
        /// </summary>
        public CCRS_ProblemConditions_J1b_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Item rule for J1b.
            Include(new CCRS_ProblemConditions_J1b(module, false));
        }
    }

    //J1c
    //States: CCRS_ProblemConditions_J1c_States
    // Edit logic

    public class CCRS_ProblemConditions_J1c_States : cStates
    {
        /// <summary>
        /// Pairs J1c with J1all.
        /// </summary>
        public CCRS_ProblemConditions_J1c_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Creates the J1c rule from the forwarded module.
            Include(new CCRS_ProblemConditions_J1c(module, false));
        }
    }

    //J1d
    //States: CCRS_ProblemConditions_J1d_States
    // Edit logic

    public class CCRS_ProblemConditions_J1d_States : cStates
    {
        /// <summary>
        /// Two-rule set for J1d.
        /// </summary>
        public CCRS_ProblemConditions_J1d_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Item rule for J1d, built with false.
            Include(new CCRS_ProblemConditions_J1d(module, false));
        }
    }

    //J1e
    //States: CCRS_ProblemConditions_J1e_States
    // Edit logic

    public class CCRS_ProblemConditions_J1e_States : cStates
    {
        /// <summary>
        /// Pairs J1e with the group rule.
        /// </summary>
        public CCRS_ProblemConditions_J1e_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Creates the J1e rule.
            Include(new CCRS_ProblemConditions_J1e(module, false));
        }
    }

    //J1f
    //States: CCRS_ProblemConditions_J1f_States
    // Edit logic

    public class CCRS_ProblemConditions_J1f_States : cStates
    {
        /// <summary>
        /// Set for J1f with two Include calls.
        /// </summary>
        public CCRS_ProblemConditions_J1f_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Item rule for J1f.
            Include(new CCRS_ProblemConditions_J1f(module, false));
        }
    }

    //J1g
    //States: CCRS_ProblemConditions_J1g_States
    // Edit logic

    public class CCRS_ProblemConditions_J1g_States : cStates
    {
        /// <summary>
        /// Pairs J1g with J1all in the usual order.
        /// </summary>
        public CCRS_ProblemConditions_J1g_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Creates the J1g rule.
            Include(new CCRS_ProblemConditions_J1g(module, false));
        }
    }

    //J1h
    //States: CCRS_ProblemConditions_J1h_States
    // Edit logic

    public class CCRS_ProblemConditions_J1h_States : cStates
    {
        /// <summary>
        /// Two-rule set for J1h.
        /// </summary>
        public CCRS_ProblemConditions_J1h_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Item rule for J1h.
            Include(new CCRS_ProblemConditions_J1h(module, false));
        }
    }

    //J1i
    //States: CCRS_ProblemConditions_J1i_States
    // Edit logic

    public class CCRS_ProblemConditions_J1i_States : cStates
    {
        /// <summary>
        /// Pairs J1i with the group rule.
        /// </summary>
        public CCRS_ProblemConditions_J1i_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Creates the J1i rule.
            Include(new CCRS_ProblemConditions_J1i(module, false));
        }
    }

    //J1j
    //States: CCRS_ProblemConditions_J1j_States
    // Edit logic

    public class CCRS_ProblemConditions_J1j_States : cStates
    {
        /// <summary>
        /// Set for J1j.
        /// </summary>
        public CCRS_ProblemConditions_J1j_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Item rule for J1j.
            Include(new CCRS_ProblemConditions_J1j(module, false));
        }
    }

    //J1k
    //States: CCRS_ProblemConditions_J1k_States
    // Edit logic

    public class CCRS_ProblemConditions_J1k_States : cStates
    {
        /// <summary>
        /// Pairs J1k with J1all.
        /// </summary>
        public CCRS_ProblemConditions_J1k_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Creates the J1k rule.
            Include(new CCRS_ProblemConditions_J1k(module, false));
        }
    }

    //J1l
    //States: CCRS_ProblemConditions_J1l_States
    // Edit logic

    public class CCRS_ProblemConditions_J1l_States : cStates
    {
        /// <summary>
        /// Two-rule set for J1l.
        /// </summary>
        public CCRS_ProblemConditions_J1l_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Item rule for J1l.
            Include(new CCRS_ProblemConditions_J1l(module, false));
        }
    }

    //J1m
    //States: CCRS_ProblemConditions_J1m_States
    // Edit logic

    public class CCRS_ProblemConditions_J1m_States : cStates
    {
        /// <summary>
        /// Pairs J1m with the group rule.
        /// </summary>
        public CCRS_ProblemConditions_J1m_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Creates the J1m rule.
            Include(new CCRS_ProblemConditions_J1m(module, false));
        }
    }

    //J1n
    //States: CCRS_ProblemConditions_J1n_States
    // Edit logic

    public class CCRS_ProblemConditions_J1n_States : cStates
    {
        /// <summary>
        /// Set for J1n.
        /// </summary>
        public CCRS_ProblemConditions_J1n_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Item rule for J1n.
            Include(new CCRS_ProblemConditions_J1n(module, false));
        }
    }

    //J1o
    //States: CCRS_ProblemConditions_J1o_States
    // Edit logic

    public class CCRS_ProblemConditions_J1o_States : cStates
    {
        /// <summary>
        /// Last J1 item set: group rule then J1o.
        /// </summary>
        public CCRS_ProblemConditions_J1o_States(IModule module)
        {
            Include(new CCRS_ProblemConditions_J1all(module, false));
            // Creates the J1o rule.
            Include(new CCRS_ProblemConditions_J1o(module, false));
        }
    }


    //J2 - 
    //States: CCRS_PainFrequency_J2a_States
    // Edit logic 

    public class CCRS_PainFrequency_J2a_States : cStates
    {
        /// <summary>
        /// Hub set for the pain items: twelve Include calls, J2a's own rule first, then J2b, then
        /// the ten site rules J3a through J3j. Unlike the "all" sets there is no group rule here;
        /// J2a itself plays that part.
        /// </summary>
        public CCRS_PainFrequency_J2a_States(IModule module)
        {
            // J2a's own rule leads here, whereas each J2b and J3 set below names J2a as its
            // partner.
            Include(new CCRS_PainFrequency_J2a(module, false));
            // J2b is the only other J2 rule in the hub; it is followed by every J3 site rule.
            Include(new CCRS_PainIntensity_J2b(module, false));
            // Site rules J3a through J3j follow in alphabetical order, each a new instance
            // separate from those in the individual J3 sets.
            Include(new CCRS_PainSite_J3a(module, false));
            Include(new CCRS_PainSite_J3b(module, false));
            Include(new CCRS_PainSite_J3c(module, false));
            Include(new CCRS_PainSite_J3d(module, false));
            Include(new CCRS_PainSite_J3e(module, false));
            Include(new CCRS_PainSite_J3f(module, false));
            Include(new CCRS_PainSite_J3g(module, false));
            Include(new CCRS_PainSite_J3h(module, false));
            Include(new CCRS_PainSite_J3i(module, false));
            // Last site rule; adding a J3 site means adding it here and giving it a set that also
            // includes J2a.
            Include(new CCRS_PainSite_J3j(module, false));
        }
    }

    //J2b
    //States: CCRS_PainIntensity_J2b_States
    // Edit logic 

    public class CCRS_PainIntensity_J2b_States : cStates
    {
        /// <summary>
        /// Pairs the J2b rule with J2a rather than with a group-wide rule, linking it back to the
        /// hub set above.
        /// </summary>
        public CCRS_PainIntensity_J2b_States(IModule module)
        {
            // The item's own rule comes first here, the reverse of the group-then-item order used
            // in the I1, I2, J1, J4 and J5 item sets.
            Include(new CCRS_PainIntensity_J2b(module, false));
            Include(new CCRS_PainFrequency_J2a(module, false));
        }
    }

    //J3a
    //States: CCRS_PainSite_J3a_States
    // Edit logic 

    public class CCRS_PainSite_J3a_States : cStates
    {
        /// <summary>
        /// Site set for J3a: its own rule plus the J2a rule.
        /// </summary>
        public CCRS_PainSite_J3a_States(IModule module)
        {
            // Own rule first, then J2a, the order used by every J3 set except J3i.
            Include(new CCRS_PainSite_J3a(module, false));
            Include(new CCRS_PainFrequency_J2a(module, false));
        }
    }

    //J3b
    //States: CCRS_PainSite_J3b_States
    // Edit logic 

    public class CCRS_PainSite_J3b_States : cStates
    {
        /// <summary>
        /// Two-rule set for J3b, own rule then J2a.
        /// </summary>
        public CCRS_PainSite_J3b_States(IModule module)
        {
            Include(new CCRS_PainSite_J3b(module, false));
            // The J2a partner rule, a new instance separate from the hub set's.
            Include(new CCRS_PainFrequency_J2a(module, false));
        }
    }

    //J3c
    //States: CCRS_PainSite_J3c_States
    // Edit logic 

    public class CCRS_PainSite_J3c_States : cStates
    {
        /// <summary>
        /// Site set for J3c paired with J2a.
        /// </summary>
        public CCRS_PainSite_J3c_States(IModule module)
        {
            Include(new CCRS_PainSite_J3c(module, false));
            // J2a partner rule for J3c.
            Include(new CCRS_PainFrequency_J2a(module, false));
        }
    }

    //J3d
    //States: CCRS_PainSite_J3d_States
    // Edit logic 

    public class CCRS_PainSite_J3d_States : cStates
    {
        /// <summary>
        /// Site set for J3d, own rule first.
        /// </summary>
        public CCRS_PainSite_J3d_States(IModule module)
        {
            Include(new CCRS_PainSite_J3d(module, false));
            // J2a partner rule for J3d.
            Include(new CCRS_PainFrequency_J2a(module, false));
        }
    }

    //J3e
    //States: CCRS_PainSite_J3e_States
    // Edit logic 

    public class CCRS_PainSite_J3e_States : cStates
    {
        /// <summary>
        /// Site set for J3e paired with J2a.
        /// </summary>
        public CCRS_PainSite_J3e_States(IModule module)
        {
            Include(new CCRS_PainSite_J3e(module, false));
            // J2a partner rule for J3e.
            Include(new CCRS_PainFrequency_J2a(module, false));
        }
    }

    //J3f
    //States: CCRS_PainSite_J3f_States
    // Edit logic 

    public class CCRS_PainSite_J3f_States : cStates
    {
        /// <summary>
        /// Site set for J3f, own rule first.
        /// </summary>
        public CCRS_PainSite_J3f_States(IModule module)
        {
            Include(new CCRS_PainSite_J3f(module, false));
            // J2a partner rule for J3f.
            Include(new CCRS_PainFrequency_J2a(module, false));
        }
    }

    //J3g
    //States: CCRS_PainSite_J3g_States
    // Edit logic 

    public class CCRS_PainSite_J3g_States : cStates
    {
        /// <summary>
        /// Site set for J3g paired with J2a.
        /// </summary>
        public CCRS_PainSite_J3g_States(IModule module)
        {
            Include(new CCRS_PainSite_J3g(module, false));
            // J2a partner rule for J3g.
            Include(new CCRS_PainFrequency_J2a(module, false));
        }
    }
    
    //J3h
    //States: CCRS_PainSite_J3h_States
    // Edit logic 

    public class CCRS_PainSite_J3h_States : cStates
    {
        /// <summary>
        /// Site set for J3h, own rule first.
        /// </summary>
        public CCRS_PainSite_J3h_States(IModule module)
        {
            Include(new CCRS_PainSite_J3h(module, false));
            // J2a partner rule for J3h.
            Include(new CCRS_PainFrequency_J2a(module, false));
        }
    }

    //J3i
    //States: CCRS_PainSite_J3i_States
    // Edit logic 

    public class CCRS_PainSite_J3i_States : cStates
    {
        /// <summary>
        /// Site set for J3i: holds the same two rules as the other J3 sets, but lists J2a first and
        /// the site rule second.
        /// </summary>
        public CCRS_PainSite_J3i_States(IModule module)
        {
            // This J2a call precedes the site rule, the reverse of its siblings; any code that
            // depends on the sequence Include receives will see the two rules in the other order
            // for this set.
            Include(new CCRS_PainFrequency_J2a(module, false));
            Include(new CCRS_PainSite_J3i(module, false));
        }
    }

    //J3j
    //States: CCRS_PainSite_J3j_States
    // Edit logic 

    public class CCRS_PainSite_J3j_States : cStates
    {
        /// <summary>
        /// Site set for J3j, last of the J3 sites, with own rule first and J2a second.
        /// </summary>
        public CCRS_PainSite_J3j_States(IModule module)
        {
            Include(new CCRS_PainSite_J3j(module, false));
            // J2a partner rule for J3j.
            Include(new CCRS_PainFrequency_J2a(module, false));
        }
    }

    //J4
    //States: CCRS_Accidents_J4all_States
    // Edit logic 

    public class CCRS_Accidents_J4all_States : cStates
    {
        /// <summary>
        /// Group-wide set for J4: five Include calls, the J4all rule then J4a through J4d.
        /// </summary>
        public CCRS_Accidents_J4all_States(IModule module)
        {
            // Group rule first, as in each J4 item set below.
            Include(new CCRS_Accidents_J4all(module, false));
            Include(new CCRS_Accidents_J4a(module, false));
            Include(new CCRS_Accidents_J4b(module, false));
            Include(new CCRS_Accidents_J4c(module, false));
            // Last J4 item rule; each item rule here is a new instance separate from the one in
            // its item set.
            Include(new CCRS_Accidents_J4d(module, false));
        }
    }

    //J4a
    //States: CCRS_Accidents_J4a_States
    // Edit logic 

    public class CCRS_Accidents_J4a_States : cStates
    {
        /// <summary>
        /// Item set for J4a: group rule plus J4a only.
        /// </summary>
        public CCRS_Accidents_J4a_States(IModule module)
        {
            Include(new CCRS_Accidents_J4all(module, false));
            // Item rule for J4a.
            Include(new CCRS_Accidents_J4a(module, false));
        }
    }

    //J4b
    //States: CCRS_Accidents_J4b_States
    // Edit logic 

    public class CCRS_Accidents_J4b_States : cStates
    {
        /// <summary>
        /// Two-rule set for J4b, group rule first.
        /// </summary>
        public CCRS_Accidents_J4b_States(IModule module)
        {
            Include(new CCRS_Accidents_J4all(module, false));
            // Item rule for J4b.
            Include(new CCRS_Accidents_J4b(module, false));
        }
    }

    //J4c
    //States: CCRS_Accidents_J4c_States
    // Edit logic 

    public class CCRS_Accidents_J4c_States : cStates
    {
        /// <summary>
        /// Pairs J4c with J4all.
        /// </summary>
        public CCRS_Accidents_J4c_States(IModule module)
        {
            Include(new CCRS_Accidents_J4all(module, false));
            // Item rule for J4c.
            Include(new CCRS_Accidents_J4c(module, false));
        }
    }

    //J4d
    //States: CCRS_Accidents_J4d_States
    // Edit logic 

    public class CCRS_Accidents_J4d_States : cStates
    {
        /// <summary>
        /// Last J4 item set, same shape as the others.
        /// </summary>
        public CCRS_Accidents_J4d_States(IModule module)
        {
            Include(new CCRS_Accidents_J4all(module, false));
            // Item rule for J4d.
            Include(new CCRS_Accidents_J4d(module, false));
        }
    }

    //J5
    //States: CCRS_Stability_J5all_States
    // Edit logic 

    public class CCRS_Stability_J5all_States : cStates
    {
        /// <summary>
        /// Group-wide set for J5: four Include calls, the J5all rule then J5a through J5c.
        /// </summary>
        public CCRS_Stability_J5all_States(IModule module)
        {
            // Group rule first, matching the J5 item sets below.
            Include(new CCRS_Stability_J5all(module, false));
            Include(new CCRS_Stability_J5a(module, false));
            Include(new CCRS_Stability_J5b(module, false));
            // Last J5 item rule; a new J5 item would need a line here and its own item set.
            Include(new CCRS_Stability_J5c(module, false));
        }
    }

    //J5a
    //States: CCRS_Stability_J5a_States
    // Edit logic 

    public class CCRS_Stability_J5a_States : cStates
    {
        /// <summary>
        /// Item set for J5a: group rule plus J5a only.
        /// </summary>
        public CCRS_Stability_J5a_States(IModule module)
        {
            Include(new CCRS_Stability_J5all(module, false));
            // Item rule for J5a.
            Include(new CCRS_Stability_J5a(module, false));
        }
    }

    //J5b
    //States: CCRS_Stability_J5b_States
    // Edit logic 

    public class CCRS_Stability_J5b_States : cStates
    {
        /// <summary>
        /// Two-rule set for J5b, group rule first.
        /// </summary>
        public CCRS_Stability_J5b_States(IModule module)
        {
            Include(new CCRS_Stability_J5all(module, false));
            // Item rule for J5b.
            Include(new CCRS_Stability_J5b(module, false));
        }
    }

    //J5c
    //States: CCRS_Stability_J5c_States
    // Edit logic 

    public class CCRS_Stability_J5c_States : cStates
    {
        /// <summary>
        /// Last set in the file: group rule then J5c, the same group-then-item order used by the
        /// other J5 sets.
        /// </summary>
        public CCRS_Stability_J5c_States(IModule module)
        {
            Include(new CCRS_Stability_J5all(module, false));
            // Item rule for J5c, built with the forwarded module and false like every rule in
            // these constructors.
            Include(new CCRS_Stability_J5c(module, false));
        }
    }

    #endregion
}
