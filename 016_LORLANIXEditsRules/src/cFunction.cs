/*
 * Base function identified by FunctionKey, with an Order that cFunctions uses to run functions
 * from highest to lowest. The verify-level Execute forwards to the occurrence-only overload unless
 * a subclass overrides it, and explicit disposal clears the module.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public abstract class cFunction : IFunction
  {
    private bool disposed;

    public cFunction(IModule module, string functionKey) {
      Module = module;
      FunctionKey = functionKey;
      // Order starts at zero, so a function whose Order is never set runs after any function with
      // a positive Order.
      Order = 0;
    }

    ~cFunction() {
      Dispose(false);
    }

    public IModule Module { get; internal set; }
    public string FunctionKey { get; private set; }
    public int Order { get; set; }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    public virtual void Execute(int occurrenceNumber, eVerifyLevel verifyLevel) {
      Execute(occurrenceNumber);
    }

    public abstract void Execute(int occurrenceNumber);

    protected virtual void Dispose(bool disposing) {
      if (disposed) { return; }

      if (disposing) {
        Module = null;
      }

      disposed = true;
    }

    public override string ToString() {
      // For example, key "F1" with order 3 prints as "Key:F1; Order:3".
      return $"Key:{FunctionKey}; Order:{Order}";
    }

  }
}
