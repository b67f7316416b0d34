namespace LORLANIX.EditsRules;

using System;
using System.Data;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

/// <summary>
/// Represents the catalog of all fully constructed EMT edits that are applicable to the specified module.
/// </summary>
public class cEMTCatalog : IEngineEditCatalog
{
    /// <summary>
    /// The Module
    /// </summary>
    private IModule Module { get; set; }

    /// <summary>
    /// The Field Conditions
    /// </summary>
    private IFieldConditions FieldConditions { get; set; }

    /// <summary>
    /// The Logical Conditions
    /// </summary>
    private ILogicalConditions LogicalConditions { get; set; }

    /// <summary>
    /// The Catalog of Edits
    /// </summary>
    private Dictionary<long, IEngineEdit> dictionary;

    /// <summary>
    /// Flag to detect redundant calls when disposing
    /// </summary>
    private bool disposed = false;

    /// <summary>
    /// Builds all of the edits that are supported by the engine
    /// </summary>
    public cEMTCatalog(IModule module)
    {
        // The catalog is built entirely in the constructor, so every database fetch runs before
        // the instance is returned; a module that fails the Build filter yields an empty catalog
        // rather than an error.
        Module = module;
        dictionary = new Dictionary<long, IEngineEdit>();
        FieldConditions = new cEMTFieldConditions();
        LogicalConditions = new cEMTLogicalConditions();

        // Build the catalog of edits
        Build();
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="cEMTCatalog" /> class.
    /// </summary>
    ~cEMTCatalog()
    {
        Dispose(false);
    }

    /// <summary>
    /// Return an enumerator
    /// </summary>
    public IEnumerator<IEngineEdit> GetEnumerator()
    {
        foreach (var pair in dictionary)
            yield return pair.Value;
    }

    /// <summary>
    /// Gets a selection of edits that are associated with a given field.
    /// </summary>
    public System.Collections.IEnumerable EditByFieldList(string fieldKey)
    {
        foreach (var pair in dictionary)
        {
            if (pair.Value.ContainsField(fieldKey))
                yield return pair.Value;
        }     
    }

    /// <summary>
    /// Gets the specified IFieldCondition.
    /// </summary>
    /// <param name="key">The key.</param>
    public IFieldCondition GetFieldCondition(string key)
    {
        return FieldConditions?[key];
    }

    /// <summary>
    /// Gets the specified ILogicalCondition.
    /// </summary>
    /// <param name="key">The key.</param>
    public ILogicalCondition GetLogicalCondition(string key)
    {
        return LogicalConditions?[key];
    }

    /// <summary>
    /// Builds all of the logical edits in the catalog for the specified module.
    /// </summary>
    private void Build()
    {
        // Only non-ED modules whose ID is EMT, EMT_PROFILE, MED_PROFILE or falls in the enum range
        // CASE_ABSTRACT through VITALS_PROFILE get edits; the range test depends on the numeric
        // order of eModuleID, so inserting enum members inside that span changes which modules
        // qualify.
        if (Module.ModuleOwner != eModuleOwner.ED && (Module.ModuleElement.ModuleID is eModuleID.EMT or eModuleID.EMT_PROFILE or
                                       eModuleID.MED_PROFILE or
                                       (>= eModuleID.CASE_ABSTRACT and <= eModuleID.VITALS_PROFILE)))
        {
            // Order matters: conditions must exist before values and links are attached to them by
            // key, and edits must exist before their regional and hospital links are added,
            // because each link step looks objects up and silently skips rows whose owner is
            // missing.
            BuildFieldConditions();
            BuildLogicalConditions();
            LinkFieldValues();
            LinkFieldConditions();
            LinkLogicalConditions();
            BuildEdits();
            LinkEditRegionalLinks();
            LinkEditHospitalLinks();
        }
    }

    /// <summary>
    /// Build all of the FieldConditions for the given module
    /// </summary>
    private void BuildFieldConditions()
    {
        using (DataSet ds = cEMTFetchFieldConditions.Execute(Module.ModuleElement.ModuleID))
        {
            // Tables[0] is read without checking the table count, so a DataSet with no tables
            // throws here instead of returning.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Unparseable operator or occurrence text falls back to Equal and First rather
                // than failing, so a bad row still produces a condition.
                IFieldCondition condition = new cEMTFieldCondition(Module,
                                                                   cCommonMethods.ParseLong(row["RecordID"].ToString()),
                                                                   row["EditName"].ToString(),
                                                                   cCommonMethods.ParseEnum<eEMTFieldConditionOperator>(row["OperatorType"].ToString(),
                                                                                                                        eEMTFieldConditionOperator.Equal),
                                                                   row["Field1"].ToString(),
                                                                   cCommonMethods.ParseEnum<eEMTOccurrenceType>(row["OccType1"].ToString(),
                                                                                                                eEMTOccurrenceType.First),
                                                                   row["Field2"].ToString(),
                                                                   cCommonMethods.ParseEnum<eEMTOccurrenceType>(row["OccType2"].ToString(),
                                                                                                                eEMTOccurrenceType.First),
                                                                   row["BetweenFrom"].ToString(),
                                                                   row["BetweenTo"].ToString(),
                                                                   row["NoteValue"].ToString());

                // Now Add the Field Condition
                FieldConditions.Include(condition);
            }
        }
    }

    /// <summary>
    /// Builds all of the logical conditions for the given module.
    /// </summary>
    private void BuildLogicalConditions()
    {
        using (DataSet ds = cEMTFetchLogicalConditions.Execute(Module.ModuleElement.ModuleID))
        {
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ILogicalCondition condition = new cEMTLogicalCondition(Module,
                                                                       cCommonMethods.ParseLong(row["RecordID"].ToString()),
                                                                       row["EditName"].ToString(),
                                                                       cCommonMethods.ParseInteger(row["MultipleIndex"].ToString()),
                                                                       cCommonMethods.ParseEnum<eEMTLogicalConditionOperator>(row["OperatorType"].ToString(),
                                                                                                                              eEMTLogicalConditionOperator.And));

                // Now Add the Logical Condition
                LogicalConditions.Include(condition);
            }
        }
    }

    /// <summary>
    /// Builds all of the field condition values
    /// </summary>
    private void LinkFieldValues()
    {
        if (FieldConditions == null || FieldConditions.Count == 0)
            return;

        using (DataSet ds = cEMTFetchFieldConditionValues.Execute(Module.ModuleElement.ModuleID))
        {
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Conditions are keyed by "K" plus the record ID, matching KeyCode, so RecordID 42
                // is found under "K42"; values whose RecordID matches no condition are dropped.
                IFieldCondition fieldCondition = FieldConditions[String.Concat("K", cCommonMethods.ParseLong(row["RecordID"].ToString()))];
                if (fieldCondition != null)
                {
                    IFieldConditionValue value = new cEMTFieldConditionValue(row["FieldValue"].ToString());
                    fieldCondition.FieldConditionValues.Include(value);
                }
            }
        }
    }

    /// <summary>
    /// Links the field conditions to their respective logical conditions.
    /// </summary>
    private void LinkFieldConditions()
    {
        if (LogicalConditions == null || LogicalConditions.Count == 0)
            return;

        using (DataSet ds = cEMTFetchEngineRuleField.Execute(Module.ModuleElement.ModuleID))
        {
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // RecordID names the owning logical condition and RuleID the field condition to
                // attach; if RuleID matches nothing, the indexer yields null and it is up to
                // Include whether null is ignored.
                ILogicalCondition logicalCondition = LogicalConditions[String.Concat("K", cCommonMethods.ParseLong(row["RecordID"].ToString()))];
                if (logicalCondition != null)
                {
                    // Add the field condition to this logical condition
                    logicalCondition.FieldConditions.Include(FieldConditions[String.Concat("K", cCommonMethods.ParseLong(row["RuleID"].ToString()))]);
                }
            }
        }
    }

    /// <summary>
    /// Links the logical conditions to their respective logical conditions.
    /// </summary>
    private void LinkLogicalConditions()
    {
        if (LogicalConditions == null || LogicalConditions.Count == 0)
            return;

        using (DataSet ds = cEMTFetchEngineRuleLogical.Execute(Module.ModuleElement.ModuleID))
        {
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // A logical condition can contain other logical conditions, so this builds a tree
                // of nested conditions; a row naming a condition as its own child is not rejected
                // here.
                ILogicalCondition logicalCondition = LogicalConditions[String.Concat("K", cCommonMethods.ParseLong(row["RecordID"].ToString()))];
                if (logicalCondition != null)
                {
                    // Add the logical condition to this logical condition
                    logicalCondition.LogicalConditions.Include(LogicalConditions[String.Concat("K",  cCommonMethods.ParseLong(row["RuleID"].ToString()))]);
                }
            }
        }
    }

    /// <summary>
    /// Builds all of the edits for the given module.
    /// </summary>
    private void BuildEdits()
    {
        using(DataSet ds = cEMTFetchEdits.Execute(Module.ModuleElement.ModuleID))
        {
            if(ds == null || ds.Tables[0].Rows.Count == 0)
                return;

            foreach(DataRow row in ds.Tables[0].Rows)
            {
                long recordId = cCommonMethods.ParseLong(row["RecordID"].ToString());
                string editName = row["EditName"].ToString();
                eMessageType messageType = GetMessageType(row["EditType"].ToString());
                string messageText = row["MessageText"].ToString();
                int ruleType = cCommonMethods.ParseInteger(row["RuleType"].ToString());
                int ruleLink = cCommonMethods.ParseInteger(row["RuleID"].ToString());
				// Empty strings mean no validity bound when the column is null; dates are
				// formatted as yyyy-MM-dd so they compare correctly as text.
				string validFrom = "";
				string validTo = "";

				if (row["ValidFrom"] != System.DBNull.Value)
					validFrom = ((DateTime)row["ValidFrom"]).ToString("yyyy-MM-dd");

				if (row["ValidTo"] != System.DBNull.Value)
					validTo = ((DateTime)row["ValidTo"]).ToString("yyyy-MM-dd");

				IEngineEdit edit = new cEngineEdit(Module, this, recordId, editName, messageType, messageText, ruleType, ruleLink, validFrom, validTo);
                // Dictionary.Add throws on a duplicate key, so two edit rows producing the same
                // edit.Key abort the whole build.
                dictionary.Add(edit.Key, edit);
            }
        }
    }

    /// <summary>
    /// Links the edit regional links.
    /// </summary>
    private void LinkEditRegionalLinks()
    {
        if (dictionary == null || dictionary.Count == 0)
            return;

        using (DataSet ds = cEMTFetchEditRegionalLinks.Execute(Module.ModuleElement.ModuleID))
        {
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Get the edit object for this link
                dictionary.TryGetValue(cCommonMethods.ParseLong(row["RecordID"].ToString()), out IEngineEdit edit);

                // Add this link to its link list.
                if (edit != null)
                    edit.RegionalLinks.Include(cCommonMethods.ParseLong(row["RegionLink"].ToString()));
            }
        }
    }

    /// <summary>
    /// Links the edit hospital links.
    /// </summary>
    private void LinkEditHospitalLinks()
    {
        if (dictionary == null || dictionary.Count == 0)
            return;

        using (DataSet ds = cEMTFetchEditHospitalLinks.Execute(Module.ModuleElement.ModuleID))
        {
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Get the edit object for this link
                dictionary.TryGetValue(cCommonMethods.ParseLong(row["RecordID"].ToString()), out IEngineEdit edit);

                // Add this link to its link list.
                if (edit != null)
                    edit.HospitalLinks.Include(cCommonMethods.ParseLong(row["HospitalLink"].ToString()));
            }
        }
    }

    /// <summary>
    /// Gets the type of the message.
    /// </summary>
    private eMessageType GetMessageType(string messageType)
    {
        // EditType arrives as a code; 670, 671 and 672 map to Error, Warning and Notification, and
        // 673 or any unrecognised value becomes Memo.
        switch (messageType)
        {
            case "670":
                return eMessageType.Error;

            case "671":
                return eMessageType.Warning;

            case "672":
                return eMessageType.Information;

            case "673":
            default:
                return eMessageType.Information;
        }
    }

    /// <summary>
    /// Return an enumerator
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    /// <summary>
    /// Dispose of this instance
    /// </summary>
    public void Dispose()
    {
        // Tell the garbage collector not to call the finalize 
        // method that frees unmanaged resources, because we have
        // already done that in the call to dispose.
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposed)
        {
            // If disposing equals true, dispose all managed 
            // and unmanaged resources.
            if (disposing)
            {
                // Dispose managed resources.
                Module = null;

                // Dispose of this objects resouces and release its underlying pointers
                if (FieldConditions != null)
                {
                    // The sub-collections are disposed before being cleared, while the edits
                    // themselves are only dropped from the dictionary, not disposed.
                    FieldConditions.Dispose();
                    FieldConditions = null;
                }

                // Dispose of this objects resouces and release its underlying pointers
                if (LogicalConditions != null)
                {
                    LogicalConditions.Dispose();
                    LogicalConditions = null;
                }

                // Dispose of this objects resouces and release its underlying pointers
                if (dictionary != null)
                {
                    dictionary.Clear();
                    dictionary = null;
                }
            }
        }

        // Set outside the !disposed block, so repeated calls are harmless and the finalizer path
        // also marks the instance disposed.
        disposed = true;
    }
}
