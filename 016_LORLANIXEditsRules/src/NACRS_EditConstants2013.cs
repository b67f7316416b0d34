using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

// Names the 2013 NACRS edit methods (NACRS_EditMethods2013.*.cs) use and the repo declares nowhere; written from those callers.

/// <summary>Ambulatory module level codes, as the sibling NACRS edits compare them ("ED1", "ED2", "ED3", "CLT").</summary>
internal static class AmbulatoryModuleLevels
{
    internal const string ED1 = "ED1";
    internal const string ED2 = "ED2";
    internal const string ED3 = "ED3";
    internal const string CLT = "CLT";
}

/// <summary>Ambulatory care group codes, as the sibling NACRS edits compare them.</summary>
internal static class AmbulatoryCareGroups
{
    internal const string ED = "ED";
    internal const string DS = "DS";
}

/// <summary>Record type and record version values the 2013 NACRS edits compare record settings with.</summary>
internal static class RecordTypes
{
    internal const string CL = "CL";
}

internal static class RecordVersionNumbers
{
    internal const string _31 = "31";
}

/// <summary>Message keys the 2013 NACRS edits mark not applicable (key = the number after the underscore, as in their messages.Create calls).</summary>
internal static class NACRS_EditKeys
{
    internal const string _10001 = "10001";
    internal const string _10002 = "10002";
    internal const string _10003 = "10003";
    internal const string _10101 = "10101";
    internal const string _10102 = "10102";
    internal const string _10103 = "10103";
    internal const string _10104 = "10104";
    internal const string _10105 = "10105";
    internal const string _10201 = "10201";
    internal const string _10202 = "10202";
    internal const string _10204 = "10204";
    internal const string _10205 = "10205";
    internal const string _10402 = "10402";
    internal const string _10403 = "10403";
    internal const string _10404 = "10404";
    internal const string _10405 = "10405";
    internal const string _10802 = "10802";
    internal const string _10804 = "10804";
    internal const string _10905 = "10905";
    internal const string _111a01 = "111a01";
    internal const string _111a02 = "111a02";
    internal const string _111a03 = "111a03";
    internal const string _111a04 = "111a04";
    internal const string _112a01 = "112a01";
    internal const string _112a02 = "112a02";
    internal const string _11401 = "11401";
    internal const string _11402 = "11402";
    internal const string _11403 = "11403";
    internal const string _11404 = "11404";
    internal const string _11405 = "11405";
    internal const string _9803 = "9803";
}

/// <summary>Message keys of the 2013 NACRS main problem / intervention edits.</summary>
internal static class NacrsMessageCampaign2013
{
    internal const string Message4429 = "4429";
    internal const string Message4433 = "4433";
    internal const string Message4434 = "4434";
    internal const string Message4435 = "4435";
    internal const string Message44a17 = "44a17";
    internal const string Message4509 = "4509";
    internal const string Message4510 = "4510";
    internal const string Message4511 = "4511";
    internal const string Message45a06 = "45a06";
    internal const string Message45a08 = "45a08";
    internal const string Message45a09 = "45a09";
    internal const string Message45a14 = "45a14";
    internal const string Message45a15 = "45a15";
    internal const string Message45a16 = "45a16";
    internal const string Message45a18 = "45a18";
    internal const string Message45a19 = "45a19";
    internal const string Message45a20 = "45a20";
    internal const string Message45a25 = "45a25";
    internal const string Message45a30 = "45a30";
    internal const string Message45a32 = "45a32";
}

/// <summary>
/// Range and picklist checks the 2013 NACRS edits call. The callers pass no message list and use no result, so the
/// checks only return whether the value passes (a blank value passes: blanks are left to the required-field edits).
/// </summary>
internal static class EditRuleBase
{
    internal static bool CheckIntegerWithinRange(object editMethods, IFieldEdit field, int minimum, int maximum)
    {
        string value = field.ValidateValue.Trim();
        return value.Length == 0 || (int.TryParse(value, out int number) && number >= minimum && number <= maximum);
    }

    internal static bool CheckPicklist(object editMethods, IFieldEdit field, List<IFieldEdit> fields, ICollection<string> values)
    {
        string value = field.ValidateValue.Trim();
        return value.Length == 0 || values.Contains(value);
    }
}

/// <summary>Picklist values for the ED intervention and investigative technology edits. The code lists exist nowhere in the repo, so they are empty.</summary>
internal static class listOfValues
{
    internal static readonly ICollection<string> edInterventionPicklist = new string[0];
    internal static readonly ICollection<string> eDInvestigativeTechnology = new string[0];
}
