/*
 * Defines cStates sets for G6all and for G6a through G6e. Each constructor builds the same six
 * rules, G6all followed by G6a to G6e, with the shared module and false as the second argument,
 * and passes them to Include in that order. Because all six sets hold identical lists, a rule
 * added to or removed from one set needs the same change in the others for them to stay alike.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// The combined G6all set; its six-rule list is repeated unchanged by the five item sets.
/// </summary>
public class CCRS_ModeTransfer_G6all_States : cStates
 {
		public CCRS_ModeTransfer_G6all_States(IModule module)
     {
		Include(new CCRS_ModeTransfer_G6all(module, false));
         Include(new CCRS_ModeTransfer_G6a(module, false));
         Include(new CCRS_ModeTransfer_G6b(module, false));
         Include(new CCRS_ModeTransfer_G6c(module, false));
         Include(new CCRS_ModeTransfer_G6d(module, false));
         Include(new CCRS_ModeTransfer_G6e(module, false));
     }
 }
/// <summary>
/// Includes all six G6 rules, not only G6a.
/// </summary>
public class CCRS_ModeTransfer_G6a_States : cStates
 {
		public CCRS_ModeTransfer_G6a_States(IModule module)
     {
         Include(new CCRS_ModeTransfer_G6all(module, false));
         Include(new CCRS_ModeTransfer_G6a(module, false));
         Include(new CCRS_ModeTransfer_G6b(module, false));
         Include(new CCRS_ModeTransfer_G6c(module, false));
         Include(new CCRS_ModeTransfer_G6d(module, false));
         Include(new CCRS_ModeTransfer_G6e(module, false));
     }
 }
/// <summary>
/// Same six rules as the G6all set, each a new instance.
/// </summary>
public class CCRS_ModeTransfer_G6b_States : cStates
 {
		public CCRS_ModeTransfer_G6b_States(IModule module)
     {
         Include(new CCRS_ModeTransfer_G6all(module, false));
         Include(new CCRS_ModeTransfer_G6a(module, false));
         Include(new CCRS_ModeTransfer_G6b(module, false));
         Include(new CCRS_ModeTransfer_G6c(module, false));
         Include(new CCRS_ModeTransfer_G6d(module, false));
         Include(new CCRS_ModeTransfer_G6e(module, false));
     }
 }
/// <summary>
/// Same six-rule list and order as the G6all set.
/// </summary>
public class CCRS_ModeTransfer_G6c_States : cStates
 {
		public CCRS_ModeTransfer_G6c_States(IModule module)
     {
         Include(new CCRS_ModeTransfer_G6all(module, false));
         Include(new CCRS_ModeTransfer_G6a(module, false));
         Include(new CCRS_ModeTransfer_G6b(module, false));
         Include(new CCRS_ModeTransfer_G6c(module, false));
         Include(new CCRS_ModeTransfer_G6d(module, false));
         Include(new CCRS_ModeTransfer_G6e(module, false));
     }
 }
/// <summary>
/// Same six-rule list and order as the G6all set.
/// </summary>
public class CCRS_ModeTransfer_G6d_States : cStates
 {
		public CCRS_ModeTransfer_G6d_States(IModule module)
     {
         Include(new CCRS_ModeTransfer_G6all(module, false));
         Include(new CCRS_ModeTransfer_G6a(module, false));
         Include(new CCRS_ModeTransfer_G6b(module, false));
         Include(new CCRS_ModeTransfer_G6c(module, false));
         Include(new CCRS_ModeTransfer_G6d(module, false));
         Include(new CCRS_ModeTransfer_G6e(module, false));
     }
 }
/// <summary>
/// Same six-rule list; the G6e rule is the last one included.
/// </summary>
public class CCRS_ModeTransfer_G6e_States : cStates
 {
		public CCRS_ModeTransfer_G6e_States(IModule module)
     {
         Include(new CCRS_ModeTransfer_G6all(module, false));
         Include(new CCRS_ModeTransfer_G6a(module, false));
         Include(new CCRS_ModeTransfer_G6b(module, false));
         Include(new CCRS_ModeTransfer_G6c(module, false));
         Include(new CCRS_ModeTransfer_G6d(module, false));
         Include(new CCRS_ModeTransfer_G6e(module, false));
     }
 }
