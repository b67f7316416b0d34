/*
 * Runs the MHRS grouper calculators for a module and writes their results into the module's fields
 * as system values. It also reports changes and builds save commands for the four SCIPP fields
 * only. Calculate stops for fiscal years before 2013, then runs the outcome scales, CAPS, MHAPS
 * and SCIPP calculators in that order. Each of those steps first repeats the same module-type and
 * permission check, then copies calculator properties into element 1 of fixed FK fields. Commands
 * builds the SCIPP save commands when the check passes, then reinitializes the four SCIPP field
 * elements in every case. The progress events have raise helpers that null-check their
 * subscribers.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Implements IModuleGrouper for MHRS modules; the class is internal and is created only
    /// through its internal constructor, so instances come from inside this assembly.
    /// </summary>
    internal class ModuleGrouperMHRS:IModuleGrouper
    {
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

        internal ModuleGrouperMHRS()
        {
        }
		public event UpdateOptimizeProgressCountEvent UpdateOptimizeProgressCount;
		public event UpdateOptimizeProgressEvent UpdateOptimizeProgress;

		#region public methods

		public void Fill(IModule module)
        {
            FillSCIPP(module);
        }
        public void Calculate(IModule module)
        {
            ExecuteGrouper(module);
        }
		public void OptimizeCalculate(IModule module)
		{

		}
		/// <summary>
		/// Returns true only when the module passes Check and at least one of the four SCIPP fields
		/// (FK303701 to FK303704) reports IsChanged on element 1. Changes to the outcome, CAPS or
		/// MHAPS fields do not count here. A module of another type, or one whose key has no
		/// MHRS_Grouper permission, always yields false.
		/// </summary>
		public bool CheckChange(IModule module)
        {
            if (!Check(module))
            {
                return false;
            }
            if (CheckChangeSCIPP(module))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A new command set is always returned, and it stays empty when Check fails. The SCIPP
        /// fields are reinitialized only after cSaveGrouperSCIPP.Execute has built its commands, so
        /// the save sees the current values first. The reset also runs when Check fails.
        /// </summary>
        public ICommands Commands(IModule module)
        {
            ICommands commands = new cCommands();
            if (Check(module) )
            {
                commands.Import(cSaveGrouperSCIPP.Execute(module));
            }
            SaveResetOriginalValues(module);

            return commands;
        }

        #endregion
        #region private methods
        /// <summary>
        /// Both conditions must hold: the module type must be MHRS, and the profile's MHRS_Grouper
        /// permission must be anything other than NONE. For example, an MHRS module whose key
        /// permission is NONE returns false, and every grouper step is skipped.
        /// </summary>
        private bool Check(IModule module)
        {
            if (module.ModuleElement.ModuleType != eModuleType.MHRS)
            {
                return false;
            }
            if (module.CoreController.CoreControlDetail.Profile.ProfileCDKey.MHRS_Grouper == eCDKeyPermission.NONE)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The fiscal-year gate comes before any calculator runs. A record with FiscalYear 2012
        /// returns with no field written, while 2013 or later runs all four steps. The steps run
        /// outcomes, CAPS, MHAPS, then SCIPP, and each step checks permission again on its own.
        /// </summary>
        private void ExecuteGrouper(IModule module)
        {
            if (module.ModuleElement.RecordElement.FiscalYear < 2013)
            {
                //years before 2013 are not supported
                return;
            }
            GetGrouperOutcomes(module);
            GetGrouperCAPS(module);
            GetGrouperMHAPS(module);
            GetGrouperSCIPP(module);
        }

        #region ver2.0

        private void GetGrouperSCIPP(IModule module)
        {
            if (!Check(module))
            {
                return;
            }
            // A new calculator is built from the module and executed on each call, so no result
            // carries over between Calculate calls.
            cCalcGrouperSCIPP tSCIPP = new cCalcGrouperSCIPP(module);
            tSCIPP.Execute(module);
            // These four keys are the same ones read by CheckChangeSCIPP and reset by
            // SaveResetOriginalValues. A change to the set of SCIPP fields must be made in all
            // three places.
            module.Fields["FK303701"].FieldElements[1][eFieldValueKey.System] = tSCIPP.SCIPP_ID;
            module.Fields["FK303702"].FieldElements[1][eFieldValueKey.System] = tSCIPP.Category;
            module.Fields["FK303703"].FieldElements[1][eFieldValueKey.System] = tSCIPP.Group;
            module.Fields["FK303704"].FieldElements[1][eFieldValueKey.System] = tSCIPP.CMI;
        }

        private void GetGrouperOutcomes(IModule module)
        {
            if (!Check(module))
            {
                return;
            }
            // Execute here takes an extra argument of 0, which the other calculators do not take.
            cCalcGrouperOutcomeScalesMHRS tCalc = new cCalcGrouperOutcomeScalesMHRS(module);
            tCalc.Execute(module, 0);
            // Outcome results are assigned as the calculator returns them, into element index 1
            // under the System key. Only Pain_MH is converted with ToString before it is stored.
            module.Fields["FK303401"].FieldElements[1][eFieldValueKey.System] = tCalc.ABS;
            module.Fields["FK303402"].FieldElements[1][eFieldValueKey.System] = tCalc.CPS;
            module.Fields["FK303403"].FieldElements[1][eFieldValueKey.System] = tCalc.DRS;
            module.Fields["FK303404"].FieldElements[1][eFieldValueKey.System] = tCalc.ADL_S;
            module.Fields["FK303405"].FieldElements[1][eFieldValueKey.System] = tCalc.ADL_H;
            module.Fields["FK303406"].FieldElements[1][eFieldValueKey.System] = tCalc.DSI;
            module.Fields["FK303407"].FieldElements[1][eFieldValueKey.System] = tCalc.RHO;
            module.Fields["FK303408"].FieldElements[1][eFieldValueKey.System] = tCalc.SCI;
            module.Fields["FK303409"].FieldElements[1][eFieldValueKey.System] = tCalc.SOS;
            module.Fields["FK303410"].FieldElements[1][eFieldValueKey.System] = tCalc.PSS_Short;
            module.Fields["FK303411"].FieldElements[1][eFieldValueKey.System] = tCalc.PSS_Long;
            module.Fields["FK303412"].FieldElements[1][eFieldValueKey.System] = tCalc.Pain_MH.ToString();
        }

        private void GetGrouperCAPS(IModule module)
        {
            if (!Check(module))
            {
                return;
            }
            // CAPS results map one to one onto the consecutive keys FK303501 to FK303520, 20
            // fields in all, and are assigned without conversion.
            cCalcGrouperCAPS_MHRS tCalc = new cCalcGrouperCAPS_MHRS(module);
            tCalc.Execute(module);
            module.Fields["FK303501"].FieldElements[1][eFieldValueKey.System] = tCalc.HarmOther;
            module.Fields["FK303502"].FieldElements[1][eFieldValueKey.System] = tCalc.HarmSelf;
            module.Fields["FK303503"].FieldElements[1][eFieldValueKey.System] = tCalc.SelfCare;
            module.Fields["FK303504"].FieldElements[1][eFieldValueKey.System] = tCalc.SocialRelationships;
            module.Fields["FK303505"].FieldElements[1][eFieldValueKey.System] = tCalc.SupportSystemsForDischarge;
            module.Fields["FK303506"].FieldElements[1][eFieldValueKey.System] = tCalc.InterpersonalConflict;
            module.Fields["FK303507"].FieldElements[1][eFieldValueKey.System] = tCalc.TraumaticLifeEvents;
            module.Fields["FK303508"].FieldElements[1][eFieldValueKey.System] = tCalc.CriminalActivity;
            module.Fields["FK303509"].FieldElements[1][eFieldValueKey.System] = tCalc.FinancialIssues;
            module.Fields["FK303510"].FieldElements[1][eFieldValueKey.System] = tCalc.VocationalRehabilitation;
            module.Fields["FK303511"].FieldElements[1][eFieldValueKey.System] = tCalc.Interventions;
            module.Fields["FK303512"].FieldElements[1][eFieldValueKey.System] = tCalc.MedicationManagement;
            module.Fields["FK303513"].FieldElements[1][eFieldValueKey.System] = tCalc.Rehospitalization;
            module.Fields["FK303514"].FieldElements[1][eFieldValueKey.System] = tCalc.TobaccoUse;
            module.Fields["FK303515"].FieldElements[1][eFieldValueKey.System] = tCalc.SubstanceUse;
            module.Fields["FK303516"].FieldElements[1][eFieldValueKey.System] = tCalc.WeightManagement;
            module.Fields["FK303517"].FieldElements[1][eFieldValueKey.System] = tCalc.Excercise;
            module.Fields["FK303518"].FieldElements[1][eFieldValueKey.System] = tCalc.SleepDisturbance;
            module.Fields["FK303519"].FieldElements[1][eFieldValueKey.System] = tCalc.Pain;
            module.Fields["FK303520"].FieldElements[1][eFieldValueKey.System] = tCalc.Falls;
        }

        private void GetGrouperMHAPS(IModule module)
        {
            if (!Check(module))
            {
                return;
            }
            // Every MHAPS result is converted with ToString before it is stored.
            cCalcGrouperMHAPS tCalc = new cCalcGrouperMHAPS(module);
            tCalc.Execute(module);
            // Only odd-numbered keys are written, from FK303601 up to FK303661 in steps of 2,
            // which gives 31 fields. The even-numbered keys between them are not set here.
            module.Fields["FK303601"].FieldElements[1][eFieldValueKey.System] = tCalc.Violence.ToString();
            module.Fields["FK303603"].FieldElements[1][eFieldValueKey.System] = tCalc.SelfHarm.ToString();
            module.Fields["FK303605"].FieldElements[1][eFieldValueKey.System] = tCalc.AbuseByOthers.ToString();
            module.Fields["FK303607"].FieldElements[1][eFieldValueKey.System] = tCalc.CriminalActivity.ToString();
            module.Fields["FK303609"].FieldElements[1][eFieldValueKey.System] = tCalc.SelfCare.ToString();
            module.Fields["FK303611"].FieldElements[1][eFieldValueKey.System] = tCalc.SelfCareB.ToString();
            module.Fields["FK303613"].FieldElements[1][eFieldValueKey.System] = tCalc.SocialFunction.ToString();
            module.Fields["FK303615"].FieldElements[1][eFieldValueKey.System] = tCalc.InterPersonalConflict.ToString();
            module.Fields["FK303617"].FieldElements[1][eFieldValueKey.System] = tCalc.VocationalRehab.ToString();
            module.Fields["FK303619"].FieldElements[1][eFieldValueKey.System] = tCalc.SupportSystems.ToString();
            module.Fields["FK303621"].FieldElements[1][eFieldValueKey.System] = tCalc.SupportSystemsB.ToString();
            module.Fields["FK303623"].FieldElements[1][eFieldValueKey.System] = tCalc.EconomicStatus.ToString();
            module.Fields["FK303625"].FieldElements[1][eFieldValueKey.System] = tCalc.Adherence.ToString();
            module.Fields["FK303627"].FieldElements[1][eFieldValueKey.System] = tCalc.PsychotropicDrugReview.ToString();
            module.Fields["FK303629"].FieldElements[1][eFieldValueKey.System] = tCalc.PhysicalRestraintSeclusion.ToString();
            module.Fields["FK303631"].FieldElements[1][eFieldValueKey.System] = tCalc.AcuteControlMedication.ToString();
            module.Fields["FK303633"].FieldElements[1][eFieldValueKey.System] = tCalc.RevolvingDoor.ToString();
            module.Fields["FK303635"].FieldElements[1][eFieldValueKey.System] = tCalc.DischargeResources.ToString();
            module.Fields["FK303637"].FieldElements[1][eFieldValueKey.System] = tCalc.AddictiveBehaviours.ToString();
            module.Fields["FK303639"].FieldElements[1][eFieldValueKey.System] = tCalc.Nutrition.ToString();
            module.Fields["FK303641"].FieldElements[1][eFieldValueKey.System] = tCalc.Dehydration.ToString();
            module.Fields["FK303643"].FieldElements[1][eFieldValueKey.System] = tCalc.Polydipsia.ToString();
            module.Fields["FK303645"].FieldElements[1][eFieldValueKey.System] = tCalc.SkinFootConditions.ToString();
            module.Fields["FK303647"].FieldElements[1][eFieldValueKey.System] = tCalc.OralHealth.ToString();
            module.Fields["FK303649"].FieldElements[1][eFieldValueKey.System] = tCalc.Pain.ToString();
            module.Fields["FK303651"].FieldElements[1][eFieldValueKey.System] = tCalc.BladderBowel.ToString();
            module.Fields["FK303653"].FieldElements[1][eFieldValueKey.System] = tCalc.BladderBowelB.ToString();
            module.Fields["FK303655"].FieldElements[1][eFieldValueKey.System] = tCalc.Cognition.ToString();
            module.Fields["FK303657"].FieldElements[1][eFieldValueKey.System] = tCalc.CommunicationDisorders.ToString();
            module.Fields["FK303659"].FieldElements[1][eFieldValueKey.System] = tCalc.BehaviourDisturbance.ToString();
            module.Fields["FK303661"].FieldElements[1][eFieldValueKey.System] = tCalc.DecisionalIntegrity.ToString();
        }
        private void FillSCIPP(IModule module)
        {
            if (!Check(module))
            {
                return;
            }
        }
        /// <summary>
        /// Returns at the first changed field, checked in key order 01 to 04. If none of the four
        /// report IsChanged, the result is false.
        /// </summary>
        private bool CheckChangeSCIPP(IModule module)
        {
            if (module.Fields["FK303701"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK303702"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK303703"].FieldElements[1].IsChanged)
            {
                return true;
            }
            if (module.Fields["FK303704"].FieldElements[1].IsChanged)
            {
                return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Calls ReInitialize on element 1 of exactly the SCIPP fields that CheckChangeSCIPP
        /// inspects. The other grouper fields are left as they are.
        /// </summary>
        private void SaveResetOriginalValues(IModule module)
        {
            module.Fields["FK303701"].FieldElements[1].ReInitialize();
            module.Fields["FK303702"].FieldElements[1].ReInitialize();
            module.Fields["FK303703"].FieldElements[1].ReInitialize();
            module.Fields["FK303704"].FieldElements[1].ReInitialize();
        }
		#region events
		/// <summary>
		/// The null check lets the event be raised when no handler is attached, without a
		/// NullReferenceException. The count is passed to subscribers unchanged.
		/// </summary>
		private void OnUpdateOptimizeProgressCount(int count)
		{
			if (UpdateOptimizeProgressCount != null)
			{
				UpdateOptimizeProgressCount(count);
			}
		}
		/// <summary>
		/// Like the count helper, this invokes UpdateOptimizeProgress only when a subscriber
		/// exists, and passes the progress value through as given.
		/// </summary>
		private void OnUpdateOptimizeProgress(int progress)
		{
			if (UpdateOptimizeProgress != null)
			{
				UpdateOptimizeProgress(progress);
			}
		}
		#endregion events
		#endregion
	}

}
