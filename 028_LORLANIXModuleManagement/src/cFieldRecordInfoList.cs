/*
 * Builds a read-only view of the fields whose RecordInfoField is positive, keyed by FieldKey and
 * added in ascending RecordInfoField order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement {
  public class cFieldRecordInfoList : IFieldList {

    private Dictionary<string, IField> fieldObjects;

    public cFieldRecordInfoList(Dictionary<string, IField> list) {
      Fill(list);
    }

    ~cFieldRecordInfoList() {
      this.Dispose(false);
    }

    /// <summary>
    /// Fields with RecordInfoField 0 or below are dropped, and a duplicate FieldKey among the rest
    /// makes Add throw. For example, values 3, 0 and 1 give a list holding the fields with 1 and 3,
    /// added in that order.
    /// </summary>
    private void Fill(Dictionary<string, IField> list) {
      var filteredList = list.Values.Where(f => f.FieldDetail.RecordInfoField > 0).OrderBy(f => f.FieldDetail.RecordInfoField);

      fieldObjects = new Dictionary<string, IField>();
      foreach (var field in filteredList) {
        fieldObjects.Add(field.FieldDetail.FieldKey, field);
      }
    }

    /// <summary>
    /// RecordInfoField is tested again on every access, so a field whose value has since dropped to
    /// 0 or below reads as null.
    /// </summary>
    public IField this[string key] {
      get {
        if (fieldObjects.ContainsKey(key) && (fieldObjects[key].FieldDetail.RecordInfoField > 0)) {
          return this.fieldObjects[key];
        }
        else {
          return null;
        }
      }
    }

    /// <summary>
    /// Applies the same live RecordInfoField check as the indexer.
    /// </summary>
    public IEnumerator<IField> GetEnumerator() {
      foreach (KeyValuePair<string, IField> kvp in this.fieldObjects) {
        if (kvp.Value.FieldDetail.RecordInfoField > 0) {
          yield return kvp.Value;
        }
      }
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }

    #region Dispose

    private bool disposed;

    public void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only Dispose() clears the dictionary; the finalizer's call just sets the flag.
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
      }

      this.disposed = true;
    }
    #endregion Dispose
  }
}
