/*
 * Runs edit 11 11 16 MB on a DAD record. It gets the edit method set for the record's fiscal year
 * from DAD_EditMethodFactory. That method set receives the institution number and the intervention
 * fields for episode start date, attribute status, IntervOOHIndicator, anaesthetic technique,
 * intervention code and anaesthetist.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 11 16 – Anaesthetist
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_MB_Anaesthetist_11_11_16 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_Anaesthetist_11_11_16"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_Anaesthetist_11_11_16(IModule module, bool externalOccurrence) : base(module,
            "11 11 16 MB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit was built with externalOccurrence true, the caller's occurrence number
            // is replaced with 0 before the call.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // If the factory returns null for this fiscal year, the call is skipped and nothing is
            // added to messages.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_Anaesthetist_11_11_16(messages, occurrenceNumber,
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
                 
				 Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
				 Module.Fields[FieldKeysDAD.IntervAttributeStatus].FieldEdits(),
				 Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits(),
                 
				 Module.Fields[FieldKeysDAD.IntervAnaestheticTechnique].FieldEdits(),
                 
				 Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits(),
				 Module.Fields[FieldKeysDAD.IntervAnaesthetist].FieldEdits()
			 );
        }
    }
}
