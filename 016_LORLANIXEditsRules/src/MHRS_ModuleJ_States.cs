/*
 * Defines the validation states for the J items: life events 1a to 1p, their causes in 2, and
 * other indicators 3a and 3b. Their codes run from FK301501 up by one to FK301519. Each Validate
 * picks the rule set for the record's fiscal year through MHRS_StateMethodFactory and adds the
 * chosen rule's result to stateResults, passing null along when no rule set is returned. The
 * inputs differ: 1a to 1l receive only ModuleElement.ModuleID, 1m to 1p receive nothing, and 2, 3a
 * and 3b receive the whole Module. Every constructor except those of 3a and 3b requires
 * externalOccurrence to be supplied.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using Environment = System.Environment;

#pragma warning disable CS0219

namespace LORLANIX.EditsRules
{
    #region 1a

    /// <summary>
    /// State for item 1a, code FK301501. It starts the life-events run that ends at 1p's FK301516.
    /// </summary>
    public class MHRS_J1a : cState
    {
        /// <summary>
        /// No default for externalOccurrence, so each caller must decide and pass the flag.
        /// </summary>
        public MHRS_J1a(IModule module, bool externalOccurrence)
            : base(module, "FK301501", externalOccurrence)
        {
        }

        /// <summary>
        /// occurrenceNumber is ignored. Only the module ID and the record's fiscal year influence
        /// the outcome.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only the module's ID reaches the rule, not the Module object, so the rule works from
            // that identifier.
            stateResults.Include(methods?.MHRS_J1a_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1b

    /// <summary>
    /// State for item 1b, code FK301502.
    /// </summary>
    public class MHRS_J1b : cState
    {
        public MHRS_J1b(IModule module, bool externalOccurrence)
            : base(module, "FK301502", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1b_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1c

    /// <summary>
    /// State for item 1c, code FK301503.
    /// </summary>
    public class MHRS_J1c : cState
    {
        public MHRS_J1c(IModule module, bool externalOccurrence)
            : base(module, "FK301503", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1c_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1d

    /// <summary>
    /// State for item 1d, code FK301504.
    /// </summary>
    public class MHRS_J1d : cState
    {
        public MHRS_J1d(IModule module, bool externalOccurrence)
            : base(module, "FK301504", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1d_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1e

    /// <summary>
    /// State for item 1e, code FK301505.
    /// </summary>
    public class MHRS_J1e : cState
    {
        public MHRS_J1e(IModule module, bool externalOccurrence)
            : base(module, "FK301505", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1e_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1f

    /// <summary>
    /// State for item 1f, code FK301506.
    /// </summary>
    public class MHRS_J1f : cState
    {
        public MHRS_J1f(IModule module, bool externalOccurrence)
            : base(module, "FK301506", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1f_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1g

    /// <summary>
    /// State for item 1g, code FK301507.
    /// </summary>
    public class MHRS_J1g : cState
    {
        public MHRS_J1g(IModule module, bool externalOccurrence)
            : base(module, "FK301507", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1g_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1h

    /// <summary>
    /// State for item 1h, code FK301508.
    /// </summary>
    public class MHRS_J1h : cState
    {
        public MHRS_J1h(IModule module, bool externalOccurrence)
            : base(module, "FK301508", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1h_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1i

    /// <summary>
    /// State for item 1i, code FK301509.
    /// </summary>
    public class MHRS_J1i : cState
    {
        public MHRS_J1i(IModule module, bool externalOccurrence)
            : base(module, "FK301509", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1i_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1j

    /// <summary>
    /// State for item 1j, code FK301510.
    /// </summary>
    public class MHRS_J1j : cState
    {
        public MHRS_J1j(IModule module, bool externalOccurrence)
            : base(module, "FK301510", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1j_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1k

    /// <summary>
    /// State for item 1k, code FK301511.
    /// </summary>
    public class MHRS_J1k : cState
    {
        public MHRS_J1k(IModule module, bool externalOccurrence)
            : base(module, "FK301511", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1k_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1l

    /// <summary>
    /// State for item 1l, code FK301512. It is the last life-events state that passes the module
    /// ID.
    /// </summary>
    public class MHRS_J1l : cState
    {
        public MHRS_J1l(IModule module, bool externalOccurrence)
            : base(module, "FK301512", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1l_LifeEvents(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region 1m

    /// <summary>
    /// State for item 1m, code FK301513. From here to 1p, the rules are called with no arguments.
    /// </summary>
    public class MHRS_J1m : cState
    {
        public MHRS_J1m(IModule module, bool externalOccurrence)
            : base(module, "FK301513", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // With no argument, the module contributes only the fiscal year used to choose the
            // rule set.
            stateResults.Include(methods?.MHRS_J1m_LifeEvents());
        }
    }

    #endregion

    #region 1n

    /// <summary>
    /// State for item 1n, code FK301514.
    /// </summary>
    public class MHRS_J1n : cState
    {
        public MHRS_J1n(IModule module, bool externalOccurrence)
            : base(module, "FK301514", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1n_LifeEvents());
        }
    }

    #endregion

    #region 1o

    /// <summary>
    /// State for item 1o, code FK301515.
    /// </summary>
    public class MHRS_J1o : cState
    {
        public MHRS_J1o(IModule module, bool externalOccurrence)
            : base(module, "FK301515", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1o_LifeEvents());
        }
    }

    #endregion

    #region 1p

    /// <summary>
    /// State for item 1p, code FK301516.
    /// </summary>
    public class MHRS_J1p : cState
    {
        public MHRS_J1p(IModule module, bool externalOccurrence)
            : base(module, "FK301516", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J1p_LifeEvents());
        }
    }

    #endregion

    #region 2

    /// <summary>
    /// State for item 2, code FK301517. It runs the life-event-causes rule on the whole Module.
    /// </summary>
    public class MHRS_J2 : cState
    {
        public MHRS_J2(IModule module, bool externalOccurrence)
            : base(module, "FK301517", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J2_LifeEventCauses(Module));
        }
    }

    #endregion

    #region 3a

    /// <summary>
    /// State for item 3a, code FK301518. Like 3b, it lets externalOccurrence default to false.
    /// </summary>
    public class MHRS_J3a : cState
    {
        public MHRS_J3a(IModule module, bool externalOccurrence = false)
            : base(module, "FK301518", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Unlike the 1a to 1p states, it hands the entire Module to the other-indicators rule.
            stateResults.Include(methods?.MHRS_J3a_OtherIndicators(Module));
        }
    }

    #endregion

    #region 3b

    /// <summary>
    /// State for item 3b, code FK301519. It is the last J state.
    /// </summary>
    public class MHRS_J3b : cState
    {
        public MHRS_J3b(IModule module, bool externalOccurrence = false)
            : base(module, "FK301519", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_J3b_OtherIndicators(Module));
        }
    }

    #endregion


}
