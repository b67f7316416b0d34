/*
 * Collection of edits keyed by message key that keeps the first edit registered under each key. It
 * validates every held edit against one occurrence and disposes each one when the collection is
 * disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class cEdits : IEdits
  {
    Dictionary<string, IEdit> editObjects;
    private bool disposed;

    public cEdits() {
      editObjects = new Dictionary<string, IEdit>();
    }

    ~cEdits() {
      Dispose(false);
    }

    /// <summary>
    /// Private lookup: an unknown key gives null, the default that TryGetValue leaves in its out
    /// value.
    /// </summary>
    IEdit this[string key]
    {
      get {
        _ = editObjects.TryGetValue(key, out IEdit value);
        return value;
      }
    }

    /// <summary>
    /// When the key is already present, the new edit is ignored and the stored one is returned, so
    /// callers get back the instance actually held.
    /// </summary>
    public IEdit Include(IEdit edit) {
      var key = edit.MessageKey;
      bool found = editObjects.TryGetValue(key, out IEdit obj);

      if (!found) {
        var value = edit;
        obj = editObjects[key] = value;
      }

      return obj;
    }

    public void Validate(int occurrenceNumber, IMessages messages) {
      // Edits run in dictionary enumeration order, which is not guaranteed to be registration
      // order.
      foreach (var edit in editObjects.Values) { edit.Validate(occurrenceNumber, messages); }
    }

    public IEnumerator<IEdit> GetEnumerator() {
      foreach (var edit in editObjects.Values) { yield return edit; }
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      if(disposed) { return; }

      // Once disposed, the dictionary is null, so Include, Validate or enumeration would throw
      // NullReferenceException.
      if(disposing && editObjects != null) { 
        foreach(var obj in editObjects) { obj.Value.Dispose(); }
        editObjects.Clear();
        editObjects = null;
      }

      disposed = true;
    }

  }
}
