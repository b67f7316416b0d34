/*
 * Loads the engine edits for one module through the data access layer and keeps them in a
 * dictionary keyed by message key, along with the field and logical conditions those edits test.
 * The constructor runs Build once. For a non-abstract module with one of six record IDs, Build
 * fetches the conditions, attaches value lists and child conditions to them, and only then creates
 * the edits. Each edit is given the catalog itself, so it can look up conditions through
 * GetFieldCondition and GetLogicalCondition. Callers enumerate all edits, or only the edits that
 * touch one field, and call Dispose to release the conditions and the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using LORLANIX.ClassInterfaces;

using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Dictionary of EngineEdit objects.
    /// </summary>
    ///
    public class cEngineEditCatalog : IEngineEditCatalog
    {
        /// <summary>
        /// Set by the first Dispose call so that later calls do nothing.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Keyed by each edit's MessageKey. Only BuildEdits fills it, so it stays empty for modules
        /// that Build skips.
        /// </summary>
        private Dictionary<string, IEngineEdit> dictionary;

        /// <summary>
        /// Constructs the catalog.
        /// </summary>
        /// <param name="module"></param>
        public cEngineEditCatalog(IModule module)
        {
            this.Module = module;
            this.dictionary = new Dictionary<string, IEngineEdit>();
            this.FieldConditions = new cFieldConditions();
            this.LogicalConditions = new cLogicalConditions();
            // Both condition collections must exist before Build, because every build and link
            // step writes into them. Build is the only place the catalog is filled, so the catalog
            // is complete when the constructor returns.
            Build();
        }

        /// <summary>
        /// For automatic disposal.
        /// </summary>
        ~cEngineEditCatalog()
        {
            // The finalizer passes false, so only the disposed flag changes and the other managed
            // objects are left alone.
            Dispose(false);
        }

        /// <summary>
        /// Gets the underlying module.
        /// </summary>
        /// <value>The module.</value>
        private IModule Module { get; set; }

        /// <summary>
        /// Gets the field conditions.
        /// </summary>
        /// <value>The field conditions.</value>
        private IFieldConditions FieldConditions { get; set; }

        /// <summary>
        /// Gets the logical conditions.
        /// </summary>
        /// <value>The logical conditions.</value>
        private ILogicalConditions LogicalConditions { get; set; }

        #region IEnumerable<IEngineEdit> Members

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerator<IEngineEdit> GetEnumerator()
        {

            // Lazily yields each edit in dictionary order. Nothing runs until the caller starts
            // iterating.
            foreach (KeyValuePair<string, IEngineEdit> kvp in this.dictionary)
            {
                yield return kvp.Value;
            }
        }

        /// <summary>
        /// Returns all engine edits for specified field.
        /// </summary>
        /// <param name="fieldKey">The field key.</param>
        /// <returns></returns>
        public System.Collections.IEnumerable EditByFieldList(string fieldKey)
        {
            // Scans every edit and yields the ones whose ContainsField reports the key. The cost
            // grows with the total number of edits, not with the number of matches.
            foreach (KeyValuePair<string, IEngineEdit> kvp in this.dictionary)
            {
                if (kvp.Value.ContainsField(fieldKey))
                {
                    yield return kvp.Value;
                }
            }

        }
        #endregion
        /// <summary>
        /// Gets the field condition.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public IFieldCondition GetFieldCondition(string key)
        {
            IFieldCondition condition = null;

            // FieldConditions is null after Dispose; in that case null is returned instead of
            // indexing.
            if (this.FieldConditions != null)
            {
                condition = this.FieldConditions[key];
            }
            return condition;
        }

        /// <summary>
        /// Gets the logical condition.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public ILogicalCondition GetLogicalCondition(string key)
        {
            ILogicalCondition condition = null;

            // LogicalConditions is null after Dispose; in that case null is returned instead of
            // indexing.
            if (this.LogicalConditions != null)
            {
                condition = this.LogicalConditions[key];
            }
            return condition;
        }

        /// <summary>
        /// Builds the object using a module object.
        /// </summary>
        private void Build()
        {
            // Exclude Abstract 
            if (this.Module.ModuleOwner != eModuleOwner.Abstract)
            {
                // Only these six record modules get edits. Any other module ID leaves the
                // dictionary and both condition collections empty.
                switch (Module.ModuleElement.ModuleID)
                {
                    case eModuleID.RecordStart:
                    case eModuleID.RecordDiagnostic:
                    case eModuleID.RecordLocationCoder:
                    case eModuleID.RecordIntervention:
                    case eModuleID.RecordCoding:
                    case eModuleID.RecordProcedure:
                        // The order matters. Values and child links can only attach to conditions
                        // that already exist. LinkFieldConditions looks field conditions up by
                        // key. LinkLogicalConditions needs every logical condition built first so
                        // that nesting can refer to any of them. Edits are created last, against
                        // the finished conditions.
                        BuildFieldConditions();
                        BuildLogicalConditions();
                        LinkFieldValues();
                        LinkFieldConditions();
                        LinkLogicalConditions();
                        BuildEdits();
                        break;
                }
            }
        }

        /// <summary>
        /// Build all FieldCondition objects with label and operator.
        /// </summary>
        private void BuildFieldConditions()
        {
            // Each row of the first table becomes one field condition. The DataSet is disposed
            // when the using block ends.
            using (DataSet ds = cFetchFieldConditions.Execute(this.Module.ModuleElement.ModuleID))
            {
                // No data, or an empty first table, leaves FieldConditions empty, which also makes
                // LinkFieldValues return early.
                if (ds == null || ds.Tables[0].Rows.Count == 0) return;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Numeric columns go through the ParseLong and ParseInteger helpers. Operator
                    // and occurrence types go through the helpers below, which supply Equal and
                    // First as ParseEnum defaults.
                    IFieldCondition condition = new cFieldCondition(
                        this.Module,
                        cCommonMethods.ParseLong(dr["RecordID"].ToString()),
                        dr["EditName"].ToString(),
                        this.GetFieldConditionOperator(dr["OperatorType"].ToString()),
                        dr["Field1"].ToString(),
                        this.GetOccurrenceType(dr["OccType1"].ToString()),
                        cCommonMethods.ParseInteger(dr["Occurrence1"].ToString()),
                        dr["Field2"].ToString(),
                        this.GetOccurrenceType(dr["OccType2"].ToString()),
                        cCommonMethods.ParseInteger(dr["Occurrence2"].ToString()),
                        dr["BetweenFrom"].ToString(),
                        dr["BetweenTo"].ToString());
                    this.FieldConditions.Include(condition);
                }
            }
        }

        /// <summary>
        /// Build all LogicalCondition objects with label and operator.
        /// </summary>
        private void BuildLogicalConditions()
        {
            using (DataSet ds = cFetchLogicalConditions.Execute(Module.ModuleElement.ModuleID))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) return;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // MultipleIndex and OperatorType come from the row. Child field and logical
                    // conditions are attached later by the two Link methods.
                    ILogicalCondition condition = new cLogicalCondition(
                        this.Module,
                        cCommonMethods.ParseLong(dr["RecordID"].ToString()),
                        dr["EditName"].ToString(),
                        cCommonMethods.ParseInteger(dr["MultipleIndex"].ToString()),
                        GetLogicalConditionOperator(dr["OperatorType"].ToString()));
                    this.LogicalConditions.Include(condition);
                }
            }
        }

        /// <summary>
        /// Links all FieldValue objects to child object (FieldConditionValue).
        /// </summary>
        private void LinkFieldValues()
        {
            // Without field conditions there is nothing to attach values to, so the query is not
            // run.
            if (this.FieldConditions == null || this.FieldConditions.Count == 0) return;

            DataSet dataSet = cFetchFieldConditionValues.Execute(this.Module.ModuleElement.ModuleID);

            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) return;

            using (dataSet)
            {

                //Go through all field conditions
                foreach (cFieldCondition condition in this.FieldConditions)
                {
                    //Select all rows with key
                    string filter = "";
                    if (condition.FieldKey2.Length <= 0)
                    {// Valuelist only applies to left hand field
                        filter = "";
                    }

                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        filter = "RecordID = " + condition.Key.ToString();
                    }

                    // Picks the value rows whose RecordID equals this condition's Key, ordered by
                    // RecordID. A condition with no matching row keeps an empty value list.
                    DataRow[] foundRows = dataSet.Tables[0].Select(filter, "RecordID", DataViewRowState.CurrentRows);

                    if (foundRows.Length == 0)
                    {
                        continue;
                    }

                    //Add matching values to field condition
                    foreach (DataRow dr in foundRows)
                    {
                        // Each FieldValue is kept as text, one entry per matching row.
                        IFieldConditionValue value = new cFieldConditionValue(dr["FieldValue"].ToString());
                        condition.FieldConditionValues.Include(value);
                    }

                }
            }
        }

        /// <summary>
        /// Links all FieldConditions objects to child object (LogicalCondition).
        /// </summary>
        private void LinkFieldConditions()
        {
            // Runs only when logical conditions exist, because the fetched rows are attached to
            // them.
            if (this.LogicalConditions == null || this.LogicalConditions.Count == 0) return;

            DataSet dataSet = cFetchEngineRuleField.Execute(this.Module.ModuleElement.ModuleID);

            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) return;

            using (dataSet)
            {
                //Go through all logical conditions
                foreach (cLogicalCondition condition in this.LogicalConditions)
                {
                    //Select all rows with key
                    string filter = "";

                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        filter = "RecordID = " + condition.Key.ToString();
                    }

                    //Add matching field conditions to logical condition
                    DataRow[] foundRows = dataSet.Tables[0].Select(filter, "RecordID", DataViewRowState.CurrentRows);
                    // Each row's RuleID names a field condition whose key is K followed by the
                    // parsed number; for example, RuleID 42 looks up K42. This lookup relies on
                    // BuildFieldConditions having already run.
                    foreach (DataRow dr in foundRows)
                    {
                        condition.FieldConditions.Include(
                            FieldConditions["K" + cCommonMethods.ParseLong(dr["RuleID"].ToString()).ToString()]);
                    }

                }
            }
        }

        /// <summary>
        /// Links all LogicalConditions objects to child object (LogicalCondition).
        /// </summary>
        private void LinkLogicalConditions()
        {
            // Runs only when logical conditions exist, because nested conditions are attached to
            // them.
            if (this.LogicalConditions == null || this.LogicalConditions.Count == 0) return;

            DataSet dataSet = cFetchEngineRuleLogical.Execute(this.Module.ModuleElement.ModuleID);

            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) return;

            using (dataSet)
            {
                //Go through all logical conditions
                foreach (ILogicalCondition condition in this.LogicalConditions)
                {
                    //Select all rows with key
                    string filter = "";

                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        filter = "RecordID = " + condition.Key.ToString();
                    }

                    //Add matching logical conditions to logical condition
                    DataRow[] foundRows = dataSet.Tables[0].Select(filter, "RecordID", DataViewRowState.CurrentRows);

                    // Here RuleID names another logical condition by the same K-prefixed key, so
                    // logical conditions can contain logical conditions. This is why every logical
                    // condition is built before this step.
                    foreach (DataRow dr in foundRows)
                    {
                        condition.LogicalConditions.Include(
                            LogicalConditions["K" + cCommonMethods.ParseLong(dr["RuleID"].ToString()).ToString()]);
                    }

                }
            }

        }

        /// <summary>
        /// Builds all Edit objects; linking all conditions.
        /// </summary>
        private void BuildEdits()
        {
            DataSet ds = cFetchEngineEdits.Execute(Module.ModuleElement.ModuleID);

            if (ds == null || ds.Tables[0].Rows.Count == 0) return;

            using (ds)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // ValidFrom and ValidTo may be database nulls, which become null strings.
                    // Otherwise the DateTime is written in yyyy-MM-dd form.
                    string validFrom = null;
                    if (dr["ValidFrom"] != DBNull.Value)
                    {
                        validFrom = ((DateTime)dr["ValidFrom"]).ToString("yyyy-MM-dd");
                    }

                    string validTo = null;
                    if (dr["ValidTo"] != DBNull.Value)
                    {
                        validTo = ((DateTime)dr["ValidTo"]).ToString("yyyy-MM-dd");
                    }

                    // The edit receives this catalog along with its RuleType and RuleID, which
                    // gives it access to GetFieldCondition and GetLogicalCondition.
                    IEngineEdit engineEdit = new cEngineEdit(
                        this.Module,
                        this,
                        cCommonMethods.ParseLong(dr["RecordID"].ToString()),
                        dr["EditName"].ToString(),
                        this.GetMessageType(dr["EditType"].ToString()),
                        dr["MessageText"].ToString(),
                        cCommonMethods.ParseInteger(dr["RuleType"].ToString()),
                        cCommonMethods.ParseInteger(dr["RuleID"].ToString()),
                        validFrom,
                        validTo);
                    // Dictionary.Add throws ArgumentException if two rows produce the same
                    // MessageKey, so message keys must be unique within one module.
                    this.dictionary.Add(engineEdit.MessageKey, engineEdit);
                }
            }
        }

        /// <summary>
        /// Gets the message type.
        /// </summary>
        /// <param name="messageType">Type of the message.</param>
        /// <returns></returns>
        private eMessageType GetMessageType(string messageType)
        {
            // Maps the EditType code to a severity. "673" and any unlisted code fall through to
            // WarningOnly.
            switch (messageType)
            {
                case "670":
                    return eMessageType.ErrorFatal;
                case "671":
                    return eMessageType.ErrorInvalid;
                case "672":
                    return eMessageType.WarningBypass;
                case "673":
                default:
                    return eMessageType.WarningOnly;
            }
        }

        /// <summary>
        /// Gets the field condition operator.
        /// </summary>
        /// <param name="operatorType">Type of the operator.</param>
        /// <returns></returns>
        private eFieldConditionOperator GetFieldConditionOperator(string operatorType)
        {
            // Equal is passed as ParseEnum's default.
            return cCommonMethods.ParseEnum<eFieldConditionOperator>(operatorType, eFieldConditionOperator.Equal);
        }

        /// <summary>
        /// Gets the logical condition operator.
        /// </summary>
        /// <param name="operatorType">Type of the operator.</param>
        /// <returns></returns>
        private eLogicalConditionOperator GetLogicalConditionOperator(string operatorType)
        {
            // And is passed as ParseEnum's default.
            return cCommonMethods.ParseEnum<eLogicalConditionOperator>(operatorType, eLogicalConditionOperator.And);
        }

        /// <summary>
        /// Gets the occurrence type.
        /// </summary>
        /// <param name="occurrenceType">Type of the occurrence.</param>
        /// <returns></returns>
        private eOccurrenceType GetOccurrenceType(string occurrenceType)
        {
            // First is passed as ParseEnum's default.
            return cCommonMethods.ParseEnum<eOccurrenceType>(occurrenceType, eOccurrenceType.First);
        }

        #region IEnumerable Members

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator delegates to the generic iterator, so both yield the same
            // edits.
            return this.GetEnumerator();
        }

        #endregion

        #region IDispose Members

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            // Passing true releases the managed references. SuppressFinalize then stops the
            // finalizer from running Dispose(false) again.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose pattern.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected virtual void Dispose(bool disposing)
        {
            // This guard makes repeated Dispose calls do nothing.
            if (!this.disposed)
            {
                // Managed references are released only on an explicit Dispose. The finalizer path
                // skips them.
                if (disposing)
                {//CleanUp
                    this.Module = null;

                    // The condition collections are disposed through IDisposable and then nulled.
                    // After this, GetFieldCondition and GetLogicalCondition return null.
                    if (this.FieldConditions != null)
                    {
                        ((IDisposable)this.FieldConditions).Dispose();
                        this.FieldConditions = null;
                    }

                    if (this.LogicalConditions != null)
                    {
                        ((IDisposable)this.LogicalConditions).Dispose();
                        this.LogicalConditions = null;
                    }
                    if (this.dictionary != null)
                    {
                        // After this, GetEnumerator and EditByFieldList have no dictionary to read
                        // from.
                        this.dictionary.Clear();
                        this.dictionary = null;
                    }
                }
            }
            // Set on both the disposing and finalizer paths, so cleanup never runs twice.
            this.disposed = true;
        }
        #endregion
    }
}
