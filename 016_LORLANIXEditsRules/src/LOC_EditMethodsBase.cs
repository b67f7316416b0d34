/*
 * Abstract contract for the blank-field checks that LOC_EditMethods2014 implements. The internal
 * constructor keeps subclasses within this assembly.
 */
namespace LORLANIX.EditsRules;

using ClassInterfaces;

public abstract class LOC_EditMethodsBase
{
	internal LOC_EditMethodsBase()
	{
	}

	/// <summary>
	/// Each check takes the message sink first, followed by the fields it inspects.
	/// </summary>
	public abstract void LOC_PullList_Check_Blank(IMessages messages,
		IFieldEdit PullListID,
		IFieldEdit Location,
		IFieldEdit PullDate);

	public abstract void LOC_Loan_Check_Blank(IMessages messages,
		IFieldEdit Location);

	public abstract void LOC_MassMove_Check_Blank(IMessages messages,
		IFieldEdit Location,
		IFieldEdit NewPermLocation);

	public abstract void LOC_Requestion_Check_Blank(IMessages messages,
		IFieldEdit Location,
		IFieldEdit RequestDate);
}
