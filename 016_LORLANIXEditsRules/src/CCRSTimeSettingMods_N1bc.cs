/*
 * Eight rules register their own field keys, then call the like-named method of the fiscal-year
 * method set from CCRS_StateMethodFactory and pass the result to stateResults.Include. N1b, N1c
 * and N2 run for any record type, while each N3 rule returns early unless the record type is "FA".
 * N1b and N1c pass FK201803, and N2 and N3all pass FK200602. N3a to N3d pass both FK200602 and
 * FK201822, the key N3all is registered under.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Registered under field FK201805. It checks against FK201803, and it has no record type check,
    /// so it runs for every record type.
    /// </summary>
    public class CCRS_TimeAwake_N1b : cState
    {
        public CCRS_TimeAwake_N1b(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201805", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_TimeAwake_N1b(Module.ModuleElement.ModuleID, Module.Fields["FK201803"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    /// <summary>
    /// Like N1b, this is checked against FK201803 with no record type gate, but it is registered
    /// under FK201806.
    /// </summary>
    public class CCRS_TimeAwake_N1c : cState
    {
        public CCRS_TimeAwake_N1c(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201806", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_TimeAwake_N1c(Module.ModuleElement.ModuleID, Module.Fields["FK201803"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
	}

	/// <summary>
	/// It is registered under FK201812, yet its input is FK200602, the same field the N3, N4 and N5
	/// rules read, and no record type gate comes before the call.
	/// </summary>
	public class CCRS_AverageTime_N2 : cState
    {
        public CCRS_AverageTime_N2(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201812", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_AverageTime_N2(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

	/// <summary>
	/// This is the parent of N3a to N3d: its key FK201822 is the second input each of them passes
	/// after FK200602.
	/// </summary>
	public class CCRS_PreferredSetting_N3all : cState
	{
		public CCRS_PreferredSetting_N3all(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201822", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
		{
			// Only records whose record type is exactly "FA" are checked. The == comparison is
			// case-sensitive, and a null type also returns here, so no result is added.
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			// N3all passes only FK200602, not the value of its own key FK201822.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N3all(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
	}

    /// <summary>
    /// It sends two values, FK200602 first and FK201822 second, the same order that N3b to N3d use.
    /// </summary>
    public class CCRS_PreferredSetting_N3a : cState
    {
        public CCRS_PreferredSetting_N3a(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201823", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			// This is the same "FA" gate as in N3all; when it returns, neither the factory nor the
			// field lookups run and this rule adds nothing to stateResults.
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			// Create runs on each call with the record's FiscalYear; a null from it leaves
			// stateResult null, and Include still receives it.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N3a(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201822"].FieldEdit(1));
			stateResults.Include(stateResult);

        }
    }

    public class CCRS_PreferredSetting_N3b : cState
    {
        public CCRS_PreferredSetting_N3b(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201824", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N3b(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201822"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// It is registered under FK201825; the gate, the inputs and the argument order match N3a.
    /// </summary>
    public class CCRS_PreferredSetting_N3c : cState
    {
        public CCRS_PreferredSetting_N3c(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201825", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N3c(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201822"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// This is the last of the four sub-rules, keyed FK201826, and it reads the same two fields as
    /// N3a.
    /// </summary>
    public class CCRS_PreferredSetting_N3d : cState
    {
        public CCRS_PreferredSetting_N3d(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201826", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N3d(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201822"].FieldEdit(1));
			// As in every N3 rule, this line is reached only for "FA" records.
			stateResults.Include(stateResult);
        }
    }
}
