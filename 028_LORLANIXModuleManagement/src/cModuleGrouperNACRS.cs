/*
 * Runs an external CACS grouper for an ambulatory care record and keeps its results in two
 * repeating field groups of the module. Fill loads previously stored results from the database,
 * while Calculate and OptimizeCalculate push record fields into a ComInterOpClass instance
 * (SetGrouper), run it, and copy its outputs back into the module (GetGrouper). CheckChange and
 * Commands look only at occurrence 1 of the result fields to decide whether to save, and Commands
 * resets their original values after the save commands are built. Every step is gated by the
 * CACS_Grouper profile permission, and the CACS-ON and HIG extras also require the record's
 * AmbulatoryModuleLevel setting to be "ON".
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.GrouperEngine;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Implements IModuleGrouper for the NACRS modules; it holds no per-record state, so all data
    /// travels through the IModule passed to each call.
    /// </summary>
    internal class cModuleGrouperNACRS : IModuleGrouper
    {
        /// <summary>
        /// One logger shared by all instances, used only to record exceptions swallowed while
        /// grouping.
        /// </summary>
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

        // Constructors
        internal cModuleGrouperNACRS()
        {
        }

        // Module Grouper Events
        public event UpdateOptimizeProgressCountEvent UpdateOptimizeProgressCount;
        /// <summary>
        /// Raised by OptimizeCalculate: the count event once with the number of diagnosis
        /// occurrences, then this one after each occurrence with a running total starting at 1.
        /// </summary>
        public event UpdateOptimizeProgressEvent UpdateOptimizeProgress;

        // Public Methods
        public void Fill(IModule module)
        {
            // The main result group is loaded before the investigation group; the two are
            // independent, and each skips itself when CACS is not permitted or no stored rows
            // exist.
            this.FillGrouperCACS(module);
            this.FillGrouperCACS_Investigate(module);
        }
        /// <summary>
        /// Groups the record once, with the diagnoses in their entered order, and writes the
        /// results into occurrence 1 of the result groups.
        /// </summary>
        public void Calculate(IModule module)
        {
            this.ExecuteGrouper(module, 1);
        }

        /// <summary>
        /// Groups the record once per diagnosis occurrence, each time treating that diagnosis as
        /// the first one, so the result groups end up with one occurrence per diagnosis.
        /// </summary>
        public void OptimizeCalculate(IModule module)
        {
            int progress = 0;

            // For a record with 4 diagnoses, listeners receive 4 here and then 1, 2, 3 and 4 as
            // each grouping finishes.
            this.OnUpdateOptimizeProgressCount(module.Fields["FK30704"].FieldElements.Count);
            foreach (IFieldElement fieldElement in module.Fields["FK30704"].FieldElements)
            {
                // Each call writes to result occurrence OccurrenceNumber; GetGrouper adds at most
                // one occurrence per call, so occurrence numbers need to arrive one above the
                // current count.
                this.ExecuteGrouper(module, fieldElement.OccurrenceNumber);

                this.OnUpdateOptimizeProgress(progress += 1);
            }
        }

        /// <summary>
        /// Reports true as soon as any tracked result field in occurrence 1 of either group has
        /// changed; both checks return false when CACS is not permitted.
        /// </summary>
        public bool CheckChange(IModule module)
        {
            if (this.CheckChangeCACS(module) == true)
            {
                return true;
            }
            if (this.CheckChangeCACS_Investigate(module) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds save commands only when CACS is permitted; otherwise an empty command set is
        /// returned and the result fields keep their current changed state.
        /// </summary>
        public ICommands Commands(IModule module)
        {
            ICommands commands = new cCommands();

            if (this.CheckCACS(module))
            {
                // The save commands for the main results are imported before those for the
                // investigation results, and both are built before the original values are reset
                // below.
                commands.Import(cSaveGrouperCACS_NACRS.Execute(module));
                commands.Import(cSaveGrouperCACS_Investigate_NACRS.Execute(module));
                // Runs after the commands are built, so the values being saved are read first and
                // only then become the new baseline for CheckChange.
                this.SaveResetOriginalValues(module);
            }

            return commands;
        }

        // Private Methods
        // profile setting
        private bool CheckCACS(IModule module)
        {
            // Any permission other than NONE enables grouping; this check gates grouping, loading,
            // change detection and saving.
            if (module.CoreController.CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper == eCDKeyPermission.NONE)
            {
                return false;
            }

            return true;
        }
        // profile setting
        private bool CheckCACSON(IModule module)
        {
            // CACS-ON needs both a non-NONE profile permission and the record-level
            // AmbulatoryModuleLevel setting equal to exactly "ON"; a lowercase "on" or an empty
            // value disables it.
            if (module.CoreController.CoreControlDetail.Profile.ProfileCDKey.CACSON_Grouper != eCDKeyPermission.NONE)
            {
                if (module.ModuleElement.RecordElement[eRecordSettingKey.AmbulatoryModuleLevel] == "ON")
                {
                    return true;
                }
            }
            return false;
        }
        // profile setting
        private bool CheckHIG(IModule module)
        {
            // Same two-part test as CheckCACSON, but against the HIG permission; the result only
            // sets the HIG flag on the grouper.
            if (module.CoreController.CoreControlDetail.Profile.ProfileCDKey.HIG_Grouper != eCDKeyPermission.NONE)
            {
                if (module.ModuleElement.RecordElement[eRecordSettingKey.AmbulatoryModuleLevel] == "ON")
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Runs one grouping pass for the given diagnosis occurrence; it returns silently when the
        /// record is out of scope, and any exception is logged rather than thrown.
        /// </summary>
        private void ExecuteGrouper(IModule module, int occurrence)
        {
            ComInterOpClass grouper;

            // No CACS Prior 2013
            if (module.ModuleElement.RecordElement.FiscalYear < 2013)
            {
                // Records with a fiscal year before 2013 are skipped, leaving existing result
                // fields untouched.
                return;
            }
            // For the two current NACRS modules, grouping runs only when the profile element
            // ThreeM_System is exactly "5"; other modules skip this test.
            if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS3 || module.ModuleElement.ModuleID == eModuleID.CurrentNACRS2)
            {
                if (module.CoreController.CoreControlDetail.Profile.
                    GetProfileElement(eProfileElement.ThreeM_System) != "5")
                {
                    return;
                }
            }
            try
            {
                // SetGrouper returns null when CACS is not permitted, so CalculateCACS and
                // GetGrouper are skipped in that case.
                grouper = this.SetGrouper(module, occurrence);
                if (grouper != null)
                {
                    // Outputs must be read only after CalculateCACS has run on the fully loaded
                    // inputs.
                    grouper.CalculateCACS();
                    this.GetGrouper(module, grouper, occurrence);
                }
            }
            catch (Exception error)
            {
                // Because the exception is swallowed here, a failure inside GetGrouper can leave
                // some result fields of this occurrence updated and others not.
                Log.Exception(error);
            }
        }
        /// <summary>
        /// Creates a new grouper instance per call and loads it with patient, visit, diagnosis,
        /// intervention and emergency department data read mostly from occurrence 1 of the record
        /// fields.
        /// </summary>
        private ComInterOpClass SetGrouper(IModule module, int occurrence)
        {
            if (!this.CheckCACS(module))
                return null;
            ComInterOpClass grouper = new ComInterOpClass();
            // The grouper reads its reference data from the same server and database that
            // cDataAccess currently points at, locally or on the server depending on the
            // GrouperDataOnServer profile element.
            grouper.SetIs30(true);

            // Date base connection
            grouper.SetServerName(cDataAccess.GetInstance().ServerName);
            grouper.SetDatabaseName(cDataAccess.GetInstance().DatabaseName);

            // Grouper year
            grouper.SetGrouperYear(module.ModuleElement.RecordElement.FiscalYear.ToString());

            // Grouper Server or Local
            grouper.SetGrouperDataOnServer(cCommonMethods.ParseBoolean(module.CoreController.CoreControlDetail.
                Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
                eProfileElement.GrouperDataOnServer)));

            // Age units and age code come from occurrence 1 of their fields; the age code is
            // replaced below when FK30109 does not hold a valid date.
            grouper.SetAgeUnits(module.Fields["FK30123"].FieldElements[1][eFieldValueKey.System]);
            grouper.SetAgeCode(module.Fields["FK30122"].FieldElements[1][eFieldValueKey.System]);
            if (cCommonMethods.IsDate(module.Fields["FK30109"].FieldElements[1][eFieldValueKey.System]) == false)
            {
                // Overrides the age code read just above, so an invalid or empty FK30109 date
                // always sends "U" whatever FK30122 holds.
                grouper.SetAgeCode("U");
            }
            // Both total and acute length of stay are set from the same losDays record setting.
            grouper.SetLengthOfStay(module.ModuleElement.RecordElement[eRecordSettingKey.losDays]);
            grouper.SetAcuteLengthOfStay(module.ModuleElement.RecordElement[eRecordSettingKey.losDays]);
            grouper.SetGender(module.Fields["FK30108"].FieldElements[1][eFieldValueKey.System]);
            // Weight, institution type and entry code are sent as the fixed values "0", "5" and an
            // empty string rather than read from the record.
            grouper.SetWeight("0");
            grouper.SetDischargeDisp(module.Fields["FK30409"].FieldElements[1][eFieldValueKey.System]);
            grouper.SetInstNumber(module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System]);
            grouper.SetInstType("5");
            grouper.SetTransferToType(module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionToType]);
            grouper.SetTransferTo(module.ModuleElement.RecordElement[eRecordSettingKey.InstToHospitalType]);
            grouper.SetTransferFrom(module.ModuleElement.RecordElement[eRecordSettingKey.InstFromHospitalType]);
            grouper.SetEntryCode("");
            grouper.SetGestationalAge(module.Fields["FK31007"].FieldElements[1][eFieldValueKey.System]);
            grouper.SetAdmitDate(module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]);
            grouper.SetModeOfVisit(module.Fields["FK30408"].FieldElements[1][eFieldValueKey.System]);
            grouper.SetAmbulatoryCareType(module.ModuleElement.RecordElement[eRecordSettingKey.AmCareTypeCode]);
            // Only CurrentNACRS2 sends level "2"; every other module ID, including CurrentNACRS3,
            // sends "3".
            if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS2) // level-2 NACRS (the grouped ids are NACRS3 and NACRS2)
            {
                grouper.SetLevelCode("2");
            }
            else
            {
                grouper.SetLevelCode("3");
            }
            grouper.SetEDVisitIndicator(module.Fields["FK30417"].FieldElements[1][eFieldValueKey.System]);

            // Sends diagnoses 1 to 10 and swaps slot 1 with slot occurrence; for occurrence 3, row
            // 1 goes to slot 3, row 3 goes to slot 1 and rows 2 and 4 to 10 keep their own slots.
            for (int row = 1; row <= 10; row++)
            {
                if (row == 1 && row != occurrence)
                {
                    // Only reached when occurrence is not 1: the original first diagnosis is moved
                    // into the slot that the chosen diagnosis vacates.
                    grouper.SetDiagnosisCode(this.GetFieldElementValidate(module.Fields["FK30704"], row), occurrence);
                }
                else if (row == occurrence)
                {
                    // The value is read from this row and sent as slot 1. For occurrence 1 this
                    // leaves the order unchanged. For any other occurrence, the branch is reached
                    // at the row that equals occurrence.
                    grouper.SetDiagnosisCode(this.GetFieldElementValidate(module.Fields["FK30704"], row), 1);
                }
                else
                {
                    // Rows missing from the field are sent as empty strings, because
                    // GetFieldElementValidate returns "" past the last element.
                    grouper.SetDiagnosisCode(this.GetFieldElementValidate(module.Fields["FK30704"], row), row);
                }
            }
            // All five intervention attributes are sent for rows 1 to 10 using each field's
            // Validate value.
            for (int row = 1; row <= 10; row++)
            {
                grouper.SetInterventionCode(this.GetFieldElementValidate(module.Fields["FK30806"], row), row);
                grouper.SetInterventionStatusCode(this.GetFieldElementValidate(module.Fields["FK30808"], row), row);
                grouper.SetInterventionExtCode(this.GetFieldElementValidate(module.Fields["FK30810"], row), row);
                grouper.SetInterventionLocCode(this.GetFieldElementValidate(module.Fields["FK30809"], row), row);
                grouper.SetInterventionOOHCode(this.GetFieldElementValidate(module.Fields["FK30814"], row), row);
                // Only the first 5 rows send an anaesthetic code; rows 6 to 10 always send an
                // empty string, whatever the field holds.
                if (row <= 5)
                {
                    grouper.SetInterventionAnestCode(this.GetFieldElementValidate(module.Fields["FK30813"], row), row);
                }
                else
                {
                    grouper.SetInterventionAnestCode("", row);
                }
            }

            // The HIG flag is cleared first and then set when permitted, while the CACS-ON flag
            // below is only ever set to true and never explicitly cleared.
            grouper.SetHIGPermission(false);
            if (CheckHIG(module))
            {
                grouper.SetHIGPermission(true);
            }
            if (CheckCACSON(module))
            {
                grouper.SetCACSONPermission(true);
            }

            grouper.SetProgramCode(this.GetFieldElementValidate(module.Fields["FK30411"], 1));

            // Picks the emergency department inputs by fiscal year: 2022 or later sends 3
            // discharge diagnoses plus 6 value-set and count rows, 2018 to 2021 sends 3 rows of
            // each of four inputs, and earlier years send none.
            if(cCommonMethods.ParseInteger(module.ModuleElement.RecordElement.FiscalYear.ToString()) >= 2022)
            {
                for (int row = 1; row <= 6; row++)
                {
                    if (row <= 3)
                    {
                        grouper.SetEDDischargeDiagnosisCode(this.GetFieldElementValidate(module.Fields["FK31703"], row), row);
                    }
                    // From 2022 the number of investigative technologies is read from FK32566
                    // instead of the FK32555 field used for 2018 to 2021.
                    grouper.SetEDInterventionValueSet(this.GetFieldElementValidate(module.Fields["FK32565"], row), row);
                    grouper.SetEDNumberInvestigativeTechnology(this.GetFieldElementValidate(module.Fields["FK32566"], row), row);
                }
            }
            else if (cCommonMethods.ParseInteger(module.ModuleElement.RecordElement.FiscalYear.ToString()) >= 2018)
            {
                for (int row = 1; row <= 3; row++)
                {
                    grouper.SetEDDischargeDiagnosisCode(this.GetFieldElementValidate(module.Fields["FK31703"], row), row);
                    grouper.SetEDInterventionPickList(this.GetFieldElementValidate(module.Fields["FK32504"], row), row);
                    grouper.SetEDInvestigativeTechnology(this.GetFieldElementValidate(module.Fields["FK32554"], row), row);
                    grouper.SetEDNumberInvestigativeTechnology(this.GetFieldElementValidate(module.Fields["FK32555"], row), row);
                }
            }

            return grouper;
        }
        /// <summary>
        /// Copies the grouper outputs into occurrence occurrence of the main result group and then
        /// of the investigation group, creating each occurrence when it does not exist yet.
        /// </summary>
        private void GetGrouper(IModule module, ComInterOpClass grouper, int occurrence)
        {
            // The group is found through the group ID of FK38002, so every field written below is
            // assumed to belong to that same group.
            IFieldGroup fieldGroup = module.Fields.GetFieldGroup(module.Fields["FK38002"].FieldDetail.GroupID);
            // Create Occurrence
            if (fieldGroup.GetOccurrenceCount() < occurrence)
            {
                // Adds only one occurrence, so with 2 existing occurrences a call for occurrence 3
                // works, while a call for occurrence 4 would have no element to write to.
                fieldGroup.CreateOccurrence();
            }
            // The occurrence number and the fiscal year are stored as text beside the grouper
            // results.
            module.Fields["FK38002"].FieldElements[occurrence][eFieldValueKey.System] = occurrence.ToString();
            module.Fields["FK38003"].FieldElements[occurrence][eFieldValueKey.System] = module.ModuleElement.RecordElement.FiscalYear.ToString();

            module.Fields["FK38005"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSValue();
            module.Fields["FK38006"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSDescription();
            module.Fields["FK38007"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMACValue();
            // The weights are reformatted to four decimal places, so a returned "1.2" is stored as
            // "1.2000".
            module.Fields["FK38008"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetACWValue()).ToString("0.0000");
            module.Fields["FK38010"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetCACS_BaseRIW()).ToString("0.0000");
            module.Fields["FK38011"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSAgeCategory();
            module.Fields["FK38012"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSAnaesthetic();
            module.Fields["FK38013"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Total_Count();

            // Stores the System value of the intervention row whose Validate code matches the one
            // the grouper used, or "0" when the grouper used none or no row matches.
            module.Fields["FK38004"].FieldElements[occurrence][eFieldValueKey.System] = this.GetSystemCode(module.Fields["FK30806"], grouper.GetCACSInterventionUsed_CIHI(), 10);
            module.Fields["FK38014"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSInterventionStatueUsed_CIHI();
            module.Fields["FK38015"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSInterventionLocationUsed_CIHI();
            module.Fields["FK38016"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSInterventionExtentionUsed_CIHI();
            // The HBAM weight defaults to "0.0" and is replaced only when CACS-ON applies, so the
            // field never keeps a stale value from an earlier run.
            module.Fields["FK38009"].FieldElements[occurrence][eFieldValueKey.System] = "0.0";
            if (CheckCACSON(module))
            {
                module.Fields["FK38009"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetCACS_HBAM()).ToString("0.0000");
            }

            // Same create-then-write pattern for the investigation group, located through the
            // group ID of FK38052.
            fieldGroup = module.Fields.GetFieldGroup(module.Fields["FK38052"].FieldDetail.GroupID);
            // Create Occurrence
            if (fieldGroup.GetOccurrenceCount() < occurrence)
            {
                fieldGroup.CreateOccurrence();
            }
            module.Fields["FK38052"].FieldElements[occurrence][eFieldValueKey.System] = occurrence.ToString();
            module.Fields["FK38053"].FieldElements[occurrence][eFieldValueKey.System] = module.ModuleElement.RecordElement.FiscalYear.ToString();


            module.Fields["FK38054"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSPartitionCode();
            // Each category and count pair is cleared first, so a category that is blank in this
            // run does not keep an older value.
            module.Fields["FK38055"].FieldElements[occurrence][eFieldValueKey.System] = ""; module.Fields["FK38056"].FieldElements[occurrence][eFieldValueKey.System] = "";
            // Grouper index 0 maps to the pair FK38055 and FK38056; each next index moves two
            // field keys on, so index 9 ends at FK38073 and FK38074.
            if (grouper.GetMIT_Category(0).Trim().Length > 0)
            {
                module.Fields["FK38055"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(0);
                module.Fields["FK38056"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(0);
            }
            module.Fields["FK38057"].FieldElements[occurrence][eFieldValueKey.System] = ""; module.Fields["FK38058"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(1).Trim().Length > 0)
            {
                module.Fields["FK38057"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(1);
                module.Fields["FK38058"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(1);
            }
            module.Fields["FK38059"].FieldElements[occurrence][eFieldValueKey.System] = ""; module.Fields["FK38060"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(2).Trim().Length > 0)
            {
                module.Fields["FK38059"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(2);
                module.Fields["FK38060"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(2);
            }
            module.Fields["FK38061"].FieldElements[occurrence][eFieldValueKey.System] = ""; module.Fields["FK38062"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(3).Trim().Length > 0)
            {
                module.Fields["FK38061"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(3);
                module.Fields["FK38062"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(3);
            }
            module.Fields["FK38063"].FieldElements[occurrence][eFieldValueKey.System] = ""; module.Fields["FK38064"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(4).Trim().Length > 0)
            {
                module.Fields["FK38063"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(4);
                module.Fields["FK38064"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(4);
            }
            module.Fields["FK38065"].FieldElements[occurrence][eFieldValueKey.System] = ""; module.Fields["FK38066"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(5).Trim().Length > 0)
            {
                module.Fields["FK38065"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(5);
                module.Fields["FK38066"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(5);
            }
            module.Fields["FK38067"].FieldElements[occurrence][eFieldValueKey.System] = ""; module.Fields["FK38068"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(6).Trim().Length > 0)
            {
                module.Fields["FK38067"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(6);
                module.Fields["FK38068"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(6);
            }
            module.Fields["FK38069"].FieldElements[occurrence][eFieldValueKey.System] = ""; module.Fields["FK38070"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(7).Trim().Length > 0)
            {
                module.Fields["FK38069"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(7);
                module.Fields["FK38070"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(7);
            }
            module.Fields["FK38071"].FieldElements[occurrence][eFieldValueKey.System] = ""; module.Fields["FK38072"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(8).Trim().Length > 0)
            {
                module.Fields["FK38071"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(8);
                module.Fields["FK38072"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(8);
            }
            module.Fields["FK38073"].FieldElements[occurrence][eFieldValueKey.System] = ""; module.Fields["FK38074"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(9).Trim().Length > 0)
            {
                module.Fields["FK38073"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(9);
                module.Fields["FK38074"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(9);
            }
        }

        /// <summary>
        /// Scans rows 1 to MaxOcc for the row whose Validate value, trimmed and upper-cased, equals
        /// CodeUsed upper-cased, and returns that row's System value; with CodeUsed "abc" and row 2
        /// holding " ABC ", row 2's System value is returned.
        /// </summary>
        private string GetSystemCode(IField Field, string CodeUsed, int MaxOcc)
        {
            string systemCode = "0";
            // An empty or whitespace-only CodeUsed skips the scan and returns "0"; CodeUsed itself
            // is not trimmed, so surrounding spaces in it stop any match.
            if (!string.IsNullOrEmpty(CodeUsed) && CodeUsed.Trim().Length > 0)
            {
                for (int row = 1; row <= MaxOcc; row++)
                {
                    if (this.GetFieldElementValidate(Field, row).Trim().ToUpper() == CodeUsed.ToUpper())
                    {
                        systemCode = Field.FieldElements[row][eFieldValueKey.System];
                        // The first match wins, so a code entered twice resolves to its lowest
                        // row.
                        break;
                    }
                }
            }
            return systemCode;
        }
        /// <summary>
        /// Returns the Validate value of a 1-based occurrence, or "" when the field or its elements
        /// are null or the field has fewer elements than occurrence.
        /// </summary>
        private string GetFieldElementValidate(IField field, int occurrence)
        {
            if (field == null || field.FieldElements == null || field.FieldElements.Count < occurrence)
            {
                return "";
            }
            return field.FieldElements[occurrence][eFieldValueKey.Validate];
        }
        /// <summary>
        /// Same bounds rule as GetFieldElementValidate, but reads the System value.
        /// </summary>
        private string GetFieldElementSystem(IField field, int occurrence)
        {
            if (field == null || field.FieldElements == null || field.FieldElements.Count < occurrence)
            {
                return "";
            }
            return field.FieldElements[occurrence][eFieldValueKey.System];
        }
        /// <summary>
        /// Loads stored main results into the module, one occurrence per returned row; nothing is
        /// loaded when CACS is not permitted or the query returns no rows.
        /// </summary>
        private void FillGrouperCACS(IModule module)
        {
            if (!CheckCACS(module))
                return;

            DataSet sr = cFetchGrouperCACS_NACRS.Execute(module.ModuleDataAccess.RecordKey, module.ModuleElement.RecordElement.FiscalYear);
            using (sr)
            {
                // The null test sits inside the using block because a using statement accepts a
                // null resource and simply disposes nothing.
                if (sr == null || sr.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                for (int row = 0; row < sr.Tables[0].Rows.Count; row++)
                {
                    // Data rows are 0-based while field occurrences are 1-based, so row 0 fills
                    // occurrence 1.
                    int occurrence = row + 1;
                    module.Fields.GetFieldGroup(module.Fields["FK38002"].FieldDetail.GroupID).LoadOccurrence(occurrence);
                    module.Fields["FK38002"].FieldElements[occurrence][eFieldValueKey.System] = occurrence.ToString();
                    module.Fields["FK38003"].FieldElements[occurrence][eFieldValueKey.System] = module.ModuleElement.RecordElement.FiscalYear.ToString();
                    // Stored values are set through Initialize, unlike GetGrouper, which writes
                    // the System value directly.
                    module.Fields["FK38005"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["CACSCell"].ToString());
                    module.Fields["FK38006"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["CACSDescription"].ToString());
                    module.Fields["FK38007"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MAC"].ToString());
                    module.Fields["FK38008"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["ACW"].ToString());
                    module.Fields["FK38010"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["ACW_Base"].ToString());
                    module.Fields["FK38011"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["AgeCategory"].ToString());
                    module.Fields["FK38012"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["AnaestheticCategory"].ToString());
                    module.Fields["FK38013"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MITTotalCount"].ToString());
                    module.Fields["FK38004"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["InterventionCode"].ToString());
                    module.Fields["FK38014"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["CACSInterventionStatus"].ToString());
                    module.Fields["FK38015"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["CACSInterventionLocation"].ToString());
                    module.Fields["FK38016"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["CACSInterventionExtent"].ToString());
                    // Without CACS-ON the stored HBAM value is ignored and "0.0" is loaded,
                    // matching what GetGrouper writes in that case.
                    if (CheckCACSON(module))
                    {
                        module.Fields["FK38009"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["ACW_HBAM"].ToString());
                    }
                    else
                    {
                        module.Fields["FK38009"].FieldElements[occurrence].Initialize("0.0");
                    }
                    // The batch group date is only loaded here; grouping never writes FK38018.
                    module.Fields["FK38018"].FieldElements[occurrence].Initialize(cCommonMethods.FormatDateTime(sr.Tables[0].Rows[row]["BatchGroupDate"].ToString()));
                }
            }
        }
        /// <summary>
        /// Loads stored investigation results, the partition plus ten category and count pairs,
        /// into the group keyed by FK38052, under the same permission and empty-result rules as
        /// FillGrouperCACS.
        /// </summary>
        private void FillGrouperCACS_Investigate(IModule module)
        {
            if (!CheckCACS(module))
                return;

            DataSet sr = cFetchGrouperCACS_Investigate_NACRS.Execute(module.ModuleDataAccess.RecordKey, module.ModuleElement.RecordElement.FiscalYear);
            using (sr)
            {
                if (sr == null || sr.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                for (int row = 0; row < sr.Tables[0].Rows.Count; row++)
                {
                    int occurrence = row + 1;
                    module.Fields.GetFieldGroup(module.Fields["FK38052"].FieldDetail.GroupID).LoadOccurrence(occurrence);
                    module.Fields["FK38052"].FieldElements[occurrence][eFieldValueKey.System] = occurrence.ToString();
                    module.Fields["FK38053"].FieldElements[occurrence][eFieldValueKey.System] = module.ModuleElement.RecordElement.FiscalYear.ToString();
                    module.Fields["FK38054"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["CACSPartition"].ToString());
                    module.Fields["FK38055"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_01"].ToString());
                    module.Fields["FK38056"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_Count_01"].ToString());
                    module.Fields["FK38057"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_02"].ToString());
                    module.Fields["FK38058"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_Count_02"].ToString());
                    module.Fields["FK38059"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_03"].ToString());
                    module.Fields["FK38060"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_Count_03"].ToString());
                    module.Fields["FK38061"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_04"].ToString());
                    module.Fields["FK38062"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_Count_04"].ToString());
                    module.Fields["FK38063"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_05"].ToString());
                    module.Fields["FK38064"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_Count_05"].ToString());
                    module.Fields["FK38065"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_06"].ToString());
                    module.Fields["FK38066"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_Count_06"].ToString());
                    module.Fields["FK38067"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_07"].ToString());
                    module.Fields["FK38068"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_Count_07"].ToString());
                    module.Fields["FK38069"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_08"].ToString());
                    module.Fields["FK38070"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_Count_08"].ToString());
                    module.Fields["FK38071"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_09"].ToString());
                    module.Fields["FK38072"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_Count_09"].ToString());
                    module.Fields["FK38073"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_10"].ToString());
                    module.Fields["FK38074"].FieldElements[occurrence].Initialize(sr.Tables[0].Rows[row]["MIT_Category_Count_10"].ToString());
                }
            }
        }
        /// <summary>
        /// Checks occurrence 1 of the main result fields in a fixed order and returns on the first
        /// change; other occurrences are not examined.
        /// </summary>
        private bool CheckChangeCACS(IModule module)
        {
            if (!this.CheckCACS(module))
                return false;

            if (module.Fields["FK38005"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38006"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38007"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38008"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38010"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38011"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38012"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38013"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38004"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38014"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38015"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38016"].FieldElements[1].IsChanged)
            {
                return true;
            }
            // The HBAM field counts as a change only when CACS-ON applies, the same rule
            // SaveResetOriginalValues uses when resetting it.
            if(CheckCACSON(module))
            {
                if (module.Fields["FK38009"].FieldElements[1].IsChanged)
                    return true;
            }
            if (module.Fields["FK38018"].FieldElements[1].IsChanged)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Checks occurrence 1 of the partition and all ten category and count pairs of the
        /// investigation group.
        /// </summary>
        private bool CheckChangeCACS_Investigate(IModule module)
        {
            if (!this.CheckCACS(module))
                return false;

            if (module.Fields["FK38054"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38055"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38056"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38057"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38058"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38059"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38060"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38061"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38062"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38063"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38064"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38065"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38066"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38067"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38068"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38069"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38070"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38071"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38072"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38073"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK38074"].FieldElements[1].IsChanged)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Calls ReInitialize on occurrence 1 of the same fields that CheckChangeCACS and
        /// CheckChangeCACS_Investigate inspect, so the two lists must be kept in step.
        /// </summary>
        private void SaveResetOriginalValues(IModule module)
        {
            module.Fields["FK38005"].FieldElements[1].ReInitialize();
            module.Fields["FK38006"].FieldElements[1].ReInitialize();
            module.Fields["FK38007"].FieldElements[1].ReInitialize();
            module.Fields["FK38008"].FieldElements[1].ReInitialize();
            module.Fields["FK38010"].FieldElements[1].ReInitialize();
            module.Fields["FK38011"].FieldElements[1].ReInitialize();
            module.Fields["FK38012"].FieldElements[1].ReInitialize();
            module.Fields["FK38013"].FieldElements[1].ReInitialize();
            module.Fields["FK38004"].FieldElements[1].ReInitialize();
            module.Fields["FK38014"].FieldElements[1].ReInitialize();
            module.Fields["FK38015"].FieldElements[1].ReInitialize();
            module.Fields["FK38016"].FieldElements[1].ReInitialize();
            if (CheckCACSON(module))
            {
                module.Fields["FK38009"].FieldElements[1].ReInitialize();
            }
            module.Fields["FK38018"].FieldElements[1].ReInitialize();

            // Commands calls this method only after CheckCACS has passed, so this condition holds
            // on that path.
            if (this.CheckCACS(module))
            {
                module.Fields["FK38054"].FieldElements[1].ReInitialize();
                module.Fields["FK38055"].FieldElements[1].ReInitialize();
                module.Fields["FK38056"].FieldElements[1].ReInitialize();
                module.Fields["FK38057"].FieldElements[1].ReInitialize();
                module.Fields["FK38058"].FieldElements[1].ReInitialize();
                module.Fields["FK38059"].FieldElements[1].ReInitialize();
                module.Fields["FK38060"].FieldElements[1].ReInitialize();
                module.Fields["FK38061"].FieldElements[1].ReInitialize();
                module.Fields["FK38062"].FieldElements[1].ReInitialize();
                module.Fields["FK38063"].FieldElements[1].ReInitialize();
                module.Fields["FK38064"].FieldElements[1].ReInitialize();
                module.Fields["FK38065"].FieldElements[1].ReInitialize();
                module.Fields["FK38066"].FieldElements[1].ReInitialize();
                module.Fields["FK38067"].FieldElements[1].ReInitialize();
                module.Fields["FK38068"].FieldElements[1].ReInitialize();
                module.Fields["FK38069"].FieldElements[1].ReInitialize();
                module.Fields["FK38070"].FieldElements[1].ReInitialize();
                module.Fields["FK38071"].FieldElements[1].ReInitialize();
                module.Fields["FK38072"].FieldElements[1].ReInitialize();
                module.Fields["FK38073"].FieldElements[1].ReInitialize();
                module.Fields["FK38074"].FieldElements[1].ReInitialize();
            }
        }

        /// <summary>
        /// Raises the count event only when a handler is attached; with no subscribers nothing
        /// happens.
        /// </summary>
        private void OnUpdateOptimizeProgressCount(int count)
        {
            if (this.UpdateOptimizeProgressCount != null)
            {
                this.UpdateOptimizeProgressCount(count);
            }
        }
        /// <summary>
        /// Same guard as OnUpdateOptimizeProgressCount, for the per-occurrence progress value.
        /// </summary>
        private void OnUpdateOptimizeProgress(int progress)
        {
            if (this.UpdateOptimizeProgress != null)
            {
                this.UpdateOptimizeProgress(progress);
            }
        }
    }
}
