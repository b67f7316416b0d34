/*
 * Tracks a file setting's load state: not loaded, loaded, created or work standard.
 */
namespace LORLANIX.WinRecs;

public enum eFileSettingStatus
{
	NotLoaded		= 0,
	Loaded			= 1,
	Created			= 2,
	WorkStandard	= 3
}	// enum eFileSettingStatus
