/*
 * Enumerations for reports: the bridge version and the frequency schedule, weekday and
 * day-of-month choices. The frequency enums put None at 0 and their members in the 730s, 740s and
 * 750s.
 */
namespace LORLANIX.WinRecs;

/// <summary>
/// Unknown is 0 and each bridge version takes the next ordinal, not its version number.
/// </summary>
public enum ReportBridge
{
	Unknown = 0,
	V20     = 1,
	V31     = 2,
	V33     = 3,
	V37     = 4
}	//END ENUMERATION

public enum FrequencyScheduleType
{
	None    = 0,
	Daily   = 730,
	Weekly  = 731,
	/// <summary>
	/// Monthly is 733; 732 is not used.
	/// </summary>
	Monthly = 733
}	//END ENUMERATION

public enum FrequencyDayOfWeekType
{
	None      = 0,
	Monday    = 740,
	Tuesday   = 741,
	Wednesday = 742,
	Thursday  = 743,
	Friday    = 744,
	Saturday  = 745,
	Sunday    = 746
}	//END ENUMERATION

public enum FrequencyDayOfMonthType
{
	None      = 0,
	FirstDay  = 750,
	LastDay   = 751,
	MiddleDay = 752
}	//END ENUMERATION
