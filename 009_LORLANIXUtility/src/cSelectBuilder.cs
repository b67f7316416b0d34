/*
 * Builds the SELECT clause of a record search from the settings in cRecordSearchElements. It emits
 * TOP n and the base table's record key. Unless this is an interchange search, it then adds the
 * module key, link key and encounter key, the optional sensitivity-level column and one column for
 * each search field shown in results. Each fragment ends in ", ", and the single trailing
 * separator is trimmed at the end. Only text is produced, and no parameters are bound.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Utility
{
	/// <summary>
	/// Builds the 'Select ...' comoponent of the Query.
	/// 
	/// e.g.
	/// 	 select s.CPIRecordID, s.Surname, s.Firstname, s.BirthDate, s.ChartNumber
	/// </summary>
	internal class cSelectBuilder
	{
		internal cSelectBuilder(cRecordSearchElements recordSearchElements)
		{
			RecordSearchElements = recordSearchElements;
		}

		private cRecordSearchElements RecordSearchElements { get; set; }

		/// <summary>
		/// Get the 'Select...' part of the CommandText
		/// </summary>
		/// <returns>The Select statement of the CommandText</returns>
		public string Query()
		{
			// A parsed 0 or anything above 999 becomes 999. For example, "50" gives top 50, "5000"
			// gives top 999 and "0" gives top 999.
			int topCount = cCommonMethods.ParseInteger(RecordSearchElements[eRecordSearchElement.TopCount]);
			if (topCount == 0 || topCount > 999)
			{
				topCount = 999;
			}

			StringBuilder sbSelectStatement = new StringBuilder(" select top ");
			sbSelectStatement.Append(topCount);
			sbSelectStatement.Append(" ");

			sbSelectStatement.Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]);
			sbSelectStatement.Append(".");
			sbSelectStatement.Append(RecordSearchElements[eRecordSearchElement.RecordKeyName]);

			//unless this is purely an interchange search, proceed ..., otherwise we are done!
			if (!cCommonMethods.ParseBoolean(RecordSearchElements[eRecordSearchElement.InterchangeSearch]))
			{
				sbSelectStatement.Append(", ");
				// A numeric module key is emitted as a literal constant, for example ", 5". A
				// column name is prefixed with BaseSearchTable and a dot.
				if (!cCommonMethods.IsNumber(RecordSearchElements[eRecordSearchElement.ModuleKeyName]))
				{
					sbSelectStatement.Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]);
					sbSelectStatement.Append(".");
				}
				sbSelectStatement.Append(RecordSearchElements[eRecordSearchElement.ModuleKeyName]);
				sbSelectStatement.Append(", ");

				// Unlike the module key, an empty or numeric link key gives a literal 0, not the
				// number. A column name is qualified with JoinSearchTable when one is set, else
				// with BaseSearchTable.
				if (RecordSearchElements[eRecordSearchElement.LinkKeyName].Length > 0 && !cCommonMethods.IsNumber(RecordSearchElements[eRecordSearchElement.LinkKeyName]))
				{
					if (RecordSearchElements[eRecordSearchElement.JoinSearchTable].Length > 0)
					{
						sbSelectStatement.Append(RecordSearchElements[eRecordSearchElement.JoinSearchTable]);
					}
					else
					{
						sbSelectStatement.Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]);
					}

					sbSelectStatement.Append(".");
					sbSelectStatement.Append(RecordSearchElements[eRecordSearchElement.LinkKeyName]);
				}
				else
				{
					sbSelectStatement.Append("0");
				}

				sbSelectStatement.Append(", ");

				// The encounter key follows the same rule as the link key: an empty or numeric
				// name gives a literal 0.
				if (RecordSearchElements[eRecordSearchElement.EnctrKeyName].Length > 0 && !cCommonMethods.IsNumber(RecordSearchElements[eRecordSearchElement.EnctrKeyName]))
				{
					if (RecordSearchElements[eRecordSearchElement.JoinSearchTable].Length > 0)
					{
						sbSelectStatement.Append(RecordSearchElements[eRecordSearchElement.JoinSearchTable]);
					}
					else
					{
						sbSelectStatement.Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]);
					}

					sbSelectStatement.Append(".");
					sbSelectStatement.Append(RecordSearchElements[eRecordSearchElement.EnctrKeyName]);
				}
				else
				{
					sbSelectStatement.Append("0");
				}

				// This separator is always added, so the cleanup below has something to trim even
				// when no field columns follow.
				sbSelectStatement.Append(", ");

				//check for sensitivity level select block
				if (RecordSearchElements.ModuleType != eModuleType.LOC)
				{
					sbSelectStatement.Append(cSensitiveLevel.BuildSelect(RecordSearchElements));
				}

				foreach (cSearchField searchField in RecordSearchElements.SearchFields)
				{
					// Any field not marked No gets a column, and that includes SortOnly fields.
					if (searchField.ShowInResults != eShowInResults.No)
					{
						sbSelectStatement.Append(BuildFieldSelect(searchField.Field));
					}
				}

				//clean up tail
				if (cCommonMethods.Right(sbSelectStatement.ToString(), 2) == ", ")
				{
					sbSelectStatement.Remove(sbSelectStatement.Length - 2, 2);
				}
			}

			//e.g.
			// select s.CPIRecordID, s.Surname, s.Firstname, s.BirthDate, s.ChartNumber

			return sbSelectStatement.ToString();
		}

		/// <summary>
		/// Convert select query of a column for a particular tablke
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		private string BuildFieldSelect(IField field)
		{
			StringBuilder fieldSelect = new StringBuilder();

			//for the column key always use the column structure table name instead of the field table name (which may be a view)
			if (field.FieldDetail.ColumnName == RecordSearchElements[eRecordSearchElement.RecordKeyName])
			{
				fieldSelect.Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]);
				fieldSelect.Append(".");
				fieldSelect.Append(field.FieldDetail.ColumnName);
			}
			else
			{
				// A field with no table or column adds nothing at all, not even an alias.
				if (field.FieldDetail.TableName.Length == 0 || field.FieldDetail.ColumnName.Length == 0)
				{
					return "";
				}

				switch (field.FieldDetail.MainDataType)
				{
					case eMainDataType.Number:
					case eMainDataType.String:
						//select field.columnName, 
						fieldSelect.Append(field.FieldDetail.TableName);
						fieldSelect.Append(".");
						fieldSelect.Append(field.FieldDetail.ColumnName);
						break;

					// Style 120 begins yyyy-mm-dd, and varchar(10) keeps just the date; for
					// example, 2001-02-03 10:00:00 becomes 2001-02-03. Text that isdate rejects is
					// returned unchanged.
					case eMainDataType.Date:
						//select convert(varchar(10), convert(datetime, field.ColumnName), 120),
						fieldSelect.Append("(case isdate(");
						fieldSelect.Append(field.FieldDetail.TableName);
						fieldSelect.Append(".");
						fieldSelect.Append(field.FieldDetail.ColumnName);
						fieldSelect.Append(") ");
						fieldSelect.Append("when 1 then convert(varchar(10), convert(datetime, ");
						fieldSelect.Append(field.FieldDetail.TableName);
						fieldSelect.Append(".");
						fieldSelect.Append(field.FieldDetail.ColumnName);
						fieldSelect.Append("), ");
						fieldSelect.Append("120) ");
						fieldSelect.Append("when 0 then ");
						fieldSelect.Append(field.FieldDetail.TableName);
						fieldSelect.Append(".");
						fieldSelect.Append(field.FieldDetail.ColumnName);
						fieldSelect.Append(" end) ");
						break;

					// Style 14 begins hh:mi:ss, and varchar(5) keeps only hh:mi; text that is not
					// a valid time is returned unchanged.
					case eMainDataType.Time:
						fieldSelect.Append("(case isdate(");
						fieldSelect.Append(field.FieldDetail.TableName);
						fieldSelect.Append(".");
						fieldSelect.Append(field.FieldDetail.ColumnName);
						fieldSelect.Append(") ");

						fieldSelect.Append("when 1 then convert(varchar(5), convert(datetime, ");
						fieldSelect.Append(field.FieldDetail.TableName);
						fieldSelect.Append(".");
						fieldSelect.Append(field.FieldDetail.ColumnName);
						fieldSelect.Append("), 14) ");

						fieldSelect.Append("when 0 then ");
						fieldSelect.Append(field.FieldDetail.TableName);
						fieldSelect.Append(".");
						fieldSelect.Append(field.FieldDetail.ColumnName);
						fieldSelect.Append(" end) ");
						break;

					case eMainDataType.LookUp:
						// A PHN field shows its own stored column. Any other lookup reads the user
						// code through an alias made by joining LookUpTableName and ColumnName
						// with no separator.
						if (field.FieldDetail.FieldDataType == eFieldDataType.PHN)
						{
							//userCode in the data entryform
							fieldSelect.Append(field.FieldDetail.TableName);
							fieldSelect.Append(".");
							fieldSelect.Append(field.FieldDetail.ColumnName);
						}
						else
						{
							fieldSelect.Append(field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName); //userCode from the lookup table
							fieldSelect.Append(field.FieldDetail.ColumnName);
							fieldSelect.Append(".");
							fieldSelect.Append(field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserCodeColumn);

							//append the user description for lookup types that join on user code
							bool blnIncludeLookUpDescription = false;
							// The table-name test ignores case. Either that table or one of the
							// four listed lookup ids adds " - description", giving the text "code
							// - description". With SQL Server's default null handling, a null on
							// either side makes the whole value null.
							if (field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName.ToUpper() == "PRVDR_LOOKUP")
							{
								blnIncludeLookUpDescription = true;
							}
							else if (field.FieldDetail.LookUpID == (int)eLookUp.DAD_CareProvider || field.FieldDetail.LookUpID == (int)eLookUp.SDS_CareProvider
								|| field.FieldDetail.LookUpID == (int)eLookUp.NACRS_Stay || field.FieldDetail.LookUpID == (int)eLookUp.PHTN_ServiceProvider)
							{
								blnIncludeLookUpDescription = true;
							}

							if (blnIncludeLookUpDescription)
							{
								fieldSelect.Append(" + ' - ' + ");
								fieldSelect.Append(field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName);
								fieldSelect.Append(field.FieldDetail.ColumnName);
								fieldSelect.Append(".");
								fieldSelect.Append(field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserDescriptionColumn);
							}
						}
						break;
					default:
						//nothing to do ... (we should never get here !!)
						break;
				}
			}

			// The alias is the field's UserHeader in brackets, and date columns get "
			// (YYYY-MM-DD)" appended to it.
			fieldSelect.Append(" as [");
			if (field.FieldDetail.MainDataType == eMainDataType.Date)
			{
				fieldSelect.Append(field.FieldDetail.UserHeader + " (YYYY-MM-DD)");
			}
			else
			{
				fieldSelect.Append(field.FieldDetail.UserHeader);
			}
			fieldSelect.Append("], ");

			return fieldSelect.ToString();
		}
	}
}
