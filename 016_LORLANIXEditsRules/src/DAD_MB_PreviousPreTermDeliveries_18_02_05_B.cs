using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 02 05 – Number of previous preterm deliveries not less than or equal to 20 
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_MB_PreviousPreTermDeliveries_18_02_05_B : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_PreviousPreTermDeliveries_18_02_05_B"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence) : base(module,
            "18 02 05 MB B", externalOccurrence) { }
        /// <summary>
        /// Variant B of 18 02 05. Its separate edit code lets its messages be told apart from
        /// variant A.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The maternity-file setting is forwarded. Only occurrence 1 of the count is read, and
            // no message is raised without year logic.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousPreTermDeliveries_18_02_05_B(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousPreTermDeliveries].FieldEdit(1));
        }
    }
}
