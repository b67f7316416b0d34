/*
 * Defaults the identifying fields of a new CCRS module from the link's core data. The source is
 * CurrentCCRS_09, keyed by the re-entry record, when cGetRecordReEntryCCRS finds one; otherwise it
 * is CurrentCCRS_0A, keyed by the link ID. The source is filled, then a fixed list of fields is
 * copied into the target's blanks and the reference date is set. Finally the source is closed and
 * handed back to the controller.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
  internal static class cDefaultCCRS
  {
    public static void Execute(IModule module, long linkID)
    {
      if (linkID <= 0)
      {
        return;
      }

      IModule core = null;
      // A positive result means a re-entry record exists; 0 or less falls through to the
      // link-level module.
      long recordID = cGetRecordReEntryCCRS.Execute(linkID);
      if (recordID > 0)
      {
        core = module.CoreController.GetModule(eModuleOwner.Module, eModuleID.CurrentCCRS_09);
        core.ModuleDataAccess.RecordKey = recordID;
      }
      else
      {
        core = module.CoreController.GetModule(eModuleOwner.Module, eModuleID.CurrentCCRS_0A);
        // The 0A module is keyed by the link ID itself, not by a record ID.
        core.ModuleDataAccess.RecordKey = linkID;
      }
      core.Fill();

      // The link ID is always written and overwrites the field, unlike the fill-blank copies that
      // follow.
      module.Fields["FK200006"].FieldElements[1][eFieldValueKey.System] = linkID.ToString();
      AssignInputValue(module, core, "FK200211");
      AssignInputValue(module, core, "FK200205");
      AssignInputValue(module, core, "FK200202");
      AssignInputValue(module, core, "FK200203");
      AssignInputValue(module, core, "FK200204");
      AssignInputValue(module, core, "FK200120");
      AssignInputValue(module, core, "FK200210");
      AssignInputValue(module, core, "FK200121");
      AssignInputValue(module, core, "FK200122");
      AssignInputValue(module, core, "FK200130");
      AssignInputValue(module, core, "FK200132");
      AssignInputValue(module, core, "FK200131");
      AssignInputValue(module, core, "FK200156");
      AssignInputValue(module, core, "FK200110");
      AssignInputValue(module, core, "FK200140");
      AssignInputValue(module, core, "FK200154");
      AssignInputValue(module, core, "FK200212");
      AssignInputValue(module, core, "FK200222");
      AssignInputValue(module, core, "FK200223");
      AssignInputValue(module, core, "FK200224");
      AssignInputValue(module, core, "FK200225");
      AssignInputValue(module, core, "FK200226");
      AssignInputValue(module, core, "FK200227");
      AssignInputValue(module, core, "FK200228");
      AssignInputValue(module, core, "FK200229");
      AssignInputValue(module, core, "FK200230");
      AssignInputValue(module, core, "FK200231");
      AssignInputValue(module, core, "FK200232");
      AssignInputValue(module, core, "FK200123");
      AssignInputValue(module, core, "FK200124");
      AssignInputValue(module, core, "FK200125");
      AssignInputValue(module, core, "FK200302");
      AssignInputValue(module, core, "FK200505");
      AssignInputValue(module, core, "FK200159");
      AssignInputValue(module, core, "FK200164");
      // Runs after the plain copies and touches only FK200208.
      AssignInputValue_ReferenceDate(module, core, linkID);
      // Close and then CloseModule release the source module once every value has been read.
      core.Close();

      module.CoreController.CloseModule(core);
    }

    /// <summary>
    /// A fill-blank copy that is skipped when the target lacks the field and that keeps a non-empty
    /// target value. For example, a target of "" with a parent of "2" becomes "2", while a target
    /// of "1" stays "1".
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

    /// <summary>
    /// Sets FK200208 only while it is blank. CurrentCCRS_01 takes the source's FK200209 when that
    /// field exists and is non-empty. CurrentCCRS_05, _02 and _03 take the next date from
    /// cGetLastAssessmentCCRSNextDate for the link, and other modules are left alone.
    /// </summary>
    private static void AssignInputValue_ReferenceDate(IModule module, IModule parent, long linkID)
    {
      eModuleID moduleID = module.ModuleElement.ModuleID;
      if (moduleID == eModuleID.CurrentCCRS_01)
      {
        if (module.Fields["FK200208"].FieldElements[1][eFieldValueKey.System].Length == 0)
        {
          if (parent.Fields.FieldExists("FK200209"))
          {
            if (parent.Fields["FK200209"].FieldElements[1][eFieldValueKey.System].Length > 0)
            {
              module.Fields["FK200208"].FieldElements[1][eFieldValueKey.System] = parent.Fields["FK200209"].FieldElements[1][eFieldValueKey.System];
            }
          }
        }
      }

      if (moduleID == eModuleID.CurrentCCRS_05 || moduleID == eModuleID.CurrentCCRS_02 || moduleID == eModuleID.CurrentCCRS_03)
      {
        if (module.Fields["FK200208"].FieldElements[1][eFieldValueKey.System].Length == 0)
        {
          string refDate = cGetLastAssessmentCCRSNextDate.Execute(linkID);
          // A blank or whitespace-only date is ignored, so the field stays empty.
          if (refDate.Trim().Length > 0)
          {
            module.Fields["FK200208"].FieldElements[1][eFieldValueKey.System] = refDate;
          }
        }
      }
    }
  }
}
