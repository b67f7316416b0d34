/*
 * Signature of an edit routine that takes messages and a module but no occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public delegate void OCANEditMethodDelegate(IMessages messages, IModule module);
