using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// In database but unknown to CCRS
/// </summary>
public class CCRS_Signature_R2b_States : cStates
{ public CCRS_Signature_R2b_States(IModule module) : base() { Include(new CCRS_Signature_R2b(module, false)); } }
