/*
 * Collection of catalog edits keyed by message key. The first edit under a key is kept and later
 * ones with the same key are dropped. Validate runs every held edit against one occurrence, and
 * Dispose disposes each edit and then releases the dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class cEngineEdits : IEngineEdits
  {
    Dictionary<string, IEngineEdit> editObjects;
    private bool disposed;

    public cEngineEdits() {
      // Nothing in this class sets HasNoteEdit to true.
      HasNoteEdit = false;
      editObjects = new Dictionary<string, IEngineEdit>();
    }

    ~cEngineEdits() {
      Dispose(false);
    }

    IEngineEdit this[string key]
    {
      get {
        if (!editObjects.ContainsKey(key)) { return null; }
        return editObjects[key];
      }
    }

    public bool HasNoteEdit { get; private set; }

    public void Include(IEngineEdit edit) {
      // Unlike cEdits.Include, nothing is returned, so a caller cannot tell whether its edit was
      // kept or dropped as a duplicate.
      if (!editObjects.ContainsKey(edit.MessageKey)) { editObjects.Add(edit.MessageKey, edit); }
    }

    public void Validate(int occurrenceNumber, IMessages messages) {
      // This null check makes Validate a no-op after disposal, whereas Include and enumeration
      // would throw NullReferenceException.
      if (editObjects != null) {
        foreach( var edit in editObjects) {
            var start = DateTime.Now;
            edit.Value.Validate(occurrenceNumber, messages);
            var elapsed = DateTime.Now.Subtract(start);
          }
      }
    }

    public IEnumerator<IEngineEdit> GetEnumerator() {
      foreach (var edit in editObjects) { yield return edit.Value; }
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

      if(disposing && editObjects != null) { 
        foreach(var obj in editObjects) { obj.Value.Dispose(); }
        editObjects.Clear();
        editObjects = null;
      }

      disposed = true;
    }

  }
}
