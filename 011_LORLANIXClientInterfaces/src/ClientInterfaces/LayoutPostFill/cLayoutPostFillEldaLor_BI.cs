/*
 * Fills IRRS-family records received through the interface with a link ID, an encounter ID and
 * related values taken from existing records. Execute selects the IRRS modules by the layout's
 * module and passes them to ProcessIRRS. ProcessIRRS skips records saved by a user and runs the
 * encounter and link ID post-fills first. Only if the link ID in FK700103 is still zero does it
 * search by root, parent, date key, MRN, account number and home health ID, then copy the found
 * row's columns into fields that are empty or zero.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;


namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    class cLayoutPostFillEldaLor_BI : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var layoutModuleId = layout.ModuleId;
            switch (layoutModuleId)
            {

                case eModuleID.CurrentIRRS_01:
                case eModuleID.IRIS_INPATIENT:
                case eModuleID.IRIS_DIAG:
                case eModuleID.IRIS_EMERGENCY:
                case eModuleID.IRIS_OUTPATIENT:
                case eModuleID.IRIS_DIALYSIS:
                case eModuleID.IRIS_REFERRAL:
                    ProcessIRRS(layout, record, transmission);
                    break;
            }
        }

        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
                return;
            // Order matters: these two post-fills run before the zero check below, so a link ID
            // they set causes the search to be skipped.
            cLayoutPostFill_IRRS_Set_Enc_ID.Execute(layout, record);

            cLayoutPostFill_IRRS_Set_Link_ID.Execute(layout, record);

            if (cCommonMethods.ParseLong(record.GetSystemValue("FK700103", 1)) == 0)
            {
                var rootID = cCommonMethods.ParseLong(record.GetSystemValue("FK700305", 1));
                var parentId = cCommonMethods.ParseLong(record.GetSystemValue("FK700111", 1));

                // The account number comes from FK703402 for REFERRAL and IMAGINE_ORDER layouts
                // and from FK700113 for all others.
                var accountNumber = "";
                if ((layout.ModuleId != eModuleID.REFERRAL) && (layout.ModuleId != eModuleID.IMAGINE_ORDER))
                    accountNumber = record.GetSystemValue("FK700113", 1);
                else
                    accountNumber = record.GetSystemValue("FK703402", 1);

                var mrn = record.GetValidateValue("FK700110", 1);
                var homeHealthId = record.GetValidateValue("FK700411", 1);

                // If the FK700603 element is absent, the null-conditional makes the whole
                // expression null, which falls through to FK700405 just as an empty value would;
                // if both are absent, the key is an empty string.
                var fieldKey = layout.LayoutElements["FK700603"]?.GetValue(transmission).Trim();
                if (string.IsNullOrEmpty(fieldKey))
                    fieldKey = layout.LayoutElements["FK700405"]?.GetValue(transmission).Trim() ?? "";

                var row = cSearchRecord_GetLinkID_IRRS.GetLinkIdRow(rootID, parentId, fieldKey, mrn, accountNumber, homeHealthId);

                if (row != null)
                {

                    // Columns used from the row: 0 is the link ID, 1 the encounter ID, 3 the value
                    // for FK700603, 5 the value for FK704410 and 6 a source code.
                    var linkId = cCommonMethods.ParseLong(row[0].ToString());
                    record.SetSystemValue("FK700103", 1, linkId.ToString());

                    if (record.GetSystemValue("FK700603", 1).Length == 0)
                        record.SetSystemValue("FK700603", 1, row[3].ToString());

                    // The encounter ID is filled only for non-appointment records whose FK700108
                    // is still zero, and only when the row holds a positive encounter ID.
                    if ((record.GetModule().ModuleElement.ModuleID != eModuleID.APPOINTMENT)
                      && (record.GetModule().ModuleElement.ModuleID != eModuleID.IMAGINE_APPOINTMENT)
                      && (cCommonMethods.ParseLong(record.GetSystemValue("FK700108", 1)) == 0))
                    {
                        var encounterId = cCommonMethods.ParseLong(row[1].ToString());
                        if (encounterId > 0)
                        {
                            record.SetSystemValue("FK700108", 1, encounterId.ToString());

                            if (record.GetSystemValue("FK704410", 1).Length == 0)
                            {
                                var sourceCode = cCommonMethods.ParseLong(row[6].ToString());
                                var emEncId = row[5].ToString();
                                // Example: source code 700001 with a non-empty column 5 copies
                                // that column; 700004 or 700005 never do. With an empty column 5,
                                // only source code 700000 goes on to the date-based lookup.
                                if (sourceCode > 0 && sourceCode != 700004 && sourceCode != 700005 && emEncId.Length > 0)
                                {
                                    record.SetSystemValue("FK704410", 1, emEncId);
                                }
                                else if (emEncId.Length == 0 && sourceCode == 700000
                                     && cCommonMethods.IsDate(record.GetValidateValue("FK700603", 1)))
                                {
                                    var dTime = DateTime.Parse(record.GetValidateValue("FK700603", 1));
                                    var fiscalYearStart = DateTime.Parse("2026/04/01");
                                    TimeSpan diff = dTime.Subtract(fiscalYearStart);
                                    // TimeSpan.Days truncates toward zero, so only a value at
                                    // least a whole day before the fiscal-year start counts; a
                                    // difference of minus 12 hours gives 0 and skips the lookup.
                                    if (diff.Days < 0)
                                    {
                                        var row2 = cSearchRecord_GetLinkID_IRRS.GetIRRScihiEncounterIDRow(linkId, encounterId);
                                        if (row2 != null && row2[0].ToString().Length > 0)
                                            record.SetSystemValue("FK704410", 1, row2[0].ToString());
                                    }

                                }

                            }
                        }
                    }
                }


                // Runs whether or not a row was found, but only inside the zero link ID branch;
                // record.ModuleId is the record's module, not the layout's.
                if (record.ModuleId == eModuleID.DISPOSITION)
                {
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK700114", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK700114", 1, "RG");
                    }
                }
                else if (record.ModuleId == eModuleID.PROCEDURE)
                {
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK700115", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK700115", 1, "RG");
                    }

                }

            }
            
        }


    }
}
