/*
 * Looks up the entered location and copies what it finds into the fields for the current type
 * code. The location ID field is chosen by code, and "L", "P" and "C" each have their own field.
 * Any other code, including "R" and "M", reads FK2060302. The ID is parsed as a long and passed to
 * cGetLocationType. From the first returned row, column 0 is a day count, column 1 a value copied
 * into the type's field, column 2 checked for "R" and column 3 used for "C". The returned data set
 * is disposed when the method returns.
 */
namespace LORLANIX.EditsRules;

using ClassInterfaces;
using Common;

public class LOC_SetLocationType : cFunction
{
	public LOC_SetLocationType(IModule module) : base(module, nameof(LOC_SetLocationType))
	{
	}

	public override void Execute(int occurrenceNumber)
	{
		SetLocationType();
	}

	private void SetLocationType()
	{
		var SQLParams = new object[1];
		var locationField = "";

		var locationTypeValue = Module.Fields["FK2060002"].FieldElements[1][eFieldValueKey.System];

		switch (locationTypeValue)
		{
			case "L":
				locationField = "FK2060102";
				break;
			case "P":
				locationField = "FK2060203";
				break;
			case "C":
				locationField = "FK2060502";
				break;
			default:
				locationField = "FK2060302";
				break;
		}

		// The parsed ID is boxed into the object array and cast back to long on the next line.
		SQLParams[0] = cCommonMethods.ParseLong(Module.Fields[locationField].FieldElements[1][eFieldValueKey.System]);

		using var ShortValues = cGetLocationType.Execute((long)SQLParams[0]);

		// A null result or an empty first table leaves every field unchanged.
		if (ShortValues != null && ShortValues.Tables[0].Rows.Count > 0)
		{
			var DaysOut = cCommonMethods.ParseLong(ShortValues.Tables[0].Rows[0][0].ToString());

			locationTypeValue = Module.Fields["FK2060002"].FieldElements[1][eFieldValueKey.System];
			switch (locationTypeValue)
			{
				case "L":
					Module.Fields["FK2060103"].FieldElements[1][eFieldValueKey.System] = ShortValues.Tables[0].Rows[0][1].ToString();
					// A due date is written only when the day count is positive and the loan date
					// parses. AddDays rolls over month ends, so 14 days from the 20th of a 30-day
					// month gives the 4th of the next month.
					if (DaysOut > 0 && cCommonMethods.IsDate(Module.Fields["FK2060105"].FieldElements[1][eFieldValueKey.System]))
					{
						var LoanDate = cCommonMethods.ParseDateTime(Module.Fields["FK2060105"].FieldElements[1][eFieldValueKey.System]);
						LoanDate = LoanDate.AddDays(DaysOut);
						Module.Fields["FK2060107"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(LoanDate);
					}

					break;
				case "P":
					Module.Fields["FK2060204"].FieldElements[1][eFieldValueKey.System] = ShortValues.Tables[0].Rows[0][1].ToString();
					// The same rule applies to the pull date, with the result going into
					// FK2060211.
					if (DaysOut > 0 && cCommonMethods.IsDate(Module.Fields["FK2060206"].FieldElements[1][eFieldValueKey.System]))
					{
						var PullListDate = cCommonMethods.ParseDateTime(Module.Fields["FK2060206"].FieldElements[1][eFieldValueKey.System]);
						PullListDate = PullListDate.AddDays(DaysOut);
						Module.Fields["FK2060211"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(PullListDate);
					}

					break;
				case "R":
					// For "R", the location ID is reset to "0" whenever column 2 is not 21.
					if (cCommonMethods.ParseLong(ShortValues.Tables[0].Rows[0][2].ToString()) != 21)
					{
						Module.Fields["FK2060302"].FieldElements[1][eFieldValueKey.System] = "0";
					}

					break;
				case "C":
					Module.Fields["FK2060503"].FieldElements[1][eFieldValueKey.System] = ShortValues.Tables[0].Rows[0][1].ToString();
					// Column 3 is copied only when it is positive and FK2060507 currently parses
					// to 0, so an entered value is never replaced.
					if (cCommonMethods.ParseLong(ShortValues.Tables[0].Rows[0][3].ToString()) > 0 && cCommonMethods.ParseLong(Module.Fields["FK2060507"].FieldElements[1][eFieldValueKey.System]) == 0)
					{
						// Parsing and re-printing drops leading zeros, so "007" is stored as "7".
						Module.Fields["FK2060507"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.ParseLong(ShortValues.Tables[0].Rows[0][3].ToString()).ToString();
					}

					break;
			}
		}
	}
}
