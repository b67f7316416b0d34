/*
 * Declares three state sets, R1a to R1c. Each one registers only the rule of its own letter, built
 * from the caller's module with a false argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// One Include, so one rule instance.
/// </summary>
public class CCRS_ParticipationAssessment_R1a_States : cStates
{ public CCRS_ParticipationAssessment_R1a_States(IModule module) : base() { Include(new CCRS_ParticipationAssessment_R1a(module, false)); } }
public class CCRS_ParticipationAssessment_R1b_States : cStates
{ public CCRS_ParticipationAssessment_R1b_States(IModule module) : base() { Include(new CCRS_ParticipationAssessment_R1b(module, false)); } }
public class CCRS_ParticipationAssessment_R1c_States : cStates
{ public CCRS_ParticipationAssessment_R1c_States(IModule module) : base() { Include(new CCRS_ParticipationAssessment_R1c(module, false)); } }
