using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
  #region ProfileCDKey

  /// <summary>
  /// Class IProfileCDKey Manager
  /// </summary>
  internal class cProfileCDKey : IProfileCDKey
  {
    #region "Variables"
    /// <summary>
    /// Keyed by each entry's HospitalLink, so one entry per hospital; every getter below reads from
    /// this map.
    /// </summary>
    private Dictionary<long, IProfileCDKey> hospitalList;
    #endregion

    #region "Constructor"
    /// <summary>
    /// The constructor() to create object hospitalList of class Dictionary
    /// </summary>
    internal cProfileCDKey()
    {
      hospitalList = new Dictionary<long, IProfileCDKey>();
    }
    #endregion

    #region "Methods"
    /// <summary>
    /// The procedure to include hospitalCDKey in object hospitalList
    /// </summary>
    /// <param name="hospitalCDKey"></param>
    internal void Include(IProfileCDKey hospitalCDKey)
    {
      if (hospitalCDKey != null)
      {
        // Dictionary.Add throws on a duplicate HospitalLink, so each hospital may be included only
        // once; null entries are skipped silently.
        hospitalList.Add(hospitalCDKey.HospitalLink, hospitalCDKey);
      }
    }

    /// <summary>
    /// The function to return object eCDKeyPermission from object hospitalList
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetPermission(eModuleID key)
    {
      // With no hospitals included, the user has no permission for any module.
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        // A positive HospitalLink selects that one hospital's permission; the indexer throws
        // KeyNotFoundException if that hospital was never included.
        return this.hospitalList[HospitalLink][key];
      }
      else
      {
        // With HospitalLink zero or negative, the result is the highest permission across all
        // hospitals, relying on the enum order of eCDKeyPermission. For example, NotAuthorized at
        // one hospital and ViewOnly at another yields ViewOnly.
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item[key] > tValue)
          {
            tValue = item[key];
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetIAR() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetIAR()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].SubmitIAR;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.SubmitIAR > tValue)
          {
            tValue = item.SubmitIAR;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetBatchInterface() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetBatchInterface()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].BatchInterface;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.BatchInterface > tValue)
          {
            tValue = item.BatchInterface;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetProviderInterface() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetProviderInterface()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].ProviderInterface;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.ProviderInterface > tValue)
          {
            tValue = item.ProviderInterface;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetBatchGrouper() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetBatchGrouper()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].BatchGrouper;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.BatchGrouper > tValue)
          {
            tValue = item.BatchGrouper;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetEditEngine() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetEditEngine()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].EditEngine;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.EditEngine > tValue)
          {
            tValue = item.EditEngine;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetCodeFinder3M() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetCodeFinder3M()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].CodeFinder3M;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.CodeFinder3M > tValue)
          {
            tValue = item.CodeFinder3M;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetCMG_Grouper() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetCMG_Grouper()
    {
      // Unlike most modules, an empty list grants ViewOnly here, not NotAuthorized; the same holds
      // for DPG and CACS.
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.READ;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].CMG_Grouper;
      }
      else
      {
        // The fold still starts at NotAuthorized, so a non-empty list where every hospital says
        // NotAuthorized returns NotAuthorized, not the ViewOnly used when the list is empty.
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.CMG_Grouper > tValue)
          {
            tValue = item.CMG_Grouper;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetDPG_Grouper()  under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetDPG_Grouper()
    {
      if (hospitalList.Count == 0)
      {
        // An empty list grants ViewOnly, as for CMG.
        return eCDKeyPermission.READ;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].DPG_Grouper;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.DPG_Grouper > tValue)
          {
            tValue = item.DPG_Grouper;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetCACS_Grouper() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetCACS_Grouper()
    {
      if (hospitalList.Count == 0)
      {
        // An empty list grants ViewOnly, as for CMG.
        return eCDKeyPermission.READ;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].CACS_Grouper;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.CACS_Grouper > tValue)
          {
            tValue = item.CACS_Grouper;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetVALREFEN_Grouper() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetVALREFEN_Grouper()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].VALREFEN_Grouper;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.VALREFEN_Grouper > tValue)
          {
            tValue = item.VALREFEN_Grouper;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetMHRS_Grouper() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetMHRS_Grouper()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].MHRS_Grouper;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.MHRS_Grouper > tValue)
          {
            tValue = item.MHRS_Grouper;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetMDS_Grouper() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetMDS_Grouper()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].MDS_Grouper;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.MDS_Grouper > tValue)
          {
            tValue = item.MDS_Grouper;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetHIG_Grouper() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetHIG_Grouper()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].HIG_Grouper;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.HIG_Grouper > tValue)
          {
            tValue = item.HIG_Grouper;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// A function GetCACSON_Grouper() under eCDKeyPermission which return VALUE
    /// </summary>
    /// <returns></returns>
    private eCDKeyPermission GetCACSON_Grouper()
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (HospitalLink > 0)
      {
        return this.hospitalList[HospitalLink].CACSON_Grouper;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.CACSON_Grouper > tValue)
          {
            tValue = item.CACSON_Grouper;
          }
        }
        return tValue;
      }
    }

    /// <summary>
    /// Same rule as EditEngine, but the hospital comes from the argument instead of the
    /// HospitalLink property, so callers can ask about one hospital without changing state. A
    /// positive id that was never included throws.
    /// </summary>
    public eCDKeyPermission CheckEditEngine(long hospitalLink)
    {
      if (hospitalList.Count == 0)
      {
        return eCDKeyPermission.NONE;
      }
      else if (hospitalLink > 0)
      {
        return this.hospitalList[hospitalLink].EditEngine;
      }
      else
      {
        eCDKeyPermission tValue = eCDKeyPermission.NONE;
        foreach (IProfileCDKey item in this.hospitalList.Values)
        {
          if (item.EditEngine > tValue)
          {
            tValue = item.EditEngine;
          }
        }
        return tValue;
      }
    }
    #endregion

    #region Properties
    /// <summary>
    /// A function HospitalLink() return VALUE or TYPE of Long
    /// </summary>
    public long HospitalLink { get; set; }
    #endregion

    #region "default indexer"
    /// <summary>
    /// Permission for a module by id, resolved against the current HospitalLink through
    /// GetPermission.
    /// </summary>
    public eCDKeyPermission this[eModuleID key]
    {
      get
      {
        return GetPermission(key);
      }
    }
    #endregion

    #region default '
    /// <summary>
    /// Default an Impelementation to Property SubmitIAR
    /// </summary>
    public eCDKeyPermission SubmitIAR
    {
      // Each property here recomputes its value on every read, so changing HospitalLink changes
      // what it returns.
      get
      {
        return GetIAR();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property BatchInterface
    /// </summary>
    public eCDKeyPermission BatchInterface
    {
      get
      {
        return GetBatchInterface();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property ProviderInterface
    /// </summary>
    public eCDKeyPermission ProviderInterface
    {
      get
      {
        return GetProviderInterface();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property BatchGrouper
    /// </summary>
    public eCDKeyPermission BatchGrouper
    {
      get
      {
        return GetBatchGrouper();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property EditEngine
    /// </summary>
    public eCDKeyPermission EditEngine
    {
      get
      {
        return GetEditEngine();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property CodeFinder3M
    /// </summary>
    public eCDKeyPermission CodeFinder3M
    {
      get
      {
        return GetCodeFinder3M();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property CMG_Grouper
    /// </summary>
    public eCDKeyPermission CMG_Grouper
    {
      get
      {
        return GetCMG_Grouper();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property DPG_Grouper
    /// </summary>
    public eCDKeyPermission DPG_Grouper
    {
      get
      {
        return GetDPG_Grouper();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property CACS_Grouper
    /// </summary>
    public eCDKeyPermission CACS_Grouper
    {
      get
      {
        return GetCACS_Grouper();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property VALREFEN_Grouper
    /// </summary>
    public eCDKeyPermission VALREFEN_Grouper
    {
      get
      {
        return GetVALREFEN_Grouper();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property MHRS_Grouper
    /// </summary>
    public eCDKeyPermission MHRS_Grouper
    {
      get
      {
        return GetMHRS_Grouper();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property MDS_Grouper
    /// </summary>
    public eCDKeyPermission MDS_Grouper
    {
      get
      {
        return GetMDS_Grouper();
      }
    }

    /// <summary>
    /// Default an Impelementation to Property HIG_Grouper
    /// </summary>
    public eCDKeyPermission HIG_Grouper
    {
      get
      {
        return GetHIG_Grouper();
      }
    }

    public eCDKeyPermission CACSON_Grouper
    {
      get
      {
        return GetCACSON_Grouper();
      }
    }
    #endregion
  }
  #endregion
}
