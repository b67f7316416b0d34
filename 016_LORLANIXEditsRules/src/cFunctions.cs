/*
 * Keyed set of functions that keeps the first function per FunctionKey and runs them all for one
 * occurrence in descending Order. A failure is logged with the function's key and rethrown wrapped
 * in a SystemException, which stops the functions after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
  public class cFunctions : IFunctions
  {
    Dictionary<string, IFunction> listObjects;

    /// <summary>
    /// One logger is shared by every instance.
    /// </summary>
    private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

    private bool disposed;

    public cFunctions() {
      listObjects = new Dictionary<string, IFunction>();
    }

    ~cFunctions() {
      Dispose(false);
    }

    private IFunction this[string key] {
      get {
        if (!listObjects.ContainsKey(key)) { return null; }
        return listObjects[key];
      }
    }

    /// <summary>
    /// For a duplicate key, the function passed in is discarded and the stored one is returned.
    /// </summary>
    public IFunction Include(IFunction function) {
      var obj = this[function.FunctionKey];
      if( obj == null ) {
        obj = function;
        listObjects.Add(obj.FunctionKey, obj);
      }

      return obj;
    }

    public void Execute(int occurrenceNumber, eVerifyLevel verifyLevel) {
     
      { // Execute in Priority Order
        // ToList sorts a snapshot up front. OrderByDescending is stable, so functions with equal
        // Order keep their dictionary enumeration order: orders 0, 5, 0 run as 5, then the first
        // 0, then the second.
        foreach (var obj in listObjects.Values.OrderByDescending(key => key.Order).ToList()) {
          try {
            obj.Execute(occurrenceNumber, verifyLevel);
          }
          catch (Exception ex) {
            Log.Error("Functions execute error: " + obj.FunctionKey + "--" + ex.Message);
            // The original exception becomes the InnerException, so its message and stack trace
            // are kept for the caller.
            throw new SystemException("Encountered Unexpected Error.", ex);
          }
        }
      }
    }

    public IEnumerator<IFunction> GetEnumerator() {
      foreach (var item in listObjects.Values) { yield return item; }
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

      // After disposal the dictionary is null, so Include, Execute or enumeration would throw
      // NullReferenceException.
      if(disposing && listObjects != null) { 
        foreach(var obj in listObjects) { obj.Value.Dispose(); }
        listObjects.Clear();
        listObjects = null;
      }

      disposed = true;
    }

  }
}
