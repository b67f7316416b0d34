/*
 * Runs an external grouper over a module record's diagnosis and intervention fields, stores its
 * results in two repeating output field groups, and loads and saves those results. Fill reads
 * previously saved rows into the groups. Calculate groups once with occurrence 1.
 * OptimizeCalculate repeats the run for each diagnosis occurrence, writes each run to the matching
 * output occurrence and raises progress events. Loading, grouping and saving all stop early unless
 * the DPG_Grouper permission is something other than NONE. Grouping is skipped for fiscal years
 * before 2013, and exceptions during a run are logged rather than thrown.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.GrouperEngine;
using System;

using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Implements IModuleGrouper by routing Fill, Calculate, OptimizeCalculate and Commands through
    /// the private helpers below; the instance holds no state besides its two event subscriptions.
    /// </summary>
    class cModuleGrouperSDS : IModuleGrouper
    {
        internal cModuleGrouperSDS() { }

        #region Fields
        /// <summary>
        /// Raised once at the start of OptimizeCalculate with the total number of runs about to
        /// happen, so a listener can size a progress display before any UpdateOptimizeProgress call
        /// arrives.
        /// </summary>
        public event UpdateOptimizeProgressCountEvent UpdateOptimizeProgressCount;
        /// <summary>
        /// Raised after each optimize run with the running count, from 1 up to the total announced
        /// through UpdateOptimizeProgressCount.
        /// </summary>
        public event UpdateOptimizeProgressEvent UpdateOptimizeProgress;

        /// <summary>
        /// Shared by all instances; ExecuteGrouper uses it to record exceptions it swallows.
        /// </summary>
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

        #endregion

        #region Module Grouper Members

        /// <summary>
        /// Loads the first result group before the second; each loader checks the permission itself
        /// and fetches its own dataset, so either may load rows while the other loads none.
        /// </summary>
        public void Fill(IModule module)
        {
            FillGrouperCACS(module);
            FillGrouperCACS_Investigate(module);
        }

        /// <summary>
        /// Passing occurrence 1 keeps the diagnosis slots in their stored order, with diagnosis 1
        /// sent as type M in slot 1, and writes the results into occurrence 1 of the output group.
        /// </summary>
        public void Calculate(IModule module)
        {
            ExecuteGrouper(module, 1);
        }

        /// <summary>
        /// Each FK21104 element is tried in turn as the type M diagnosis, and its results land in
        /// the output occurrence with the same number. For example, three diagnosis elements give a
        /// count event of 3, then three runs with progress events 1, 2 and 3.
        /// </summary>
        public void OptimizeCalculate(IModule module)
        {
            int progress = 0;
            OnUpdateOptimizeProgressCount(module.Fields["FK21104"].FieldElements.Count);

            foreach (IFieldElement fieldElement in module.Fields["FK21104"].FieldElements)
            {
                ExecuteGrouper(module, fieldElement.OccurrenceNumber);
                // Progress is raised even when ExecuteGrouper skipped or failed, because
                // ExecuteGrouper returns normally in every case.
                OnUpdateOptimizeProgress(++progress);
            }
        }

        /// <summary>
        /// Returns true for every module, so callers always treat grouper results as changed.
        /// </summary>
        public bool CheckChange(IModule module)
        {
            return true;
        }

        /// <summary>
        /// Returns an empty command set when the permission check fails; otherwise it joins the
        /// save commands for both result groups into one set.
        /// </summary>
        public ICommands Commands(IModule module)
        {
            ICommands commands = new cCommands();

            if (CheckCACS(module))
            {
                commands.Import(cSaveGrouperCACS_SDS.Execute(module));
                commands.Import(cSaveGrouperCACS_Investigate_SDS.Execute(module));
            }

            return commands;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Gate used by every loading, grouping and saving path: only a DPG_Grouper permission of
        /// NONE turns them off.
        /// </summary>
        private bool CheckCACS(IModule module)
        {
            return !(module.CoreController.CoreControlDetail.Profile.ProfileCDKey.DPG_Grouper == eCDKeyPermission.NONE);
        }

        /// <summary>
        /// Both conditions must hold: HIG_Grouper permission other than NONE and an
        /// InstitutionSubmitLevel record setting of exactly "ON".
        /// </summary>
        private bool CheckHIG(IModule module)
        {
            return ((module.CoreController.CoreControlDetail.Profile.ProfileCDKey.HIG_Grouper != eCDKeyPermission.NONE) &&
                (module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel] == "ON"));
        }

        /// <summary>
        /// Drives a single run in three steps: SetGrouper loads the inputs, CalculateCMG computes,
        /// and GetGrouper copies results into the module. GetGrouper must come after CalculateCMG
        /// because it only reads results.
        /// </summary>
        private void ExecuteGrouper(IModule module, int occurrence)
        {
            // Records with a fiscal year below 2013 are left untouched, with no output written and
            // nothing logged.
            if (module.ModuleElement.RecordElement.FiscalYear < 2013)
            {
                return;
            }

            try
            {
                ComInterOpClass Grouper = SetGrouper(module, occurrence);
                // SetGrouper returns null only when the permission check fails, so this skips the
                // run instead of throwing.
                if (Grouper != null)
                {
                    Grouper.CalculateCMG();
                    GetGrouper(module, Grouper, occurrence);
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Builds a new grouper object for each run and fills it from occurrence 1 of the
        /// patient-level fields. Diagnoses and interventions come from their repeating fields, with
        /// the given occurrence choosing which diagnosis is sent as type M.
        /// </summary>
        private ComInterOpClass SetGrouper(IModule module, int occurrence)
        {
            if (!CheckCACS(module))
            {
                return null;
            }

            ComInterOpClass Grouper = new ComInterOpClass();

            // Connection settings come from the shared cDataAccess instance; the grouper year is
            // the record's fiscal year as text.
            Grouper.SetIs30(true);

            Grouper.SetServerName(cDataAccess.GetInstance().ServerName);
            Grouper.SetDatabaseName(cDataAccess.GetInstance().DatabaseName);
            Grouper.SetGrouperYear(module.ModuleElement.RecordElement.FiscalYear.ToString());
            Grouper.SetGrouperDataOnServer(cCommonMethods.ParseBoolean(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.GrouperDataOnServer)));

            Grouper.SetAgeUnits(module.Fields["FK20111"].FieldElements[1][eFieldValueKey.System]);
            Grouper.SetAgeCode(module.Fields["FK20112"].FieldElements[1][eFieldValueKey.System]);
            // When FK20109 does not parse as a date, the age code taken from FK20112 is replaced
            // with "U".
            if (!cCommonMethods.IsDate(module.Fields["FK20109"].FieldElements[1][eFieldValueKey.System]))
            {
                Grouper.SetAgeCode("U");
            }

            // The same losDays record setting supplies both the length of stay and the acute
            // length of stay.
            Grouper.SetLengthOfStay(module.ModuleElement.RecordElement[eRecordSettingKey.losDays]);
            Grouper.SetAcuteLengthOfStay(module.ModuleElement.RecordElement[eRecordSettingKey.losDays]);
            Grouper.SetGender(module.Fields["FK20106"].FieldElements[1][eFieldValueKey.System]);

            // The source field for weight switches at fiscal year 2018: FK20502 before it and
            // FK20120 from then on. Either value is parsed to a whole number and passed as text.
            if (cCommonMethods.ParseInteger(module.ModuleElement.RecordElement.FiscalYear.ToString()) < 2018)
            {
                Grouper.SetWeight(cCommonMethods.ParseLong(module.Fields["FK20502"].FieldElements[1][eFieldValueKey.System]).ToString());
            }
            else
            {
                Grouper.SetWeight(cCommonMethods.ParseLong(module.Fields["FK20120"].FieldElements[1][eFieldValueKey.System]).ToString().Replace(".", ""));
            }

            Grouper.SetDischargeDisp(module.Fields["FK20405"].FieldElements[1][eFieldValueKey.System]);
            Grouper.SetInstNumber(module.Fields["FK20014"].FieldElements[1][eFieldValueKey.System]);
            // Institution type is always sent as "A".
            Grouper.SetInstType("A");
            // Transfer-from and its type take the same record setting, and transfer-to and its
            // type likewise.
            Grouper.SetTransferFrom(module.ModuleElement.RecordElement[eRecordSettingKey.InstFromHospitalType]);
            Grouper.SetTransferFromType(module.ModuleElement.RecordElement[eRecordSettingKey.InstFromHospitalType]);
            Grouper.SetTransferTo(module.ModuleElement.RecordElement[eRecordSettingKey.InstToHospitalType]);
            Grouper.SetTransferToType(module.ModuleElement.RecordElement[eRecordSettingKey.InstToHospitalType]);
            Grouper.SetEntryCode(module.Fields["FK20306"].FieldElements[1][eFieldValueKey.System]);
            Grouper.SetGestationalAge(module.Fields["FK21907"].FieldElements[1][eFieldValueKey.System]);
            Grouper.SetAdmitDate(module.Fields["FK20302"].FieldElements[1][eFieldValueKey.System]);

            //++++++++ Diagnosis ++++++++

            for (int i = 1; i <= 25; i++)
            {
                // Swaps diagnosis 1 with the chosen occurrence. For example, with occurrence 3,
                // diagnosis 1 goes to slot 3 as type "1", diagnosis 3 goes to slot 1 as type "M",
                // and every other slot i keeps diagnosis i with its stored FK21105 type. With
                // occurrence 1, this branch is skipped and diagnosis 1 stays in slot 1 as type
                // "M".
                if ((i == 1) && (i != occurrence))
                {
                    Grouper.SetDiagnosisCode(this.GetFieldElementValidate(module.Fields["FK21104"], i), occurrence);    //Diag
                    Grouper.SetDiagnosisType("1", occurrence);
                }
                else if (i == occurrence)
                {
                    Grouper.SetDiagnosisCode(this.GetFieldElementValidate(module.Fields["FK21104"], i), 1);    //Diag
                    Grouper.SetDiagnosisType("M", 1);
                }
                else
                {
                    Grouper.SetDiagnosisCode(this.GetFieldElementValidate(module.Fields["FK21104"], i), i);    //Diag
                    Grouper.SetDiagnosisType(this.GetFieldElementValidate(module.Fields["FK21105"], i), i);
                }
            }

            //++++++++ Intervention ++++++++

            int index = 1;
            for (int i = 1; i <= 20; i++)
            {
                // A row is sent only when FK21309 or FK21319 is non-empty. For example, if rows 1
                // and 3 have codes and row 2 is blank, rows 1 and 3 go to grouper slots 1 and 2.
                if (this.GetFieldElementValidate(module.Fields["FK21309"], i).Length > 0 ||
                    this.GetFieldElementValidate(module.Fields["FK21319"], i).Length > 0)
                {
                    Grouper.SetInterventionCode(this.GetFieldElementValidate(module.Fields["FK21309"], i), index);
                    Grouper.SetInterventionStatusCode(this.GetFieldElementValidate(module.Fields["FK21311"], i), index);
                    Grouper.SetInterventionExtCode(this.GetFieldElementValidate(module.Fields["FK21313"], i), index);
                    Grouper.SetInterventionLocCode(this.GetFieldElementValidate(module.Fields["FK21312"], i), index);
                    Grouper.SetInterventionOOHCode(this.GetFieldElementValidate(module.Fields["FK21320"], i), index);
                    Grouper.SetInterventionAnestCode(this.GetFieldElementValidate(module.Fields["FK21319"], i), index);
                    Grouper.SetInterventionDate(this.GetFieldElementValidate(module.Fields["FK21304"], i), index);
                    index++;
                }
            }

            // HIG permission is first set false, so it becomes true, together with province "5",
            // only when CheckHIG passes.
            Grouper.SetHIGPermission(false);

            if (CheckHIG(module))
            {
                Grouper.SetProvince("5");
                Grouper.SetHIGPermission(true);
            }

            return Grouper;
        }

        /// <summary>
        /// Copies one run's results into output occurrence number occurrence of the FK28052 group,
        /// and also into fields FK28102 to FK28124 at the same occurrence number. It must be called
        /// after CalculateCMG on the same grouper object.
        /// </summary>
        private void GetGrouper(IModule module, ComInterOpClass grouper, int occurrence)
        {
            IFieldGroup fieldgroup = module.Fields.GetFieldGroup((long)module.Fields["FK28052"].FieldDetail.GroupID);
            // At most one occurrence is added per call, so the group grows by one when the
            // requested occurrence is just past the current count.
            if (fieldgroup.GetOccurrenceCount() < occurrence)
            {
                fieldgroup.CreateOccurrence();
            }

            module.Fields["FK28052"].FieldElements[occurrence][eFieldValueKey.System] = occurrence.ToString();
            module.Fields["FK28053"].FieldElements[occurrence][eFieldValueKey.System] = module.ModuleElement.RecordElement.FiscalYear.ToString();
            module.Fields["FK28055"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSValue();
            module.Fields["FK28056"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSDescription();
            module.Fields["FK28057"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMACValue();
            // Weight values are parsed as decimals and written with four places. For example,
            // "1.23456" becomes "1.2346" and "2" becomes "2.0000".
            module.Fields["FK28058"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetACWValue()).ToString("0.0000");
            module.Fields["FK28060"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetCACS_BaseRIW()).ToString("0.0000");
            module.Fields["FK28061"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSAgeCategory();
            module.Fields["FK28062"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSAnaesthetic();
            module.Fields["FK28063"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Total_Count();
            // Stores the FK21309 system value whose code matches the intervention the grouper
            // reports as used, or "0" when it reports none or no occurrence matches.
            module.Fields["FK28054"].FieldElements[occurrence][eFieldValueKey.System] = GetSystemCode(module.Fields["FK21309"], grouper.GetCACSInterventionUsed_CIHI(), 20);
            module.Fields["FK28064"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSInterventionStatueUsed_CIHI();
            module.Fields["FK28065"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSInterventionLocationUsed_CIHI();
            module.Fields["FK28066"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSInterventionExtentionUsed_CIHI();
            // "0.0" is the default and is replaced by the four-place HBAM value only when
            // InstitutionSubmitLevel is "ON", the same rule FillGrouperCACS applies.
            module.Fields["FK28059"].FieldElements[occurrence][eFieldValueKey.System] = "0.0";
            if (module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel] == "ON")
            {
                module.Fields["FK28059"].FieldElements[occurrence][eFieldValueKey.System] = cCommonMethods.ParseDecimal(grouper.GetCACS_HBAM()).ToString("0.0000");
            }

            // The second result group always gets sequence "1" and the fiscal year, whatever
            // occurrence is being written.
            module.Fields["FK28102"].FieldElements[occurrence][eFieldValueKey.System] = "1";
            module.Fields["FK28103"].FieldElements[occurrence][eFieldValueKey.System] = module.ModuleElement.RecordElement.FiscalYear.ToString();
            module.Fields["FK28104"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetCACSPartitionCode();
            // Each of the ten category pairs is cleared first and filled only when the category
            // text is non-blank after trimming, so a rerun with fewer categories leaves no stale
            // pairs. Category index 0 maps to FK28105/FK28106, and each later index moves two
            // fields on, up to index 9 at FK28123/FK28124.
            module.Fields["FK28105"].FieldElements[occurrence][eFieldValueKey.System] = "";
            module.Fields["FK28106"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(0).Trim().Length > 0)
            {
                module.Fields["FK28105"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(0);
                module.Fields["FK28106"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(0);
            }
            module.Fields["FK28107"].FieldElements[occurrence][eFieldValueKey.System] = "";
            module.Fields["FK28108"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(1).Trim().Length > 0)
            {
                module.Fields["FK28107"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(1);
                module.Fields["FK28108"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(1);
            }
            module.Fields["FK28109"].FieldElements[occurrence][eFieldValueKey.System] = "";
            module.Fields["FK28110"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(2).Trim().Length > 0)
            {
                module.Fields["FK28109"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(2);
                module.Fields["FK28110"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(2);
            }
            module.Fields["FK28111"].FieldElements[occurrence][eFieldValueKey.System] = "";
            module.Fields["FK28112"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(3).Trim().Length > 0)
            {
                module.Fields["FK28111"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(3);
                module.Fields["FK28112"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(3);
            }
            module.Fields["FK28113"].FieldElements[occurrence][eFieldValueKey.System] = "";
            module.Fields["FK28114"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(4).Trim().Length > 0)
            {
                module.Fields["FK28113"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(4);
                module.Fields["FK28114"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(4);
            }
            module.Fields["FK28115"].FieldElements[occurrence][eFieldValueKey.System] = "";
            module.Fields["FK28116"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(5).Trim().Length > 0)
            {
                module.Fields["FK28115"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(5);
                module.Fields["FK28116"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(5);
            }
            module.Fields["FK28117"].FieldElements[occurrence][eFieldValueKey.System] = "";
            module.Fields["FK28118"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(6).Trim().Length > 0)
            {
                module.Fields["FK28117"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(6);
                module.Fields["FK28118"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(6);
            }
            module.Fields["FK28119"].FieldElements[occurrence][eFieldValueKey.System] = "";
            module.Fields["FK28120"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(7).Trim().Length > 0)
            {
                module.Fields["FK28119"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(7);
                module.Fields["FK28120"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(7);
            }
            module.Fields["FK28121"].FieldElements[occurrence][eFieldValueKey.System] = "";
            module.Fields["FK28122"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(8).Trim().Length > 0)
            {
                module.Fields["FK28121"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(8);
                module.Fields["FK28122"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(8);
            }
            module.Fields["FK28123"].FieldElements[occurrence][eFieldValueKey.System] = "";
            module.Fields["FK28124"].FieldElements[occurrence][eFieldValueKey.System] = "";
            if (grouper.GetMIT_Category(9).Trim().Length > 0)
            {
                module.Fields["FK28123"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category(9);
                module.Fields["FK28124"].FieldElements[occurrence][eFieldValueKey.System] = grouper.GetMIT_Category_Count(9);
            }
        }

        /// <summary>
        /// Scans occurrences 1 to MaxOcc for the first value that matches CodeUsed and returns that
        /// occurrence's stored system value untrimmed. It returns "0" when CodeUsed is null, empty
        /// or blank, or when nothing matches.
        /// </summary>
        private string GetSystemCode(IField Field, string CodeUsed, int MaxOcc)
        {
            string NewValue = "0";

            if (!string.IsNullOrEmpty(CodeUsed))
            {
                if (CodeUsed.Trim().Length > 0)
                {
                    for (int intCount = 1; intCount <= MaxOcc; intCount++)
                    {
                        string FieldValue = GetFieldElementValidate(Field, intCount);
                        // The comparison ignores case and trims the field value but not CodeUsed.
                        // For example, CodeUsed "1ab" matches a stored " 1AB " and returns " 1AB
                        // ", while CodeUsed " 1AB" matches nothing.
                        if (FieldValue.Trim().ToUpper() == CodeUsed.ToUpper())
                        {
                            NewValue = Field.FieldElements[intCount][eFieldValueKey.System];
                            break;
                        }
                    }
                }
            }

            return NewValue;
        }

        /// <summary>
        /// Occurrences are 1-based. The method returns "" instead of indexing when the field or its
        /// element list is null, or when the list holds fewer than occurrence elements. For
        /// example, with 3 elements, occurrence 3 reads a value and occurrence 4 returns "".
        /// </summary>
        private string GetFieldElementValidate(IField field, int occurrence)
        {
            if (field == null || field.FieldElements == null || field.FieldElements.Count < occurrence)
            {
                return "";
            }

            return field.FieldElements[occurrence][eFieldValueKey.System];
        }

        /// <summary>
        /// Performs the same checks and returns the same system value as GetFieldElementValidate.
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
        /// Loads saved results one occurrence per row, in row order starting at occurrence 1.
        /// Nothing is loaded when grouping is disabled or no rows come back.
        /// </summary>
        private void FillGrouperCACS(IModule module)
        {
            if (!CheckCACS(module))
            {
                return;
            }

            // Rows come back for the record key and fiscal year. The using block disposes the
            // dataset on every exit, including the early returns.
            using (var dataset = cFetchGrouperCACS_SDS.Execute(module.ModuleDataAccess.RecordKey, module.ModuleElement.RecordElement.FiscalYear))
            {
                // Only the first table is read; a null dataset or an empty first table leaves the
                // groups as they were.
                if (dataset == null || dataset.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                for (int intCount = 0; intCount < dataset.Tables[0].Rows.Count; intCount++)
                {
                    int occurance = intCount + 1;

                    // The group must load occurrence n before its fields can be written at index
                    // n.
                    module.Fields.GetFieldGroup((long)module.Fields["FK28052"].FieldDetail.GroupID).LoadOccurrence(occurance);

                    module.Fields["FK28052"].FieldElements[occurance][eFieldValueKey.System] = occurance.ToString();
                    module.Fields["FK28053"].FieldElements[occurance][eFieldValueKey.System] = module.ModuleElement.RecordElement.FiscalYear.ToString();
                    module.Fields["FK28055"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["CACSCell"].ToString();
                    module.Fields["FK28056"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["CACSDescription"].ToString();
                    module.Fields["FK28057"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MAC"].ToString();
                    // Saved values are copied as text without the four-place formatting GetGrouper
                    // applies, except the batch date, which goes through FormatDateTime.
                    module.Fields["FK28058"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["ACW"].ToString();
                    module.Fields["FK28060"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["ACW_Base"].ToString();
                    module.Fields["FK28061"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["AgeCategory"].ToString();
                    module.Fields["FK28062"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["AnaestheticCategory"].ToString();
                    module.Fields["FK28063"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MITTotalCount"].ToString();
                    module.Fields["FK28054"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["InterventionCode"].ToString();
                    module.Fields["FK28064"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["CACSInterventionStatus"].ToString();
                    module.Fields["FK28065"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["CACSInterventionLocation"].ToString();
                    module.Fields["FK28066"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["CACSInterventionExtent"].ToString();
                    module.Fields["FK28059"].FieldElements[occurance][eFieldValueKey.System] = "0.0";
                    if (module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel] == "ON")
                    {
                        module.Fields["FK28059"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["ACW_HBAM"].ToString();
                    }
                    module.Fields["FK28068"].FieldElements[occurance][eFieldValueKey.System] = cCommonMethods.FormatDateTime(dataset.Tables[0].Rows[intCount]["BatchGroupDate"].ToString());
                }
            }
        }

        /// <summary>
        /// Loads the second result group the same way FillGrouperCACS loads the first, one
        /// occurrence per row starting at 1. It fills FK28102 with the occurrence number, FK28103
        /// with the fiscal year, and the rest from the partition and the ten MIT category and count
        /// columns.
        /// </summary>
        private void FillGrouperCACS_Investigate(IModule module)
        {
            if (!CheckCACS(module))
            {
                return;
            }

            using (var dataset = cFetchGrouperCACS_Investigate_SDS.Execute(module.ModuleDataAccess.RecordKey, module.ModuleElement.RecordElement.FiscalYear))
            {
                if (dataset == null || dataset.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                for (int intCount = 0; intCount < dataset.Tables[0].Rows.Count; intCount++)
                {
                    int occurance = intCount + 1;

                    // The occurrence is loaded into the group that holds FK28102 before its fields
                    // are written.
                    module.Fields.GetFieldGroup((long)module.Fields["FK28102"].FieldDetail.GroupID).LoadOccurrence(occurance);

                    module.Fields["FK28102"].FieldElements[occurance][eFieldValueKey.System] = occurance.ToString();
                    module.Fields["FK28103"].FieldElements[occurance][eFieldValueKey.System] = module.ModuleElement.RecordElement.FiscalYear.ToString();
                    module.Fields["FK28104"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["CACSPartition"].ToString();
                    module.Fields["FK28105"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_01"].ToString();
                    module.Fields["FK28106"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_Count_01"].ToString();
                    module.Fields["FK28107"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_02"].ToString();
                    module.Fields["FK28108"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_Count_02"].ToString();
                    module.Fields["FK28109"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_03"].ToString();
                    module.Fields["FK28110"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_Count_03"].ToString();
                    module.Fields["FK28111"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_04"].ToString();
                    module.Fields["FK28112"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_Count_04"].ToString();
                    module.Fields["FK28113"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_05"].ToString();
                    module.Fields["FK28114"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_Count_05"].ToString();
                    module.Fields["FK28115"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_06"].ToString();
                    module.Fields["FK28116"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_Count_06"].ToString();
                    module.Fields["FK28117"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_07"].ToString();
                    module.Fields["FK28118"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_Count_07"].ToString();
                    module.Fields["FK28119"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_08"].ToString();
                    module.Fields["FK28120"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_Count_08"].ToString();
                    module.Fields["FK28121"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_09"].ToString();
                    module.Fields["FK28122"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_Count_09"].ToString();
                    module.Fields["FK28123"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_10"].ToString();
                    module.Fields["FK28124"].FieldElements[occurance][eFieldValueKey.System] = dataset.Tables[0].Rows[intCount]["MIT_Category_Count_10"].ToString();
                }
            }
        }

        /// <summary>
        /// Each subscriber check and call covers only one event; nothing is raised when no handler
        /// is attached.
        /// </summary>
        private void OnUpdateOptimizeProgressCount(int count)
        {
            if (UpdateOptimizeProgressCount != null)
                UpdateOptimizeProgressCount(count);
        }

        private void OnUpdateOptimizeProgress(int progress)
        {
            if (UpdateOptimizeProgress != null)
                UpdateOptimizeProgress(progress);
        }
        #endregion
    }
}
