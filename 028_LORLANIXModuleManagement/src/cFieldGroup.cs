/*
 * Keeps the fields of one group in step across numbered occurrences. Each field holds one element
 * per occurrence, numbered from 1, and the element count of the group's Occurrence-type field is
 * the occurrence count. Creating an occurrence appends an element to every field. Deleting one
 * clears it, shifts later values down and removes the last element. Both operations set the shared
 * Fields' fill and check suspension to Group while they run and back to Off at the end. They then
 * raise events that cFieldGroups and cFieldMultipleGroups pass on to their own subscribers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement {
  internal class cFieldGroup : IFieldGroup {

    private static readonly ILogger logger = Log.GetLogger();
    /// <summary>
    /// Keyed by FieldKey, so Include throws on a duplicate key. Code below casts the values to
    /// cField, so only cField instances can be added.
    /// </summary>
    private Dictionary<string, IField> fieldObjects;

    public event OccurrenceCountChangedEvent OccurenceCountChanged;
    public event DeleteOccurenceIncludeEvent DeleteOccurenceInclude;
    public event DeleteOccurenceRemoveEvent DeleteOccurenceRemove;

    internal cFieldGroup(IFields fields, int multipleIndex) {
      Fields = fields;
      fieldObjects = new Dictionary<string, IField>();
    }

    private IFields Fields { get; set; }
    internal void Include(IField field) {
      fieldObjects.Add(field.FieldDetail.FieldKey, field);
    }

    /// <summary>
    /// Returns the first field, in dictionary enumeration order, whose GroupType is HEADER, or
    /// null. The header feeds HeaderFieldID, Header and the count-changed event.
    /// </summary>
    private IField GetHeaderField() {
      foreach (KeyValuePair<string, IField> f in fieldObjects) {
        cField field = (cField)f.Value;
        if (field.FieldDetail.GroupType == eGroupType.HEADER || field.FieldDetail.GroupType == eGroupType.HEADER) {
          return field;
        }
      }
      return null;
    }

    /// <summary>
    /// The element count of this field is what GetOccurrenceCount reports, so a group without one
    /// reports a count of 0.
    /// </summary>
    private IField GetOccurrenceField() {
      foreach (IField field in fieldObjects.Values) {
        if (field.FieldDetail.FieldDataType == eFieldDataType.Occurrence) {
          return field;
        }
      }
      return null;
    }

    /// <summary>
    /// Appends one element to every field for occurrence number count + 1 and returns that number.
    /// For example, with 2 occurrences each field gets element 3, the occurrence field's new
    /// element stores "3" as its System value, and a VarChar field's element 1 is overwritten with
    /// "3". With no occurrence field the count reads 0, so the number is 1 and the table name
    /// passed to the event stays empty.
    /// </summary>
    private int InsertOccurrenceElements() {
      string sourceTableName = "";
      int sourceOccurrenceNumber = GetOccurrenceCount() + 1;

      foreach (cField field in fieldObjects.Values) {
        IFieldElement element = ((cFieldElements)field.FieldElements).Include(sourceOccurrenceNumber);
        if (field.FieldDetail.FieldDataType == eFieldDataType.Occurrence) {
          sourceTableName = field.FieldDetail.TableName;
          element[eFieldValueKey.System] = sourceOccurrenceNumber.ToString();
        }
        else if (field.FieldDetail.FieldDataType == eFieldDataType.VarChar) {
          field.FieldElements[1][eFieldValueKey.System] = sourceOccurrenceNumber.ToString();
        }
      }

      // Raised with the occurrence field's table name and the new occurrence number, before the
      // count-changed event.
      OnDeleteOccurenceRemove( sourceTableName, sourceOccurrenceNumber);

      // The count is read again after the inserts, so it now includes the new occurrence.
      OnFieldGroupOccurenceCountChanged(GetHeaderField(), GetOccurrenceCount());
      return sourceOccurrenceNumber;
    }

    /// <summary>
    /// For Number fields a System value of "0" counts as empty, as does null or whitespace. Other
    /// types count only null or whitespace as empty.
    /// </summary>
    private bool FieldIsEmpty(IField field, int occurrenceNumber) {
      string value = field.FieldElements[occurrenceNumber][eFieldValueKey.System];
      if (field.FieldDetail.MainDataType == eMainDataType.Number) {
        return String.IsNullOrWhiteSpace(value) || value == "0";
      }
      else {
        return String.IsNullOrWhiteSpace(value);
      }
    }

    public IField this[string key] {
      get {
        if (this.fieldObjects.ContainsKey(key)) {
          return this.fieldObjects[key];
        }
        else {
          return null;
        }
      }
    }

    public int HeaderFieldID {
      get {
        IField field = GetHeaderField();
        if (field != null) {
          return field.FieldDetail.FieldID;
        }

        return 0;
      }
    }

    public string Header {
      get {
        IField field = GetHeaderField();
        if (field != null) {
          return field.FieldDetail.UserHeader;
        }

        return "";
      }
    }

    public IField OccurrenceField {
      get {
        return GetOccurrenceField();
      }
    }

    /// <summary>
    /// An occurrence past the count is reported empty. Occurrence, VarChar and SkipMultSaveCheck
    /// fields are ignored, so only the data fields decide, and the first non-empty one returns
    /// false.
    /// </summary>
    public bool OccurrenceIsEmpty(int occurrenceNumber) {
      if (!OccurrenceExists(occurrenceNumber)) {
        return true;
      }

      foreach (var kvp in this.fieldObjects) {
        IField field = kvp.Value;
        if (field.FieldDetail.FieldDataType == eFieldDataType.Occurrence) {
          continue;
        }
        if (field.FieldDetail.FieldDataType == eFieldDataType.VarChar) {
          continue;
        }
        if (field.FieldElements[occurrenceNumber].FieldDetail.SkipMultSaveCheck) {
          continue;
        }

        if (!FieldIsEmpty(field, occurrenceNumber)) {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Compares only against the upper bound: true when the count is positive and occurrenceNumber
    /// does not exceed it.
    /// </summary>
    public bool OccurrenceExists(int occurrenceNumber) {
      if (this.GetOccurrenceCount() <= 0) {
        return false;
      }
      if (occurrenceNumber > this.GetOccurrenceCount()) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Adds at most one occurrence. With 2 occurrences, loading 5 inserts occurrence 3 only, and
    /// loading 1 or 2 does nothing.
    /// </summary>
    public void LoadOccurrence(int occurrenceNumber) {
      if (this.GetOccurrenceCount() < occurrenceNumber) { // new occurrence
        InsertOccurrenceElements();
      }
    }

    public int CreateOccurrence() {
      return CreateOccurrence(false);
    }
    /// <summary>
    /// When simple is false, the filter fillers run once over all Fields and then per field for the
    /// new occurrence number, while fill and checks are still suspended. Suspension is set back to
    /// Off at the end, not to any earlier level.
    /// </summary>
    public int CreateOccurrence(bool simple) {
      Fields.SuspendFill = eSuspendLevel.Group;
      Fields.SuspendChecks(eSuspendLevel.Group);
      int newOccurrenceNumber = InsertOccurrenceElements();
      if (!simple) {
        cFieldFilterValueFiller.Execute(Fields);
        cFieldListFilterValueFiller.Execute(Fields);
        foreach (cField field in fieldObjects.Values) {
          cFieldFilterValueFiller.Execute(field, newOccurrenceNumber, Fields);
          cFieldListFilterValueFiller.Execute(field, newOccurrenceNumber, Fields);
        }
      }
      Fields.SuspendFill = eSuspendLevel.Off;
      Fields.SuspendChecks(eSuspendLevel.Off);

      return newOccurrenceNumber;
    }

    public int DeleteOccurrence(int occurrenceNumber) {
     return DeleteOccurrence(occurrenceNumber, false);
    }

    /// <summary>
    /// Clears occurrenceNumber in every data field. If more than one occurrence exists, it then
    /// copies each later value one slot down and removes the last element from every non-VarChar
    /// field. With a single occurrence the values are cleared but the element stays, so the count
    /// remains 1. Returns the number to show next: deleting 3 of 3 leaves a count of 2 and returns
    /// 2, and deleting 2 of 3 also returns 2. Numbers of zero or below return 1 before anything is
    /// suspended.
    /// </summary>
    public int DeleteOccurrence(int occurrenceNumber, bool simple) {
      if (occurrenceNumber <= 0) {
        return 1;
      }

      // Can't just set this.OccurrenceField because some groups don't have an OccurrenceField
      string sourceTableName = "";
      int sourceOccurrenceNumber = 0;
      
      // LogAction logs a failing step with its description and rethrows, so an exception here
      // leaves fill and checks suspended.
      this.LogAction(() => { Fields.SuspendFill = eSuspendLevel.Group; }, "Set SuspendFill to Group");
      this.LogAction(() => { Fields.SuspendChecks(eSuspendLevel.Group); }, "Set SuspendChecks to Group");

      foreach (IField baseField in this.fieldObjects.Values) {
        cField field = (cField)baseField;
        // Data fields are cleared and VarChar fields are left as they are. The occurrence field
        // only supplies its table name and its element count before deletion.
        if (field.FieldDetail.FieldDataType != eFieldDataType.Occurrence && field.FieldDetail.FieldDataType != eFieldDataType.VarChar) {
          this.LogAction(() => {
            field.FieldElements[occurrenceNumber].ClearValue();
          }, $"ClearValue of FieldElement[{occurrenceNumber}]");          
        }
        else {
          if (field.FieldDetail.FieldDataType == eFieldDataType.Occurrence) {
            sourceTableName = field.FieldDetail.TableName;
            sourceOccurrenceNumber = field.FieldElements.Count;
          }
        }
      }

      // Counted after clearing but before any element is removed, so this is still the old count.
      if (this.GetOccurrenceCount() > 1) {
        foreach (cField field in this.fieldObjects.Values) {
          cFieldElements fieldElements = (cFieldElements)field.FieldElements;

          if (field.FieldDetail.FieldDataType != eFieldDataType.VarChar) {
            if (field.FieldDetail.FieldDataType != eFieldDataType.Occurrence) {
              // Elements are 1-based: for i from occurrenceNumber to Count - 1, the value of i + 1
              // moves into i, leaving the last slot as a duplicate that the Delete below removes.
              // With 4 elements and occurrenceNumber 2, values 3 and 4 move to slots 2 and 3, then
              // element 4 is deleted.
              for (int i = occurrenceNumber; i < fieldElements.Count; i++) {
                var targetFieldElement = fieldElements[i];
                var sourceFieldElement = fieldElements[i + 1];

                // These checks only log a missing element; the assignment below still runs.
                this.LogCheckNull(targetFieldElement, $"fieldElements[{i}]; {field.FieldDetail.CIHI_Header}");
                this.LogCheckNull(sourceFieldElement, $"fieldElements[{i + 1}]; {field.FieldDetail.CIHI_Header}");

                this.LogAction(() => {
                  targetFieldElement[eFieldValueKey.System] = sourceFieldElement[eFieldValueKey.System];
                }, "Set target FieldElement from source FieldElement");
              }
            }
            // Also runs for the occurrence field, which shrinks GetOccurrenceCount by one.
            fieldElements.Delete(fieldElements.Count);
          }
        }
      }

      // Passes the element count the occurrence field had before deletion, or 0 and an empty table
      // name when the group has none.
      OnDeleteOccurenceInclude( sourceTableName, sourceOccurrenceNumber);

      OnFieldGroupOccurenceCountChanged(GetHeaderField(), GetOccurrenceCount());
      // The number returned is reduced only when it exceeds the new count.
      if (occurrenceNumber > GetOccurrenceCount()) {
        occurrenceNumber--;
      }
      if (!simple) {
        cFieldFilterValueFiller.Execute(Fields);
        cFieldListFilterValueFiller.Execute(Fields);
      }

      Fields.SuspendFill = eSuspendLevel.Off;
      Fields.SuspendChecks(eSuspendLevel.Off);

      return occurrenceNumber;

    }

    /// <summary>
    /// Runs action and, on failure, logs the exception with message and the delegate's method name,
    /// then rethrows with the original stack trace.
    /// </summary>
    private void LogAction(Action action, string message) {
      try {
        action();
      }
      catch (Exception e) {
        logger.Exception(e, $"{message}: {action.Method.Name}");
        throw;
      }
    }

    private void LogCheckNull<T>(T value, string message) {
      if (value == null) {
        logger.Error($"NULL Check ERROR: {message}");
      }
    }

    /// <summary>
    /// Clears every field, then calls CreateOccurrence, so the group ends with occurrence 1 and the
    /// filter fillers run for it. Always returns 1.
    /// </summary>
    public int DeleteOccurrences() {
      Fields.SuspendFill = eSuspendLevel.Group;
      Fields.SuspendChecks(eSuspendLevel.Group);

      foreach (IField field in this.fieldObjects.Values) {
        ((cField)field).Clear();
      }

      this.CreateOccurrence();

      Fields.SuspendFill = eSuspendLevel.Off;
      Fields.SuspendChecks(eSuspendLevel.Off);

      return 1;
    }

    public int GetOccurrenceCount() {
      return GetOccurrenceField()?.FieldElements.Count ?? 0;
    }

    public IEnumerator<IField> GetEnumerator() {
      foreach (IField field in this.fieldObjects.Values) {
        yield return field;
      }
    }

    #region Events
    IEnumerator IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }

    /// <summary>
    /// The count-changed event carries the header field, so a group without one raises nothing.
    /// </summary>
    private void OnFieldGroupOccurenceCountChanged(IField field, int count) {
      if (field == null) {
        return;
      }
      if (OccurenceCountChanged != null) {
        OccurenceCountChanged(field, count);
      }
    }

    private void OnDeleteOccurenceInclude( string tableName, int occurrenceNumber) {
      if (DeleteOccurenceInclude != null) {
        DeleteOccurenceInclude( tableName, occurrenceNumber);
      }
    }

    private void OnDeleteOccurenceRemove( string tableName, int occurrenceNumber) {
      if (DeleteOccurenceRemove != null) {
        DeleteOccurenceRemove( tableName, occurrenceNumber);
      }
    }
    #endregion

  }
}
