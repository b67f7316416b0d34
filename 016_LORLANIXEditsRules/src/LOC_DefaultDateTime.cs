/*
 * Stamps the record date with today's date, then fills blank date and time fields for the location
 * type held in element 1 of FK2060002. Execute sets the record date first and then calls
 * SetDateTime, which picks its fields by the type code "L", "P", "M" or "C". Each field is written
 * only when it is blank, so values already entered survive repeated runs.
 */
namespace LORLANIX.EditsRules;

using System;
using ClassInterfaces;
using Common;

public class LOC_DefaultDateTime : cFunction
{
	public LOC_DefaultDateTime(IModule module) : base(module, nameof(LOC_DefaultDateTime))
	{
	}

	public override void Execute(int occurrenceNumber)
	{
		//Set the Date to Today's date
		Module.ModuleElement.RecordElement.RecordDate = DateTime.Now.ToString("yyyy/MM/dd");

		// Field defaults are filled only after the record date is set; each default reads
		// DateTime.Now again at the moment it is written.
		SetDateTime();
	}

	private void SetDateTime()
	{
		// The type code is read as stored, without trimming, so a padded value such as "L "
		// matches no case below.
		var locationType = Module.Fields["FK2060002"].FieldElements[1][eFieldValueKey.System];
		// There is no default branch, so any other code, including "R" or blank, leaves every date
		// and time field untouched.
		switch (locationType)
		{
			case "L":
				// Trim().Length == 0 treats a value of only spaces as blank, so it is overwritten
				// too.
				if (Module.Fields["FK2060105"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
				{
					Module.Fields["FK2060105"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				}

				if (Module.Fields["FK2060106"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
				{
					// "HH:mm" is a 24-hour clock with leading zeros, so a quarter past two in the
					// afternoon is written as 14:15.
					Module.Fields["FK2060106"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
				}

				break;
			// "P" fills two date and time pairs, FK2060206/FK2060207 and FK2060209/FK2060210, and
			// tests each of the four fields on its own.
			case "P":
				if (Module.Fields["FK2060206"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
				{
					Module.Fields["FK2060206"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				}

				if (Module.Fields["FK2060207"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
				{
					Module.Fields["FK2060207"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
				}

				if (Module.Fields["FK2060209"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
				{
					Module.Fields["FK2060209"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				}

				if (Module.Fields["FK2060210"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
				{
					Module.Fields["FK2060210"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
				}

				break;
			case "M":
				if (Module.Fields["FK2060403"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
				{
					Module.Fields["FK2060403"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				}

				if (Module.Fields["FK2060404"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
				{
					Module.Fields["FK2060404"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
				}

				break;
			case "C":
				if (Module.Fields["FK2060505"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
				{
					Module.Fields["FK2060505"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
				}

				if (Module.Fields["FK2060506"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
				{
					Module.Fields["FK2060506"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
				}

				break;
		}
	}
}
