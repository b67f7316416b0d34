using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 05 05 – Number of previous live births not less than or equal to 20
    /// </summary> 
    /// <seealso cref="cEdit" />
    public class DAD_SK_NumberPreviousLiveBirths_18_05_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_NumberPreviousLiveBirths_18_05_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_NumberPreviousLiveBirths_18_05_05(IModule module, bool externalOccurrence) : base(module,
            "18 05 05 SK", externalOccurrence) { }
        /// <summary>
        /// The check is record-level and reads occurrence 1 of the previous live births count.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The maternity-file setting is forwarded with the count. If no rule exists for the
            // fiscal year, nothing is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_NumberPreviousLiveBirths_18_05_05(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousLiveBirths].FieldEdit(1));
        }
    }
}
