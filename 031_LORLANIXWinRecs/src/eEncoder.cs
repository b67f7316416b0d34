namespace LORLANIX.WinRecs;

/// <summary>
/// Encoder type and status use values starting at 1, so 0 never maps to a member.
/// </summary>
public enum eEncoderType
{
	Folio   = 0x0001,
	ThreeM  = 0x0002
}	//END ENUMERATION

public enum eEncoderStatus
{
	Complete  = 0x0001,
	Cancel    = 0x0002
}	//END ENUMERATION
