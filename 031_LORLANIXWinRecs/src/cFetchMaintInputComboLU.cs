/*
 * Builds and runs the ad hoc select that fills a lookup combo. Execute returns null when no lookup
 * table is set; otherwise it runs the text from Command through the shared data-access instance.
 * Command selects distinct key and display values, with the display aliased ComboDisplayColumn,
 * and adds a nolock hint. It then appends WhereSQL's optional filters and OrderSQL's optional
 * sort.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
	internal static class cFetchMaintInputComboLU
	{
		public static DataSet Execute(eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty)
		{
			// An empty table name yields null rather than an empty DataSet, so callers must check
			// for null.
			if (maintenanceInputProperty.LookUpTableName.Length == 0)
			{
				return null;
			}
			return cDataAccess.GetInstance().RetrieveStatement(Command(lookUpSearchType, maintenanceInputProperty));
		}
		private static ICommand Command(eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("select distinct ");
			sb.Append(maintenanceInputProperty.LookUpColumnSelectKey);
			sb.Append(", ");
			// In the default case, a display value of A1 and a description of Alpha give the combo
			// text "A1: Alpha".
			switch (maintenanceInputProperty.ComboDisplay)
			{
				case eMaintenanceComboDisplay.UserDescription:
					sb.Append(maintenanceInputProperty.LookUpColumnDescription);
					sb.Append(" as ComboDisplayColumn ");
					break;
				case eMaintenanceComboDisplay.ValidateCode:
					sb.Append(maintenanceInputProperty.LookUpColumnSystem);
					sb.Append(" as ComboDisplayColumn ");
					break;
				default:
					sb.Append(maintenanceInputProperty.LookUpColumnDisplay);
					sb.Append(" + ': ' + ");
					sb.Append(maintenanceInputProperty.LookUpColumnDescription);
					sb.Append(" as ComboDisplayColumn ");
					break;
			}
			sb.Append(" from ");
			sb.Append(maintenanceInputProperty.LookUpTableName);
			// The case-sensitive check keeps a table name that already carries the hint from
			// getting it twice.
			if (maintenanceInputProperty.LookUpTableName.IndexOf("with(nolock)") < 0)
			{
				sb.Append(" with(nolock) ");
			}

			sb.Append(WhereSQL(lookUpSearchType, maintenanceInputProperty));
			sb.Append(OrderSQL(lookUpSearchType, maintenanceInputProperty));

			return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
		}

		private static string WhereSQL(eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty)
		{
			// sbIndex counts the filters added so the first one opens with where and later ones
			// join with and. For example, setting only ValidFrom and ValidTo gives "where From <=
			// getdate() and To >= getdate()".
			int sbIndex = 0;
			StringBuilder sb = new StringBuilder();

			// A LookUpID of "0" is treated like an empty one, so no LookUpID filter is added.
			if (maintenanceInputProperty.LookUpID.Length > 0 && maintenanceInputProperty.LookUpID != "0")
			{
				sb.Append(" where ");
				sb.Append(" LookUpID = ");
				sb.Append(LORLANIX.Common.cCommonMethods.FormatVarchar(maintenanceInputProperty.LookUpID));
				sbIndex++;
			}

			if (maintenanceInputProperty.LookUpClause.Length > 0)
			{
				if (sbIndex == 0)
				{
					sb.Append(" where ");
				}
				else
				{
					sb.Append(" and ");
				}
				sb.Append(maintenanceInputProperty.LookUpClause);
				sbIndex++;
			}

			if (maintenanceInputProperty.LookUpColumnValidFrom.Length > 0)
			{
				if (sbIndex == 0)
				{
					sb.Append(" where ");
				}
				else
				{
					sb.Append(" and ");
				}
				sb.Append(maintenanceInputProperty.LookUpColumnValidFrom);
				sb.Append(" <= getdate() ");
				sbIndex++;
			}

			if (maintenanceInputProperty.LookUpColumnValidTo.Length > 0)
			{
				if (sbIndex == 0)
				{
					sb.Append(" where ");
				}
				else
				{
					sb.Append(" and ");
				}
				sb.Append(maintenanceInputProperty.LookUpColumnValidTo);
				sb.Append(" >= getdate() ");
				sbIndex++;
			}
			return sb.ToString();
		}

		private static string OrderSQL(eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty)
		{
			// None, and Record unless the display is ValidateCode, get no ordering; every other
			// case sorts by the alias.
			if (lookUpSearchType == eLookUpSearchClause.None
				|| (lookUpSearchType == eLookUpSearchClause.Record && maintenanceInputProperty.ComboDisplay != eMaintenanceComboDisplay.ValidateCode))
			{
				return "";
			}
			return " order by ComboDisplayColumn ";

		}
	}
}
