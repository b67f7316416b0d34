using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	#region NT...

	/// <summary>
	/// NT_0207 (Q2)
	/// </summary>
	public class NACRS_HealthCareNumberNT_0207 : cEdit
	{
		#region Constructors...

		/// <summary>
		/// Registers under edit key NT_0207, and the externalOccurrence flag is passed unchanged to
		/// cEdit.
		/// </summary>
		public NACRS_HealthCareNumberNT_0207(IModule module, bool externalOccurrence)
			: base(module, "NT_0207", externalOccurrence)
		{
		}
		#endregion

		#region Overrides...

		/// <summary>
		/// Carry out the health number number check.
		/// </summary>
		/// <param name="occurrenceNumber">The occurrence number of this edit's fields.</param>
		/// <param name="messages">The messages object to collect messages</param>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// A new edit-method set is chosen from the record's fiscal year on every call. If the
			// factory returns null, the null-conditional call is skipped and this edit adds no
			// message at all, not even a not-applicable one.
			NACRS_EditMethodsBase	FiscalEdits = NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			// Arguments are positional: the record's CurrentMOH setting, then FK30102, FK30104 and
			// FK30014, all read at occurrence 1.
			FiscalEdits?.HealthCareNumberNT_0207(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentMOH], this.Module.Fields["FK30102"].FieldEdit(1),
				this.Module.Fields["FK30104"].FieldEdit(1), this.Module.Fields["FK30014"].FieldEdit(1));
		}

		#endregion
	}

	#endregion
	#region PE...

	/// <summary>
	/// PE_0207 (Q2)
	/// </summary>
	public class NACRS_HealthCareNumberPE_0207 : cEdit
	{
		#region Constructors...

		public NACRS_HealthCareNumberPE_0207(IModule module, bool externalOccurrence)
			: base(module, "PE_0207", externalOccurrence)
		{
		}
		#endregion

		#region Overrides...

		/// <summary>
		/// Carry out the health number number check.
		/// </summary>
		/// <param name="occurrenceNumber">The occurrence number of this edit's fields.</param>
		/// <param name="messages">The messages object to collect messages</param>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// Returns null for a fiscal year with no method set, and the ?. then leaves messages
			// untouched.
			NACRS_EditMethodsBase	FiscalEdits = NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			// The argument order (CurrentMOH, FK30102, FK30104, FK30014) must match the PE
			// method's parameters.
			FiscalEdits?.HealthCareNumberPE_0207(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentMOH], this.Module.Fields["FK30102"].FieldEdit(1),
				this.Module.Fields["FK30104"].FieldEdit(1), this.Module.Fields["FK30014"].FieldEdit(1));
		}

		#endregion
	}

	#endregion
	#region NL...

	/// <summary>
	/// NL_0207 (Q2)
	/// </summary>
	public class NACRS_HealthCareNumberNL_0207 : cEdit
	{
		#region Constructors...

		public NACRS_HealthCareNumberNL_0207(IModule module, bool externalOccurrence)
			: base(module, "NL_0207", externalOccurrence)
		{
		}
		#endregion

		#region Overrides...

		/// <summary>
		/// Carry out the health number number check.
		/// </summary>
		/// <param name="occurrenceNumber">The occurrence number of this edit's fields.</param>
		/// <param name="messages">The messages object to collect messages</param>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// Resolved again on each call from the record's fiscal year, and skipped without a
			// message when null.
			NACRS_EditMethodsBase	FiscalEdits = NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			// Fields are read at occurrence 1, the same as in the other province edits.
			FiscalEdits?.HealthCareNumberNL_0207(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentMOH], this.Module.Fields["FK30102"].FieldEdit(1),
				this.Module.Fields["FK30104"].FieldEdit(1), this.Module.Fields["FK30014"].FieldEdit(1));
		}

		#endregion
	}

	#endregion
	#region QC...

	/// <summary>
	/// QC_0207 (Q2)
	/// </summary>
	public class NACRS_HealthCareNumberQC_0207 : cEdit
	{
		#region Constructors...

		public NACRS_HealthCareNumberQC_0207(IModule module, bool externalOccurrence)
			: base(module, "QC_0207", externalOccurrence)
		{
		}
		#endregion

		#region Overrides...

		/// <summary>
		/// Carry out the health number number check.
		/// </summary>
		/// <param name="occurrenceNumber">The occurrence number of this edit's fields.</param>
		/// <param name="messages">The messages object to collect messages</param>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// Resolved again on each call from the record's fiscal year, and skipped without a
			// message when null.
			NACRS_EditMethodsBase	FiscalEdits = NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			// The argument order must match the QC method's parameters.
			FiscalEdits?.HealthCareNumberQC_0207(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentMOH], this.Module.Fields["FK30102"].FieldEdit(1),
				this.Module.Fields["FK30104"].FieldEdit(1), this.Module.Fields["FK30014"].FieldEdit(1));
		}

		#endregion
	}

	#endregion
	#region NS...

	/// <summary>
	/// NS_0207 (Q2)
	/// </summary>
	public class NACRS_HealthCareNumberNS_0207 : cEdit
	{
		#region Constructors...

		public NACRS_HealthCareNumberNS_0207(IModule module, bool externalOccurrence)
			: base(module, "NS_0207", externalOccurrence)
		{
		}
		#endregion

		#region Overrides...

		/// <summary>
		/// Carry out the health number number check.
		/// </summary>
		/// <param name="occurrenceNumber">The occurrence number of this edit's fields.</param>
		/// <param name="messages">The messages object to collect messages</param>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// Resolved again on each call from the record's fiscal year, and skipped without a
			// message when null.
			NACRS_EditMethodsBase	FiscalEdits = NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			FiscalEdits?.HealthCareNumberNS_0207(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentMOH], this.Module.Fields["FK30102"].FieldEdit(1),
				this.Module.Fields["FK30104"].FieldEdit(1), this.Module.Fields["FK30014"].FieldEdit(1));
		}

		#endregion
	}

	#endregion
	#region NB, SK, AB...

	/// <summary>
	/// NB_0207, SK_0207, AB_0207 (Q2)
	/// </summary>
	public class NACRS_HealthCareNumberNB_SK_AB_0207 : cEdit
	{
		#region Constructors...

		/// <summary>
		/// One class serves NB, SK and AB, but the key given to cEdit is NB_0207 for all three.
		/// </summary>
		public NACRS_HealthCareNumberNB_SK_AB_0207(IModule module, bool externalOccurrence)
			: base(module, "NB_0207", externalOccurrence)
		{
		}
		#endregion

		#region Overrides...

		/// <summary>
		/// Carry out the health number number check.
		/// </summary>
		/// <param name="occurrenceNumber">The occurrence number of this edit's fields.</param>
		/// <param name="messages">The messages object to collect messages</param>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// Resolved again on each call from the record's fiscal year, and skipped without a
			// message when null.
			NACRS_EditMethodsBase	FiscalEdits = NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			// The single shared method receives the same four inputs whichever of the three
			// provinces applies.
			FiscalEdits?.HealthCareNumberNB_SK_AB_0207(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentMOH], this.Module.Fields["FK30102"].FieldEdit(1),
				this.Module.Fields["FK30104"].FieldEdit(1), this.Module.Fields["FK30014"].FieldEdit(1));
		}

		#endregion
	}

	#endregion
	#region ON...

	/// <summary>
	/// ON_0207 (Q2)
	/// </summary>
	public class NACRS_HealthCareNumberON_0207 : cEdit
	{
		#region Constructors...

		public NACRS_HealthCareNumberON_0207(IModule module, bool externalOccurrence)
			: base(module, "ON_0207", externalOccurrence)
		{
		}
		#endregion

		#region Overrides...

		/// <summary>
		/// Carry out the health number number check.
		/// </summary>
		/// <param name="occurrenceNumber">The occurrence number of this edit's fields.</param>
		/// <param name="messages">The messages object to collect messages</param>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// Resolved again on each call from the record's fiscal year, and skipped without a
			// message when null.
			NACRS_EditMethodsBase	FiscalEdits = NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			FiscalEdits?.HealthCareNumberON_0207(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentMOH], this.Module.Fields["FK30102"].FieldEdit(1),
				this.Module.Fields["FK30104"].FieldEdit(1), this.Module.Fields["FK30014"].FieldEdit(1));

		}

		#endregion
	}

	#endregion
	#region BC...

	/// <summary>
	/// BC_0207 (Q2)
	/// </summary>
	public class NACRS_HealthCareNumberBC_0207 : cEdit
	{
		#region Constructors...

		/// <summary>
		/// Registers under edit key BC_0207.
		/// </summary>
		public NACRS_HealthCareNumberBC_0207(IModule module, bool externalOccurrence)
			: base(module, "BC_0207", externalOccurrence)
		{
		}
		#endregion

		#region Overrides...

		/// <summary>
		/// Carry out the health number number check.
		/// </summary>
		/// <param name="occurrenceNumber">The occurrence number of this edit's fields.</param>
		/// <param name="messages">The messages object to collect messages</param>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// Resolved again on each call from the record's fiscal year, and skipped without a
			// message when null.
			NACRS_EditMethodsBase	FiscalEdits = NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			FiscalEdits?.HealthCareNumberBC_0207(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentMOH], this.Module.Fields["FK30102"].FieldEdit(1),
				this.Module.Fields["FK30104"].FieldEdit(1), this.Module.Fields["FK30014"].FieldEdit(1));
		}

		#endregion
	}

	#endregion
	#region YT, NU...

	/// <summary>
	/// YT_0207 (Q2)
	/// </summary>
	public class NACRS_HealthCareNumberYT_NU_0207 : cEdit
	{
		#region Constructors...

		/// <summary>
		/// One class serves YT and NU, but the key given to cEdit is YT_0207 for both.
		/// </summary>
		public NACRS_HealthCareNumberYT_NU_0207(IModule module, bool externalOccurrence)
			: base(module, "YT_0207", externalOccurrence)
		{
		}
		#endregion

		#region Overrides...

		/// <summary>
		/// Carry out the health number number check.
		/// </summary>
		/// <param name="occurrenceNumber">The occurrence number of this edit's fields.</param>
		/// <param name="messages">The messages object to collect messages</param>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// Resolved again on each call from the record's fiscal year, and skipped without a
			// message when null.
			NACRS_EditMethodsBase	FiscalEdits = NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			FiscalEdits?.HealthCareNumberYT_NU_0207(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentMOH], this.Module.Fields["FK30102"].FieldEdit(1),
				this.Module.Fields["FK30104"].FieldEdit(1), this.Module.Fields["FK30014"].FieldEdit(1));
		}

		#endregion
	}

	#endregion
	#region MB...

	/// <summary>
	/// MB_0207 (Q2)
	/// </summary>
	public class NACRS_HealthCareNumberMB_0207 : cEdit
	{
		#region Constructors...

		public NACRS_HealthCareNumberMB_0207(IModule module, bool externalOccurrence)
			: base(module, "MB_0207", externalOccurrence)
		{
		}
		#endregion

		#region Overrides...

		/// <summary>
		/// Carry out the health number number check.
		/// </summary>
		/// <param name="occurrenceNumber">The occurrence number of this edit's fields.</param>
		/// <param name="messages">The messages object to collect messages</param>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// Resolved again on each call from the record's fiscal year, and skipped without a
			// message when null.
			NACRS_EditMethodsBase	FiscalEdits = NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			// The argument order (CurrentMOH, FK30102, FK30104, FK30014) must match the MB
			// method's parameters.
			FiscalEdits?.HealthCareNumberMB_0207(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentMOH], this.Module.Fields["FK30102"].FieldEdit(1),
				this.Module.Fields["FK30104"].FieldEdit(1), this.Module.Fields["FK30014"].FieldEdit(1));
		}

		#endregion
	}

	#endregion
}
