/*
 * Wires the intervention episode fields to their rules. The start date, start time, end date and
 * end time sets all include the same duration rule type, which ties each of the four endpoint
 * fields to one shared duration calculation. The intervention code set lists an attribute-clearing
 * rule ahead of its occurrence-count rule. The provider number set uses an intervention-specific
 * provider service default.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  // RALBEVAN Interventions - Intervention Code
  public class VALREFEN_IntervCode_Functions : cFunctions
  {
    public VALREFEN_IntervCode_Functions(IModule module)
    {
      Include(new VALREFEN_ClearIntervAttributes(module));
      // This is the same VALREFEN_SetIntervOccCount rule type that
      // VALREFEN_IntervOccCount_Functions includes on its own.
      Include(new VALREFEN_SetIntervOccCount(module));
    }
  }

  // RALBEVAN Interventions - Start Date
  public class VALREFEN_EpisodeStartDate_Functions : cFunctions
  {
    public VALREFEN_EpisodeStartDate_Functions(IModule module)
    {
      // Each of the four date and time sets constructs its own
      // VALREFEN_CalculateInterventionDuration instance, so they share the rule type but not the
      // object.
      Include(new VALREFEN_CalculateInterventionDuration(module));
    }
  }

  // RALBEVAN Interventions - Start Time
  public class VALREFEN_EpisodeStartTime_Functions : cFunctions
  {
    public VALREFEN_EpisodeStartTime_Functions(IModule module)
    {
      Include(new VALREFEN_CalculateInterventionDuration(module));
    }
  }

  // RALBEVAN Interventions - End Date
  public class VALREFEN_EpisodeEndDate_Functions : cFunctions
  {
    public VALREFEN_EpisodeEndDate_Functions(IModule module)
    {
      Include(new VALREFEN_CalculateInterventionDuration(module));
    }
  }

  // RALBEVAN Interventions - End Time
  public class VALREFEN_EpisodeEndTime_Functions : cFunctions
  {
    public VALREFEN_EpisodeEndTime_Functions(IModule module)
    {
      Include(new VALREFEN_CalculateInterventionDuration(module));
    }
  }

  // RALBEVAN Interventions - Provider Number
  public class VALREFEN_IntervProviderNumber_Functions : cFunctions
  {
    public VALREFEN_IntervProviderNumber_Functions(IModule module)
    {
      // This uses VALREFEN_DefaultIntervProviderService, not the VALREFEN_DefaultProviderService
      // that VALREFEN_ProviderNumber_Functions includes.
      Include(new VALREFEN_DefaultIntervProviderService(module));
    }
  }
}
