/*
 * Ties fixed rule codes to fiscal-year-specific checks on one kind of module. Each class derives
 * from cState and passes its module, a literal rule code and the externalOccurrence flag to the
 * base constructor, then does its work in Validate. Validate reads the fiscal year from
 * Module.ModuleElement.RecordElement, asks IRRS_LTC_StateMethodsFactory for the state-methods
 * object that matches it, and calls one named check on that object. Most classes hand the check's
 * return value to stateResults.Include. The two disease rules instead pass stateResults and an
 * occurrence number, so the check writes into the results itself. The classes declare no fields;
 * everything they use comes through Module, the base class and the factory.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule for code FK702105. Like the classes after it, it declares no fields, and its only job
    /// is to choose which state method runs for the module.
    /// </summary>
    public class IRRS_LTC_OtherDementia : cState
    {
        /// <summary>
        /// The module and flag go straight to cState along with the literal code. The constructor
        /// does nothing else, so the code string is the only per-rule choice made at construction.
        /// </summary>
        public IRRS_LTC_OtherDementia(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702105", externalOccurrence)
        {
        }

        /// <summary>
        /// occurrenceNumber is not read here. The check receives the whole module and decides for
        /// itself which values to examine.
        /// </summary>
        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            // The factory is asked on every call rather than once in the constructor. That way the
            // object matches whatever fiscal year the record element holds when validation runs,
            // not when the rule was built.
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null, the ?. operator yields null and that null is what
            // Include receives. Otherwise Include gets whatever IRRS_LTC_iI1d_OtherDementia
            // returns for the module.
            stateResults.Include(sm?.IRRS_LTC_iI1d_OtherDementia(Module));
        }
    }

    /// <summary>
    /// Same shape as the rule above, with code FK702106 and the IRRS_LTC_iI1e_Hemiplegia check.
    /// Changing the rule's logic means changing the state-methods class, not this one.
    /// </summary>
    public class IRRS_LTC_Hemiplegia : cState
    {
        public IRRS_LTC_Hemiplegia(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702106", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            // Fiscal year is the only lookup key, so modules whose records share a year are routed
            // through the same factory choice.
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1e_Hemiplegia(Module));
        }
    }

    /// <summary>
    /// Code FK702107 is paired with IRRS_LTC_iI1f_MultipleSclerosis. The code string in the
    /// constructor and the method name in Validate are the only two places that tie this class to
    /// its rule.
    /// </summary>
    public class IRRS_LTC_MultipleSclerosis : cState
    {
        public IRRS_LTC_MultipleSclerosis(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702107", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1f_MultipleSclerosis(Module));
        }
    }

    /// <summary>
    /// Rule FK702108. For a fiscal year the factory has no object for, the IRRS_LTC_iI1g_Paraplegia
    /// call is skipped and Include is handed null.
    /// </summary>
    public class IRRS_LTC_Paraplegia : cState
    {
        public IRRS_LTC_Paraplegia(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702108", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1g_Paraplegia(Module));
        }
    }

    /// <summary>
    /// A new sibling rule follows this pattern: a class with its own code string, calling a method
    /// that the objects produced by the factory must provide for every fiscal year the rule should
    /// cover.
    /// </summary>
    public class IRRS_LTC_Parkinsons : cState
    {
        public IRRS_LTC_Parkinsons(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702109", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The check sees only the module, not stateResults, so any outcome reaches the results
            // solely through Include.
            stateResults.Include(sm?.IRRS_LTC_iI1h_Parkinsons(Module));
        }
    }

    /// <summary>
    /// Rule FK702110, dispatching to IRRS_LTC_iI1i_Quadriplegia. It uses the same year-based lookup
    /// and null handling as the rules above.
    /// </summary>
    public class IRRS_LTC_Quadriplegia : cState
    {
        public IRRS_LTC_Quadriplegia(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702110", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1i_Quadriplegia(Module));
        }
    }

    /// <summary>
    /// Rule FK702111. The class name and the method suffix after the underscore match, which helps
    /// locate the check in the state-methods class.
    /// </summary>
    public class IRRS_LTC_StrokeCVA : cState
    {
        public IRRS_LTC_StrokeCVA(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702111", externalOccurrence)
        {
        }

        /// <summary>
        /// occurrenceNumber is accepted only to satisfy the cState override signature. This rule
        /// and the condition rules around it never use it.
        /// </summary>
        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1j_StrokeCVA(Module));
        }
    }

    /// <summary>
    /// Rule FK702112, calling IRRS_LTC_iI1k_CHD.
    /// </summary>
    public class IRRS_LTC_CHD : cState
    {
        public IRRS_LTC_CHD(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702112", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1k_CHD(Module));
        }
    }

    /// <summary>
    /// Rule FK702113. The method it calls is chosen by name in Validate, so the code string alone
    /// does not determine which check runs.
    /// </summary>
    public class IRRS_LTC_COPD : cState
    {
        public IRRS_LTC_COPD(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702113", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The letter in the called method's name is IRRS_LTC_iI1m, so the search in the
            // state-methods class must use this exact name and not the class name.
            stateResults.Include(sm?.IRRS_LTC_iI1m_COPD(Module));
        }
    }

    /// <summary>
    /// Rule FK702114, calling IRRS_LTC_iI1l_CHF. Swapping the method name here with the COPD rule's
    /// would swap which code each result is reported under.
    /// </summary>
    public class IRRS_LTC_CHF : cState
    {
        public IRRS_LTC_CHF(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702114", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1l_CHF(Module));
        }
    }

    /// <summary>
    /// Rule FK702115. The anxiety check is looked up per fiscal year like the others.
    /// </summary>
    public class IRRS_LTC_Anxiety : cState
    {
        public IRRS_LTC_Anxiety(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702115", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Include is called exactly once per Validate. Whether anything is recorded depends on
            // what the check returns.
            stateResults.Include(sm?.IRRS_LTC_iI1n_Anxiety(Module));
        }
    }

    /// <summary>
    /// Rule FK702116. Its check is IRRS_LTC_iI1w_Bipolar, so the letters in the method names do not
    /// follow the order of the codes.
    /// </summary>
    public class IRRS_LTC_Bipolar : cState
    {
        public IRRS_LTC_Bipolar(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702116", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1w_Bipolar(Module));
        }
    }

    /// <summary>
    /// Rule FK702117, calling IRRS_LTC_iI1o_Depression.
    /// </summary>
    public class IRRS_LTC_Depression : cState
    {
        public IRRS_LTC_Depression(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702117", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1o_Depression(Module));
        }
    }

    /// <summary>
    /// Rule FK702118, calling IRRS_LTC_iI1p_Schizophrenia. There is no extra guard on the module
    /// beyond what the check itself does.
    /// </summary>
    public class IRRS_LTC_Schizophrenia : cState
    {
        public IRRS_LTC_Schizophrenia(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702118", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            // Module.ModuleElement.RecordElement is dereferenced without ?., so only the factory
            // result is null-guarded.
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1p_Schizophrenia(Module));
        }
    }

    /// <summary>
    /// Rule FK702119, calling IRRS_LTC_iI1q_Pneumonia.
    /// </summary>
    public class IRRS_LTC_Pneumonia : cState
    {
        public IRRS_LTC_Pneumonia(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702119", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1q_Pneumonia(Module));
        }
    }

    /// <summary>
    /// Rule FK702120, calling IRRS_LTC_iI1r_UTI.
    /// </summary>
    public class IRRS_LTC_UTI : cState
    {
        public IRRS_LTC_UTI(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702120", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1r_UTI(Module));
        }
    }

    /// <summary>
    /// Rule FK702121, calling IRRS_LTC_iI1s_Cancer.
    /// </summary>
    public class IRRS_LTC_Cancer : cState
    {
        public IRRS_LTC_Cancer(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702121", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1s_Cancer(Module));
        }
    }

    /// <summary>
    /// Rule FK702122, calling IRRS_LTC_iI1t_DiabetesMellitus.
    /// </summary>
    public class IRRS_LTC_DiabetesMellitus : cState
    {
        public IRRS_LTC_DiabetesMellitus(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702122", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1t_DiabetesMellitus(Module));
        }
    }

    /// <summary>
    /// Rule FK702123. Its check name uses a doubled suffix, IRRS_LTC_iI1jj, unlike the single
    /// letters above.
    /// </summary>
    public class IRRS_LTC_Arthritis : cState
    {
        public IRRS_LTC_Arthritis(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702123", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1jj_Arthritis(Module));
        }
    }

    /// <summary>
    /// Rule FK702124, calling IRRS_LTC_iI1ff_SeizureDisordersOrEpilepsy.
    /// </summary>
    public class IRRS_LTC_SeizureDisordersOrEpilepsy : cState
    {
        public IRRS_LTC_SeizureDisordersOrEpilepsy(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702124", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1ff_SeizureDisordersOrEpilepsy(Module));
        }
    }

    /// <summary>
    /// Rule FK702125, calling IRRS_LTC_iI1z_AcquiredBrainInjury.
    /// </summary>
    public class IRRS_LTC_AcquiredBrainInjury : cState
    {
        public IRRS_LTC_AcquiredBrainInjury(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702125", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1z_AcquiredBrainInjury(Module));
        }
    }

    /// <summary>
    /// Rule FK702126, calling the triple-suffix check IRRS_LTC_iI1ttt_MotorNeuronDiseaseALS.
    /// </summary>
    public class IRRS_LTC_MotorNeuronDiseaseALS : cState
    {
        public IRRS_LTC_MotorNeuronDiseaseALS(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702126", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1ttt_MotorNeuronDiseaseALS(Module));
        }
    }

    /// <summary>
    /// Rule FK702127, calling IRRS_LTC_iI1cc_CerebralPalsy.
    /// </summary>
    public class IRRS_LTC_CerebralPalsy : cState
    {
        public IRRS_LTC_CerebralPalsy(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702127", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1cc_CerebralPalsy(Module));
        }
    }

    /// <summary>
    /// Rule FK702128, calling IRRS_LTC_iI1vvv_HuntingtonsDisease.
    /// </summary>
    public class IRRS_LTC_HuntingtonsDisease : cState
    {
        public IRRS_LTC_HuntingtonsDisease(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702128", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1vvv_HuntingtonsDisease(Module));
        }
    }

    /// <summary>
    /// Rule FK702129, calling IRRS_LTC_iI1dd_DownSyndrome.
    /// </summary>
    public class IRRS_LTC_DownSyndrome : cState
    {
        public IRRS_LTC_DownSyndrome(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702129", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1dd_DownSyndrome(Module));
        }
    }

    /// <summary>
    /// Rule FK702130. The check's suffix is oe, written as it stands in
    /// IRRS_LTC_iI1oe_AutismSpectrumDisorder.
    /// </summary>
    public class IRRS_LTC_AutismSpectrumDisorder : cState
    {
        public IRRS_LTC_AutismSpectrumDisorder(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702130", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1oe_AutismSpectrumDisorder(Module));
        }
    }

    /// <summary>
    /// Rule FK702131, calling IRRS_LTC_iI1ee_OtherIntellectualDisability.
    /// </summary>
    public class IRRS_LTC_OtherIntellectualDisability : cState
    {
        public IRRS_LTC_OtherIntellectualDisability(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702131", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1ee_OtherIntellectualDisability(Module));
        }
    }

    /// <summary>
    /// Rule FK702132. The checks from here to FK702141 mostly use four-letter suffixes, such as
    /// IRRS_LTC_iI1pppp_AtrialFibrillation.
    /// </summary>
    public class IRRS_LTC_AtrialFibrillation : cState
    {
        public IRRS_LTC_AtrialFibrillation(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702132", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1pppp_AtrialFibrillation(Module));
        }
    }

    /// <summary>
    /// Rule FK702133, calling IRRS_LTC_iI1ssss_PeripheralVascularDisease.
    /// </summary>
    public class IRRS_LTC_PeripheralVascularDisease : cState
    {
        public IRRS_LTC_PeripheralVascularDisease(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702133", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1ssss_PeripheralVascularDisease(Module));
        }
    }

    /// <summary>
    /// Rule FK702134, calling IRRS_LTC_iI1tttt_PostTraumaticStressDisorder.
    /// </summary>
    public class IRRS_LTC_PostTraumaticStressDisorder : cState
    {
        public IRRS_LTC_PostTraumaticStressDisorder(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702134", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1tttt_PostTraumaticStressDisorder(Module));
        }
    }

    /// <summary>
    /// Rule FK702135. Any time window the class name implies is not applied here; this class only
    /// dispatches to IRRS_LTC_iI1uuuu_SepsisDuringLast30Days.
    /// </summary>
    public class IRRS_LTC_SepsisDuringLast30Days : cState
    {
        public IRRS_LTC_SepsisDuringLast30Days(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702135", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1uuuu_SepsisDuringLast30Days(Module));
        }
    }

    /// <summary>
    /// Rule FK702136, calling IRRS_LTC_iI1vvvv_ChronicHepatitis.
    /// </summary>
    public class IRRS_LTC_ChronicHepatitis : cState
    {
        public IRRS_LTC_ChronicHepatitis(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702136", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1vvvv_ChronicHepatitis(Module));
        }
    }

    /// <summary>
    /// Rule FK702137, calling IRRS_LTC_iI1nnnn_ClostridiumDifficile.
    /// </summary>
    public class IRRS_LTC_ClostridiumDifficile : cState
    {
        public IRRS_LTC_ClostridiumDifficile(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702137", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1nnnn_ClostridiumDifficile(Module));
        }
    }

    /// <summary>
    /// Rule FK702138, calling IRRS_LTC_iI1wwww_Tuberculosis.
    /// </summary>
    public class IRRS_LTC_Tuberculosis : cState
    {
        public IRRS_LTC_Tuberculosis(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702138", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1wwww_Tuberculosis(Module));
        }
    }

    /// <summary>
    /// Rule FK702139, calling IRRS_LTC_iI1xxxx_MultidrugResistantOrganism.
    /// </summary>
    public class IRRS_LTC_MultidrugResistantOrganism : cState
    {
        public IRRS_LTC_MultidrugResistantOrganism(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702139", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1xxxx_MultidrugResistantOrganism(Module));
        }
    }

    /// <summary>
    /// Rule FK702140, calling IRRS_LTC_iI1yyyy_HIV_AIDS.
    /// </summary>
    public class IRRS_LTC_HIV_AIDS : cState
    {
        public IRRS_LTC_HIV_AIDS(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702140", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1yyyy_HIV_AIDS(Module));
        }
    }

    /// <summary>
    /// Rule FK702141. Its check carries a different prefix, IRRS_LTC_cihiI1ddddd, so it must be
    /// searched for by that full name.
    /// </summary>
    public class IRRS_LTC_RespiratoryInfectionDuringLast90Days : cState
    {
        public IRRS_LTC_RespiratoryInfectionDuringLast90Days(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702141", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_cihiI1ddddd_RespiratoryInfectionDuringLast90Days(Module));
        }
    }

    /// <summary>
    /// Rule FK702142, calling IRRS_LTC_iI1bbbbb_ChronicKidneyDisease. It is the last of the
    /// condition rules that return a value for Include.
    /// </summary>
    public class IRRS_LTC_ChronicKidneyDisease : cState
    {
        public IRRS_LTC_ChronicKidneyDisease(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702142", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iI1bbbbb_ChronicKidneyDisease(Module));
        }
    }

    /// <summary>
    /// Rule FK702154. Unlike the condition rules, it uses occurrenceNumber, and it lets the state
    /// method write into stateResults directly instead of returning a value for Include.
    /// </summary>
    public class IRRS_LTC_DiseaseCode : cState
    {
        public IRRS_LTC_DiseaseCode(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702154", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            // When the base reports ExternalOccurrence, the incoming number is replaced with 0
            // before the call. For example, a call with occurrenceNumber 3 reaches the check as 0,
            // while a non-external rule passes 3 through unchanged.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The lookup happens after the occurrence adjustment. Both steps must finish before
            // the check runs, because the check receives the adjusted number.
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Arguments are results, module, then occurrence. If the factory returns null, the
            // whole call is skipped and stateResults is left as it was, with no Include call at
            // all.
            sm?.IRRS_LTC_iI2aa_DiseaseCode(stateResults, Module, occurrenceNumber);
        }
    }

    /// <summary>
    /// Rule FK702155. It mirrors the disease-code rule above, with the same external-occurrence
    /// reset and direct writing into the results.
    /// </summary>
    public class IRRS_LTC_DiseaseDx_ICD10CA : cState
    {
        public IRRS_LTC_DiseaseDx_ICD10CA(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702155", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            // The reset must come before the call. The parameter is passed by value, and only the
            // check call reads the adjusted number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // IRRS_LTC_iI2abb_DiseaseDx_ICD10CA receives the results object itself, so anything it
            // records lands in stateResults without passing through Include.
            sm?.IRRS_LTC_iI2abb_DiseaseDx_ICD10CA(stateResults, Module, occurrenceNumber);
        }
    }

    /// <summary>
    /// Rule FK702302. From here on the codes are outside the FK7021 run, and the rules return to
    /// the return-value form that ignores occurrenceNumber.
    /// </summary>
    public class IRRS_LTC_Falls_Last30 : cState
    {
        public IRRS_LTC_Falls_Last30(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702302", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iJ1g_Falls_Last30(Module));
        }
    }

    /// <summary>
    /// Rule FK702303, calling IRRS_LTC_iJ1h_Falls_31_90. The day ranges in the class names are not
    /// computed in this class.
    /// </summary>
    public class IRRS_LTC_Falls_31_90 : cState
    {
        public IRRS_LTC_Falls_31_90(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702303", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iJ1h_Falls_31_90(Module));
        }
    }

    /// <summary>
    /// Rule FK702304, calling IRRS_LTC_iJ1i_Falls_91_180.
    /// </summary>
    public class IRRS_LTC_Falls_91_180 : cState
    {
        public IRRS_LTC_Falls_91_180(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702304", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iJ1i_Falls_91_180(Module));
        }
    }

    /// <summary>
    /// Rule FK702312. This group of four rules calls the IRRS_LTC_iJ2a through iJ2d checks in
    /// order.
    /// </summary>
    public class IRRS_LTC_Difficulty_Standing : cState
    {
        public IRRS_LTC_Difficulty_Standing(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702312", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iJ2a_Difficulty_Standing(Module));
        }
    }

    /// <summary>
    /// Rule FK702313, calling IRRS_LTC_iJ2b_Difficulty_TurningAround.
    /// </summary>
    public class IRRS_LTC_Difficulty_TurningAround : cState
    {
        public IRRS_LTC_Difficulty_TurningAround(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702313", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iJ2b_Difficulty_TurningAround(Module));
        }
    }

    /// <summary>
    /// Rule FK702314, calling IRRS_LTC_iJ2c_Dizziness.
    /// </summary>
    public class IRRS_LTC_Dizziness : cState
    {
        public IRRS_LTC_Dizziness(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702314", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iJ2c_Dizziness(Module));
        }
    }

    /// <summary>
    /// Rule FK702315, calling IRRS_LTC_iJ2d_UnsteadyGait.
    /// </summary>
    public class IRRS_LTC_UnsteadyGait : cState
    {
        public IRRS_LTC_UnsteadyGait(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702315", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iJ2d_UnsteadyGait(Module));
        }
    }

    /// <summary>
    /// Rule FK702322. It continues the iJ2 sequence with IRRS_LTC_iJ2e_ChestPain, even though the
    /// code jumps ahead.
    /// </summary>
    public class IRRS_LTC_ChestPain : cState
    {
        public IRRS_LTC_ChestPain(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702322", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iJ2e_ChestPain(Module));
        }
    }

    /// <summary>
    /// Rule FK702323, calling IRRS_LTC_iJ2f_Difficulty_ClearingAirway.
    /// </summary>
    public class IRRS_LTC_Difficulty_ClearingAirway : cState
    {
        public IRRS_LTC_Difficulty_ClearingAirway(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702323", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sm?.IRRS_LTC_iJ2f_Difficulty_ClearingAirway(Module));
        }
    }

    /// <summary>
    /// Rule FK702332, the last in the namespace, calling IRRS_LTC_iJ2g_AbnormalThought with the
    /// same fiscal-year lookup and null handling as the condition rules.
    /// </summary>
    public class IRRS_LTC_AbnormalThought : cState
    {
        public IRRS_LTC_AbnormalThought(ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "FK702332", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            var sm = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // As elsewhere, a null factory result makes this pass null to Include rather than
            // skipping the Include call.
            stateResults.Include(sm?.IRRS_LTC_iJ2g_AbnormalThought(Module));
        }
    }
}
