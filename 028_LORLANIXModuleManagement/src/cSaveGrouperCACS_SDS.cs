/*
 * Builds, without running them, a delete and an insert that together replace the CACS grouper row
 * at Occurrence 1 for a module's record and fiscal year. Both statements are returned in that
 * order in an ICommands list. The record key and fiscal year come from the module itself, and the
 * other fourteen values come from fields FK28054 to FK28066 and FK28068.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;


namespace LORLANIX.ModuleManagement
{
  internal static class cSaveGrouperCACS_SDS
  {

    /// <summary>
    /// The delete is included before the insert. Run in list order, this leaves one fresh
    /// Occurrence 1 row, whereas the reverse order would remove the row just inserted.
    /// </summary>
    public static ICommands Execute(IModule module)
    {
      cCommands commands = new cCommands();
      commands.Include(DeleteSQL(module));
      commands.Include(InsertSQL(module));
      return commands;
    }

    /// <summary>
    /// Other occurrences for the same record and year are left alone. The statement is plain text,
    /// with the key and year appended as their string forms.
    /// </summary>
    private static ICommand DeleteSQL(IModule module)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append(" delete SDS_GrouperCACS where Occurrence = 1 and RecordID = ");
      stringBuilder.Append(module.ModuleDataAccess.RecordKey);
      stringBuilder.Append(" and GrouperYear = ");
      stringBuilder.Append(module.ModuleElement.RecordElement.FiscalYear);
      return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
    }

    /// <summary>
    /// Values line up with the column list by position: FK28054 is InterventionCode, FK28055 is
    /// CACSCell, and so on through FK28066 for CACSInterventionExtent. FK28068 fills
    /// BatchGroupDate.
    /// </summary>
    private static ICommand InsertSQL(IModule module)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append(" insert into SDS_GrouperCACS (");
      stringBuilder.Append("  RecordID ");
      stringBuilder.Append(" ,Occurrence ");
      stringBuilder.Append(" ,GrouperYear ");
      stringBuilder.Append(" ,InterventionCode ");
      stringBuilder.Append(" ,CACSCell ");
      stringBuilder.Append(" ,CACSDescription ");
      stringBuilder.Append(" ,MAC ");
      stringBuilder.Append(" ,ACW ");
      stringBuilder.Append(" ,ACW_HBAM ");
      stringBuilder.Append(" ,ACW_Base ");
      stringBuilder.Append(" ,AgeCategory ");
      stringBuilder.Append(" ,AnaestheticCategory ");
      stringBuilder.Append(" ,MITTotalCount ");
      stringBuilder.Append(" ,CACSInterventionStatus ");
      stringBuilder.Append(" ,CACSInterventionLocation ");
      stringBuilder.Append(" ,CACSInterventionExtent ");
      stringBuilder.Append(" ,BatchGroupDate ");
      stringBuilder.Append(") values ( ");
      // Seventeen values in all: the record key, the literal 1 for Occurrence, the fiscal year,
      // then the fourteen field values formatted by FormatFieldValueSQL.
      stringBuilder.Append(module.ModuleDataAccess.RecordKey);
      stringBuilder.Append(" , 1, ");
      stringBuilder.Append(module.ModuleElement.RecordElement.FiscalYear);
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28054"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28055"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28056"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28057"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28058"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28059"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28060"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28061"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28062"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28063"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28064"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28065"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28066"].FieldElements[1]));
      stringBuilder.Append(" , ");
      stringBuilder.Append(Common.cCommonMethods.FormatFieldValueSQL(module.Fields["FK28068"].FieldElements[1]));
      stringBuilder.Append(")");
      return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
    }
  }
}
