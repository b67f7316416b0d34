/*
 * For one module ID only, records the institution's CJRR setting and, for records searched from a
 * fixed cutoff onward, looks for the first qualifying intervention in FK30806. When one is found,
 * the record's CJRR flag is set, and the intervention's code, FK30809 and FK30808 values, derived
 * joint type and date are copied into both occurrences of FK32913 to FK32919. If those copied
 * values have changed, deletion commands from cCJRRDeletionIntervNACRS are queued first. When none
 * is found, the flag is cleared, the user may be asked about removal, and the cjrrClear workbook
 * runs on save or create.
 */
using System;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_SetCJRRFlag : cFunction
    {
        public NACRS_SetCJRRFlag(IModule module) : base(module, "NACRS_CJRRFlag")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Any other module ID leaves the record untouched.
            if ((int)Module.ModuleElement.ModuleID != 30000)
                return;

            // Stored first because the search gate below reads it back.
            Module.ModuleElement.RecordElement[eRecordSettingKey.CJRRFlagInstitution] = GetCJRRFlag();

            int occNumHIP = 0;
            // occNumHIP stays 0, meaning no match, for records searched before the cutoff or for
            // institutions whose flag is not "1".
            if (Module.ModuleElement.RecordElement.SearchDate >= System.DateTime.Parse("2022-04-01") &&
                Module.ModuleElement.RecordElement[eRecordSettingKey.CJRRFlagInstitution] == "1") occNumHIP = CheckCJRR();

            // If Hip record is found
            if (occNumHIP > 0)
            {
                Module.ModuleElement.RecordElement[eRecordSettingKey.CJRRFlag] = "1";
                Module.WorkBook(eWorkBookType.cjrrUse);
                // If volume of interventions to delete exist
                if (Module.Fields["FK32916"].FieldElements[1][eFieldValueKey.System] == "1")
                {
                    // If field Side/Score/Codes are changed
                    if (Module.Fields["FK32913"].FieldElements[1][eFieldValueKey.System] !=
                        Module.Fields["FK30806"].FieldElements[occNumHIP][eFieldValueKey.System] ||
                        Module.Fields["FK32915"].FieldElements[1][eFieldValueKey.System] !=
                        Module.Fields["FK30809"].FieldElements[occNumHIP][eFieldValueKey.System] ||
                        Module.Fields["FK32914"].FieldElements[1][eFieldValueKey.System] !=
                        Module.Fields["FK30808"].FieldElements[occNumHIP][eFieldValueKey.System])
                    {
                        // Move interventions before setting the side/score code
                        Module.ModuleDataAccess.OtherSaveCommands.Import(cCJRRDeletionIntervNACRS.Execute(Module));
                        // The comparison above uses values copied on an earlier run, so this block
                        // must precede the copies below. Once deletion commands are queued, the
                        // FK32916 and FK32917 markers are reset in both occurrences.
                        Module.Fields["FK32916"].FieldElements[1][eFieldValueKey.System] = "0";
                        Module.Fields["FK32916"].FieldElements[2][eFieldValueKey.System] = "0";
                        Module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "0";
                        Module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "0";
                    }
                }

                // Update Hip code
                Module.Fields["FK32913"].FieldElements[1][eFieldValueKey.System] =
                    Module.Fields["FK30806"].FieldElements[occNumHIP][eFieldValueKey.System];
                // Each copied value goes to both occurrence 1 and occurrence 2 of its target
                // field.
                Module.Fields["FK32913"].FieldElements[2][eFieldValueKey.System] =
                    Module.Fields["FK30806"].FieldElements[occNumHIP][eFieldValueKey.System];

                Module.Fields["FK32913"].FieldElements[1][eFieldValueKey.System] =
                    Module.Fields["FK30806"].FieldElements[occNumHIP][eFieldValueKey.System];
                Module.Fields["FK32913"].FieldElements[2][eFieldValueKey.System] =
                    Module.Fields["FK30806"].FieldElements[occNumHIP][eFieldValueKey.System];

                Module.Fields["FK32915"].FieldElements[1][eFieldValueKey.System] =
                    Module.Fields["FK30809"].FieldElements[occNumHIP][eFieldValueKey.System];
                Module.Fields["FK32915"].FieldElements[2][eFieldValueKey.System] =
                    Module.Fields["FK30809"].FieldElements[occNumHIP][eFieldValueKey.System];

                Module.Fields["FK32914"].FieldElements[1][eFieldValueKey.System] =
                    Module.Fields["FK30808"].FieldElements[occNumHIP][eFieldValueKey.System];
                Module.Fields["FK32914"].FieldElements[2][eFieldValueKey.System] =
                    Module.Fields["FK30808"].FieldElements[occNumHIP][eFieldValueKey.System];

                // JointType
                Module.Fields["FK32918"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetJointTypeCJRR(Module.Fields["FK30806"].FieldElements[occNumHIP][eFieldValueKey.System]);
                // GetJointTypeCJRR derives the joint type from the matched FK30806 code.
                Module.Fields["FK32918"].FieldElements[2][eFieldValueKey.System] = cCommonMethods.GetJointTypeCJRR(Module.Fields["FK30806"].FieldElements[occNumHIP][eFieldValueKey.System]);

                // Date
                Module.Fields["FK32919"].FieldElements[1][eFieldValueKey.System] =
                Module.Fields["FK30804"].FieldElements[occNumHIP][eFieldValueKey.System];
                Module.Fields["FK32919"].FieldElements[2][eFieldValueKey.System] =
                Module.Fields["FK30804"].FieldElements[occNumHIP][eFieldValueKey.System];
            }
            else
            {
                // This check reads the flag left by the previous run, so it must come before the
                // flag is reset to "0". Only an active record whose flag was "1" prompts the user.
                if (Module.ModuleAction == eModuleAction.Active &&
                    Module.ModuleElement.RecordElement[eRecordSettingKey.CJRRFlag] == "1") Module.OnNeedUserResponse(eNeedUserResponseType.RemoveCJRR, occurrenceNumber);

                Module.ModuleElement.RecordElement[eRecordSettingKey.CJRRFlag] = "0";

                // Import intervention that should not be reset before inserting
                if (Module.ModuleAction == eModuleAction.Save || Module.ModuleAction == eModuleAction.Create)
                    Module.WorkBook(eWorkBookType.cjrrClear);
            }
            return;
        }

        /// <summary>
        /// Looks up the institution by the record ID parsed from FK30015 and returns its CJRRFlag
        /// element, or "0" when no institution is found.
        /// </summary>
        private string GetCJRRFlag()
        {
            IInstitution inst = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System]));

            return (inst == null) ? "0" : inst.InstitutionElements[eProfileElement.CJRRFlag];
        }

        /// <summary>
        /// Returns the occurrence of the first FK30806 entry whose first five characters match one
        /// of four listed codes and whose FK30808 value is not "A", or 0 when none matches. For the
        /// CJRRNACRS owner it returns occurrence 1 without scanning.
        /// </summary>
        private int CheckCJRR()
        {
            // Exited from the function if it is CJRR module
            if (Module.ModuleOwner == eModuleOwner.CJRRNACRS) return 1;

            foreach (IFieldElement diag in Module.Fields["FK30806"].FieldElements)
            {
                string code5 = cCommonMethods.Left(diag[eFieldValueKey.System], 5);
                string sciFlag = Module.Fields["FK30808"].FieldElements[diag.OccurrenceNumber][eFieldValueKey.System];
                if (code5 == "1VA53" || code5 == "1SQ53" || code5 == "1VG53" || code5 == "1VP53")
                {
                    // A matching code with FK30808 "A" is skipped and the scan goes on, so a later
                    // occurrence can still match.
                    if (sciFlag != "A")
                        return diag.OccurrenceNumber;
                }
            }
            return 0;
        }
    }
}
