/*
 * A cStates set with the one CCRS_TaskSegmentation_G7 rule, built with the module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
 public class CCRS_TaskSegmentation_G7_States : cStates
 {
 	public CCRS_TaskSegmentation_G7_States(IModule module)
     {
		Include(new CCRS_TaskSegmentation_G7(module, false));
     }
 }
