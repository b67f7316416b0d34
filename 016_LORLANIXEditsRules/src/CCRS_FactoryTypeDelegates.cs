/*
 * Delegates for choosing an edit method from an edits object, then running it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public delegate void EditMethodDelegate(IMessages messages, IModule module);

public delegate EditMethodDelegate EditMethodGetterDelegate(CCRS_EditMethodsBase fiscalEdits);
