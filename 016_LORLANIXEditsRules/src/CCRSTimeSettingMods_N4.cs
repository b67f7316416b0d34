/*
 * Thirteen rules, N4all and N4a to N4l, are registered under the consecutive keys FK201842 to
 * FK201854. Each Validate returns first unless the record type is "FA", then asks
 * CCRS_StateMethodFactory for the method set of the record's fiscal year and calls the like-named
 * method. N4all passes the module ID and the FieldEdit(1) value of FK200602; each lettered rule
 * passes those plus the FieldEdit(1) value of FK201842, N4all's own key. The result goes to
 * stateResults.Include, and so does null when no method set is returned.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This is the parent rule of the group: FK201842, the key it registers under, is the field
    /// that every N4a to N4l rule reads as its second input.
    /// </summary>
    public class CCRS_PreferredSetting_N4all : cState
    {
        public CCRS_PreferredSetting_N4all(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201842", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			// Skips every record whose record type is not exactly "FA", including a null type,
			// without adding any result. The same gate is repeated in each N4 rule.
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			// Create is called again with the record's FiscalYear on each Validate; when it
			// returns null the null-conditional call is skipped and a null stateResult is passed
			// on.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4all(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
			stateResults.Include(stateResult);
		}
    }

    /// <summary>
    /// This is the first lettered rule, registered under FK201843; N4b to N4l each take the next
    /// key in turn, up to FK201854 for N4l.
    /// </summary>
    public class CCRS_PreferredSetting_N4a : cState
	{
        public CCRS_PreferredSetting_N4a(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201843", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			// When this gate returns, no field is read and no result is included, so a record
			// whose type is not "FA" adds nothing for N4a.
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			// The arguments go module ID, then FK200602, then FK201842, and every lettered N4 rule
			// keeps that order; swapping the two field lookups would hand each value to the other
			// parameter.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4a(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// This is the same as N4a except for the key FK201844 and the method called.
    /// </summary>
    public class CCRS_PreferredSetting_N4b : cState
	{
        public CCRS_PreferredSetting_N4b(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201844", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4b(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// It is registered under FK201845, with the same gate and the same two inputs as N4a.
    /// </summary>
    public class CCRS_PreferredSetting_N4c : cState
	{
        public CCRS_PreferredSetting_N4c(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201845", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
		{
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4c(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// It is keyed FK201846; like each lettered rule it reads FK200602 and FK201842, never its own
    /// key.
    /// </summary>
    public class CCRS_PreferredSetting_N4d : cState
	{
        public CCRS_PreferredSetting_N4d(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201846", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
		{
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4d(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// It is registered under FK201847, and its inputs and argument order match N4a.
    /// </summary>
    public class CCRS_PreferredSetting_N4e : cState
	{
        public CCRS_PreferredSetting_N4e(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201847", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4e(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// It is keyed FK201848, the seventh key of the group counting N4all's FK201842 as the first.
    /// </summary>
    public class CCRS_PreferredSetting_N4f : cState
	{
        public CCRS_PreferredSetting_N4f(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201848", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4f(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// It is registered under FK201849; only the key and the method called set it apart from N4a.
    /// </summary>
    public class CCRS_PreferredSetting_N4g : cState
	{
        public CCRS_PreferredSetting_N4g(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201849", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4g(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// It is keyed FK201850, the eighth lettered rule; its gate and inputs match N4a.
    /// </summary>
    public class CCRS_PreferredSetting_N4h : cState
	{
        public CCRS_PreferredSetting_N4h(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201850", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4h(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// It is registered under FK201851 and follows the same gate, lookup and include steps as the
    /// other lettered rules.
    /// </summary>
    public class CCRS_PreferredSetting_N4i : cState
	{
        public CCRS_PreferredSetting_N4i(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201851", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4i(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// It is keyed FK201852, and it passes FK200602 and FK201842 in the usual order.
    /// </summary>
    public class CCRS_PreferredSetting_N4j : cState
	{
        public CCRS_PreferredSetting_N4j(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201852", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4j(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// It is registered under FK201853, the second-to-last key of the group.
    /// </summary>
    public class CCRS_PreferredSetting_N4k : cState
	{
        public CCRS_PreferredSetting_N4k(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201853", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4k(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// This is the last rule of the group, keyed FK201854; like every N4 rule it reads FK200602 and
    /// FK201842 and never its own key.
    /// </summary>
    public class CCRS_PreferredSetting_N4l : cState
	{
        public CCRS_PreferredSetting_N4l(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201854", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			// The factory lookup happens only after the gate passes, so a record whose type is not
			// "FA" never reaches Create, even from a fiscal year with no method set.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_PreferredSetting_N4l(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK201842"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }
}
