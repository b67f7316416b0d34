/*
 * Sorts fields into cFieldGroup instances by their GroupID, creating a group the first time an ID
 * is seen. It relays each group's three events through events of its own, so subscribers attach
 * once here instead of to each group. Every group shares the Fields object passed to the
 * constructor, which cFieldGroup uses to suspend filling and checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement {
  internal class cFieldGroups : IEnumerable<IFieldGroup>, IDisposable {

    /// <summary>
    /// Keyed by GroupID. Each value is a cFieldGroup built by Include, which lets Include cast the
    /// indexer result back.
    /// </summary>
    private Dictionary<long, IFieldGroup> fieldObjects;
 
    public event OccurrenceCountChangedEvent OccurrenceCountChanged;
    public event DeleteOccurenceIncludeEvent DeleteOccurenceInclude;
    public event DeleteOccurenceRemoveEvent DeleteOccurenceRemove;

    internal cFieldGroups(IFields fields) {
      Fields = fields;
      fieldObjects = new Dictionary<long, IFieldGroup>();
    }

    private IFields Fields { get; set; }

    /// <summary>
    /// Returns null for an unknown key instead of throwing.
    /// </summary>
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
    /// A new group is subscribed to before it is stored, so its events reach this object from its
    /// first occurrence change. The GroupID is also passed as the group's constructor index. Adding
    /// a field whose FieldKey is already in its group throws from cFieldGroup.Include.
    /// </summary>
    public IFieldGroup Include(IField field) {
      cFieldGroup fieldGroup = (cFieldGroup)this[field.FieldDetail.GroupID];

      if (fieldGroup == null) {
        fieldGroup = new cFieldGroup(Fields, field.FieldDetail.GroupID);
        fieldGroup.OccurenceCountChanged += fieldGroup_OccurrenceCountChanged;
        fieldGroup.DeleteOccurenceInclude += fieldGroup_DeleteOccurenceInclude;
        fieldGroup.DeleteOccurenceRemove += fieldGroup_DeleteOccurenceRemove;

        fieldObjects.Add(field.FieldDetail.GroupID, fieldGroup);
      }
      fieldGroup.Include(field);
      return fieldGroup;
    }

    #region Dispose
    private bool disposed;

    ~cFieldGroups() {
      this.Dispose(false);
    }

    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the disposing path releases anything: it empties and drops the dictionary and the
    /// Fields reference. The finalizer path just marks the object disposed, and a repeat call
    /// returns at once. Group event subscriptions are not removed.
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
