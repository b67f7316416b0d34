using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  // Occurrence 1st Instance of a Service Interruption's Start Date  
  public class VALREFEN_ServInterStartDate_Functions : cFunctions
  {
    public VALREFEN_ServInterStartDate_Functions(IModule module)
    {
      // Start and return date share the interruption length-of-stay rule, so an edit to either
      // date triggers the same calculation.
      Include(new VALREFEN_CalculateInteruptLOS(module));
    }
  }

  // Occurrence 1st Instance of a Service Interruption's Return Date    
  public class VALREFEN_ServInterReturnDate_Functions : cFunctions
  {
    public VALREFEN_ServInterReturnDate_Functions(IModule module)
    {
      Include(new VALREFEN_CalculateInteruptLOS(module));
    }
  }

  // Occurrence 1st Instance of a Service Interruption's Length of Stay in days    
  public class VALREFEN_ServInterLOSDays_Functions : cFunctions
  {
    public VALREFEN_ServInterLOSDays_Functions(IModule module)
    {
      // The days field uses a different rule, VALREFEN_CalculateLOS, not the interruption one.
      Include(new VALREFEN_CalculateLOS(module));
    }
  }

  // Occurrence 1st Instance of a Service Interruption's Service Interruption Reason   
  public class VALREFEN_ServInterReason_Functions : cFunctions
  {
    public VALREFEN_ServInterReason_Functions(IModule module)
    {
      // Reason and count fields both include the interruption count rule.
      Include(new VALREFEN_SetServInterruptOccCount(module));
    }
  }

  // Occurrence 1st Instance of a Service Interruption's COUNT   
  public class VALREFEN_ServInteruptOccCount_Functions : cFunctions
  {
    public VALREFEN_ServInteruptOccCount_Functions(IModule module)
    {
      Include(new VALREFEN_SetServInterruptOccCount(module));
    }
  }
}
