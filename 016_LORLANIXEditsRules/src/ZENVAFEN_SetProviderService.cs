/*
 * Fills the provider fields of one occurrence row from the provider number in FK400604. A default
 * service number goes to FK400607, and HCP program code, HCP status, first name and surname go to
 * FK400609, FK400608, FK400606 and FK400605. In the Active action only blank fields are filled,
 * while other actions overwrite them. When the provider number is 0 or unparsable, these fields
 * are reset, except in Active or search.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using Microsoft.Data.SqlClient;
using System.Data;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_SetProviderService : cFunction
    {
        public ZENVAFEN_SetProviderService(IModule module) : base(module, "ZENVAFEN_SetDoctorService") { }
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 is never processed.
            if (occurrenceNumber > 0)
                this.SetProviderService(occurrenceNumber);
        }

        /// <summary>
        /// Set the service of a provider
        /// </summary>
        /// <param name="occurrenceNumber">occurrence number</param>
        private void SetProviderService(int occurrenceNumber) 
        {
            if (occurrenceNumber == 0)
                return;

            // in search mode - do nothing
            if (Module.ModuleAction == eModuleAction.ModuleSearch)
                return;

            // A value of 0 or less takes the reset branch below.
            long ProviderNumber = Common.cCommonMethods.ParseLong(Module.Fields["FK400604"].FieldElements[occurrenceNumber][eFieldValueKey.System]); // Provider number
            if (ProviderNumber > 0)
            {
                // The lookup takes false, the provider number parsed again from FK400604, "702"
                // and the record's search date as "yyyy/MM/dd". A result of 0 or less leaves
                // FK400607 untouched.
                long ProviderServiceNumber = cDefaultProviderService.Execute(false, Common.cCommonMethods.ParseLong(Module.Fields["FK400604"].FieldElements[occurrenceNumber][eFieldValueKey.System]), "702", Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
                if (ProviderServiceNumber > 0)
                {
                    // The condition reduces to: the action is not Active, or the field is blank
                    // after trimming. So in Active an existing value is kept.
                    if (Module.ModuleAction != eModuleAction.Active ||
                        (Module.ModuleAction == eModuleAction.Active &&
                        Module.Fields["FK400607"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length == 0))
                    {
                        Module.Fields["FK400607"].FieldElements[occurrenceNumber][eFieldValueKey.System] = ProviderServiceNumber.ToString();
                    }
                }

                // The detail lookup runs even when no service number was found, and the DataSet is
                // disposed on leaving.
                using (DataSet ds = cGetZENVAFEN_ProviderInfo.Execute(ProviderNumber))
                {
                    // Only the first row of the first table is used.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        if (Module.ModuleAction != eModuleAction.Active ||
                            (Module.ModuleAction == eModuleAction.Active &&
                            Module.Fields["FK400609"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length == 0))
                        {
                            Module.Fields["FK400609"].FieldElements[occurrenceNumber][eFieldValueKey.System]
                                = ds.Tables[0].Rows[0]["HCPProgramCode"].ToString();
                        }

                        if (Module.ModuleAction != eModuleAction.Active ||
                            (Module.ModuleAction == eModuleAction.Active &&
                            Module.Fields["FK400608"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length == 0))
                        {
                            // The same "overwrite unless Active and filled" rule is applied to
                            // each detail field in turn.
                            Module.Fields["FK400608"].FieldElements[occurrenceNumber][eFieldValueKey.System]
                                = ds.Tables[0].Rows[0]["HCPStatus"].ToString();
                        }

                        if (Module.ModuleAction != eModuleAction.Active ||
                            (Module.ModuleAction == eModuleAction.Active &&
                            Module.Fields["FK400606"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length == 0))
                        {
                            Module.Fields["FK400606"].FieldElements[occurrenceNumber][eFieldValueKey.System]
                                = ds.Tables[0].Rows[0]["ProvdrFirstName"].ToString();
                        }

                        if (Module.ModuleAction != eModuleAction.Active ||
                            (Module.ModuleAction == eModuleAction.Active &&
                            Module.Fields["FK400605"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length == 0))
                        {
                            Module.Fields["FK400605"].FieldElements[occurrenceNumber][eFieldValueKey.System]
                                = ds.Tables[0].Rows[0]["ProvdrSurName"].ToString();
                        }
                    }
                }
            }
            else // if we dont have a provider
            {
                // Search has already returned above, so in practice this reset runs for any action
                // other than Active.
                if (Module.ModuleAction != eModuleAction.Active &&
                    Module.ModuleAction != eModuleAction.ModuleSearch)
                {
                    if (occurrenceNumber > 0)
                    {
                        // Only non-blank fields are reset: the service number, program code and
                        // status become "0", and the names become empty.
                        if (Module.Fields["FK400607"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length > 0)
                            Module.Fields["FK400607"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";

                        if (Module.Fields["FK400606"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length > 0)
                            Module.Fields["FK400606"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "";

                        if (Module.Fields["FK400605"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length > 0)
                            Module.Fields["FK400605"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "";

                        if (Module.Fields["FK400609"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length > 0)
                            Module.Fields["FK400609"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";

                        if (Module.Fields["FK400608"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length > 0)
                            Module.Fields["FK400608"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
                    }
                }
            }
        }
    }

}
