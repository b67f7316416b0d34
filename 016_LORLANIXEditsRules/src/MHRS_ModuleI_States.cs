using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using Environment = System.Environment;

#pragma warning disable CS0219

namespace LORLANIX.EditsRules
{
    #region 1j

    /// <summary>
    /// State for item 1j. Its code FK301410 starts a run that rises by one per class, up to
    /// MHRS_I11g's FK301443.
    /// </summary>
    public class MHRS_I1j : cState
    {
        /// <summary>
        /// externalOccurrence defaults to false, so a caller can build this state from the module
        /// alone. The flag is only passed on to cState.
        /// </summary>
        public MHRS_I1j(IModule module, bool externalOccurrence = false)
            : base(module, "FK301410", externalOccurrence)
        {
        }

        /// <summary>
        /// occurrenceNumber is not read. The outcome depends only on Module and the fiscal year of
        /// its record.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The factory is keyed only on FiscalYear, so the record's year decides which
            // MHRS_StateMethodsBase implementation runs the check.
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If the factory returns null, methods?. skips the call and Include receives null.
            // Otherwise the 1j health-conditions rule gets the full Module.
            stateResults.Include(methods?.MHRS_I1j_HealthConditions(Module));
        }
    }

    #endregion

    #region 1k

    /// <summary>
    /// State for item 1k, code FK301411. It is the 1j pattern with the next lettered rule.
    /// </summary>
    public class MHRS_I1k : cState
    {
        public MHRS_I1k(IModule module, bool externalOccurrence = false)
            : base(module, "FK301411", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Looked up again on each call, so a change to the record's FiscalYear between
            // validations changes which rule set runs.
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The states 1j to 1q differ only in their code and in which lettered
            // health-conditions rule they call.
            stateResults.Include(methods?.MHRS_I1k_HealthConditions(Module));
        }
    }

    #endregion

    #region 1l

    /// <summary>
    /// State for item 1l, code FK301412.
    /// </summary>
    public class MHRS_I1l : cState
    {
        public MHRS_I1l(IModule module, bool externalOccurrence = false)
            : base(module, "FK301412", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Calls the 1l health-conditions rule with the whole Module, so the rule can reach any
            // element of the module.
            stateResults.Include(methods?.MHRS_I1l_HealthConditions(Module));
        }
    }

    #endregion

    #region 1m

    /// <summary>
    /// State for item 1m, code FK301413.
    /// </summary>
    public class MHRS_I1m : cState
    {
        public MHRS_I1m(IModule module, bool externalOccurrence = false)
            : base(module, "FK301413", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I1m_HealthConditions(Module));
        }
    }

    #endregion

    #region 1n

    /// <summary>
    /// State for item 1n, code FK301414.
    /// </summary>
    public class MHRS_I1n : cState
    {
        public MHRS_I1n(IModule module, bool externalOccurrence = false)
            : base(module, "FK301414", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I1n_HealthConditions(Module));
        }
    }

    #endregion

    #region 1o

    /// <summary>
    /// State for item 1o, code FK301415.
    /// </summary>
    public class MHRS_I1o : cState
    {
        public MHRS_I1o(IModule module, bool externalOccurrence = false)
            : base(module, "FK301415", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I1o_HealthConditions(Module));
        }
    }

    #endregion

    #region 1p

    /// <summary>
    /// State for item 1p, code FK301416.
    /// </summary>
    public class MHRS_I1p : cState
    {
        public MHRS_I1p(IModule module, bool externalOccurrence = false)
            : base(module, "FK301416", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I1p_HealthConditions(Module));
        }
    }

    #endregion

    #region 1q

    /// <summary>
    /// State for item 1q, code FK301417. It is the last of the health-conditions states.
    /// </summary>
    public class MHRS_I1q : cState
    {
        public MHRS_I1q(IModule module, bool externalOccurrence = false)
            : base(module, "FK301417", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null rule set from the factory leads Include to receive null here, just as in the
            // other states.
            stateResults.Include(methods?.MHRS_I1q_HealthConditions(Module));
        }
    }

    #endregion

    #region 2a

    /// <summary>
    /// First of the pyramidal-signs states, 2a to 2g, with codes FK301418 to FK301424.
    /// </summary>
    public class MHRS_I2a : cState
    {
        public MHRS_I2a(IModule module, bool externalOccurrence = false)
            : base(module, "FK301418", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Calls the 2a pyramidal-signs rule. The 2b to 2g states call their own lettered
            // variants the same way.
            stateResults.Include(methods?.MHRS_I2a_PyramidalSigns(Module));
        }
    }

    #endregion

    #region 2b

    /// <summary>
    /// State for item 2b, code FK301419.
    /// </summary>
    public class MHRS_I2b : cState
    {
        public MHRS_I2b(IModule module, bool externalOccurrence = false)
            : base(module, "FK301419", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I2b_PyramidalSigns(Module));
        }
    }

    #endregion

    #region 2c

    /// <summary>
    /// State for item 2c, code FK301420.
    /// </summary>
    public class MHRS_I2c : cState
    {
        public MHRS_I2c(IModule module, bool externalOccurrence = false)
            : base(module, "FK301420", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I2c_PyramidalSigns(Module));
        }
    }

    #endregion

    #region 2d

    /// <summary>
    /// State for item 2d, code FK301421.
    /// </summary>
    public class MHRS_I2d : cState
    {
        public MHRS_I2d(IModule module, bool externalOccurrence = false)
            : base(module, "FK301421", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I2d_PyramidalSigns(Module));
        }
    }

    #endregion

    #region 2e

    /// <summary>
    /// State for item 2e, code FK301422.
    /// </summary>
    public class MHRS_I2e : cState
    {
        public MHRS_I2e(IModule module, bool externalOccurrence = false)
            : base(module, "FK301422", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I2e_PyramidalSigns(Module));
        }
    }

    #endregion

    #region 2f

    /// <summary>
    /// State for item 2f, code FK301423.
    /// </summary>
    public class MHRS_I2f : cState
    {
        public MHRS_I2f(IModule module, bool externalOccurrence = false)
            : base(module, "FK301423", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I2f_PyramidalSigns(Module));
        }
    }

    #endregion

    #region 2g

    /// <summary>
    /// State for item 2g, code FK301424. It is the last pyramidal-signs state.
    /// </summary>
    public class MHRS_I2g : cState
    {
        public MHRS_I2g(IModule module, bool externalOccurrence = false)
            : base(module, "FK301424", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I2g_PyramidalSigns(Module));
        }
    }

    #endregion

    #region 3

    /// <summary>
    /// State for item 3, code FK301425. It runs the sexual-functioning rule on the whole Module.
    /// </summary>
    public class MHRS_I3 : cState
    {
        public MHRS_I3(IModule module, bool externalOccurrence = false)
            : base(module, "FK301425", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I3_SexualFunctioning(Module));
        }
    }

    #endregion

    #region 4

    /// <summary>
    /// State for item 4, code FK301426. It runs the self-reported-health rule.
    /// </summary>
    public class MHRS_I4 : cState
    {
        public MHRS_I4(IModule module, bool externalOccurrence = false)
            : base(module, "FK301426", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I4_SelfReportedHealth(Module));
        }
    }

    #endregion

    #region 5

    /// <summary>
    /// State for item 5, code FK301427. It runs the chewing/swallowing rule.
    /// </summary>
    public class MHRS_I5 : cState
    {
        public MHRS_I5(IModule module, bool externalOccurrence = false)
            : base(module, "FK301427", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I5_ChewingSwallowing(Module));
        }
    }

    #endregion

    #region 6aa

    /// <summary>
    /// State for item 6aa, code FK301428. It and 6ab both call skin-problems rules, each with its
    /// own lettered method.
    /// </summary>
    public class MHRS_I6aa : cState
    {
        public MHRS_I6aa(IModule module, bool externalOccurrence = false)
            : base(module, "FK301428", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I6aa_SkinProblems(Module));
        }
    }

    #endregion

    #region 6ab

    /// <summary>
    /// State for item 6ab, code FK301429.
    /// </summary>
    public class MHRS_I6ab : cState
    {
        public MHRS_I6ab(IModule module, bool externalOccurrence = false)
            : base(module, "FK301429", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I6ab_SkinProblems(Module));
        }
    }

    #endregion

    #region 6b

    /// <summary>
    /// State for item 6b, code FK301430. It runs the foot-problems rule.
    /// </summary>
    public class MHRS_I6b : cState
    {
        public MHRS_I6b(IModule module, bool externalOccurrence = false)
            : base(module, "FK301430", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I6b_FootProblems(Module));
        }
    }

    #endregion

    #region 7a

    /// <summary>
    /// State for item 7a, code FK301431. It runs the falls rule.
    /// </summary>
    public class MHRS_I7a : cState
    {
        public MHRS_I7a(IModule module, bool externalOccurrence = false)
            : base(module, "FK301431", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I7a_Falls(Module));
        }
    }

    #endregion

    #region 7b

    /// <summary>
    /// State for item 7b, code FK301432. It runs the recent-falls rule.
    /// </summary>
    public class MHRS_I7b : cState
    {
        /// <summary>
        /// Unlike 7a, this constructor gives externalOccurrence no default, so every caller must
        /// pass it.
        /// </summary>
        public MHRS_I7b(IModule module, bool externalOccurrence)
            : base(module, "FK301432", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I7b_RecentFalls(Module));
        }
    }

    #endregion

    #region 8a

    /// <summary>
    /// State for item 8a, code FK301433. It and 8b call separate pain-frequency rules.
    /// </summary>
    public class MHRS_I8a : cState
    {
        public MHRS_I8a(IModule module, bool externalOccurrence = false)
            : base(module, "FK301433", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I8a_PainFrequency(Module));
        }
    }

    #endregion

    #region 8b

    /// <summary>
    /// State for item 8b, code FK301434.
    /// </summary>
    public class MHRS_I8b : cState
    {
        public MHRS_I8b(IModule module, bool externalOccurrence = false)
            : base(module, "FK301434", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I8b_PainFrequency(Module));
        }
    }

    #endregion

    #region 9

    /// <summary>
    /// State for item 9, code FK301435. It runs the bladder rule.
    /// </summary>
    public class MHRS_I9 : cState
    {
        public MHRS_I9(IModule module, bool externalOccurrence = false)
            : base(module, "FK301435", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I9_Bladder(Module));
        }
    }

    #endregion

    #region 10

    public class MHRS_I10 : cState
    {
        public MHRS_I10(IModule module, bool externalOccurrence = false)
            : base(module, "FK301436", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I10_Bowel(Module));
        }
    }

    #endregion

    #region 11a

    /// <summary>
    /// State for item 11a, code FK301437. From here on, each constructor requires
    /// externalOccurrence.
    /// </summary>
    public class MHRS_I11a : cState
    {
        public MHRS_I11a(IModule module, bool externalOccurrence)
            : base(module, "FK301437", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule takes no arguments, so this module supplies only the fiscal year that picks
            // the rule set.
            stateResults.Include(methods?.MHRS_I11a_MedicalDiagnoses());
        }
    }

    #endregion

    #region 11b

    /// <summary>
    /// State for item 11b, code FK301438.
    /// </summary>
    public class MHRS_I11b : cState
    {
        public MHRS_I11b(IModule module, bool externalOccurrence)
            : base(module, "FK301438", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I11b_MedicalDiagnoses());
        }
    }

    #endregion

    #region 11c

    /// <summary>
    /// State for item 11c, code FK301439.
    /// </summary>
    public class MHRS_I11c : cState
    {
        public MHRS_I11c(IModule module, bool externalOccurrence)
            : base(module, "FK301439", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I11c_MedicalDiagnoses());
        }
    }

    #endregion

    #region 11d

    /// <summary>
    /// State for item 11d, code FK301440.
    /// </summary>
    public class MHRS_I11d : cState
    {
        public MHRS_I11d(IModule module, bool externalOccurrence)
            : base(module, "FK301440", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I11d_MedicalDiagnoses());
        }
    }

    #endregion

    #region 11e

    /// <summary>
    /// State for item 11e, code FK301441.
    /// </summary>
    public class MHRS_I11e : cState
    {
        public MHRS_I11e(IModule module, bool externalOccurrence)
            : base(module, "FK301441", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I11e_MedicalDiagnoses());
        }
    }

    #endregion

    #region 11f

    /// <summary>
    /// State for item 11f, code FK301442.
    /// </summary>
    public class MHRS_I11f : cState
    {
        public MHRS_I11f(IModule module, bool externalOccurrence)
            : base(module, "FK301442", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I11f_MedicalDiagnoses());
        }
    }

    #endregion

    #region 11g

    /// <summary>
    /// State for item 11g, code FK301443. This ends the run of consecutive codes that began at 1j.
    /// </summary>
    public class MHRS_I11g : cState
    {
        public MHRS_I11g(IModule module, bool externalOccurrence)
            : base(module, "FK301443", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_I11g_MedicalDiagnoses());
        }
    }

    #endregion

    #region 11

    /// <summary>
    /// State for item 11. Its code is FK301494, not the next value after 11g's FK301443.
    /// </summary>
    public class MHRS_I11 : cState
    {
        public MHRS_I11(IModule module, bool externalOccurrence)
            : base(module, "FK301494", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Calls the other-medical-diagnoses rule, again without arguments, so only the fiscal
            // year comes from the module.
            stateResults.Include(methods?.MHRS_I11_MedicalDiagnosesOther());
        }
    }

    #endregion


}
