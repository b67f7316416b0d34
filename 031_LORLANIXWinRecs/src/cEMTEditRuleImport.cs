/*
 * Turns one imported row of text fields into typed edit-rule values. Build checks the row length
 * first, then reads the fields at fixed positions. IDs and enum codes go through the
 * cCommonMethods parsers, and text fields are copied as they are. Properties can only be set by
 * Build, so callers read them after it returns true.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
  public class cEMTEditRuleImport
  {
    /// <summary>
    /// Column positions in the import row. Slot 0 is never read here, so a valid row holds VAL_TO +
    /// 1 = 10 entries.
    /// </summary>
    private const int REC_ID = 1;
    private const int MOD_ID = 2;
    private const int EDIT_NAME = 3;
    private const int EDIT_TYPE = 4;
    private const int MSG_TEXT = 5;
    private const int RULE_TYPE = 6;
    private const int RULE_ID = 7;
    private const int VAL_FROM = 8;
    private const int VAL_TO = 9;

    internal cEMTEditRuleImport()
    {
    }
    #region Encapsulated Properties
    public long RecordID { get; private set; }
    public eModuleID ModuleID { get; private set; }
    public string EditName { get; private set; }
    public eEMTEditType EditType { get; private set; }
    public string MessageText { get; private set; }
    public eEMTRuleType RuleType { get; private set; }
    public long RuleID { get; private set; }
    public string ValidFrom { get; private set; }
    public string ValidTo { get; private set; }
    #endregion Encapsulated Properties

    public bool Build(string[] importValues)
    {
      // Any other length returns false before indexing, so a short row cannot throw. The
      // properties then keep whatever values they held before.
      if (importValues.Length != (VAL_TO + 1))
        return false;
      RecordID = cCommonMethods.ParseLong(importValues[REC_ID]);
      ModuleID = (eModuleID)cCommonMethods.ParseEnum(typeof(eModuleID), importValues[MOD_ID], 0);
      EditName = importValues[EDIT_NAME];
      EditType = (eEMTEditType)cCommonMethods.ParseEnum(typeof(eEMTEditType), importValues[EDIT_TYPE], 0);
      MessageText = importValues[MSG_TEXT];
      RuleType = (eEMTRuleType)cCommonMethods.ParseEnum(typeof(eEMTRuleType), importValues[RULE_TYPE], 0);
      RuleID = cCommonMethods.ParseInteger(importValues[RULE_ID]);
      ValidFrom = importValues[VAL_FROM];
      ValidTo = importValues[VAL_TO];
      return true;
    }
  }
  }
