/*
 * Seeds a CCRS assessment from the link's latest prior assessment, found through
 * cGetRecordLastAssessmentCCRS and auto-coded in through cAutoCodeVisit. When that record belongs
 * to CurrentCCRS_03 and the module is CurrentCCRS_01, _05 or _02, it auto-codes again from the
 * last full assessment.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
  public static class cDefaultAssessmentCCRS
  {
    public static void Execute(IModule module, long linkID, string copyAssessment)
    {
      // Copying runs unless the link is missing, copyAssessment is empty or "N", or it is "Y"
      // while the module is not owned as eModuleOwner.Module. Any other value proceeds whatever
      // the owner is.
      if (linkID <= 0 || copyAssessment == "" || copyAssessment == "N" || (copyAssessment == "Y" && module.ModuleOwner != eModuleOwner.Module))
      {
        return;
      }

      // Today's date is the fallback when FK200007 holds no valid date.
      string visitDate = DateTime.Now.ToString("yyyy/MM/dd");
      if (cCommonMethods.IsDate(module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
      {
        visitDate = cCommonMethods.FormatDate(module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]);
      }

      cSearchResult retVal = cGetRecordLastAssessmentCCRS.Execute(linkID, module.ModuleDataAccess.RecordKey, visitDate);
      if (retVal == null || retVal.ModuleID == eModuleID.None || retVal.RecordKey == 0)
      {
        return;
      }
      new cAutoCodeVisit(module, retVal.ModuleID).Execute(retVal.RecordKey);

      if (retVal.ModuleID == eModuleID.CurrentCCRS_03)
      {
        if ((module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01) ||
            (module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05) ||
            (module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02))
        {
          long recordID = cGetRecordLastFullAssessmentCCRS.Execute(linkID);
          if (recordID == 0)
          {
            return;
          }
          new cAutoCodeVisit(module).Execute(recordID);
        }
      }
    }

    /// <summary>
    /// Copies the parent's value only when the module has the field and it is still blank, so
    /// values already entered survive.
    /// </summary>
    private static void AssignInputValue(IModule module, IModule parent, string fKey)
    {
      if (module.Fields.FieldExists(fKey))
      {
        if (module.Fields[fKey].FieldElements[1][eFieldValueKey.System].Length == 0)
        {
          module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent.Fields[fKey].FieldElements[1][eFieldValueKey.System];
        }
      }
    }
  }
}
