using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The rule set of one field (or, built without a field, of the whole module). It runs the
    /// field's functions, states and edits, built lazily by the module's factories, plus the
    /// customer (EMT) edits of the catalog that refer to the field.
    /// The module-level rule set hands each call on to the rule set of every field.
    /// </summary>
    public class cRuleSet : IRuleSet
    {
        private IFunctionsFactory functionsFactory;
        private IStatesFactory statesFactory;
        private IStatesFactory statesHoldFactory;
        private IEditsFactory editsFactory;
        private IEditsFactory editsHoldFactory;
        private IFunctions functions;
        private IStates states;
        private IStates statesHold;
        private IEdits edits;
        private IEdits editsHold;
        private bool built;
        private bool disposed;

        public cRuleSet(IModule module, IEngineEditCatalog engineEditCatalog)
            : this(module, null, null, null, null, null, engineEditCatalog, null)
        {
        }

        public cRuleSet(IModule module, IFunctionsFactory functionsFactory, IStatesFactory statesFactory, IStatesFactory statesHoldFactory,
                        IEditsFactory editsFactory, IEditsFactory editsHoldFactory, IEngineEditCatalog engineEditCatalog, IField field)
        {
            Module = module;
            Field = field;
            EngineEditCatalog = engineEditCatalog;
            this.functionsFactory = functionsFactory;
            this.statesFactory = statesFactory;
            this.statesHoldFactory = statesHoldFactory;
            this.editsFactory = editsFactory;
            this.editsHoldFactory = editsHoldFactory;
        }

        public IModule Module { get; private set; }
        public IField Field { get; private set; }
        public IEngineEditCatalog EngineEditCatalog { get; private set; }

        public string RuleKey => Field?.FieldDetail?.FieldKey ?? string.Empty;

        public void Validate(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, int occurrenceNumber, bool allowDisableClearValue)
        {
            if (Field == null)
            {
                if (Module?.Fields == null) { return; }
                foreach (IField field in Module.Fields)
                    field.RuleSet?.Validate(messages, verifyLevel, editLibrary, occurrenceNumber, allowDisableClearValue);
                return;
            }

            Build();
            foreach (int occurrence in Occurrences(occurrenceNumber))
            {
                ApplyStates(states, occurrence, allowDisableClearValue);
                ApplyStates(statesHold, occurrence, allowDisableClearValue);

                if (editLibrary != eEditLibrary.Custom)
                {
                    edits?.Validate(occurrence, messages);
                    editsHold?.Validate(occurrence, messages);
                }

                if (editLibrary != eEditLibrary.System && EngineEditCatalog != null)
                {
                    IEnumerable engineEdits = EngineEditCatalog.EditByFieldList(RuleKey);
                    if (engineEdits == null) { continue; }
                    foreach (IEngineEdit engineEdit in engineEdits)
                        engineEdit.Validate(occurrence, messages);
                }
            }
        }

        public void Functions(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            if (Field == null)
            {
                if (Module?.Fields == null) { return; }
                foreach (IField field in Module.Fields)
                    field.RuleSet?.Functions(occurrenceNumber, verifyLevel);
                return;
            }

            Build();
            // Occurrence 0 (the record's load) is handed on as it is: the functions that act on one occurrence skip it, so a
            // loaded record keeps what was saved (an intervention's attributes are cleared only when its code is typed).
            functions?.Execute(occurrenceNumber, verifyLevel);
        }

        /// <summary>
        /// Occurrence 0 means every occurrence the field holds.
        /// </summary>
        private IEnumerable<int> Occurrences(int occurrenceNumber)
        {
            if (occurrenceNumber > 0 || Field.FieldElements == null)
            {
                yield return occurrenceNumber;
                yield break;
            }
            foreach (IFieldElement element in Field.FieldElements)
                yield return element.OccurrenceNumber;
        }

        private void ApplyStates(IStates stateSet, int occurrenceNumber, bool allowDisableClearValue)
        {
            if (stateSet == null) { return; }
            foreach (IStateResult result in stateSet.Validate(occurrenceNumber))
            {
                IFieldElement element = Module.GetFieldElement(result.FieldKey, result.OccurrenceNumber);
                if (element == null) { continue; }
                element.FieldEnabled = result.FieldEnabled;
                element.FieldStatus = result.FieldStatus;
                if (result.ClearValue && allowDisableClearValue)
                    element.ClearValue();
            }
        }

        private void Build()
        {
            if (built) { return; }
            built = true;
            string fieldKey = RuleKey;
            functions = functionsFactory?.Create(fieldKey);
            states = statesFactory?.Create(fieldKey);
            statesHold = statesHoldFactory?.Create(fieldKey);
            edits = editsFactory?.Create(fieldKey);
            editsHold = editsHoldFactory?.Create(fieldKey);
        }

        public void Dispose()
        {
            if (disposed) { return; }
            functions?.Dispose();
            states?.Dispose();
            statesHold?.Dispose();
            edits?.Dispose();
            editsHold?.Dispose();
            Module = null;
            Field = null;
            disposed = true;
        }
    }
}
