/*
 * Enumerations shared by maintenance screens: toolbar actions, combo display modes, input data
 * types, menu commands, multiple-list actions and grid columns, navigation direction, profile link
 * level, setting keys, record state, access checks, banner colours and look-up search clauses.
 * Every member has an explicit value, so the numbers stay fixed if members are reordered.
 */
namespace LORLANIX.WinRecs;

//Maintenance Common Enumerations
//
public enum eMaintenanceAction
{
	/// <summary>
	/// Action values run from Release at 0 to Merge at 15 with no gaps.
	/// </summary>
	Release       =  0,
	Find          =  1,
	Fill          =  2,
	New           =  3,
	Copy          =  4,
	Edit          =  5,
	Keep          =  6,
	Save          =  7,
	Cancel        =  8,
	Delete        =  9,
	Print         = 10,
	Verify        = 11,
	Reports       = 12,
	Execute       = 13,
	FileCreate    = 14,
	Merge         = 15
}	//END ENUMERATION

public enum eMaintenanceComboDisplay
{
	UserDescription      = 0x0000,
	UserCodeDescription  = 0x0001,
	ValidateCode         = 0x0002
}	//END ENUMERATION

/// <summary>
/// Look and combo types each come in a system and a validation variant, and validation takes the
/// even value (6, 8) while system takes the odd one (7, 9), the reverse of declaration order. All
/// values from 0 to 13 are used.
/// </summary>
public enum eMaintenanceInputDataType
{
	None            = 0x0000,
	Numeric         = 0x0001,
	String          = 0x0002,
	Password        = 0x0003,
	Date            = 0x0004,
	Time            = 0x0005,
	LookSystem      = 0x0007,
	LookValidation  = 0x0006,
	ComboSystem     = 0x0009,
	ComboValidation = 0x0008,
	Check           = 0x000A,
	EditRule        = 0x000B,
	MultipleLine    = 0x000C,
	LookChart       = 0x000D
}	//END ENUMERATION

//Maintenance Menu Cmdlet Enumerations
//
public enum eMaintenanceMenu
{
	/// <summary>
	/// The only menu command, at value 0.
	/// </summary>
	FileReSetStatus		      = 0
}	//END ENUMERATION

/// <summary>
/// Pairs with an occurrence number in MaintenanceMultipleOccurrenceSelectEvent.
/// </summary>
public enum eMaintenanceMultipleAction
{
	Insert = 0,
	Edit   = 1,
	Keep   = 2,
	Cancel = 3,
	Remove = 4
}	//END ENUMERATION

public enum eMaintenanceMultipleGridFieldValue
{
	Name                = 0,
	System              = 1,
	Display             = 2,
	Type                = 3
}	//END ENUMERATION

public enum eMaintenanceNavigation
{
	Previous            = 0,
	Next                = 1
}	//END ENUMERATION

public enum eMaintenanceProfileLink
{
	Region  = 0x0000,
	Hospital= 0x0001
}	//END ENUMERATION

/// <summary>
/// Keys for the IMaintenanceSettings indexer; the numbering differs from eBatchGrouperSetting, so
/// BatchYear is 4 here but 3 there.
/// </summary>
public enum eMaintenanceSetting
{//Maintenance Setting Enumerations
	EditLibrary         = 0,
	CompleteReVerify    = 1,
	InstitutionSystem   = 2,
	InstitutionDisplay  = 3,
	BatchYear           = 4,
	BatchPeriod         = 5,
	DateFrom            = 6,
	DateTo              = 7
}	//END ENUMERATION

/// <summary>
/// The state carried by UpdateMaintenanceStateEventHandler and held in
/// IMaintenanceElements.RecordState.
/// </summary>
public enum eMaintRecordState
{
	None = 0,
	Idle = 1,
	New  = 2,
	Read = 3,
	Edit = 4
}	//END ENUMERATION

/// <summary>
/// The argument to IMaintenanceElements.CheckAccess.
/// </summary>
public enum eAccessCheck
{
	Full = 0,
	New  = 1,
	Save = 2
}	//END ENUMERATION

public enum eBanner
{
	Grape  = 0,
	Green  = 1,
	Blue   = 2,
	Yellow = 3,
	Red    = 4
}	//END ENUMERATION

/// <summary>
/// Internal, unlike the other enums here, so only this assembly can use it.
/// </summary>
internal enum eLookUpSearchClause
{
	None            = 0,
	Record          = 1,
	DisplayLike     = 2,
	DescriptionLike = 3
}	//END ENUMERATION
