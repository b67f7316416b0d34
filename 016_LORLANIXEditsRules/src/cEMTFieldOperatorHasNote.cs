using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// True when any note attached to the record is non-empty; no notes gives false.
	/// </summary>
	public class cEMTFieldOperatorHasNote : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the "Has Note" Condition.
		/// </summary>
		public cEMTFieldOperatorHasNote()
		{
		}



		/// <summary>
		/// Executes the condition, or set of conditions.
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			foreach (INote fieldValue in condition.ConditionRecordNotes)
				if (fieldValue.Note.Length > 0)
					return true;

			return false;
		}
	}
}
