/*
 * Six rules, O4a to O4f, each register under their own key from FK201912 to FK201917. On Validate
 * each one passes the module ID and the FieldEdit(1) value of FK201902 to the like-named method of
 * the method set that CCRS_StateMethodFactory builds for the record's fiscal year. The returned
 * result goes straight to stateResults.Include, and so does null when no method set is returned.
 * The classes hold no state of their own beyond the module kept by the base class.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// O4a to O4f all take FK201902, the field O1 is registered under, as input. None of them
    /// checks record type.
    /// </summary>
    public class CCRS_DaysMedication_O4a : cState
    {
        /// <summary>
        /// The key given to the base constructor is the field this rule is registered under, not
        /// the field whose value is checked; in every O4 rule the checked field is FK201902.
        /// </summary>
        public CCRS_DaysMedication_O4a(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201912", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			// The method set is chosen afresh from the record's FiscalYear on every call, so
			// records from different fiscal years run whatever method set the factory returns for
			// each year.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_DaysMedication_O4a(Module.ModuleElement.ModuleID, Module.Fields["FK201902"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    /// <summary>
    /// This has the same shape as O4a; only the registered key FK201913 and the method called
    /// differ.
    /// </summary>
    public class CCRS_DaysMedication_O4b : cState
    {
        public CCRS_DaysMedication_O4b(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201913", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_DaysMedication_O4b(Module.ModuleElement.ModuleID, Module.Fields["FK201902"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    public class CCRS_DaysMedication_O4c : cState
    {
        public CCRS_DaysMedication_O4c(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201914", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_DaysMedication_O4c(Module.ModuleElement.ModuleID, Module.Fields["FK201902"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    public class CCRS_DaysMedication_O4d : cState
    {
        public CCRS_DaysMedication_O4d(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201915", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_DaysMedication_O4d(Module.ModuleElement.ModuleID, Module.Fields["FK201902"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    public class CCRS_DaysMedication_O4e : cState
    {
        public CCRS_DaysMedication_O4e(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201916", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_DaysMedication_O4e(Module.ModuleElement.ModuleID, Module.Fields["FK201902"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    /// <summary>
    /// This is the last of the six, registered under FK201917, and it reads FK201902 just as O4a to
    /// O4e do.
    /// </summary>
    public class CCRS_DaysMedication_O4f : cState
    {
        public CCRS_DaysMedication_O4f(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201917", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
		{
			// As in the other O4 rules, a null from Create leaves stateResult null, and Include is
			// still called with it.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_DaysMedication_O4f(Module.ModuleElement.ModuleID, Module.Fields["FK201902"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }
}
