/*
 * Groups field conditions and nested logical conditions under one logical operator, forming a tree
 * whose nodes that operator judges. Validate passes the node itself, with the multiple flag and
 * occurrence, to the operator built by cLogicalOperatorFactory, which decides how the children
 * combine. EngineFieldEdits walks the same tree to collect the first-occurrence edits of the
 * fields the children name. Dispose tears down the two child collections.
 */
namespace LORLANIX.EditsRules
{
    using System;
    using LORLANIX.ClassInterfaces;
    using System.Windows.Forms;

    public class cLogicalCondition : ILogicalCondition
    {
        private bool disposed;
        public cLogicalCondition(IModule module, long key, string ruleName, int multiplIndex, eLogicalConditionOperator ruleOperator)
        {
            Module = module;
            Key = key;
            // KeyCode follows the same "K" plus key form as field conditions, so key 7 gives "K7",
            // and it keys this node's entry in cLogicalConditions.
            KeyCode = "K" + key.ToString();
            EditName = ruleName;
            MultipleIndex = multiplIndex;
            // Execute later receives this node, which gives the operator access to FieldConditions
            // and LogicalConditions.
            LogicalConditionOperator = cLogicalOperatorFactory.Create(module, ruleOperator);
            // Both child collections start empty and have public setters, so callers fill or
            // replace them after construction.
            FieldConditions = new cFieldConditions();
            LogicalConditions = new cLogicalConditions();
        }

        ~cLogicalCondition()
        {
            Dispose(false);
        }

        private IModule Module
        {
            get;
            set;
        }

        #region ILogicalCondition Members

        public long Key
        {
            get; private set;
        }

        public string KeyCode
        {
            get; private set;
        }

        public string EditName
        {
            get; private set;
        }
        public int MultipleIndex
        {
            get; private set;
        }

        public ILogicalConditionOperator LogicalConditionOperator
        {
            get; private set;
        }

        public IFieldConditions FieldConditions
        {
            get; set;
        }

        public ILogicalConditions LogicalConditions
        {
            get; set;
        }
        /// <summary>
        /// The result comes entirely from the operator; this node adds no logic of its own.
        /// </summary>
        public bool Validate(bool isMultiple, int occurrence)
        {
            if (LogicalConditionOperator.Execute(this, isMultiple, occurrence))
                return true;
            else
                return false;
        }

        public bool ContainsField(string fieldKey)
        {
            return cCheckContainsField.Execute(this, fieldKey);
        }

        /// <summary>
        /// Recursing through nested conditions gathers edits from the whole subtree. The null
        /// checks cover collections cleared by Dispose or set to null by a caller.
        /// </summary>
        public IEngineFieldEdits EngineFieldEdits()
        {
            IEngineFieldEdits edits = new cEngineFieldEdits();
            if (FieldConditions != null) {

                foreach (IFieldCondition fieldCondition in FieldConditions)
                {
                    foreach (IFieldEdit edit in fieldCondition.EngineFieldEdits())
                    {
                        edits.Include(edit);
                    }
                }
            }

            if (LogicalConditions != null)
            {
                foreach (ILogicalCondition logicalCondition in LogicalConditions)
                {
                    foreach (IFieldEdit edit in logicalCondition.EngineFieldEdits())
                    {
                        edits.Include(edit);
                    }
                }
            }
            return edits;
        }
        #endregion 
                /// <summary>
        ///  Dispose all objects
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposing the child collections only empties them; those collections do not dispose the
        /// child conditions themselves. The disposed flag makes a second call a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;
            if (disposing)
            {
                Module = null;
                LogicalConditionOperator = null;
                if (FieldConditions != null) {
                    FieldConditions.Dispose();
                    FieldConditions = null;
                }
                if (LogicalConditions != null) {
                    LogicalConditions.Dispose();
                    LogicalConditions = null;
                }
            }
            disposed = true;
        }
    }
    
}
