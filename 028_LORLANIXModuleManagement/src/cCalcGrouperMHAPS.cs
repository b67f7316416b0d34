/*
 * Turns one module's recorded field values into a set of on/off flags. The constructor binds the
 * module, and Execute runs one private calculation per public Int64 property and stores each
 * result in that property. Each calculation reads fields by key through
 * cCommonMethods.GetFieldValidValue and compares the returned strings with fixed codes. It yields
 * 312801 when any listed condition holds, and 0 otherwise. Several calculations read the same
 * keys, so one answer can switch on more than one flag, and four calculations add a shortcut when
 * the module ID is CurrentMHRSA or CurrentMHRSC.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// For the given module, calculates the MHAP variables, accessible by properties.
    /// A variable that is to be "on" has a value of 312801, or else, its value is 0.
    /// </summary>
    public class cCalcGrouperMHAPS
    {
        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create the
        /// calculator. The module stored here is the one every Calculate method reads. All
        /// properties hold 0 until Execute runs, because Int64 auto-properties start at 0.
        /// </summary>
        internal cCalcGrouperMHAPS(IModule module)
        {
            Module = module;
            Clear();
        }
        /// <summary>
        /// Set only by the constructor. Every GetFieldValidValue call passes this module, and the
        /// module-ID shortcuts read Module.ModuleElement.ModuleID.
        /// </summary>
        private IModule Module { get; set; }


        /// <summary>
        /// Each flag property is assigned by Execute from its matching Calculate method. It holds
        /// 312801 when that method's conditions are met, and 0 otherwise. A module whose fields
        /// match nothing leaves every property at 0, and callers can also overwrite any value
        /// through the public setter.
        /// </summary>
        public Int64 Violence { get; set; }
        public Int64 SelfHarm { get; set; }
        public Int64 AbuseByOthers { get; set; }
        public Int64 CriminalActivity { get; set; }
        public Int64 SelfCare { get; set; }
        public Int64 SelfCareB { get; set; }
        public Int64 SocialFunction { get; set; }
        public Int64 InterPersonalConflict { get; set; }
        public Int64 VocationalRehab { get; set; }
        public Int64 SupportSystems { get; set; }
        public Int64 SupportSystemsB { get; set; }
        public Int64 EconomicStatus { get; set; }
        public Int64 Adherence { get; set; }
        public Int64 PsychotropicDrugReview { get; set; }
        public Int64 PhysicalRestraintSeclusion { get; set; }
        public Int64 AcuteControlMedication { get; set; }
        public Int64 RevolvingDoor { get; set; }
        public Int64 DischargeResources { get; set; }
        public Int64 AddictiveBehaviours { get; set; }
        public Int64 Nutrition { get; set; }
        public Int64 Dehydration { get; set; }
        public Int64 Polydipsia { get; set; }
        public Int64 SkinFootConditions { get; set; }
        public Int64 OralHealth { get; set; }
        public Int64 Pain { get; set; }
        public Int64 BladderBowel { get; set; }
        public Int64 BladderBowelB { get; set; }
        public Int64 Cognition { get; set; }
        public Int64 CommunicationDisorders { get; set; }
        public Int64 BehaviourDisturbance { get; set; }
        public Int64 DecisionalIntegrity { get; set; }
        
        /// <summary>
        /// Recomputes every flag by reading the fields of Module. The calls are independent: each
        /// Calculate method only reads field values and returns a number, so their order changes no
        /// result, and all properties are overwritten on every run.
        /// </summary>
        public void Execute(IModule module)
        {
            this.Clear();

            this.Violence = this.CalculateViolence();
            this.SelfHarm = this.CalculateSelfHarm();
            this.AbuseByOthers = this.CalculateAbuseByOthers();
            this.CriminalActivity = this.CalculateCriminalActivity();
            this.SelfCare = this.CalculateSelfCare();
            this.SelfCareB = this.CalculateSelfCareB();
            this.SocialFunction = this.CalculateSocialFunction();
            this.InterPersonalConflict = this.CalculateInterPersonalConflict();
            this.VocationalRehab = this.CalculateVocationalRehab();
            this.SupportSystems = this.CalculateSupportSystems();
            this.SupportSystemsB = this.CalculateSupportSystemsB();
            this.EconomicStatus = this.CalculateEconomicStatus();
            this.Adherence = this.CalculateAdherence();
            this.PsychotropicDrugReview = this.CalculatePsychotropicDrugReview();
            this.PhysicalRestraintSeclusion = this.CalculatePhysicalRestraintSeclusion();
            this.AcuteControlMedication = this.CalculateAcuteControlMedication();
            this.RevolvingDoor = this.CalculateRevolvingDoor();
            this.DischargeResources = this.CalculateDischargeResources();
            this.AddictiveBehaviours = this.CalculateAddictiveBehaviours();
            this.Nutrition = this.CalculateNutrition();
            this.Dehydration = this.CalculateDehydration();
            this.Polydipsia = this.CalculatePolydipsia();
            this.SkinFootConditions = this.CalculateSkinFootConditions();
            this.OralHealth = this.CalculateOralHealth();
            this.Pain = this.CalculatePain();
            this.BladderBowel = this.CalculateBladderBowel();
            this.BladderBowelB = this.CalculateBladderBowelB();
            this.Cognition = this.CalculateCognition();
            this.CommunicationDisorders = this.CalculateCommunicationDisorders();
            this.BehaviourDisturbance = this.CalculateBehaviourDisturbance();
            this.DecisionalIntegrity = this.CalculateDecisionalIntegrity();
        }

        private void Clear()
        {

        }

        #region Calculation methods

        // The two admission module ids are taken as MHRSA (admission) and MHRSC.
        private Int64 CalculateViolence()
        {
            // For these two module IDs, a value of "1" in FK300403 returns the flag at once. For
            // any other module this key is never read, and the outcome rests on the five keys
            // below.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentMHRSA || Module.ModuleElement.ModuleID == eModuleID.CurrentMHRSC)
            {
                // This is an exact string match, so a value such as " 1" or "01" does not count as
                // "1". The same holds for every code comparison in this class.
                if (LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300403") == "1")
                    return 312801;
            }

            // All five values are fetched before the test, so every lookup runs even when the
            // first one would already decide the result.
            string clinFindID300906 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300906");
            string clinFindID300907 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300907");
            string clinFindID300908 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300908");
            string clinFindID300611 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300611");
            string clinFindID300909 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300909");

            // FK300906, FK300907, FK300908 and FK300611 count on any code from "1" to "5", while
            // FK300909 counts only on "1". Example: FK300611 = "4" alone gives 312801, but
            // FK300909 = "2" with every other key at "0" gives 0.
            if (clinFindID300906 == "1" || clinFindID300906 == "2" || clinFindID300906 == "3" || clinFindID300906 == "4" || clinFindID300906 == "5" ||
                clinFindID300907 == "1" || clinFindID300907 == "2" || clinFindID300907 == "3" || clinFindID300907 == "4" || clinFindID300907 == "5" ||
                clinFindID300908 == "1" || clinFindID300908 == "2" || clinFindID300908 == "3" || clinFindID300908 == "4" || clinFindID300908 == "5" ||
                clinFindID300611 == "1" || clinFindID300611 == "2" || clinFindID300611 == "3" || clinFindID300611 == "4" || clinFindID300611 == "5" ||
                clinFindID300909 == "1")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateSelfHarm()
        {
            // Same module-ID shortcut as CalculateViolence, but on key FK300402.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentMHRSA || Module.ModuleElement.ModuleID == eModuleID.CurrentMHRSC)
            {
                if (LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300402" ) == "1")
                    return 312801;
            }

            string clinFindID300901 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300901");
            string clinFindID300902 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300902");
            string clinFindID300903 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300903");
            string clinFindID300904 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300904");
            
            // The accepted codes differ per key: FK300901 takes "1" to "5", FK300902 and FK300904
            // only "1", and FK300903 only "3" to "5". So FK300903 = "2" on its own leaves the flag
            // at 0, while FK300903 = "3" turns it on.
            if (clinFindID300901 == "1" || clinFindID300901 == "2" || clinFindID300901 == "3" || clinFindID300901 == "4" || clinFindID300901 == "5" || 
                clinFindID300902 == "1" || 
                clinFindID300903 == "3" || clinFindID300903 == "4" || clinFindID300903 == "5" || 
                clinFindID300904 == "1" )
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateAbuseByOthers()
        {
            string clinFindID301519 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301519");
            string clinFindID301513 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301513");
            string clinFindID301514 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301514");
            string clinFindID301515 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301515");

            // There is no module-ID shortcut here, so every module is judged alike. FK301519
            // counts on "1", and FK301513, FK301514 and FK301515 each count on "1" to "5".
            if (clinFindID301519 == "1" ||
                clinFindID301513 == "1" || clinFindID301513 == "2" || clinFindID301513 == "3" || clinFindID301513 == "4" || clinFindID301513 == "5" ||
                clinFindID301514 == "1" || clinFindID301514 == "2" || clinFindID301514 == "3" || clinFindID301514 == "4" || clinFindID301514 == "5" ||
                clinFindID301515 == "1" || clinFindID301515 == "2" || clinFindID301515 == "3" || clinFindID301515 == "4" || clinFindID301515 == "5" )
            {
                return 312801;
            }
            return 0;
        }


        private Int64 CalculateCriminalActivity()
        {
            // FK300407 is consulted only for CurrentMHRSA and CurrentMHRSC modules. For other
            // modules only the two keys below decide.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentMHRSA || Module.ModuleElement.ModuleID == eModuleID.CurrentMHRSC)
            {
                if (LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300407") == "1")
                    return 312801;
            }

            // FK300607 and FK300612 count on "1" to "5". CalculateDecisionalIntegrity also reads
            // FK300607 but accepts only "1", so FK300607 = "3" turns on CriminalActivity but not
            // DecisionalIntegrity.
            string clinFindID300607 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300607");
            string clinFindID300612 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300612");
            
            if (clinFindID300607 == "1" || clinFindID300607 == "2" || clinFindID300607 == "3" || clinFindID300607 == "4" || clinFindID300607 == "5" || 
                clinFindID300612 == "1" || clinFindID300612 == "2" || clinFindID300612 == "3" || clinFindID300612 == "4" || clinFindID300612 == "5" )
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateSelfCare()
        {
            string clinFindID301201 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301201");
            string clinFindID301202 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301202");
            string clinFindID301203 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301203");
            string clinFindID301204 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301204");
            string clinFindID301205 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301205");

            // Each of the five keys counts on any code from "1" to "6". A value of "0", blank, "7"
            // or any other string leaves that key unmatched.
            if (clinFindID301201 == "1" || clinFindID301201 == "2" || clinFindID301201 == "3" || clinFindID301201 == "4" || clinFindID301201 == "5" || clinFindID301201 == "6" ||
                clinFindID301202 == "1" || clinFindID301202 == "2" || clinFindID301202 == "3" || clinFindID301202 == "4" || clinFindID301202 == "5" || clinFindID301202 == "6" ||
                clinFindID301203 == "1" || clinFindID301203 == "2" || clinFindID301203 == "3" || clinFindID301203 == "4" || clinFindID301203 == "5" || clinFindID301203 == "6" ||
                clinFindID301204 == "1" || clinFindID301204 == "2" || clinFindID301204 == "3" || clinFindID301204 == "4" || clinFindID301204 == "5" || clinFindID301204 == "6" ||
                clinFindID301205 == "1" || clinFindID301205 == "2" || clinFindID301205 == "3" || clinFindID301205 == "4" || clinFindID301205 == "5" || clinFindID301205 == "6")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateSelfCareB()
        {
            string clinFindID301206 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301206");
            string clinFindID301207 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301207");
            string clinFindID301208 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301208");
            string clinFindID301209 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301209");
            string clinFindID301210 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301210");


            // Uses the same rule as CalculateSelfCare, codes "1" to "6", on the separate keys
            // FK301206 to FK301210. The two flags can therefore differ for one module.
            if (clinFindID301206 == "1" || clinFindID301206 == "2" || clinFindID301206 == "3" || clinFindID301206 == "4" || clinFindID301206 == "5" || clinFindID301206 == "6" ||
                clinFindID301207 == "1" || clinFindID301207 == "2" || clinFindID301207 == "3" || clinFindID301207 == "4" || clinFindID301207 == "5" || clinFindID301207 == "6" ||
                clinFindID301208 == "1" || clinFindID301208 == "2" || clinFindID301208 == "3" || clinFindID301208 == "4" || clinFindID301208 == "5" || clinFindID301208 == "6" ||
                clinFindID301209 == "1" || clinFindID301209 == "2" || clinFindID301209 == "3" || clinFindID301209 == "4" || clinFindID301209 == "5" || clinFindID301209 == "6" ||
                clinFindID301210 == "1" || clinFindID301210 == "2" || clinFindID301210 == "3" || clinFindID301210 == "4" || clinFindID301210 == "5" || clinFindID301210 == "6")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateSocialFunction()
        {
            string clinFindID302015 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302015");
            string clinFindID302016 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302016");
            string clinFindID302017 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302017");
            string clinFindID302010 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302010");
            string clinFindID302011 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302011");
            string clinFindID302001 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302001");

            // FK302015, FK302016 and FK302017 count only on "3", FK302010 and FK302011 on "1", and
            // FK302001 on "1" to "3". CalculateVocationalRehab tests FK302010 and FK302011 with
            // the same code, and CalculateSupportSystems tests FK302016 and FK302017 with "3", so
            // these answers switch on more than one flag.
            if (clinFindID302015 == "3" || 
                clinFindID302016 == "3" || 
                clinFindID302017 == "3" || 
                clinFindID302010 == "1" || 
                clinFindID302011 == "1" || 
                clinFindID302001 == "1" || clinFindID302001 == "2" || clinFindID302001 == "3")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateInterPersonalConflict()
        {
            string clinFindID300730 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300730");
            string clinFindID302004 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302004");
            string clinFindID302005 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302005");
            string clinFindID302006 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302006");
            string clinFindID302007 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302007");
            string clinFindID302008 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302008");

            // FK300730 counts on "1" to "3". Each of FK302004 to FK302008 counts only on "1".
            if (clinFindID300730 == "1" || clinFindID300730 == "2" || clinFindID300730 == "3" ||
                clinFindID302004 == "1" || 
                clinFindID302005 == "1" || 
                clinFindID302006 == "1" || 
                clinFindID302007 == "1" || 
                clinFindID302008 == "1" )
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateVocationalRehab()
        {
            string clinFindID302009 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302009");
            string clinFindID302010 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302010");
            string clinFindID302011 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302011");
            string clinFindID302012 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302012");
            string clinFindID302013 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302013");
            
            // Every key counts only on "1". FK302009 = "2" leaves this flag at 0 but still turns
            // on EconomicStatus, which also accepts "2" for that key.
            if (clinFindID302009 == "1" || 
                clinFindID302010 == "1" || 
                clinFindID302011 == "1" || 
                clinFindID302012 == "1" || 
                clinFindID302013 == "1" )
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateSupportSystems()
        {
            string clinFindID302002 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302002");
            string clinFindID302016 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302016");
            string clinFindID302017 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302017");
            string clinFindID302101 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302101");
            string clinFindID302103 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302103");
            string clinFindID302104 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302104");

            // FK302002 counts on "1", and the other five keys only on "3".
            // CalculateDischargeResources reads FK302101, FK302103 and FK302104 with the same
            // code, so a "3" in any of them turns on both flags.
            if (clinFindID302002 == "1" || 
                clinFindID302016 == "3" || 
                clinFindID302017 == "3" || 
                clinFindID302101 == "3" || 
                clinFindID302103 == "3" || 
                clinFindID302104 == "3" )
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateSupportSystemsB()
        {
            string clinFindID302003 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302003");

            // Only the exact string "1" in FK302003 switches this flag on. SupportSystems, by
            // contrast, weighs six other keys.
            if (clinFindID302003 == "1")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateEconomicStatus()
        {
            string clinFindID302009 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302009");
            string clinFindID302014 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302014");
            
            // Example: FK302009 = "2" with FK302014 = "0" gives 312801, while FK302009 = "3" with
            // FK302014 = "0" gives 0.
            if (clinFindID302009 == "1" || clinFindID302009 == "2" ||
                clinFindID302014 == "1" )
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateAdherence()
        {
            string clinFindID301729 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301729");
            string clinFindID301601 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301601");
            string clinFindID300734 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300734");
            string clinFindID301603 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301603");

            // FK301729 and FK301601 count only on "2", FK300734 on "1" or "2", and FK301603 on
            // "1". CalculateDecisionalIntegrity reads FK300734 with the same codes, so that key
            // sets both flags together.
            if (clinFindID301729 == "2" ||
                clinFindID301601 == "2" ||
                clinFindID300734 == "1" || clinFindID300734 == "2" ||
                clinFindID301603 == "1" )
            {
                return 312801;
            }
            return 0;
        }

        /// <summary>
        /// Checks its keys in stages and returns 312801 at the first stage that matches. Keys of
        /// later stages are fetched only when every earlier stage failed. Since each match returns
        /// the same value, reordering stages changes which fields are read but not the result, and
        /// 0 comes back only when all stages fail.
        /// </summary>
        private Int64 CalculatePsychotropicDrugReview()
        {
            string clinFindID301104 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301104");
            string clinFindID301105 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301105");
            string clinFindID301106 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301106");
            string clinFindID301107 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301107");
            string clinFindID301108 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301108");
            string clinFindID301109 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301109");

            // Here FK301104 to FK301109 count only on "2". CalculateCognition reads the same keys
            // and also accepts "1", so a "1" in any of them turns on Cognition but not this flag.
            if ( 
                clinFindID301104 == "2" || 
                clinFindID301105 == "2" || 
                clinFindID301106 == "2" || 
                clinFindID301107 == "2" || 
                clinFindID301108 == "2" || 
                clinFindID301109 == "2" )
            {
                return 312801;
            }


            string clinFindID301401 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301401");
            string clinFindID301402 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301402");
            string clinFindID301405 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301405");
            string clinFindID301406 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301406");
            string clinFindID301407 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301407");
            string clinFindID301408 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301408");
            string clinFindID301409 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301409");
            string clinFindID301410 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301410");
            string clinFindID301411 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301411");
            string clinFindID301412 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301412");
            string clinFindID301413 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301413");
            string clinFindID301414 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301414");
            string clinFindID301415 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301415");
            string clinFindID301416 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301416");

            // Each key in this stage counts on "1" or "2". These codes match other flags exactly:
            // FK301402, FK301410 and FK301412 in CalculateDehydration, FK301406 in
            // CalculateOralHealth, FK301407 in CalculateNutrition, FK301408 in
            // CalculateBladderBowel, and FK301411 and FK301412 in CalculateBladderBowelB.
            if (clinFindID301401 == "1" || clinFindID301401 == "2" ||
                clinFindID301402 == "1" || clinFindID301402 == "2" ||
                clinFindID301405 == "1" || clinFindID301405 == "2" ||
                clinFindID301406 == "1" || clinFindID301406 == "2" ||
                clinFindID301407 == "1" || clinFindID301407 == "2" ||
                clinFindID301408 == "1" || clinFindID301408 == "2" ||
                clinFindID301409 == "1" || clinFindID301409 == "2" ||
				clinFindID301410 == "1" || clinFindID301410 == "2" ||
				clinFindID301411 == "1" || clinFindID301411 == "2" ||
				clinFindID301412 == "1" || clinFindID301412 == "2" ||
				clinFindID301413 == "1" || clinFindID301413 == "2" ||
				clinFindID301414 == "1" || clinFindID301414 == "2" ||
				clinFindID301415 == "1" || clinFindID301415 == "2" ||
				clinFindID301416 == "1" || clinFindID301416 == "2")
			{
				return 312801;
			}


            string clinFindID301418 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301418");
            string clinFindID301419 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301419");
            string clinFindID301420 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301420");
            string clinFindID301421 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301421");
            string clinFindID301422 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301422");
            string clinFindID301423 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301423");
			string clinFindID301424 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301424");


            // Each of FK301418 to FK301424 counts only on "1".
            if (clinFindID301418 == "1" ||
                clinFindID301419 == "1" ||
                clinFindID301420 == "1" ||
                clinFindID301421 == "1" ||
                clinFindID301422 == "1" ||
                clinFindID301423 == "1" ||
                clinFindID301424 == "1")
            {
                return 312801;
            }

            string clinFindID301454 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301454");
            string clinFindID301425 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301425");
            string clinFindID301910 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301910");
            
            // FK301910 is the only key CalculatePolydipsia reads, and it uses the same code "1"
            // there. So whenever Polydipsia is on, this flag is on too.
            if (clinFindID301454 == "1" || 
                clinFindID301425 == "1" || 
                clinFindID301910 == "1")
            {
                return 312801;
            }

            string clinFindID301435 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301435");
            // Here FK301435 counts on "1" to "6". CalculateBladderBowel reads the same key but
            // excludes "1", so FK301435 = "1" turns on this flag and not BladderBowel.
            if (clinFindID301435 == "1" ||
                clinFindID301435 == "2" ||
                clinFindID301435 == "3" ||
                clinFindID301435 == "4" ||
                clinFindID301435 == "5" ||
                clinFindID301435 == "6")
            {
                return 312801;
            }

            string clinFindID301436 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301436");
            // Same pattern for FK301436: its code "1" counts here but not in
            // CalculateBladderBowelB.
            if (clinFindID301436 == "1" ||
                clinFindID301436 == "2" ||
                clinFindID301436 == "3" ||
                clinFindID301436 == "4" ||
                clinFindID301436 == "5" ||
                clinFindID301436 == "6") 
            {
                return 312801;
            }

            string clinFindID302301 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302301");
            // FK302301 counts only on "1".
            if (clinFindID302301 == "1")
            {
                return 312801;
            }

            string clinFindID300802 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300802");
            // FK300802 to FK300807 are tested one key per stage, each counting on "1" to "5".
            // CalculateAddictiveBehaviours runs the same six tests, so a match on any of these
            // keys turns on both flags.
            if (clinFindID300802 == "1" ||
                clinFindID300802 == "2" ||
                clinFindID300802 == "3" ||
                clinFindID300802 == "4" ||
                clinFindID300802 == "5") 
            {
                return 312801;
            }

            string clinFindID300803 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300803");
            if (clinFindID300803 == "1" ||
                clinFindID300803 == "2" ||
                clinFindID300803 == "3" ||
                clinFindID300803 == "4" ||
                clinFindID300803 == "5")
            {
                return 312801;
            }

            string clinFindID300804 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300804");
            if (clinFindID300804 == "1" ||
                clinFindID300804 == "2" ||
                clinFindID300804 == "3" ||
                clinFindID300804 == "4" ||
                clinFindID300804 == "5")
            {
                return 312801;
            }

            string clinFindID300805 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300805");
            if (clinFindID300805 == "1" ||
                clinFindID300805 == "2" ||
                clinFindID300805 == "3" ||
                clinFindID300805 == "4" ||
                clinFindID300805 == "5") 
            {
                return 312801;
            }

            string clinFindID300806 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300806");
            if (clinFindID300806 == "1" ||
                clinFindID300806 == "2" ||
                clinFindID300806 == "3" ||
                clinFindID300806 == "4" ||
                clinFindID300806 == "5")
            {
                return 312801;
            }

            string clinFindID300807 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300807");
            if (clinFindID300807 == "1" ||
                clinFindID300807 == "2" ||
                clinFindID300807 == "3" ||
                clinFindID300807 == "4" ||
                clinFindID300807 == "5")
            {
                return 312801;
            }

            string clinFindID300808 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300808");
            // FK300808 is the last stage. Unlike the keys before it, it counts only on "1" to "3",
            // so FK300808 = "4" does not match.
            if (clinFindID300808 == "1" ||
                clinFindID300808 == "2" ||
                clinFindID300808 == "3")
            {
                return 312801;
            }

            // Reached only when none of the stages above matched.
            return 0;
        }

        private Int64 CalculatePhysicalRestraintSeclusion()
        {
            //burden factor - element is not in lookup list
            string clinFindID301801 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301801");
            string clinFindID301802 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301802");
            string clinFindID301803 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301803");
            string clinFindID301806 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301806");

            // These keys count on any non-blank value other than "0", not on fixed codes. Example:
            // "2" or "X" gives 312801, while "0", "" or "   " does not. The test for "0" is exact,
            // so " 0" is non-blank, differs from "0", and counts.
            if ((clinFindID301801.Trim().Length > 0 && clinFindID301801 != "0") ||
                (clinFindID301802.Trim().Length > 0 && clinFindID301802 != "0") ||
                (clinFindID301803.Trim().Length > 0 && clinFindID301803 != "0") ||
                (clinFindID301806.Trim().Length > 0 && clinFindID301806 != "0"))
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateAcuteControlMedication()
        {
            // This variable is based on a question regarding the use (or lack of use) of As-required (PRN) medication to control acute
            // behaviour problems. This does not include monthly prescriptions for As-required medications.

            string clinFindID301605 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301605");

            // Applies the same non-blank, not-"0" rule as CalculatePhysicalRestraintSeclusion to
            // the single key FK301605.
            if (clinFindID301605.Trim().Length > 0 && clinFindID301605 != "0")
            {
                return 312801;
            }

            return 0;
            
        }

        private Int64 CalculateRevolvingDoor()
        {
            // Only the code "2" in FK300501 counts; "1" or any other value leaves the flag at 0.
            if (LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300501") == "2")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateDischargeResources()
        {
            string clinFindID302101 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302101");
            string clinFindID302102 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302102");
            string clinFindID302103 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302103");
            string clinFindID302104 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302104");
            string clinFindID302108 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302108");
            string clinFindID302109 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK302109");

            // FK302101 to FK302104 count on "3", FK302108 on "1" or "2", and FK302109 only on "8".
            // Example: FK302109 = "7" with every other key unmatched gives 0. FK302102 is read
            // only by this flag.
            if (clinFindID302101 == "3" ||
                clinFindID302102 == "3" ||
                clinFindID302103 == "3" ||
                clinFindID302104 == "3" ||
                clinFindID302108 == "1" || clinFindID302108 == "2" ||
                clinFindID302109 == "8")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateAddictiveBehaviours()
        {
            // Same module-ID shortcut as CalculateViolence, on key FK300405. After it, the method
            // tests one batch of five keys and then single-key stages, returning at the first
            // match.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentMHRSA || Module.ModuleElement.ModuleID == eModuleID.CurrentMHRSC)
            {
                if (LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300405") == "1")
                    return 312801;
            }

            string clinFindID300809 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300809");
            string clinFindID300810 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300810");
            string clinFindID300811 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300811");
            string clinFindID300812 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300812");
            string clinFindID300813 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300813");

            // FK300809 to FK300812 count on "1", and FK300813 on "1" or "2".
            if (clinFindID300809 == "1" ||
                clinFindID300810 == "1" ||
                clinFindID300811 == "1" ||
                clinFindID300812 == "1" ||
                clinFindID300813 == "1" || clinFindID300813 == "2")
            {
                return 312801;
            }

            // From here the method tests FK300802 to FK300807 one at a time, each counting on "1"
            // to "5". Each key is fetched only if every earlier test failed.
            string clinFindID300802 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300802");
            if (clinFindID300802 == "1"  ||
                clinFindID300802 == "2"  ||
                clinFindID300802 == "3"  ||
                clinFindID300802 == "4"  ||
                clinFindID300802 == "5" )            
            {
                return 312801;
            }

            string clinFindID300803 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300803");
            if (clinFindID300803 == "1" ||
                clinFindID300803 == "2" ||
                clinFindID300803 == "3" ||
                clinFindID300803 == "4" ||
                clinFindID300803 == "5")
            {
                return 312801;
            }

            string clinFindID300804 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300804");
            if (clinFindID300804 == "1"  ||
                clinFindID300804 == "2"  ||
                clinFindID300804 == "3"  ||
                clinFindID300804 == "4"  ||
                clinFindID300804 == "5" )            
            {
                return 312801;
            }

            string clinFindID300805 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300805");
            if (clinFindID300805 == "1" ||
                clinFindID300805 == "2" ||
                clinFindID300805 == "3" ||
                clinFindID300805 == "4" ||
                clinFindID300805 == "5")
            {
                return 312801;
            }

            string clinFindID300806 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300806");
            if (clinFindID300806 == "1" ||
                clinFindID300806 == "2" ||
                clinFindID300806 == "3" ||
                clinFindID300806 == "4" ||
                clinFindID300806 == "5")
            {
                return 312801;
            }

            string clinFindID300807 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300807");
            if (clinFindID300807 == "1" ||
                clinFindID300807 == "2" ||
                clinFindID300807 == "3" ||
                clinFindID300807 == "4" ||
                clinFindID300807 == "5")
            {
                return 312801;
            }

            // FK301604 is the last stage and counts only on "1". When nothing has matched, the
            // method returns 0.
            string clinFindID301604 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301604");
            if (clinFindID301604 == "1")
            {
                return 312801;
            }

            return 0;
        }

        private Int64 CalculateNutrition()
        {
            string clinFindID301407 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301407");
            string clinFindID301903 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301903");
            string clinFindID301904 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301904");
            string clinFindID301907 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301907");
            string clinFindID301908 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301908");
            string clinFindID301909 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301909");

            // FK301407 counts on "1" or "2", and the other five keys only on "1".
            if (clinFindID301407 == "1" || clinFindID301407 == "2" ||
                clinFindID301903 == "1" ||
                clinFindID301904 == "1" ||
                clinFindID301907 == "1" ||
                clinFindID301908 == "1" ||
                clinFindID301909 == "1")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateDehydration()
        {
            string clinFindID301402 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301402");
            string clinFindID301410 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301410");
            string clinFindID301412 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301412");

            // Any of the three keys at "1" or "2" turns the flag on. The second stage of
            // CalculatePsychotropicDrugReview tests the same keys and codes, so Dehydration on
            // implies PsychotropicDrugReview on.
            if (clinFindID301402 == "1" || clinFindID301402 == "2" ||
                clinFindID301410 == "1" || clinFindID301410 == "2" ||
                clinFindID301412 == "1" || clinFindID301412 == "2")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculatePolydipsia()
        {
            // Only the code "1" in FK301910 counts.
            if (LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301910") == "1")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateSkinFootConditions()
        {
            string clinFindID301428 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301428");
            string clinFindID301429 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301429");
            string clinFindID301430 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301430");

            // FK301428 and FK301429 count only on "1". FK301430 counts on any non-blank value
            // other than "0", so "0" or "   " leaves it unmatched.
            if (clinFindID301428 == "1" ||
                clinFindID301429 == "1" ||
                (clinFindID301430 != "0" && clinFindID301430.Trim().Length > 0))
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateOralHealth()
        {
            string clinFindID301427 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301427");
            string clinFindID301406 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301406");
            
            // FK301427 counts on "1", and FK301406 on "1" or "2".
            if (clinFindID301427 == "1" || clinFindID301406 == "1" ||
                clinFindID301406 == "2" )
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculatePain()
        {            
            string clinFindID301433 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301433");
            string clinFindID301434 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301434");

            // FK301433 counts on "1" or "2", and FK301434 on "1" to "4". Example: FK301433 = "3"
            // with FK301434 = "5" gives 0.
            if (clinFindID301433 == "1" || clinFindID301433 == "2" ||
                clinFindID301434 == "1" || clinFindID301434 == "2" || clinFindID301434 == "3" || clinFindID301434 == "4")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateBladderBowel()
        {            
            string clinFindID301435 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301435");
            string clinFindID301408 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301408");

            // FK301435 counts on "2" to "6" but not "1", and FK301408 on "1" or "2". Example:
            // FK301435 = "1" with FK301408 = "0" gives 0 here.
            if (clinFindID301435 == "2" ||
                clinFindID301435 == "3" ||
                clinFindID301435 == "4" ||
                clinFindID301435 == "5" ||
                clinFindID301435 == "6" || 
                clinFindID301408 == "1" || clinFindID301408 == "2")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateBladderBowelB()
        {            
            string clinFindID301436 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301436");
            string clinFindID301411 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301411");
            string clinFindID301412 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301412");

            // Same shape as CalculateBladderBowel on different keys: FK301436 counts on "2" to
            // "6", and FK301411 and FK301412 on "1" or "2".
            if (clinFindID301436 == "2" ||
                clinFindID301436 == "3" ||
                clinFindID301436 == "4" ||
                clinFindID301436 == "5" ||
                clinFindID301436 == "6" ||
                clinFindID301411 == "1" || clinFindID301411 == "2" ||
                clinFindID301412 == "1" || clinFindID301412 == "2")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateCognition()
        {
            string clinFindID301101 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301101");
            string clinFindID301103 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301103");
            string clinFindID301104 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301104");
            string clinFindID301105 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301105");
            string clinFindID301106 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301106");
            string clinFindID301107 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301107");
            string clinFindID301108 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301108");
            string clinFindID301109 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301109");

            // FK301101 counts on "1", FK301103 on "2" to "4", and FK301104 to FK301109 on "1" or
            // "2". CalculateDecisionalIntegrity reads FK301103 with the same codes, so that key
            // sets both flags.
            if (clinFindID301101 == "1" ||
                clinFindID301103 == "2" || clinFindID301103 == "3" || clinFindID301103 == "4" ||
                clinFindID301104 == "1" || clinFindID301104 == "2" ||
                clinFindID301105 == "1" || clinFindID301105 == "2" ||
                clinFindID301106 == "1" || clinFindID301106 == "2" ||
                clinFindID301107 == "1" || clinFindID301107 == "2" ||
                clinFindID301108 == "1" || clinFindID301108 == "2" ||
                clinFindID301109 == "1" || clinFindID301109 == "2")
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateCommunicationDisorders()
        {
            string clinFindID301301 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301301");
            string clinFindID301303 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301303");

            // Each key counts on any non-blank value other than "0". This is the same rule used
            // for restraint and acute-control medication.
            if ((clinFindID301301 != "0" && clinFindID301301.Trim().Length > 0) ||
                (clinFindID301303 != "0" && clinFindID301303.Trim().Length > 0))
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateBehaviourDisturbance()
        {
            string clinFindID301001 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301001");
            string clinFindID301002 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301002");
            string clinFindID301003 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301003");
            string clinFindID301004 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301004");
            string clinFindID301005 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301005");
            string clinFindID301006 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301006");
            string clinFindID301007 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301007");
            string clinFindID301008 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301008");

            // FK301001 to FK301007 count on any non-blank value other than "0", while FK301008
            // counts only on "1" or "2". Example: FK301003 = "9" turns the flag on, but FK301008 =
            // "9" with the others at "0" or blank does not.
            if ((clinFindID301001 != "0" && clinFindID301001.Trim().Length > 0) ||
                (clinFindID301002 != "0" && clinFindID301002.Trim().Length > 0) ||
                (clinFindID301003 != "0" && clinFindID301003.Trim().Length > 0) ||
                (clinFindID301004 != "0" && clinFindID301004.Trim().Length > 0) ||
                (clinFindID301005 != "0" && clinFindID301005.Trim().Length > 0) ||
                (clinFindID301006 != "0" && clinFindID301006.Trim().Length > 0) ||
                (clinFindID301007 != "0" && clinFindID301007.Trim().Length > 0) ||
                (clinFindID301008 == "1" || clinFindID301008 == "2"))
            {
                return 312801;
            }
            return 0;
        }

        private Int64 CalculateDecisionalIntegrity()
        {
            string clinFindID300607 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300607");
            string clinFindID300608 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300608");
            string clinFindID300609 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300609");
            string clinFindID300610 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300610");
            string clinFindID301103 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK301103");
            string clinFindID300734 = LORLANIX.Common.cCommonMethods.GetFieldValidValue(Module, "FK300734");

            // FK300607 to FK300610 count only on "1", FK301103 on "2" to "4", and FK300734 on "1"
            // or "2". Of these keys, FK300608, FK300609 and FK300610 are read by no other flag.
            if (clinFindID300607 == "1" ||
                clinFindID300608 == "1" ||
                clinFindID300609 == "1" ||
                clinFindID300610 == "1" ||
                clinFindID301103 == "2" || clinFindID301103 == "3" || clinFindID301103 == "4" ||
                clinFindID300734 == "1" || clinFindID300734 == "2")
            {
                return 312801;
            }
            return 0;
        }

        #endregion

    }

}
