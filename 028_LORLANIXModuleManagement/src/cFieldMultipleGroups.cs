/*
 * Collects fields into cFieldGroup instances keyed by each field's MultipleIndex rather than
 * GroupID. Fields from different groups that share an index are therefore managed as one set of
 * occurrences. Each group is subscribed to when it is created, and its three events are re-raised
 * here. All groups share the constructor's Fields object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement {
  internal class cFieldMultipleGroups : IEnumerable<IFieldGroup>, IDisposable {

    /// <summary>
    /// Keyed by MultipleIndex, and index 0 is never stored.
    /// </summary>
    private Dictionary<long, IFieldGroup> fieldObjects;

    public event OccurrenceCountChangedEvent OccurrenceCountChanged;
    public event DeleteOccurenceIncludeEvent DeleteOccurenceInclude;
    public event DeleteOccurenceRemoveEvent DeleteOccurenceRemove;

    internal cFieldMultipleGroups(IFields fields) {
      Fields = fields;
      fieldObjects = new Dictionary<long, IFieldGroup>();
    }

    private IFields Fields { get; set; }

    public IFieldGroup this[long key] {
      get {
        if (this.fieldObjects.ContainsKey(key)) {
          return this.fieldObjects[key];
        }
        else {
          return null;
        }
      }
    }

    /// <summary>
    /// Returns null and stores nothing for a field with MultipleIndex 0, so such a field joins no
    /// group here and callers must handle the null result. Otherwise the field joins the group for
    /// its index, which is created and subscribed to first when missing.
    /// </summary>
    public IFieldGroup Include(IField field) {
      if (field.FieldDetail.MultipleIndex == 0) {
        return null;
      }

      cFieldGroup fieldGroup = (cFieldGroup)this[field.FieldDetail.MultipleIndex];

      if (fieldGroup == null) {
        fieldGroup = new cFieldGroup(Fields, field.FieldDetail.MultipleIndex);
        fieldGroup.OccurenceCountChanged += fieldGroup_OccurrenceCountChanged;
        fieldGroup.DeleteOccurenceInclude += fieldGroup_DeleteOccurenceInclude;
        fieldGroup.DeleteOccurenceRemove += fieldGroup_DeleteOccurenceRemove;

        fieldObjects.Add(field.FieldDetail.MultipleIndex, fieldGroup);
      }

      fieldGroup.Include(field);
      return fieldGroup;
    }

    #region Dispose
    private bool disposed;

    ~cFieldMultipleGroups() {
      this.Dispose(false);
    }

    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Clears and drops the dictionary and Fields only when called from Dispose(). From the
    /// finalizer it only sets the flag, and a second call returns at once.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (this.disposed) {
        return;
      }

      if (disposing) {
        if (this.fieldObjects != null) {
          this.fieldObjects.Clear();
          this.fieldObjects = null;
        }

        this.Fields = null;
      }

      this.disposed = true;
    }
    #endregion Dispose

    /// <summary>
    /// Yields each group once, in dictionary enumeration order.
    /// </summary>
    public IEnumerator<IFieldGroup> GetEnumerator() {
      foreach (KeyValuePair<long, IFieldGroup> kvp in this.fieldObjects) {
        yield return kvp.Value;
      }
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }

    private void OnOccurenceCountChanged(IField field, int count) {
      if (OccurrenceCountChanged != null) {
        OccurrenceCountChanged(field, count);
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

    private void fieldGroup_OccurrenceCountChanged(IField field, int count) {
      OnOccurenceCountChanged(field, count);
    }

    private void fieldGroup_DeleteOccurenceInclude( string tableName, int occurrenceNumber) {
      OnDeleteOccurenceInclude( tableName, occurrenceNumber);
    }

    private void fieldGroup_DeleteOccurenceRemove( string tableName, int occurrenceNumber) {
      OnDeleteOccurenceRemove( tableName, occurrenceNumber);
    }
  }
}
