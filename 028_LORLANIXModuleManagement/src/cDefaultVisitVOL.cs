/*
 * Picks a volume for a record that has a patient but no volume yet, reading the patient, volume
 * and hospital IDs from the fields the caller names. It first asks cGetVolumesByPatient with the
 * record's search date. If that gives nothing positive, it asks again with an empty date, each
 * time taking the first column of the first row. Any exception is swallowed, leaving the volume
 * field as the last completed step set it.
 */
using System.Data;
using LORLANIX.DataAccess;
using RuleSet = LORLANIX.EditsRules;
using Method = LORLANIX.Common.cCommonMethods;
using C = LORLANIX.ClassInterfaces;


namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultVisitVOL
    {
        public static void Execute(C.IModule module, string patientKey, string volumeKey, string hospitalKey)
        {
            long patientID = Method.ParseLong(module.Fields[patientKey].FieldElements[1][C.eFieldValueKey.System]);
            if (patientID <= 0)
                return;
            // An existing positive volume is never replaced.
            if (Method.ParseLong(module.Fields[volumeKey].FieldElements[1][C.eFieldValueKey.System]) > 0)
                return;

            try
            {
                // The first query narrows the search by the record's search date, formatted by
                // GetDateFormatWithBackSlash.
                using (DataSet ds = RuleSet.cGetVolumesByPatient.Execute(patientID, Method.ParseLong(module.Fields[hospitalKey].FieldElements[1][C.eFieldValueKey.System]), Method.GetDateFormatWithBackSlash(module.ModuleElement.RecordElement.SearchDate)))
                {
                    if (ds != null)
                    {
                        // Only the first row counts; further rows are ignored, and an empty table
                        // leaves the field unchanged.
                        if (ds.Tables[0].Rows.Count > 0)
                            module.Fields[volumeKey].FieldElements[1][C.eFieldValueKey.System] = ds.Tables[0].Rows[0][0].ToString();
                    }
                }
                // Example: if the dated query returns no rows, the field stays non-positive and
                // the undated query below is tried.
                if (Method.ParseLong(module.Fields[volumeKey].FieldElements[1][C.eFieldValueKey.System]) > 0)
                    return;
                using (DataSet resultDataSet = RuleSet.cGetVolumesByPatient.Execute(patientID, Method.ParseLong(module.Fields[hospitalKey].FieldElements[1][C.eFieldValueKey.System]), ""))
                {
                    if (resultDataSet != null)
                    {
                        if (resultDataSet.Tables[0].Rows.Count > 0)
                            module.Fields[volumeKey].FieldElements[1][C.eFieldValueKey.System] = resultDataSet.Tables[0].Rows[0][0].ToString();
                    }
                }
            }
            catch { }

        }
    }
}
