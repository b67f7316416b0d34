/*
 * Connects IRRS assessment modules to three grouper calculators. It writes outcome scale scores,
 * CAP results and RUG classification results into fixed field slots, and turns those results into
 * save commands. Calculate runs the outcome, CAP and RUG calculators in that order, and each one
 * writes into the System value of element 1 of its fields. CheckChange reports whether any of
 * those same fields changed, and Commands builds save commands and then reinitializes every result
 * field. The field keys are repeated in the writers, the change checks and the reset, so adding or
 * removing a result field means editing each list.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds one RUG entry: a numeric ID plus a string code, description and CMI.
    /// </summary>
    public class cIRRS_RUG_Values
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create instances, while
        /// the property setters stay public. The three strings start as empty rather than null, so
        /// readers can compare or concatenate them without null checks.
        /// </summary>
        internal cIRRS_RUG_Values(int rugID)
        {
            RUG_ID = rugID;
            RUG = "";
            CMI = "";
            Desc = "";
        }

        public Int32 RUG_ID { get; set; }
        public string RUG { get; set; }
        public string Desc { get; set; }
        public string CMI { get; set; }
    }

    /// <summary>
    /// Implements IModuleGrouper for IRRS modules. It keeps no per-module state, so each method
    /// works only through the module passed to it, and one instance can serve many modules in turn.
    /// </summary>
    internal class ModuleGrouperIRRS : IModuleGrouper
    {
        #region Constants
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();
        #endregion

        #region Constructors
        internal ModuleGrouperIRRS()
        {
        }
        #endregion

        #region Events
        public event UpdateOptimizeProgressCountEvent UpdateOptimizeProgressCount;
        public event UpdateOptimizeProgressEvent UpdateOptimizeProgress;
        #endregion

        #region Interface Implementation
        /// <summary>
        /// Uses the same three-way guard as Calculate: the module type must be IRRS and the module
        /// ID must not be CurrentIRRS_0R or CurrentIRRS_06. A module skipped here is therefore
        /// skipped by every other entry point as well.
        /// </summary>
        public void Fill(IModule module)
        {
            if (module.ModuleElement.ModuleType != eModuleType.IRRS 
                || module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_0R
                || module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06)
                return;

            FillGrouperRUG(module);
        }

        /// <summary>
        /// This guard is repeated inside Check, and each calculator step calls Check again.
        /// Removing this early return alone therefore does not let excluded modules reach the
        /// calculators.
        /// </summary>
        public void Calculate(IModule module)
        {
            if (module.ModuleElement.ModuleType != eModuleType.IRRS
                || module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_0R
                || module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06)
                return;

            // ExecuteGrouper adds a fiscal-year limit on top of the module guard before any
            // calculator runs.
            ExecuteGrouper(module);
        }

        public void OptimizeCalculate(IModule module)
        {
        }

        /// <summary>
        /// Reports whether any grouper result field has changed. The groups are searched in the
        /// order outcome scales, CAPs, RUG, and the first changed field ends the search. The answer
        /// does not depend on that order, because each check only reads IsChanged.
        /// </summary>
        public bool CheckChange(IModule module)
        {
            if (module.ModuleElement.ModuleType != eModuleType.IRRS
                || module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_0R
                || module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06)
                return false;

            // When Check fails, changed result fields are hidden. For example, if the profile's
            // MDS_Grouper permission equals FULL, this returns false whatever the field state is.
            if (Check(module) == false)
                return false;

            if (CheckChangeOutcomeScales(module) == true)
                return true;

            if (CheckChangeCAPs(module) == true)
                return true;

            if (CheckChangeRUG(module) == true)
                return true;

            return false;
        }

        /// <summary>
        /// Returns null, not an empty set, for modules outside the guard, so callers must handle
        /// null. For every other module it returns a cCommands, which is empty when Check fails.
        /// </summary>
        public ICommands Commands(IModule module)
        {
            if (module.ModuleElement.ModuleType != eModuleType.IRRS
                || module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_0R
                || module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06)
                return null;

            cCommands commands = new cCommands();

            if (Check(module))
            {
                // Save commands are imported in the order RUG, outcome scales, CAPs, which differs
                // from the calculation order of outcomes, CAPs, RUG. The three builders are called
                // before the field reset below. That reset runs whether or not this block runs, so
                // a failed Check still reinitializes every result field.
                commands.Import(cSaveGrouperIRRS_RUG.Execute(module));
                commands.Import(cSaveGrouperIRRS_OutcomeScale.Execute(module));
                commands.Import(cSaveGrouperIRRS_CAPs.Execute(module));
            }

            //Reset Fields to origianl Values
            SaveResetOriginalValues(module);

            // The returned set already reflects the builders' calls made before the reset, and the
            // fields themselves have been reinitialized by the time the caller receives it.
            return commands;
        }

        #region Helper Methods
        /// <summary>
        /// Repeats the public guard so each private step stays gated if it is called on its own.
        /// For an IRRS module with ID CurrentIRRS_06 it returns false before the profile chain is
        /// read at all. Only modules that pass the type and ID tests dereference CoreController,
        /// CoreControlDetail, Profile and ProfileCDKey.
        /// </summary>
        private bool Check(IModule module)
        {
            if (module.ModuleElement.ModuleType != eModuleType.IRRS
                || module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_0R
                || module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06)
                return false;

            // This is the gate for every grouper step in this class. It returns true only when the
            // record is an MDS30 module, is not one of the two excluded swing-bed modules, and the
            // profile's MDS_Grouper permission is anything other than eCDKeyPermission.FULL.
            return (module.CoreController.CoreControlDetail.Profile.ProfileCDKey.MDS_Grouper != eCDKeyPermission.FULL);
        }

        /// <summary>
        /// Runs the calculators in a fixed order: outcome scales, then CAPs, then RUG. Each step
        /// calls Check again, so the profile permission is read three times per run. Because each
        /// step checks the gate itself, a reordering here cannot let any of them run ungated.
        /// </summary>
        private void ExecuteGrouper(IModule module)
        {
            // FiscalYear is cast to int and compared numerically. A 2024 record returns here and
            // keeps whatever result values its fields already held, while a record for 2025 or
            // later runs all three steps.
            if ((int)module.ModuleElement.RecordElement.FiscalYear < 2025)
                return;

            GetGrouperOutcomes(module);
            GetGrouperCAPS(module);
            GetGrouperRUG(module);
        }

        /// <summary>
        /// Builds the outcome scale calculator from the module and executes it against the same
        /// module. It then copies thirteen results into the contiguous keys FK703652 through
        /// FK703664.
        /// </summary>
        private void GetGrouperOutcomes(IModule module)
        {
            if (!Check(module))
                return;
            
            var ResultsOutcomes = new cCalcGrouperIRRS_OutcomeScales(module);
            ResultsOutcomes.Execute(module);

            // Each result goes into the System value of element 1. These values are assigned as
            // the calculator exposes them, with no ToString, unlike most CAP and RUG results. The
            // key order matches CheckChangeOutcomeScales and the reset list.
            module.Fields["FK703652"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.ADL_Long;
            module.Fields["FK703653"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.ADL_Short;
            module.Fields["FK703654"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.ADL_Self;
            module.Fields["FK703655"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.ABS;
            module.Fields["FK703656"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.CHESS;
            module.Fields["FK703657"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.CPS;
            module.Fields["FK703658"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.COMM;
            module.Fields["FK703659"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.DbSI;
            module.Fields["FK703660"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.DRS;
            module.Fields["FK703661"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.FRS;
            module.Fields["FK703662"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.Pain;
            module.Fields["FK703663"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.PURS;
            module.Fields["FK703664"].FieldElements[1][eFieldValueKey.System] = ResultsOutcomes.RISE;
        }
        /// <summary>
        /// Builds and executes the CAP calculator, then stores twenty-two results under
        /// non-contiguous keys from FK703702 to FK703784.
        /// </summary>
        private void GetGrouperCAPS(IModule module)
        {
            if (!Check(module))
                return;

            var ResultsCAPS = new cCalcGrouperIRRS_CAPS(module);
            ResultsCAPS.Execute(module);

            // Every CAP result is converted with ToString before it is stored, so each field holds
            // the text form of whatever type the calculator exposes. The same twenty-two keys
            // appear in CheckChangeCAPs and SaveResetOriginalValues.
            module.Fields["FK703702"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.PhysicalActivitiesPromotion.ToString();
            module.Fields["FK703706"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.ActivitiesDailyLiving.ToString();
            module.Fields["FK703712"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.PhysicalRestraints.ToString();
            module.Fields["FK703722"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.CognitiveLoss.ToString();
            module.Fields["FK703724"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.Delirium.ToString();
            module.Fields["FK703726"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.Communication.ToString();
            module.Fields["FK703728"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.Mood.ToString();
            module.Fields["FK703730"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.Behaviour.ToString();
            module.Fields["FK703742"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.Activities.ToString();
            module.Fields["FK703746"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.SocialRelationship.ToString();
            module.Fields["FK703762"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.Falls.ToString();
            module.Fields["FK703764"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.Pain.ToString();
            module.Fields["FK703766"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.PressureUlcer.ToString();
            module.Fields["FK703768"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.CardioRespiratoryConditions.ToString();
            module.Fields["FK703770"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.Undernutrition.ToString();
            module.Fields["FK703772"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.Dehydration.ToString();
            module.Fields["FK703774"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.FeedingTube.ToString();
            module.Fields["FK703776"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.Prevention.ToString();
            module.Fields["FK703778"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.AppropriateMedications.ToString();
            module.Fields["FK703780"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.TobaccoAlcoholUse.ToString();
            module.Fields["FK703782"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.UrinaryIncontinence.ToString();
            module.Fields["FK703784"].FieldElements[1][eFieldValueKey.System] = ResultsCAPS.BowelConditions.ToString();
        }
        /// <summary>
        /// Builds and executes the RUG calculator and writes twenty-three fields. These are ADL at
        /// FK703802, two numbered RUG result sets of four fields each, and a CMI and RUG pair for
        /// each of seven categories.
        /// </summary>
        private void GetGrouperRUG(IModule module)
        {
            if (!Check(module))
                return;

            var Results = new cCalcGrouperIRRS_RUGS(module);
            Results.Execute(module);

            // ADL and the two RUG IDs are converted with ToString. The CMI, code, description and
            // category values are assigned directly.
            module.Fields["FK703802"].FieldElements[1][eFieldValueKey.System] = Results.ADL.ToString();

            // Set 1 fills FK703803 to FK703806 in the order CMI, ID, code, description.
            module.Fields["FK703803"].FieldElements[1][eFieldValueKey.System] = Results.CMI_1;
            module.Fields["FK703804"].FieldElements[1][eFieldValueKey.System] = Results.RUG_ID_1.ToString();
            module.Fields["FK703805"].FieldElements[1][eFieldValueKey.System] = Results.RUG_1;
            module.Fields["FK703806"].FieldElements[1][eFieldValueKey.System] = Results.RUG_Desc1;

            // Set 2 uses the same four-field order, shifted up by four keys to FK703807 through
            // FK703810.
            module.Fields["FK703807"].FieldElements[1][eFieldValueKey.System] = Results.CMI_2;
            module.Fields["FK703808"].FieldElements[1][eFieldValueKey.System] = Results.RUG_ID_2.ToString();
            module.Fields["FK703809"].FieldElements[1][eFieldValueKey.System] = Results.RUG_2;
            module.Fields["FK703810"].FieldElements[1][eFieldValueKey.System] = Results.RUG_Desc2;

            // Each category takes two adjacent keys, CMI on the odd key and RUG on the even one.
            // For example, Special Rehabilitation uses FK703821 and FK703822, and Reduced Physical
            // Function ends the run at FK703833 and FK703834.
            module.Fields["FK703821"].FieldElements[1][eFieldValueKey.System] = Results.SpecialRehabilitationCMI;
            module.Fields["FK703822"].FieldElements[1][eFieldValueKey.System] = Results.SpecialRehabilitationRUG;
            module.Fields["FK703823"].FieldElements[1][eFieldValueKey.System] = Results.ExtensiveServicesCMI;
            module.Fields["FK703824"].FieldElements[1][eFieldValueKey.System] = Results.ExtensiveServicesRUG;
            module.Fields["FK703825"].FieldElements[1][eFieldValueKey.System] = Results.SpecialCareCMI;
            module.Fields["FK703826"].FieldElements[1][eFieldValueKey.System] = Results.SpecialCareRUG;
            module.Fields["FK703827"].FieldElements[1][eFieldValueKey.System] = Results.ClinicallyComplexCMI;
            module.Fields["FK703828"].FieldElements[1][eFieldValueKey.System] = Results.ClinicallyComplexRUG;
            module.Fields["FK703829"].FieldElements[1][eFieldValueKey.System] = Results.BehaviorProblemsCMI;
            module.Fields["FK703830"].FieldElements[1][eFieldValueKey.System] = Results.BehaviorProblemsRUG;
            module.Fields["FK703831"].FieldElements[1][eFieldValueKey.System] = Results.ImpairedCognitionCMI;
            module.Fields["FK703832"].FieldElements[1][eFieldValueKey.System] = Results.ImpairedCognitionRUG;
            module.Fields["FK703833"].FieldElements[1][eFieldValueKey.System] = Results.ReducedPhysicalFunctionCMI;
            module.Fields["FK703834"].FieldElements[1][eFieldValueKey.System] = Results.ReducedPhysicalFunctionRUG;
        }
        private void FillGrouperRUG(IModule module)
        {
            Check(module);
        }

        /// <summary>
        /// Returns true on the first changed element among the thirteen keys GetGrouperOutcomes
        /// writes. Only element 1 is checked, matching the element the calculators write to.
        /// </summary>
        private bool CheckChangeOutcomeScales(IModule module)
        {
            if (module.Fields["FK703652"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703653"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703654"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703655"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703656"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703657"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703658"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703659"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703660"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703661"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703662"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703663"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703664"].FieldElements[1].IsChanged == true)
                return true;
            return false;
        }
        /// <summary>
        /// Follows the same pattern for the twenty-two CAP keys written by GetGrouperCAPS. A key
        /// added to the writer but not here would never make CheckChange report a change for that
        /// CAP.
        /// </summary>
        private bool CheckChangeCAPs(IModule module)
        {
            if (module.Fields["FK703702"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703706"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703712"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703722"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703724"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703726"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703728"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703730"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703742"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703746"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703762"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703764"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703766"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703768"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703770"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703772"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703774"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703776"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703778"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703780"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703782"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703784"].FieldElements[1].IsChanged == true)
                return true;

            return false;
        }
        /// <summary>
        /// Checks the twenty-three RUG keys in the same grouping GetGrouperRUG uses: ADL, set 1,
        /// set 2, then the seven category pairs.
        /// </summary>
        private bool CheckChangeRUG(IModule module)
        {
            if (module.Fields["FK703802"].FieldElements[1].IsChanged == true)
                return true;

            // Set 1 keys, FK703803 to FK703806.
            if (module.Fields["FK703803"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703804"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703805"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703806"].FieldElements[1].IsChanged == true)
                return true;

            // Set 2 keys, FK703807 to FK703810.
            if (module.Fields["FK703807"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703808"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703809"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703810"].FieldElements[1].IsChanged == true)
                return true;

            // Category pairs from FK703821 to FK703834, CMI then RUG for each category.
            if (module.Fields["FK703821"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703822"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703823"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703824"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703825"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703826"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703827"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703828"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703829"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703830"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703831"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703832"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703833"].FieldElements[1].IsChanged == true)
                return true;
            if (module.Fields["FK703834"].FieldElements[1].IsChanged == true)
                return true;

            return false;
        }

        /// <summary>
        /// Calls ReInitialize on element 1 of every result field: twenty-three RUG keys, thirteen
        /// outcome scale keys and twenty-two CAP keys, fifty-eight in all. This is exactly the set
        /// that the three change checks read. Commands calls it after the save commands are built,
        /// whether or not Check passed.
        /// </summary>
        private void SaveResetOriginalValues(IModule module)
        {
            //RUG Values
            module.Fields["FK703802"].FieldElements[1].ReInitialize();

            // RUG set 1, then set 2 below, followed by the category pairs, in the same order as
            // GetGrouperRUG.
            module.Fields["FK703803"].FieldElements[1].ReInitialize();
            module.Fields["FK703804"].FieldElements[1].ReInitialize();
            module.Fields["FK703805"].FieldElements[1].ReInitialize();
            module.Fields["FK703806"].FieldElements[1].ReInitialize();

            module.Fields["FK703807"].FieldElements[1].ReInitialize();
            module.Fields["FK703808"].FieldElements[1].ReInitialize();
            module.Fields["FK703809"].FieldElements[1].ReInitialize();
            module.Fields["FK703810"].FieldElements[1].ReInitialize();

            module.Fields["FK703821"].FieldElements[1].ReInitialize();
            module.Fields["FK703822"].FieldElements[1].ReInitialize();
            module.Fields["FK703823"].FieldElements[1].ReInitialize();
            module.Fields["FK703824"].FieldElements[1].ReInitialize();
            module.Fields["FK703825"].FieldElements[1].ReInitialize();
            module.Fields["FK703826"].FieldElements[1].ReInitialize();
            module.Fields["FK703827"].FieldElements[1].ReInitialize();
            module.Fields["FK703828"].FieldElements[1].ReInitialize();
            module.Fields["FK703829"].FieldElements[1].ReInitialize();
            module.Fields["FK703830"].FieldElements[1].ReInitialize();
            module.Fields["FK703831"].FieldElements[1].ReInitialize();
            module.Fields["FK703832"].FieldElements[1].ReInitialize();
            module.Fields["FK703833"].FieldElements[1].ReInitialize();
            module.Fields["FK703834"].FieldElements[1].ReInitialize();

            //OutcomeScales
            module.Fields["FK703652"].FieldElements[1].ReInitialize();
            // The remaining outcome scale keys run contiguously to FK703664, matching
            // GetGrouperOutcomes.
            module.Fields["FK703653"].FieldElements[1].ReInitialize();
            module.Fields["FK703654"].FieldElements[1].ReInitialize();
            module.Fields["FK703655"].FieldElements[1].ReInitialize();
            module.Fields["FK703656"].FieldElements[1].ReInitialize();
            module.Fields["FK703657"].FieldElements[1].ReInitialize();
            module.Fields["FK703658"].FieldElements[1].ReInitialize();
            module.Fields["FK703659"].FieldElements[1].ReInitialize();
            module.Fields["FK703660"].FieldElements[1].ReInitialize();
            module.Fields["FK703661"].FieldElements[1].ReInitialize();
            module.Fields["FK703662"].FieldElements[1].ReInitialize();
            module.Fields["FK703663"].FieldElements[1].ReInitialize();
            module.Fields["FK703664"].FieldElements[1].ReInitialize();

            //CAPs
            module.Fields["FK703702"].FieldElements[1].ReInitialize();
            // The remaining CAP keys follow the non-contiguous sequence used by GetGrouperCAPS and
            // CheckChangeCAPs, ending at FK703784.
            module.Fields["FK703706"].FieldElements[1].ReInitialize();
            module.Fields["FK703712"].FieldElements[1].ReInitialize();
            module.Fields["FK703722"].FieldElements[1].ReInitialize();
            module.Fields["FK703724"].FieldElements[1].ReInitialize();
            module.Fields["FK703726"].FieldElements[1].ReInitialize();
            module.Fields["FK703728"].FieldElements[1].ReInitialize();
            module.Fields["FK703730"].FieldElements[1].ReInitialize();
            module.Fields["FK703742"].FieldElements[1].ReInitialize();
            module.Fields["FK703746"].FieldElements[1].ReInitialize();
            module.Fields["FK703762"].FieldElements[1].ReInitialize();
            module.Fields["FK703764"].FieldElements[1].ReInitialize();
            module.Fields["FK703766"].FieldElements[1].ReInitialize();
            module.Fields["FK703768"].FieldElements[1].ReInitialize();
            module.Fields["FK703770"].FieldElements[1].ReInitialize();
            module.Fields["FK703772"].FieldElements[1].ReInitialize();
            module.Fields["FK703774"].FieldElements[1].ReInitialize();
            module.Fields["FK703776"].FieldElements[1].ReInitialize();
            module.Fields["FK703778"].FieldElements[1].ReInitialize();
            module.Fields["FK703780"].FieldElements[1].ReInitialize();
            module.Fields["FK703782"].FieldElements[1].ReInitialize();
            module.Fields["FK703784"].FieldElements[1].ReInitialize();
        }
        #endregion
        #endregion

        #region Event Methods
        /// <summary>
        /// The null check stops raising the count event with no subscribers from throwing a
        /// NullReferenceException.
        /// </summary>
        private void OnUpdateOptimizeProgressCount(int count)
        {
            if (UpdateOptimizeProgressCount != null)
                UpdateOptimizeProgressCount(count);
        }
        /// <summary>
        /// Uses the same null-checked pattern for the progress event, passing the progress value
        /// straight to each subscriber.
        /// </summary>
        private void OnUpdateOptimizeProgress(int progress)
        {
            if (UpdateOptimizeProgress != null)
                UpdateOptimizeProgress(progress);
        }
        #endregion
    }
}
