/*
 * Extension methods that split a full-name value into one part, whether written as "Last, First
 * Middle" or as space-separated words. Most value recodes try a comma split first and fall back to
 * a space split, and every one returns an empty string on any exception. MergeMiddleName joins a
 * range of words while skipping empty ones. The record recode instead builds "Last, First Middle"
 * from the value and the record's name fields, picked by module type.
 */
using LORLANIX.ClassInterfaces;
using static LORLANIX.ClientInterfaces.MappingSource;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes
{
	public static class RecodeMethodsNames
	{
		public static IRecode RecodeFullNameCommaSpaceSplitFirst(this IRecode obj)
		{
			return obj.AddValueRecode("Full Name Comma Space Split First", value =>
			{
				try
				{
					string[] parts = value.Trim().Split(',');
					if (parts.Length > 1)
					{
						string[] firstNames = parts[1].Trim().Split(' ');
						return firstNames[0].Trim();
					}
					// Without a comma, the first of two or more words is taken: "John Smith" gives
					// "John", and a single word gives empty.
					parts = value.Trim().Split(' ');
					if (parts.Length > 1)
					{
						return parts[0].Trim();
					}
					return "";
				}
				catch
				{
					return "";
				}
			});
		}

		public static IRecode RecodeFullNameCommaSpaceSplitSecond(this IRecode obj)
		{
			return obj.AddValueRecode("Full Name Comma Space Split Second", value =>
			{
				try
				{
					string[] parts = value.Trim().Split(',');
					if (parts.Length > 1)
					{
						string[] firstNames = parts[1].Trim().Split(' ');
						// Example: "Smith, John Paul Lee" gives "Paul Lee", while "Smith, John"
						// has no later given name and gives empty.
						if (firstNames.Length < 2) return "";
						return MergeMiddleName(firstNames, 1, firstNames.Length - 1);
					}
					parts = value.Trim().Split(' ');
					// Without a comma, three or more words are needed and every word after the
					// first is joined: "John Paul Smith" gives "Paul Smith".
					if (parts.Length > 2)
					{
						return MergeMiddleName(parts, 1, parts.Length - 1);
					}
					return "";
				}
				catch
				{
					return "";
				}
			});
		}

		/// <summary>
		/// Joins names[startPos] through names[endPos] inclusive with single spaces, skipping
		/// entries that are empty after trimming; for ["A", "", "B"] from 0 to 2 the result is "A
		/// B".
		/// </summary>
		private static string MergeMiddleName(string[] names, int startPos, int endPos)
		{
			var retval = new System.Text.StringBuilder();
			bool hasValue = false;
			for (int i = startPos; i <= endPos; i++)
			{
				if (names[i].Trim().Length > 0)
				{
					if (hasValue)
						retval.Append(" ");
					retval.Append(names[i]);
					hasValue = true;
				}
			}
			return retval.ToString();
		}

		public static IRecode RecodeFullNameCommaSplitFirst(this IRecode obj)
		{
			return obj.AddValueRecode("Full Name Comma Split First", value =>
			{
				try
				{
					string[] parts = value.Trim().Split(',');
					if (parts.Length > 1)
					{
						return parts[0].Trim();
					}
					// The value is trimmed before this split, so trailing spaces do not make the last
					// part empty.
					parts = value.Trim().Split(' ');
					if (parts.Length > 1)
					{
						// Without a comma the last word is the surname: "John Smith" gives
						// "Smith", and a single word is returned whole.
						return parts[parts.Length - 1].Trim();
					}
					return value.Trim();
				}
				catch
				{
					return "";
				}
			});
		}

		public static IRecode RecodeFullNameCommaSplitSecond(this IRecode obj)
		{
			return obj.AddValueRecode("Full Name Comma Split Second", value =>
			{
				try
				{
					// Without a comma, index 1 is out of range and the catch returns empty;
					// "Smith, John" gives "John".
					return value.Split(',')[1].Trim();
				}
				catch
				{
					return "";
				}
			});
		}

		public static IRecode RecodeLastName(this IRecode obj)
		{
			return obj.AddValueRecode("Last Name", value =>
			{
				try
				{
					string[] parts = value.Trim().Split(',');
					if (parts.Length > 1)
					{
						return parts[0].Trim();
					}
					parts = value.Trim().Split(' ');
					if (parts.Length > 1)
					{
						return parts[parts.Length - 1].Trim();
					}
					return "";
				}
				catch
				{
					return "";
				}
			});
		}

		public static IRecode RecodeFirstName(this IRecode obj)
		{
			return obj.AddValueRecode("First Name", value =>
			{
				try
				{
					string[] parts = value.Trim().Split(',');
					if (parts.Length > 1)
					{
						string strTemp = value.Substring(value.IndexOf(',') + 1).Trim();
						if (parts.Length > 0)
						{
							return strTemp.Split(' ')[0].Trim();
						}
					}
					else
					{
						parts = value.Trim().Split(' ');
						if (parts.Length > 1)
						{
							return parts[0].Trim();
						}
					}
				}
				catch
				{
				}
				return "";
			});
		}
		public static IRecode RecodeMiddleName(this IRecode obj)
		{
			return obj.AddValueRecode("First Name", value =>
			{
				try
				{
					string[] parts = value.Trim().Split(',');
					if (parts.Length > 1)
					{
						string strTemp = value.Substring(value.IndexOf(',') + 1).Trim();
						if (parts.Length > 0)
						{
							// Everything after the first space of the given-name part is returned:
							// "Smith, John Paul Lee" gives "Paul Lee", and no space gives empty.
							int pos = strTemp.IndexOf(' ');
							if (pos > 0)
							{
								string strMiddleName = strTemp.Substring(pos + 1);
								return strMiddleName;
							}
						}
					}
					else
					{
						parts = value.Trim().Split(' ');
						if (parts.Length > 2)
						{
							// Without a comma the first and last words are dropped: "John Paul
							// Smith" gives "Paul".
							return MergeMiddleName(parts, 1, parts.Length - 2);
						}
					}
				}
				catch
				{
				}
				return "";
			});
		}

		public static IRecode RecodeFullName_Last_First(this IRecode recode)
		{
			return recode.AddRecordRecode("Get Full Name: LastName, FirstName MiddleName", (record, element, value) =>
			{
				if (record == null)
				{
					return value;
				}
				string key1 = GetKeyField_FirstName(record);
				string key2 = GetKeyField_MiddleName(record);
				// Example: value "Smith", first "John" and middle "Paul" give "Smith, John Paul";
				// Trim drops the trailing space left by an empty middle name.
				var retval = $"{value}, {record.GetSystemValue(key1)} {record.GetSystemValue(key2)}".Trim();
				return retval;
			});
		}

		private static string GetKeyField_FirstName(IWinRecsRecord record)
		{
			string key = "";
			switch (record.ModuleType)
			{
				case eModuleType.eCharge:
					key = "FK10117";
					break;
				case eModuleType.eProvider:
					key = "FK30119";
					break;
			}
			return key;
		}

		private static string GetKeyField_MiddleName(IWinRecsRecord record)
		{
			string key = "";
			switch (record.ModuleType)
			{
				case eModuleType.eCharge:
					key = "FK10116";
					break;
				case eModuleType.eProvider:
					key = "FK30118";
					break;
			}
			return key;
		}
	}
}
