/*
 * Builds, without running, the batch that rewrites a record's DAD_GrouperHIG rows for the record's
 * fiscal year. Execute puts one delete for that record key and year first, then one insert per
 * occurrence of FK18152. Running the batch in order therefore replaces the stored rows rather than
 * adding to them. Each insert takes its values from the same occurrence number of FK18154 through
 * FK18167, and the caller runs the returned ICommands.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
	internal static class cSaveGrouperCMG_HIG
	{
//-----------------------------------------------------------------------------------
		public	static ICommands Execute(IModule module)
		{
			ICommands commands;

			commands = new cCommands();
			commands.Include(DeleteSQL(module));
			// Occurrences are 1-based, so the loop runs from 1 up to and including the count.
			// Three FK18152 occurrences give a delete plus inserts for occurrences 1, 2 and 3;
			// zero occurrences leave only the delete, which clears the rows for that year.
			for (int i = 1;i <= module.Fields["FK18152"].FieldElements.Count;i++)
				commands.Include(InsertSQL(module,i));
			return commands;
		}

		private static ICommand DeleteSQL(IModule module)
		{
			StringBuilder	fieldBuilder;
			ICommand		command;

			fieldBuilder = new StringBuilder();
			// The delete matches on both record key and FiscalYear, so rows stored under other
			// grouper years for the same record are kept.
			fieldBuilder.Append(" delete DAD_GrouperHIG where RecordID = @recordID and GrouperYear = @grouperYear");
			command = new cCommand(eCommandType.TextStatement,fieldBuilder.ToString());
			command.Parameters.Include(new cParameter("@recordID",DbType.Int64,0,module.ModuleDataAccess.RecordKey));
			command.Parameters.Include(new cParameter("@grouperYear",DbType.Int64,0,module.ModuleElement.RecordElement.FiscalYear));
			return command;
		}

		private static ICommand InsertSQL(IModule module,int occurrence)
		{
			// Every value field is read at the occurrence number produced by FK18152's count, so
			// FK18154 to FK18167 are expected to have as many occurrences as FK18152.
			StringBuilder	fieldBuilder;
			ICommand		command;

			fieldBuilder = new StringBuilder();
			// The column list and the values list are positional. A column added or moved in one
			// must be added or moved at the same place in the other and given a matching parameter
			// below.
			fieldBuilder.Append(" insert into DAD_GrouperHIG (");
			fieldBuilder.Append("  RecordID ");
			fieldBuilder.Append(" ,Occurrence ");
			fieldBuilder.Append(" ,GrouperYear ");
			fieldBuilder.Append(" ,HIG_Code ");
			fieldBuilder.Append(" ,HIG_Weight ");
			fieldBuilder.Append(" ,HIG_Description ");
			fieldBuilder.Append(" ,HIG_AgeCategory ");
			fieldBuilder.Append(" ,HIG_AtypicalCode ");
			fieldBuilder.Append(" ,HIG_ELOS ");
			fieldBuilder.Append(" ,HIG_FI_TotalCount ");
			fieldBuilder.Append(" ,HIG_HomeCareFlag ");
			fieldBuilder.Append(" ,HIG_MaternalAgeFlag ");
			fieldBuilder.Append(" ,HIG_PalliativeCareFlag ");
			fieldBuilder.Append(" ,HIG_OOHFlag ");
			fieldBuilder.Append(" ,HIG_SCUFlag ");
			fieldBuilder.Append(" ,HIG_LongStayTrimDays ");
			fieldBuilder.Append(" ,HIG_ShortStayTrimDays ");
			fieldBuilder.Append(") values ( ");
			fieldBuilder.Append("  @recordID ");
			fieldBuilder.Append(" ,@occurrence ");
			fieldBuilder.Append(" ,@grouperYear ");
			fieldBuilder.Append(" ,@hig_Code ");
			fieldBuilder.Append(" ,@hig_Weight ");
			fieldBuilder.Append(" ,@hig_Description ");
			fieldBuilder.Append(" ,@hig_AgeCategory ");
			fieldBuilder.Append(" ,@hig_AtypicalCode ");
			fieldBuilder.Append(" ,@hig_ELOS ");
			fieldBuilder.Append(" ,@hig_FI_TotalCount ");
			fieldBuilder.Append(" ,@hig_HomeCareFlag ");
			fieldBuilder.Append(" ,@hig_MaternalAgeFlag ");
			fieldBuilder.Append(" ,@hig_PalliativeCareFlag ");
			fieldBuilder.Append(" ,@hig_OOHFlag ");
			fieldBuilder.Append(" ,@hig_SCUFlag ");
			fieldBuilder.Append(" ,@hig_LongStayTrimDays ");
			fieldBuilder.Append(" ,@hig_ShortStayTrimDays )");
			command = new cCommand(eCommandType.TextStatement,fieldBuilder.ToString());

			// The key parameters repeat in every insert of the batch, with only @occurrence
			// changing between them.
			command.Parameters.Include(new cParameter("@recordID",DbType.Int64,0,module.ModuleDataAccess.RecordKey));
			command.Parameters.Include(new cParameter("@occurrence",DbType.Int32,0,occurrence));
			command.Parameters.Include(new cParameter("@grouperYear",DbType.Int32,0,module.ModuleElement.RecordElement.FiscalYear));

			// The fourteen HIG values map one-to-one onto FK18154 to FK18167 in column order; all
			// are strings of size 50 except @hig_Description at 250.
			command.Parameters.Include(new cParameter("@hig_Code",DbType.String,50,module.Fields["FK18154"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_Weight",DbType.String,50,module.Fields["FK18155"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_Description",DbType.String,250,module.Fields["FK18156"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_AgeCategory",DbType.String,50,module.Fields["FK18157"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_AtypicalCode",DbType.String,50,module.Fields["FK18158"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_ELOS",DbType.String,50,module.Fields["FK18159"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_FI_TotalCount",DbType.String,50,module.Fields["FK18160"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_HomeCareFlag",DbType.String,50,module.Fields["FK18161"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_MaternalAgeFlag",DbType.String,50,module.Fields["FK18162"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_PalliativeCareFlag",DbType.String,50,module.Fields["FK18163"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_OOHFlag",DbType.String,50,module.Fields["FK18164"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_SCUFlag",DbType.String,50,module.Fields["FK18165"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_LongStayTrimDays",DbType.String,50,module.Fields["FK18166"].FieldElements[occurrence][eFieldValueKey.System]));
			command.Parameters.Include(new cParameter("@hig_ShortStayTrimDays",DbType.String,50,module.Fields["FK18167"].FieldElements[occurrence][eFieldValueKey.System]));
			return command;
		}
//-----------------------------------------------------------------------------------
	}
}
