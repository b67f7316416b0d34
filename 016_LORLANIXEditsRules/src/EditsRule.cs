/*
 * Defines a set of rule classes derived from cState. Each one passes its own key literal and the
 * externalOccurrence flag to the base constructor and overrides Validate. Validate asks
 * CCRS_StateMethodFactory for an implementation chosen by the record's FiscalYear and calls the
 * method named like the class, passing ModuleID and, for some rules, a record setting or the
 * FieldEdit(1) value of other fields. Whatever comes back goes to stateResults.Include. The
 * classes declare no fields, so every input is read from Module when Validate runs. Several rules
 * read fields whose keys are the base keys of other rules here, such as FK200602 and FK200606.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Its base key is FK200334, but its check also depends on field FK200332, which none of these
	/// rules uses as its base key.
	/// </summary>
	public class CCRS_DevelopmentalDisabilityStatus_AB10c : cState
	{
		/// <summary>
		/// The constructor only forwards the module, the key literal and externalOccurrence to
		/// cState. That key literal is the only thing that sets the rule apart when it is
		/// constructed.
		/// </summary>
		public CCRS_DevelopmentalDisabilityStatus_AB10c(IModule module, bool externalOccurrence) : base(module, "FK200334", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The factory is called again on every Validate with the record's current fiscal year,
			// so the implementation follows FiscalYear at call time. If Create returns null, the
			// ?. operator skips the whole call, argument evaluation included. In that case neither
			// the RFIKey setting nor field FK200332 is read, and result is null.
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_DevelopmentalDisabilityStatus_AB10c(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString(),
				Module.Fields["FK200332"].FieldEdit(1)
			);
			// Include gets the result unchanged, including null when Create produced no
			// implementation. How a null is handled is left to IStateResults.
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Same shape as the AB10c rule, but keyed FK200335 and calling
	/// CCRS_DevelopmentalDisabilityStatus_AB10d. It reads the same three inputs: ModuleID, the
	/// RFIKey setting and FieldEdit(1) of FK200332.
	/// </summary>
	public class CCRS_DevelopmentalDisabilityStatus_AB10d : cState
	{
		public CCRS_DevelopmentalDisabilityStatus_AB10d(IModule module, bool externalOccurrence) : base(module, "FK200335", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// When the factory returns null for the fiscal year, field FK200332 is not looked up
			// at all and a null result reaches Include.
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_DevelopmentalDisabilityStatus_AB10d(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString(),
				Module.Fields["FK200332"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200336. It shares the FK200332 dependency with the other AB10 rules, so changing how
	/// that field is read affects all four of them alike.
	/// </summary>
	public class CCRS_DevelopmentalDisabilityStatus_AB10e : cState
	{
		public CCRS_DevelopmentalDisabilityStatus_AB10e(IModule module, bool externalOccurrence) : base(module, "FK200336", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_DevelopmentalDisabilityStatus_AB10e(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString(),
				Module.Fields["FK200332"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200337 and the last of the four AB10 rules. The arguments keep the order ModuleID,
	/// RFIKey setting, FK200332 value, which must match the factory method's parameters.
	/// </summary>
	public class CCRS_DevelopmentalDisabilityStatus_AB10f : cState
	{
		public CCRS_DevelopmentalDisabilityStatus_AB10f(IModule module, bool externalOccurrence) : base(module, "FK200337", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_DevelopmentalDisabilityStatus_AB10f(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString(),
				Module.Fields["FK200332"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200502. Only ModuleID is handed to the factory method, so no field value or record
	/// setting from the module enters this check.
	/// </summary>
	public class CCRS_PrivatePayResidentFlag_AD1 : cState
	{
		public CCRS_PrivatePayResidentFlag_AD1(IModule module, bool externalOccurrence) : base(module, "FK200502", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// With a single argument there is nothing to evaluate lazily. A null factory simply
			// yields a null result.
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_PrivatePayResidentFlag_AD1(
				Module.ModuleElement.ModuleID
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200503. It is the only rule here that passes the RHFKey record setting rather than
	/// RFIKey, so swapping the key would send a different setting to CCRS_BedType_AD2.
	/// </summary>
	public class CCRS_BedType_AD2 : cState
	{
		public CCRS_BedType_AD2(IModule module, bool externalOccurrence) : base(module, "FK200503", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BedType_AD2(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RHFKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200504. Like AD1, it passes only ModuleID.
	/// </summary>
	public class CCRS_MISFunctionalCentreCode_AD3 : cState
	{
		public CCRS_MISFunctionalCentreCode_AD3(IModule module, bool externalOccurrence) : base(module, "FK200504", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_MISFunctionalCentreCode_AD3(
				Module.ModuleElement.ModuleID
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200505. It also passes only ModuleID, so its outcome varies with the module ID and
	/// the implementation chosen for the fiscal year.
	/// </summary>
	public class CCRS_ProgramType_AD4 : cState
	{
		public CCRS_ProgramType_AD4(IModule module, bool externalOccurrence) : base(module, "FK200505", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProgramType_AD4(
				Module.ModuleElement.ModuleID
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200403. This is the first of the AC1 rules, each of which passes ModuleID and the
	/// RFIKey setting and reads no fields.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1a : cState
	{
		public CCRS_CycleDailyEvents_AC1a(IModule module, bool externalOccurrence) : base(module, "FK200403", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The RFIKey setting is read only when the factory returned an implementation, because
			// ?. skips argument evaluation otherwise.
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1a(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200404. It takes the same two inputs as AC1a but calls CCRS_CycleDailyEvents_AC1b.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1b : cState
	{
		public CCRS_CycleDailyEvents_AC1b(IModule module, bool externalOccurrence) : base(module, "FK200404", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1b(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200405. It has the same inputs as the other AC1 rules.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1c : cState
	{
		public CCRS_CycleDailyEvents_AC1c(IModule module, bool externalOccurrence) : base(module, "FK200405", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1c(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200406. It differs from the neighbouring AC1 rules only in its key and the factory
	/// method it calls.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1d : cState
	{
		public CCRS_CycleDailyEvents_AC1d(IModule module, bool externalOccurrence) : base(module, "FK200406", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1d(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200407. Its inputs are ModuleID and the RFIKey setting as text.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1e : cState
	{
		public CCRS_CycleDailyEvents_AC1e(IModule module, bool externalOccurrence) : base(module, "FK200407", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1e(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200408. It calls CCRS_CycleDailyEvents_AC1f with ModuleID and the RFIKey setting.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1f : cState
	{
		public CCRS_CycleDailyEvents_AC1f(IModule module, bool externalOccurrence) : base(module, "FK200408", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1f(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200409. It follows the AC1 pattern.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1g : cState
	{
		public CCRS_CycleDailyEvents_AC1g(IModule module, bool externalOccurrence) : base(module, "FK200409", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1g(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200412. Key numbers in the AC1 group are not contiguous, so each class's literal has
	/// to be kept as written rather than derived from its position.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1i : cState
	{
		public CCRS_CycleDailyEvents_AC1i(IModule module, bool externalOccurrence) : base(module, "FK200412", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1i(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200413. It calls CCRS_CycleDailyEvents_AC1j.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1j : cState
	{
		public CCRS_CycleDailyEvents_AC1j(IModule module, bool externalOccurrence) : base(module, "FK200413", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1j(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200414. It calls CCRS_CycleDailyEvents_AC1k with the same two arguments.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1k : cState
	{
		public CCRS_CycleDailyEvents_AC1k(IModule module, bool externalOccurrence) : base(module, "FK200414", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1k(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200417. It calls CCRS_CycleDailyEvents_AC1m.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1m : cState
	{
		public CCRS_CycleDailyEvents_AC1m(IModule module, bool externalOccurrence) : base(module, "FK200417", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1m(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200418. It follows the AC1 pattern.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1n : cState
	{
		public CCRS_CycleDailyEvents_AC1n(IModule module, bool externalOccurrence) : base(module, "FK200418", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1n(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200419. It calls CCRS_CycleDailyEvents_AC1o.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1o : cState
	{
		public CCRS_CycleDailyEvents_AC1o(IModule module, bool externalOccurrence) : base(module, "FK200419", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1o(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200420. It calls CCRS_CycleDailyEvents_AC1p.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1p : cState
	{
		public CCRS_CycleDailyEvents_AC1p(IModule module, bool externalOccurrence) : base(module, "FK200420", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1p(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200421. It calls CCRS_CycleDailyEvents_AC1q.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1q : cState
	{
		public CCRS_CycleDailyEvents_AC1q(IModule module, bool externalOccurrence) : base(module, "FK200421", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1q(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200424. It calls CCRS_CycleDailyEvents_AC1s.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1s : cState
	{
		public CCRS_CycleDailyEvents_AC1s(IModule module, bool externalOccurrence) : base(module, "FK200424", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1s(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200425. It calls CCRS_CycleDailyEvents_AC1t.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1t : cState
	{
		public CCRS_CycleDailyEvents_AC1t(IModule module, bool externalOccurrence) : base(module, "FK200425", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1t(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200426. It calls CCRS_CycleDailyEvents_AC1u.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1u : cState
	{
		public CCRS_CycleDailyEvents_AC1u(IModule module, bool externalOccurrence) : base(module, "FK200426", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1u(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200427. It calls CCRS_CycleDailyEvents_AC1v.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1v : cState
	{
		public CCRS_CycleDailyEvents_AC1v(IModule module, bool externalOccurrence) : base(module, "FK200427", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1v(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200428. This is the last AC1 rule and takes the same ModuleID and RFIKey inputs as
	/// the rest of the group.
	/// </summary>
	public class CCRS_CycleDailyEvents_AC1w : cState
	{
		public CCRS_CycleDailyEvents_AC1w(IModule module, bool externalOccurrence) : base(module, "FK200428", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CycleDailyEvents_AC1w(
				Module.ModuleElement.ModuleID,
				Module.ModuleElement.RecordElement[eRecordSettingKey.RFIKey].ToString()
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200602 and given only ModuleID. That same key is read as a field by the B2, B3, B4
	/// and B5 rules below, so renaming it here would have to be matched in each of their Fields
	/// lookups.
	/// </summary>
	public class CCRS_Comatose_B1 : cState
	{
		public CCRS_Comatose_B1(IModule module, bool externalOccurrence) : base(module, "FK200602", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Comatose_B1(
				Module.ModuleElement.ModuleID
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200603. It passes FieldEdit(1) of FK200602, the base key of CCRS_Comatose_B1. The
	/// rules never call each other; each reads that field on its own when it validates.
	/// </summary>
	public class CCRS_ShortTermMemory_B2a : cState
	{
		public CCRS_ShortTermMemory_B2a(IModule module, bool externalOccurrence) : base(module, "FK200603", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ShortTermMemory_B2a(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200604. It has the same FK200602 dependency as B2a.
	/// </summary>
	public class CCRS_LongTermMemory_B2b : cState
	{
		public CCRS_LongTermMemory_B2b(IModule module, bool externalOccurrence) : base(module, "FK200604", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Fields is indexed with the literal FK200602, so the lookup only succeeds if the
			// module holds a field under exactly that key.
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_LongTermMemory_B2b(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200606. It passes FK200602 like the other B rules, and its own key is read as a
	/// field by the B3a to B3d rules.
	/// </summary>
	public class CCRS_MemoryAbility_B3all : cState
	{
		public CCRS_MemoryAbility_B3all(IModule module, bool externalOccurrence) : base(module, "FK200606", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_MemoryAbility_B3all(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200607. It reads two fields, FK200602 and then FK200606, and that argument order has
	/// to match the parameters of CCRS_MemoryAbility_B3a.
	/// </summary>
	public class CCRS_MemoryAbility_B3a : cState
	{
		public CCRS_MemoryAbility_B3a(IModule module, bool externalOccurrence) : base(module, "FK200607", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// If the factory is null, neither field is looked up, since both lookups sit inside
			// the skipped call.
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_MemoryAbility_B3a(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1),
				Module.Fields["FK200606"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200608. It has the same two field inputs, in the same order, as B3a.
	/// </summary>
	public class CCRS_MemoryAbility_B3b : cState
	{
		public CCRS_MemoryAbility_B3b(IModule module, bool externalOccurrence) : base(module, "FK200608", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_MemoryAbility_B3b(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1),
				Module.Fields["FK200606"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200609. It reads FK200602 and FK200606 like the other B3 letter rules.
	/// </summary>
	public class CCRS_MemoryAbility_B3c : cState
	{
		public CCRS_MemoryAbility_B3c(IModule module, bool externalOccurrence) : base(module, "FK200609", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_MemoryAbility_B3c(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1),
				Module.Fields["FK200606"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200610. It is the last rule depending on FK200606, the base key of
	/// CCRS_MemoryAbility_B3all.
	/// </summary>
	public class CCRS_MemoryAbility_B3d : cState
	{
		public CCRS_MemoryAbility_B3d(IModule module, bool externalOccurrence) : base(module, "FK200610", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_MemoryAbility_B3d(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1),
				Module.Fields["FK200606"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200612. It passes ModuleID and FieldEdit(1) of FK200602.
	/// </summary>
	public class CCRS_CognitiveSkill_B4 : cState
	{
		public CCRS_CognitiveSkill_B4(IModule module, bool externalOccurrence) : base(module, "FK200612", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CognitiveSkill_B4(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200614. This is the first of the B5 rules, each of which passes ModuleID and
	/// FieldEdit(1) of FK200602.
	/// </summary>
	public class CCRS_IndicatorsDelirium_B5a : cState
	{
		public CCRS_IndicatorsDelirium_B5a(IModule module, bool externalOccurrence) : base(module, "FK200614", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDelirium_B5a(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200615. It has the same inputs as B5a.
	/// </summary>
	public class CCRS_IndicatorsDelirium_B5b : cState
	{
		public CCRS_IndicatorsDelirium_B5b(IModule module, bool externalOccurrence) : base(module, "FK200615", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDelirium_B5b(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200616. It calls CCRS_IndicatorsDelirium_B5c.
	/// </summary>
	public class CCRS_IndicatorsDelirium_B5c : cState
	{
		public CCRS_IndicatorsDelirium_B5c(IModule module, bool externalOccurrence) : base(module, "FK200616", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDelirium_B5c(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200617. It calls CCRS_IndicatorsDelirium_B5d.
	/// </summary>
	public class CCRS_IndicatorsDelirium_B5d : cState
	{
		public CCRS_IndicatorsDelirium_B5d(IModule module, bool externalOccurrence) : base(module, "FK200617", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDelirium_B5d(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200618. It calls CCRS_IndicatorsDelirium_B5e.
	/// </summary>
	public class CCRS_IndicatorsDelirium_B5e : cState
	{
		public CCRS_IndicatorsDelirium_B5e(IModule module, bool externalOccurrence) : base(module, "FK200618", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDelirium_B5e(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1)
			);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK200619. This is the last B5 rule, reading FK200602 like the rest.
	/// </summary>
	public class CCRS_IndicatorsDelirium_B5f : cState
	{
		public CCRS_IndicatorsDelirium_B5f(IModule module, bool externalOccurrence) : base(module, "FK200619", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDelirium_B5f(
				Module.ModuleElement.ModuleID,
				Module.Fields["FK200602"].FieldEdit(1)
			);
			// As in every rule here, the result goes to Include even when it is null.
			stateResults.Include(result);
		}
	}
}
