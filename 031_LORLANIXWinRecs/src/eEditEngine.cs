/*
 * Enumerations for the edit engine and EMT rules: action types, rule kinds, comparison, edit
 * severity, occurrence scope, field and logical operators, search-list types and exact-match mode.
 * The EMT comparison, severity, occurrence and operator enums put None at 0 and their members in
 * separate numeric ranges (580s, 620s, 650s, 670s), so apart from None no two of those enums share
 * a value.
 */
namespace LORLANIX.WinRecs;

/// <summary>
/// Same members and values, 0 to 4, as eMaintenanceMultipleAction.
/// </summary>
public enum eEEngineActionType
{
	Insert = 0,
	Edit   = 1,
	Keep   = 2,
	Cancel = 3,
	Remove = 4
}	//END ENUMERATION

/// <summary>
/// eEngineRuleType and eEMTRuleType share values 0 to 3, with Logic here named Logical there.
/// </summary>
public enum eEngineRuleType
{
	None  = 0,
	Field = 1,
	Logic = 2,
	Edit  = 3
}	//END ENUMERATION

public enum eEMTCompareType
{
	None  = 0,
	Field = 656,
	Value = 657
}	//END ENUMERATION

public enum eEMTEditType
{
	None     = 0,
	Info     = 670,
	Critical = 671,
	Error    = 672,
	Warn     = 673
}	//END ENUMERATION

public enum eEMTOccurrenceType
{
	None  = 0,
	First = 620,
	Other = 621,
	All   = 622,
	Last  = 623
}	//END ENUMERATION

public enum eEMTOperatorTypeF
{
	None       = 0,
	Any        = 580,
	Blank      = 581,
	Equal      = 582,
	/// <summary>
	/// Operator values skip 583 and 585, so the sequence has gaps.
	/// </summary>
	NotEqual   = 584,
	Less       = 586,
	LessEqual  = 587,
	Greater    = 588,
	GreatEqual = 589,
	Between    = 590,
	NotBetween = 591,
	Starts     = 592,
	NotStarts  = 593,
	Like       = 594,
	NotLike    = 595,
	Note       = 596,
	NoteValue  = 597
}	//END ENUMERATION

public enum eEMTOperatorTypeL
{
	None = 0,
	And  = 651,
	Or   = 652
}	//END ENUMERATION

public enum eEMTRuleType
{
	None    = 0,
	Field   = 1,
	Logical = 2,
	Edit    = 3
}	//END ENUMERATION

public enum eEMTSearchListType
{
	Edit    = 0,
	Field   = 1,
	Logical = 2
}	//END ENUMERATION

public enum eExactMatchEMT
{
	No     = 0,
	Yes    = 1,
	Hybrid = 2
}	//END ENUMERATION
