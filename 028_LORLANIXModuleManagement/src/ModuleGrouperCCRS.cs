/*
 * Computes grouping results for CCRS assessment modules and stores them in the module's own
 * fields. Calculate runs five calculators in a fixed order: two RUG groupers, then outcome scales,
 * CAPs and RAPs. Each calculator's properties are copied into the System value of element 1 of its
 * own block of field keys. CheckChange reads the change flags of those same blocks, and Commands
 * collects save commands from five matching save routines and then reinitializes every element in
 * the blocks. Check decides whether a module is handled at all, but the reset at the end of
 * Commands runs whether or not it passes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement; 

/// <summary>
/// Grouper for CCRS modules. It keeps no per-module data: every input is read from, and every
/// result written to, the module passed into each call, so the same instance can be reused across
/// modules.
/// </summary>
internal class ModuleGrouperCCRS : IModuleGrouper {
	/// <summary>
	/// One static logger for the class, obtained once from the logging utility when the type is
	/// first used.
	/// </summary>
	private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

	/// <summary>
	/// Internal, so instances can only be created inside this assembly.
	/// </summary>
	internal ModuleGrouperCCRS() {
	}

	#region IModuleGrouper Members

	/// <summary>
	/// Handlers receive a count through OnUpdateOptimizeProgressCount, which does nothing when no
	/// handler is attached.
	/// </summary>
	public event UpdateOptimizeProgressCountEvent UpdateOptimizeProgressCount;
	/// <summary>
	/// Handlers receive a progress value through OnUpdateOptimizeProgress, which is guarded against
	/// a missing handler the same way.
	/// </summary>
	public event UpdateOptimizeProgressEvent UpdateOptimizeProgress;

	/// <summary>
	/// Runs the RUG44 fill and then the RUG34 fill. Each one tests eligibility on its own, and
	/// neither writes anything to the module.
	/// </summary>
	public void Fill(IModule module) {
		// Fill routines come in this order.
		FillGrouperRUG44(module);
		FillGrouperRUG34(module);
	}

	/// <summary>
	/// Returns nothing. Results land in the module's fields through ExecuteGrouper, and for an
	/// ineligible module or a fiscal year before 2013 no field is touched.
	/// </summary>
	public void Calculate(IModule module) {
		ExecuteGrouper(module);
	}

	/// <summary>
	/// Empty body, so a call leaves the module exactly as it was.
	/// </summary>
	public void OptimizeCalculate(IModule module) {
	}

	/// <summary>
	/// Reports whether any grouper output field has changed. The eligibility test comes first, so
	/// an ineligible module yields false even if its fields were edited. After that the blocks are
	/// tested in the order RUG44, RUG34, outcome scales, CAPs, RAPs, and the first changed element
	/// ends the search. For example, if only FK202602 changed, the RUG and outcome blocks are
	/// scanned in full, and CheckChangeCAPs returns true at its first test.
	/// </summary>
	public bool CheckChange(IModule module) {
		if (!Check(module)) return false;
		if (CheckChangeRUG44(module)) return true;
		if (CheckChangeRUG34(module)) return true;
		if (CheckChangeOutcomeScales(module)) return true;
		if (CheckChangeCAPs(module)) return true;
		// The RAP block is last, so its result decides the answer when nothing earlier has
		// changed.
		return CheckChangeRAPs(module);
	}

	/// <summary>
	/// Always returns a command collection. It is empty when the module fails Check, and otherwise
	/// holds the imported output of the five save routines.
	/// </summary>
	public ICommands Commands(IModule module) {
		ICommands c = new cCommands();
		if (Check(module)) {
			// Imports follow the same block order as the calculation. Every import happens before
			// SaveResetOriginalValues, so each save routine sees the elements before they are
			// reinitialized.
			c.Import(cSaveGrouperRUG44.Execute(module));
			c.Import(cSaveGrouperRUG34.Execute(module));
			c.Import(cSaveGrouperOutcomeScale.Execute(module));
			c.Import(cSaveGrouperCAPs.Execute(module));
			c.Import(cSaveGrouperRAPs.Execute(module));
		}
		// This runs outside the Check branch, so every grouper field of any module passed in is
		// reinitialized, including modules for which no save commands were built.
		SaveResetOriginalValues(module);
		return c;
	}

	#endregion

	#region ==== [1] Internal Methods ==================================================================================

	/// <summary>
	/// Eligibility test used by nearly every path. Both the module id and the profile permission
	/// must pass.
	/// </summary>
	private bool Check(IModule module) {
		// The four MDS assessment modules are taken as the CCRS ids that carry a trigger (01, 02, 03, 05).
		if ((int)module.ModuleElement.ModuleID != (int)eModuleID.CurrentCCRS_01
		 && (int)module.ModuleElement.ModuleID != (int)eModuleID.CurrentCCRS_02
		 && (int)module.ModuleElement.ModuleID != (int)eModuleID.CurrentCCRS_03
		 && (int)module.ModuleElement.ModuleID != (int)eModuleID.CurrentCCRS_05)
			return false;
		// The second condition: the profile's MDS_Grouper permission must be anything other than
		// NONE. It is reached only once the module id has matched.
		return module.CoreController.CoreControlDetail.Profile.ProfileCDKey.MDS_Grouper != eCDKeyPermission.NONE;
	}

	/// <summary>
	/// Entry point behind Calculate. It filters on fiscal year, then runs the five calculators in
	/// sequence.
	/// </summary>
	private void ExecuteGrouper(IModule module) {
		// A record with fiscal year 2012 returns here and keeps whatever grouper values it already
		// had. Year 2013 and later go on to the calculators.
		if (module.ModuleElement.RecordElement.FiscalYear < 2013) return;
		// Each Get method repeats Check itself, so Check is evaluated five times per calculation,
		// and any of them can be called alone without skipping the eligibility rule.
		GetGrouperRUG44(module);
		GetGrouperRUG34(module);
		GetGrouperOutcomes(module);
		GetGrouperCAPS(module);
		GetGrouperRAPS(module);
	}

	/// <summary>
	/// Builds the RUG44 calculator from the module, runs it against the same module, then copies
	/// its 23 outputs into keys FK202802 to FK202824, one key per property, in property order.
	/// </summary>
	private void GetGrouperRUG44(IModule module) {
		if (!Check(module)) return;
		// The module is passed to both the constructor and Execute. The copies below read the
		// calculator only after Execute has returned.
		cCalcGrouperRUGS44 grouper = new(module);
		grouper.Execute(module);
		// Integer-like members such as RUG_III_ADL and the two RUG ids go through ToString. The
		// other members are assigned as they are. All results are stored under the System value
		// key of element 1.
		module.Fields["FK202802"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_III_ADL.ToString();
		module.Fields["FK202803"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_1;
		module.Fields["FK202804"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_2;
		module.Fields["FK202805"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Desc1;
		module.Fields["FK202806"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Desc2;
		module.Fields["FK202807"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_1;
		module.Fields["FK202808"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_2;
		module.Fields["FK202809"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_ID_1.ToString();
		module.Fields["FK202810"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_ID_2.ToString();
		module.Fields["FK202811"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Rehab;
		module.Fields["FK202812"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Rehab;
		module.Fields["FK202813"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Extensive;
		module.Fields["FK202814"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Extensive;
		module.Fields["FK202815"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_SpecialCare;
		module.Fields["FK202816"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_SpecialCare;
		module.Fields["FK202817"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Complex;
		module.Fields["FK202818"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Complex;
		module.Fields["FK202819"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Impaired;
		module.Fields["FK202820"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Impaired;
		module.Fields["FK202821"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Behaviour;
		module.Fields["FK202822"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Behaviour;
		module.Fields["FK202823"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Physical;
		module.Fields["FK202824"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Physical;
	}

	/// <summary>
	/// Same layout as the RUG44 copy, but from the RUG34 calculator into the FK202902 to FK202924
	/// block, with the same 23 properties in the same order.
	/// </summary>
	private void GetGrouperRUG34(IModule module) {
		if (!Check(module)) return;
		cCalcGrouperRUGS34 grouper = new(module);
		grouper.Execute(module);
		// The same ToString rule applies here: RUG_III_ADL, RUG_ID_1 and RUG_ID_2 are converted,
		// and the rest are assigned directly.
		module.Fields["FK202902"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_III_ADL.ToString();
		module.Fields["FK202903"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_1;
		module.Fields["FK202904"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_2;
		module.Fields["FK202905"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Desc1;
		module.Fields["FK202906"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Desc2;
		module.Fields["FK202907"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_1;
		module.Fields["FK202908"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_2;
		module.Fields["FK202909"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_ID_1.ToString();
		module.Fields["FK202910"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_ID_2.ToString();
		module.Fields["FK202911"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Rehab;
		module.Fields["FK202912"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Rehab;
		module.Fields["FK202913"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Extensive;
		module.Fields["FK202914"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Extensive;
		module.Fields["FK202915"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_SpecialCare;
		module.Fields["FK202916"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_SpecialCare;
		module.Fields["FK202917"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Complex;
		module.Fields["FK202918"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Complex;
		module.Fields["FK202919"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Impaired;
		module.Fields["FK202920"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Impaired;
		module.Fields["FK202921"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Behaviour;
		module.Fields["FK202922"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Behaviour;
		module.Fields["FK202923"].FieldElements[1][eFieldValueKey.System] = grouper.CMI_Physical;
		module.Fields["FK202924"].FieldElements[1][eFieldValueKey.System] = grouper.RUG_Physical;
	}

	/// <summary>
	/// Runs the outcome-scale calculator and copies its 12 scores into keys FK202502 to FK202513.
	/// Each score is assigned directly, with no ToString.
	/// </summary>
	private void GetGrouperOutcomes(IModule module) {
		if (!Check(module)) return;
		cCalcGrouperOutcomeScales grouper = new(module);
		grouper.Execute(module);
		module.Fields["FK202502"].FieldElements[1][eFieldValueKey.System] = grouper.ADL_Long;
		module.Fields["FK202503"].FieldElements[1][eFieldValueKey.System] = grouper.ADL_Short;
		module.Fields["FK202504"].FieldElements[1][eFieldValueKey.System] = grouper.ADL_Self;
		module.Fields["FK202505"].FieldElements[1][eFieldValueKey.System] = grouper.ABS;
		module.Fields["FK202506"].FieldElements[1][eFieldValueKey.System] = grouper.CHESS;
		module.Fields["FK202507"].FieldElements[1][eFieldValueKey.System] = grouper.CPS;
		module.Fields["FK202508"].FieldElements[1][eFieldValueKey.System] = grouper.DRS;
		module.Fields["FK202509"].FieldElements[1][eFieldValueKey.System] = grouper.ISE;
		module.Fields["FK202510"].FieldElements[1][eFieldValueKey.System] = grouper.Pain;
		module.Fields["FK202511"].FieldElements[1][eFieldValueKey.System] = grouper.PSI;
		// Keys do not follow property order at the end: FRS is written to FK202513 and PURS to
		// FK202512. Anyone adding a scale must pick the key by this mapping, not by position.
		module.Fields["FK202513"].FieldElements[1][eFieldValueKey.System] = grouper.FRS;
		module.Fields["FK202512"].FieldElements[1][eFieldValueKey.System] = grouper.PURS;
	}

	/// <summary>
	/// Runs the CAP calculator and copies 19 results, each converted with ToString, into the
	/// even-numbered keys FK202602 to FK202638. The odd keys in that range are not written, checked
	/// or reset anywhere in this class.
	/// </summary>
	private void GetGrouperCAPS(IModule module) {
		if (!Check(module)) return;
		cCalcGrouperCAPS grouper = new(module);
		grouper.Execute(module);
		module.Fields["FK202602"].FieldElements[1][eFieldValueKey.System] = grouper.ActivitiesDailyLiving.ToString();
		module.Fields["FK202604"].FieldElements[1][eFieldValueKey.System] = grouper.PhysicalRestraints.ToString();
		module.Fields["FK202606"].FieldElements[1][eFieldValueKey.System] = grouper.CognitiveLoss.ToString();
		module.Fields["FK202608"].FieldElements[1][eFieldValueKey.System] = grouper.Delirium.ToString();
		module.Fields["FK202610"].FieldElements[1][eFieldValueKey.System] = grouper.Communication.ToString();
		module.Fields["FK202612"].FieldElements[1][eFieldValueKey.System] = grouper.Mood.ToString();
		module.Fields["FK202614"].FieldElements[1][eFieldValueKey.System] = grouper.Behaviour.ToString();
		module.Fields["FK202616"].FieldElements[1][eFieldValueKey.System] = grouper.Activities.ToString();
		module.Fields["FK202618"].FieldElements[1][eFieldValueKey.System] = grouper.SocialRelationship.ToString();
		module.Fields["FK202620"].FieldElements[1][eFieldValueKey.System] = grouper.Falls.ToString();
		module.Fields["FK202622"].FieldElements[1][eFieldValueKey.System] = grouper.Pain.ToString();
		module.Fields["FK202624"].FieldElements[1][eFieldValueKey.System] = grouper.PressureUlcer.ToString();
		module.Fields["FK202626"].FieldElements[1][eFieldValueKey.System] = grouper.CardioRespiratoryConditions.ToString();
		module.Fields["FK202628"].FieldElements[1][eFieldValueKey.System] = grouper.Undernutrition.ToString();
		module.Fields["FK202630"].FieldElements[1][eFieldValueKey.System] = grouper.Dehydration.ToString();
		module.Fields["FK202632"].FieldElements[1][eFieldValueKey.System] = grouper.FeedingTube.ToString();
		module.Fields["FK202634"].FieldElements[1][eFieldValueKey.System] = grouper.AppropriateMedications.ToString();
		module.Fields["FK202636"].FieldElements[1][eFieldValueKey.System] = grouper.UrinaryIncontinence.ToString();
		module.Fields["FK202638"].FieldElements[1][eFieldValueKey.System] = grouper.BowelConditions.ToString();
	}

	/// <summary>
	/// Runs the RAP calculator and copies 18 results, each converted with ToString, into the
	/// even-numbered keys FK202702 to FK202736. As with the CAPs, odd keys in the range are left
	/// alone.
	/// </summary>
	private void GetGrouperRAPS(IModule module) {
		if (!Check(module)) return;
		cCalcGrouperRAPS grouper = new(module);
		grouper.Execute(module);
		module.Fields["FK202702"].FieldElements[1][eFieldValueKey.System] = grouper.Delirium.ToString();
		module.Fields["FK202704"].FieldElements[1][eFieldValueKey.System] = grouper.CognitiveDementia.ToString();
		module.Fields["FK202706"].FieldElements[1][eFieldValueKey.System] = grouper.Visual.ToString();
		module.Fields["FK202708"].FieldElements[1][eFieldValueKey.System] = grouper.Communication.ToString();
		module.Fields["FK202710"].FieldElements[1][eFieldValueKey.System] = grouper.ADL_FunctionRehab.ToString();
		module.Fields["FK202712"].FieldElements[1][eFieldValueKey.System] = grouper.UrinaryCatheter.ToString();
		module.Fields["FK202714"].FieldElements[1][eFieldValueKey.System] = grouper.Psychosocial.ToString();
		module.Fields["FK202716"].FieldElements[1][eFieldValueKey.System] = grouper.Mood.ToString();
		module.Fields["FK202718"].FieldElements[1][eFieldValueKey.System] = grouper.Behavioural.ToString();
		module.Fields["FK202720"].FieldElements[1][eFieldValueKey.System] = grouper.Activities.ToString();
		module.Fields["FK202722"].FieldElements[1][eFieldValueKey.System] = grouper.Falls.ToString();
		module.Fields["FK202724"].FieldElements[1][eFieldValueKey.System] = grouper.Nutritional.ToString();
		module.Fields["FK202726"].FieldElements[1][eFieldValueKey.System] = grouper.FeedingTubes.ToString();
		module.Fields["FK202728"].FieldElements[1][eFieldValueKey.System] = grouper.DehydrationFluid.ToString();
		module.Fields["FK202730"].FieldElements[1][eFieldValueKey.System] = grouper.Dental.ToString();
		module.Fields["FK202732"].FieldElements[1][eFieldValueKey.System] = grouper.PressureUlcer.ToString();
		module.Fields["FK202734"].FieldElements[1][eFieldValueKey.System] = grouper.PsychotropicDrug.ToString();
		module.Fields["FK202736"].FieldElements[1][eFieldValueKey.System] = grouper.PhysicalRestraint.ToString();
	}

	/// <summary>
	/// Only the eligibility test runs here. The module is neither read further nor written.
	/// </summary>
	private void FillGrouperRUG44(IModule module) {
		if (!Check(module)) return;
	}

	/// <summary>
	/// Same as the RUG44 fill: Check runs and nothing else happens.
	/// </summary>
	private void FillGrouperRUG34(IModule module) {
		if (!Check(module)) return;
	}

	/// <summary>
	/// Has no eligibility test of its own and relies on CheckChange having passed Check first.
	/// Scans the 23 RUG44 keys FK202802 to FK202824 and stops at the first element whose IsChanged
	/// is set.
	/// </summary>
	private bool CheckChangeRUG44(IModule module) {
		if (module.Fields["FK202802"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202803"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202804"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202805"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202806"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202807"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202808"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202809"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202810"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202811"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202812"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202813"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202814"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202815"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202816"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202817"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202818"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202819"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202820"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202821"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202822"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202823"].FieldElements[1].IsChanged) return true;
		return module.Fields["FK202824"].FieldElements[1].IsChanged;
	}

	/// <summary>
	/// Same scan over the 23 RUG34 keys FK202902 to FK202924, with the same reliance on the
	/// caller's Check.
	/// </summary>
	private bool CheckChangeRUG34(IModule module) {
		if (module.Fields["FK202902"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202903"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202904"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202905"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202906"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202907"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202908"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202909"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202910"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202911"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202912"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202913"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202914"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202915"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202916"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202917"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202918"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202919"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202920"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202921"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202922"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202923"].FieldElements[1].IsChanged) return true;
		return module.Fields["FK202924"].FieldElements[1].IsChanged;
	}

	/// <summary>
	/// Covers the 12 outcome keys. The tests begin with FK202505 and then 502, 504, 503 out of
	/// numeric order. The order only changes which elements are read before a true result, not
	/// whether the answer is true or false.
	/// </summary>
	private bool CheckChangeOutcomeScales(IModule module) {
		if (module.Fields["FK202505"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202502"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202504"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202503"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202506"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202507"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202508"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202509"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202510"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202511"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202512"].FieldElements[1].IsChanged) return true;
		return module.Fields["FK202513"].FieldElements[1].IsChanged;
	}

	/// <summary>
	/// Scans the 19 even-numbered CAP keys written by GetGrouperCAPS, in ascending order.
	/// </summary>
	private bool CheckChangeCAPs(IModule module) {
		if (module.Fields["FK202602"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202604"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202606"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202608"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202610"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202612"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202614"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202616"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202618"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202620"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202622"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202624"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202626"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202628"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202630"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202632"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202634"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202636"].FieldElements[1].IsChanged) return true;
		return module.Fields["FK202638"].FieldElements[1].IsChanged;
	}

	/// <summary>
	/// Scans the 18 even-numbered RAP keys written by GetGrouperRAPS, in ascending order.
	/// </summary>
	private bool CheckChangeRAPs(IModule module) {
		if (module.Fields["FK202702"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202704"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202706"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202708"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202710"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202712"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202714"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202716"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202718"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202720"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202722"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202724"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202726"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202728"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202730"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202732"].FieldElements[1].IsChanged) return true;
		if (module.Fields["FK202734"].FieldElements[1].IsChanged) return true;
		return module.Fields["FK202736"].FieldElements[1].IsChanged;
	}

	/// <summary>
	/// Calls ReInitialize on element 1 of all 95 fields written by the five Get methods: 23 RUG44,
	/// 23 RUG34, 12 outcome, 19 CAP and 18 RAP. These are exactly the elements whose IsChanged
	/// flags CheckChange reads. The method has no Check of its own and is called from Commands
	/// unconditionally.
	/// </summary>
	private void SaveResetOriginalValues(IModule module) {
		module.Fields["FK202802"].FieldElements[1].ReInitialize();
		module.Fields["FK202803"].FieldElements[1].ReInitialize();
		module.Fields["FK202804"].FieldElements[1].ReInitialize();
		module.Fields["FK202805"].FieldElements[1].ReInitialize();
		module.Fields["FK202806"].FieldElements[1].ReInitialize();
		module.Fields["FK202807"].FieldElements[1].ReInitialize();
		module.Fields["FK202808"].FieldElements[1].ReInitialize();
		module.Fields["FK202809"].FieldElements[1].ReInitialize();
		module.Fields["FK202810"].FieldElements[1].ReInitialize();
		module.Fields["FK202811"].FieldElements[1].ReInitialize();
		module.Fields["FK202812"].FieldElements[1].ReInitialize();
		module.Fields["FK202813"].FieldElements[1].ReInitialize();
		module.Fields["FK202814"].FieldElements[1].ReInitialize();
		module.Fields["FK202815"].FieldElements[1].ReInitialize();
		module.Fields["FK202816"].FieldElements[1].ReInitialize();
		module.Fields["FK202817"].FieldElements[1].ReInitialize();
		module.Fields["FK202818"].FieldElements[1].ReInitialize();
		module.Fields["FK202819"].FieldElements[1].ReInitialize();
		module.Fields["FK202820"].FieldElements[1].ReInitialize();
		module.Fields["FK202821"].FieldElements[1].ReInitialize();
		module.Fields["FK202822"].FieldElements[1].ReInitialize();
		module.Fields["FK202823"].FieldElements[1].ReInitialize();
		module.Fields["FK202824"].FieldElements[1].ReInitialize();
		module.Fields["FK202902"].FieldElements[1].ReInitialize();
		module.Fields["FK202903"].FieldElements[1].ReInitialize();
		module.Fields["FK202904"].FieldElements[1].ReInitialize();
		module.Fields["FK202905"].FieldElements[1].ReInitialize();
		module.Fields["FK202906"].FieldElements[1].ReInitialize();
		module.Fields["FK202907"].FieldElements[1].ReInitialize();
		module.Fields["FK202908"].FieldElements[1].ReInitialize();
		module.Fields["FK202909"].FieldElements[1].ReInitialize();
		module.Fields["FK202910"].FieldElements[1].ReInitialize();
		module.Fields["FK202911"].FieldElements[1].ReInitialize();
		module.Fields["FK202912"].FieldElements[1].ReInitialize();
		module.Fields["FK202913"].FieldElements[1].ReInitialize();
		module.Fields["FK202914"].FieldElements[1].ReInitialize();
		module.Fields["FK202915"].FieldElements[1].ReInitialize();
		module.Fields["FK202916"].FieldElements[1].ReInitialize();
		module.Fields["FK202917"].FieldElements[1].ReInitialize();
		module.Fields["FK202918"].FieldElements[1].ReInitialize();
		module.Fields["FK202919"].FieldElements[1].ReInitialize();
		module.Fields["FK202920"].FieldElements[1].ReInitialize();
		module.Fields["FK202921"].FieldElements[1].ReInitialize();
		module.Fields["FK202922"].FieldElements[1].ReInitialize();
		module.Fields["FK202923"].FieldElements[1].ReInitialize();
		module.Fields["FK202924"].FieldElements[1].ReInitialize();
		// The outcome block is reset in the same order CheckChangeOutcomeScales tests it, starting
		// at FK202505. Every outcome key is covered either way.
		module.Fields["FK202505"].FieldElements[1].ReInitialize();
		module.Fields["FK202502"].FieldElements[1].ReInitialize();
		module.Fields["FK202504"].FieldElements[1].ReInitialize();
		module.Fields["FK202503"].FieldElements[1].ReInitialize();
		module.Fields["FK202506"].FieldElements[1].ReInitialize();
		module.Fields["FK202507"].FieldElements[1].ReInitialize();
		module.Fields["FK202508"].FieldElements[1].ReInitialize();
		module.Fields["FK202509"].FieldElements[1].ReInitialize();
		module.Fields["FK202510"].FieldElements[1].ReInitialize();
		module.Fields["FK202511"].FieldElements[1].ReInitialize();
		module.Fields["FK202512"].FieldElements[1].ReInitialize();
		module.Fields["FK202513"].FieldElements[1].ReInitialize();
		module.Fields["FK202602"].FieldElements[1].ReInitialize();
		module.Fields["FK202604"].FieldElements[1].ReInitialize();
		module.Fields["FK202606"].FieldElements[1].ReInitialize();
		module.Fields["FK202608"].FieldElements[1].ReInitialize();
		module.Fields["FK202610"].FieldElements[1].ReInitialize();
		module.Fields["FK202612"].FieldElements[1].ReInitialize();
		module.Fields["FK202614"].FieldElements[1].ReInitialize();
		module.Fields["FK202616"].FieldElements[1].ReInitialize();
		module.Fields["FK202618"].FieldElements[1].ReInitialize();
		module.Fields["FK202620"].FieldElements[1].ReInitialize();
		module.Fields["FK202622"].FieldElements[1].ReInitialize();
		module.Fields["FK202624"].FieldElements[1].ReInitialize();
		module.Fields["FK202626"].FieldElements[1].ReInitialize();
		module.Fields["FK202628"].FieldElements[1].ReInitialize();
		module.Fields["FK202630"].FieldElements[1].ReInitialize();
		module.Fields["FK202632"].FieldElements[1].ReInitialize();
		module.Fields["FK202634"].FieldElements[1].ReInitialize();
		module.Fields["FK202636"].FieldElements[1].ReInitialize();
		module.Fields["FK202638"].FieldElements[1].ReInitialize();
		module.Fields["FK202702"].FieldElements[1].ReInitialize();
		module.Fields["FK202704"].FieldElements[1].ReInitialize();
		module.Fields["FK202706"].FieldElements[1].ReInitialize();
		module.Fields["FK202708"].FieldElements[1].ReInitialize();
		module.Fields["FK202710"].FieldElements[1].ReInitialize();
		module.Fields["FK202712"].FieldElements[1].ReInitialize();
		module.Fields["FK202714"].FieldElements[1].ReInitialize();
		module.Fields["FK202716"].FieldElements[1].ReInitialize();
		module.Fields["FK202718"].FieldElements[1].ReInitialize();
		module.Fields["FK202720"].FieldElements[1].ReInitialize();
		module.Fields["FK202722"].FieldElements[1].ReInitialize();
		module.Fields["FK202724"].FieldElements[1].ReInitialize();
		module.Fields["FK202726"].FieldElements[1].ReInitialize();
		module.Fields["FK202728"].FieldElements[1].ReInitialize();
		module.Fields["FK202730"].FieldElements[1].ReInitialize();
		module.Fields["FK202732"].FieldElements[1].ReInitialize();
		module.Fields["FK202734"].FieldElements[1].ReInitialize();
		module.Fields["FK202736"].FieldElements[1].ReInitialize();
	}

	/// <summary>
	/// The null-conditional invoke means raising the event with no subscribers is a no-op, not a
	/// null reference.
	/// </summary>
	private void OnUpdateOptimizeProgressCount(int count) {
		UpdateOptimizeProgressCount?.Invoke(count);
	}

	/// <summary>
	/// Same guard as the count helper, forwarding the progress value to any attached handlers.
	/// </summary>
	private void OnUpdateOptimizeProgress(int progress) {
		UpdateOptimizeProgress?.Invoke(progress);
	}

	#endregion ==================================================================== [1] Internal Methods ====
}
