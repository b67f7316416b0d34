using System;
using LORLANIX.Common;
using system = System;


namespace LORLANIX.WinRecs
{
  /// <summary>
  /// Method to encapsulate edit tool value for a field or logic rule.
  /// </summary>
  public class cEMTLogicValue : IDisposable
  {
    private bool disposed;


    /// <summary>
    /// Construct the object.
    /// </summary>
    /// <param name="type">Field or logic.</param>
    /// <param name="ruleKey">Rule value.</param>
    /// <param name="name">Rule name.</param>
    /// <param name="multipleIndex">Rule has multiple index flag.</param>
    public cEMTLogicValue(eEMTRuleType type, long ruleKey, string name, string multipleIndex)
    {
      // The originals start equal to the current values, so a new object reports no change until a
      // property is edited.
      Type = type;
      RuleKey = ruleKey;
      RuleName = name;
      HasMultipleIndex = multipleIndex;
      TypeOriginal = type;
      RuleKeyOriginal = ruleKey;
      RuleNameOriginal = name;
      HasMultipleIndexOriginal = multipleIndex;
    }


    /// <summary>
    /// Destructor to free memory when object goes out of scope
    /// without Dispose being called explicitly.
    /// </summary>
    ~cEMTLogicValue()
    {
      Dispose(false);
    }


    /// <summary>
    /// Field or logic.
    /// </summary>
    public eEMTRuleType Type
    {
      get;
      set;
    }


    /// <summary>
    /// Identifier of rule.
    /// </summary>
    public long RuleKey
    {
      get;
      set;
    }


    /// <summary>
    /// Name of rule.
    /// </summary>
    public string RuleName
    {
      get;
      set;
    }


    /// <summary>
    /// Flag of rule multiple index.
    /// </summary>
    public string HasMultipleIndex
    {
      get;
      set;
    }



    /// <summary>
    /// Field or logic.
    /// </summary>
    public eEMTRuleType TypeOriginal
    {
      get;
      private set;
    }


    /// <summary>
    /// Identifier of rule.
    /// </summary>
    public long RuleKeyOriginal
    {
      get;
      private set;
    }


    /// <summary>
    /// Name of rule.
    /// </summary>
    public string RuleNameOriginal
    {
      get;
      set;
    }


    /// <summary>
    /// Flag of rule multiple index.
    /// </summary>
    public string HasMultipleIndexOriginal
    {
      get;
      set;
    }


    /// <summary>
    /// Check if this object has any updated values.
    /// </summary>
    /// <returns>True or false.</returns>
    public bool IsUpdateValue()
    {

      // HasMultipleIndex is not compared, so changing only that flag does not make this return
      // true.
      if (TypeOriginal != Type)
      {
        return true;
      }

      if (RuleKeyOriginal != RuleKey)
      {
        return true;
      }

      if (RuleNameOriginal != RuleName)
      {
        return true;
      }

      return false;
    }


    /// <summary>
    /// Synchronize the original values to the current values.
    /// </summary>
    public void SyncOriginalValues()
    {
      TypeOriginal = Type;
      RuleKeyOriginal = RuleKey;
      RuleNameOriginal = RuleName;
      HasMultipleIndexOriginal = HasMultipleIndex;
    }


    #region Method


    public bool CheckMultipleIndex(int multipleIndex)
    {
      // Zero or a negative index returns false without running either check.
      if (multipleIndex <= 0)
      {
        return false;
      }
      else if (Type == eEMTRuleType.Field)
      {
        // Type chooses the check for field rules or for logic rules. Any other Type, such as None,
        // falls through and returns false.
        return cCheckInvalidMultipleIndexFieldEMT.Execute(RuleKey, multipleIndex);
      }
      else if (Type == eEMTRuleType.Logical)
      {
        return cCheckInvalidMultipleIndexLogicEMT.Execute(RuleKey, multipleIndex);
      }

      return false;
    }


    #endregion


    #region IDisposable Methods


    /// <summary>
    /// Call the Dispose Pattern method to free memory on the
    /// managed and unmanaged resources.  This should be called
    /// explicitly by the code that creates and uses the object.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }


    /// <summary>
    /// This method is used to free memory on the managed and
    /// unmanaged resources.  The disposing flag indicates if the
    /// called has run this directly (true), or if the runtime 
    /// has run this via the destructor (false).  If the latter,
    /// no managed objects can be touched.  Only unmanaged resources.
    /// </summary>
    /// <param name="disposing">Flag to indicate direct or indirect call.</param>
    protected virtual void Dispose(bool disposing)
    {
      if (disposed == false)
      {
        // free unmanaged resources, but 
        // do not touch managed objects here.
        disposed = true;
      }
    }


    #endregion
  }
}
