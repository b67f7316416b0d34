/*
 * Base edit that holds the module, message key and external-occurrence flag. It leaves Validate to
 * subclasses and follows the dispose pattern.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public abstract class cEdit : IEdit
  {
    private bool disposed;

    public cEdit(IModule module, string messageKey, bool externalOccurrence) {
      Module = module;
      MessageKey = messageKey;
      ExternalOccurrence = externalOccurrence;
    }

    ~cEdit() {
      Dispose(false);
    }

    public abstract void Validate(int occurrenceNumber, IMessages messages);

    public IModule Module { get; protected set; }
    public string MessageKey { get; protected set; }
    public bool ExternalOccurrence { get; protected set; }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // Only the first disposal does anything.
      if (disposed) { return; }

      // The finalizer passes false, so that path only sets the flag and leaves the module
      // reference in place.
      if (disposing) { 
        Module = null;
      }

      disposed = true;
    }

  }
}
