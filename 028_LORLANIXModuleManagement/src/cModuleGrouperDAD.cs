/*
 * Runs the grouper engine wrapped by ComInterOpClass for one patient record held in an IModule,
 * and keeps its outputs in three groups of module fields: the CMG group keyed by FK18002, the FI
 * group keyed by FK18102 and the HIG group keyed by FK18152. Fill loads previously stored results
 * from the database into those groups. Calculate and OptimizeCalculate build a grouper from the
 * record's input fields through SetGrouper, run it, and copy its outputs back through GetGrouper,
 * one target occurrence per run. CheckChange reports whether any result field has changed, and
 * Commands builds the save commands and then resets the fields' original values. CheckCMG, CheckFI
 * and CheckHIG decide which groups are loaded, computed, compared and saved.
 */
using System;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.GrouperEngine;
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds no per-record state of its own. Every method reads and writes the IModule passed in,
    /// and apart from the two progress events the only other member is the static logger used when
    /// a grouper run fails.
    /// </summary>
    internal class cModuleGrouperDAD : IModuleGrouper
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal cModuleGrouperDAD() { }

        /// <summary>
        /// Handles the UpdateOptimizeProgressCount
        /// </summary>
        public event UpdateOptimizeProgressCountEvent UpdateOptimizeProgressCount;

        /// <summary>
        /// Handles the UpdateOptimizeProgress
        /// </summary>
        public event UpdateOptimizeProgressEvent UpdateOptimizeProgress;

        /// <summary>
        /// Populate the Module, loading form data.
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        public void Fill(IModule module)
        {
            // Loads the stored CMG, FI and HIG results in turn. Each loader returns early when its
            // permission check fails or its fetch yields no rows, and in that case it leaves that
            // group's fields as they were.
            this.FillGrouperCMG(module);
            this.FillGrouperCMG_FI(module);
            this.FillGrouperCMG_HIG(module);
        }

        /// <summary>
        /// Calculate/determine the expected values
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        public void Calculate(IModule module)
        {
            // Runs the grouper once with occurrence 1. The diagnosis in FK11104 occurrence 1 stays
            // in the first slot, and results land in occurrence 1 of each result group. No
            // progress event is raised on this path.
            this.ExecuteGrouper(module, 1);
        }

        /// <summary>
        /// Optimize Calculate
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        public void OptimizeCalculate(IModule module)
        {
            // Runs the grouper once per FK11104 element, each time treating that element's
            // diagnosis as the first one, and each run writes to the result occurrence numbered by
            // that element. progress counts finished loop passes: for three elements, listeners
            // first receive a total of 3 and then 1, 2 and 3.
            int progress = 0;

            // Sends the total before any run starts, so a listener knows the range before the
            // first progress value arrives. The event is raised only when a handler is attached.
            this.OnUpdateOptimizeProgressCount(module.Fields["FK11104"].FieldElements.Count);

            // Progress is still raised for every element when ExecuteGrouper returns without
            // running. That happens for fiscal years below its cutoff, when CMG permission is
            // READ, or after a logged exception.
            foreach (IFieldElement element in module.Fields["FK11104"].FieldElements)
            {
                // Execute Grouper
                this.ExecuteGrouper(module, element.OccurrenceNumber);

                // Notes:  All of the settings should be the same when optimizing.
                this.OnUpdateOptimizeProgress(++progress);
            }
        }

        /// <summary>
        /// See if the any field or fieldElements changed 
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <returns>True if changed, False if not changed</returns>
        public bool CheckChange(IModule module)
        {
            // Checks the groups in CMG, FI, HIG order and stops at the first change found. Each
            // helper returns false when its group's permission check fails, so a group that cannot
            // be saved never counts as changed.
            if (this.CheckChangeCMG(module))
                return true;
            
            if (this.CheckChangeCMG_FI(module))
                return true;

            if (this.CheckChangeCMG_HIG(module))
                return true;

            return false;
        }

        /// <summary>
        /// Commands - Save calculated values
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <returns>ICommands</returns>
        public ICommands Commands(IModule module)
        {
            // One ICommands collects the save commands of every group that passes its check; each
            // group's command set is added to it through Import.
            ICommands commands = new cCommands();

            // The CMG save is skipped when permission is READ. Fill and SetGrouper also skip CMG
            // work in that case, so no CMG results are produced to save.
            if (this.CheckCMG(module))
                commands.Import(cSaveGrouperCMG.Execute(module));
            
            // CheckFI returns true with no test, so FI save commands are added on every call.
            if (this.CheckFI(module))
                commands.Import(cSaveGrouperCMG_FI.Execute(module));

            // HIG results are saved only when the HIG permission is not READ and the record's
            // InstitutionSubmitLevel setting is exactly "ON".
            if (this.CheckHIG(module))
                commands.Import(cSaveGrouperCMG_HIG.Execute(module));


			// This runs after the save commands are built, so those commands see the pending
			// changes. Every occurrence is reset here.
			this.SaveResetOriginalValues( module );

            // The returned set holds commands only for groups that passed their checks. The
            // original-value reset above has already run by this point in every case.
            return commands;
        }

        /// <summary>
        /// If the profile and cd key allow for grouper to be edited.
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <returns>True if allowed, False if not allowed</returns>
        private bool CheckCMG(IModule module)
        {
            // Any permission value other than eCDKeyPermission.READ counts as allowed. A false
            // result here also makes SetGrouper return null, so the grouper does not run at all
            // and no group, FI and HIG included, gets new results.
            return module.CoreController.CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper != eCDKeyPermission.READ;
        }

        /// <summary>
        /// If the profile and cd key allow for grouper to be edited.
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <returns>True if allowed, False if not allowed</returns>
        private bool CheckFI(IModule module)
        {
            // Returns true without looking at the module, so every FI path runs whenever its
            // caller runs: loading, writing results, change checks, saves and resets.
            return true;
        }

        /// <summary>
        /// If the profile and cd key allow for grouper to be edited.
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <returns>True if allowed, False if not allowed</returns>
        private bool CheckHIG(IModule module)
        {
            // Both conditions must hold. The submit-level test is an exact, case-sensitive string
            // comparison, so a setting of "on" or " ON" gives false and keeps HIG inputs, results,
            // loads and saves off.
            return 
                (module.CoreController.CoreControlDetail.Profile.ProfileCDKey.HIG_Grouper != eCDKeyPermission.READ && module.ModuleElement.RecordElement[ eRecordSettingKey.InstitutionSubmitLevel ] == "ON" );
        }
        
        /// <summary>
        /// Execute the 3M Grouper Engine
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <param name="occurrence">The occurence</param>
        private void ExecuteGrouper(IModule module, int occurrence)
        {
            // Notes:  No Grouper settings/code before 2013
            if (module.ModuleElement.RecordElement.FiscalYear < 2013) return;

            // Everything from building the grouper to writing its results runs inside this try. A
            // failure part-way through GetGrouper can leave some result fields for this occurrence
            // updated and others not. The exception is logged and not rethrown, so callers,
            // OptimizeCalculate included, carry on.
            try
            {
                // A null grouper means CMG permission is READ, and the run is skipped without
                // error.
                ComInterOpClass grouper = this.SetGrouper(module, occurrence);
                if (grouper != null)
                {
                    // The calls go configure, calculate, read. GetGrouper reads outputs only after
                    // CalculateCMG has been called on the same object.
                    grouper.CalculateCMG();
                    this.GetGrouper(module, grouper, occurrence);
                }
            }
            catch (Exception error)
            {
                // Logged through the class's static logger, which Log.GetLogger creates once for
                // the class.
                cModuleGrouperDAD.Log.Exception(error);
            }
        }

        /// <summary>
        /// Set the grouper values.
        /// http://www.intl.3m.com/products/3MCMG/han/microManifest/ActiveCMGMicro.pdf
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <param name="occurrence">The occurence</param>
        /// <returns>cComInterOpClass</returns>
        private ComInterOpClass SetGrouper(IModule module, int occurrence)
        {
            // Returning null here is how ExecuteGrouper learns that CMG permission is READ.
            if (!this.CheckCMG(module))
                return null;

            // A new grouper object is built for each run rather than reused across occurrences, so
            // every Set call below runs again for each occurrence.
            ComInterOpClass grouper = new ComInterOpClass();

            // Connection settings come first. The server and database names are taken from the
            // cDataAccess singleton, and the grouper year is the record's fiscal year as text.
            grouper.SetIs30(true);
            grouper.SetServerName(cDataAccess.GetInstance().ServerName);
            grouper.SetDatabaseName(cDataAccess.GetInstance().DatabaseName);
            // Cost per RIW and the data-on-server flag are looked up in the profile through this
            // record's ProfileElementLinks. cCommonMethods.ParseBoolean turns the flag's text into
            // a bool.
            grouper.SetCostPerRIW(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CostPerRIW));
            grouper.SetGrouperYear(module.ModuleElement.RecordElement.FiscalYear.ToString());
            grouper.SetGrouperDataOnServer(cCommonMethods.ParseBoolean(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_Overwrite)));
            // Age units come from the Input value of FK10111 and the age code from the Validate
            // value of FK10112, both at occurrence 1.
            grouper.SetAgeUnits(module.Fields["FK10111"].FieldElements[1][eFieldValueKey.Input]);
            grouper.SetAgeCode(module.Fields["FK10112"].FieldElements[1][eFieldValueKey.Validate]);
            // When cCommonMethods.IsDate rejects the Input value of FK10109 occurrence 1, the age
            // code set just above is replaced with "U". This call must come after the first
            // SetAgeCode, or it would be overwritten.
            if (!cCommonMethods.IsDate(module.Fields["FK10109"].FieldElements[1][eFieldValueKey.Input]))
            {
                grouper.SetAgeCode("U");
            }
            // Both length-of-stay inputs receive the same losDays setting from the record.
            grouper.SetLengthOfStay(module.ModuleElement.RecordElement[eRecordSettingKey.losDays]);
            grouper.SetAcuteLengthOfStay(module.ModuleElement.RecordElement[eRecordSettingKey.losDays]);
            // Gender is sent as the System value of FK10106 rather than its Input value. Most of
            // the clinical inputs below use the System key as well.
            grouper.SetGender(module.Fields["FK10106"].FieldElements[1][eFieldValueKey.System]);
            // The weight source depends on the fiscal year, which is turned into text and parsed
            // back to an integer before the comparison. Earlier years send FK10502 parsed as a
            // long. Later years send FK10120 through ParseDecimalToInt with an argument of 1000,
            // then strip any '.' from the resulting text.
            if (cCommonMethods.ParseInteger(module.ModuleElement.RecordElement.FiscalYear.ToString()) < 2018)
            {
                grouper.SetWeight(cCommonMethods.ParseLong(module.Fields["FK10502"].FieldElements[1][eFieldValueKey.System]).ToString());
            }
            else
            {
                grouper.SetWeight(cCommonMethods.ParseDecimalToInt(module.Fields["FK10120"].FieldElements[1][eFieldValueKey.System], 1000).ToString().Replace(".", ""));
            }
            
            // Discharge disposition, institution number and institution type follow. The
            // institution number uses the Input value of FK10014, while the type is the constant
            // "1".
            grouper.SetDischargeDisp(module.Fields["FK10405"].FieldElements[1][eFieldValueKey.System]);
            grouper.SetInstNumber(module.Fields["FK10014"].FieldElements[1][eFieldValueKey.Input]);
            grouper.SetInstType("1");

            // The transfer-from setters are called only when InstitutionFromType has text after
            // trimming; otherwise neither setter is called. Both setters receive the same setting
            // value.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionFromType].Trim().Length > 0)
            {
                // Notes:  Business Case 2008 Transfer
                grouper.SetTransferFrom(module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionFromType]);
                grouper.SetTransferFromType(module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionFromType]);
            }

            // The transfer-to setters are called on every run, even when InstitutionToType is
            // empty, and both receive the same setting value.
            grouper.SetTransferTo(module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionToType]);
            grouper.SetTransferToType(module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionToType]);
            // Entry code, gestational age and admit date are sent as the System values of
            // occurrence 1 of their fields.
            grouper.SetEntryCode(module.Fields["FK10306"].FieldElements[1][eFieldValueKey.System]);
            grouper.SetGestationalAge(module.Fields["FK11907"].FieldElements[1][eFieldValueKey.System]);
            grouper.SetAdmitDate(module.Fields["FK10302"].FieldElements[1][eFieldValueKey.System]);

            // Notes:  Reset all to empty unless there's a value.
            for (int counter = 1; counter <= 25; counter++)
            {
                // The selected occurrence's diagnosis moves into slot 1 with type "M", and
                // diagnosis 1 takes the selected occurrence's slot with type "1". Every other slot
                // keeps its own code and its FK11105 type. For occurrence 3: counter 1 writes
                // FK11104(1) to slot 3 as type "1", counter 3 writes FK11104(3) to slot 1 as "M",
                // and counter 2 writes FK11104(2) with FK11105(2) to slot 2. When occurrence is 1,
                // this branch is skipped and counter 1 falls into the next one.
                if (counter == 1 && counter != occurrence)
                {
                    grouper.SetDiagnosisCode(cCommonMethods.GetFieldElementValidate(module.Fields["FK11104"], counter), occurrence);
                    grouper.SetDiagnosisType("1", occurrence);
                }
                else if (counter == occurrence)
                {
                    // Only the selected occurrence is sent with type "M", and it always goes to
                    // slot 1.
                    grouper.SetDiagnosisCode(cCommonMethods.GetFieldElementValidate(module.Fields["FK11104"], counter), 1);
                    grouper.SetDiagnosisType("M", 1);
                }
                else
                {
                    // Remaining slots take their own code and the FK11105 type at the same
                    // counter. Empty values are written too, so every slot up to 25 gets a value
                    // on each run.
                    grouper.SetDiagnosisCode(cCommonMethods.GetFieldElementValidate(module.Fields["FK11104"], counter), counter);
                    grouper.SetDiagnosisType(cCommonMethods.GetFieldElementValidate(module.Fields["FK11105"], counter), counter);
                }
            }

            // interventionCounter is the next free grouper slot. It advances only when a row is
            // sent, so rows with neither code are skipped and the rest are packed together. With
            // codes only in rows 1 and 4, row 1 goes to slot 1 and row 4 to slot 2, and slots from
            // 3 on are not written.
            int interventionCounter = 1;
            for ( int counter = 1; counter <= 20; counter++ )
			{
                // A row is sent when either FK11309 or FK11319 has Validate text with a length
                // greater than zero.
                if( cCommonMethods.GetFieldElementValidate( module.Fields[ "FK11309" ], counter ).Length > 0 
                    || cCommonMethods.GetFieldElementValidate( module.Fields[ "FK11319" ], counter ).Length > 0) //If Code or Anaes Code is present.
				{
                    // All seven attributes of one row go to the same interventionCounter slot, so
                    // code, status, extent, location, OOH, anaesthetic code and date stay aligned
                    // after packing.
                    grouper.SetInterventionCode( cCommonMethods.GetFieldElementValidate( module.Fields[ "FK11309" ], counter ), interventionCounter );
                    grouper.SetInterventionStatusCode( cCommonMethods.GetFieldElementValidate( module.Fields[ "FK11311" ], counter ), interventionCounter );
                    grouper.SetInterventionExtCode( cCommonMethods.GetFieldElementValidate( module.Fields[ "FK11313" ], counter ), interventionCounter );
                    grouper.SetInterventionLocCode( cCommonMethods.GetFieldElementValidate( module.Fields[ "FK11312" ], counter ), interventionCounter );
                    grouper.SetInterventionOOHCode( cCommonMethods.GetFieldElementValidate( module.Fields[ "FK11320" ], counter ), interventionCounter );
                    grouper.SetInterventionAnestCode( cCommonMethods.GetFieldElementValidate( module.Fields[ "FK11319" ], counter ), interventionCounter );
                    grouper.SetInterventionDate( cCommonMethods.GetFieldElementValidate( module.Fields[ "FK11304" ], counter ), interventionCounter );

                    interventionCounter++;
                }
			}

            //Commit High Grouper configuration.
            grouper.SetHIGPermission(false);

            // HIG permission was first set to false and is switched to true only inside this
            // branch, so the grouper receives an explicit false whenever CheckHIG fails. The
            // province and SCU inputs are also sent only here.
            if (this.CheckHIG(module))
            {
                grouper.SetProvince("5");//Ontario
                grouper.SetHIGPermission(true);
                // Notes:  Post Discharge SCU Transfers
                for (int counter = 1; counter <= 6; counter++)
                {
                    // Six SCU slots are written in order, one per FK11403 occurrence, empty values
                    // included.
                    grouper.SetSCUNumber(cCommonMethods.GetFieldElementValidate(module.Fields["FK11403"], counter), counter);
                }
            }

            // The grouper comes back configured but not yet calculated; ExecuteGrouper calls
            // CalculateCMG on it.
            return grouper;
        }

        /// <summary>
        /// Get the grouper values/data.
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <param name="grouper">3m Grouper Engine</param>
        /// <param name="occurrence">The occurence</param>
        private void GetGrouper(IModule module, ComInterOpClass grouper, int occurrence)
        {
            #region FK18002 - Gps CMG

            // The occurrence to write may not exist yet in the FK18002 group. When the group holds
            // fewer occurrences than the target, one more occurrence is created before any field
            // is written.
            IFieldGroup fieldGroup = module.Fields.GetFieldGroup(module.Fields["FK18002"].FieldDetail.GroupID);
            if (fieldGroup.GetOccurrenceCount() < occurrence)
                fieldGroup.CreateOccurrence();

            // Notes:  Group Keys
            module.Fields["FK18002"].FieldElements[occurrence][eFieldValueKey.Input] = occurrence.ToString();
            // Every CMG occurrence stores its own number in FK18002 and the record's fiscal year
            // in FK18003, both as Input values.
            module.Fields["FK18003"].FieldElements[occurrence][eFieldValueKey.Input] = module.ModuleElement.RecordElement.FiscalYear.ToString();
            
            // FK18005 receives the Input value of the FK11104 element whose Validate code matches
            // the selected diagnosis; GetSystemCode searches occurrences 1 up to the selected one.
            // FK18006 gets the FK11105 Validate value at the same occurrence.
            module.Fields["FK18005"].FieldElements[occurrence][eFieldValueKey.Input] = this.GetSystemCode(module.Fields["FK11104"], cCommonMethods.GetFieldElementValidate(module.Fields["FK11104"], occurrence), occurrence);
            module.Fields["FK18006"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.GetFieldElementValidate(module.Fields["FK11105"], occurrence);
            // FK18007 maps the intervention code the grouper reports back to the Input value of
            // the first of FK11309's 20 occurrences whose Validate code matches. "0" is stored
            // when the grouper reports nothing or no row matches.
            module.Fields["FK18007"].FieldElements[occurrence][eFieldValueKey.Input] = this.GetSystemCode(module.Fields["FK11309"], grouper.GetInterventionUsed_CIHI(), 20);
            // From here the CMG results go under the System key rather than Input, taken as text
            // from the grouper's getters.
            module.Fields["FK18008"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCMGValue();
            module.Fields["FK18009"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMCCValue();

            // Numeric outputs are parsed with cCommonMethods.ParseDecimal and reformatted with
            // fixed decimals in the current culture. Where '.' is the separator, a parsed 1.23456
            // is stored as "1.2346" under "0.0000", and a parsed 12.5 is stored as "12.50" under
            // "0.00" or "12.5" under "0.0".
            module.Fields["FK18010"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetRIWValue()).ToString("0.0000");
            module.Fields["FK18011"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetRIWDollarValue()).ToString("0.00");
            module.Fields["FK18012"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetELOS()).ToString("0.0");
            module.Fields["FK18013"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetTRIM();
            module.Fields["FK18014"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCMGDescription();
            module.Fields["FK18015"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetAgeCategoryCode();
            module.Fields["FK18016"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetComorbidity_Level();

            // FK18017 takes the flagged intervention status code for fiscal years above 2014 and
            // the flagged intervention count code for 2014 and earlier. Both go into the same
            // field, so its meaning depends on the year.
            if (module.ModuleElement.RecordElement.FiscalYear > 2014)
            {
                module.Fields["FK18017"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFlaggedInterventionStatusCode();
            }
            else
            {
                module.Fields["FK18017"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFlaggedIntervCountCode();
            }

            module.Fields["FK18018"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetIntervEventCount();
            module.Fields["FK18019"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetIP_RIW_ATypical_Code();
            module.Fields["FK18020"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetOOHCountCode();
            module.Fields["FK18021"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetIP_RI_Level();
            module.Fields["FK18022"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMCCPartition();
            module.Fields["FK18023"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetCMG_10th_Percentile()).ToString("0.00");
            module.Fields["FK18024"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetCMG_25th_Percentile()).ToString("0.00");
            module.Fields["FK18025"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetCMG_50th_Percentile()).ToString("0.00");
            // FK18031 to FK18033 copy the Input values of FK12702, FK12706 and FK12707 from
            // occurrence 1, so every CMG occurrence carries the same three values.
            module.Fields["FK18031"].FieldElements[occurrence][eFieldValueKey.Input] = module.Fields["FK12702"].FieldElements[1][eFieldValueKey.Input];
            module.Fields["FK18032"].FieldElements[occurrence][eFieldValueKey.Input] = module.Fields["FK12706"].FieldElements[1][eFieldValueKey.Input];
            module.Fields["FK18033"].FieldElements[occurrence][eFieldValueKey.Input] = module.Fields["FK12707"].FieldElements[1][eFieldValueKey.Input];
            #endregion

            #region FK18102 - Gps CMG FI

            // CheckFI is always true, so this block runs on every call.
            if (this.CheckFI(module))
            {
                // FI occurrences live in the FK18102 group, separate from the CMG group. They
                // follow the same rule: one occurrence is added when the group is short of the
                // target.
                fieldGroup = module.Fields.GetFieldGroup(module.Fields["FK18102"].FieldDetail.GroupID);
                if (fieldGroup.GetOccurrenceCount() < occurrence)
                    fieldGroup.CreateOccurrence();

                // Notes:  Group Keys
                module.Fields["FK18102"].FieldElements[occurrence][eFieldValueKey.Input] = occurrence.ToString();
                module.Fields["FK18103"].FieldElements[occurrence][eFieldValueKey.Input] = module.ModuleElement.RecordElement.FiscalYear.ToString();
                
                // FI results go under the System key. The write order differs from the key order,
                // with FK18127 before FK18126 and FK18109 onward after the flags, but each field
                // receives exactly one getter.
                module.Fields["FK18112"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_CardioversionFlag();
                module.Fields["FK18113"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_CellSaverFlag();
                module.Fields["FK18114"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_ChemotherapyFlag();
                module.Fields["FK18115"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_DialysisFlag();
                module.Fields["FK18116"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_HeartResuscitationFlag();
                module.Fields["FK18117"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_MechanicalVentGreat96Hours();
                module.Fields["FK18118"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_MechanicalVentLess96Hours();
                module.Fields["FK18119"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_FeedingTubeFlag();
                module.Fields["FK18120"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_ParacentesisFlag();
                module.Fields["FK18121"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_ParenteralNutritionFlag();
                module.Fields["FK18122"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_PleurocentesisFlag();
                module.Fields["FK18123"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_RadiotherapyFlag();
                module.Fields["FK18124"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_TracheostomyFlag();
                module.Fields["FK18125"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_VascularAccessDdeviceFlag();
                module.Fields["FK18127"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_ENDOSCOPY_Flag();
                module.Fields["FK18126"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_BIOPSY_Flag();
                // These six text results are trimmed and then passed to cCommonMethods.SubString
                // with a start of 0 and a length of 12 or 10, as given for each field.
                module.Fields["FK18109"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.SubString(grouper.GetInpatientRITotalFactor().Trim(), 0, 12);
                module.Fields["FK18110"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.SubString(grouper.GetComorbidityTotalFactor().Trim(), 0, 10);
                module.Fields["FK18108"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.SubString(grouper.GetInterventionEpisode().Trim(), 0, 10);
                module.Fields["FK18105"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.SubString(grouper.GetInterventionAttributeStatus().Trim(), 0, 12);
                module.Fields["FK18106"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.SubString(grouper.GetInterventionAttributeLocation().Trim(), 0, 12);
                module.Fields["FK18107"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.SubString(grouper.GetInterventionAttributeExtent().Trim(), 0, 12);
                module.Fields["FK18128"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetFI_ECMO_FLAG();

                // FK18129 and FK18130 also appear in FillGrouperCMG_FI, CheckChangeCMG_FI and
                // SaveResetOriginalValues, so changing either field's key or format means updating
                // those places too.
                module.Fields["FK18129"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMedicalCMG();
                module.Fields["FK18130"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetInpatientTypicalRIW()).ToString("0.0000");
                module.Fields["FK18131"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetHL_CMG();

                module.Fields["FK18132"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCMGCareLevel();
                module.Fields["FK18133"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCMGProviderService();
                module.Fields["FK18134"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCMGProviderServiceGroup();
                module.Fields["FK18135"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCMGTransplantFlag();
            }
            #endregion

            #region FK18152 - Gps HIG

            // This block uses the same CheckHIG test that gated the HIG inputs in SetGrouper, so
            // HIG results are written only for runs that received HIG inputs.
            if (this.CheckHIG(module))
            {
                fieldGroup = module.Fields.GetFieldGroup(module.Fields["FK18152"].FieldDetail.GroupID);
                if (fieldGroup.GetOccurrenceCount() < occurrence)
                    fieldGroup.CreateOccurrence();

                // HIG keys follow the CMG pattern: the occurrence number goes in FK18152 and the
                // fiscal year in FK18153.
                module.Fields["FK18152"].FieldElements[occurrence][eFieldValueKey.Input] = occurrence.ToString();
                module.Fields["FK18153"].FieldElements[occurrence][eFieldValueKey.Input] = module.ModuleElement.RecordElement.FiscalYear.ToString();

                // The HIG code goes to the edit value, while the other HIG results go to the stored
                // value, as the CMG results above do.
                module.Fields["FK18154"].FieldElements[occurrence][eFieldValueKey.Input] = grouper.GetHIG_Code();
                // HIG weight is parsed and formatted to four decimals, and ELOS and both trim-day
                // values to one decimal. The other HIG outputs are stored as returned.
                module.Fields["FK18155"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetHIG_Weight()).ToString("0.0000");
                module.Fields["FK18156"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetHIG_Code_Description();
                module.Fields["FK18157"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetHIG_Age_Category_Code();
                module.Fields["FK18158"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetHIG_Atypical_Code();
                module.Fields["FK18159"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetHIG_ELOS()).ToString("0.0");
                module.Fields["FK18160"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetHIG_FI_Total_Count();
                module.Fields["FK18161"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetHIG_HomeCare_Flag();
                module.Fields["FK18162"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetHIG_Maternal_Age_Flag();
                module.Fields["FK18163"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetHIG_Palliative_Care_Flag();
                module.Fields["FK18164"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetHIG_OOH_Flag();
                module.Fields["FK18165"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetHIG_SCU_Flag();
                module.Fields["FK18166"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetHIG_LongStay_Trim_Days()).ToString("0.0");
                module.Fields["FK18167"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetHIG_ShortStay_Trim_Days()).ToString("0.0");
            }
            #endregion

        }

        /// <summary>
        /// Convert the 3MGrouper Code Used to System Code
        /// </summary>
        /// <param name="Field">IField</param>
        /// <param name="CodeUsed">3ms Code Used</param>
        /// <param name="MaxOcc">The Maxmimum Occurences of the Field Element</param>
        /// <returns>The actual system code</returns>
        private string GetSystemCode(IField Field, string CodeUsed, int MaxOcc)
        {
            // The result starts as "0", which is what callers store when CodeUsed is null or
            // blank, or when it matches no element in the range.
            string retUnicode = "0";

            if (CodeUsed != null && CodeUsed.Trim().Length > 0)
            {
                // Searches occurrences 1 to MaxOcc in order and stops at the first match, so when
                // codes are duplicated the lowest occurrence wins. GetGrouper passes the current
                // occurrence as MaxOcc for diagnoses and 20 for interventions.
                for (int counter = 1; counter <= MaxOcc; counter++)
                {
                    // The element side is trimmed and upper-cased, while CodeUsed is only
                    // upper-cased. An element of "abc " matches a CodeUsed of "ABC", but a
                    // CodeUsed of "ABC " matches nothing.
                    if (cCommonMethods.GetFieldElementValidate(Field, counter).Trim().ToUpper() == CodeUsed.ToUpper())
                    {
                        // The match is made on the Validate value, but the Input value of the
                        // matching element is returned.
                        retUnicode = Field.FieldElements[counter][eFieldValueKey.Input];
                        break;
                    }
                }
            }

            return retUnicode;
        }

        /// <summary>
        /// Fill the module 
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        private void FillGrouperCMG(IModule module)
        {
            // Nothing is loaded when CMG permission is READ, and the FK18002 group keeps whatever
            // it held before Fill.
            if (!this.CheckCMG(module))
                return;

            // Rows are fetched by record key and fiscal year. The DataSet is disposed when the
            // block ends, after its values have been copied into the fields.
            using (DataSet ds = cFetchGrouperCMG.Execute( module.ModuleDataAccess.RecordKey, module.ModuleElement.RecordElement.FiscalYear))
            {
                // A null result or an empty first table ends loading without error.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return;
                
                // Row i fills occurrence i + 1, so the first row becomes occurrence 1. Rows are
                // used in the order the fetch returns them; no sorting happens here.
                for (int counter = 0; counter < ds.Tables[0].Rows.Count; counter++)
                {
                    int occurrence = counter + 1;
                    // LoadOccurrence prepares each occurrence number before any of its fields is
                    // written.
                    module.Fields.GetFieldGroup(module.Fields["FK18002"].FieldDetail.GroupID).LoadOccurrence(occurrence);

                    module.Fields["FK18002"].FieldElements[occurrence][eFieldValueKey.Input] = occurrence.ToString();
                    module.Fields["FK18003"].FieldElements[occurrence][eFieldValueKey.Input] = module.ModuleElement.RecordElement.FiscalYear.ToString();

                    // Loaded values go through Initialize, unlike the key fields above, which are
                    // written through the Input indexer. CheckChangeCMG later reads IsChanged on
                    // these same elements. A DBNull column turns into an empty string through
                    // ToString.
                    module.Fields["FK18005"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["Diagnosis_Code"].ToString());
                    module.Fields["FK18006"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["Diagnosis_Type"].ToString());
                    module.Fields["FK18007"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["IntervCode"].ToString());
                    module.Fields["FK18008"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["CMG"].ToString());
                    module.Fields["FK18009"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["MCC"].ToString());
                    module.Fields["FK18010"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["CMG_RIW"].ToString());
                    module.Fields["FK18011"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["RIW_Dollar"].ToString());
                    module.Fields["FK18012"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["CMG_ELOS"].ToString());
                    module.Fields["FK18013"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["CMG_Trim"].ToString());
                    module.Fields["FK18014"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["CMG_Description"].ToString());
                    module.Fields["FK18015"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["CMGAgeCategory"].ToString());
                    module.Fields["FK18016"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["ComorbidityLevel"].ToString());
                    module.Fields["FK18017"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FlaggedIntervFactorCount"].ToString());
                    module.Fields["FK18018"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["InterventionEventCount"].ToString());
                    module.Fields["FK18019"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["InpatientRIWAtypicalCode"].ToString());
                    module.Fields["FK18020"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["InterventionOOHCount"].ToString());
                    module.Fields["FK18021"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["InpatientRILevel"].ToString());
                    module.Fields["FK18022"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["CMG_Partition"].ToString());
                    module.Fields["FK18023"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["CMGTenthPercent"].ToString());
                    module.Fields["FK18024"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["CMGTwentyFifthPercent"].ToString());
                    module.Fields["FK18025"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["CMGFiftiethPercent"].ToString());

                    // These three values are not read from the fetched rows. As in GetGrouper,
                    // they are copied from occurrence 1 of FK12702, FK12706 and FK12707.
                    module.Fields["FK18031"].FieldElements[occurrence].Initialize(module.Fields["FK12702"].FieldElements[1][eFieldValueKey.Input]);
                    module.Fields["FK18032"].FieldElements[occurrence].Initialize(module.Fields["FK12706"].FieldElements[1][eFieldValueKey.Input]);
                    module.Fields["FK18033"].FieldElements[occurrence].Initialize(module.Fields["FK12707"].FieldElements[1][eFieldValueKey.Input]);

                    // Notes:  Last Time Grouped
                    module.Fields["FK18026"].FieldElements[occurrence].Initialize(cCommonMethods.FormatDateTime(ds.Tables[0].Rows[counter]["BatchGroupDate"].ToString()));
                }
            }
        }

        /// <summary>
        /// Fill the module 
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        private void FillGrouperCMG_FI(IModule module)
        {
            // CheckFI always returns true, so the FI fetch runs on every Fill.
            if (!this.CheckFI(module))
                return;

            // Uses the same record key and fiscal year as the CMG loader. FI rows map to FK18102
            // occurrences by position, row i to occurrence i + 1, regardless of how many CMG rows
            // were loaded.
            using (DataSet ds = cFetchGrouperCMG_FI.Execute( module.ModuleDataAccess.RecordKey, module.ModuleElement.RecordElement.FiscalYear))
            {
                // A null result or an empty first table leaves the FI fields as they were.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return;
                
                for (int counter = 0; counter < ds.Tables[0].Rows.Count; counter++)
                {
                    int occurrence = counter + 1;
                    module.Fields.GetFieldGroup(module.Fields["FK18102"].FieldDetail.GroupID).LoadOccurrence(occurrence);

                    module.Fields["FK18102"].FieldElements[occurrence][eFieldValueKey.Input] = occurrence.ToString();
                    module.Fields["FK18103"].FieldElements[occurrence][eFieldValueKey.Input] = module.ModuleElement.RecordElement.FiscalYear.ToString();

                    // Each FI column is copied into one result field through Initialize. Column
                    // names must match the fetched result set exactly, because the DataRow string
                    // indexer throws for an unknown column.
                    module.Fields["FK18112"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_CardioversionFlag"].ToString());
                    module.Fields["FK18113"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_CellSaverFlag"].ToString());
                    module.Fields["FK18114"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_ChemotherapyFlag"].ToString());
                    module.Fields["FK18115"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_DialysisFlag"].ToString());
                    module.Fields["FK18116"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_HeartResuscitationFlag"].ToString());
                    module.Fields["FK18117"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_MechanicalVentGreat96Hours"].ToString());
                    module.Fields["FK18118"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_MechanicalVentLess96Hours"].ToString());
                    module.Fields["FK18119"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_FeedingTubeFlag"].ToString());
                    module.Fields["FK18120"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_ParacentesisFlag"].ToString());
                    module.Fields["FK18121"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_ParenteralNutritionFlag"].ToString());
                    module.Fields["FK18122"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_PleurocentesisFlag"].ToString());
                    module.Fields["FK18123"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_RadiotherapyFlag"].ToString());
                    module.Fields["FK18124"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_TracheostomyFlag"].ToString());
                    module.Fields["FK18125"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_VascularAccessDdeviceFlag"].ToString());
                    module.Fields["FK18127"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_EndoscopyFlag"].ToString());
                    module.Fields["FK18126"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_BiopsyFlag"].ToString());
                    module.Fields["FK18109"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["InpatientRITotalFactor"].ToString());
                    module.Fields["FK18110"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["ComorbidityTotalFactor"].ToString());
                    module.Fields["FK18108"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["IntervEpisode"].ToString());
                    module.Fields["FK18105"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["IntervAttStatus"].ToString());
                    module.Fields["FK18106"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["IntervAttLocation"].ToString());
                    module.Fields["FK18107"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["IntervAttExtent"].ToString());
                    module.Fields["FK18128"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["FI_ECMOFlag"].ToString());

                    module.Fields["FK18129"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["MedicalCMG"].ToString());
                    module.Fields["FK18130"].FieldElements[occurrence].Initialize(ds.Tables[0].Rows[counter]["InpatientTypicalRIW"].ToString());
                }
            }
        }

        /// <summary>
        /// Fill the module with HIG Grouper calculations.
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        private void FillGrouperCMG_HIG(IModule module)
        {
            if (!this.CheckHIG(module))
                return;

            // HIG results are loaded only when CheckHIG passes. The fetch uses the same record key
            // and fiscal year as the other two loaders.
            using (DataSet ds = cFetchGrouperCMG_HIG.Execute(module.ModuleDataAccess.RecordKey, module.ModuleElement.RecordElement.FiscalYear))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return;

                if (module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel] == "ON")
                {
                    for (int counter = 0; counter < ds.Tables[0].Rows.Count; counter++)
                    {
                        int occurrence = counter + 1;
                        // Row i again fills occurrence i + 1, here in the FK18152 group, after
                        // LoadOccurrence prepares it.
                        module.Fields.GetFieldGroup(module.Fields["FK18152"].FieldDetail.GroupID).LoadOccurrence(occurrence);

                        module.Fields["FK18152"].FieldElements[occurrence][eFieldValueKey.Input] = occurrence.ToString();
                        module.Fields["FK18153"].FieldElements[occurrence][eFieldValueKey.Input] = module.ModuleElement.RecordElement.FiscalYear.ToString();

                        // HIG_Code is loaded into FK18154 through Initialize like the other HIG
                        // columns, although GetGrouper writes that field under the Input key.
                        module.Fields["FK18154"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_Code" ].ToString() );
                        module.Fields["FK18155"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_Weight" ].ToString() );
                        module.Fields["FK18156"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_Description" ].ToString() );
                        module.Fields["FK18157"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_AgeCategory" ].ToString() );
                        module.Fields["FK18158"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_AtypicalCode" ].ToString() );
                        module.Fields["FK18159"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_ELOS" ].ToString() );
                        module.Fields["FK18160"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_FI_TotalCount" ].ToString() );
                        module.Fields["FK18161"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_HomeCareFlag" ].ToString() );
                        module.Fields["FK18162"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_MaternalAgeFlag" ].ToString() );
                        module.Fields["FK18163"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_PalliativeCareFlag" ].ToString() );
                        module.Fields["FK18164"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_OOHFlag" ].ToString() );
                        module.Fields["FK18165"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_SCUFlag" ].ToString() );
                        module.Fields["FK18166"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_LongStayTrimDays" ].ToString() );
                        module.Fields["FK18167"].FieldElements[occurrence].Initialize( ds.Tables[ 0 ].Rows[ counter ][ "HIG_ShortStayTrimDays" ].ToString() );
                    }
                }
            }
        }

        /// <summary>
        /// If a change in this module.
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <returns>True, has changed.  False, not changed.</returns>
        private bool CheckChangeCMG(IModule module)
        {
            // When CMG permission is READ, CMG fields never count as changed. This matches
            // Commands, which then builds no CMG save.
            if (!this.CheckCMG(module))
                return false;
            
            // The loop bound is the element count of FK18002, and each result field is read at the
            // same occurrence number.
            for (int counter = 1; counter <= module.Fields["FK18002"].FieldElements.Count; counter++)
            {
                // A change in any CMG result field at any occurrence makes the whole module count
                // as changed. The first change found ends the search.
                if (module.Fields["FK18005"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18006"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18007"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18008"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18009"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18010"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18011"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18012"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18013"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18014"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18015"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18016"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18017"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18018"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18019"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18020"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18021"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18022"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18023"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18024"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18025"].FieldElements[counter].IsChanged) return true;

                if (module.Fields["FK18031"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18032"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18033"].FieldElements[counter].IsChanged) return true;
            }

            return false;
        }

        /// <summary>
        /// If a change in this module.
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <returns>True, has changed.  False, not changed.</returns>
        private bool CheckChangeCMG_FI(IModule module)
        {
            // With CheckFI always true, FI fields are compared on every call.
            if (!this.CheckFI(module))
                return false;
            
            for (int counter = 1; counter <= module.Fields["FK18002"].FieldElements.Count; counter++)
            {
                // Fields are compared in the same order GetGrouper writes them, and the first
                // changed element returns true at once.
                if (module.Fields["FK18112"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18113"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18114"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18115"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18116"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18117"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18118"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18119"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18120"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18121"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18122"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18123"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18124"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18125"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18127"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18126"].FieldElements[counter].IsChanged) return true;

                if (module.Fields["FK18109"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18110"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18108"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18105"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18106"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18107"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18128"].FieldElements[counter].IsChanged) return true;

                if (module.Fields["FK18129"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18130"].FieldElements[counter].IsChanged) return true;
            }
            return false;
        }

        /// <summary>
        /// If a change in this module.
        /// </summary>
        /// <param name="module">Currently selected form/report as a module</param>
        /// <returns>True, has changed.  False, not changed.</returns>
        private bool CheckChangeCMG_HIG(IModule module)
        {
            // HIG fields count only when CheckHIG passes, so turning the submit level off also
            // leaves pending HIG values out of CheckChange.
            if (!this.CheckHIG(module))
                return false;

            // HIG elements are read at the same occurrence numbers the CMG loop uses.
            for (int counter = 1; counter <= module.Fields["FK18002"].FieldElements.Count; counter++)
            {
                if (module.Fields["FK18154"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18155"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18156"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18157"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18158"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18159"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18160"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18161"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18162"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18163"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18164"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18165"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18166"].FieldElements[counter].IsChanged) return true;
                if (module.Fields["FK18167"].FieldElements[counter].IsChanged) return true;
            }
            return false;
        }


		/// <summary>
		/// Marks every occurrence's current values as original after the save commands are built. FI
		/// and HIG fields are reset only when those groups may be saved, matching Commands.
		/// </summary>
		private void SaveResetOriginalValues( IModule module )
		{
			// Both checks are read once before the loop. They depend only on the module, so their
			// values hold for every occurrence.
			bool saveFI = CheckFI( module );
			bool saveHIG = CheckHIG( module );

			// CMG fields are reset for each FK18002 occurrence with no permission check. FI and
			// HIG fields follow the two flags read above.
			for( int counter = 1; counter <= module.Fields["FK18002"].FieldElements.Count; counter++ )
			{
				// These are the same 24 CMG fields that CheckChangeCMG compares, in the same
				// order.
				module.Fields["FK18005"].FieldElements[counter].ReInitialize(); //FK18005 Diagnosis Code Used
				module.Fields["FK18006"].FieldElements[counter].ReInitialize(); //FK18006 Diagnosis Type Used
				module.Fields["FK18007"].FieldElements[counter].ReInitialize(); //FK18007 Intervention Code Used
				module.Fields["FK18008"].FieldElements[counter].ReInitialize(); //FK18008 CMG
				module.Fields["FK18009"].FieldElements[counter].ReInitialize(); //FK18009 Major Complication or Comorbidity (MCC)
				module.Fields["FK18010"].FieldElements[counter].ReInitialize(); //FK18010 CMG Relative Weight
				module.Fields["FK18011"].FieldElements[counter].ReInitialize(); //FK18011 CMG Relative Weight * Cost per RIW
				module.Fields["FK18012"].FieldElements[counter].ReInitialize(); //FK18012 CMG Expected Length of Stay (ELoS)
				module.Fields["FK18013"].FieldElements[counter].ReInitialize(); //FK18013 CMG Trim Point
				module.Fields["FK18014"].FieldElements[counter].ReInitialize(); //FK18014 CMG Description
				module.Fields["FK18015"].FieldElements[counter].ReInitialize(); //FK18015 CMG Age Category
				module.Fields["FK18016"].FieldElements[counter].ReInitialize(); //FK18016 Comorbidity Level
				module.Fields["FK18017"].FieldElements[counter].ReInitialize(); //FK18017 Flagged InterventionStatus Attribute Count
				module.Fields["FK18018"].FieldElements[counter].ReInitialize(); //FK18018 Intervention Event Count
				module.Fields["FK18019"].FieldElements[counter].ReInitialize(); //FK18019 IP RIW Atypical Code
				module.Fields["FK18020"].FieldElements[counter].ReInitialize(); //FK18020 Intervention OOH Attribute Count
				module.Fields["FK18021"].FieldElements[counter].ReInitialize(); //FK18021 IP RI Level
				module.Fields["FK18022"].FieldElements[counter].ReInitialize(); //FK18022 MCC Partition
				module.Fields["FK18023"].FieldElements[counter].ReInitialize(); //FK18023 10th Percentile
				module.Fields["FK18024"].FieldElements[counter].ReInitialize(); //FK18024 25th Percentile
				module.Fields["FK18025"].FieldElements[counter].ReInitialize(); //FK18025 50th Percentile
				module.Fields["FK18031"].FieldElements[counter].ReInitialize(); //FK18031 Patient Category Code
				module.Fields["FK18032"].FieldElements[counter].ReInitialize(); //FK18032 Type of Care Code
				module.Fields["FK18033"].FieldElements[counter].ReInitialize();   //FK18033 Case Mix Weight

				// When FI or HIG cannot be saved, its fields are not reset, so Commands and this
				// reset cover the same groups.
				if( saveFI )
				{
					// The FI list matches CheckChangeCMG_FI field for field, 25 fields in all.
					module.Fields[ "FK18112" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18113" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18114" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18115" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18116" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18117" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18118" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18119" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18120" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18121" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18122" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18123" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18124" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18125" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18127" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18126" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18109" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18110" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18108" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18105" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18106" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18107" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18128" ].FieldElements[ counter ].ReInitialize();

					module.Fields[ "FK18129" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18130" ].FieldElements[ counter ].ReInitialize();
				}

				if( saveHIG )
				{
					// These 14 HIG fields are the same ones CheckChangeCMG_HIG compares.
					module.Fields[ "FK18154" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18155" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18156" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18157" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18158" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18159" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18160" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18161" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18162" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18163" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18164" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18165" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18166" ].FieldElements[ counter ].ReInitialize();
					module.Fields[ "FK18167" ].FieldElements[ counter ].ReInitialize();
				}
			}
		}

        /// <summary>
        /// Handles the UpdateOptimizeProgressCount
        /// </summary>
        private void OnUpdateOptimizeProgressCount(int count)
        {
            // Raises the count event only when a handler is attached, so OptimizeCalculate runs
            // the same with or without a listener.
            if (UpdateOptimizeProgressCount != null)
            {
                UpdateOptimizeProgressCount(count);
            }
        }

        /// <summary>
        /// Handles the UpdateOptimizeProgress
        /// </summary>
        private void OnUpdateOptimizeProgress(int progress)
        {
            // Passes the number of finished runs, from 1 up to the total sent earlier through
            // UpdateOptimizeProgressCount, and only when a handler is attached.
            if (UpdateOptimizeProgress != null)
            {
                UpdateOptimizeProgress(progress);
            }
        }

        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();
    }
}
