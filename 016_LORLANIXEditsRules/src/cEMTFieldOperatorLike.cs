using System;
using System.Text.RegularExpressions;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Class that evaluates the "Like" operator
	/// </summary>
	public class cEMTFieldOperatorLike : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the "Like" Condition.
		/// </summary>
		public cEMTFieldOperatorLike()
		{
		}



		/// <summary>
		/// Executes the condition, or set of conditions.
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			foreach (IFieldConditionValue fieldValue in condition.MainFieldValues)
			{
				if (fieldValue.Value.Length > 0)
				{
					foreach (IFieldConditionValue conditionFieldValue in condition.FieldConditionValues)
					{
						// Condition values are wildcard patterns: ? matches one character and *
						// any run, case-insensitive, and unanchored, so "a*" matches "bab".
						Regex regexObj = new Regex(Regex.Escape(conditionFieldValue.Value).Replace("\\?", ".").Replace("\\*", ".*"), RegexOptions.IgnoreCase | RegexOptions.Compiled);
						if (regexObj.IsMatch(fieldValue.Value.ToString()))
							return true;
					}
				}
			}

			return false;
		}
	}
}
