using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// NoteValue may list several search terms separated by semicolons; any term found in any note
	/// satisfies the condition.
	/// </summary>
	public class cEMTFieldOperatorHasNoteValue : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the "HasNoteValue" Condition.
		/// </summary>
		public cEMTFieldOperatorHasNoteValue()
		{
		}

		/// <summary>
		/// Executes the condition, or set of conditions.
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			// Without a semicolon the whole value is searched untrimmed; split terms are trimmed,
			// so "a; b" searches "a" and "b".
			if (cCommonMethods.InStr(condition.NoteValue, ";") == 0)
			{
				string Values = condition.NoteValue;
				return CheckValue(condition, Values);
			}
			else
			{
				foreach (string Values in condition.NoteValue.Split(';'))
				{
					if (CheckValue(condition, Values.Trim()))
						return true;
				}
			}

			return false;
		}


		/// <summary>
		/// Relies on InStr returning a position above zero when found.
		/// </summary>
		private bool CheckValue(IFieldCondition condition, string search)
		{
			foreach (INote fieldValue in condition.ConditionRecordNotes)
				if (cCommonMethods.InStr(fieldValue.Note, search) > 0)
					return true;

			return false;
		}
	}
}
