/*
 * Implements OR for a logical condition: the node passes when any field condition or nested
 * logical condition validates. When no occurrence is supplied and the node has a MultipleIndex,
 * each occurrence of that field group is tried in turn, and the first occurrence where some child
 * passes makes the node pass.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class cEMTLogicalOperatorOr : ILogicalConditionOperator
	{
		/// <summary>
		/// Constructor for the EMT Logical Operator "OR"
		/// </summary>
		public cEMTLogicalOperatorOr(IModule module)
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
			// The caller is already evaluating a specific occurrence, so that occurrence is
			// checked on its own.
			if (isMultiple)
				return ExecuteCondition(condition, true, occurrence);

			if (condition.MultipleIndex > 0)
				return ExecuteMultiple(condition);

			return ExecuteCondition(condition, isMultiple, occurrence);
		}

		private bool ExecuteMultiple(ILogicalCondition condition)
		{
			// Occurrences are numbered from 1. For example, a count of 2 tries 1, then 2. A count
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
					if (fieldCondition.Validate(isMultiple, occurrence))
						return true;

			// Logical Conditions
			if (condition.LogicalConditions != null)
				foreach (ILogicalCondition logicalCondition in condition.LogicalConditions)
					if (logicalCondition.Validate(isMultiple, occurrence))
						return true;

			// A node with no children, or with both collections null, fails.
			return false;
		}
	}
}
