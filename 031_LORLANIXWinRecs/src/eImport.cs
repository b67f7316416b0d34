namespace LORLANIX.WinRecs;

//codes
public enum e3MCodeType
{
	/// <summary>
	/// Code finder codes have an Others type that folio codes do not.
	/// </summary>
	None         = 0,
	Diagnosis    = 1,
	Intervention = 2,
	Others       = 3
}	//END ENUMERATION

//folios
public enum eFolioCodeType
{
	None         = 0,
	Diagnosis    = 1,
	Intervention = 2,
}	//END ENUMERATION
