using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// The I1all set holds I1all and every disease rule from I1a to I1uu, with single letters first and
/// then doubled letters.
/// </summary>
public class CCRS_Diseases_I1all_States : cStates
{
	public CCRS_Diseases_I1all_States(IModule module)
	{
		// A new disease item needs a line here, or checking I1all will not run its rule.
		Include(new CCRS_Diseases_I1all(module, include: false));
		Include(new CCRS_Diseases_I1a(module, include: false));
		Include(new CCRS_Diseases_I1b(module, include: false));
		Include(new CCRS_Diseases_I1c(module, include: false));
		Include(new CCRS_Diseases_I1d(module, include: false));
		Include(new CCRS_Diseases_I1e(module, include: false));
		Include(new CCRS_Diseases_I1f(module, include: false));
		Include(new CCRS_Diseases_I1g(module, include: false));
		Include(new CCRS_Diseases_I1h(module, include: false));
		Include(new CCRS_Diseases_I1i(module, include: false));
		Include(new CCRS_Diseases_I1j(module, include: false));
		Include(new CCRS_Diseases_I1k(module, include: false));
		Include(new CCRS_Diseases_I1l(module, include: false));
		Include(new CCRS_Diseases_I1m(module, include: false));
		Include(new CCRS_Diseases_I1n(module, include: false));
		Include(new CCRS_Diseases_I1o(module, include: false));
		Include(new CCRS_Diseases_I1p(module, include: false));
		Include(new CCRS_Diseases_I1q(module, include: false));
		Include(new CCRS_Diseases_I1r(module, include: false));
		Include(new CCRS_Diseases_I1s(module, include: false));
		Include(new CCRS_Diseases_I1t(module, include: false));
		Include(new CCRS_Diseases_I1u(module, include: false));
		Include(new CCRS_Diseases_I1v(module, include: false));
		Include(new CCRS_Diseases_I1w(module, include: false));
		Include(new CCRS_Diseases_I1x(module, include: false));
		Include(new CCRS_Diseases_I1y(module, include: false));
		Include(new CCRS_Diseases_I1z(module, include: false));
		Include(new CCRS_Diseases_I1aa(module, include: false));
		Include(new CCRS_Diseases_I1bb(module, include: false));
		Include(new CCRS_Diseases_I1cc(module, include: false));
		Include(new CCRS_Diseases_I1dd(module, include: false));
		Include(new CCRS_Diseases_I1ee(module, include: false));
		Include(new CCRS_Diseases_I1ff(module, include: false));
		Include(new CCRS_Diseases_I1gg(module, include: false));
		Include(new CCRS_Diseases_I1hh(module, include: false));
		Include(new CCRS_Diseases_I1ii(module, include: false));
		Include(new CCRS_Diseases_I1jj(module, include: false));
		Include(new CCRS_Diseases_I1kk(module, include: false));
		Include(new CCRS_Diseases_I1ll(module, include: false));
		Include(new CCRS_Diseases_I1mm(module, include: false));
		Include(new CCRS_Diseases_I1nn(module, include: false));
		Include(new CCRS_Diseases_I1oo(module, include: false));
		Include(new CCRS_Diseases_I1pp(module, include: false));
		Include(new CCRS_Diseases_I1qq(module, include: false));
		Include(new CCRS_Diseases_I1rr(module, include: false));
		Include(new CCRS_Diseases_I1ss(module, include: false));
		Include(new CCRS_Diseases_I1tt(module, include: false));
		Include(new CCRS_Diseases_I1uu(module, include: false));
	}
}
/// <summary>
/// The I1a set holds only I1all and I1a. An I1a answer reruns the total rule, but no other disease
/// rule.
/// </summary>
public class CCRS_Diseases_I1a_States : cStates
{
	public CCRS_Diseases_I1a_States(IModule module)
	{
		Include(new CCRS_Diseases_I1all(module, include: false));
		Include(new CCRS_Diseases_I1a(module, include: false));
	}	
}
