/*
 * Defaults a CCRS module from the link's core data by overwriting, not just filling, a fixed set
 * of fields, then refreshes the A7 group and marital status from the last full assessment. The
 * source module depends on cGetRecordReEntryCCRS: CurrentCCRS_09 keyed by the re-entry record when
 * one exists, otherwise CurrentCCRS_0A keyed by the link ID. The source is filled, copied from,
 * closed, read once more for FK200302 to run the assessment query, and only then handed back to
 * the controller.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
  internal static class cDefaultCCRS09
  {
    public static void Execute(IModule module, long linkID)
    {
      // Without a positive link ID there is no source data, so the module is left unchanged.
      if (linkID <= 0)
      {
        return;
      }

      IModule core = null;
      // A positive record ID means a re-entry record exists and becomes the source; otherwise the
      // link-level module is used, with the link ID as its key.
      long recordID = cGetRecordReEntryCCRS.Execute(linkID);
      if (recordID > 0)
      {
        core = module.CoreController.GetModule(eModuleOwner.Module, eModuleID.CurrentCCRS_09);
        core.ModuleDataAccess.RecordKey = recordID;
      }
      else
      {
        core = module.CoreController.GetModule(eModuleOwner.Module, eModuleID.CurrentCCRS_0A);
        core.ModuleDataAccess.RecordKey = linkID;
      }
      // Fill loads the source values, and every read below depends on it having run.
      core.Fill();

      // FK200006 takes the link ID as text; for example, link 1234 gives "1234".
      module.Fields["FK200006"].FieldElements[1][eFieldValueKey.System] = linkID.ToString();
      // Each assignment below replaces the module's value outright, so anything already in these
      // fields is lost, even when the source value is empty.
      module.Fields["FK200211"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200211"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200205"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200205"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200202"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200202"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200203"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200203"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200204"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200204"].FieldElements[1][eFieldValueKey.System];
      // FK200306 is part of this copied set, unlike the fill-blank list in cDefaultCCRS.
      module.Fields["FK200306"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200306"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200120"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200120"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200121"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200121"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200122"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200122"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200130"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200130"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200132"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200132"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200131"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200131"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200156"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200156"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200110"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200110"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200140"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200140"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200154"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200154"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200212"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200212"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200222"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200222"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200223"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200223"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200224"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200224"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200225"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200225"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200226"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200226"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200227"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200227"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200228"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200228"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200229"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200229"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200230"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200230"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200231"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200231"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200232"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200232"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200123"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200123"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200124"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200124"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200125"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200125"].FieldElements[1][eFieldValueKey.System];
      // FK200210 is set here from the source and may be replaced by MaritalStatus below.
      module.Fields["FK200210"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200210"].FieldElements[1][eFieldValueKey.System];
      module.Fields["FK200159"].FieldElements[1][eFieldValueKey.System] = core.Fields["FK200159"].FieldElements[1][eFieldValueKey.System];
      // The source is closed here, but its FK200302 value is still read on the next line to pick
      // the assessment.
      core.Close();

      // Looks up the last full assessment for the link using the source's FK200302; the using
      // block disposes the DataSet afterwards.
      using (DataSet data = cGetRecordLastFullAssessmentCCRS.Execute(linkID, core.Fields["FK200302"].FieldElements[1][eFieldValueKey.System]))
      {
        // With no result, the copied values stand. Only the first row is used, and it must carry
        // columns A7a to A7k and MaritalStatus, because the named-column indexer throws on a
        // missing name.
        if (data != null && data.Tables[0].Rows.Count > 0)
        {
          // Each check overrides a field only when the assessment value is not "0" and differs
          // from the current text. For example, A7a "3" with FK200222 "1" sets "3", while A7a "0"
          // leaves "1". A DBNull column reads as an empty string, not "0", so it would clear a
          // non-empty field.
          if (data.Tables[0].Rows[0]["A7a"].ToString() != "0" && data.Tables[0].Rows[0]["A7a"].ToString() != module.Fields["FK200222"].FieldElements[1][eFieldValueKey.System])
          {
            // Writes the assessment value as text, replacing the value copied from the source.
            module.Fields["FK200222"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7a"].ToString();
          }
          // A7b maps to FK200223, and the pattern continues letter by letter through A7k to
          // FK200232.
          if (data.Tables[0].Rows[0]["A7b"].ToString() != "0" && data.Tables[0].Rows[0]["A7b"].ToString() != module.Fields["FK200223"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200223"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7b"].ToString();
          }
          if (data.Tables[0].Rows[0]["A7c"].ToString() != "0" && data.Tables[0].Rows[0]["A7c"].ToString() != module.Fields["FK200224"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200224"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7c"].ToString();
          }
          if (data.Tables[0].Rows[0]["A7d"].ToString() != "0" && data.Tables[0].Rows[0]["A7d"].ToString() != module.Fields["FK200225"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200225"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7d"].ToString();
          }
          if (data.Tables[0].Rows[0]["A7e"].ToString() != "0" && data.Tables[0].Rows[0]["A7e"].ToString() != module.Fields["FK200226"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200226"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7e"].ToString();
          }
          if (data.Tables[0].Rows[0]["A7f"].ToString() != "0" && data.Tables[0].Rows[0]["A7f"].ToString() != module.Fields["FK200227"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200227"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7f"].ToString();
          }
          if (data.Tables[0].Rows[0]["A7g"].ToString() != "0" && data.Tables[0].Rows[0]["A7g"].ToString() != module.Fields["FK200228"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200228"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7g"].ToString();
          }
          if (data.Tables[0].Rows[0]["A7h"].ToString() != "0" && data.Tables[0].Rows[0]["A7h"].ToString() != module.Fields["FK200229"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200229"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7h"].ToString();
          }
          if (data.Tables[0].Rows[0]["A7i"].ToString() != "0" && data.Tables[0].Rows[0]["A7i"].ToString() != module.Fields["FK200230"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200230"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7i"].ToString();
          }
          if (data.Tables[0].Rows[0]["A7j"].ToString() != "0" && data.Tables[0].Rows[0]["A7j"].ToString() != module.Fields["FK200231"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200231"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7j"].ToString();
          }
          if (data.Tables[0].Rows[0]["A7k"].ToString() != "0" && data.Tables[0].Rows[0]["A7k"].ToString() != module.Fields["FK200232"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200232"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["A7k"].ToString();
          }
          // MaritalStatus feeds FK200210 under the same rule. The comparison is on text, so a
          // value such as "00" would not count as zero.
          if (data.Tables[0].Rows[0]["MaritalStatus"].ToString() != "0" && data.Tables[0].Rows[0]["MaritalStatus"].ToString() != module.Fields["FK200210"].FieldElements[1][eFieldValueKey.System])
          {
            module.Fields["FK200210"].FieldElements[1][eFieldValueKey.System] = data.Tables[0].Rows[0]["MaritalStatus"].ToString();
          }
        }
      }

      // The source module goes back to the controller only after its last use in the query above.
      module.CoreController.CloseModule(core);
    }
  }
}
