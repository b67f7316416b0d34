namespace LORLANIX.EditsRules;

/// <summary>
/// Picks one edit routine from an VALREFEN edit-methods instance.
/// </summary>
public delegate EditMethodDelegate VALREFENEditMethodGetterDelegate(VALREFEN_EditMethodsBase fiscalEdits);
