using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 06 54 – Team coding was missing on a surgical intervention code
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_MB_InterventionProviderNumber_11_06_54 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_InterventionProviderNumber_11_06_54"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence) : base(module,
            "11 06 54 MB", externalOccurrence) { }
        /// <summary>
        /// This check spans repeating provider fields, so each list is passed whole rather than
        /// just occurrence 1.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is validated against every occurrence. Resetting the number
            // to 0 lets the year logic tell it apart from a call for one specific occurrence.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // The lists are positional: four surgeons, then the visiting practitioner, other
            // physician and specialty. Reordering them here without changing the year method would
            // mix up the roles. A null factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_InterventionProviderNumber_11_06_54(messages, occurrenceNumber,
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
                 
				 Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
				 Module.Fields[FieldKeysDAD.IntervAttributeStatus].FieldEdits(),
				 Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits(),
				 Module.Fields[FieldKeysDAD.IntervPreAdmitFlag].FieldEdits(),

				 Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits(),
				 Module.Fields[FieldKeysDAD.IntervProviderNumber].FieldEdits(),
				 Module.Fields[FieldKeysDAD.IntervProviderService].FieldEdits()
			 );
        }
    }
}
