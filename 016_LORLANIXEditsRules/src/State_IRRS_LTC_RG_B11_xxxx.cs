/*
 * Declares twelve states for the B11 items a through l, each bound to one key in the consecutive
 * run FK700862 to FK700873. Each class calls the state method with the same name as the class, on
 * the object the factory returns for the record's fiscal year, and passes that method's result to
 * the shared results. Construction only forwards the module, the key name and the
 * externalOccurrence flag to cState.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RG_B11a_Black : cState
    {

        #region IRRS_LTC_RG_B11a_Black (module, external-occurence)
        /// <summary>
        /// FK700862 opens the run; ToString on the enum member yields the text "FK700862" that
        /// cState receives.
        /// </summary>
        public IRRS_LTC_RG_B11a_Black(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700862.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11a_Black (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11a_Black (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The called method has the same name as this class, as it does in every class in this
            // file.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11a_Black(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11b_EastAsian : cState
    {

        #region IRRS_LTC_RG_B11b_EastAsian (module, external-occurence)
        /// <summary>
        /// The constructor forwards FK700863 and the externalOccurrence flag; its body adds
        /// nothing.
        /// </summary>
        public IRRS_LTC_RG_B11b_EastAsian(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700863.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11b_EastAsian (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11b_EastAsian (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // The factory receives the fiscal year read from the module's record element at the
            // moment Validate runs.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory yields null, the ?. operator skips the check and Include receives
            // null.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11b_EastAsian(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11c_Indigenous : cState
    {

        #region IRRS_LTC_RG_B11c_Indigenous (module, external-occurence)
        /// <summary>
        /// The key FK700864 is one above the previous class's key, matching the step from letter b
        /// to c.
        /// </summary>
        public IRRS_LTC_RG_B11c_Indigenous(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700864.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11c_Indigenous (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11c_Indigenous (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The result of IRRS_LTC_RG_B11c_Indigenous is included without any check in this
            // class.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11c_Indigenous(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11d_LatinAmerican : cState
    {

        #region IRRS_LTC_RG_B11d_LatinAmerican (module, external-occurence)
        /// <summary>
        /// FK700865 is passed by name; the enum value itself is not sent to the base.
        /// </summary>
        public IRRS_LTC_RG_B11d_LatinAmerican(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700865.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11d_LatinAmerican (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11d_LatinAmerican (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // A new methods object is requested on every validation rather than held on the
            // instance.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11d_LatinAmerican(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11e_MiddleEastern : cState
    {

        #region IRRS_LTC_RG_B11e_MiddleEastern (module, external-occurence)
        /// <summary>
        /// Registers under FK700866, the fifth key in the run.
        /// </summary>
        public IRRS_LTC_RG_B11e_MiddleEastern(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700866.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11e_MiddleEastern (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11e_MiddleEastern (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The whole module is passed, so the state method chooses which record fields it
            // reads.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11e_MiddleEastern(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11f_SouthAsian : cState
    {

        #region IRRS_LTC_RG_B11f_SouthAsian (module, external-occurence)
        /// <summary>
        /// The constructor only passes FK700867 and the flag to cState.
        /// </summary>
        public IRRS_LTC_RG_B11f_SouthAsian(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700867.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11f_SouthAsian (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11f_SouthAsian (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The return value goes to Include unchanged, whether it is a result object or null.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11f_SouthAsian(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11g_SoutheastAsian : cState
    {

        #region IRRS_LTC_RG_B11g_SoutheastAsian (module, external-occurence)
        /// <summary>
        /// FK700868 pairs with item g, keeping key order and letter order aligned.
        /// </summary>
        public IRRS_LTC_RG_B11g_SoutheastAsian(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700868.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11g_SoutheastAsian (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11g_SoutheastAsian (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // The fiscal year is the only value that decides which methods object is used here.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11g_SoutheastAsian(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11h_White : cState
    {

        #region IRRS_LTC_RG_B11h_White (module, external-occurence)
        /// <summary>
        /// Forwards FK700869 as the text "FK700869".
        /// </summary>
        public IRRS_LTC_RG_B11h_White(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700869.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11h_White (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11h_White (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The outcome is decided inside IRRS_LTC_RG_B11h_White; this method only relays it.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11h_White(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11i_AnotherRaceCategory : cState
    {

        #region IRRS_LTC_RG_B11i_AnotherRaceCategory (module, external-occurence)
        /// <summary>
        /// FK700870 pairs with item i; nothing here depends on the other classes in the file.
        /// </summary>
        public IRRS_LTC_RG_B11i_AnotherRaceCategory(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700870.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11i_AnotherRaceCategory (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11i_AnotherRaceCategory (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If no methods object is produced, null reaches Include through the ?. operator.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11i_AnotherRaceCategory(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11j_PreferNotToAnswer : cState
    {

        #region IRRS_LTC_RG_B11j_PreferNotToAnswer (module, external-occurence)
        /// <summary>
        /// Registers under FK700871 and passes externalOccurrence through without reading it.
        /// </summary>
        public IRRS_LTC_RG_B11j_PreferNotToAnswer(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700871.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11j_PreferNotToAnswer (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11j_PreferNotToAnswer (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The result is included with no local filtering, as in the other classes here.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11j_PreferNotToAnswer(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11k_AskedButUnknown : cState
    {

        #region IRRS_LTC_RG_B11k_AskedButUnknown (module, external-occurence)
        /// <summary>
        /// FK700872 is the eleventh key in the run.
        /// </summary>
        public IRRS_LTC_RG_B11k_AskedButUnknown(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700872.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11k_AskedButUnknown (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11k_AskedButUnknown (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The factory object is used only for this call, and only the check's result is kept,
            // inside stateResults.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11k_AskedButUnknown(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RG_B11l_Unknown : cState
    {

        #region IRRS_LTC_RG_B11l_Unknown (module, external-occurence)
        /// <summary>
        /// FK700873 closes the run of twelve consecutive keys.
        /// </summary>
        public IRRS_LTC_RG_B11l_Unknown(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700873.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RG_B11l_Unknown (module, external-occurence)
        #endregion

        #region IRRS_LTC_RG_B11l_Unknown (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The final check in the file; the module goes in and the result is passed straight to
            // Include.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_RG_B11l_Unknown(Module));

        }
        #endregion
    }
}
