/*
 * Collects the string keys for fields of multiple-value lists in project, provider and report
 * maintenance. Each constant's value equals its own name, except
 * ReportMaintMultipleFieldKeys.Hospital, whose value is "HospitalID". InterchangeIn and RecordID
 * appear in all three classes and ValidFrom and ValidTo in the first two, always with the same
 * string, so code using these shared keys gets one key whichever class it reads from.
 */
using System;

namespace LORLANIX.WinRecs;

/// <summary>
/// Keys for project maintenance lists: user and validate codes and descriptions, look-up note,
/// validity dates and interface-out.
/// </summary>
public static class ProjectMaintMultipleFieldKeys
{
	public const string InterchangeIn       = "InterchangeIn";
	public const string RecordID            = "RecordID";
	public const string HospitalID          = "HospitalID";
	public const string UserCode            = "UserCode";
	public const string ValidateCode        = "ValidateCode";
	public const string UserDescription     = "UserDescription";
	public const string ValidateDescription = "ValidateDescription";
	public const string LookUpNote          = "LookUpNote";
	public const string ValidFrom           = "ValidFrom";
	public const string ValidTo             = "ValidTo";
	public const string InterfaceOut        = "InterfaceOut";
}	//END CLASS

/// <summary>
/// Keys for provider maintenance lists, adding service, type and module type to the shared keys.
/// </summary>
public static class ProviderMaintMultipleFieldKeys
{
	public const string InterchangeIn = "InterchangeIn";
	public const string RecordID      = "RecordID";
	public const string Service       = "Service";
	public const string Type          = "Type";
	public const string ValidFrom     = "ValidFrom";
	public const string ValidTo       = "ValidTo";
	public const string ModuleType    = "ModuleType";
}	//END CLASS

/// <summary>
/// Keys for report maintenance lists: email address, printers, print copy, the parts of a frequency
/// schedule and last print date.
/// </summary>
public static class ReportMaintMultipleFieldKeys
{
	public const string InterchangeIn     = "InterchangeIn";
	public const string RecordID          = "RecordID";
	/// <summary>
	/// Named Hospital, but its value "HospitalID" is the same string as
	/// ProjectMaintMultipleFieldKeys.HospitalID, so both resolve to one key.
	/// </summary>
	public const string Hospital          = "HospitalID";
	public const string EMailAddress      = "EMailAddress";
	public const string Printers          = "Printers";
	public const string PrintCopy         = "PrintCopy";
	public const string FrequencySchedule = "FrequencySchedule";
	public const string FrequencyDayMonth = "FrequencyDayMonth";
	public const string FrequencyDayWeek  = "FrequencyDayWeek";
	public const string FrequencyHourDay  = "FrequencyHourDay";
	public const string FrequencyTime     = "FrequencyTime";
	public const string LastPrintDate     = "LastPrintDate";
}	//END CLASS
