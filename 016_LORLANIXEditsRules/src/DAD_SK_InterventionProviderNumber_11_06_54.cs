using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 06 54 – Team coding was missing on a surgical intervention code
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_SK_InterventionProviderNumber_11_06_54 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_InterventionProviderNumber_11_06_54"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence) : base(module,
            "11 06 54 SK", externalOccurrence) { }
        /// <summary>
        /// All occurrences of each provider field are passed, so team coding is judged across the
        /// whole list.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Occurrence 0 marks an external call, which asks the year logic to examine every
            // occurrence.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // The order differs from the MB check: other physician and specialty come first, then
            // four surgeons, then the visiting practitioner. The year method's parameters must
            // match. A null factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_InterventionProviderNumber_11_06_54(messages, occurrenceNumber,
				Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
                 
				Module.Fields[FieldKeysDAD.IntervProviderNumber].FieldEdits(),
				Module.Fields[FieldKeysDAD.IntervProviderService].FieldEdits(),
				Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
				Module.Fields[FieldKeysDAD.IntervAttributeStatus].FieldEdits(),
				Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits(),
				Module.Fields[FieldKeysDAD.IntervPreAdmitFlag].FieldEdits(),
                 
				Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits());
        }
    }
}
