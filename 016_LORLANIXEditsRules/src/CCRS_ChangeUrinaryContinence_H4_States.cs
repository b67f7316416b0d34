/*
 * A cStates set containing the single CCRS_ChangeUrinaryContinence_H4 rule, built with the module
 * and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
 public class CCRS_ChangeUrinaryContinence_H4_States : cStates
  {
  	public CCRS_ChangeUrinaryContinence_H4_States(IModule module)
      {
		Include(new CCRS_ChangeUrinaryContinence_H4(module, false));
      }
  }
