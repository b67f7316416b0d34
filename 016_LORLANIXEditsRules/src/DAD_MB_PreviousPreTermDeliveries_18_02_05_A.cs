using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 02 05 – Number of previous preterm deliveries not less than or equal to 20 
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_MB_PreviousPreTermDeliveries_18_02_05_A : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_PreviousPreTermDeliveries_18_02_05_A"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_PreviousPreTermDeliveries_18_02_05_A(IModule module, bool externalOccurrence) : base(module,
            "18 02 05 MB A", externalOccurrence) { }
        /// <summary>
        /// Variant A of 18 02 05. It reads the same field as variant B but reports under its own
        /// edit code.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The maternity-file setting travels with the count so the year logic can suppress or
            // alter the check. If the factory returns null, the record passes without a message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousPreTermDeliveries_18_02_05_A(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousPreTermDeliveries].FieldEdit(1));
        }
    }
}
