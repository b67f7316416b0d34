/*
 * Turns one imported row of text fields into typed field-condition values. The flow matches the
 * edit-rule import. A length check comes first, then each field is read at a fixed position.
 * Numbers and enum codes are parsed, while field names, range bounds and the note stay as raw
 * strings. Each property has a private setter, so it changes only when Build runs on a row of the
 * right length.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
  public class cEMTFieldConditionImport
  {
    /// <summary>
    /// Column positions in the import row. Slot 0 is not read, and NOTE_VAL is the last index, so a
    /// valid row has 13 entries.
    /// </summary>
    private const int REC_ID = 1;
    private const int MOD_ID = 2;
    private const int EDIT_NAME = 3;
    private const int FIELD1 = 4;
    private const int OCC_TYPE1 = 5;
    private const int OPER_TYPE = 6;
    private const int COMP_TYPE = 7;
    private const int FIELD2 = 8;
    private const int OCC_TYPE2 = 9;
    private const int BET_FROM = 10;
    private const int BET_TO = 11;
    private const int NOTE_VAL = 12;
    internal cEMTFieldConditionImport()
    {
    }
    #region Encapsulated Properties
    public long RecordID { get; private set; }
    public eModuleID ModuleID { get; private set; }
    public string ConditionName { get; private set; }
    public string Field1 { get; private set; }
    public eEMTOccurrenceType OccurrenceType1 { get; private set; }
    public eEMTOperatorTypeF OperatorType { get; private set; }
    public eEMTCompareType CompareType { get; private set; }
    public string Field2 { get; private set; }
    public eEMTOccurrenceType OccurrenceType2 { get; private set; }
    public string BetweenFrom { get; private set; }
    public string BetweenTo { get; private set; }
    public string NoteValue { get; private set; }
    #endregion Encapsulated Properties
    public bool Build(string[] importValues)
    {
      // Example: a row of 12 entries fails here and returns false. Nothing is assigned, so earlier
      // values remain.
      if (importValues.Length != (NOTE_VAL + 1))
        return false;
      RecordID = cCommonMethods.ParseLong(importValues[REC_ID]);
      ModuleID = (eModuleID)cCommonMethods.ParseEnum(typeof(eModuleID), importValues[MOD_ID], 0);
      // The column constant is named EDIT_NAME, but the value lands in ConditionName. Both sit at
      // position 3, as in the edit-rule row.
      ConditionName = importValues[EDIT_NAME];
      Field1 = importValues[FIELD1];
      OccurrenceType1 = (eEMTOccurrenceType)cCommonMethods.ParseEnum(typeof(eEMTOccurrenceType), importValues[OCC_TYPE1], 0);
      OperatorType = (eEMTOperatorTypeF)cCommonMethods.ParseEnum(typeof(eEMTOperatorTypeF), importValues[OPER_TYPE], 0);
      CompareType = (eEMTCompareType)cCommonMethods.ParseEnum(typeof(eEMTCompareType), importValues[COMP_TYPE], 0);
      Field2 = importValues[FIELD2];
      // The second occurrence type uses the same enum as the first, parsed from column 9.
      OccurrenceType2 = (eEMTOccurrenceType)cCommonMethods.ParseEnum(typeof(eEMTOccurrenceType), importValues[OCC_TYPE2], 0);
      BetweenFrom = importValues[BET_FROM];
      BetweenTo = importValues[BET_TO];
      NoteValue = importValues[NOTE_VAL];
      return true;
    }
  }
  }
