using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// An VALREFEN edit routine that writes its findings into messages for the module.
/// </summary>
public delegate void VALREFENEditMethodDelegate(IMessages messages, IModule module);
