/*
 * Ten rules follow one shape. Each registers under a field key from FK202003 to FK202012 through
 * the cState constructor, then forwards to the like-named method of the fiscal-year method set
 * from CCRS_StateMethodFactory.Create. The result goes to stateResults.Include. P1aAll sends only
 * the module ID, while P1aa to P1ai each also send the FieldEdit(1) value of FK202003. The classes
 * hold no state of their own beyond the module kept by the base class.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Registered under FK202003, the field that P1aa to P1ai all take as input. No P1 rule checks
    /// record type, so every record type is validated.
    /// </summary>
    public class CCRS_SpecialTreatments_P1aAll : cState
    {
        /// <summary>
        /// FK202003 is both this rule's registered key and the field read by every P1aa to P1ai
        /// rule. If this key changes without the matching Fields["FK202003"] lookups in those
        /// rules, they will read a different field from the one P1aAll is registered under.
        /// </summary>
        public CCRS_SpecialTreatments_P1aAll(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202003", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			// Only the module ID is passed, so this class supplies no field value to the P1aAll
			// check.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_SpecialTreatments_P1aAll(Module.ModuleElement.ModuleID);
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// This is the first of nine sub-rules, registered under FK202004; the rest take one key each
    /// in turn, up to FK202012 for P1ai.
    /// </summary>
    public class CCRS_SpecialTreatments_P1aa : cState
    {
        public CCRS_SpecialTreatments_P1aa(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202004", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			// Create is called again on each Validate with the record's FiscalYear. A null from it
			// makes the null-conditional call yield null, and that null is still passed to
			// Include.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_SpecialTreatments_P1aa(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    /// <summary>
    /// This is the same as P1aa apart from the registered key FK202005 and the method called.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ab : cState
    {
        public CCRS_SpecialTreatments_P1ab(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202005", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_SpecialTreatments_P1ab(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    /// <summary>
    /// It registers under FK202006 and still reads FK202003, not its own key.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ac : cState
    {
        public CCRS_SpecialTreatments_P1ac(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202006", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_SpecialTreatments_P1ac(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    public class CCRS_SpecialTreatments_P1ad : cState
    {
        public CCRS_SpecialTreatments_P1ad(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202007", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_SpecialTreatments_P1ad(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    /// <summary>
    /// This is the fifth sub-rule, keyed FK202008; its input and the way it forwards the result
    /// match P1aa.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ae : cState
    {
        public CCRS_SpecialTreatments_P1ae(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202008", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_SpecialTreatments_P1ae(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    public class CCRS_SpecialTreatments_P1af : cState
    {
        public CCRS_SpecialTreatments_P1af(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202009", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_SpecialTreatments_P1af(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    /// <summary>
    /// It registers under FK202010; like every P1 sub-rule it sends the module ID first and the
    /// FK202003 value second.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ag : cState
    {
        public CCRS_SpecialTreatments_P1ag(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202010", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_SpecialTreatments_P1ag(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    public class CCRS_SpecialTreatments_P1ah : cState
    {
        public CCRS_SpecialTreatments_P1ah(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202011", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_SpecialTreatments_P1ah(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    /// <summary>
    /// This is the last sub-rule; its key FK202012 ends the run that P1aa starts at FK202004.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ai : cState
    {
        public CCRS_SpecialTreatments_P1ai(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202012", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			// Like each P1 sub-rule, it reads FK202003 rather than its own key FK202012, and it
			// includes whatever the factory's method returns, null included.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_SpecialTreatments_P1ai(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }
}
