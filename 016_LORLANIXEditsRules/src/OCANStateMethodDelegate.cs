/*
 * Signature of a state routine that takes state results and a module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public delegate void OCANStateMethodDelegate(IStateResults stateResults, IModule module);
