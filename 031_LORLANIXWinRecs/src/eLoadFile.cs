namespace LORLANIX.WinRecs;

//load files
public enum eLoadFile
{
	/// <summary>
	/// Results of loading a file; No is 0 and so is the default.
	/// </summary>
	No         = 0,
	CloseFile  = 1,
	Yes        = 2,
	Grouper    = 3,
	Count999   = 4,
	Ignore     = 5,
	Fail       = 6
}	//END ENUM

public enum eGrouperOrientation
{
	Horizontal =0,
	Vertical   =1
}	//END ENUM
