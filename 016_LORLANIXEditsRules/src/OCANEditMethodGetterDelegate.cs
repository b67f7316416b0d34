/*
 * Returns an EditMethodDelegate, not an OCANEditMethodDelegate, picked from an
 * OCAN_EditMethodsBase instance.
 */
namespace LORLANIX.EditsRules;

public delegate EditMethodDelegate OCANEditMethodGetterDelegate(OCAN_EditMethodsBase fiscalEdits);
