/*
 * Refreshes header visit details when the visit field FK2070206 holds a positive ID. It loads the
 * visit row, stores its description and institution number, and settles the volume field
 * FK2070207. It then copies an encounter number out of the visit description into FK2070209. All
 * reads and writes use occurrence 1.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.EditsRules
{
    public class DEF_SetVisitInformation : cFunction
    {
        public DEF_SetVisitInformation(IModule module) : base(module, "DEF_VisitInfo")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            // The record date is stamped with today on every call, including occurrence 0, before
            // the occurrence check.
            Module.ModuleElement.RecordElement.RecordDate = DateTime.Now.ToString("yyyy/MM/dd");
            if (occurrenceNumber > 0)
            {
                VisitInformation();
            }
        }

        private void VisitInformation()
        {
            long visit = cCommonMethods.ParseLong(Module.Fields["FK2070206"].FieldElements[1][eFieldValueKey.System]);

            if (visit > 0)
            {
                using (DataSet ds = cGetVisitInformation.Execute(visit))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        Module.Fields["FK2070206"].FieldElements[1][eFieldValueKey.Description] = ds.Tables[0].Rows[0]["VisitDate"].ToString();
                        Module.Fields["FK2070206"].FieldElements[1][eFieldValueKey.Description] = ds.Tables[0].Rows[0]["VisitDesc"].ToString();
                        Module.Fields["FK2070208"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["InstitutionNumber"].ToString();

                        // A positive VolumeID from the visit that differs from the current field
                        // value replaces it.
                        if (cCommonMethods.ParseLong(ds.Tables[0].Rows[0]["VolumeID"].ToString()) > 0 && Module.Fields["FK2070207"].FieldElements[1][eFieldValueKey.System] != ds.Tables[0].Rows[0]["VolumeID"].ToString())
                        {
                            Module.Fields["FK2070207"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["VolumeID"].ToString();
                        }

                        // With no volume yet, the patient's volumes are searched by chart
                        // (FK2070202), FK2070103 and visit date. This step is skipped when
                        // VisitDate is not a valid date.
                        if (cCommonMethods.ParseLong(Module.Fields["FK2070207"].FieldElements[1][eFieldValueKey.System]) == 0 &&
                           cCommonMethods.IsDate(ds.Tables[0].Rows[0]["VisitDate"].ToString()))
                        {
                            using (DataSet Vds = cGetVolumesByPatient.Execute(cCommonMethods.ParseLong(Module.Fields["FK2070202"].FieldElements[1][eFieldValueKey.System]),
                                                                                                         cCommonMethods.ParseLong(Module.Fields["FK2070103"].FieldElements[1][eFieldValueKey.System]),
                                                                                                                                 ds.Tables[0].Rows[0]["VisitDate"].ToString()))
                            {
                                // Exactly one row is required; zero or several matches leave the
                                // volume at 0, so the undated search below runs.
                                if (Vds != null && Vds.Tables[0].Rows.Count == 1)
                                {
                                    Module.Fields["FK2070207"].FieldElements[1][eFieldValueKey.System] = Vds.Tables[0].Rows[0][0].ToString();
                                }
                            }
                        }
                        // Second attempt with an empty date, so the patient's volumes are listed
                        // without a date filter; again only a single match is accepted.
                        if (cCommonMethods.ParseLong(Module.Fields["FK2070207"].FieldElements[1][eFieldValueKey.System]) == 0)
                        {
                            using (DataSet Vds = cGetVolumesByPatient.Execute(cCommonMethods.ParseLong(Module.Fields["FK2070202"].FieldElements[1][eFieldValueKey.System]),
                                                                                                                    cCommonMethods.ParseLong(Module.Fields["FK2070103"].FieldElements[1][eFieldValueKey.System]),
                                                                                                                                                                                                            ""))
                            {
                                if (Vds != null && Vds.Tables[0].Rows.Count == 1)
                                {
                                    Module.Fields["FK2070207"].FieldElements[1][eFieldValueKey.System] = Vds.Tables[0].Rows[0][0].ToString();
                                }
                            }
                        }

                    }
                }

                // Encounter parsing runs whenever the visit ID is positive, even if the lookup
                // returned no rows, using whatever description is stored.
                System.String wsLongDescription = Module.Fields["FK2070206"].FieldElements[1][eFieldValueKey.Description].ToUpper();
                int wiEncPosition = wsLongDescription.IndexOf("ENC:"); 

                // Example: "VISIT, ENC: 0028638105, WARD" becomes "0028638105, WARD" once the
                // four-character marker is skipped and the rest is trimmed. The comma at index 10
                // then cuts it to "0028638105".
                if (wiEncPosition > 0 && wiEncPosition + 1 < wsLongDescription.Length)
                {
                    wsLongDescription = wsLongDescription.Substring(wiEncPosition + 4).Trim();          //Enc:0028638105
                    wiEncPosition = wsLongDescription.IndexOf(",");
                    // A comma at index 0 or 1 is ignored and the whole remainder is kept.
                    if (wiEncPosition > 1)
                    {
                        wsLongDescription = wsLongDescription.Substring(0, wiEncPosition);
                    }
                    // Both sides are uppercase here, so a stored value that differs only in case
                    // is not rewritten.
                    if (Module.Fields["FK2070209"].FieldElements[1][eFieldValueKey.System].ToUpper() != wsLongDescription)
                    {
                        Module.Fields["FK2070209"].FieldElements[1][eFieldValueKey.System] = wsLongDescription;
                    }
                }

            }
        }
    }
}
