using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 03 11 05 – For obstetrical related services
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_SK_Ancillary_03_11_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_Ancillary_03_11_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_Ancillary_03_11_05(IModule module, bool externalOccurrence) : base(module,
            "03 11 05 SK", externalOccurrence) { }
        /// <summary>
        /// Only occurrence 1 of the ancillary service code is checked, and the occurrence number is
        /// unused.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the fiscal year has no logic, nothing is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_11_05(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField11].FieldEdit(1));
        }
    }

	/// <summary>
    /// 03 11 16 – For third party ancillary service code "Technical anaesthetic in hospital, per hour" with reporting level 005 but no "Technical anaesthetic in hospital, base rate" with reporting level 001 present 
	/// </summary>
	/// <seealso cref="cEdit" />
	public class DAD_SK_Ancillary_03_11_16 : cEdit
	{
		/// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_Ancillary_03_11_16"/> class.
		/// </summary>
		/// <param name="module">The module.</param>
		/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
		public DAD_SK_Ancillary_03_11_16(IModule module, bool externalOccurrence) : base(module,
            "03 11 16 SK", externalOccurrence) { }
		/// <summary>
		/// The ancillary service code and the third-party code with its quantity are each read from
		/// occurrence 1.
		/// </summary>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// The order is ancillary code, third-party code, then third-party quantity, and the
			// year method must match it. A null factory result raises nothing.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_11_16(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField11].FieldEdit(1), Module.Fields[FieldKeysDAD.DiagnosisType].FieldEdit(1), Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdit(1));
		}
	}

	/// <summary>
	/// 03 11 56 – Paid duplicate reporting level "745“ and "746" (or 056)
	/// </summary>
	/// <seealso cref="cEdit" />
	public class DAD_SK_Ancillary_03_11_56 : cEdit
	{
		/// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_Ancillary_03_11_56"/> class.
		/// </summary>
		/// <param name="module">The module.</param>
		/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
		public DAD_SK_Ancillary_03_11_56(IModule module, bool externalOccurrence) : base(module,
            "03 11 56 SK", externalOccurrence) { }
		/// <summary>
		/// The inputs are the same as 03 11 16, but the call goes to a separate year method under
		/// edit code "03 11 56 SK".
		/// </summary>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// The duplicate test lives in the year logic. This call passes the codes and quantity
			// from occurrence 1 and raises nothing without a rule for the year.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_11_56(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField11].FieldEdit(1), Module.Fields[FieldKeysDAD.DiagnosisType].FieldEdit(1), Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdit(1));
		}
	}

    /// <summary>
    /// 03 12 05 – For reporting level "034" = 001
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_SK_Ancillary_03_12_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_Ancillary_03_12_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_Ancillary_03_12_05(IModule module, bool externalOccurrence) : base(module,
            "03 12 05 SK", externalOccurrence) { }
        /// <summary>
        /// Only occurrence 1 of the third-party code and quantity is checked.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The code and its quantity are passed as a pair. A null factory result skips the
            // check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_12_05(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField12].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField13].FieldEdit(1));
        }
    }

    /// <summary>
    /// 03 14 05 – For reporting level “037” = 001
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_SK_Ancillary_03_14_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_Ancillary_03_14_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_Ancillary_03_14_05(IModule module, bool externalOccurrence) : base(module,
            "03 14 05 SK", externalOccurrence) { }
        /// <summary>
        /// Only occurrence 1 of the pathologist service code and quantity is checked.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The code and its quantity are passed as a pair. No logic for the fiscal year means
            // no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_14_05(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField14].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField15].FieldEdit(1));
        }
    }

    /// <summary>
    /// 03 12 16 – For “number of procedures” is more than “200” in prolonged operations services section.
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_SK_Ancillary_03_12_16 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_Ancillary_03_12_16"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_Ancillary_03_12_16(IModule module, bool externalOccurrence) : base(module, "03 12 16 SK", externalOccurrence)
        {
        }


        /// <summary>
        /// Validates the specified occurrence number.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="messages">The messages.</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Both the third-party and pathologist code and quantity pairs are passed, so the year
            // logic can compare them. The argument order is the same as in 03 14 16. A null
            // factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_12_16(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField12].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField13].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField14].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField15].FieldEdit(1));
        }
    }

    /// <summary>
    /// 03 14 16 – For “number of procedures” is more than “200” in pathology and laboratory operations services section.
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_SK_Ancillary_03_14_16 : cEdit
    {
        /// <summary>
        /// The edit code "03 14 16 SK" identifies this check's messages.
        /// </summary>
        public DAD_SK_Ancillary_03_14_16(IModule module, bool externalOccurrence) : base(module, "03 14 16 SK", externalOccurrence) { }

        /// <summary>
        /// The check is record-level and reads occurrence 1 of each field.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The inputs and their order are the same as in 03 12 16, but the call goes to the 03
            // 14 16 year method. No year logic means no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_14_16(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField12].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField13].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField14].FieldEdit(1), Module.Fields[FieldKeysDAD.AncillaryField15].FieldEdit(1));
        }

    }
    /// <summary>
    /// 03 16 08 – Non-payable third party ancillary service checks
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_SK_Ancillary_03_16_08 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_Ancillary_03_16_08"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_Ancillary_03_16_08(IModule module, bool externalOccurrence) : base(module,
            "03 16 08 SK", externalOccurrence) { }
        /// <summary>
        /// Many occurrence-1 fields are gathered here for one cross-check of non-payable and
        /// payable ancillary services.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The code and quantity arguments come in pairs, followed by four presence indicators.
            // The year method depends on this order. A null factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_16_08(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField16].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField17].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField18].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField19].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField20].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField21].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField22].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField23].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField24].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField25].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField26].FieldEdit(1), 
				 Module.Fields[FieldKeysDAD.AncillaryField27].FieldEdit(1));
        }
    }
}
