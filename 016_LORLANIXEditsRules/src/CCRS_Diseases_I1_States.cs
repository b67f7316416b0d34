/*
 * Defines two cStates sets for the I1 rules. The I1all set includes the combined I1all rule, then
 * every lettered rule from I1a to I1z and from I1aa to I1uu: forty-eight rules in all, each built
 * with the module and false. The I1a set includes only I1all and I1a, so it does not carry the
 * other lettered rules that the I1all set holds.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// The order runs I1all, then single letters a to z, then doubled letters aa to uu. Each entry is a
/// new instance, not shared with the I1a set.
/// </summary>
public class CCRS_Diseases_I1all_States : cStates
{
	public CCRS_Diseases_I1all_States(IModule module)
	{
		Include(new CCRS_Diseases_I1all(module, false));
		Include(new CCRS_Diseases_I1a(module, false));
		Include(new CCRS_Diseases_I1b(module, false));
		Include(new CCRS_Diseases_I1c(module, false));
		Include(new CCRS_Diseases_I1d(module, false));
		Include(new CCRS_Diseases_I1e(module, false));
		Include(new CCRS_Diseases_I1f(module, false));
		Include(new CCRS_Diseases_I1g(module, false));
		Include(new CCRS_Diseases_I1h(module, false));
		Include(new CCRS_Diseases_I1i(module, false));
		Include(new CCRS_Diseases_I1j(module, false));
		Include(new CCRS_Diseases_I1k(module, false));
		Include(new CCRS_Diseases_I1l(module, false));
		Include(new CCRS_Diseases_I1m(module, false));
		Include(new CCRS_Diseases_I1n(module, false));
		Include(new CCRS_Diseases_I1o(module, false));
		Include(new CCRS_Diseases_I1p(module, false));
		Include(new CCRS_Diseases_I1q(module, false));
		Include(new CCRS_Diseases_I1r(module, false));
		Include(new CCRS_Diseases_I1s(module, false));
		Include(new CCRS_Diseases_I1t(module, false));
		Include(new CCRS_Diseases_I1u(module, false));
		Include(new CCRS_Diseases_I1v(module, false));
		Include(new CCRS_Diseases_I1w(module, false));
		Include(new CCRS_Diseases_I1x(module, false));
		Include(new CCRS_Diseases_I1y(module, false));
		Include(new CCRS_Diseases_I1z(module, false));
		// The doubled-letter rules start here, after I1z, and continue through I1uu.
		Include(new CCRS_Diseases_I1aa(module, false));
		Include(new CCRS_Diseases_I1bb(module, false));
		Include(new CCRS_Diseases_I1cc(module, false));
		Include(new CCRS_Diseases_I1dd(module, false));
		Include(new CCRS_Diseases_I1ee(module, false));
		Include(new CCRS_Diseases_I1ff(module, false));
		Include(new CCRS_Diseases_I1gg(module, false));
		Include(new CCRS_Diseases_I1hh(module, false));
		Include(new CCRS_Diseases_I1ii(module, false));
		Include(new CCRS_Diseases_I1jj(module, false));
		Include(new CCRS_Diseases_I1kk(module, false));
		Include(new CCRS_Diseases_I1ll(module, false));
		Include(new CCRS_Diseases_I1mm(module, false));
		Include(new CCRS_Diseases_I1nn(module, false));
		Include(new CCRS_Diseases_I1oo(module, false));
		Include(new CCRS_Diseases_I1pp(module, false));
		Include(new CCRS_Diseases_I1qq(module, false));
		Include(new CCRS_Diseases_I1rr(module, false));
		Include(new CCRS_Diseases_I1ss(module, false));
		Include(new CCRS_Diseases_I1tt(module, false));
		Include(new CCRS_Diseases_I1uu(module, false));
	}
}
/// <summary>
/// A two-rule set: the combined I1all rule and the I1a rule, each a new instance separate from
/// those in the I1all set.
/// </summary>
public class CCRS_Diseases_I1a_States : cStates
{
	public CCRS_Diseases_I1a_States(IModule module)
	{
		Include(new CCRS_Diseases_I1all(module, false));
		Include(new CCRS_Diseases_I1a(module, false));
	}	
}
