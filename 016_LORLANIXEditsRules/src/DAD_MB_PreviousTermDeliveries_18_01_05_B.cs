using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 01 05 – Number of previous term deliveries not less than or equal to 20
    /// </summary> 
    /// <seealso cref="cEdit" />
    public class DAD_MB_PreviousTermDeliveries_18_01_05_B : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_PreviousTermDeliveries_18_01_05_B"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_PreviousTermDeliveries_18_01_05_B(IModule module, bool externalOccurrence) : base(module,
            "18 01 05 MB B", externalOccurrence) { }
        /// <summary>
        /// Variant B of 18 01 05. It reads the same field as variant A and reports under edit code
        /// "18 01 05 MB B".
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The call goes to the B year method, so A and B can apply different conditions to one
            // value. A null factory result skips it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousTermDeliveries_18_01_05_B(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousTermDeliveries].FieldEdit(1));
        }
    }
}
