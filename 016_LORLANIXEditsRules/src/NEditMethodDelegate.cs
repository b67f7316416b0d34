/*
 * Signature of an edit routine that takes messages, a module and an occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public delegate void NewEditMethodDelegate(IMessages messages, IModule module, int occurrenceNumber);
