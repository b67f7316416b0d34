/*
 * Blank-field checks for four location forms. Each check raises its message key with the fields it
 * was given when any of them is empty after trimming. When all are filled, it records the same key
 * as not applicable.
 */
namespace LORLANIX.EditsRules;

using ClassInterfaces;

public class LOC_EditMethods2014 : LOC_EditMethodsBase
{
	internal LOC_EditMethods2014()
	{
	}

	public override void LOC_PullList_Check_Blank(IMessages messages,
		IFieldEdit PullListID,
		IFieldEdit Location,
		IFieldEdit PullDate)
	{
		// The || chain needs only one blank field to fail. A value of spaces counts as blank
		// because it is trimmed first.
		if (PullListID.ValidateValue.Trim().Length == 0 ||
		    Location.ValidateValue.Trim().Length == 0 ||
		    PullDate.ValidateValue.Trim().Length == 0)
		{
			// All the checked fields are passed along with the key, even those that are filled.
			messages.Create("LOC 000001",
				PullListID,
				Location,
				PullDate);
		}
		else
		{
			// A passing check is recorded as not applicable under the same key and raises no
			// message.
			messages.AddNotApplicableMessageKey("LOC 000001");
		}
	}

	public override void LOC_Loan_Check_Blank(IMessages messages,
		IFieldEdit Location)
	{
		if (Location.ValidateValue.Trim().Length == 0)
		{
			messages.Create("LOC 000002",
				Location);
		}
		else
		{
			messages.AddNotApplicableMessageKey("LOC 000002");
		}
	}

	public override void LOC_MassMove_Check_Blank(IMessages messages,
		IFieldEdit Location,
		IFieldEdit NewPermLocation)
	{
		if (Location.ValidateValue.Trim().Length == 0 ||
		    NewPermLocation.ValidateValue.Trim().Length == 0)
		{
			messages.Create("LOC 000003",
				Location,
				NewPermLocation);
		}
		else
		{
			messages.AddNotApplicableMessageKey("LOC 000003");
		}
	}

	public override void LOC_Requestion_Check_Blank(IMessages messages,
		IFieldEdit Location,
		IFieldEdit RequestDate)
	{
		if (Location.ValidateValue.Trim().Length == 0 ||
		    RequestDate.ValidateValue.Trim().Length == 0)
		{
			messages.Create("LOC 000004",
				Location,
				RequestDate);
		}
		else
		{
			messages.AddNotApplicableMessageKey("LOC 000004");
		}
	}
}
