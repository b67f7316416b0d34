/*
 * Builds, without running them, the two statements that replace the investigative CACS grouper row
 * at Occurrence 1 for a module's record and fiscal year. Execute adds a delete of that row and
 * then an insert of a new one to an ICommands list for the caller to run. Both statements take
 * RecordKey and RecordElement.FiscalYear from the module. The insert takes its remaining values
 * from module fields FK28104 to FK28124.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;


namespace LORLANIX.ModuleManagement
{
  internal static class cSaveGrouperCACS_Investigate_SDS
  {
    
    /// <summary>
    /// The list keeps the order of the Include calls. If the calls were swapped and the list run in
    /// order, the delete would remove the row just inserted.
    /// </summary>
    public static ICommands Execute(IModule module)
    {
      cCommands commands = new cCommands();
      commands.Include(DeleteSQL(module));
      commands.Include(InsertSQL(module));
      return commands;
    }

    /// <summary>
    /// Only the Occurrence 1 row is removed, and rows at other occurrences for the same record and
    /// year stay. The record key and fiscal year are appended as text, giving for record 42 "
    /// delete  SDS_GrouperCACS_Investigative  where Occurrence = 1  and RecordID = 42 and
    /// GrouperYear = " followed by the year.
    /// </summary>
    private static ICommand DeleteSQL(IModule module)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append(" delete ");
      stringBuilder.Append(" SDS_GrouperCACS_Investigative ");
      stringBuilder.Append(" where Occurrence = 1 ");
      stringBuilder.Append(" and RecordID = ");
      stringBuilder.Append(module.ModuleDataAccess.RecordKey);
      stringBuilder.Append(" and GrouperYear = ");
      stringBuilder.Append(module.ModuleElement.RecordElement.FiscalYear);
      return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
    }

    /// <summary>
    /// Columns and values are matched by position. After RecordID, the literal 1 for Occurrence,
    /// and GrouperYear, FK28104 fills CACSPartition. Then FK28105 and FK28106 fill MIT_Category_01
    /// and MIT_Category_Count_01, and so on in pairs up to FK28123 and FK28124 for the _10 pair.
    /// Adding or removing a column means changing both lists at the same position.
    /// </summary>
    private static ICommand InsertSQL(IModule module)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append(" insert into SDS_GrouperCACS_Investigative (");
      stringBuilder.Append("  RecordID ");
      stringBuilder.Append(" ,Occurrence ");
      stringBuilder.Append(" ,GrouperYear ");
      stringBuilder.Append(" ,CACSPartition ");
      stringBuilder.Append(" ,MIT_Category_01 ");
      stringBuilder.Append(" ,MIT_Category_Count_01 ");
      stringBuilder.Append(" ,MIT_Category_02 ");
      stringBuilder.Append(" ,MIT_Category_Count_02 ");
      stringBuilder.Append(" ,MIT_Category_03 ");
      stringBuilder.Append(" ,MIT_Category_Count_03 ");
      stringBuilder.Append(" ,MIT_Category_04 ");
      stringBuilder.Append(" ,MIT_Category_Count_04 ");
      stringBuilder.Append(" ,MIT_Category_05 ");
      stringBuilder.Append(" ,MIT_Category_Count_05 ");
      stringBuilder.Append(" ,MIT_Category_06 ");
      stringBuilder.Append(" ,MIT_Category_Count_06 ");
      stringBuilder.Append(" ,MIT_Category_07 ");
      stringBuilder.Append(" ,MIT_Category_Count_07 ");
      stringBuilder.Append(" ,MIT_Category_08 ");
      stringBuilder.Append(" ,MIT_Category_Count_08 ");
      stringBuilder.Append(" ,MIT_Category_09 ");
      stringBuilder.Append(" ,MIT_Category_Count_09 ");
      stringBuilder.Append(" ,MIT_Category_10 ");
      stringBuilder.Append(" ,MIT_Category_Count_10 ");
      stringBuilder.Append(") values ( ");
      // The record key and fiscal year go into the values as their plain string forms, with the
      // literal 1 between them for Occurrence.
      stringBuilder.Append(module.ModuleDataAccess.RecordKey);
      stringBuilder.Append(" , 1, ");
      stringBuilder.Append(module.ModuleElement.RecordElement.FiscalYear);
      stringBuilder.Append(" , ");
      // The text FormatFieldValueSQL returns for each field's element 1 is placed directly between
      // the commas of the values list.
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28104"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28105"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28106"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28107"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28108"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28109"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28110"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28111"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28112"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28113"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28114"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28115"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28116"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28117"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28118"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28119"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28120"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28121"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28122"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28123"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28124"].FieldElements[1]));
      // This closes a list of twenty-four values, matching the twenty-four columns named above.
      stringBuilder.Append(") ");
      return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
    }
  }
}
