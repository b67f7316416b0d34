/*
 * Passes a module's functional item fields to a cModuleGrouperFIM calculator and writes its
 * results back. Calculate builds the grouper from the fiscal year, length of stay, age, eighteen
 * item fields and the client group field. For the admit module, admission scores come from the
 * same fields; for others, they come from a row fetched by link key. The grouper then runs, and
 * eight results go into FK108003 to FK108010. CheckChange and the save commands depend on the
 * module's VALREFEN_Grouper permission. Commands then re-initializes all eight output fields
 * whether or not anything was saved.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.ModuleManagement
{
    internal class cModuleGrouperVALREFEN : IModuleGrouper
    {

        #region Constructor

        internal cModuleGrouperVALREFEN()
        {
        }

        #endregion

        #region Events

        public event UpdateOptimizeProgressCountEvent UpdateOptimizeProgressCount;
        public event UpdateOptimizeProgressEvent UpdateOptimizeProgress;

        #endregion

        #region IModuleGrouper Members

        public void Fill(IModule module)
        {
            FillFIM(module);
            FillRPG(module);
        }

        /// <summary>
        /// One grouping pass over the module's current field values, written straight back into the
        /// output fields.
        /// </summary>
        public void Calculate(IModule module)
        {
            ExecuteGrouper(module, 1);
        }

        public void OptimizeCalculate(IModule module)
        {
        }

        /// <summary>
        /// Returns false whenever the VALREFEN_Grouper permission is NONE, whatever was edited.
        /// Otherwise it returns true if FK108004 or any of FK108005 to FK108010 changed. FK108003
        /// is not checked.
        /// </summary>
        public bool CheckChange(IModule module)
        {

            if (!CheckFIM(module))
            {
                return false;
            }

            if (CheckChangeFIM(module))
            {
                return true;
            }

            if (CheckChangeRPG(module))
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// FIM and RPG results are saved only with grouper permission. The output fields are
        /// re-initialized in every case, after the save commands have been built from their current
        /// values.
        /// </summary>
        public ICommands Commands(IModule module)
        {

            ICommands commands = new cCommands();

            if (CheckFIM(module))
            {
                commands.Import(cSaveGrouperFIM.Execute(module));
                commands.Import(cSaveGrouperRPG.Execute(module));
            }

            SaveResetOriginalValues(module);

            return commands;

        }

        #endregion

        #region Private Methods

        private bool CheckFIM(IModule module)
        {

            // NONE is the only permission level that blocks grouping; any other level allows it.
            if (module.CoreController.CoreControlDetail.Profile.ProfileCDKey.VALREFEN_Grouper == eCDKeyPermission.NONE)
            {
                return false;
            }

            return true;

        }


        private void ExecuteGrouper(IModule module, int occurrence)
        {

            // Records with a fiscal year before 2013 are not grouped, and their output fields stay
            // as they were. For example, 2012 returns here while 2013 goes on to calculate.
            if (module.ModuleElement.RecordElement.FiscalYear < 2013)
            {
                return;
            }


            // An exception while building, calculating or copying results is caught and discarded.
            // Output fields already written by GetGrouper before the failure keep their new
            // values; the rest keep their old ones.
            try
            {

                cModuleGrouperFIM grouper = SetGrouper(module);

                //First group
                grouper.Calculate();

                GetGrouper(module, grouper);
            }
            catch
            {
               //do nothing
            }
        }


        private cModuleGrouperFIM SetGrouper(IModule module)
        {

            cModuleGrouperFIM grouper = new cModuleGrouperFIM();

            // The fiscal year sets which year's grouping the calculator uses, and it is later
            // copied to FK108003.
            grouper.GrouperYear = module.ModuleElement.RecordElement.FiscalYear;
            grouper.LengthStay = cCommonMethods.ParseInteger(module.ModuleElement.RecordElement[eRecordSettingKey.losDays]);
            grouper.AgeYears = cCommonMethods.ParseInteger(module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]);


            // The eighteen item fields become the record-side scores as raw strings; the admission
            // side is filled below in the same item order.
            grouper.Eating_Record = module.Fields["FK101811"].FieldElements[1][eFieldValueKey.System];
            grouper.Grooming_Record = module.Fields["FK101812"].FieldElements[1][eFieldValueKey.System];
            grouper.Bathing_Record = module.Fields["FK101813"].FieldElements[1][eFieldValueKey.System];
            grouper.DressUp_Record = module.Fields["FK101814"].FieldElements[1][eFieldValueKey.System];
            grouper.DressLow_Record = module.Fields["FK101815"].FieldElements[1][eFieldValueKey.System];
            grouper.Toileting_Record = module.Fields["FK101816"].FieldElements[1][eFieldValueKey.System];
            grouper.Bladder_Record = module.Fields["FK101821"].FieldElements[1][eFieldValueKey.System];
            grouper.Bowel_Record = module.Fields["FK101822"].FieldElements[1][eFieldValueKey.System];
            grouper.BedTrans_Record = module.Fields["FK101826"].FieldElements[1][eFieldValueKey.System];
            grouper.ToiletTrans_Record = module.Fields["FK101827"].FieldElements[1][eFieldValueKey.System];
            grouper.ShowerTrans_Record = module.Fields["FK101828"].FieldElements[1][eFieldValueKey.System];
            grouper.Walk_Record = module.Fields["FK101831"].FieldElements[1][eFieldValueKey.System];
            grouper.Stairs_Record = module.Fields["FK101833"].FieldElements[1][eFieldValueKey.System];
            grouper.Comprehension_Record = module.Fields["FK101836"].FieldElements[1][eFieldValueKey.System];
            grouper.Expression_Record = module.Fields["FK101838"].FieldElements[1][eFieldValueKey.System];
            grouper.SocialInteract_Record = module.Fields["FK101841"].FieldElements[1][eFieldValueKey.System];
            grouper.ProblemSolve_Record = module.Fields["FK101842"].FieldElements[1][eFieldValueKey.System];
            grouper.Memory_Record = module.Fields["FK101843"].FieldElements[1][eFieldValueKey.System];
            grouper.RehabClientGroup = module.Fields["FK101402"].FieldElements[1][eFieldValueKey.System];


            // For the admit module, the current record is itself the admission, so its own fields
            // also supply the admission scores.
            if (module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Admit)
            {

                grouper.Eating_Admit = module.Fields["FK101811"].FieldElements[1][eFieldValueKey.System];
                grouper.Grooming_Admit = module.Fields["FK101812"].FieldElements[1][eFieldValueKey.System];
                grouper.Bathing_Admit = module.Fields["FK101813"].FieldElements[1][eFieldValueKey.System];
                grouper.DressUp_Admit = module.Fields["FK101814"].FieldElements[1][eFieldValueKey.System];
                grouper.DressLow_Admit = module.Fields["FK101815"].FieldElements[1][eFieldValueKey.System];
                grouper.Toileting_Admit = module.Fields["FK101816"].FieldElements[1][eFieldValueKey.System];
                grouper.Bladder_Admit = module.Fields["FK101821"].FieldElements[1][eFieldValueKey.System];
                grouper.Bowel_Admit = module.Fields["FK101822"].FieldElements[1][eFieldValueKey.System];
                grouper.BedTrans_Admit = module.Fields["FK101826"].FieldElements[1][eFieldValueKey.System];
                grouper.ToiletTrans_Admit = module.Fields["FK101827"].FieldElements[1][eFieldValueKey.System];
                grouper.ShowerTrans_Admit = module.Fields["FK101828"].FieldElements[1][eFieldValueKey.System];
                grouper.Walk_Admit = module.Fields["FK101831"].FieldElements[1][eFieldValueKey.System];
                grouper.Stairs_Admit = module.Fields["FK101833"].FieldElements[1][eFieldValueKey.System];
                grouper.Comprehension_Admit = module.Fields["FK101836"].FieldElements[1][eFieldValueKey.System];
                grouper.Expression_Admit = module.Fields["FK101838"].FieldElements[1][eFieldValueKey.System];
                grouper.SocialInteract_Admit = module.Fields["FK101841"].FieldElements[1][eFieldValueKey.System];
                grouper.ProblemSolve_Admit = module.Fields["FK101842"].FieldElements[1][eFieldValueKey.System];
                grouper.Memory_Admit = module.Fields["FK101843"].FieldElements[1][eFieldValueKey.System];


            }
            else
            {
                // For any other module, admission scores are read from the record found by link
                // key. Columns 1 to 18 map in order to the eighteen items, and column 0 is not
                // used. Each value is passed through ParseInteger and back to a string.
                DataSet ds = cFetchGrouperFIM.Execute(module.ModuleDataAccess.LinkKey);
                using (ds)
                {
                    // The dataset must contain at least one table. With a null dataset or no rows,
                    // the admission values stay at the grouper's defaults.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        grouper.Eating_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][1].ToString()).ToString();
                        grouper.Grooming_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][2].ToString()).ToString();
                        grouper.Bathing_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][3].ToString()).ToString();
                        grouper.DressUp_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][4].ToString()).ToString();
                        grouper.DressLow_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][5].ToString()).ToString();
                        grouper.Toileting_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][6].ToString()).ToString();
                        grouper.Bladder_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][7].ToString()).ToString();
                        grouper.Bowel_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][8].ToString()).ToString();
                        grouper.BedTrans_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][9].ToString()).ToString();
                        grouper.ToiletTrans_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][10].ToString()).ToString();
                        grouper.ShowerTrans_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][11].ToString()).ToString();
                        grouper.Walk_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][12].ToString()).ToString();
                        grouper.Stairs_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][13].ToString()).ToString();
                        grouper.Comprehension_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][14].ToString()).ToString();
                        grouper.Expression_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][15].ToString()).ToString();
                        grouper.SocialInteract_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][16].ToString()).ToString();
                        grouper.ProblemSolve_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][17].ToString()).ToString();
                        grouper.Memory_Admit = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][18].ToString()).ToString();
                    }
                }
            }

            return grouper;

        }


        private void GetGrouper(IModule module, cModuleGrouperFIM grouper)
        {

            // Copies eight results into fixed fields. FK108010 receives the length of stay that
            // was fed in, not a computed value.
            module.Fields["FK108003"].FieldElements[1][eFieldValueKey.System] = grouper.GrouperYear.ToString();
            module.Fields["FK108004"].FieldElements[1][eFieldValueKey.System] = grouper.FIM_Score.ToString();
            module.Fields["FK108005"].FieldElements[1][eFieldValueKey.System] = grouper.FIM_Motor.ToString();
            module.Fields["FK108006"].FieldElements[1][eFieldValueKey.System] = grouper.FIM_Cognitive.ToString();
            module.Fields["FK108007"].FieldElements[1][eFieldValueKey.System] = grouper.RehabGroup.ToString();
            module.Fields["FK108008"].FieldElements[1][eFieldValueKey.System] = grouper.RehabPatientGroup.ToString();
            module.Fields["FK108009"].FieldElements[1][eFieldValueKey.System] = grouper.Weight.ToString();
            module.Fields["FK108010"].FieldElements[1][eFieldValueKey.System] = grouper.LengthStay.ToString();

        }


        private void FillFIM(IModule module)
        {

            CheckFIM(module);

        }

        private void FillRPG(IModule module)
        {

            CheckFIM(module);

        }

        private bool CheckChangeFIM(IModule module)
        {

            // A change to FK108004 alone counts as a FIM change.
            if (module.Fields["FK108004"].FieldElements[1].IsChanged)
            {
                return true;
            }


            return false;
        }


        private bool CheckChangeRPG(IModule module)
        {

            // The remaining result fields, FK108005 to FK108010, count as RPG changes; the first
            // changed one found ends the check.
            if (module.Fields["FK108005"].FieldElements[1].IsChanged)
            {
                return true;

            }

            if (module.Fields["FK108006"].FieldElements[1].IsChanged)
            {
                return true;

            }

            if (module.Fields["FK108007"].FieldElements[1].IsChanged)
            {
                return true;

            }

            if (module.Fields["FK108008"].FieldElements[1].IsChanged)
            {
                return true;

            }

            if (module.Fields["FK108009"].FieldElements[1].IsChanged)
            {
                return true;

            }

            if (module.Fields["FK108010"].FieldElements[1].IsChanged)
            {
                return true;

            }

            return false;

        }

        private void SaveResetOriginalValues(IModule module)
        {

            // Covers all eight output fields, including FK108003, which the change checks never
            // inspect.
            module.Fields["FK108003"].FieldElements[1].ReInitialize();
            module.Fields["FK108004"].FieldElements[1].ReInitialize();
            module.Fields["FK108005"].FieldElements[1].ReInitialize();
            module.Fields["FK108006"].FieldElements[1].ReInitialize();
            module.Fields["FK108007"].FieldElements[1].ReInitialize();
            module.Fields["FK108008"].FieldElements[1].ReInitialize();
            module.Fields["FK108009"].FieldElements[1].ReInitialize();
            module.Fields["FK108010"].FieldElements[1].ReInitialize();

        }


        private void OnUpdateOptimizeProgressCount(int count)
        {
            // The event is raised only when a handler is attached; a null delegate means there are
            // no subscribers.
            if (UpdateOptimizeProgressCount != null)
            {
                UpdateOptimizeProgressCount.Invoke(count);
            }
        }


        private void OnUpdateOptimizeProgress(int progress)
        {
            // Same pattern as the count event: raised only when a handler is attached.
            if (UpdateOptimizeProgress != null)
            {
                UpdateOptimizeProgress.Invoke(progress);
            }
        }

        #endregion
    }
}
