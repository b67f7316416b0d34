using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 02 05 – Number of previous preterm deliveries not less than or equal to 20 
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_SK_PreviousPreTermDeliveries_18_02_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_PreviousPreTermDeliveries_18_02_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_PreviousPreTermDeliveries_18_02_05(IModule module, bool externalOccurrence) : base(module,
            "18 02 05 Sk", externalOccurrence) { }
        /// <summary>
        /// Only occurrence 1 of the previous preterm deliveries count is checked.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The maternity-file setting is forwarded. A null factory result for the fiscal year
            // skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_PreviousPreTermDeliveries_18_02_05(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousPreTermDeliveries].FieldEdit(1));
        }
    }
}
