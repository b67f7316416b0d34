using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 09 16 – Invalid breastfeeding at time of discharge code
    /// </summary> 
    /// <seealso cref="cEdit" />
    public class DAD_SK_BreastfeedingDischarge_18_09_16 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_BreastfeedingDischarge_18_09_16"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_BreastfeedingDischarge_18_09_16(IModule module, bool externalOccurrence) : base(module,
            "18 09 16 SK", externalOccurrence) { }
        /// <summary>
        /// Only occurrence 1 of the breastfeeding-at-discharge code is checked.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Code validity is decided by the year logic, which also gets the maternity-file
            // setting. No year logic means no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_BreastfeedingDischarge_18_09_16(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.BreastfeedingDischarge].FieldEdit(1));
        }
    }
}
