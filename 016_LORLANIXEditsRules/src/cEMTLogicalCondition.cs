/*
 * Holds one node of a rule's condition tree: field conditions and nested logical conditions
 * combined by the And or Or operator chosen at construction. Validate hands the node to that
 * operator, which evaluates the children. ContainsField and EngineFieldEdits walk both child
 * collections recursively. Dispose disposes the child collections and drops the references.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class cEMTLogicalCondition : ILogicalCondition, IDisposable
	{
		/// <summary>
		/// Makes Dispose idempotent; a second call returns at once.
		/// </summary>
		private bool disposed;


		public cEMTLogicalCondition(IModule module, long key, string ruleName, int multiplIndex, eEMTLogicalConditionOperator ruleOperator)
		{
			Module = module;
			Key = key;
			// For example, key 42 gives "K42". cEMTLogicalConditions.Include uses this as its
			// dictionary key and ignores a second condition with the same KeyCode.
			KeyCode = "K" + key.ToString();
			EditName = ruleName;
			MultipleIndex = multiplIndex;

			// This is null for an operator value the factory does not map, and Validate would then
			// throw.
			LogicalConditionOperator = cEMTLogicalOperatorFactory.Create(module, ruleOperator);

			FieldConditions = new cEMTFieldConditions();
			LogicalConditions = new cEMTLogicalConditions();
		}


		#region Destructors
		~cEMTLogicalCondition()
		{
			Dispose(false);
		}

		#endregion


		#region Properties

		private IModule Module { get; set; }

		public long Key { get; private set; }

		public string KeyCode { get; private set; }

		public string EditName { get; private set; }

		/// <summary>
		/// A value above 0 makes the operators try each occurrence of that field group, unless they
		/// are already evaluating a given occurrence.
		/// </summary>
		public int MultipleIndex { get; private set; }

		public ILogicalConditionOperator LogicalConditionOperator { get; private set; } = null;

		public IFieldConditions FieldConditions { get; set; } = null;

		public ILogicalConditions LogicalConditions { get; set; } = null;
		
		#endregion


		#region Public Members

		public bool Validate(bool isMultiple, int occurrence)
		{
			return LogicalConditionOperator.Execute(this, isMultiple, occurrence);
		}

		/// <summary>
		/// This is true if any field condition or nested logical condition at any depth reports the
		/// field.
		/// </summary>
		public bool ContainsField(string fieldKey)
		{
			if (FieldConditions != null)
				foreach (IFieldCondition condition in FieldConditions)
					if (condition.ContainsField(fieldKey))
						return true;

			if (LogicalConditions != null)
				foreach (ILogicalCondition condition in LogicalConditions)
					if (condition.ContainsField(fieldKey))
						return true;

			return false;
		}

		public IEngineFieldEdits EngineFieldEdits()
		{
			// Edits from every child at any depth are merged into a new collection on each call.
			IEngineFieldEdits fieldEdits = new cEMTFieldEdits();

			// Include Field Conditions
			if (FieldConditions != null)
				foreach (IFieldCondition condition in FieldConditions)
					foreach (IFieldEdit fieldEdit in condition.EngineFieldEdits())
						fieldEdits.Include(fieldEdit);

			// Include Logical Conditions
			if (LogicalConditions != null)
				foreach (ILogicalCondition condition in LogicalConditions)
					foreach (IFieldEdit fieldEdit in condition.EngineFieldEdits())
						fieldEdits.Include(fieldEdit);

			return fieldEdits;
		}

		#endregion


		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
				return;

			// A call from the finalizer passes false and only sets the flag, leaving the child
			// objects alone.
			if (disposing)
			{
				this.Module = null;
				this.LogicalConditionOperator = null;

				if (this.FieldConditions != null)
				{
					this.FieldConditions.Dispose();
					this.FieldConditions = null;
				}

				if (this.LogicalConditions != null)
				{
					this.LogicalConditions.Dispose();
					this.LogicalConditions = null;
				}
			}

			disposed = true;
		}

		#endregion
	}
}
