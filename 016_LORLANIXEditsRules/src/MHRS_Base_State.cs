/*
 * Defines one cStates subclass per rule or rule group. Each constructor builds new rule objects
 * for the IModule it is given, passes false as the second argument to every one of them, and hands
 * them to the inherited Include method in the order written. Most groups hold a single rule.
 * Others bundle related rules: the health care number with X4 and the province, or an answer with
 * the four rules X90, VisitDate, DischargeDate and X130. Several groups overlap or mirror each
 * other, and because every Include gets a new instance, a rule listed in many groups is built
 * separately for each group.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Three rules share this group, so building it creates the health care number rule, X4 and the
	/// province rule against one module.
	/// </summary>
	public class MHRS_HealthCareNumber_States : cStates
	{
		public MHRS_HealthCareNumber_States(IModule module)
		{
			// The module argument is passed unchanged to every rule in the group.
			Include(new MHRS_HealthCareNumber(module, false));
			Include(new MHRS_X4(module, false));
			Include(new MHRS_HCNProvince(module, false));
		}
	}

	/// <summary>
	/// AA3 is registered only here; no other group in this file lists it.
	/// </summary>
	public class MHRS_AA3_States : cStates
	{
		public MHRS_AA3_States(IModule module)
		{
			// Like every rule in this file, AA3 is built with false as its second argument. A rule
			// that needs the other value would be the only exception.
			Include(new MHRS_AA3(module, false));
		}
	}

	/// <summary>
	/// This is the largest group of its kind: the institution number rule followed by the 22 Q1
	/// rules, Q1a through Q1v, in alphabetical order, for 23 rules in all.
	/// </summary>
	public class MHRS_InstitutionNumber_States : cStates
	{
		public MHRS_InstitutionNumber_States(IModule module)
		{
			Include(new MHRS_InstitutionNumber(module, false));
			// None of the Q1 rules has a group of its own, so this list is the only place they are
			// registered. Dropping a line here removes that rule from every group.
			Include(new MHRS_Q1a(module, false));
			Include(new MHRS_Q1b(module, false));
			Include(new MHRS_Q1c(module, false));
			Include(new MHRS_Q1d(module, false));
			Include(new MHRS_Q1e(module, false));
			Include(new MHRS_Q1f(module, false));
			Include(new MHRS_Q1g(module, false));
			Include(new MHRS_Q1h(module, false));
			Include(new MHRS_Q1i(module, false));
			Include(new MHRS_Q1j(module, false));
			Include(new MHRS_Q1k(module, false));
			Include(new MHRS_Q1l(module, false));
			Include(new MHRS_Q1m(module, false));
			Include(new MHRS_Q1n(module, false));
			Include(new MHRS_Q1o(module, false));
			Include(new MHRS_Q1p(module, false));
			Include(new MHRS_Q1q(module, false));
			Include(new MHRS_Q1r(module, false));
			Include(new MHRS_Q1s(module, false));
			Include(new MHRS_Q1t(module, false));
			Include(new MHRS_Q1u(module, false));
			Include(new MHRS_Q1v(module, false));
		}
	}

	/// <summary>
	/// This and the following groups up to MHRS_BB5_States each wrap exactly one rule of the same
	/// name and share nothing with other groups.
	/// </summary>
	public class MHRS_AA5_States : cStates
	{
		public MHRS_AA5_States(IModule module)
		{
			Include(new MHRS_AA5(module, false));
		}
	}

	public class MHRS_BB1a_States : cStates
	{
		public MHRS_BB1a_States(IModule module)
		{
			Include(new MHRS_BB1a(module, false));
		}
	}

	public class MHRS_BB1b_States : cStates
	{
		public MHRS_BB1b_States(IModule module)
		{
			Include(new MHRS_BB1b(module, false));
		}
	}

	public class MHRS_BB2_States : cStates
	{
		public MHRS_BB2_States(IModule module)
		{
			Include(new MHRS_BB2(module, false));
		}
	}

	/// <summary>
	/// X40 is registered only here, even though it sits among the BB groups.
	/// </summary>
	public class MHRS_X40_States : cStates
	{
		public MHRS_X40_States(IModule module)
		{
			Include(new MHRS_X40(module, false));
		}
	}

	public class MHRS_BB3_States : cStates
	{
		public MHRS_BB3_States(IModule module)
		{
			Include(new MHRS_BB3(module, false));
		}
	}

	public class MHRS_BB4_States : cStates
	{
		public MHRS_BB4_States(IModule module)
		{
			Include(new MHRS_BB4(module, false));
		}
	}

	public class MHRS_BB5_States : cStates
	{
		public MHRS_BB5_States(IModule module)
		{
			Include(new MHRS_BB5(module, false));
		}
	}

	/// <summary>
	/// The seven BB6 rules, a through g, are listed together and have no single-letter groups of
	/// their own.
	/// </summary>
	public class MHRS_BB6ag_States : cStates
	{
		public MHRS_BB6ag_States(IModule module)
		{
			Include(new MHRS_BB6a(module, false));
			Include(new MHRS_BB6b(module, false));
			Include(new MHRS_BB6c(module, false));
			Include(new MHRS_BB6d(module, false));
			Include(new MHRS_BB6e(module, false));
			Include(new MHRS_BB6f(module, false));
			Include(new MHRS_BB6g(module, false));
		}
	}

	/// <summary>
	/// These six BB7 rules appear in the same order in each of the six single-letter BB7 groups
	/// below and inside the A1 group. That makes eight identical lists, which must be edited
	/// together to stay alike.
	/// </summary>
	public class MHRS_BB7af_States : cStates
	{
		public MHRS_BB7af_States(IModule module)
		{
			Include(new MHRS_BB7a(module, false));
			Include(new MHRS_BB7b(module, false));
			Include(new MHRS_BB7c(module, false));
			Include(new MHRS_BB7d(module, false));
			Include(new MHRS_BB7e(module, false));
			Include(new MHRS_BB7f(module, false));
		}
	}

	// X50 states
	public class MHRS_X50a_States : cStates
	{
		/// <summary>
		/// Each X50 letter group, a through h, adds its own rule and then X50i. Building
		/// MHRS_X50c_States, for example, yields two new rules: X50c, then X50i.
		/// </summary>
		public MHRS_X50a_States(IModule module)
		{
			Include(new MHRS_X50a(module, false));
			// Counting its own group, X50i is constructed in nine groups, so each of those groups
			// holds a separate X50i instance.
			Include(new MHRS_X50i(module, false));
		}
	}

	public class MHRS_X50b_States : cStates
	{
		public MHRS_X50b_States(IModule module)
		{
			Include(new MHRS_X50b(module, false));
			Include(new MHRS_X50i(module, false));
		}
	}

	public class MHRS_X50c_States : cStates
	{
		public MHRS_X50c_States(IModule module)
		{
			Include(new MHRS_X50c(module, false));
			Include(new MHRS_X50i(module, false));
		}
	}

	public class MHRS_X50d_States : cStates
	{
		public MHRS_X50d_States(IModule module)
		{
			Include(new MHRS_X50d(module, false));
			Include(new MHRS_X50i(module, false));
		}
	}

	public class MHRS_X50e_States : cStates
	{
		public MHRS_X50e_States(IModule module)
		{
			Include(new MHRS_X50e(module, false));
			Include(new MHRS_X50i(module, false));
		}
	}

	public class MHRS_X50f_States : cStates
	{
		public MHRS_X50f_States(IModule module)
		{
			Include(new MHRS_X50f(module, false));
			Include(new MHRS_X50i(module, false));
		}
	}

	public class MHRS_X50g_States : cStates
	{
		public MHRS_X50g_States(IModule module)
		{
			Include(new MHRS_X50g(module, false));
			Include(new MHRS_X50i(module, false));
		}
	}

	public class MHRS_X50h_States : cStates
	{
		public MHRS_X50h_States(IModule module)
		{
			Include(new MHRS_X50h(module, false));
			Include(new MHRS_X50i(module, false));
		}
	}

	/// <summary>
	/// Unlike the letter groups, this group holds X50i alone and does not pull in any of X50a
	/// through X50h.
	/// </summary>
	public class MHRS_X50i_States : cStates
	{
		public MHRS_X50i_States(IModule module)
		{
			Include(new MHRS_X50i(module, false));
		}
	}
	/// <summary>
	/// Same six rules, in the same order, as MHRS_BB7af_States.
	/// </summary>
	public class MHRS_BB7a_States : cStates
	{
		/// <summary>
		/// Whichever of the six BB7 letter groups is built, the result is the same set: BB7a
		/// through BB7f.
		/// </summary>
		public MHRS_BB7a_States(IModule module)
		{
			Include(new MHRS_BB7a(module, false));
			Include(new MHRS_BB7b(module, false));
			Include(new MHRS_BB7c(module, false));
			Include(new MHRS_BB7d(module, false));
			Include(new MHRS_BB7e(module, false));
			Include(new MHRS_BB7f(module, false));
		}
	}

	/// <summary>
	/// This repeats the full BB7 set rather than holding only BB7b.
	/// </summary>
	public class MHRS_BB7b_States : cStates
	{
		public MHRS_BB7b_States(IModule module)
		{
			Include(new MHRS_BB7a(module, false));
			Include(new MHRS_BB7b(module, false));
			Include(new MHRS_BB7c(module, false));
			Include(new MHRS_BB7d(module, false));
			Include(new MHRS_BB7e(module, false));
			Include(new MHRS_BB7f(module, false));
		}
	}
	/// <summary>
	/// This repeats the full BB7 set, like its siblings.
	/// </summary>
	public class MHRS_BB7c_States : cStates
	{
		public MHRS_BB7c_States(IModule module)
		{
			Include(new MHRS_BB7a(module, false));
			Include(new MHRS_BB7b(module, false));
			Include(new MHRS_BB7c(module, false));
			Include(new MHRS_BB7d(module, false));
			Include(new MHRS_BB7e(module, false));
			Include(new MHRS_BB7f(module, false));
		}
	}

	/// <summary>
	/// This repeats the full BB7 set, with BB7d in fourth place as in every copy.
	/// </summary>
	public class MHRS_BB7d_States : cStates
	{
		public MHRS_BB7d_States(IModule module)
		{
			Include(new MHRS_BB7a(module, false));
			Include(new MHRS_BB7b(module, false));
			Include(new MHRS_BB7c(module, false));
			Include(new MHRS_BB7d(module, false));
			Include(new MHRS_BB7e(module, false));
			Include(new MHRS_BB7f(module, false));
		}
	}

	/// <summary>
	/// This repeats the full BB7 set.
	/// </summary>
	public class MHRS_BB7e_States : cStates
	{
		public MHRS_BB7e_States(IModule module)
		{
			Include(new MHRS_BB7a(module, false));
			Include(new MHRS_BB7b(module, false));
			Include(new MHRS_BB7c(module, false));
			Include(new MHRS_BB7d(module, false));
			Include(new MHRS_BB7e(module, false));
			Include(new MHRS_BB7f(module, false));
		}
	}

	/// <summary>
	/// This is the last of the six identical BB7 groups.
	/// </summary>
	public class MHRS_BB7f_States : cStates
	{
		public MHRS_BB7f_States(IModule module)
		{
			Include(new MHRS_BB7a(module, false));
			Include(new MHRS_BB7b(module, false));
			Include(new MHRS_BB7c(module, false));
			Include(new MHRS_BB7d(module, false));
			Include(new MHRS_BB7e(module, false));
			Include(new MHRS_BB7f(module, false));
		}
	}

	/// <summary>
	/// CC2a through CC2e, and CC2g further down, each form single-rule groups.
	/// </summary>
	public class MHRS_CC2a_States : cStates
	{
		public MHRS_CC2a_States(IModule module)
		{
			Include(new MHRS_CC2a(module, false));
		}
	}

	public class MHRS_CC2b_States : cStates
	{
		public MHRS_CC2b_States(IModule module)
		{
			Include(new MHRS_CC2b(module, false));
		}
	}

	public class MHRS_CC2c_States : cStates
	{
		public MHRS_CC2c_States(IModule module)
		{
			Include(new MHRS_CC2c(module, false));
		}
	}

	public class MHRS_CC2d_States : cStates
	{
		public MHRS_CC2d_States(IModule module)
		{
			Include(new MHRS_CC2d(module, false));
		}
	}

	public class MHRS_CC2e_States : cStates
	{
		public MHRS_CC2e_States(IModule module)
		{
			Include(new MHRS_CC2e(module, false));
		}
	}

	/// <summary>
	/// CC2f is grouped with CC2h, A3a and A3b. MHRS_CC2h_States holds the same four rules with the
	/// first two swapped, and the A3a and A3b groups in turn include CC2f, so these groups refer to
	/// one another.
	/// </summary>
	public class MHRS_CC2f_States : cStates
	{
		public MHRS_CC2f_States(IModule module)
		{
			// CC2f comes first here and second in the CC2h group. The two groups differ only in
			// this order.
			Include(new MHRS_CC2f(module, false));
			Include(new MHRS_CC2h(module, false));
			Include(new MHRS_A3a(module, false));
			Include(new MHRS_A3b(module, false));
		}
	}

	public class MHRS_CC2g_States : cStates
	{
		public MHRS_CC2g_States(IModule module)
		{
			Include(new MHRS_CC2g(module, false));
		}
	}

	/// <summary>
	/// This mirrors MHRS_CC2f_States.
	/// </summary>
	public class MHRS_CC2h_States : cStates
	{
		public MHRS_CC2h_States(IModule module)
		{
			Include(new MHRS_CC2h(module, false));
			Include(new MHRS_CC2f(module, false));
			Include(new MHRS_A3a(module, false));
			Include(new MHRS_A3b(module, false));
		}
	}

	// X60 states
	public class MHRS_X60_States : cStates
	{
		/// <summary>
		/// X60 stands alone in its group.
		/// </summary>
		public MHRS_X60_States(IModule module)
		{
			Include(new MHRS_X60(module, false));
		}
	}

	public class MHRS_CC3_States : cStates
	{
		public MHRS_CC3_States(IModule module)
		{
			Include(new MHRS_CC3(module, false));
		}
	}

	/// <summary>
	/// CC4a is paired with X65. MHRS_X65_States lists the same two rules in reverse order, so
	/// either group yields both rules.
	/// </summary>
	public class MHRS_CC4a_States : cStates
	{
		public MHRS_CC4a_States(IModule module)
		{
			Include(new MHRS_CC4a(module, false));
			Include(new MHRS_X65(module, false));
		}
	}

	public class MHRS_CC4b_States : cStates
	{
		public MHRS_CC4b_States(IModule module)
		{
			// CC4b has no partner, unlike CC4a.
			Include(new MHRS_CC4b(module, false));
		}
	}
	
	// X65 states
	public class MHRS_X65_States : cStates
	{
		/// <summary>
		/// This mirrors MHRS_CC4a_States, with X65 listed first.
		/// </summary>
		public MHRS_X65_States(IModule module)
		{
			Include(new MHRS_X65(module, false));
			Include(new MHRS_CC4a(module, false));
		}
	}

	public class MHRS_CC5_States : cStates
	{
		public MHRS_CC5_States(IModule module)
		{
			// CC5 stands alone.
			Include(new MHRS_CC5(module, false));
		}
	}

	public class MHRS_DD1_States : cStates
	{
		/// <summary>
		/// DD1 through DD6 each wrap one rule and overlap with nothing else.
		/// </summary>
		public MHRS_DD1_States(IModule module)
		{
			Include(new MHRS_DD1(module, false));
		}
	}

	public class MHRS_DD2_States : cStates
	{
		public MHRS_DD2_States(IModule module)
		{
			Include(new MHRS_DD2(module, false));
		}
	}

	public class MHRS_DD3_States : cStates
	{
		public MHRS_DD3_States(IModule module)
		{
			Include(new MHRS_DD3(module, false));
		}
	}

	public class MHRS_DD4_States : cStates
	{
		public MHRS_DD4_States(IModule module)
		{
			Include(new MHRS_DD4(module, false));
		}
	}

	public class MHRS_DD5_States : cStates
	{
		public MHRS_DD5_States(IModule module)
		{
			Include(new MHRS_DD5(module, false));
		}
	}

	public class MHRS_DD6_States : cStates
	{
		public MHRS_DD6_States(IModule module)
		{
			Include(new MHRS_DD6(module, false));
		}
	}

	/// <summary>
	/// This group holds 20 rules: A1, the X160 schizophrenia primary diagnosis rule, the six BB7
	/// rules, and the twelve BB8 racialized group rules a through l.
	/// </summary>
	public class MHRS_A1_States : cStates
	{
		public MHRS_A1_States(IModule module)
		{
			Include(new MHRS_A1(module, false));
			// X160 sits directly after A1, before the block of BB7 and BB8 rules.
			Include(new MHRS_X160_SchizophreniaPrimaryDiagnosis(module, false));

			// This is the fourth copy of the BB7 list in this file: BB7a through BB7f, in the same
			// order as the others.
			Include(new MHRS_BB7a(module, false));
			Include(new MHRS_BB7b(module, false));
			Include(new MHRS_BB7c(module, false));
			Include(new MHRS_BB7d(module, false));
			Include(new MHRS_BB7e(module, false));
			Include(new MHRS_BB7f(module, false));
			// The BB8 rules appear in no other group, so this is where all twelve are registered.
			Include(new MHRS_BB8a_RacializedGroup(module, false));
			Include(new MHRS_BB8b_RacializedGroup(module, false));
			Include(new MHRS_BB8c_RacializedGroup(module, false));
			Include(new MHRS_BB8d_RacializedGroup(module, false));
			Include(new MHRS_BB8e_RacializedGroup(module, false));
			Include(new MHRS_BB8f_RacializedGroup(module, false));
			Include(new MHRS_BB8g_RacializedGroup(module, false));
			Include(new MHRS_BB8h_RacializedGroup(module, false));
			Include(new MHRS_BB8i_RacializedGroup(module, false));
			Include(new MHRS_BB8j_RacializedGroup(module, false));
			Include(new MHRS_BB8k_RacializedGroup(module, false));
			Include(new MHRS_BB8l_RacializedGroup(module, false));

		}
	}

	/// <summary>
	/// A2 is bundled with eight rules: the A5 pair, the X9 pair, and the four rules X90, VisitDate,
	/// DischargeDate and X130. That makes nine in all.
	/// </summary>
	public class MHRS_A2_States : cStates
	{
		public MHRS_A2_States(IModule module)
		{
			Include(new MHRS_A2(module, false));
			Include(new MHRS_A5a(module, false));
			Include(new MHRS_A5b(module, false));
			Include(new MHRS_X9a(module, false));
			Include(new MHRS_X9b(module, false));
			Include(new MHRS_X90(module, false));
			// The visit and discharge date rules, together with X90 and X130, also lead every A4,
			// C4, C5 and C6 group.
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
		}
	}

	/// <summary>
	/// A3a is grouped with X9a and CC2f.
	/// </summary>
	public class MHRS_A3a_States : cStates
	{
		public MHRS_A3a_States(IModule module)
		{
			Include(new MHRS_A3a(module, false));
			Include(new MHRS_X9a(module, false));
			Include(new MHRS_CC2f(module, false));
		}
	}

	/// <summary>
	/// Unlike MHRS_A3a_States, this group starts with A2, so building it also creates an A2 rule
	/// alongside A3b, X9b and CC2f.
	/// </summary>
	public class MHRS_A3b_States : cStates
	{
		public MHRS_A3b_States(IModule module)
		{
			Include(new MHRS_A2(module, false));
			Include(new MHRS_A3b(module, false));
			Include(new MHRS_X9b(module, false));
			Include(new MHRS_CC2f(module, false));
		}
	}

	public class MHRS_X9a_States : cStates
	{
		/// <summary>
		/// X9a is paired with A3a.
		/// </summary>
		public MHRS_X9a_States(IModule module)
		{
			Include(new MHRS_A3a(module, false));
			Include(new MHRS_X9a(module, false));
		}
	}

	public class MHRS_X9b_States : cStates
	{
		/// <summary>
		/// X9b is paired with A3b, matching the X9a group.
		/// </summary>
		public MHRS_X9b_States(IModule module)
		{
			Include(new MHRS_A3b(module, false));
			Include(new MHRS_X9b(module, false));
		}
	}

	/// <summary>
	/// The four shared rules come first and the group's own rule comes last. This shape repeats in
	/// ten groups: A4a to A4d, C4a to C4d, C5 and C6.
	/// </summary>
	public class MHRS_A4a_States : cStates
	{
		public MHRS_A4a_States(IModule module)
		{
			Include(new MHRS_X90(module, false));
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
			// Only this final line differs between the ten groups that share this shape.
			Include(new MHRS_A4a(module, false));
		}
	}

	public class MHRS_A4b_States : cStates
	{
		public MHRS_A4b_States(IModule module)
		{
			// This has the same four leading rules as the A4a group, followed by A4b.
			Include(new MHRS_X90(module, false));
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
			Include(new MHRS_A4b(module, false));
		}
	}

	public class MHRS_A4c_States : cStates
	{
		public MHRS_A4c_States(IModule module)
		{
			// This has the same shape, ending with A4c.
			Include(new MHRS_X90(module, false));
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
			Include(new MHRS_A4c(module, false));
		}
	}

	public class MHRS_A4d_States : cStates
	{
		public MHRS_A4d_States(IModule module)
		{
			// This has the same shape, ending with A4d.
			Include(new MHRS_X90(module, false));
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
			Include(new MHRS_A4d(module, false));
		}
	}

	/// <summary>
	/// This group and MHRS_A5b_States are identical: Q5_Legacy, then A5a, then A5b. A2_States also
	/// includes the A5 pair but not Q5_Legacy.
	/// </summary>
	public class MHRS_A5a_States : cStates
	{
		public MHRS_A5a_States(IModule module)
		{
			Include(new MHRS_Q5_Legacy(module, false));
			Include(new MHRS_A5a(module, false));
			Include(new MHRS_A5b(module, false));
		}
	}

	public class MHRS_A5b_States : cStates
	{
		/// <summary>
		/// This is the same three-rule list as the A5a group.
		/// </summary>
		public MHRS_A5b_States(IModule module)
		{
			Include(new MHRS_Q5_Legacy(module, false));
			Include(new MHRS_A5a(module, false));
			Include(new MHRS_A5b(module, false));
		}
	}

	/// <summary>
	/// The B1 groups run from B1a to B1z and then B1aa to B1gg, 33 in all, each wrapping just its
	/// own rule.
	/// </summary>
	public class MHRS_B1a_States : cStates
	{
		public MHRS_B1a_States(IModule module)
		{
			Include(new MHRS_B1a(module, false));
		}
	}

	public class MHRS_B1b_States : cStates
	{
		public MHRS_B1b_States(IModule module)
		{
			Include(new MHRS_B1b(module, false));
		}
	}

	public class MHRS_B1c_States : cStates
	{
		public MHRS_B1c_States(IModule module)
		{
			Include(new MHRS_B1c(module, false));
		}
	}

	public class MHRS_B1d_States : cStates
	{
		public MHRS_B1d_States(IModule module)
		{
			// This is one of the 33 single-rule B1 groups.
			Include(new MHRS_B1d(module, false));
		}
	}

	public class MHRS_B1e_States : cStates
	{
		public MHRS_B1e_States(IModule module)
		{
			Include(new MHRS_B1e(module, false));
		}
	}

	public class MHRS_B1f_States : cStates
	{
		public MHRS_B1f_States(IModule module)
		{
			Include(new MHRS_B1f(module, false));
		}
	}

	public class MHRS_B1g_States : cStates
	{
		public MHRS_B1g_States(IModule module)
		{
			Include(new MHRS_B1g(module, false));
		}
	}

	public class MHRS_B1h_States : cStates
	{
		public MHRS_B1h_States(IModule module)
		{
			Include(new MHRS_B1h(module, false));
		}
	}

	public class MHRS_B1i_States : cStates
	{
		public MHRS_B1i_States(IModule module)
		{
			Include(new MHRS_B1i(module, false));
		}
	}

	public class MHRS_B1j_States : cStates
	{
		public MHRS_B1j_States(IModule module)
		{
			Include(new MHRS_B1j(module, false));
		}
	}

	public class MHRS_B1k_States : cStates
	{
		public MHRS_B1k_States(IModule module)
		{
			// This is one of the 33 single-rule B1 groups.
			Include(new MHRS_B1k(module, false));
		}
	}

	public class MHRS_B1l_States : cStates
	{
		public MHRS_B1l_States(IModule module)
		{
			Include(new MHRS_B1l(module, false));
		}
	}

	public class MHRS_B1m_States : cStates
	{
		public MHRS_B1m_States(IModule module)
		{
			Include(new MHRS_B1m(module, false));
		}
	}

	public class MHRS_B1n_States : cStates
	{
		public MHRS_B1n_States(IModule module)
		{
			Include(new MHRS_B1n(module, false));
		}
	}

	public class MHRS_B1o_States : cStates
	{
		public MHRS_B1o_States(IModule module)
		{
			Include(new MHRS_B1o(module, false));
		}
	}

	public class MHRS_B1p_States : cStates
	{
		public MHRS_B1p_States(IModule module)
		{
			Include(new MHRS_B1p(module, false));
		}
	}

	public class MHRS_B1q_States : cStates
	{
		public MHRS_B1q_States(IModule module)
		{
			Include(new MHRS_B1q(module, false));
		}
	}

	public class MHRS_B1r_States : cStates
	{
		public MHRS_B1r_States(IModule module)
		{
			// This is one of the 33 single-rule B1 groups.
			Include(new MHRS_B1r(module, false));
		}
	}

	public class MHRS_B1s_States : cStates
	{
		public MHRS_B1s_States(IModule module)
		{
			Include(new MHRS_B1s(module, false));
		}
	}

	public class MHRS_B1t_States : cStates
	{
		public MHRS_B1t_States(IModule module)
		{
			Include(new MHRS_B1t(module, false));
		}
	}

	public class MHRS_B1u_States : cStates
	{
		public MHRS_B1u_States(IModule module)
		{
			Include(new MHRS_B1u(module, false));
		}
	}

	public class MHRS_B1v_States : cStates
	{
		public MHRS_B1v_States(IModule module)
		{
			Include(new MHRS_B1v(module, false));
		}
	}

	public class MHRS_B1w_States : cStates
	{
		public MHRS_B1w_States(IModule module)
		{
			Include(new MHRS_B1w(module, false));
		}
	}

	public class MHRS_B1x_States : cStates
	{
		public MHRS_B1x_States(IModule module)
		{
			Include(new MHRS_B1x(module, false));
		}
	}

	public class MHRS_B1y_States : cStates
	{
		public MHRS_B1y_States(IModule module)
		{
			Include(new MHRS_B1y(module, false));
		}
	}

	public class MHRS_B1z_States : cStates
	{
		public MHRS_B1z_States(IModule module)
		{
			Include(new MHRS_B1z(module, false));
		}
	}

	public class MHRS_B1aa_States : cStates
	{
		public MHRS_B1aa_States(IModule module)
		{
			// After B1z, naming continues with doubled letters, starting here.
			Include(new MHRS_B1aa(module, false));
		}
	}

	public class MHRS_B1bb_States : cStates
	{
		public MHRS_B1bb_States(IModule module)
		{
			Include(new MHRS_B1bb(module, false));
		}
	}

	public class MHRS_B1cc_States : cStates
	{
		public MHRS_B1cc_States(IModule module)
		{
			Include(new MHRS_B1cc(module, false));
		}
	}

	public class MHRS_B1dd_States : cStates
	{
		public MHRS_B1dd_States(IModule module)
		{
			Include(new MHRS_B1dd(module, false));
		}
	}

	public class MHRS_B1ee_States : cStates
	{
		public MHRS_B1ee_States(IModule module)
		{
			Include(new MHRS_B1ee(module, false));
		}
	}

	public class MHRS_B1ff_States : cStates
	{
		public MHRS_B1ff_States(IModule module)
		{
			Include(new MHRS_B1ff(module, false));
		}
	}

	public class MHRS_B1gg_States : cStates
	{
		public MHRS_B1gg_States(IModule module)
		{
			// B1gg closes the B1 series.
			Include(new MHRS_B1gg(module, false));
		}
	}

	public class MHRS_B2_States : cStates
	{
		public MHRS_B2_States(IModule module)
		{
			// B2 stands alone.
			Include(new MHRS_B2(module, false));
		}
	}

	public class MHRS_C1_States : cStates
	{
		public MHRS_C1_States(IModule module)
		{
			// C1 and the C2a through C2f groups each wrap one rule.
			Include(new MHRS_C1(module, false));
		}
	}

	public class MHRS_C2a_States : cStates
	{
		public MHRS_C2a_States(IModule module)
		{
			Include(new MHRS_C2a(module, false));
		}
	}

	public class MHRS_C2b_States : cStates
	{
		public MHRS_C2b_States(IModule module)
		{
			Include(new MHRS_C2b(module, false));
		}
	}

	public class MHRS_C2c_States : cStates
	{
		public MHRS_C2c_States(IModule module)
		{
			Include(new MHRS_C2c(module, false));
		}
	}

	public class MHRS_C2d_States : cStates
	{
		public MHRS_C2d_States(IModule module)
		{
			Include(new MHRS_C2d(module, false));
		}
	}

	public class MHRS_C2e_States : cStates
	{
		public MHRS_C2e_States(IModule module)
		{
			Include(new MHRS_C2e(module, false));
		}
	}

	public class MHRS_C2f_States : cStates
	{
		public MHRS_C2f_States(IModule module)
		{
			Include(new MHRS_C2f(module, false));
		}
	}

	public class MHRS_C3_States : cStates
	{
		public MHRS_C3_States(IModule module)
		{
			// C3 stands alone, unlike the C4, C5 and C6 groups that follow, which carry the four
			// shared date rules.
			Include(new MHRS_C3(module, false));
		}
	}

	public class MHRS_C4a_States : cStates
	{
		public MHRS_C4a_States(IModule module)
		{
			// The four shared rules lead this group, with C4a last.
			Include(new MHRS_X90(module, false));
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
			Include(new MHRS_C4a(module, false));
		}
	}

	public class MHRS_C4b_States : cStates
	{
		public MHRS_C4b_States(IModule module)
		{
			// This has the same shape, ending with C4b.
			Include(new MHRS_X90(module, false));
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
			Include(new MHRS_C4b(module, false));
		}
	}
	
	public class MHRS_C4c_States : cStates
	{
		public MHRS_C4c_States(IModule module)
		{
			// This has the same shape, ending with C4c.
			Include(new MHRS_X90(module, false));
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
			Include(new MHRS_C4c(module, false));
		}
	}
	
	public class MHRS_C4d_States : cStates
	{
		public MHRS_C4d_States(IModule module)
		{
			// This has the same shape, ending with C4d.
			Include(new MHRS_X90(module, false));
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
			Include(new MHRS_C4d(module, false));
		}
	}	
	public class MHRS_C5_States : cStates
	{
		public MHRS_C5_States(IModule module)
		{
			// C5 uses the same four leading rules as the C4 groups.
			Include(new MHRS_X90(module, false));
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
			Include(new MHRS_C5(module, false));
		}
	}

	public class MHRS_C6_States : cStates
	{
		public MHRS_C6_States(IModule module)
		{
			// C6 closes the ten groups that share this shape.
			Include(new MHRS_X90(module, false));
			Include(new MHRS_VisitDate(module, false));
			Include(new MHRS_DischargeDate(module, false));
			Include(new MHRS_X130(module, false));
			Include(new MHRS_C6(module, false));
		}
	}

	/// <summary>
	/// This group and MHRS_D1b_States contain the same two rules in the same order, so either
	/// yields D1a and D1b.
	/// </summary>
	public class MHRS_D1a_States : cStates
	{
		public MHRS_D1a_States(IModule module)
		{
			Include(new MHRS_D1a(module, false));
			Include(new MHRS_D1b(module, false));
		}
	}

	public class MHRS_D1b_States : cStates
	{
		public MHRS_D1b_States(IModule module)
		{
			// This is identical to the D1a group's list.
			Include(new MHRS_D1a(module, false));
			Include(new MHRS_D1b(module, false));
		}
	}

	public class MHRS_D1c_States : cStates
	{
		public MHRS_D1c_States(IModule module)
		{
			// D1c, D1da, D1db, the D2 rules and D3 each form single-rule groups.
			Include(new MHRS_D1c(module, false));
		}
	}

	public class MHRS_D1da_States : cStates
	{
		public MHRS_D1da_States(IModule module)
		{
			Include(new MHRS_D1da(module, false));
		}
	}

	public class MHRS_D1db_States : cStates
	{
		public MHRS_D1db_States(IModule module)
		{
			Include(new MHRS_D1db(module, false));
		}
	}

	public class MHRS_D2a_States : cStates
	{
		public MHRS_D2a_States(IModule module)
		{
			Include(new MHRS_D2a(module, false));
		}
	}

	public class MHRS_D2b_States : cStates
	{
		public MHRS_D2b_States(IModule module)
		{
			Include(new MHRS_D2b(module, false));
		}
	}

	public class MHRS_D2c_States : cStates
	{
		public MHRS_D2c_States(IModule module)
		{
			Include(new MHRS_D2c(module, false));
		}
	}

	public class MHRS_D3_States : cStates
	{
		public MHRS_D3_States(IModule module)
		{
			Include(new MHRS_D3(module, false));
		}
	}

	public class MHRS_E1a_States : cStates
	{
		public MHRS_E1a_States(IModule module)
		{
			// E1a through E1g each form single-rule groups.
			Include(new MHRS_E1a(module, false));
		}
	}

	public class MHRS_E1b_States : cStates
	{
		public MHRS_E1b_States(IModule module)
		{
			Include(new MHRS_E1b(module, false));
		}
	}

	public class MHRS_E1c_States : cStates
	{
		public MHRS_E1c_States(IModule module)
		{
			Include(new MHRS_E1c(module, false));
		}
	}

	public class MHRS_E1d_States : cStates
	{
		public MHRS_E1d_States(IModule module)
		{
			Include(new MHRS_E1d(module, false));
		}
	}
	
	public class MHRS_E1e_States : cStates
	{
		public MHRS_E1e_States(IModule module)
		{
			Include(new MHRS_E1e(module, false));
		}
	}

	public class MHRS_E1f_States : cStates
	{
		public MHRS_E1f_States(IModule module)
		{
			Include(new MHRS_E1f(module, false));
		}
	}
	
	public class MHRS_E1g_States : cStates
	{
		public MHRS_E1g_States(IModule module)
		{
			Include(new MHRS_E1g(module, false));
		}
	}

	public class MHRS_E2_States : cStates
	{
		public MHRS_E2_States(IModule module)
		{
			// E2 stands alone.
			Include(new MHRS_E2(module, false));
		}
	}

	public class MHRS_F1a_States : cStates
	{
		public MHRS_F1a_States(IModule module)
		{
			// F1a stands alone.
			Include(new MHRS_F1a(module, false));
		}
	}
}
