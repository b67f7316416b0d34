namespace LORLANIX.EditsRules;

using System;
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

/// <summary>
/// Represents a field condition that when evaluated can result in a view being attached or hidden.
/// </summary>
internal class cEMTFieldCondition : IFieldCondition
{    
    /// <summary>
    /// The Module this Condition Applies to
    /// </summary>
    private IModule Module { get; set; }

    /// <summary>
    /// The internal 64 bit key - Primary Key of the Table - RecordID
    /// </summary>
    public long Key { get; private set; }

    /// <summary>
    /// Internal Key representing a Condition Record's key
    /// </summary>
    public string KeyCode { get; private set; }

    /// <summary>
    /// The edit name made by the user for this edit - This is a unique field
    /// </summary>
    public string EditName { get; private set; }

    /// <summary>
    /// The field to be evaluated against.
    /// </summary>
    public string FieldKey1 { get; private set; }

    /// <summary>
    /// The occurrence type of the first field key.
    /// </summary>
    public eEMTOccurrenceType OccurrenceType1 { get; private set; }

    /// <summary>
    /// The field to evaluate.
    /// </summary>
    public string FieldKey2 { get; private set; }

    /// <summary>
    /// The Occurrence Type of the second field key.
    /// </summary>
    public eEMTOccurrenceType OccurrenceType2 { get; private set; }

    /// <summary>
    /// The Operator type of the condition type
    /// </summary>
    private eEMTFieldConditionOperator RuleOperatorType { get; set; }

    /// <summary>
    /// The type of operator for the field condition.
    /// </summary>
    public IFieldConditionOperator FieldConditionOperator { get; private set; }

    /// <summary>
    /// Get the first field conditions values.
    /// </summary>
    public IFieldConditionValues MainFieldValues { get; private set; }

    /// <summary>
    /// The second list of field condition values.
    /// </summary>
    public IFieldConditionValues FieldConditionValues { get; set; }

    /// <summary>
    /// The Notes associated with the date record.
    /// </summary>
    public INotes ConditionRecordNotes { get; private set; }

    /// <summary>
    /// Gets the start value of the 'between' operation
    /// </summary>
    public string BetweenStartValue { get; private set; }

    /// <summary>
    /// Gets the end value of the 'between' operation
    /// </summary>
    public string BetweenEndValue { get; private set; }

    /// <summary>
    /// Gets the note value to look for in the 'has note value' operation
    /// </summary>
    public string NoteValue { get; private set; }

    /// <summary>
    /// The Flag to detect redundant calls when disposing
    /// </summary>
    private bool disposed = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="cEMTFieldCondition"/> class.
    /// </summary>
    public cEMTFieldCondition(IModule module,
                              long key,
                              string editName,
                              eEMTFieldConditionOperator ruleOperator,
                              string fieldKey1,
                              eEMTOccurrenceType occerrenceType1,
                              string fieldKey2,
                              eEMTOccurrenceType occurrenceType2,
                              string betweenStartValue,
                              string betweenEndValue,
                              string noteValue)
    {
        Module = module;
        Key = key;
        // KeyCode must use the same "K" prefix the catalog uses for lookups; changing the format
        // breaks all linking by RecordID.
        KeyCode = String.Concat("K", key.ToString());
        EditName = editName;
        RuleOperatorType = ruleOperator;
        // The operator object is created once from the rule operator, and Validate delegates the
        // actual comparison to it.
        FieldConditionOperator = cEMTFieldOperatorFactory.Create(ruleOperator);
        FieldKey1 = fieldKey1;
        OccurrenceType1 = occerrenceType1;
        FieldKey2 = fieldKey2;
        OccurrenceType2 = occurrenceType2;
        BetweenStartValue = betweenStartValue;
        BetweenEndValue = betweenEndValue;
        NoteValue = noteValue;
        // Starts empty so catalog linking can add the configured comparison values; Validate may
        // later replace it with values read from FieldKey2.
        FieldConditionValues = new cEMTFieldConditionValues();
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="cEMTFieldCondition"/> class.
    /// </summary>
    ~cEMTFieldCondition()
    {
        Dispose(false);
    }

    /// <summary>
    /// Fills the field values from the specified field.
    /// </summary>
    private IFieldConditionValues FillFieldValues(eEMTOccurrenceType occurrenceType, string fieldKey, bool isMultiple, int occurrence)
    {
        // Get the field values from the field key
        IFieldConditionValues fieldValues = new cEMTFieldConditionValues();

        // Get the first field
        List<IFieldEdit> list = Module.Fields[fieldKey].FieldEdits();

        switch (occurrenceType)
        {
            case eEMTOccurrenceType.All:
                // For this condition type ONLY will the app need to send in the 'isMultiple' condition if checking the 'Any' occurrence
                // on a multiple field but to use the occurrence number to validate.
                if (isMultiple)
                {
                    // Only focus on the passed occurrence value
                    if (occurrence <= list.Count && list[occurrence-1] != null)
                        fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, list[occurrence-1].DisplayValue)));
                }
                else
                {
                    foreach (IFieldEdit fieldEdit in list)
                        fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, fieldEdit.DisplayValue)));
                }
                break;

            case eEMTOccurrenceType.Others:
                // For this condition type ONLY will the app need to send in the 'isMultiple' condition if checking the 'Any Occurrence'
                // on a multiple field but to use the occurrence number to validate.
                if (isMultiple)
                {
                    // Only focus on the passed occurrence value
                    if (occurrence <= list.Count && list[occurrence - 1] != null && list[occurrence - 1].OccurrenceNumber > 1)
                        fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, list[occurrence - 1].DisplayValue)));
                }
                else
                {
                    foreach (IFieldEdit fieldEdit in list)
                    {
                        if (fieldEdit.OccurrenceNumber > 1)
                            fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, fieldEdit.DisplayValue)));
                    }
                }
                break;

            case eEMTOccurrenceType.Last:
                fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, list[list.Count - 1].DisplayValue)));
                break;

            default:
                fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, list[0].DisplayValue)));
                break;
        }                    

        return fieldValues;
    }

    /// <summary>
    /// Fills the field values from the specified field.
    /// </summary>
    private IFieldConditionValues FillFieldValues(eEMTOccurrenceType occurrenceType, string fieldKey1, string fieldKey2, bool isMultiple, int occurrence)
    {
        // Get the field values from the field key
        IFieldConditionValues fieldValues = new cEMTFieldConditionValues();

        // Get the second field
        List<IFieldEdit> list = Module.Fields[fieldKey2].FieldEdits();

        switch(occurrenceType)
        {
            case eEMTOccurrenceType.All:
                // For this condition type ONLY will the app need to send in the 'isMultiple' condition if checking the 'Any' occurrence
                // on a multiple field but to use the occurrence number to validate.
                if (isMultiple)
                {
                    // Only focus on the passed occurrence value
                    if (occurrence <= list.Count && list[occurrence - 1] != null)
                        fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey2, list[occurrence-1].DisplayValue)));
                }
                else
                {
                    foreach (IFieldEdit fieldEdit in list)
                        fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey2, fieldEdit.DisplayValue)));
                }
                break;

            case eEMTOccurrenceType.Others:
                // For this condition type ONLY will the app need to send in the 'isMultiple' condition if checking the 'Any occurrence'
                // on a multiple field but to use the occurrence number to validate.
                if (isMultiple)
                {
                    // Only focus on the passed occurrence value
                    if (occurrence <= list.Count && list[occurrence - 1] != null && list[occurrence - 1].OccurrenceNumber > 1)
                        fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey2, list[occurrence - 1].DisplayValue)));
                }
                else
                {
                    foreach (IFieldEdit fieldEdit in list)
                    {
                        if (fieldEdit.OccurrenceNumber > 1)
                            fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey2, fieldEdit.DisplayValue)));
                    }
                }
                break;
            case eEMTOccurrenceType.Last:
                fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey2, list[list.Count - 1].DisplayValue)));
                break;

            default:
                fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey2, list[0].DisplayValue)));
                break;
        }                    

        return fieldValues;
    }

    /// <summary>
    /// Fills the field values from the specified field.
    /// </summary>
    private IFieldConditionValues FillNoteValues(eEMTOccurrenceType occurrenceType, string fieldKey, bool isMultiple, int occurrence)
    {
        // Get the field values from the field key
        IFieldConditionValues fieldValues = new cEMTFieldConditionValues();

        // Get the first field
        List<IFieldEdit> list = Module.Fields[fieldKey].FieldEdits();

        switch (occurrenceType)
        {
            case eEMTOccurrenceType.All:
                // For this condition type ONLY will the app need to send in the 'isMultiple' condition if checking the 'Any' occurrence
                // on a multiple field but to use the occurrence number to validate.
                if (isMultiple)
                {
                    // Only focus on the passed occurrence value
                    if (occurrence <= list.Count && list[occurrence - 1] != null)
                        fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, list[occurrence - 1].DisplayValue)));
                }
                else
                {
                    foreach (IFieldEdit fieldEdit in list)
                        fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, fieldEdit.DisplayValue)));
                }
                break;

            case eEMTOccurrenceType.Others:
                // For this condition type ONLY will the app need to send in the 'isMultiple' condition if checking the 'Any Occurrence'
                // on a multiple field but to use the occurrence number to validate.
                if (isMultiple)
                {
                    // Only focus on the passed occurrence value
                    if (occurrence <= list.Count && list[occurrence - 1] != null && list[occurrence - 1].OccurrenceNumber > 1)
                        fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, list[occurrence - 1].DisplayValue)));
                }
                else
                {
                    foreach (IFieldEdit fieldEdit in list)
                    {
                        if (fieldEdit.OccurrenceNumber > 1)
                            fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, fieldEdit.DisplayValue)));
                    }
                }
                break;

            case eEMTOccurrenceType.Last:
                fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, list[list.Count - 1].DisplayValue)));
                break;

            default:
                fieldValues.Include(new cEMTFieldConditionValue(GetFieldValue(fieldKey, list[0].DisplayValue)));
                break;
        }

        return fieldValues;
    }

    /// <summary>
    /// Gets the field value of the specified field.
    /// </summary>
    /// <param name="fieldKey">The field key.</param>
    /// <param name="value">The value.</param>
    private string GetFieldValue(string fieldKey, string value)
    {
        // If this is a time value - take off the seconds
        // so that it matches what the engine will be checking against
        if (Module.Fields[fieldKey].FieldDetail.FieldDataType == eFieldDataType.Time &&
            value.Length == 7 && value.IndexOf(' ') == 3)
                 value = String.Concat(cCommonMethods.Left(value, 3), cCommonMethods.Right(value, 3));

         return value;
    }

    /// <summary>
    /// Validates if this condition is met or not.
    /// </summary>
    public bool Validate(bool isMultiple, int occurrence)
    {
        // IF NECESSARY - Get the notes attached to this record
        if (RuleOperatorType == eEMTFieldConditionOperator.HasNote || RuleOperatorType == eEMTFieldConditionOperator.HasNoteValue)
            ConditionRecordNotes = Module.RecordNotes;
        else // We need the field values
        {
            // Values are reread on every call, so the result reflects the record's current state
            // and is not cached.
            MainFieldValues = FillFieldValues(OccurrenceType1, FieldKey1, isMultiple, occurrence);

            // If Applicable
            if (FieldKey2.Length > 0)
                    FieldConditionValues = FillFieldValues(OccurrenceType2, FieldKey2, isMultiple, occurrence);
        }

        // Validate this condition using its operator
        if (FieldConditionOperator.Execute(this))
            return true;

        return false;
    }

    /// <summary>
    /// Returns whether this condition contains the field key 
    /// </summary>
    /// <param name="fieldKey">The field key.</param>
    public bool ContainsField(string fieldKey)
    {
        if (fieldKey == FieldKey1 || fieldKey == FieldKey2)
            return true;

       return false;
    }

    /// <summary>
    /// Gets the fields associated with this edit.
    /// </summary>
    public IEngineFieldEdits EngineFieldEdits()
    {
        IEngineFieldEdits fieldEdits = new cEMTFieldEdits();

        // Only the first occurrence of each field is reported.
        if (FieldKey1.Length > 0)
        {
            IFieldEdit fieldEdit = Module.Fields[FieldKey1.ToString()].FieldEdit(1);
            if (fieldEdit != null)
                fieldEdits.Include(fieldEdit);
        }
        if (FieldKey2.Length > 0)
        {
            IFieldEdit fieldEdit = Module.Fields[FieldKey2.ToString()].FieldEdit(1);
            if (fieldEdit != null)
                fieldEdits.Include(fieldEdit);
        }

        return fieldEdits;
    }

    /// <summary>
    /// Dispose of the unmanaged resouces.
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
                if (FieldConditionOperator != null)
                    FieldConditionOperator = null;

                // Dispose of this objects resouces and release its underlying pointers
                if (MainFieldValues != null)
                    MainFieldValues = null;

                // Dispose of this objects resouces and release its underlying pointers
                if (FieldConditionValues != null)
                    FieldConditionValues = null;

                BetweenStartValue = null;
                BetweenEndValue = null;
            }
        }

        disposed = true;
    }
}
