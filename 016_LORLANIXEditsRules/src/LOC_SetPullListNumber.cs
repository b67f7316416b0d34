/*
 * Generates a pull-list ID into FK2060202 for type "P" records whose ID is still blank. The layout
 * comes from the FormatPullID profile element. Named layouts join the pull date with its
 * separators removed, the location ID and the borrower ID in a fixed order. If any part a layout
 * needs is empty, nothing is written. "Date-Seq" and any unknown layout use the pull date plus
 * "0001", or one more than the number returned by the sequence lookup.
 */
namespace LORLANIX.EditsRules;

using System;
using ClassInterfaces;
using Common;

public class LOC_SetPullListNumber : cFunction
{
	public LOC_SetPullListNumber(IModule module) : base(module, nameof(LOC_SetPullListNumber))
	{
	}

	public override void Execute(int occurrenceNumber)
	{
		SetPullListNumber();
	}

	private void SetPullListNumber()
	{
		// Numbering applies only to exact code "P".
		if (Module.Fields["FK2060002"].FieldElements[1][eFieldValueKey.System] != "P")
		{
			return;
		}

		// An existing ID is never replaced, even by a different layout.
		if (Module.Fields["FK2060202"].FieldElements[1][eFieldValueKey.System].Trim() != "")
		{
			return;
		}

		var autoIDNumber = "";
		var locationID = Module.Fields["FK2060203"].FieldElements[1][eFieldValueKey.System].Trim();
		var borrowerID = Module.Fields["FK2060205"].FieldElements[1][eFieldValueKey.System].Trim();
		// Slashes and dashes are stripped, so "01-02-03" becomes "010203", and "DateLocBorr" with
		// location "17" and borrower "5" gives "010203175".
		var pullDate = Module.Fields["FK2060206"].FieldElements[1][eFieldValueKey.System].Trim().Replace("/", "").Replace("-", "");
		var profileElement = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FormatPullID);
		switch (profileElement)
		{
			case "DateLocBorr":
				if (pullDate != "")
				{
					if (locationID != "")
					{
						if (borrowerID != "")
						{
							autoIDNumber = pullDate + locationID + borrowerID;
						}
					}
				}

				break;
			case "DateLocation":
				if (pullDate != "")
				{
					if (locationID != "")
					{
						autoIDNumber = pullDate + locationID;
					}
				}

				break;
			case "DateBorrower":
				if (pullDate != "")
				{
					if (borrowerID != "")
					{
						autoIDNumber = pullDate + borrowerID;
					}
				}

				break;
			case "LocBorrDate":
				if (pullDate != "")
				{
					if (locationID != "")
					{
						if (borrowerID != "")
						{
							autoIDNumber = locationID + borrowerID + pullDate;
						}
					}
				}

				break;
			case "LocationDate":
				if (pullDate != "")
				{
					if (locationID != "")
					{
						autoIDNumber = locationID + pullDate;
					}
				}

				break;
			case "BorrowerDate":
				if (pullDate != "")
				{
					if (borrowerID != "")
					{
						autoIDNumber = borrowerID + pullDate;
					}
				}

				break;
			// An unset or unrecognized format falls through to this branch together with
			// "Date-Seq".
			case "Date-Seq":
			default:
				if (pullDate.Trim() != "")
				{
					// "0001" is kept when the lookup returns no rows or a number that is not
					// positive.
					autoIDNumber = pullDate + "0001";

					var Values = LOC_GetPullListNumberSequence.Execute(pullDate);

					if (Values != null && Values.Tables[0].Rows.Count > 0)
					{
						var SequenceNumber = cCommonMethods.ParseLong(Values.Tables[0].Rows[0][0].ToString());
						if (SequenceNumber > 0)
						{
							// The stored number is incremented as a whole, so a returned 5550004
							// becomes 5550005.
							autoIDNumber = (SequenceNumber + 1).ToString();
						}
					}
				}

				break;
		}

		// An empty result leaves FK2060202 blank, so a later run can fill it once the missing
		// parts are entered.
		if (autoIDNumber != "")
		{
			Module.Fields["FK2060202"].FieldElements[1][eFieldValueKey.System] = autoIDNumber;
		}
	}
}
