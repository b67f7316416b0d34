/*
 * A cStates set containing the single CCRS_ChangeADLFunction_G9 rule, built with the module and
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
 public class CCRS_ChangeADLFunction_G9_States : cStates
  {
  	public CCRS_ChangeADLFunction_G9_States(IModule module)
      {
		Include(new CCRS_ChangeADLFunction_G9(module, false));
      }
  }
