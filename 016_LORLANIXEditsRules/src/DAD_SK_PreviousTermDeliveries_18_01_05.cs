using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 01 05 – Number of previous term deliveries not less than or equal to 20
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_SK_PreviousTermDeliveries_18_01_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_PreviousTermDeliveries_18_01_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_PreviousTermDeliveries_18_01_05(IModule module, bool externalOccurrence) : base(module,
            "18 01 05 SK", externalOccurrence) { }
        /// <summary>
        /// The check is record-level and reads occurrence 1 of the previous term deliveries count.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The maternity-file setting is forwarded so the year logic can account for a flagged
            // file. No rule for the year means no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_PreviousTermDeliveries_18_01_05(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousTermDeliveries].FieldEdit(1));
        }
    }
}
