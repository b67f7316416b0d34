using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// R4 and R2d
/// </summary>
public class CCRS_DischargeDate_R4_States : cStates
{ public CCRS_DischargeDate_R4_States(IModule module) : base() 
    { Include(new CCRS_DischargeDate_R4(module, false)); Include(new CCRS_Covid19_R3c(module, false));  } }
