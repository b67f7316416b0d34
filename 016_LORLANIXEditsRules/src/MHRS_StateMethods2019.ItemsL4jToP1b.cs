/*
 * Supplies the field state for the form items L4j through P1b by overriding methods of
 * MHRS_StateMethodsBase. Each method returns a new cStateResult built from the item's own key
 * string, the value 1, eFieldEnabled.Disable, eFieldStatus.None and false. Before building it,
 * each method asks MHRS_BaseModuleMethods whether the stay is short, whether the discharge is
 * short, or, for X6 only, whether it is an admission. In every method both branches pass the same
 * arguments, so the caller gets a disabled field whatever those checks return. Methods that take
 * an IModule read module.ModuleElement.ModuleID for the short-stay check and pass the whole module
 * to IsDischargeShort. Methods that take an eModuleID work from the ID alone, and since the
 * methods share no state they can be called in any order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Reflection;
using LORLANIX.Utility;
using LORLANIX.Utils;
using static System.Windows.Forms.AxHost;
using System.Linq.Expressions;


namespace LORLANIX.EditsRules
{
    public partial class MHRS_StateMethods2019 : MHRS_StateMethodsBase
    {

        /// <summary>
        /// Returns the state of item L4j under key FK301726. Like every IModule-based item in this
        /// file that tests a short stay, it needs a non-null module with ModuleElement set, because
        /// ModuleID is read before any other check.
        /// </summary>
        public override IStateResult MHRS_L4j_FocusOfIntervention(
            IModule module)
        {
            // The || short-circuits, so IsDischargeShort runs only when IsShortStay returns false.
            // module.ModuleElement.ModuleID is evaluated first, so a null module or a null
            // ModuleElement throws NullReferenceException here before either helper is asked
            // anything.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301726", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                // The else branch is reached only when both checks return false. It repeats the
                // first branch's arguments, so the L4j result is a disabled field with status None
                // on either path, and the checks decide only which line runs.
                return new cStateResult("FK301726", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_L4j_FocusOfIntervention


        /// <summary>
        /// L4k runs the same two checks as L4j, under its own key FK301727. The key string is the
        /// only argument that tells the results of these methods apart, so a caller matching
        /// results to fields relies on it alone.
        /// </summary>
        public override IStateResult MHRS_L4k_FocusOfIntervention(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301727", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301727", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_L4k_FocusOfIntervention


        /// <summary>
        /// L4l, key FK301728. The constant 1 and the trailing false are the same in both branches
        /// here and in every other method of this file, so no item in this block differs from
        /// another in those two arguments.
        /// </summary>
        public override IStateResult MHRS_L4l_FocusOfIntervention(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301728", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301728", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_L4l_FocusOfIntervention


        /// <summary>
        /// L5, key FK301729. When IsShortStay is true the module never reaches IsDischargeShort, so
        /// only modules that are not short stays are examined for a short discharge.
        /// </summary>
        public override IStateResult MHRS_L5_AdherenceToTreatments(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301729", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301729", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_L5_AdherenceToTreatments


        /// <summary>
        /// L6, key FK301730. X6 below handles a similar item but works from a bare module ID and
        /// tests admission instead of a short discharge, so the two ECT items do not take the same
        /// path to their result.
        /// </summary>
        public override IStateResult MHRS_L6_ECT(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301730", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301730", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_L6_ECT


        /// <summary>
        /// X6 takes an eModuleID instead of an IModule, so it has no module to pass to
        /// IsDischargeShort and tests IsAdmission and IsShortStay on the ID instead. A caller must
        /// supply the ID directly, not a module.
        /// </summary>
        public override IStateResult MHRS_X6_ECT(
            eModuleID AppID)
        {
            // IsShortStay is consulted only when IsAdmission returns false, and a true from either
            // picks the first branch. Key FK301731 is used on both paths, so the caller sees the
            // same disabled result for an admission, a short stay or any other ID.
            if (MHRS_BaseModuleMethods.IsAdmission(AppID) ||
                    MHRS_BaseModuleMethods.IsShortStay(AppID))
            {
                return new cStateResult("FK301731", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301731", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_X6_ECT


        /// <summary>
        /// M1a, key FK301801. The six M1 items, a to f, share one pattern and differ only in key,
        /// which runs from FK301801 to FK301806 in letter order, so a new M1 item would follow the
        /// same shape.
        /// </summary>
        public override IStateResult MHRS_M1a_ControlInterventions(
            IModule module)
        {
            // A short stay ends the test at once, and otherwise IsDischargeShort decides. Both
            // outcomes give the caller eFieldEnabled.Disable with eFieldStatus.None.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301801", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301801", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M1a_ControlInterventions


        /// <summary>
        /// M1b, key FK301802. It keeps the IModule signature of the base method, so a caller must
        /// supply a full module, even though this method reads only ModuleElement.ModuleID from it
        /// and hands the rest to IsDischargeShort.
        /// </summary>
        public override IStateResult MHRS_M1b_ControlInterventions(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301802", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301802", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M1b_ControlInterventions


        /// <summary>
        /// M1c, key FK301803. Same order of checks as M1a: the module ID is tested first, and the
        /// whole module only if that test fails.
        /// </summary>
        public override IStateResult MHRS_M1c_ControlInterventions(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301803", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301803", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M1c_ControlInterventions


        /// <summary>
        /// M1d, key FK301804. The result is built fresh on each call, so a caller that changes the
        /// object it gets back does not change what the next call returns.
        /// </summary>
        public override IStateResult MHRS_M1d_ControlInterventions(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301804", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301804", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M1d_ControlInterventions


        /// <summary>
        /// M1e, key FK301805. It follows the M1 pattern unchanged, with the short-stay test run on
        /// module.ModuleElement.ModuleID before the short-discharge test on the module.
        /// </summary>
        public override IStateResult MHRS_M1e_ControlInterventions(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301805", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301805", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M1e_ControlInterventions


        /// <summary>
        /// M1f, key FK301806, the last of the M1 group. The next method's key, FK301807, follows
        /// straight on from it.
        /// </summary>
        public override IStateResult MHRS_M1f_ControlInterventions(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301806", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301806", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M1f_ControlInterventions


        /// <summary>
        /// M2a, key FK301807. The four M2 items, a to d, use keys FK301807 to FK301810 in order and
        /// make the same two checks as the M1 items.
        /// </summary>
        public override IStateResult MHRS_M2a_ObservationLevels(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301807", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301807", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M2a_ObservationLevels


        /// <summary>
        /// M2b, key FK301808. If module is null the method throws on the condition line before
        /// returning anything, as with the other IModule items that read ModuleElement first.
        /// </summary>
        public override IStateResult MHRS_M2b_ObservationLevels(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301808", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301808", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M2b_ObservationLevels


        /// <summary>
        /// M2c, key FK301809. Whether the stay is short or long, and whatever the discharge type,
        /// the returned field is disabled.
        /// </summary>
        public override IStateResult MHRS_M2c_ObservationLevels(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301809", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301809", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M2c_ObservationLevels


        /// <summary>
        /// M2d, key FK301810, the last M2 item. It uses the same two-step check as M2a to M2c.
        /// </summary>
        public override IStateResult MHRS_M2d_ObservationLevels(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301810", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301810", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M2d_ObservationLevels


        /// <summary>
        /// M3, key FK301811. Its key continues the sequence straight after the M2 group.
        /// </summary>
        public override IStateResult MHRS_M3_PsychiatricIntensiveCare(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301811", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301811", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M3_PsychiatricIntensiveCare


        /// <summary>
        /// M4a, key FK301812. The two M4 items, a and b, differ only in key and keep the
        /// short-stay-then-short-discharge order of checks.
        /// </summary>
        public override IStateResult MHRS_M4a_AuthorizedActivitiesOutsideFacility(
            IModule module)        
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301812", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301812", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M4a_AuthorizedActivitiesOutsideFacility


        /// <summary>
        /// M4b, key FK301813, the last item whose key begins FK3018. The N items that follow start
        /// a new run at FK301901.
        /// </summary>
        public override IStateResult MHRS_M4b_AuthorizedActivitiesOutsideFacility(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301813", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301813", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_M4b_AuthorizedActivitiesOutsideFacility


        /// <summary>
        /// N1a, key FK301901. It uses the same two checks as the L and M items, so a module that is
        /// neither a short stay nor a short discharge still gets a disabled field.
        /// </summary>
        public override IStateResult MHRS_N1a_Height(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301901", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301901", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_N1a_Height


        /// <summary>
        /// N1b, key FK301902. It pairs with N1a, sharing its checks and arguments and differing
        /// only in key.
        /// </summary>
        public override IStateResult MHRS_N1b_Weight(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301902", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301902", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_N1b_Weight


        /// <summary>
        /// N2a, key FK301903. The four N2 items, a to d, run from FK301903 to FK301906 and keep the
        /// same condition order.
        /// </summary>
        public override IStateResult MHRS_N2a_NutritionalProblems(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301903", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301903", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_N2a_NutritionalProblems


        /// <summary>
        /// N2b, key FK301904. IsDischargeShort is reached only for modules that IsShortStay
        /// rejects.
        /// </summary>
        public override IStateResult MHRS_N2b_NutritionalProblems(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301904", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301904", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_N2b_NutritionalProblems


        /// <summary>
        /// N2c, key FK301905. It reads module.ModuleElement before any check, so a module without a
        /// ModuleElement fails here.
        /// </summary>
        public override IStateResult MHRS_N2c_NutritionalProblems(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301905", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301905", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_N2c_NutritionalProblems


        /// <summary>
        /// N2d, key FK301906, closing the N2 group.
        /// </summary>
        public override IStateResult MHRS_N2d_NutritionalProblems(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301906", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301906", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_N2d_NutritionalProblems


        /// <summary>
        /// N3a, key FK301907. The three N3 items, a to c, use keys FK301907 to FK301909 and the
        /// same two checks.
        /// </summary>
        public override IStateResult MHRS_N3a_EatingDisorderIndicators(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301907", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301907", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_N3a_EatingDisorderIndicators


        /// <summary>
        /// N3b, key FK301908. The returned state does not depend on which of the two checks, if
        /// any, returned true.
        /// </summary>
        public override IStateResult MHRS_N3b_EatingDisorderIndicators(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301908", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301908", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_N3b_EatingDisorderIndicators


        /// <summary>
        /// N3c, key FK301909. Its parameter sits on a further-indented line, which has no effect on
        /// behaviour.
        /// </summary>
        public override IStateResult MHRS_N3c_EatingDisorderIndicators(
                IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301909", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301909", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_N3c_EatingDisorderIndicators


        /// <summary>
        /// N4, key FK301910, the last N item. The O items that follow start a new run at FK302001.
        /// </summary>
        public override IStateResult MHRS_N4_Polydipsia(
                IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK301910", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK301910", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_N4_Polydipsia


        /// <summary>
        /// O1, key FK302001. It still takes an IModule and tests both a short stay and a short
        /// discharge, unlike the O2 items that follow.
        /// </summary>
        public override IStateResult MHRS_O1_FamilyRoles(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK302001", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302001", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O1_FamilyRoles


        /// <summary>
        /// O2a, key FK302002. The seven O2 items, a to g, take only an eModuleID and test
        /// IsShortStay alone, so there is no discharge check and no short-circuit order to keep.
        /// </summary>
        public override IStateResult MHRS_O2a_SocialRelations(
                eModuleID AppID)
        {
            // Any module ID for which IsShortStay returns false drops to the else branch, which
            // returns the same disabled result as the true branch.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
            {
                return new cStateResult("FK302002", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302002", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O2a_SocialRelations


        /// <summary>
        /// O2b, key FK302003. Because it takes a module ID rather than a module, a caller has no
        /// module object to build and there is no ModuleElement to be null.
        /// </summary>
        public override IStateResult MHRS_O2b_SocialRelations(
                eModuleID AppID)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
            {
                return new cStateResult("FK302003", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302003", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O2b_SocialRelations


        /// <summary>
        /// O2c, key FK302004. Same single short-stay test as O2a.
        /// </summary>
        public override IStateResult MHRS_O2c_SocialRelations(
                eModuleID AppID)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
            {
                return new cStateResult("FK302004", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302004", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O2c_SocialRelations


        /// <summary>
        /// O2d, key FK302005. Whatever IsShortStay returns, the field comes back disabled with
        /// status None.
        /// </summary>
        public override IStateResult MHRS_O2d_SocialRelations(
                eModuleID AppID)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
            {
                return new cStateResult("FK302005", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302005", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O2d_SocialRelations


        /// <summary>
        /// O2e, key FK302006. It follows the O2 pattern, with a single test on the ID and identical
        /// arguments on both paths.
        /// </summary>
        public override IStateResult MHRS_O2e_SocialRelations(
                eModuleID AppID)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
            {
                return new cStateResult("FK302006", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302006", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O2e_SocialRelations


        /// <summary>
        /// O2f, key FK302007. The ID is the only input, so the result for a given ID depends only
        /// on that ID.
        /// </summary>
        public override IStateResult MHRS_O2f_SocialRelations(
                eModuleID AppID)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
            {
                return new cStateResult("FK302007", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302007", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O2f_SocialRelations


        /// <summary>
        /// O2g, key FK302008, the last O2 item. The next key, FK302009, goes to O3, which takes a
        /// module again.
        /// </summary>
        public override IStateResult MHRS_O2g_SocialRelations(
                eModuleID AppID)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
            {
                return new cStateResult("FK302008", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302008", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O2g_SocialRelations


        /// <summary>
        /// O3, key FK302009. It tests only IsDischargeShort and passes the module straight through
        /// without reading ModuleElement, so here a null ModuleElement does not throw on this line
        /// but is left to IsDischargeShort.
        /// </summary>
        public override IStateResult MHRS_O3_EmploymentStatus(
            IModule module)
        {
            // A single condition, so no short-circuit applies. A module that is a short stay but
            // not a short discharge takes the else branch, which returns the same disabled result.
            if (MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK302009", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302009", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O3_EmploymentStatus
        

        /// <summary>
        /// O4a, key FK302010. The four O4 items, a to d, use keys FK302010 to FK302013 and go back
        /// to the two-check form with short stay first.
        /// </summary>
        public override IStateResult MHRS_O4a_RiskUnemploymentDisruptedEducation(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK302010", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302010", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O4a_RiskUnemploymentDisruptedEducation


        /// <summary>
        /// O4b, key FK302011. Because of the short-circuit, IsDischargeShort is asked only for
        /// modules that are not short stays.
        /// </summary>
        public override IStateResult MHRS_O4b_RiskUnemploymentDisruptedEducation(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK302011", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302011", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O4b_RiskUnemploymentDisruptedEducation


        /// <summary>
        /// O4c, key FK302012. Same checks and arguments as O4a, apart from the key.
        /// </summary>
        public override IStateResult MHRS_O4c_RiskUnemploymentDisruptedEducation(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK302012", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302012", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O4c_RiskUnemploymentDisruptedEducation


        /// <summary>
        /// O4d, key FK302013, the last O4 item.
        /// </summary>
        public override IStateResult MHRS_O4d_RiskUnemploymentDisruptedEducation(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK302013", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302013", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O4d_RiskUnemploymentDisruptedEducation


        /// <summary>
        /// O5, key FK302014. Like O3 it consults only IsDischargeShort and passes the module
        /// unread, so IsShortStay plays no part in picking its branch.
        /// </summary>
        public override IStateResult MHRS_O5_TradeOffs(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK302014", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302014", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O5_TradeOffs


        /// <summary>
        /// O6a, key FK302015. The three O6 items, a to c, use keys FK302015 to FK302017 with both
        /// checks in the usual order.
        /// </summary>
        public override IStateResult MHRS_O6a_SocialRelationship(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK302015", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302015", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O6a_SocialRelationship


        /// <summary>
        /// O6b, key FK302016. A null module throws NullReferenceException on the condition line,
        /// before any result is built.
        /// </summary>
        public override IStateResult MHRS_O6b_SocialRelationship(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK302016", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302016", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O6b_SocialRelationship


        /// <summary>
        /// O6c, key FK302017, the last O item. Its key ends the FK3020 run before the P items begin
        /// at FK302101.
        /// </summary>
        public override IStateResult MHRS_O6c_SocialRelationship(
            IModule module)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) ||
                    MHRS_BaseModuleMethods.IsDischargeShort(module))
            {
                return new cStateResult("FK302017", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302017", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_O6c_SocialRelationship


        /// <summary>
        /// P1a, key FK302101. Like the O2 items it takes only an eModuleID and tests IsShortStay
        /// alone.
        /// </summary>
        public override IStateResult MHRS_P1a_AvailableSocialSupports(
                eModuleID AppID)
        {
            // A false from IsShortStay takes the else branch, and the caller still receives a
            // disabled field with status None.
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
            {
                return new cStateResult("FK302101", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302101", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_P1a_AvailableSocialSupports


        /// <summary>
        /// P1b, key FK302102, the last item in this part of the class. It repeats P1a's single
        /// short-stay test and differs from it only in key.
        /// </summary>
        public override IStateResult MHRS_P1b_AvailableSocialSupports(
                eModuleID AppID)
        {
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
            {
                return new cStateResult("FK302102", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Module D or E specify
            }
            else
            {
                return new cStateResult("FK302102", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, false);  //Blank
            }
        } //MHRS_P1b_AvailableSocialSupports

    }  //MHRS_StateMethods2019

}  // LORLANIX.EditsRules 
