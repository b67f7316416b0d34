/*
 * Implements AND for a logical condition: the node passes only when every field condition and
 * nested logical condition validates. When no occurrence is supplied and the node has a
 * MultipleIndex, the check is repeated for each occurrence of that field group, and the node
 * passes if all children pass for at least one occurrence.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class cEMTLogicalOperatorAnd : ILogicalConditionOperator
	{
		public cEMTLogicalOperatorAnd(IModule module)
		{
			Module = module;
		}



		private IModule Module { get; set; }


		/// <summary>
		/// Executes the condition operator.
		/// </summary>
		/// <returns>true, if the condition is satified.</returns>
		public bool Execute(ILogicalCondition condition, bool isMultiple, int occurrence)
		{
			// The caller is already evaluating a specific occurrence, so that occurrence is used
			// instead of iterating.
			if (isMultiple)
				return ExecuteCondition(condition, true, occurrence);

			if (condition.MultipleIndex > 0)
				return ExecuteMultiple(condition);

			return ExecuteCondition(condition, isMultiple, occurrence);
		}

		private bool ExecuteMultiple(ILogicalCondition condition)
		{
			// Occurrences are numbered from 1. For example, a count of 3 tries 1, 2 and 3. A count
			// of 0 makes the result false.
			int fieldGroupOccurrences = Module.Fields.GetFieldGroupMultiple(condition.MultipleIndex).GetOccurrenceCount();
			for (int occurrenceIndex = 1; occurrenceIndex <= fieldGroupOccurrences; occurrenceIndex++)
				if (ExecuteCondition(condition, true, occurrenceIndex))
					return true;

			return false;
		}

		private bool ExecuteCondition(ILogicalCondition condition, bool isMultiple, int occurrence)
		{
			// Field Conditions
			if (condition.FieldConditions != null)
				foreach (IFieldCondition fieldCondition in condition.FieldConditions)
					if (!fieldCondition.Validate(isMultiple, occurrence))
						return false;

			// Logical Conditions
			if (condition.LogicalConditions != null)
				foreach (ILogicalCondition logicalCondition in condition.LogicalConditions)
					if (!logicalCondition.Validate(isMultiple, occurrence))
						return false;

			// A node with no children, or with both collections null, passes.
			return true;
		}
	}
}
