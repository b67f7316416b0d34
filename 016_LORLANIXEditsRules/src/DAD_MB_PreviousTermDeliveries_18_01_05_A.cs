using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 01 05 – Number of previous term deliveries not less than or equal to 20
    /// </summary> 
    /// <seealso cref="cEdit" />
    public class DAD_MB_PreviousTermDeliveries_18_01_05_A : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_PreviousTermDeliveries_18_01_05_A"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_PreviousTermDeliveries_18_01_05_A(IModule module, bool externalOccurrence) : base(module,
            "18 01 05 MB A", externalOccurrence) { }
        /// <summary>
        /// Variant A shares its field with variant B. They differ only in edit code and in the year
        /// method they call.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The maternity-file setting is passed so the year logic can react to a record flagged
            // with that error. Only occurrence 1 of the count is checked, and a missing year rule
            // raises nothing.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousTermDeliveries_18_01_05_A(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousTermDeliveries].FieldEdit(1));
        }
    }
}
