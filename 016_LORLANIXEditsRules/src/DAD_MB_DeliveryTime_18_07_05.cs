using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 07 05 – Delivery time is not a 4-digit number in the range “0000”-“2400”
    /// </summary> 
    /// <seealso cref="cEdit" />
    public class DAD_MB_DeliveryTime_18_07_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_DeliveryTime_18_07_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_DeliveryTime_18_07_05(IModule module, bool externalOccurrence) : base(module,
            "18 07 05 MB", externalOccurrence) { }
        /// <summary>
        /// Only occurrence 1 of the delivery time field is checked, and the occurrence number is
        /// unused.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The time range test belongs to the year logic. This call only supplies the facility,
            // the maternity-file setting and the time value, and raises nothing if no rule exists
            // for the year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_DeliveryTime_18_07_05(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.DeliveryTime].FieldEdit(1));
        }
    }
}
